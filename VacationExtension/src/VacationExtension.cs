/*
 * Posts a vacation date, together with each account's password, to the user-info page of every
 * configured website on a background thread, then raises Finished. Process first raises Activated
 * so a handler can cancel the run. Load and Save keep the website list in an XML file, and the
 * list's ListChanged event marks it as unsaved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using PMC;
using PMC.Extensions;
using PMC.Extensions.Default;
using PMC.Interfaces;
using PMC.Properties;
using PMC.Structs;

namespace VacationExtension
{
	public class VacationExtension : IExtension, ISaveloadable
	{
		private BindingList<Website> websites;
		/// <summary>
		/// The first placeholder takes the formatted date and the second takes the URL-escaped
		/// password.
		/// </summary>
		private string postdataFormat = "user_form=userinfo&userform%5Bvacation%5D={0}&userform%5Balterinfo_password%5D={1}";
		private bool changed;
		private VacationExtensionTabPage tab;
		private List<string> relativeUris = new List<string>();
		private string filename = Settings.Default.SettingsFolder + "/VacationExtension.xml";

		public VacationExtension()
		{
			relativeUris.Add("pages/userinfo.php");		//y4 pages
			relativeUris.Add("pages/profile.php");		//y5 pages
		}

		public void Process(DateTime date)
		{
			// A handler that sets Cancel stops the run before any thread or progress report
			// starts.
			if (OnActivated())
				return;

			INotifyProgress progress = new ProgressForm();

			var thread = new Thread(() => PrivateProcess(date, progress))
			{
				IsBackground = true
			};
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		private void PrivateProcess(DateTime date, INotifyProgress progress)
		{
			double i = 0;

			foreach (Website w in websites)
			{
				try
				{
					// A failed login is only logged, and the post is still attempted.
					w.Login();
				}
				catch (WebException e)
				{
					Log.Instance.AddException(e);
				}

				i++;

				// The invariant culture's date separator is "/", which is sent as is.
				string datestring = String.Format(CultureInfo.InvariantCulture, "{0:MM/dd/yyyy}", date).Replace("-", "%2F");

				// Pages are tried in list order; a WebException skips to the next one, and a
				// response with more than seven input elements ends the loop.
				foreach (string s in relativeUris)
				{
					var uri = new Uri(w.Webpage, s);
					HtmlDocument doc;
					try
					{
						doc = Global.HtmlUtility.HttpPageRequest(uri, "POST", String.Format(postdataFormat, datestring, Uri.EscapeDataString(w.Password ?? String.Empty)));
					}
					catch (WebException e)
					{
						Log.Instance.AddException(e);
						continue;
					}
					if (doc != null && doc.GetElementsByTagName("input").Count > 7)
						break;
				}
				
				// Because i is a double, the division is not truncated: with 4 sites, the second
				// reports 2/4*100 = 50. With no sites, only the final 100 is sent.
				progress.NotifyProgress((int) ((i/websites.Count)*100));
			}

			progress.NotifyProgress(100);
			OnFinished();
		}

		#region IExtension Members

		public TabPage SettingsControl
		{
			get { return tab ?? (tab = new VacationExtensionTabPage(websites, this)); }
		}

		public event EventHandler Finished;
		public event CancelEventHandler Activated;

		public bool OnActivated()
		{
			if (Activated == null)
				return false;

			var e = new CancelEventArgs();
			Activated(this, e);
			return e.Cancel;
		}

		public void OnFinished()
		{
			if (Finished == null)
				return;

			Finished(this, EventArgs.Empty);
		}

		#endregion

		#region ISaveloadable Members

		public bool Changed
		{
			get { return changed; }
		}

		public void Load()
		{
			try
			{
				if (File.Exists(filename))
				{
					websites = Global.XMLDeserialize<BindingList<Website>>(filename);
					changed = false;
				}
			}
			catch (Exception e)
			{
				Log.Instance.AddException(e);
				throw;
			}
			finally
			{
				// A missing file leaves an empty list here, so the handler below always has a list
				// to attach to.
				if (websites == null)
					websites = new BindingList<Website>();

				websites.ListChanged += websites_ListChanged;
			}
		}

		private void websites_ListChanged(object sender, ListChangedEventArgs e)
		{
			changed = true;
		}

		public void Save()
		{
			try
			{
				Global.XMLSerialize(filename, websites);
				changed = false;
			}
			catch (Exception e)
			{
				Log.Instance.AddException(e);
				throw;
			}
		}

		public void Reload()
		{
			Load();
			// This runs after Load, so a reloaded list counts as unsaved even though Load cleared
			// the flag.
			changed = true;
		}

		#endregion
	}
}
