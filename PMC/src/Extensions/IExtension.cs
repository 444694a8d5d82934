using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PMC.Extensions
{
    /// <summary>
    /// A plug-in with its own settings tab. OnActivated raises Activated before a run and tells
    /// whether a handler cancelled it; OnFinished raises Finished after it.
    /// </summary>
    public interface IExtension
    {
        TabPage SettingsControl { get; }
        event EventHandler Finished;
        event CancelEventHandler Activated;
        bool OnActivated();
        void OnFinished();
    }
}
