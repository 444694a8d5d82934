/*
 * Picks the description attribute for the requested language from those declared on the concrete
 * script class, reading them once and reusing them on later calls.
 */
using System.Globalization;
using PMC.Plugins;

namespace PMC.Scripts
{
    public class ScriptInfo
    {
        /// <summary>
        /// A shared placeholder is returned when the class carries no description attribute.
        /// </summary>
        protected static readonly ScriptInfoAttribute notFoundAttribute =
            new ScriptInfoAttribute("Not available", "Not available", "Not available", "Not available", "en");

        protected ScriptInfoAttribute[] scriptInfos;

        public virtual ScriptInfoAttribute GetScriptInfoByCulture(CultureInfo culture)
        {
            if (scriptInfos == null)
            {
                // The inherit flag also picks up attributes declared on base classes.
                scriptInfos = (ScriptInfoAttribute[])GetType().GetCustomAttributes(typeof(ScriptInfoAttribute), true);
            }
            if (scriptInfos.Length == 0)
            {
                return notFoundAttribute;
            }

            foreach (ScriptInfoAttribute s in scriptInfos)
            {
                // Only two-letter codes are compared, so en-GB matches an attribute tagged "en".
                if (culture.TwoLetterISOLanguageName == s.CultureInfo)
                {
                    return s;
                }
            }

            // When no language matches, the first returned attribute is the fallback.
            return scriptInfos[0];
        }
    }
}
