/*
 * One account on a paid-mail website. It is kept in its own XML file; only the fields marked as
 * data members are written, and loading sets them without going through the properties. The
 * script is kept by its type name and resolved through the script plug-ins when it is read.
 */
using System;
using System.Runtime.Serialization;
using PMC.Handlers;
using PMC.Interfaces;
using PMC.Plugins;
using PMC.Properties;
using PMC.Scripts;

namespace PMC.Structs
{
    [DataContract]
    public class Website : IHandleable, IComparable<Website>
    {
        [DataMember] private string name;
        [DataMember] private Uri webpage;
        [DataMember] private string username;
        [DataMember] private string password;
        [DataMember] private string script;

        /// <summary>
        /// The file this site was loaded from or last saved to.
        /// </summary>
        private string file;

        /// <summary>
        /// Must not be empty, and, for a site in EWebsite, not the name of another site there.
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentNullException("value");
                Website other = EWebsite.Instance[value];
                if (other != null && other != this && EWebsite.Instance.Websites.Contains(this))
                    throw new DuplicateNameException<Website>(value);
                name = value;
            }
        }

        public Uri Webpage
        {
            get { return webpage; }
            set { webpage = value; }
        }

        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// A null script (the INI import hands one in) reads back as the first script plug-in.
        /// </summary>
        public Script Script
        {
            get { return Plugin<Script>.FindPlugin(script, false).Instance; }
            set { script = value == null ? null : value.GetType().ToString(); }
        }

        private string File
        {
            get { return file ?? Settings.Default.WebsiteFolder + name + ".xml"; }
        }

        public static Website Load(string path)
        {
            var w = Global.XMLDeserialize<Website>(path);
            w.file = path;
            return w;
        }

        public void Save()
        {
            file = File;
            Global.XMLSerialize(file, this);
        }

        public void Delete()
        {
            System.IO.File.Delete(File);
        }

        public void Login()
        {
            Script.Login(this);
        }

        public static void Add(string name, Uri webpage, string username, string password, Script script)
        {
            if (EWebsite.Instance[name] != null)
                throw new DuplicateNameException<Website>(name);
            EWebsite.Instance.ChangeWebsite(null, name, webpage, username, password, script, null);
        }

        public int CompareTo(Website other)
        {
            return string.Compare(name, other.name);
        }
    }
}
