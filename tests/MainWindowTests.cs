/*
 * Checks the main window right after start: the top menu entries in order, that every known port
 * name is offered, and that the window hosts MDI children.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace talteTro.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void Start_ShowsMenusAndFillsPortBox()
        {
            using (Main main = TestSupport.StartMain())
            {
                var menu = TestSupport.Field<MenuStrip>(main, "menuStrip_tools");
                Assert.Equal(new[] { "File", "Setting", "Tools", "Windows", "Help" },
                    menu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                var ports = TestSupport.Field<ComboBox>(main, "TSComboBox_Port").Items.Cast<string>().ToList();
                // Subset takes the superset first, so all five names must be in the box, which may
                // list more.
                Assert.Subset(ports.ToHashSet(), new[] { "bluetooth*", "Com1", "Com3", "USB_COM01*", "USB_COM02*" }.ToHashSet());
                Assert.True(main.IsMdiContainer);
            }
        }
    }
}
