/*
 * Keeps one shared list of Website entries, read from the XML files in the configured website
 * folder, and finds the entry that matches a given URI. When no entry matches, it falls back to a
 * configured handler. The constructor loads and sorts the list. Add, change and remove calls mark
 * the list changed until Save writes every entry back. Setting the fallback handler also stores
 * its type name in the settings.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Forms;
using System.Xml.Schema;
using PMC.Interfaces;
using PMC.Plugins;
using PMC.Properties;
using PMC.Scripts;
using PMC.Structs;

namespace PMC.Handlers
{
	public class EWebsite : IEnumerable<Website>, ISaveloadable
	{
        private static EWebsite _instance;
        public static EWebsite Instance
        {
            // The instance is built on first access, which runs Load and the sort.
            get { return _instance ?? (_instance = new EWebsite()); }
        }
	    private readonly String _websitesPath =
			Settings.Default.WebsiteFolder;
		private List< Website > _Websites = new List<Website>();
        public IHandleable NoWebsiteFound
        {
            get {
                return noWebsiteFound;
            }
            set {
                // The value must not be null, since its type name is read. The setting is written
                // only when the name differs.
                if(Settings.Default.NoWebsiteFound != value.GetType().ToString())
                    Settings.Default.NoWebsiteFound = value.GetType().ToString();
                noWebsiteFound = value;
            }
        }

	    public IHandleable noWebsiteFound;
		private EWebsite()
		{
			Load();
			_Websites.Sort();
		}
        public Website this[string name]
        {
            get
            {
                return _Websites.Find(c => c.Name == name);
            }
        }
		public void AddWebsite(Website w, IOverrideable overrideConfirmation)
		{
            // Names are compared exactly and case-sensitively. On a clash, the old entry is
            // removed and deleted only if the confirmation returns OK; otherwise the new entry is
            // not added.
            Website found = _Websites.Find(c => c.Name == w.Name);
            if(found != null)
            {
                if (overrideConfirmation.AllowOverride(w.Name) == DialogResult.OK)
                    RemoveWebsite(found);
                else
                    return;
            }
            _Websites.Add(w);
		}
        public void ChangeWebsite(Website w, string name, Uri webpage, string username, string password, Script script, IOverrideable overrideConfirmation)
        {
            bool add = false;
            // A null w means a new entry, which goes through AddWebsite, so the name-clash
            // confirmation applies. Edits to an existing entry also set changed.
            if(w == null)
            {
                add = true;
                w = new Website();
            }
            w.Name = name;
            w.Webpage = webpage;
            w.Username = username;
            w.Password = password;
            w.Script = script;
            if(add)
                AddWebsite(w, overrideConfirmation);
            changed = true;
        }
		public IHandleable GetWebsiteByUri(Uri website)
		{
            foreach(Website w in _Websites)
            {
                string hostString = w.Webpage.OriginalString.Replace("www.", "");
                if (  w.Webpage.IsBaseOf(website) ||
                      website.OriginalString.IndexOf(hostString,StringComparison.OrdinalIgnoreCase) > -1)
                {
                    return w;        
                }
            }
            return NoWebsiteFound;
		}
		public void RemoveWebsite(Website w)
		{
			_Websites.Remove(w);
            w.Delete();
            changed = true;
		}
        public void RemoveWebsite(int removeAt)
        {
            // removeAt must be a valid index. Delete runs before removal, so if it throws, the
            // entry stays in the list.
            _Websites[removeAt].Delete();
            _Websites.RemoveAt(removeAt);
            changed = true;
        }

        public ReadOnlyCollection<Website> Websites
        {
            get
            {
                return _Websites.AsReadOnly();
            }
        }

        private bool changed = false;
        public bool Changed
        {
            get { return changed; }
        }

        #region ISaveloadable Members

        public void Load()
		{
            // The fallback is resolved before the folder check. If the folder is missing, the
            // current list is kept as it is.
            NoWebsiteFound = Plugin<Script>.FindPlugin(Settings.Default.NoWebsiteFound, false).Instance;
            if (!Directory.Exists(_websitesPath)) return;
            _Websites.Clear();
            foreach (string file in Directory.GetFiles(_websitesPath, "*.xml"))
            {
                _Websites.Add(Website.Load(Path.GetFullPath(file)));
            }
		}

		public void Save()
		{
			foreach (Website w in Websites)
				w.Save();
            changed = false;
		}

        public void Reload()
        {
            // Unlike the constructor, this does not re-sort the list after loading.
            Load();
            changed = true;
        }

		#endregion

        #region IEnumerable<Website> Members

        public IEnumerator<Website> GetEnumerator()
        {
            return _Websites.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }


}
