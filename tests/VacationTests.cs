/*
 * Runs the vacation extension against the local stub server, where each site lives under a path
 * named after it. Process logs into each configured site and posts the given date, keeps going
 * when a site refuses, logs each refusal and raises Finished when done. The second test checks
 * that sites entered in the extension's settings tab are written by Save and come back through
 * Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using PMC;
using PMC.Structs;
using PMCgui;
using Xunit;

namespace Tests
{
    public class VacationTests
    {
        /// <summary>
        /// The page is a subpath of the stub named after the site, so one stub server serves
        /// several sites.
        /// </summary>
        private static Website Site(Uri stub, string name, string username, string password)
        {
            return new Website { Name = name, Webpage = new Uri(stub, name + "/"), Username = username, Password = password };
        }

        [Fact]
        public void ARunPostsTheDateToEachSiteThatTakesTheLogin()
        {
            string dir = Folders.Fresh();
            // The stub knows a, b and c; the configuration for c carries a different password from
            // the stub's, and d is not known to the stub at all.
            Uri stub = Folders.Stub("site=a:y4:alice:secret", "site=b:y5:bob:p&w", "site=c:y4:carol:right");
            // Written before Load, so the extension starts with these four sites.
            Global.XMLSerialize(dir + "Settings/VacationExtension.xml", new BindingList<Website>
                { Site(stub, "a", "alice", "secret"), Site(stub, "b", "bob", "p&w"), Site(stub, "c", "carol", "wrong"), Site(stub, "d", "dan", "pw") });
            var extension = new VacationExtension.VacationExtension();
            extension.Load();
            // Finished may be raised on the run's thread, so a wait handle carries the signal back
            // to this one.
            var finished = new ManualResetEventSlim();
            extension.Finished += (sender, e) => finished.Set();

            // The run's thread takes a culture whose date separator is ".".
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            extension.Process(new DateTime(2026, 12, 24));
            // The progress window is updated through Invoke, so this thread keeps pumping messages.
            for (DateTime until = DateTime.Now.AddSeconds(30); !finished.IsSet && DateTime.Now < until; )
                Application.DoEvents();
            CultureInfo.DefaultThreadCurrentCulture = null;

            Assert.True(finished.IsSet);
            var web = new WebClient();
            // The stub returns what was posted; month-first text with slashes shows the thread's
            // German culture did not shape the posted date.
            Assert.Equal("12/24/2026", web.DownloadString(new Uri(stub, "a/vacation")));
            Assert.Equal("12/24/2026", web.DownloadString(new Uri(stub, "b/vacation")));
            // The failed login for c means nothing was posted there.
            Assert.Equal("", web.DownloadString(new Uri(stub, "c/vacation")));
            // The y4 page of site b, both pages of site c, and the login and both pages of site d,
            // which the stub does not serve, were refused; the run went on.
            Assert.Equal(7, File.ReadAllLines(dir + "log.txt").Length);
        }

        [Fact]
        public void SitesAddedInTheTabAreSavedAndLoadedBack()
        {
            Folders.Fresh();
            var extension = new VacationExtension.VacationExtension();
            extension.Load();
            // The settings tab must sit in a shown form's TabControl so its controls exist before
            // the buttons are pressed.
            new Form { Controls = { new TabControl { TabPages = { extension.SettingsControl } } } }.Show();
            Button add = extension.SettingsControl.Controls.OfType<Button>().Single(b => b.Text == "Add website");
            add.PerformClick();
            add.PerformClick();
            // Each click of "Add website" appends one empty site to the grid's list, so the two
            // clicks give indexes 0 and 1.
            IList<Website> sites = extension.SettingsControl.Controls.OfType<DatagridPanel<Website>>().Single().ObjectList;
            sites[0].Name = "a";
            sites[0].Webpage = new Uri("http://127.0.0.1/a/");
            sites[1].Name = "b";
            sites[1].Password = "pw";
            // Editing the list marks the extension as changed; Save then writes the sites that the
            // second instance loads.
            Assert.True(extension.Changed);
            extension.Save();

            var again = new VacationExtension.VacationExtension();
            again.Load();
            var loaded = again.SettingsControl.Controls.OfType<DatagridPanel<Website>>().Single().ObjectList;
            // Fields left unset come back empty in the joined text, as in "b|||pw".
            Assert.Equal(new[] { "a|http://127.0.0.1/a/||", "b|||pw" },
                loaded.Select(w => w.Name + "|" + w.Webpage + "|" + w.Username + "|" + w.Password));
        }
    }
}
