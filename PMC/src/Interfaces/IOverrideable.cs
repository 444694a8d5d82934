using System.Windows.Forms;

namespace PMC.Interfaces
{
    /// <summary>
    /// Asked before an item replaces an existing one of the same name: OK allows it.
    /// </summary>
    public interface IOverrideable
    {
        DialogResult AllowOverride(string name);
    }
}
