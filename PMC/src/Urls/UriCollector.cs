using System;
using System.Collections;
using System.Collections.Generic;
using PMC.Plugins;
using PMC.Properties;

namespace PMC.Urls
{
    /// <summary>
    /// Holds the links of the current session. The active collector is the plug-in that the
    /// UriCollector setting names.
    /// </summary>
    public class UriCollector : IEnumerable<Uri>
    {
        private readonly List<Uri> uris = new List<Uri>();

        public static UriCollector ActiveCollector
        {
            get { return Plugin<UriCollector>.FindPlugin(Settings.Default.UriCollector, false).Instance; }
        }

        /// <summary>
        /// Replaces the links held with these, in their order.
        /// </summary>
        public void LoadUri(IEnumerable<Uri> list)
        {
            uris.Clear();
            uris.AddRange(list);
        }

        public IEnumerator<Uri> GetEnumerator()
        {
            return uris.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
