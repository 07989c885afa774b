// Stand-in for Small Basic's library (SmallBasicLibrary.dll), which no registry serves:
// only the members that the program calls, on Windows Forms and the console.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    public struct Primitive
    {
        private readonly string text;

        private Primitive(string text) => this.text = text;

        public static implicit operator Primitive(string text) => new Primitive(text);

        public static implicit operator Primitive(double number) => number.ToString(CultureInfo.InvariantCulture);

        public static implicit operator Primitive(bool value) => value ? "True" : "False";

        public static Primitive operator +(Primitive a, Primitive b) => a.IsNumber && b.IsNumber ? (Primitive)(a.Number + b.Number) : a.text + b.text;

        public static Primitive operator *(Primitive a, Primitive b) => a.Number * b.Number;

        public static Primitive operator ==(Primitive a, Primitive b) => a.text == b.text;

        public static Primitive operator !=(Primitive a, Primitive b) => a.text != b.text;

        public static Primitive operator <=(Primitive a, Primitive b) => a.Number <= b.Number;

        public static Primitive operator >=(Primitive a, Primitive b) => a.Number >= b.Number;

        internal double Number => IsNumber ? double.Parse(text, CultureInfo.InvariantCulture) : 0;

        private bool IsNumber => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out _);

        public static bool ConvertToBoolean(Primitive value) => value.text == "True";

        public override string ToString() => text;
    }

    public static class GraphicsWindow
    {
        internal static readonly Form Window = new Form();

        public static void Show() => Window.Show();

        public static void ShowMessage(Primitive text, Primitive title) => MessageBox.Show(text.ToString(), title.ToString());
    }

    public static class Controls
    {
        public static event Action ButtonClicked;

        public static Primitive LastClickedButton { get; private set; }

        public static Primitive AddButton(Primitive caption, Primitive left, Primitive top)
        {
            var name = "Button" + (GraphicsWindow.Window.Controls.Count + 1);
            var button = new Button { Text = caption.ToString(), Left = (int)left.Number, Top = (int)top.Number };
            button.Click += (sender, e) =>
            {
                LastClickedButton = name;
                ButtonClicked?.Invoke();
            };
            GraphicsWindow.Window.Controls.Add(button);
            return name;
        }
    }

    public static class TextWindow
    {
        private static bool written;

        public static void WriteLine(Primitive data)
        {
            written = true;
            Console.WriteLine(data);
        }

        public static void PauseIfVisible()
        {
            if (written)
            {
                // This waits for a key without printing anything, unlike Small Basic, which first
                // shows a "Press any key to continue..." prompt in the text window.
                Console.ReadKey(true);
            }
        }
    }

    public static class Clock
    {
        public static Primitive Hour => DateTime.Now.Hour;
    }

    public static class File
    {
        public static Primitive CopyFile(Primitive source, Primitive destination)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Local(destination)));
                System.IO.File.Copy(Local(source), Local(destination), true);
                return "SUCCESS";
            }
            catch
            {
                return "FAILED";
            }
        }

        public static Primitive GetFiles(Primitive folder)
        {
            try
            {
                return string.Concat(Directory.GetFiles(Local(folder)).Select((path, i) => (i + 1) + "=" + path + ";"));
            }
            catch
            {
                return "FAILED";
            }
        }

        /// <summary>
        /// Backslashes become forward slashes here, so Windows-style paths also resolve on other
        /// systems; Small Basic's File object hands paths to the file system as given.
        /// </summary>
        private static string Local(Primitive path) => path.ToString().Replace('\\', '/');
    }
}

namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        public static void BeginProgram() { }

        public static void EndProgram() => Application.Run(GraphicsWindow.Window);
    }
}
