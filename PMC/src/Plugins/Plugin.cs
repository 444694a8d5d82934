/*
 * Finds the plug-in types of T: every public, non-abstract type assignable to T with a
 * parameterless constructor, in PMC.dll and in each dll of the plug-in folder. The list is built
 * once per T, and each plug-in creates its instance once, on first use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using PMC.Properties;

namespace PMC.Plugins
{
    public class Plugin<T> where T : class
    {
        private static List<Plugin<T>> plugins;
        private readonly Type type;
        private T instance;

        private Plugin(Type type)
        {
            this.type = type;
        }

        public T Instance
        {
            get { return instance ?? (instance = (T)Activator.CreateInstance(type)); }
        }

        public static List<Plugin<T>> Plugins
        {
            get { return plugins ?? (plugins = FindTypes().Select(t => new Plugin<T>(t)).ToList()); }
        }

        /// <summary>
        /// The plug-in whose type's full name is typeName. When there is none, it throws if asked
        /// to, else it gives the first plug-in.
        /// </summary>
        public static Plugin<T> FindPlugin(string typeName, bool throwIfMissing)
        {
            Plugin<T> found = Plugins.Find(p => p.type.ToString() == typeName);
            if (found == null && throwIfMissing)
                throw new ArgumentException("No plugin of type " + typeName, "typeName");
            return found ?? Plugins[0];
        }

        private static IEnumerable<Type> FindTypes()
        {
            var assemblies = new List<Assembly> { typeof(Plugin<T>).Assembly };
            string folder = Settings.Default.PluginFolder;
            if (Directory.Exists(folder))
                assemblies.AddRange(Directory.GetFiles(folder, "*.dll").Select(Assembly.LoadFrom));

            return assemblies.SelectMany(a => a.GetTypes()).Where(t => t.IsPublic && !t.IsAbstract &&
                typeof(T).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null);
        }
    }

    public static class PluginExtensions
    {
        public static IEnumerable<T> Instances<T>(this IEnumerable<Plugin<T>> plugins) where T : class
        {
            return plugins.Select(p => p.Instance);
        }
    }
}
