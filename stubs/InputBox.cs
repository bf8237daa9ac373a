// Stand-in for the device dialog library ControlsExDevice: a small modal input box.
using System.Drawing;
using System.Windows.Forms;

namespace ControlsExDevice {
    public class InputBox {
        // Shows the prompt and a text box with OK and Cancel at (x, y), or centred where x or y is
        // -1. Returns the text, or "" on Cancel.
        public string Show(string prompt, string title, string defaultText, int x, int y) {
            using (Form box = new Form()) {
                Label label = new Label { Text = prompt, Bounds = new Rectangle(8, 8, 220, 40) };
                TextBox text = new TextBox { Text = defaultText, Bounds = new Rectangle(8, 52, 220, 22) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(40, 84, 70, 24) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(126, 84, 70, 24) };
                box.Text = title;
                box.ClientSize = new Size(236, 116);
                box.FormBorderStyle = FormBorderStyle.FixedDialog;
                box.Controls.AddRange(new Control[] { label, text, ok, cancel });
                box.AcceptButton = ok;
                box.CancelButton = cancel;
                box.StartPosition = x == -1 || y == -1 ? FormStartPosition.CenterScreen : FormStartPosition.Manual;
                box.Location = new Point(x, y);
                return box.ShowDialog() == DialogResult.OK ? text.Text : "";
            }
        }
    }
}
