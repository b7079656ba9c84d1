using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace File_System
{
    public static class MImage
    {
        public static Image getOnlineStatus()
        {
            return talteTro.Properties.Resources.ONLINE;
        }

        public static Image getOfflineStatus()
        {
            return talteTro.Properties.Resources.OFFLINE;
        }
    }

    /// <summary>
    /// One node of the XML map file, with its attributes.
    /// </summary>
    public class XmlClass
    {
        public Dictionary<string, string> Attributes = new Dictionary<string, string>();

        public string get(string name)
        {
            string value;
            return Attributes.TryGetValue(name, out value) ? value : null;
        }
    }

    /// <summary>
    /// The ECU entry of the XML map file, with its table nodes.
    /// </summary>
    public class XmlEcu
    {
        public List<XmlClass> mtable = new List<XmlClass>();
    }

    public class XmlMapFile
    {
        public XmlEcu selected;
    }

    public static class MDataManager
    {
        /// <summary>
        /// A snapshot of the grid's cell values, row by row.
        /// </summary>
        public static object[][] getMView(DataGridView dgv)
        {
            var view = new List<object[]>();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                var cells = new object[row.Cells.Count];
                for (int i = 0; i < cells.Length; i++)
                    cells[i] = row.Cells[i].Value;
                view.Add(cells);
            }
            return view.ToArray();
        }
    }
}
