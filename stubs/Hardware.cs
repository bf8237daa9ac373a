// Stand-in for the device library System.Hardware (a PDA's hardware calls). This machine has no
// backlight or Today screen: the backlight is only remembered, and the Today screen minimizes the
// program's forms.
using System.Windows.Forms;

namespace System {
    public class Hardware {
        // What the device's backlight would be set to: true after BackLightOn().
        public bool BackLight;

        public void GCCollect() {
            GC.Collect();
        }

        public string NetVersion {
            get { return Environment.Version.ToString(); }
        }

        public void BackLightOn() {
            BackLight = true;
        }

        public void BackLightNormal() {
            BackLight = false;
        }

        public void ShowTodayScreen() {
            foreach (Form form in Application.OpenForms) form.WindowState = FormWindowState.Minimized;
        }
    }
}
