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

        // The login password as typed; the password setting holds it encrypted for this user (DPAPI), or empty.
        // A password an earlier version saved as plain text reads as it stands until it is saved again.
        internal string LoginPassword {
            get {
                try {
                    return global::System.Text.Encoding.UTF8.GetString(global::System.Security.Cryptography.ProtectedData.Unprotect(
                        global::System.Convert.FromBase64String(this.password), null, global::System.Security.Cryptography.DataProtectionScope.CurrentUser));
                }
                catch (global::System.Exception) {
                    return this.password;
                }
            }
            set {
                this.password = value == "" ? "" : global::System.Convert.ToBase64String(global::System.Security.Cryptography.ProtectedData.Protect(
                    global::System.Text.Encoding.UTF8.GetBytes(value), null, global::System.Security.Cryptography.DataProtectionScope.CurrentUser));
            }
        }
    }
}
