namespace ReinsKensaku2011.Properties {

    internal sealed partial class Settings {

        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }

        // Mono's settings provider writes a setting still at its default as empty: give each one its value before saving.
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsPropertyValue v in this.PropertyValues)
                v.PropertyValue = v.PropertyValue;
        }
    }
}
