using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using File_System;
using Mono.Data.Sqlite;

namespace talteTro.Melti_Table
{
    /// <summary>
    /// Helpers shared by the multi-table editors.
    /// </summary>
    public static class Multi_Common
    {
        /// <summary>
        /// The QuickShift store, an SQLite file beside the program.
        /// </summary>
        public static string StorePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuickShift.db");

        /// <summary>
        /// Runs one statement on the store, its values given as parameters, and returns the rows it
        /// gives.
        /// </summary>
        public static DataTable Store_Query(string sql, params SqliteParameter[] parameters)
        {
            using (SqliteConnection con = new SqliteConnection("Data Source=" + StorePath))
            using (SqliteCommand cmd = new SqliteCommand(sql, con))
            {
                cmd.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                new SqliteDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Writes a table's value back to the grid cell or the edit box that shows it.
        /// </summary>
        public static void TrimValue(Control target, string tableName, int row, float value)
        {
            if (target is DataGridView)
                ((DataGridView)target).Rows[row].Cells[tableName].Value = value;
            else
                target.Text = value.ToString();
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
            public float[] TableData
            {
                get { return EditDataArray; }
            }
            public string TimeStamp;
            public bool saveflag;
            /// <summary>
            /// True while rows wait to be synchronized; clearing it drops them.
            /// </summary>
            public bool DataSynchronized
            {
                get { return SyncedRow.Count > 0; }
                set { if (!value) SyncedRow.Clear(); }
            }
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
                SyncedRow.Add(inf.DataArray_row);
            }

            public void TableReloadfromOutside(string tname)
            {
                DataRow r = Store_Query("SELECT Row, Modified FROM QS_Table WHERE Name = @name", new SqliteParameter("@name", tname)).Rows[0];
                Tname = inf.Name = inf.TableName = inf.Tag = tname;
                inf.DataArray_row = Convert.ToInt32(r["Row"]);
                TimeStamp = inf.Modified = (string)r["Modified"];
                EditDataArray = Store_Query("SELECT Value FROM QS_Value WHERE Name = @name ORDER BY Idx", new SqliteParameter("@name", tname))
                    .Rows.Cast<DataRow>().Select(v => Convert.ToSingle(v["Value"])).ToArray();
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
