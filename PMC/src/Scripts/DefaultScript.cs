using System;
using PMC.Plugins;
using PMC.Structs;

namespace PMC.Scripts
{
    /// <summary>
    /// Logs in by posting the username and password as a form to the website's page.
    /// </summary>
    [ScriptInfo("Default", "Posts username and password to the webpage", "PMC", "1.0", "en")]
    public class DefaultScript : Script
    {
        public override void Login(Website website)
        {
            Global.HtmlUtility.HttpPageRequest(website.Webpage, "POST", "username=" + Uri.EscapeDataString(website.Username ?? "")
                + "&password=" + Uri.EscapeDataString(website.Password ?? ""));
        }
    }
}
