namespace ShopMgr.Properties {
    
    
    // This class allows you to handle specific events on the settings class:
    //  The SettingsSaving event is raised before the setting values are saved.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        /// <summary>
        /// Mono's settings provider saves every value that was not changed as empty text, so the
        /// next start would lose them: each value is set again before the save.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
        }
    }
}
