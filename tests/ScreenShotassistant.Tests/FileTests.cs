/*
 * Exercises Form1's file commands through the real open and save dialogs, which Harness answers
 * from a timer. It covers opening a BMP and a JPG, and saving through both the button and the menu
 * item. It also covers commands pressed before any picture exists, and the message that confirms a
 * copy.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Xunit;

namespace ScreenShotassistant.Tests
{
    public class FileTests
    {
        [Fact]
        public void OpenShowsABmpAndAJpgInThePictureAndThePreview()
        {
            Form1 form = Harness.Start();
            // The channels vary with position (x*8 up to 232, y*12 up to 228), so a swapped or
            // shifted pixel fails SamePixels.
            var bmp = Harness.Pixels(30, 20, (x, y) => Color.FromArgb(x * 8, y * 12, 50));
            form.Open(bmp);
            AssertShown(form, 30, 20);
            Harness.SamePixels(bmp, form.Picture());

            // JPEG is lossy, so the uniform (200,40,90) colour is checked only to within 10 per
            // channel, at the centre pixel.
            form.Open(Harness.Pixels(24, 16, (x, y) => Color.FromArgb(200, 40, 90)), ".jpg");
            AssertShown(form, 24, 16);
            Color pixel = ((Bitmap)form.Picture()).GetPixel(12, 8);
            Assert.InRange(pixel.R, 190, 210);
            Assert.InRange(pixel.G, 30, 50);
            Assert.InRange(pixel.B, 80, 100);
            form.Close();
        }

        static void AssertShown(Form1 form, int width, int height)
        {
            Assert.Equal(new Size(width, height), form.Picture().Size);
            // Same rather than Equal: the preview must hold the very image object shown in
            // pictureBox1.
            Assert.Same(form.Picture(), form.Get<PictureBox>("pictureBox2").Image);
            Assert.Equal(width, form.Get<NumericUpDown>("numericUpDown1").Value);
            Assert.Equal(height, form.Get<NumericUpDown>("numericUpDown2").Value);
        }

        [Fact]
        public void BothSaveCommandsWriteThePicturesPixels()
        {
            Form1 form = Harness.Start();
            // The save dialog is expected to start in the user's Pictures folder.
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures),
                form.Get<SaveFileDialog>("saveFileDialog1").InitialDirectory);
            form.Open(Harness.Pixels(12, 9, (x, y) => Color.FromArgb(x * 20, y * 25, 7)));

            // button4 and menuItem17 are the two save commands; each one writes to its own fresh
            // temp file.
            foreach (string command in new[] { "button4", "menuItem17" })
            {
                string path = Harness.TempFile(".bmp");
                var answered = Harness.Answer(d => Harness.ChooseFile(d, path));
                form.Press(command);
                answered();
                using (var saved = new Bitmap(path))
                {
                    Assert.Equal(ImageFormat.Bmp, saved.RawFormat);
                    Harness.SamePixels(form.Picture(), saved);
                }
            }

            // The same button4 given a .jpg name must write JPEG, so the format follows the chosen
            // extension.
            string jpg = Harness.TempFile(".jpg");
            var answeredJpg = Harness.Answer(d => Harness.ChooseFile(d, jpg));
            form.Press("button4");
            answeredJpg();
            using (var saved = new Bitmap(jpg))
                Assert.Equal(ImageFormat.Jpeg, saved.RawFormat);
            form.Close();
        }

        [Fact]
        public void SaveCopyAndFiltersDoNothingBeforeAPicture()
        {
            Form1 form = Harness.Start();
            // No Answer timer is set here, so a modal dialog opened by any of these commands would
            // block the test.
            foreach (string command in new[] { "button4", "button3", "menuItem3" })
                form.Press(command);
            Assert.Null(form.Picture());
            form.Close();
        }

        [Fact]
        public void CopyConfirmsWithAMessage()
        {
            Form1 form = Harness.Start();
            form.Open(Harness.Pixels(10, 8, (x, y) => Color.FromArgb(x * 25, 90, y * 30)));

            // Mono's X11 clipboard takes the image but hands no image back, to this process or
            // another, so the test can see only the confirming message.
            var answered = Harness.Answer(d => Harness.PressButton(d, "OK"));
            // answered() fails if no message box opened, so a missing confirmation is caught here.
            form.Press("button3");
            answered();
            form.Close();
        }
    }
}
