using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Telnorel.EnhancedControls {

    /// <summary>
    /// b4p's base class and the helper that b4p keeps in its CEnhancedObject field: it runs the
    /// subs that htSubs holds and finds controls by name.
    /// </summary>
    public class CEnhancedObject {
        // Object -> the name it was registered under (the tray icon's "_ni").
        public Hashtable htShemotAzamim = new Hashtable();
        private readonly b4p main;

        public CEnhancedObject() {
            main = (b4p)this;
        }

        public CEnhancedObject(b4p main) {
            this.main = main;
        }

        /// <summary>
        /// Runs the sub that htSubs holds under that name through its del0, del1 or del2 and
        /// returns what it returns; "" where htSubs holds no such sub.
        /// </summary>
        public string CallSub(string sub, params object[] args) {
            Delegate d = (Delegate)main.htSubs[sub];
            return d == null ? "" : (string)d.DynamicInvoke(args);
        }

        /// <summary>The shared click handler: runs the sub "name of sender" + "_click".</summary>
        public void MetapelEruim(object sender, EventArgs e) {
            CallSub(htShemotAzamim[sender] + "_click");
        }

        /// <summary>The control registered under "_" + the name in lower case.</summary>
        public object GetControlStringOrRef(string name) {
            return main.htControls["_" + name.ToLower(main.cul)];
        }

        /// <summary>Hooks the event of that name on any object to the sub.</summary>
        public void AddRunTimeEvent(object control, string name, string eventName, string subName) {
            control.GetType().GetEvent(eventName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance).AddEventHandler(control, new EventHandler((s, e) => CallSub(subName)));
        }
    }

    /// <summary>
    /// A PDA-sized form that draws on its own bitmap. show() and closing run the subs
    /// name + "_show" and name + "_close"; closing any form but the main one only hides it.
    /// </summary>
    public class CEnhancedForm : Form {
        public string name;
        // Set by a close sub to keep the form open.
        public bool cancelClose;
        public Bitmap MyBitmap = new Bitmap(240, 270);
        public Graphics graphics;
        public Graphics foreGraphics;
        private Bitmap foreBitmap;
        internal readonly b4p main;

        public CEnhancedForm(b4p main) {
            this.main = main;
            graphics = Graphics.FromImage(MyBitmap);
            ClientSize = MyBitmap.Size;
            BackgroundImage = MyBitmap;
            BackgroundImageLayout = ImageLayout.None;
            DoubleBuffered = true;
        }

        /// <summary>
        /// A second bitmap drawn over MyBitmap through foreGraphics, in which b4p.transColor is
        /// see-through. It starts all see-through.
        /// </summary>
        public bool ForeLayer {
            get { return foreBitmap != null; }
            set {
                foreBitmap = value ? new Bitmap(MyBitmap.Width, MyBitmap.Height) : null;
                foreGraphics = value ? Graphics.FromImage(foreBitmap) : null;
                if (value) foreGraphics.Clear(main.transColor);
                Invalidate();
            }
        }

        public void AddEvents() {
            FormClosing += (s, e) => {
                // While the program quits, forms close without asking their close sub.
                if (main.quitFlag) return;
                cancelClose = false;
                main.CallSub(name + "_close");
                e.Cancel = cancelClose || this != main.mainForm;
                if (!cancelClose && this != main.mainForm) Hide();
            };
            FormClosed += (s, e) => { if (this == main.mainForm) main.CloseProgram(); };
        }

        public void show() {
            if (main.mainForm == null) main.mainForm = this;
            main.shownForm = this;
            WindowState = FormWindowState.Normal;
            Show();
            Activate();
            main.CallSub(name + "_show");
        }

        public void close() {
            Close();
        }

        public void drawImage(Graphics g, Image image, int left, int top) {
            g.DrawImage(image, left, top, image.Width, image.Height);
            Invalidate();
        }

        public void drawImage(Graphics g, Image image, int left, int top, int right, int bottom) {
            g.DrawImage(image, Rectangle.FromLTRB(left, top, right, bottom));
            Invalidate();
        }

        /// <summary>A line from (x1, y1) to (x2, y2), or the box between them, filled when box and fill.</summary>
        public void line(Graphics g, int x1, int y1, int x2, int y2, Color color, bool box, bool fill) {
            Rectangle r = Rectangle.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
            using (Pen pen = new Pen(color))
            using (SolidBrush brush = new SolidBrush(color)) {
                if (box && fill) g.FillRectangle(brush, r);
                else if (box) g.DrawRectangle(pen, r);
                else g.DrawLine(pen, x1, y1, x2, y2);
            }
            Invalidate();
        }

        public void circle(Graphics g, int x, int y, int radius, Color color, bool fill) {
            Rectangle r = new Rectangle(x - radius, y - radius, 2 * radius, 2 * radius);
            using (Pen pen = new Pen(color))
            using (SolidBrush brush = new SolidBrush(color)) {
                if (fill) g.FillEllipse(brush, r);
                else g.DrawEllipse(pen, r);
            }
            Invalidate();
        }

        public void drawString(Graphics g, string text, double fontSize, int left, int top, int right, int bottom, Color color) {
            using (Font font = new Font(Font.FontFamily, (float)fontSize))
            using (SolidBrush brush = new SolidBrush(color))
                g.DrawString(text, font, brush, RectangleF.FromLTRB(left, top, right, bottom));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if (foreBitmap == null) return;
            using (ImageAttributes seeThrough = new ImageAttributes()) {
                seeThrough.SetColorKey(main.transColor, main.transColor);
                e.Graphics.DrawImage(foreBitmap, new Rectangle(Point.Empty, foreBitmap.Size), 0, 0, foreBitmap.Width, foreBitmap.Height, GraphicsUnit.Pixel, seeThrough);
            }
        }
    }

    /// <summary>A menu in the menu bar of a form, or an item under another menu; "-" is a separator.</summary>
    public class CEnhancedMenu : MenuItem {
        public string name;
        private readonly b4p main;

        public CEnhancedMenu(b4p main) {
            this.main = main;
        }

        /// <summary>Puts the menu under the form or menu registered in htControls under that name.</summary>
        public void AddToObject(string parentName) {
            object parent = main.htControls[parentName];
            if (parent is Form) {
                if (((Form)parent).Menu == null) ((Form)parent).Menu = new MainMenu();
                ((Form)parent).Menu.MenuItems.Add(this);
            } else {
                ((MenuItem)parent).MenuItems.Add(this);
            }
        }

        public void AddEvents() {
            Click += delegate { main.CallSub(name + "_click"); };
        }
    }

    /// <summary>
    /// A grid over a table loaded from a CSV file; the grid and GetCell show the rows of
    /// dataTable.DefaultView, so a RowFilter narrows both.
    /// </summary>
    public class CEnhancedTable : DataGrid {
        public string name;
        public DataTable dataTable;
        private readonly b4p main;

        public CEnhancedTable(b4p main, string name) {
            this.main = main;
            this.name = name;
        }

        public Color propColor {
            get { return BackgroundColor; }
            set { BackgroundColor = value; BackColor = value; }
        }

        public void AddEvents() {
            Click += delegate { main.CallSub(name + "_click"); };
        }

        /// <summary>
        /// Fills dataTable from a file relative to b4pdir whose first line names the columns
        /// (the callers always pass true for both flags). A column whose values are all numbers
        /// holds doubles, any other holds text. Each column gets a column style of its name.
        /// </summary>
        public void LoadCSV(string file, char separator, bool containsHeaders, bool automaticColumns) {
            string[][] lines = File.ReadAllLines(Path.Combine(main.b4pdir, file)).Where(l => l.Trim() != "").Select(l => l.Split(separator).Select(v => v.Trim()).ToArray()).ToArray();
            dataTable = new DataTable(name) { Locale = main.cul };
            DataGridTableStyle style = new DataGridTableStyle { MappingName = name };
            double number;
            for (int c = 0; c < lines[0].Length; c++) {
                bool numeric = lines.Skip(1).All(l => double.TryParse(l[c], System.Globalization.NumberStyles.Float, main.cul, out number));
                dataTable.Columns.Add(lines[0][c], numeric ? typeof(double) : typeof(string));
                style.GridColumnStyles.Add(new DataGridTextBoxColumn { MappingName = lines[0][c], HeaderText = lines[0][c] });
            }
            foreach (string[] row in lines.Skip(1)) dataTable.Rows.Add(row);
            TableStyles.Clear();
            TableStyles.Add(style);
            DataSource = dataTable;
        }

        /// <summary>The cell of that row of the filtered view, as invariant text when asString.</summary>
        public object GetCell(string column, int row, bool asString) {
            object value = dataTable.DefaultView[row][column];
            return asString ? Convert.ToString(value, main.cul) : value;
        }
    }

    /// <summary>
    /// A label that draws its own text: Mono draws no line that is taller or wider than the box,
    /// which the PDA layout's large fonts are on the desktop; here such a line overflows the box.
    /// </summary>
    public class CEnhancedLabel : Label {
        public string name;
        private bool painting;

        public CEnhancedLabel(b4p main) { }

        // While Mono paints the label it sees no text; OnPaint then draws it.
        public override string Text {
            get { return painting ? "" : base.Text; }
            set { base.Text = value; }
        }

        protected override void OnPaint(PaintEventArgs e) {
            painting = true;
            base.OnPaint(e);
            painting = false;
            PaintText(this, e.Graphics, TextAlign);
        }

        /// <summary>
        /// Draws the control's text into its client area, wrapped at word ends and placed as align
        /// says; "&&" shows as "&", and a disabled control's text is greyed.
        /// </summary>
        internal static void PaintText(Control control, Graphics g, ContentAlignment align) {
            // ContentAlignment is 1, 2, 4 (top), 16, 32, 64 (middle), 256, 512, 1024 (bottom).
            int bit = (int)Math.Round(Math.Log((int)align, 2));
            // Whole lines only, as Windows shows them, but the first line even where it is taller than the box.
            Rectangle box = control.ClientRectangle;
            box.Height = Math.Max(box.Height, (int)Math.Ceiling(g.MeasureString("0", control.Font).Height));
            using (StringFormat format = new StringFormat { Alignment = (StringAlignment)(bit % 4), LineAlignment = (StringAlignment)(bit / 4), HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide, FormatFlags = StringFormatFlags.LineLimit })
            using (SolidBrush brush = new SolidBrush(control.ForeColor)) {
                if (control.Enabled) g.DrawString(control.Text, control.Font, brush, box, format);
                else ControlPaint.DrawStringDisabled(g, control.Text, control.Font, control.BackColor, box, format);
            }
        }
    }

    /// <summary>A button that draws its caption itself, as CEnhancedLabel does, over the face Mono draws.</summary>
    public class CEnhancedButton : Button {
        public string name;
        private readonly b4p main;
        private bool painting;

        public CEnhancedButton(b4p main) {
            this.main = main;
        }

        public override string Text {
            get { return painting ? "" : base.Text; }
            set { base.Text = value; }
        }

        protected override void OnPaint(PaintEventArgs e) {
            painting = true;
            base.OnPaint(e);
            painting = false;
            CEnhancedLabel.PaintText(this, e.Graphics, TextAlign);
        }

        public void AddEvents() {
            Click += delegate { main.CallSub(name + "_click"); };
        }
    }

    public class CEnhancedCheckBox : CheckBox {
        public string name;
        private readonly b4p main;

        public CEnhancedCheckBox(b4p main) {
            this.main = main;
        }

        public void AddEvents() {
            Click += delegate { main.CallSub(name + "_click"); };
        }
    }

    public class CEnhancedPanel : Panel {
        public string name;
        private readonly b4p main;

        public CEnhancedPanel(b4p main) {
            this.main = main;
        }

        public void AddEvents() {
            Click += delegate { main.CallSub(name + "_click"); };
        }
    }

    /// <summary>A text box whose keypress sub gets the key as a string and swallows it by setting handled.</summary>
    public class CEnhancedTextBox : TextBox {
        public string name;
        public bool handled;
        private readonly b4p main;

        public CEnhancedTextBox(b4p main) {
            this.main = main;
        }

        public bool multiline {
            get { return Multiline; }
            set { Multiline = value; ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None; }
        }

        public void AddEvents() {
            KeyPress += (s, e) => {
                handled = false;
                main.CallSub(name + "_keypress", e.KeyChar.ToString());
                e.Handled = handled;
            };
        }
    }

    /// <summary>A drop-down list whose selectionchanged sub gets the index and the item's text.</summary>
    public class CEnhancedCombo : ComboBox {
        public string name;
        private readonly b4p main;

        public CEnhancedCombo(b4p main) {
            this.main = main;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public void AddEvents() {
            SelectedIndexChanged += delegate { main.CallSub(name + "_selectionchanged", SelectedIndex.ToString(main.cul), Convert.ToString(SelectedItem, main.cul)); };
        }
    }

    public class CEnhancedNumUpDown : NumericUpDown {
        public string name;
        private readonly b4p main;

        public CEnhancedNumUpDown(b4p main) {
            this.main = main;
        }

        public void AddEvents() {
            ValueChanged += delegate { main.CallSub(name + "_valuechanged"); };
        }
    }

    public class CEnhancedTimer : Timer {
        public string name;
        private readonly b4p main;

        public CEnhancedTimer(b4p main) {
            this.main = main;
        }

        public void AddEvents() {
            Tick += delegate { main.CallSub(name + "_tick"); };
        }
    }

    /// <summary>A picture: MyImageMode "cStretchImage", "cCenterImage" or "cNormalImage".</summary>
    public class CEnhancedImage : PictureBox {
        public string name;
        protected readonly b4p main;

        public CEnhancedImage(b4p main) {
            this.main = main;
        }

        public Bitmap MyBitmap {
            get { return (Bitmap)Image; }
            set { Image = value; }
        }

        public string MyImageMode {
            set { SizeMode = value == "cStretchImage" ? PictureBoxSizeMode.StretchImage : value == "cCenterImage" ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Normal; }
        }

        public void AddEvents() {
            Click += delegate { main.CallSub(name + "_click"); };
        }
    }

    /// <summary>A clickable picture with its text over it; Transparent lets the form show around the picture.</summary>
    public class CEnhancedImageButton : CEnhancedImage {
        public CEnhancedImageButton(b4p main) : base(main) { }

        public string imageMode {
            set { MyImageMode = value; }
        }

        public bool Transparent {
            set { if (value) BackColor = Color.Transparent; }
        }

        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter);
        }
    }
}
