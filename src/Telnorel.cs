using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;

namespace Telnorel {

    // The delegates that htSubs holds: every sub returns a string and takes 0, 1 or 2 strings.
    public delegate string del0();
    public delegate string del1(string a);
    public delegate string del2(string a, string b);

    public interface IEnhancedControl {
        void AddRunTimeEvent(string eventName, string subName);
    }

    /// <summary>A stream held in htStreams, closed by CloseProgram.</summary>
    public interface IStream {
        void Close();
    }

    public class CStreamWriter : StreamWriter, IStream {
        public CStreamWriter(string path, bool append, System.Text.Encoding encoding) : base(path, append, encoding) { }
    }

    public class CStreamReader : StreamReader, IStream {
        public CStreamReader(string path, System.Text.Encoding encoding) : base(path, encoding) { }
    }

    public class CCompareNumbers { }

    /// <summary>Pictures, programs and text for the subs.</summary>
    public class Other {
        private readonly b4p main;

        public Other(b4p main) {
            this.main = main;
        }

        /// <summary>
        /// A Bitmap is returned as it is. A string names a picture file relative to b4pdir, with
        /// either '\' or '/' between folders.
        /// </summary>
        public Bitmap GetBitmapFromString(object picture) {
            if (picture is Bitmap) return (Bitmap)picture;
            return new Bitmap(Path.Combine(main.b4pdir, ((string)picture).Replace('\\', '/')));
        }

        /// <summary>A picture embedded in the program under that name.</summary>
        public Bitmap GetBitmapFromResource(string name) {
            return new Bitmap(typeof(Other).Assembly.GetManifestResourceStream(name));
        }

        /// <summary>
        /// Starts the program with the arguments. Where the program does not exist on this machine
        /// and the environment variable BROWSER names one, that one is started instead.
        /// </summary>
        public void Shell(string program, string args) {
            string browser = Environment.GetEnvironmentVariable("BROWSER");
            if (!File.Exists(program) && !string.IsNullOrEmpty(browser)) program = browser;
            // Mono on Linux splits the arguments as a shell does, reading '\' as an escape; doubled,
            // it reaches the program as written, as it does on Windows.
            if (Path.DirectorySeparatorChar == '/') args = args.Replace("\\", "\\\\");
            Process.Start(new ProcessStartInfo(program, args) { UseShellExecute = false });
        }

        /// <summary>"" for null, else the object's text.</summary>
        public string GetStringFromObject(object o) {
            return Convert.ToString(o, main.cul);
        }
    }
}
