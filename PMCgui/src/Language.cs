/*
 * Gives the program's texts as fixed English strings. The menu and window titles are static, so
 * StandardMenuStrip and Options read them straight from the class, even while field initializers
 * run. The other texts hang on the one instance that Instance creates on first use.
 */
namespace PMCgui
{
	/// <summary>
	/// The texts that the program shows, in English.
	/// </summary>
	public class Language
	{
		private static Language _instance;
		public static Language Instance
		{
			get { return _instance ?? (_instance = new Language()); }
		}

		/// <summary>
		/// Static, unlike the texts below, so callers reach them without Instance;
		/// StandardMenuStrip captions its File and Settings menus with the first two.
		/// </summary>
		public static string File { get { return "File"; } }
		public static string Settings { get { return "Settings"; } }
		public static string Website { get { return "Website"; } }
		public static string Open_File { get { return "Open file"; } }
		public static string Perform_Update { get { return "Perform update"; } }
		public static string Options { get { return "Options"; } }

		/// <summary>
		/// An instance text; Options captions its cancel button with it.
		/// </summary>
		public string Cancel { get { return "Cancel"; } }
		public string FieldWhiteSpacedOrFormat { get { return "Every field must be filled in, and the webpage must be an absolute address."; } }
		/// <summary>
		/// A format string whose {0} takes the name; OverrideConfirm fills it with string.Format
		/// before asking whether to replace the existing item.
		/// </summary>
		public string FormatDuplicateName { get { return "The name {0} is already taken."; } }
		public string UniquePropertyDuplicate { get { return "This value must be unique, and another row already has it."; } }
		public string PropertyEmpty { get { return "This value must not be empty."; } }
		public string PropertyInvalidFormat { get { return "This value has an invalid format."; } }
		public string OpenSession { get { return "Open session"; } }
		public string SaveSession { get { return "Save session"; } }
		public string OpenFile { get { return "Open file of links"; } }
		public string PMCSessionFiles { get { return "Session files"; } }
		public string PMCWebsiteFile { get { return "Websites file"; } }
		public string PMCExpressionFile { get { return "Expressions file"; } }
		public string ErrorOccured { get { return "An error occurred."; } }
		public string UpgradeExplanation { get { return "Import the files of an older version."; } }
		public string ImportWebsites { get { return "Import websites"; } }
		public string ImportWebsitesExplanation { get { return "Adds the websites of an older websites.ini file."; } }
		public string ImportExpressions { get { return "Import expressions"; } }
		public string ImportExpressionsExplanation { get { return "Adds the expressions of an older exc.ini file."; } }
	}
}
