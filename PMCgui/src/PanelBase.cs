/*
 * Supplies the shared base for screens: a control that fills its parent, with a menu strip whose
 * clicks open modal website and options windows or start an update check. The check runs on a
 * worker thread while a wait dialog stays open, and that dialog is closed back on the UI thread
 * when the check ends. Subclasses position controls through GetRelativePoint so they sit below the
 * menu.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PMC;
using PMC.Interfaces;
using System.Threading;

namespace PMCgui {
    public class PanelBase : UserControl {

        /// <summary>
        /// Only stored here, for subclasses to use.
        /// </summary>
        protected ITransitionable context;
        protected MenuStrip menuStrip = new MenuStrip();
        protected ToolStripMenuItem File = new ToolStripMenuItem(Language.File);
        protected ToolStripMenuItem Settings = new ToolStripMenuItem(Language.Settings);
        protected ToolStripMenuItem Website = new ToolStripMenuItem(Language.Website);
        protected ToolStripMenuItem OpenFile = new ToolStripMenuItem(Language.Open_File);
        protected ToolStripMenuItem PerformUpdate = new ToolStripMenuItem(Language.Perform_Update);
        protected ToolStripMenuItem Options = new ToolStripMenuItem(Language.Options);

        public PanelBase(ITransitionable context) {
            this.context = context;
            Dock = DockStyle.Fill;
            menuStrip.Items.Add(File);
            menuStrip.Items.Add(Settings);
            menuStrip.Items.Add(Website);
            File.DropDownItems.Add(OpenFile);
            File.DropDownItems.Add(Language.Perform_Update, null, PerformUpdate_Click);
            Settings.DropDownItems.Add(PerformUpdate);
            // The "-" text yields a separator between the update and options entries.
            Settings.DropDownItems.Add("-");
            Settings.DropDownItems.Add(Options);
            PerformUpdate.Click+=PerformUpdate_Click;
            Options.Click+=Options_Click;

            Website.Click+=Website_Click;
            Controls.Add(menuStrip);
        }

        private void Website_Click(object sender, EventArgs e) {
            new WebsiteForm().ShowDialog();
        }


        private void Options_Click(object sender, EventArgs e) {
            new Options().ShowDialog();
        }

        protected void Transition(Control c, bool keepCurrent) {
            // Only copies c's size onto the parent, so the panel must already have a parent.
            Parent.Size = c.Size;
        }

        protected virtual void PerformUpdate_Click(object sender, EventArgs e) {
            WaitDialog dialog = new WaitDialog();
            dialog.Show();
            // The check runs off the UI thread so the wait dialog keeps painting; the message
            // boxes are shown from this worker thread.
            new Thread(() => {
                IUpdatable updater = new PMC.Updater();
                try {
                    if (updater.CheckUpdate()) {
                        if (MessageBox.Show("There is a new update availlable, would you like to update?", "Update found", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                            // The updater's result is passed as text to Process.Start, and
                            // settings are saved only after that launch.
                            System.Diagnostics.Process.Start(updater.PerformUpdate().ToString());
                            PMC.Properties.Settings.Default.Save();
                        }
                    } else {
                        MessageBox.Show("You have the most recent version of PaidMailClicker!", "No update found");
                    }
                } catch (ArgumentException) {
                    MessageBox.Show("You have recently tried updating, please try again later!");
                } catch (Exception ex) when (ex is System.Net.WebException || ex is System.IO.IOException) {
                    MessageBox.Show(Language.Instance.ErrorOccured);
                }
                // The wait dialog belongs to the UI thread, so it is closed through Invoke.
                Invoke(new MethodInvoker(dialog.Close));
            }).Start();

        }
        protected Point GetRelativePoint(int x, int y) {
            // Moves y down by the menu height: with a 24-pixel menu, (10, 20) becomes (10, 44).
            return new Point(x, y + menuStrip.Height);
        }


    }
}
