/*
 * Drives the WinForms front end in-process: the website form saving, editing, closing and deleting
 * sites, grid pinning and URI validation, the options dialog's cancel, the property comparer and
 * the main window's site grid. Forms and grids are shown before use so their controls and rows
 * exist; fields are found by control name and buttons are pressed with PerformClick. Every test
 * that touches sites starts from Folders.Fresh, so EWebsite and the websites folder begin empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PMC.Handlers;
using PMC.Properties;
using PMC.Scripts;
using PMC.Structs;
using PMCgui;
using Xunit;

namespace Tests
{
    public class GuiTests
    {
        /// <summary>
        /// Hosts the panel in a shown form, because the DataGridView only has rows once its control
        /// exists.
        /// </summary>
        private static DatagridPanel<Website> ShownGrid(IList<Website> sites, params string[] columns)
        {
            var panel = new DatagridPanel<Website>(sites, columns) { Dock = DockStyle.Fill };
            new Form { Controls = { panel } }.Show();
            return panel;
        }

        /// <summary>
        /// Searches only the form's direct children by name; a field nested inside another
        /// container would come back null.
        /// </summary>
        private static Control Field(Form form, string name)
        {
            return form.Controls[name];
        }

        [Fact]
        public void WebsiteFormSavesANewSite()
        {
            Folders.Fresh();
            // A form built without a site creates one on save; the last assertion shows such a
            // site gets DefaultScript.
            using (var form = new WebsiteForm())
            {
                form.Show();
                Field(form, "tbName").Text = "a";
                Field(form, "tbWebpage").Text = "http://a.example/";
                Field(form, "tbUsername").Text = "alice";
                Field(form, "tbPassword").Text = "secret";
                ((Button)Field(form, "btSave")).PerformClick();
            }

            Website site = EWebsite.Instance["a"];
            Assert.Equal(new Uri("http://a.example/"), site.Webpage);
            Assert.Equal(new[] { "alice", "secret" }, new[] { site.Username, site.Password });
            Assert.IsType<DefaultScript>(site.Script);
        }

        [Fact]
        public void WebsiteFormEditsThenDeletesAnExistingSite()
        {
            string dir = Folders.Fresh();
            Website.Add("a", new Uri("http://a.example/"), "u", "p", null);
            Website site = EWebsite.Instance["a"];
            // A form given an existing site edits that same object: after saving, the instance
            // held in site has the new name and username.
            using (var form = new WebsiteForm(site))
            {
                form.Show();
                Assert.Equal("http://a.example/", Field(form, "tbWebpage").Text);
                Field(form, "tbName").Text = "b";
                Field(form, "tbUsername").Text = "bob";
                ((Button)Field(form, "btSave")).PerformClick();
            }
            Assert.Equal(new[] { "b", "bob" }, new[] { site.Name, site.Username });
            EWebsite.Instance.Save();

            using (var form = new WebsiteForm(site))
            {
                form.Show();
                // Escape, as a key press reaches the form, closes it and keeps the site.
                typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { Keys.Escape });
                Assert.False(form.Visible);
            }
            // Escape hides the form without changing or removing the site.
            Assert.Same(site, EWebsite.Instance.Single());

            using (var form = new WebsiteForm(site))
            {
                form.Show();
                ((Button)Field(form, "btCancel")).PerformClick();
            }
            Assert.Empty(EWebsite.Instance);
            Assert.Empty(Directory.GetFiles(dir + "Websites"));
        }

        [Fact]
        public void AnEditInAPinnedRowIsCopiedIntoEveryPinnedRow()
        {
            Folders.Fresh();
            var sites = new BindingList<Website> { CoreTests.Site("a"), CoreTests.Site("b"), CoreTests.Site("c") };
            DataGridView grid = ShownGrid(sites, "Name", "Username").Datagridview;
            // Cleared first so that exactly rows 0 and 2 are selected when the first context menu
            // item pins them.
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            grid.Rows[2].Selected = true;
            grid.Parent.ContextMenuStrip.Items[0].PerformClick();

            grid.CurrentCell = grid.Rows[0].Cells["Username"];
            grid.BeginEdit(true);
            // The edit goes into row 0 only; row 2 receives the same value while row 1 keeps the
            // "u" set by CoreTests.Site.
            grid.EditingControl.Text = "shared";
            grid.EndEdit();

            Assert.Equal(new[] { "shared", "u", "shared" }, sites.Select(s => s.Username));
            // Sorted because SelectedRows does not list rows in index order; both pinned rows must
            // still be selected after the edit.
            Assert.Equal(new[] { 0, 2 }, grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i));
        }

        [Fact]
        public void AUriCellTakesOnlyAnAbsoluteUri()
        {
            Folders.Fresh();
            var sites = new BindingList<Website> { CoreTests.Site("a") };
            DataGridView grid = ShownGrid(sites, "Name", "Webpage").Datagridview;
            grid.CurrentCell = grid.Rows[0].Cells["Webpage"];

            grid.BeginEdit(true);
            // Without a scheme the text is not an absolute URI, so EndEdit returns false and the
            // bound Webpage is unchanged.
            grid.EditingControl.Text = "a.example/page";
            Assert.False(grid.EndEdit());
            Assert.Equal(new Uri("http://a.example/"), sites[0].Webpage);

            // The editor is still open after the refused commit, so the next text goes in without
            // another BeginEdit.
            grid.EditingControl.Text = "http://b.example/page";
            Assert.True(grid.EndEdit());
            Assert.Equal(new Uri("http://b.example/page"), sites[0].Webpage);
        }

        [Fact]
        public void OptionsCancelUndoesTheChangesMadeSinceItOpened()
        {
            Folders.Fresh();
            // These values are set before Options opens; the three changes after it, two of them
            // to the same setting, must all be undone by Cancel.
            Settings.Default.SessionFileExtension = "*.ses";
            Settings.Default.SoundEnabled = true;
            using (var options = new Options())
            {
                options.Show();
                Settings.Default.SessionFileExtension = "*.changed";
                Settings.Default.SoundEnabled = false;
                Settings.Default.SessionFileExtension = "*.again";
                options.CancelButton.PerformClick();
            }
            Assert.Equal("*.ses", Settings.Default.SessionFileExtension);
            Assert.True(Settings.Default.SoundEnabled);
        }

        [Fact]
        public void ComparerOrdersByThePropertysStringForm()
        {
            var versions = new List<Version> { new Version(9, 0), new Version(10, 0), new Version(1, 5) };
            // Compares the string form of Major, so ordinal order gives "1", "10", "9": 1.5, 10.0,
            // 9.0.
            versions.Sort(new PMCgui.Comparer<Version>("Major"));
            Assert.Equal(new[] { "1.5", "10.0", "9.0" }, versions.Select(v => v.ToString()));
        }

        [Fact]
        public void TheMainWindowShowsTheWebsitesWithTheirScripts()
        {
            Folders.Fresh();
            // Added as b then a, saved and reloaded, so the grid's a, b order comes from the
            // loaded collection.
            Website.Add("b", new Uri("http://b.example/"), "bob", "p", null);
            Website.Add("a", new Uri("http://a.example/"), "alice", "p", null);
            EWebsite.Instance.Save();
            Folders.NewEWebsite();

            using (var main = new MainForm())
            {
                main.Show();
                // MainForm holds a single MainPanel, which holds a single site grid; Single throws
                // if either count changes.
                DataGridView grid = main.Controls.OfType<MainPanel>().Single().Controls.OfType<DatagridPanel<Website>>().Single().Datagridview;
                Assert.Equal(new[] { "a", "b" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value));
                Assert.IsType<DataGridViewComboBoxColumn>(grid.Columns["Script"]);
                // A site added with a null script shows DefaultScript in the combo box column.
                Assert.IsType<DefaultScript>(grid.Rows[0].Cells["Script"].Value);
            }
        }
    }
}
