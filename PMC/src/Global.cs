using System.IO;
using System.Runtime.Serialization;

namespace PMC
{
    public static class Global
    {
        /// <summary>
        /// One shared instance, so that the session cookies of a login reach later requests.
        /// </summary>
        public static readonly HtmlUtility HtmlUtility = new HtmlUtility();

        /// <summary>
        /// Writes value to file as XML, creating the file's folder when it is missing.
        /// </summary>
        public static void XMLSerialize<T>(string file, T value)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            using (FileStream stream = File.Create(file))
                new DataContractSerializer(typeof(T)).WriteObject(stream, value);
        }

        public static T XMLDeserialize<T>(string file)
        {
            using (FileStream stream = File.OpenRead(file))
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
        }
    }
}
