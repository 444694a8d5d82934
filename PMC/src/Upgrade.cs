/*
 * Imports the files of the older program. A websites file has one [name] section per site with
 * url=, username= and password= lines; an expressions file has name=expression lines, which are
 * merged into the expressions file in the settings folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PMC.Handlers;
using PMC.Interfaces;
using PMC.Properties;
using PMC.Scripts;

namespace PMC
{
    public static class Upgrade
    {
        /// <summary>
        /// Adds each site of the file; confirm is asked before a site replaces one of its name.
        /// </summary>
        public static void UpgradeWebsites(string file, IOverrideable confirm, Script script)
        {
            foreach (IGrouping<string, string[]> site in ReadIni(file).GroupBy(entry => entry[0]))
            {
                Dictionary<string, string> values = site.ToDictionary(entry => entry[1].ToLowerInvariant(), entry => entry[2]);
                EWebsite.Instance.ChangeWebsite(null, site.Key, new Uri(values["url"]), values["username"], values["password"], script, confirm);
            }
            EWebsite.Instance.Save();
        }

        /// <summary>
        /// Adds each expression of the file; one whose name is taken replaces the old one only when
        /// confirm answers OK.
        /// </summary>
        public static void UpgradeExpressions(string file, IOverrideable confirm)
        {
            string path = Settings.Default.SettingsFolder + Settings.Default.ExpressionsFile;
            Dictionary<string, string> expressions = File.Exists(path)
                ? Global.XMLDeserialize<Dictionary<string, string>>(path) : new Dictionary<string, string>();

            foreach (string[] entry in ReadIni(file))
            {
                if (!expressions.ContainsKey(entry[1]) || confirm.AllowOverride(entry[1]) == DialogResult.OK)
                    expressions[entry[1]] = entry[2];
            }
            Global.XMLSerialize(path, expressions);
        }

        /// <summary>
        /// Each key=value line as { section, key, value }; the section is "" before the first one.
        /// </summary>
        private static IEnumerable<string[]> ReadIni(string file)
        {
            string section = "";
            foreach (string line in File.ReadAllLines(file).Select(l => l.Trim()))
            {
                int separator = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = line.Substring(1, line.Length - 2);
                else if (separator > 0)
                    yield return new[] { section, line.Substring(0, separator).Trim(), line.Substring(separator + 1).Trim() };
            }
        }
    }
}
