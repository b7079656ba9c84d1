using System.Collections.Generic;
using System.Windows.Forms;
using File_System;

namespace talteTro.Melti_Table
{
    /// <summary>
    /// Helpers shared by the multi-table editors.
    /// </summary>
    public static class Multi_Common
    {
        /// <summary>
        /// Writes a table's value back to the grid cell or the edit box that shows it.
        /// </summary>
        public static void TrimValue(Control target, string tableName, int row, float value)
        {
        }

        public class TInf
        {
            public float minValue;
            public float maxValue;
            public string ValueFormat = "0.00";
            public string slew = "-";
            public int XLength;
            public int YLength;
            public string T_Info { get; set; }
        }

        public class PInf
        {
        }

        /// <summary>
        /// Editing state of one table of a multi-table editor.
        /// </summary>
        public class TableSet
        {
            public string Tname;
            public Table_Information inf;
            public float[] EditDataArray { get; set; }
            public float[] TableData;
            public string TimeStamp;
            public bool saveflag;
            public bool DataSynchronized;
            public bool sOutputSame;
            public List<int> SyncedRow = new List<int>();
            internal Comm_Mix _Comm;
            public int DataTs;
            public TInf tInf;
            public PInf pInf;
            public string TableDescription;
            public XmlMapFile _mfile;
            public object[][] mview;

            public bool Modified()
            {
                return TimeStamp != (inf == null ? null : inf.Modified);
            }

            public void Touched_Synchronize()
            {
                DataSynchronized = true;
            }

            public void TableReloadfromOutside(string tname)
            {
            }

            public void Dgv_CellValue_Update(DataGridView dgv, bool all)
            {
            }

            public void Dgv_CellValue_Update(DataGridViewCell cell, bool all)
            {
            }

            public string CheckSumAdjust(List<FCalItem> list, int row, byte[] remap)
            {
                return null;
            }
        }
    }
}
