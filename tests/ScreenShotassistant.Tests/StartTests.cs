/*
 * Runs Form1's real Main through Harness.RunMain, which acts only once the window is visible and
 * fully opaque. The first test checks the top menus, tab pages, icon and background image. The
 * second checks that the exit menu item closes and disposes the window.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ScreenShotassistant.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainOpensTheWindowWithItsMenusAndTabsAndFadesIn()
        {
            double opacity = 0;
            string[] menus = null, tabs = null;
            Form1 form = Harness.RunMain(f =>
            {
                opacity = f.Opacity;
                menus = f.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text).ToArray();
                tabs = f.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
                f.Close();
            });

            // RunMain waits for Opacity ≥ 1, so this pins the fade-in's end at exactly 1.0.
            Assert.Equal(1.0, opacity);
            Assert.Equal(new[] { "文件", "滤镜" }, menus);
            Assert.Equal(new[] { "快速操作", "进阶处理" }, tabs);
            Assert.NotNull(form.Icon);
            Assert.NotNull(form.BackgroundImage);
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            Form1 form = Harness.RunMain(f => f.Press("menuItem18"));

            Assert.True(form.IsDisposed);
        }
    }
}
