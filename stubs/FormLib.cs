// Stand-in for the device form library FormLib: aligns a label's text.
using System.Drawing;
using System.Windows.Forms;

namespace FormLib {
    public class FormLib {
        public int alLeft = 0, alCenter = 1, alRight = 2;

        public FormLib(Form form, Telnorel.b4p main) { }

        public void TextAlignment(object control, int alignment) {
            ((Label)control).TextAlign = new[] { ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight }[alignment];
        }
    }
}
