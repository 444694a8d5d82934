/*
 * Extends the standard menu strip with link-session commands that act on
 * UriCollector.ActiveCollector. A session is saved by XML-serializing the collector's current list
 * of links, and it is reopened by deserializing that list and loading it back. An older plain-text
 * file can also be loaded line by line. Every handler opens a file dialog and returns at once
 * unless the user confirms it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using PMC.Properties;
using PMC.Urls;

namespace PMCgui
{
    class WebbrowserMenustrip : StandardMenuStrip
    {

        protected ToolStripMenuItem OpenSession = new ToolStripMenuItem(Language.Instance.OpenSession);
        protected ToolStripMenuItem SaveSession = new ToolStripMenuItem(Language.Instance.SaveSession);
        protected ToolStripMenuItem OpenOld = new ToolStripMenuItem(Language.Instance.OpenFile);

        public WebbrowserMenustrip()
        {

            // Adding the text "-" makes the drop-down create a separator, which sets the two
            // session commands apart from the File entries above them.
            File.DropDownItems.Add("-");

            File.DropDownItems.Add(OpenSession);

            File.DropDownItems.Add(SaveSession);

            // This second separator isolates the plain-text loader from the session commands.
            File.DropDownItems.Add("-");

            File.DropDownItems.Add(OpenOld);

            Settings.Available = false;

            OpenSession.Click += OpenSession_Click;
            SaveSession.Click += SaveSession_Click;
            OpenOld.Click+=OpenOld_Click;
        }

        private void OpenOld_Click(object sender, EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog
                                   {Filter = "All files (*.*) | *.*", RestoreDirectory = true};

            if (d.ShowDialog() != DialogResult.OK)
                return;

            TextReader reader = null;
            try
            {
                reader = new StreamReader(d.FileName);

                string line = reader.ReadLine();

                var list = new List<Uri>();

                // Lines that are not well-formed absolute URIs, such as blank lines or relative
                // paths, are skipped without notice. Every other line becomes one entry, kept in
                // file order.
                while(line != null)
                {
                    Uri uri;

                    if(Uri.IsWellFormedUriString(line, UriKind.Absolute) && Uri.TryCreate(line,UriKind.Absolute,out uri))
                    {
                        list.Add(uri);
                    }

                    line = reader.ReadLine();
                }

                // The collector receives the list only after the whole file has been read, so a
                // read error partway through loads nothing.
                UriCollector.ActiveCollector.LoadUri(list);
            }
            catch (Exception ex)
            {

                // Failures are written to the log and are not shown to the user. The finally block
                // still closes the reader.
                PMC.Log.Instance.AddException(ex);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            
        }

        private void SaveSession_Click(object sender, EventArgs e)
        {
            // Save and open build the same filter from the SessionFileExtension setting, so both
            // dialogs list the same kind of file.
            var d = new SaveFileDialog
                        {
                            Filter = Language.Instance.PMCSessionFiles + " | " + PMC.Properties.Settings.Default.SessionFileExtension,
                            RestoreDirectory = true
                        };

            if (d.ShowDialog() != DialogResult.OK)
                return;

            // ToList takes a snapshot of the collector's links, and that snapshot is what gets
            // serialized.
            var list = UriCollector.ActiveCollector.ToList();

            PMC.Global.XMLSerialize(d.FileName, list);

        }

        private void OpenSession_Click(object sender, EventArgs e)
        {
            var d = new OpenFileDialog
                        {Multiselect = false, Filter = Language.Instance.PMCSessionFiles + " | " + PMC.Properties.Settings.Default.SessionFileExtension, RestoreDirectory = true};

            if (d.ShowDialog() != DialogResult.OK)
                return;

            // The file is expected to hold the IList<Uri> that SaveSession wrote.
            var list = PMC.Global.XMLDeserialize<IList<Uri>>(d.FileName);

            UriCollector.ActiveCollector.LoadUri(list);


        }
    }
}
