/*
 * Checks screen capture end to end. A borderless red form is placed near the bottom-right of the
 * primary screen, then button1 is pressed and the test waits for Form1 to hide and reappear. The
 * picture must match the screen size, show the marker, be the preview's image and fill both size
 * fields.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ScreenShotassistant.Tests
{
    public class CaptureTests
    {
        [Fact]
        public void CaptureCopiesTheScreenIntoThePictureAndThePreview()
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            var marker = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                BackColor = Color.Red,
                StartPosition = FormStartPosition.Manual,
                Bounds = new Rectangle(screen.Width - 150, screen.Height - 120, 100, 80),
                ShowInTaskbar = false,
            };
            marker.Show();
            Form1 form = Harness.Start();
            var painted = Stopwatch.StartNew();
            // Gives the marker about 300 ms to be painted before the capture starts.
            Harness.Pump(() => painted.ElapsedMilliseconds > 300);

            form.Press("button1");
            // Form1 is expected to be hidden immediately after the press and visible again once
            // capture ends.
            Assert.False(form.Visible);
            Harness.Pump(() => form.Visible);

            var image = (Bitmap)form.Picture();
            Assert.Equal(screen.Size, image.Size);
            // The point (Width−100, Height−80) lies inside the marker, which spans Width−150 to
            // Width−50 across and Height−120 to Height−40 down.
            Assert.Equal(Color.Red.ToArgb(), image.GetPixel(screen.Width - 100, screen.Height - 80).ToArgb());
            Assert.Same(image, form.Get<PictureBox>("pictureBox2").Image);
            Assert.Equal(screen.Width, form.Get<NumericUpDown>("numericUpDown1").Value);
            Assert.Equal(screen.Height, form.Get<NumericUpDown>("numericUpDown2").Value);
            marker.Close();
            form.Close();
        }
    }
}
