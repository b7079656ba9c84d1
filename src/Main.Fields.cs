using System.Windows.Forms;

namespace talteTro
{
    public partial class Main
    {
        /// <summary>
        /// Value formats recorded in grid cell tags.
        /// </summary>
        public enum ValueOption
        {
            Df2560
        }

        public ToolStripStatusLabel port_status;

        /// <summary>
        /// The command line; a map path given there opens at start.
        /// </summary>
        private string[] StartArgs;
    }
}
