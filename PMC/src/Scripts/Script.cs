using System.Globalization;
using PMC.Interfaces;
using PMC.Structs;

namespace PMC.Scripts
{
    /// <summary>
    /// Logs in to a website. Shown by the name of its description in the current language.
    /// </summary>
    public abstract class Script : ScriptInfo, IHandleable
    {
        public abstract void Login(Website website);

        public override string ToString()
        {
            return GetScriptInfoByCulture(CultureInfo.CurrentUICulture).Name;
        }
    }
}
