using System.Drawing;

namespace PMCgui.Properties
{
    /// <summary>
    /// The images embedded in PMCgui.exe.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Placeholder: a blank 27x27 image, where the upgrade icon's art is missing.
        /// </summary>
        internal static Bitmap upgrade1
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("PMCgui.Properties.upgrade1.png")); }
        }
    }
}
