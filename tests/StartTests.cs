/*
 * Starts the program through the test helper and checks that the main form opens with its four
 * top-level menus in order, the no-file label and no file marked open.
 */
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScriTra2.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainFormStartsWithItsMenusAndAnEmptyEditor()
        {
            using (var app = new App())
            {
                var menu = app.Field<MenuStrip>("MainMenu");
                // Menu texts are compared in order, so adding or reordering a top-level menu fails
                // this test.
                Assert.Equal(new[] { "文件(&F)", "翻译(&T)", "设置(&S)", "帮助(&H)" },
                    System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<ToolStripItem>(menu.Items), i => i.Text));
                Assert.Equal("没有打开文件", app.Src.Field<Label>("labFileName").Text);
                Assert.False(app.Src.IsFileOpened);
            }
        }
    }
}
