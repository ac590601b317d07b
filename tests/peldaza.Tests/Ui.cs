using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using peldaza;
using Xunit;

namespace peldaza.Tests
{
    /// <summary>
    /// Tests that open Mainform share the display, so they run one at a time.
    /// </summary>
    [CollectionDefinition("ui", DisableParallelization = true)]
    public class UiCollection
    {
    }

    /// <summary>
    /// A shown Mainform, driven as a person would: a line typed into the editor and entered
    /// through the form's own Enter handling.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public readonly Mainform Form = new Mainform();

        public Ui()
        {
            Form.Show();
            Pump();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Mainform).GetField(name, All).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            typeof(Mainform).GetField(name, All).SetValue(Form, value);
        }

        public object Call(string name, params object[] args)
        {
            return typeof(Mainform).GetMethod(name, All).Invoke(Form, args);
        }

        public RichTextBox Editor { get { return Get<RichTextBox>("richTextBox1"); } }
        public Panel Panel { get { return Get<Panel>("panel2"); } }
        public PointF Turtle { get { return new PointF(Get<float>("start_x"), Get<float>("start_y")); } }

        /// <summary>
        /// Types the line on the editor's last line, presses Enter there and, unless told not to,
        /// waits for the background worker to finish, pumping the form's messages. Returns the
        /// editor's text that the line added.
        /// </summary>
        public string Enter(string line, bool wait = true)
        {
            RichTextBox editor = Editor;
            editor.Select(editor.TextLength, 0);
            editor.SelectedText = line;
            int before = editor.TextLength;
            PressEnter();
            if (wait)
                Wait();
            return editor.Text.Substring(before);
        }

        /// <summary>
        /// Presses Enter where the caret stands: the key-down, then the character.
        /// </summary>
        public void PressEnter()
        {
            RichTextBox editor = Editor;
            MethodInfo wndproc = typeof(Control).GetMethod("WndProc", All);
            wndproc.Invoke(editor, new object[] { Message.Create(editor.Handle, 0x100, (IntPtr)Keys.Return, IntPtr.Zero) });
            wndproc.Invoke(editor, new object[] { Message.Create(editor.Handle, 0x102, (IntPtr)'\r', IntPtr.Zero) });
        }

        /// <summary>
        /// Stands for a picture chosen in the menu: a 300 x 200 picture of one colour.
        /// </summary>
        public void ChoosePicture(Color color)
        {
            Bitmap picture = new Bitmap(300, 200);
            using (Graphics g = Graphics.FromImage(picture))
                g.Clear(color);
            Set("mainimage", picture);
            Form.filepath = "/tmp/picture.png";
        }

        /// <summary>
        /// Raises a control's event as its own input would, through its protected On... method.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            typeof(Control).GetMethod(method, All).Invoke(control, new object[] { args });
        }

        public void Wait()
        {
            var worker = Get<System.ComponentModel.BackgroundWorker>("backgroundWorker1");
            while (worker.IsBusy)
                Pump();
            Pump();
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        /// <summary>
        /// The number of canvas pixels of the given colour in the rectangle.
        /// </summary>
        public int Count(Color color, int x, int y, int width, int height)
        {
            int count = 0;
            Bitmap canvas = Form.canvasbitmap;
            for (int i = Math.Max(0, x); i < Math.Min(canvas.Width, x + width); i++)
                for (int j = Math.Max(0, y); j < Math.Min(canvas.Height, y + height); j++)
                    if (canvas.GetPixel(i, j).ToArgb() == color.ToArgb())
                        count++;
            return count;
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
