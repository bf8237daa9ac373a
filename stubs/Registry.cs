// Stand-in for the device registry library Registry.Registry: hands on to Microsoft.Win32.Registry
// (which Mono keeps in files under the user's home folder).
using Microsoft.Win32;

namespace Registry {
    public class Registry {
        private RegistryKey root = Microsoft.Win32.Registry.CurrentUser;

        // The Win32 handle of a root key, such as 0x80000001 for the current user.
        public void RootKey(uint handle) {
            root = RegistryKey.OpenBaseKey((RegistryHive)unchecked((int)handle), RegistryView.Default);
        }

        public void CreateSubKey(string parent, string subKey) {
            root.CreateSubKey(parent == "" ? subKey : parent + "\\" + subKey).Close();
        }

        public void SetStringValue(string subKey, string name, string value) {
            using (RegistryKey key = root.CreateSubKey(subKey)) key.SetValue(name, value);
        }

        // The value, or null when the key or the value is missing.
        public object GetValue(string subKey, string name) {
            using (RegistryKey key = root.OpenSubKey(subKey)) return key == null ? null : key.GetValue(name);
        }
    }
}
