/*
 * Drives Form1's picture box with synthetic mouse moves and clicks. It tests the pixel readout in
 * label3, the two-click crop started by button2, and resizing through button5 by percentage or by
 * pixel size.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ScreenShotassistant.Tests
{
    public class PictureTests
    {
        [Fact]
        public void MovingOverThePictureShowsThatPixelsRgb()
        {
            Form1 form = Harness.Start();
            var label = form.Get<Label>("label3");
            // With no picture loaded, a move over the box must leave label3 unchanged.
            string idle = label.Text;
            form.MoveOnPicture(3, 2);
            Assert.Equal(idle, label.Text);

            form.Open(Harness.Pixels(6, 5, (x, y) => Color.FromArgb(x * 40, y * 50, 9)));
            form.MoveOnPicture(3, 2);
            // Pixel (3,2) holds (3×40, 2×50, 9) = (120,100,9).
            Assert.Equal("(120,100,9)", label.Text);
            form.Close();
        }

        [Fact]
        public void TwoClicksCropToTheMarkedRegionInEitherCornerOrderAndCancelStops()
        {
            Form1 form = Harness.Start();
            var source = Harness.Pixels(40, 30, (x, y) => Color.FromArgb(x * 6, y * 8, 0));
            var button = form.Get<Button>("button2");
            // The same source is cropped twice, first marking the top-left corner first and then
            // the bottom-right corner first.
            foreach (var corners in new[] { new[] { new Point(5, 6), new Point(15, 20) }, new[] { new Point(15, 20), new Point(5, 6) } })
            {
                form.Open(source);
                form.Press("button2");
                form.ClickOnPicture(corners[0].X, corners[0].Y);
                // A click again on the first corner marks no area and is passed over.
                form.ClickOnPicture(corners[0].X, corners[0].Y);
                // Corners (5,6) and (15,20) give a 10×14 crop. The far corner is excluded, so the
                // last copied pixel is (14,19).
                form.ClickOnPicture(corners[1].X, corners[1].Y);

                var crop = (Bitmap)form.Picture();
                Assert.Equal(new Size(10, 14), crop.Size);
                Assert.Equal(source.GetPixel(5, 6).ToArgb(), crop.GetPixel(0, 0).ToArgb());
                Assert.Equal(source.GetPixel(14, 19).ToArgb(), crop.GetPixel(9, 13).ToArgb());
                Assert.Same(crop, form.Get<PictureBox>("pictureBox2").Image);
                Assert.Equal("部分选取", button.Text);
            }

            Image before = form.Picture();
            form.Press("button2");
            form.ClickOnPicture(1, 1);
            // A second press of button2 ends the selection begun at (1,1), so the two later clicks
            // must leave the picture unchanged.
            form.Press("button2");
            form.ClickOnPicture(8, 8);
            form.ClickOnPicture(2, 3);
            Assert.Same(before, form.Picture());
            Assert.Equal("部分选取", button.Text);
            form.Close();
        }

        [Fact]
        public void ApplyScalesByPercentageOrSetsThePixelSize()
        {
            Form1 form = Harness.Start();
            // The odd width shows truncation when halving: 333 becomes 166 and 20 becomes 10.
            form.Open(Harness.Pixels(333, 20, (x, y) => Color.Blue));
            var width = form.Get<NumericUpDown>("numericUpDown1");
            var height = form.Get<NumericUpDown>("numericUpDown2");
            var percent = form.Get<NumericUpDown>("numericUpDown3");
            var preview = form.Get<PictureBox>("pictureBox2");
            // Selects the second tab, 进阶处理, before the size controls are used.
            form.Get<TabControl>("tabControl1").SelectedIndex = 1;

            percent.Value = 50;
            form.Press("button5");
            Assert.Equal(new Size(166, 10), form.Picture().Size);
            // After scaling, the size fields follow the new picture and the percentage goes back
            // to 100.
            Assert.Equal(new decimal[] { 166, 10, 100 }, new[] { width.Value, height.Value, percent.Value });
            Assert.Same(form.Picture(), preview.Image);

            // The percentage is back at 100, and the pixel fields give exactly 40×30 even though
            // the source shape is 333:20.
            width.Value = 40;
            height.Value = 30;
            form.Press("button5");
            Assert.Equal(new Size(40, 30), form.Picture().Size);
            Assert.Same(form.Picture(), preview.Image);
            form.Close();
        }
    }
}
