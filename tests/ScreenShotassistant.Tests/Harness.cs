using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScreenShotassistant.Tests
{
    /// <summary>
    /// Drives Form1 as a user would: through its controls' own events, with modal dialogs
    /// answered from a timer that runs inside their loop.
    /// </summary>
    static class Harness
    {
        static Exception uiError;

        static Harness()
        {
            // An exception in a handler that the message loop calls fails the test instead of
            // opening Mono's exception dialog.
            Application.ThreadException += (s, e) => uiError = e.Exception;
        }

        /// <summary>Runs Form1's Main; whenShown acts once the window has faded in.</summary>
        public static Form1 RunMain(Action<Form1> whenShown)
        {
            Form1 form = null;
            bool acted = false;
            var deadline = Stopwatch.StartNew();
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                form = Application.OpenForms.OfType<Form1>().FirstOrDefault() ?? form;
                if (form == null)
                    return;
                if (deadline.Elapsed > TimeSpan.FromSeconds(10))
                {
                    timer.Stop();
                    form.Close();
                }
                else if (!acted && form.Visible && form.Opacity >= 1)
                {
                    acted = true;
                    whenShown(form);
                }
            };
            timer.Start();
            typeof(Form1).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            timer.Dispose();
            Assert.True(deadline.Elapsed <= TimeSpan.FromSeconds(10), "Main did not end in time");
            return form;
        }

        /// <summary>Creates and shows Form1 and waits for its fade-in.</summary>
        public static Form1 Start()
        {
            var form = new Form1();
            form.Show();
            Pump(() => form.Opacity >= 1);
            return form;
        }

        public static T Get<T>(this Form1 form, string field) =>
            (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        public static Image Picture(this Form1 form) => form.Get<PictureBox>("pictureBox1").Image;

        public static void Press(this Form1 form, string field)
        {
            object item = form.Get<object>(field);
            if (item is MenuItem menu)
                menu.PerformClick();
            else
                ((Button)item).PerformClick();
        }

        /// <summary>Moves the pointer over pictureBox1 to (x, y), in image pixels.</summary>
        public static void MoveOnPicture(this Form1 form, int x, int y) =>
            Raise(form.Get<PictureBox>("pictureBox1"), "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, y, 0));

        /// <summary>Moves to (x, y) and clicks there.</summary>
        public static void ClickOnPicture(this Form1 form, int x, int y)
        {
            form.MoveOnPicture(x, y);
            Raise(form.Get<PictureBox>("pictureBox1"), "OnClick", EventArgs.Empty);
        }

        static void Raise(Control control, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        /// <summary>Processes window messages until done holds.</summary>
        public static void Pump(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                Application.DoEvents();
                if (uiError != null)
                {
                    var error = uiError;
                    uiError = null;
                    ExceptionDispatchInfo.Capture(error).Throw();
                }
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(10), "timed out");
                System.Threading.Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Answers the next modal dialog with act. Returns a check to call once the dialog is
        /// over: it fails when no dialog opened or act failed.
        /// </summary>
        public static Action Answer(Action<Form> act)
        {
            Exception error = null;
            bool answered = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                answered = true;
                try
                {
                    act(dialog);
                }
                catch (Exception ex)
                {
                    error = ex;
                    dialog.Close();
                }
            };
            timer.Start();
            return () =>
            {
                timer.Dispose();
                if (error != null)
                    ExceptionDispatchInfo.Capture(error).Throw();
                Assert.True(answered, "no dialog opened");
            };
        }

        /// <summary>Types path into a file dialog's name field and presses Open or Save.</summary>
        public static void ChooseFile(Form dialog, string path)
        {
            var controls = Descendants(dialog).ToList();
            // Mono's file dialog makes thumbnails of the listed pictures on a thread that holds a
            // lock while it waits for the dialog's thread, and closing the dialog takes that lock
            // on the dialog's thread: pressed in between, both wait for ever. A user's pause lets
            // the thumbnails finish; here the maker is stopped from another thread first.
            var view = controls.FirstOrDefault(c => c.GetType().Name == "MWFFileView");
            object maker = view?.GetType().GetField("thumbCreator", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(view);
            if (maker != null)
            {
                var stopped = System.Threading.Tasks.Task.Run(() => maker.GetType().GetMethod("Stop").Invoke(maker, null));
                Pump(() => stopped.IsCompleted);
            }
            controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        public static IEnumerable<Control> Descendants(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        /// <summary>Opens image through 文件 → 打开, saved as a file of the given extension.</summary>
        public static void Open(this Form1 form, Bitmap image, string extension = ".bmp")
        {
            string path = TempFile(extension);
            image.Save(path, extension == ".jpg" ? System.Drawing.Imaging.ImageFormat.Jpeg : System.Drawing.Imaging.ImageFormat.Bmp);
            var answered = Answer(d => ChooseFile(d, path));
            form.Press("menuItem16");
            answered();
        }

        public static string TempFile(string extension) =>
            System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);

        /// <summary>A width × height bitmap with pixel(x, y) = pixel(x, y) of the function.</summary>
        public static Bitmap Pixels(int width, int height, Func<int, int, Color> pixel)
        {
            var image = new Bitmap(width, height);
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                    image.SetPixel(x, y, pixel(x, y));
            return image;
        }

        public static Color Gray(int v) => Color.FromArgb(v, v, v);

        public static void SamePixels(Image expected, Image actual)
        {
            var a = new Bitmap(expected);
            var b = new Bitmap(actual);
            Assert.Equal(a.Size, b.Size);
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    Assert.Equal(a.GetPixel(x, y).ToArgb(), b.GetPixel(x, y).ToArgb());
        }

        /// <summary>Presses the dialog's button that shows text.</summary>
        public static void PressButton(Form dialog, string text) =>
            Descendants(dialog).OfType<Button>().First(b => b.Text == text).PerformClick();
    }
}
