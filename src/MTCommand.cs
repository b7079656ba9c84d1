using System.IO;
using System.Windows.Forms;

namespace MTCommand
{
    public static class SafeInvoke
    {
        /// <summary>
        /// Runs the action on the control's UI thread and waits for it.
        /// </summary>
        public static void Invoke(Control control, MethodInvoker action)
        {
            if (control == null)
                return;
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }
    }

    public static class QBDataOps
    {
        /// <summary>
        /// The vehicle-model details of a package folder; [0] is its version id.
        /// </summary>
        public static string[] Load_VModel_Details(string folder)
        {
            return new string[] { Path.GetFileName(folder.TrimEnd(Path.DirectorySeparatorChar)) };
        }
    }
}
