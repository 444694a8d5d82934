/*
 * Exercises the core library against real files in a fresh temporary folder for each test: site
 * storage, name rules, plugin lookup, session and log files, settings undo, script info by
 * culture, importing old ini files and update checks against a local stub server. Folders.Fresh
 * redirects the websites, settings and log paths and drops the EWebsite singleton, so the next
 * access to EWebsite.Instance starts empty. Settings.Default is still shared between tests, which
 * is why tests that read settings set them first. Answer records each name it is asked to confirm
 * and returns a fixed DialogResult, so a test can check both whether a prompt happened and how
 * either answer is handled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PMC;
using PMC.Handlers;
using PMC.Interfaces;
using PMC.Plugins;
using PMC.Properties;
using PMC.Scripts;
using PMC.Structs;
using PMC.Urls;
using Xunit;

namespace Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Implements IOverrideable with one fixed answer; the list keeps prompts in call order, so
        /// a repeated prompt shows up as a repeated entry.
        /// </summary>
        class Answer : IOverrideable
        {
            public readonly List<string> Asked = new List<string>();
            private readonly DialogResult result;

            public Answer(DialogResult result)
            {
                this.result = result;
            }

            /// <summary>
            /// Returns the same result for every name, so within one call all clashes are either
            /// accepted or refused.
            /// </summary>
            public DialogResult AllowOverride(string name)
            {
                Asked.Add(name);
                return result;
            }
        }

        /// <summary>
        /// Two attributes on one class give GetScriptInfoByCulture a choice: a German culture picks
        /// the first, an English one the second, and any other language falls back to a default.
        /// </summary>
        [ScriptInfo("Eins", "", "", "1", "de")]
        [ScriptInfo("One", "", "", "1", "en")]
        class TwoLanguages : ScriptInfo
        {
        }

        /// <summary>
        /// Builds an unsaved Website with fixed credentials; it reaches EWebsite only when a test
        /// passes it to AddWebsite, unlike Website.Add.
        /// </summary>
        internal static Website Site(string name)
        {
            return new Website { Name = name, Webpage = new Uri("http://" + name + ".example/"), Username = "u", Password = "p" };
        }

        [Fact]
        public void SavedSitesLoadBackSortedByName()
        {
            Folders.Fresh();
            // Sites are added as zeta, alpha, mid, so the sorted result after reloading can't come
            // from insertion order.
            Website.Add("zeta", new Uri("http://zeta.example/"), "u", "p", null);
            Website.Add("alpha", new Uri("http://alpha.example/"), "u", "p", null);
            Website.Add("mid", new Uri("http://mid.example/"), "u", "p", null);
            EWebsite.Instance.Save();

            // Dropping the singleton forces the next Instance access to read the saved files back
            // from the websites folder.
            Folders.NewEWebsite();

            Assert.Equal(new[] { "alpha", "mid", "zeta" }, EWebsite.Instance.Select(w => w.Name));
            Assert.Equal(new Uri("http://mid.example/"), EWebsite.Instance["mid"].Webpage);
        }

        [Fact]
        public void AddingATakenNameReplacesTheSiteOnlyWhenConfirmed()
        {
            string dir = Folders.Fresh();
            Website old = Site("a");
            EWebsite.Instance.AddWebsite(old, null);
            EWebsite.Instance.Save();

            // Cancel: the clash is reported once, for "a", and the object saved first stays in
            // place.
            var refuse = new Answer(DialogResult.Cancel);
            EWebsite.Instance.AddWebsite(Site("a"), refuse);
            Assert.Equal(new[] { "a" }, refuse.Asked);
            Assert.Same(old, EWebsite.Instance["a"]);

            Website replacement = Site("a");
            EWebsite.Instance.AddWebsite(replacement, new Answer(DialogResult.OK));
            // With OK the new object is the only site, and the asserted absence of a.xml shows the
            // old site's file is removed on replacement; nothing is saved again afterwards.
            Assert.Same(replacement, EWebsite.Instance.Single());
            Assert.False(File.Exists(dir + "Websites/a.xml"));
        }

        [Fact]
        public void RemoveWebsiteByIndexRemovesTheSiteAndItsFile()
        {
            string dir = Folders.Fresh();
            Website.Add("a", new Uri("http://a.example/"), "u", "p", null);
            Website.Add("b", new Uri("http://b.example/"), "u", "p", null);
            EWebsite.Instance.Save();

            // Index 0 is "a" because the collection is ordered by name; the file is deleted
            // immediately, with no further Save.
            EWebsite.Instance.RemoveWebsite(0);

            Assert.Equal(new[] { "b" }, EWebsite.Instance.Select(w => w.Name));
            Assert.False(File.Exists(dir + "Websites/a.xml"));
            Assert.True(File.Exists(dir + "Websites/b.xml"));
        }

        [Fact]
        public void GetWebsiteByUriGivesTheMatchingSiteElseTheNoWebsiteFoundScript()
        {
            Folders.Fresh();
            Website.Add("a", new Uri("http://a.example/"), "u", "p", null);

            // A URI under a site's page, here with an extra path, resolves to that site; an
            // unknown host yields a DefaultScript instance instead of null.
            Assert.Same(EWebsite.Instance["a"], EWebsite.Instance.GetWebsiteByUri(new Uri("http://a.example/mail/1")));
            Assert.IsType<DefaultScript>(EWebsite.Instance.GetWebsiteByUri(new Uri("http://other.example/")));
        }

        [Fact]
        public void WebsiteNamesMustBeGivenAndUnique()
        {
            Folders.Fresh();
            Website.Add("a", new Uri("http://a.example/"), "u", "p", null);
            Website.Add("b", new Uri("http://b.example/"), "u", "p", null);

            // An empty name throws ArgumentNullException, while a taken name throws
            // DuplicateNameException on renaming and on adding; the count of 2 shows no failed
            // call left an entry behind.
            Assert.Throws<ArgumentNullException>(() => EWebsite.Instance["a"].Name = "");
            Assert.Throws<DuplicateNameException<Website>>(() => EWebsite.Instance["a"].Name = "b");
            Assert.Throws<DuplicateNameException<Website>>(() => Website.Add("b", new Uri("http://c.example/"), "u", "p", null));
            Assert.Equal(2, EWebsite.Instance.Count());
        }

        [Fact]
        public void FindPluginGivesTheNamedPluginElseTheFirst()
        {
            // With true a missing name throws; with false it falls back to Plugins[0].
            Assert.IsType<DefaultScript>(Plugin<Script>.FindPlugin("PMC.Scripts.DefaultScript", true).Instance);
            Assert.Same(Plugin<Script>.Plugins[0], Plugin<Script>.FindPlugin("No.Such.Script", false));
            Assert.Throws<ArgumentException>(() => Plugin<Script>.FindPlugin("No.Such.Script", true));
        }

        [Fact]
        public void ASessionOfLinksIsSavedAndOpenedInOrder()
        {
            string dir = Folders.Fresh();
            var links = new List<Uri> { new Uri("http://b.example/1"), new Uri("http://a.example/2") };
            // Order is b then a, so the equality at the end also checks that no sorting takes
            // place.
            UriCollector.ActiveCollector.LoadUri(links);

            Global.XMLSerialize(dir + "session/links.ses", UriCollector.ActiveCollector.ToList());
            // Loading an empty list in between clears the collector, so the final equality can
            // only come from the deserialized file.
            UriCollector.ActiveCollector.LoadUri(new Uri[0]);
            UriCollector.ActiveCollector.LoadUri(Global.XMLDeserialize<IList<Uri>>(dir + "session/links.ses"));

            Assert.Equal(links, UriCollector.ActiveCollector);
        }

        [Fact]
        public void AddExceptionAppendsOneLineInTheLogMessageFormat()
        {
            string dir = Folders.Fresh();
            // Each call appends one line; the pattern checks the second line's bracketed timestamp
            // (two-digit fields, four-digit year), the message and the fixed " | Exception"
            // ending.
            Log.Instance.AddException(new InvalidOperationException("first"));
            Log.Instance.AddException(new InvalidOperationException("second"));

            string[] lines = File.ReadAllLines(dir + "log.txt");
            Assert.Equal(2, lines.Length);
            Assert.Matches(@"^\[\d\d/\d\d/\d{4} \d\d:\d\d:\d\d\] second \| Exception$", lines[1]);
        }

        [Fact]
        public void UndoRestoresThePreviousValue()
        {
            Settings.Default.SessionFileExtension = "*.one";
            Settings.Default.SoundEnabled = true;
            // Baseline taken after the first two changes. Two more changes make it baseline+2;
            // each Undo restores the most recent change, first SoundEnabled and then the
            // extension, returning the count to the baseline.
            int changes = Settings.Default.NumChanges;
            Settings.Default.SessionFileExtension = "*.two";
            Settings.Default.SoundEnabled = false;

            Settings.Default.Undo();
            Assert.True(Settings.Default.SoundEnabled);
            Settings.Default.Undo();
            Assert.Equal("*.one", Settings.Default.SessionFileExtension);
            Assert.Equal(changes, Settings.Default.NumChanges);
        }

        [Fact]
        public void SavedSettingsReadBackTheirValues()
        {
            Settings.Default.SessionFileExtension = "*.saved";
            Settings.Default.Save();
            // After Save and Reload the stored value returns, an unset setting shows its default,
            // and the change counter is zero, so reloading also empties the undo history.
            Settings.Default.Reload();

            Assert.Equal("*.saved", Settings.Default.SessionFileExtension);
            Assert.Equal("Expressions.xml", Settings.Default.ExpressionsFile);
            Assert.Equal(0, Settings.Default.NumChanges);
        }

        [Fact]
        public void ScriptInfoIsThatOfTheLanguageElseTheFirst()
        {
            var info = new TwoLanguages();
            // en-GB and de-AT match their parent languages en and de; fr matches neither.
            Assert.Equal("One", info.GetScriptInfoByCulture(new CultureInfo("en-GB")).Name);
            Assert.Equal("Eins", info.GetScriptInfoByCulture(new CultureInfo("de-AT")).Name);
            // The first attribute is read by reflection because GetCustomAttributes does not
            // promise source order.
            var first = (ScriptInfoAttribute)typeof(TwoLanguages).GetCustomAttributes(typeof(ScriptInfoAttribute), true)[0];
            Assert.Equal(first.Name, info.GetScriptInfoByCulture(new CultureInfo("fr")).Name);
            // A ScriptInfo with no attributes still returns an object, named "Not available".
            Assert.Equal("Not available", new ScriptInfo().GetScriptInfoByCulture(new CultureInfo("en")).Name);
        }

        [Fact]
        public void UpgradeWebsitesAddsEachSectionAndAsksBeforeReplacing()
        {
            string dir = Folders.Fresh();
            // Only "b" already exists, so it is the single prompt. The ini file checks that keys
            // ignore case (URL), a value keeps every "=" after the first (p=w), and a blank line
            // between sections is skipped.
            Website.Add("b", new Uri("http://old.example/"), "u", "p", null);
            File.WriteAllLines(dir + "websites.ini", new[] { "[a]", "url=http://a.example/", "username=alice", "password=secret", "",
                "[b]", "URL=http://b.example/", "username=bob", "password=p=w" });

            var replace = new Answer(DialogResult.OK);
            Upgrade.UpgradeWebsites(dir + "websites.ini", replace, null);

            Assert.Equal(new[] { "b" }, replace.Asked);
            Assert.Equal("alice", EWebsite.Instance["a"].Username);
            Assert.Equal(new Uri("http://b.example/"), EWebsite.Instance["b"].Webpage);
            Assert.Equal("p=w", EWebsite.Instance["b"].Password);
            // The imported site is written to disk by the upgrade itself, without a call to Save.
            Assert.True(File.Exists(dir + "Websites/a.xml"));
        }

        [Fact]
        public void UpgradeExpressionsMergesIntoTheExpressionsFile()
        {
            string dir = Folders.Fresh();
            // "next=page=2" checks that only the first "=" splits key from value.
            File.WriteAllLines(dir + "exc.ini", new[] { "click=<a href=(.*)>", "next=page=2" });
            File.WriteAllLines(dir + "exc2.ini", new[] { "click=other", "more=x" });
            Upgrade.UpgradeExpressions(dir + "exc.ini", new Answer(DialogResult.OK));

            var keep = new Answer(DialogResult.Cancel);
            // The second file clashes only on "click"; Cancel keeps the first value, and the new
            // key "more" is added without a prompt.
            Upgrade.UpgradeExpressions(dir + "exc2.ini", keep);

            // The merged result lives in Settings/Expressions.xml as a serialized dictionary.
            var expressions = Global.XMLDeserialize<Dictionary<string, string>>(dir + "Settings/Expressions.xml");
            Assert.Equal(new[] { "click" }, keep.Asked);
            Assert.Equal(new[] { "<a href=(.*)>", "page=2", "x" }, new[] { expressions["click"], expressions["next"], expressions["more"] });
        }

        [Fact]
        public void CheckUpdateIsTrueOnlyForANewerRelease()
        {
            // The stub serves release 99.0 and 0.1; CheckUpdate is true and PerformUpdate points
            // at download/99.0 under the stub's root.
            Uri newer = Folders.Stub("release=99.0", "release=0.1");
            // The indexer takes the URI as a string; feeds/rss is also the path Folders.Stub polls
            // until the server answers.
            Settings.Default["UpdateUri"] = new Uri(newer, "feeds/rss").ToString();
            var updater = new Updater();
            Assert.True(updater.CheckUpdate());
            Assert.Equal(new Uri(newer, "download/99.0"), updater.PerformUpdate());

            Settings.Default["UpdateUri"] = new Uri(Folders.Stub("release=0.9"), "feeds/rss").ToString();
            // A stub offering only 0.9 is not treated as newer.
            Assert.False(new Updater().CheckUpdate());

            Settings.Default["UpdateUri"] = new Uri(Folders.Stub("release=beta"), "feeds/rss").ToString();
            // A release that is not a version number makes CheckUpdate throw ArgumentException
            // rather than return false.
            Assert.Throws<ArgumentException>(() => new Updater().CheckUpdate());
        }
    }
}
