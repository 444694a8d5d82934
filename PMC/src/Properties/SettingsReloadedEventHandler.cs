namespace PMC.Properties
{
    /// <summary>
    /// Handles Settings.SettingsReloaded, raised after the settings are read again.
    /// </summary>
    public delegate void SettingsReloadedEventHandler(object sender, System.EventArgs args);
}
