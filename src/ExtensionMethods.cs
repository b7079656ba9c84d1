/*
 * Adds a DoubleBuffered extension for DataGridView taking an on/off setting.
 */
using System.Windows.Forms;
using talteTro.AMS;
namespace talteTro
{
    public static class ExtensionMethods
    {
        public static void DoubleBuffered(this DataGridView dgv, bool setting)
        {
        }
    }
}
