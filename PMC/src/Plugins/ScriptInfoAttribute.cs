using System;

namespace PMC.Plugins
{
    /// <summary>
    /// Describes a script in one language; CultureInfo is that language's two-letter code. A script
    /// carries one attribute per language.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ScriptInfoAttribute : Attribute
    {
        public ScriptInfoAttribute(string name, string description, string author, string version, string cultureInfo)
        {
            Name = name;
            Description = description;
            Author = author;
            Version = version;
            CultureInfo = cultureInfo;
        }

        public string Name { get; }
        public string Description { get; }
        public string Author { get; }
        public string Version { get; }
        public string CultureInfo { get; }
    }
}
