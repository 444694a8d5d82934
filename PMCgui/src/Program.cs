using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PMC.Extensions;
using PMC.Handlers;
using PMC.Interfaces;
using PMC.Plugins;
using PMC.Properties;

namespace PMCgui
{
	static class Program
	{
		/// <summary>
		/// Loads the extensions, runs the main window, and on exit saves the websites, the settings
		/// and the extensions.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			List<ISaveloadable> extensions = Plugin<IExtension>.Plugins.Instances<IExtension>().OfType<ISaveloadable>().ToList();
			foreach (ISaveloadable extension in extensions)
				extension.Load();

			Application.Run(new MainForm());

			EWebsite.Instance.Save();
			Settings.Default.Save();
			foreach (ISaveloadable extension in extensions)
				extension.Save();
		}
	}
}
