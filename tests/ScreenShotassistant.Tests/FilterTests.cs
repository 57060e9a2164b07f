/*
 * Checks each 滤镜 menu item against a tiny hand-computed image. Apply opens the image, presses the
 * item, checks that the title and progress bar are back at rest, and reads one pixel. A last test
 * drives the Form2 transparency slider through Harness.Answer.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ScreenShotassistant.Tests
{
    public class FilterTests
    {
        /// <summary>
        /// Each call reopens a fresh image, so the filters never stack on one another's output.
        /// </summary>
        static Color Apply(Form1 form, string item, Bitmap image, int x, int y)
        {
            form.Open(image);
            form.Press(item);
            Assert.Equal("魔幻屏幕捕捉 V1", form.Text);
            Assert.Equal(0, form.Get<ProgressBar>("progressBar1").Value);
            return ((Bitmap)form.Picture()).GetPixel(x, y);
        }

        /// <summary>
        /// A 3×3 gray image with one value at (1,1) and another value everywhere else.
        /// </summary>
        static Bitmap Centre(int centre, int around) =>
            Harness.Pixels(3, 3, (x, y) => Harness.Gray(x == 1 && y == 1 ? centre : around));

        [Fact]
        public void EachFilterFollowsItsRule()
        {
            Form1 form = Harness.Start();

            // 灰度均衡: the mean of the 3×3 neighbourhood, 255 / 9.
            Assert.Equal(Harness.Gray(28).ToArgb(), Apply(form, "menuItem7", Centre(255, 0), 1, 1).ToArgb());
            // 浮雕: |50 − 250 + 128| from the lower-right neighbour.
            var emboss = Harness.Pixels(2, 2, (x, y) => Harness.Gray(x == 1 && y == 1 ? 250 : 50));
            Assert.Equal(Harness.Gray(72).ToArgb(), Apply(form, "menuItem10", emboss, 0, 0).ToArgb());
            // 边缘检测: |10 − 30| + |0 − 5| + 128 over the two diagonals.
            int[,] edges = { { 10, 5, 0 }, { 0, 30, 0 }, { 0, 0, 0 } };
            // Pixels passes x first, so each inner brace is a column: (0,0)=10, (1,1)=30, (0,1)=5
            // and (1,0)=0.
            var edge = Harness.Pixels(3, 3, (x, y) => Harness.Gray(edges[x, y]));
            Assert.Equal(Harness.Gray(153).ToArgb(), Apply(form, "menuItem8", edge, 0, 0).ToArgb());
            // 反色: 200 becomes 55.
            Assert.Equal(Harness.Gray(55).ToArgb(), Apply(form, "menuItem3", Centre(200, 200), 1, 1).ToArgb());
            // 黑白: 0.7, 0.2 and 0.1 of white, each truncated, give 254.
            Assert.Equal(Harness.Gray(254).ToArgb(), Apply(form, "menuItem4", Centre(255, 255), 0, 0).ToArgb());
            // 柔化: the centre weighs 4 of 16.
            Assert.Equal(Harness.Gray(40).ToArgb(), Apply(form, "menuItem5", Centre(160, 0), 1, 1).ToArgb());
            // 锐化: 9 × 50 − 8 × 40.
            Assert.Equal(Harness.Gray(130).ToArgb(), Apply(form, "menuItem6", Centre(50, 40), 1, 1).ToArgb());
            // 雾化: a pixel takes the colour of itself or of a neighbour down and right, clamped.
            var fog = Harness.Pixels(3, 3, (x, y) => Harness.Gray(x == 2 && y == 2 ? 90 : x == 1 && y == 1 ? 60 : 10));
            // The choice is random, so the test accepts either (1,1)'s own 60 or the 90 at (2,2).
            Assert.Contains(Apply(form, "menuItem9", fog, 1, 1).R, new[] { 60, 90 }.Select(v => (byte)v));
            form.Close();
        }

        [Fact]
        public void TransparencyDialogSetsThePicturesAlpha()
        {
            Form1 form = Harness.Start();
            form.Open(Harness.Pixels(4, 3, (x, y) => Color.FromArgb(10, 200, 30)));
            int[] shown = null;
            var answered = Harness.Answer(d =>
            {
                var slider = ((Form2)d).trackBar1;
                shown = new[] { slider.Minimum, slider.Maximum, slider.Value };
                slider.Value = 30;
                Harness.PressButton(d, "确定");
            });
            form.Press("menuItem24");
            answered();

            // Form1 is expected to open the slider with range 10 to 100 and 50 selected.
            Assert.Equal(new[] { 10, 100, 50 }, shown);
            // A slider value of 30 gives 30% of 255 = 76.5, so the alpha is 76 or 77 depending on
            // rounding.
            Assert.InRange(((Bitmap)form.Picture()).GetPixel(1, 1).A, 76, 77);
            form.Close();
        }
    }
}
