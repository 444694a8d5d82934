namespace PMC.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));
        
        public bool SettingsChanged {
            get {  return (settingChangingStack.Count > 0);  }
        }
        
        public int NumChanges {
            get {
                return settingChangingStack.Count;
            }
        }
        
        private System.Collections.Generic.Stack<System.Configuration.SettingChangingEventArgs> 
            settingChangingStack;
        
        public Settings()
        {
            settingChangingStack = new 
                System.Collections.Generic.Stack<System.Configuration.SettingChangingEventArgs>();
            
            this.SettingChanging += 
                new global::System.Configuration.SettingChangingEventHandler(this.SettingChangingEventHandler);
            
            this.SettingsSaving += 
                new global::System.Configuration.SettingsSavingEventHandler(this.SettingsSavingEventHandler);
            
            SettingsReloaded += 
                new SettingsReloadedEventHandler(Settings_SettingsReloaded);
        }
        
        private void Settings_SettingsReloaded(object sender, System.EventArgs args) {
            settingChangingStack = 
                new System.Collections.Generic.Stack<System.Configuration.SettingChangingEventArgs>();
        }
        
        public new void Reload() {
            base.Reload();
            Settings_SettingsReloaded(this, System.EventArgs.Empty);
        }
        
        public event SettingsReloadedEventHandler SettingsReloaded;
        
        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e) {
            // The value before the change is kept as the entry's NewValue, for Undo.
            settingChangingStack.Push(new System.Configuration.SettingChangingEventArgs(
                e.SettingName, e.SettingClass, e.SettingKey, this[e.SettingName], e.Cancel));
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
            // Mono writes a setting that still holds its default value as empty; each value, given
            // its own value again, is written as it is.
            foreach (System.Configuration.SettingsPropertyValue value in PropertyValues)
                value.PropertyValue = value.PropertyValue;
            settingChangingStack = 
                new System.Collections.Generic.Stack<System.Configuration.SettingChangingEventArgs>();
        }
        
        public void Undo() {
            System.Configuration.SettingChangingEventArgs args = settingChangingStack.Pop();
            this[args.SettingName] = args.NewValue;
            // Drops the entry that the assignment above pushed.
            settingChangingStack.Pop();
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RelativePaths {
            get {
                return ((bool)(this["RelativePaths"]));
            }
            set {
                this["RelativePaths"] = value;
            }
        }
        
        private string _path
        {
            get
            {
                if(!RelativePaths)
                    return string.Empty;
                return  System.IO.Path.GetDirectoryName(
                    System.Reflection.Assembly.GetExecutingAssembly().Location);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\Settings\\")]
        public string SettingsFolder {
            get {
                return (this._path +((string)(this["SettingsFolder"])));
            }
            set {
                this["SettingsFolder"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://updates.example/project/feeds/rss?ProjectRSSFeed=release")]
        public string UpdateUri {
            get {
                return ((string)(this["UpdateUri"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\Plugins\\")]
        public string PluginFolder {
            get {
                return (this._path + ((string)(this["PluginFolder"])));
            }
            set {
                this["PluginFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Expressions.xml")]
        public string ExpressionsFile {
            get {
                return ((string)(this["ExpressionsFile"]));
            }
            set {
                this["ExpressionsFile"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\Websites\\")]
        public string WebsiteFolder {
            get {
                return (this._path + ((string)(this["WebsiteFolder"])));
            }
            set {
                this["WebsiteFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UriCollector {
            get {
                return ((string)(this["UriCollector"]));
            }
            set {
                this["UriCollector"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NoWebsiteFound {
            get {
                return ((string)(this["NoWebsiteFound"]));
            }
            set {
                this["NoWebsiteFound"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SoundEnabled {
            get {
                return ((bool)(this["SoundEnabled"]));
            }
            set {
                this["SoundEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\Log.log")]
        public string LogFile {
            get {
                return ((string)(this["LogFile"]));
            }
            set {
                this["LogFile"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("*.ses")]
        public string SessionFileExtension {
            get {
                return ((string)(this["SessionFileExtension"]));
            }
            set {
                this["SessionFileExtension"] = value;
            }
        }
    }
}
