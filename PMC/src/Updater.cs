using System;
using System.Linq;
using System.Xml.Linq;
using PMC.Interfaces;
using PMC.Properties;

namespace PMC
{
    /// <summary>
    /// Reads the release feed: its first item's title is the newest version, its link the page
    /// to get it from.
    /// </summary>
    public class Updater : IUpdatable
    {
        private Uri link;

        /// <summary>
        /// True when the feed's version is newer than this library's. A malformed version throws
        /// an ArgumentException.
        /// </summary>
        public bool CheckUpdate()
        {
            XElement item = XDocument.Load(Settings.Default.UpdateUri).Descendants("item").First();
            link = new Uri(item.Element("link").Value);
            return new Version(item.Element("title").Value.Trim()) > typeof(Updater).Assembly.GetName().Version;
        }

        public Uri PerformUpdate()
        {
            return link;
        }
    }
}
