using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Telnorel;
using Telnorel.EnhancedControls;

// The program runs one message loop at a time on its thread.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Kogaku.Tests {
    /// <summary>
    /// Starts the real program as Main does (new b4p runs the message loop), runs a job inside the
    /// loop once the main form is up, then ends the program the way ShowError's "No" does, so no
    /// box is left open. Boxes are answered in order from "caption=button" or
    /// "caption=button=text to type"; any other box fails the run.
    /// </summary>
    public class App {
        public b4p main;
        public readonly List<string> boxes = new List<string>();
        public Action<string> onBox = caption => { };
        private readonly Queue<string[]> answers;
        private readonly List<string> unexpected = new List<string>();

        public static string Dir => Path.GetDirectoryName(new Uri(typeof(b4p).Assembly.CodeBase).LocalPath);
        public static string Ini => Path.Combine(Dir, "kogaku.ini");

        private App(string[] answers) {
            this.answers = new Queue<string[]>(answers.Select(a => a.Split('=')));
        }

        public static App Run(Action<App> job, params string[] answers) {
            App app = new App(answers);
            Exception failure = null;
            System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };
            answerer.Tick += (s, e) => app.Answer();
            EventHandler idle = null;
            idle = (s, e) => {
                Application.Idle -= idle;
                app.main = Application.OpenForms.OfType<CEnhancedForm>().First().main;
                try { job(app); } catch (Exception ex) { failure = ex; }
                if (!app.main.quitFlag) {
                    app.main.quitFlag = true;
                    app.main.mainForm.Close();
                }
            };
            Application.Idle += idle;
            answerer.Start();
            new b4p(new string[0]);
            answerer.Dispose();
            Application.Idle -= idle;
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
            Xunit.Assert.True(app.unexpected.Count == 0, "unexpected boxes: " + string.Join(" | ", app.unexpected));
            Xunit.Assert.True(app.answers.Count == 0, "boxes that never came: " + string.Join(" | ", app.answers.Select(a => a[0])));
            return app;
        }

        private void Answer() {
            foreach (Form box in Application.OpenForms.Cast<Form>().ToArray()) {
                if (box is CEnhancedForm || !box.Modal || !box.Visible) continue;
                boxes.Add(box.Text);
                onBox(box.Text);
                string[] answer = answers.Count > 0 && answers.Peek()[0] == box.Text ? answers.Dequeue() : null;
                if (answer == null) {
                    object text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box);
                    unexpected.Add(box.Text + ": " + text);
                    answer = new[] { box.Text, box.Controls.OfType<Button>().Any(b => b.Text == "No") ? "No" : "OK" };
                }
                if (answer.Length > 2) box.Controls.OfType<TextBox>().First().Text = answer[2];
                box.Controls.OfType<Button>().First(b => b.Text == answer[1]).PerformClick();
            }
        }

        public T C<T>(string name) => (T)main.htControls[name];

        public CEnhancedForm Form(string name) => C<CEnhancedForm>(name);

        public string Text(string name) => C<Control>(name).Text;

        /// <summary>A click on the control or menu, as the user's tap raises it.</summary>
        public void Click(string name) {
            object control = main.htControls[name];
            if (control is MenuItem) ((MenuItem)control).PerformClick();
            else typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Types the key into the text box; true when the box swallowed it.</summary>
        public bool Key(string name, char key) {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main.htControls[name], new object[] { e });
            return e.Handled;
        }

        public void Select(string combo, int index) => C<ComboBox>(combo).SelectedIndex = index;

        public void Set(string spinner, decimal value) => C<NumericUpDown>(spinner).Value = value;

        public string Var(string name) => (string)typeof(b4p).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);

        /// <summary>Lets the message loop run for a while, so timers tick and forms repaint.</summary>
        public static void Wait(int milliseconds) {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until) {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>The colour of a picture file as the program loads it.</summary>
        public static int Picture(string file) => new Bitmap(Path.Combine(Dir, file)).GetPixel(1, 1).ToArgb();
    }
}
