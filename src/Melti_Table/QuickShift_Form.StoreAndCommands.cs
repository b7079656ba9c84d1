using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Mono.Data.Sqlite;

namespace talteTro.Melti_Table
{
    public partial class QuickShift_Form
    {
        Dictionary<string, int> QSS_IDs = Multi_Common.Store_Query("SELECT Name, Row FROM QS_Table").Rows.Cast<DataRow>()
            .ToDictionary(r => (string)r["Name"], r => Convert.ToInt32(r["Row"]));
        int MaxColumnIDForDgv = 5;
        bool Synced_D123dgv_Are_Dirty;
        string QS_PackRefValue;
        string QS_PackRefKey;
        List<string> QS_FuelCapMisMatch_Tables = new List<string>();
        Dictionary<string, CapItem> D1_CAP_Dict = new Dictionary<string, CapItem>();
        /// <summary>
        /// Keyed by the table's row; a row with no MIN/MAX in the store has no entry.
        /// </summary>
        Dictionary<int, ValueLimit> AD_Value_Limit = Multi_Common.Store_Query("SELECT Row, MIN, MAX FROM QS_Table WHERE MIN IS NOT NULL").Rows.Cast<DataRow>()
            .ToDictionary(r => Convert.ToInt32(r["Row"]), r => new ValueLimit { MIN = Convert.ToSingle(r["MIN"]), MAX = Convert.ToSingle(r["MAX"]) });
        ALabel[] Option_Igroup;
        event EventHandler Event_KnockCell_LostFocus;

        private void Cell_MouseLostFocus(object sender, EventArgs e)
        {
        }

        private float[] Organize_Capacity(float[] source, int capacity, string type, string from, string to)
        {
            return source;
        }

        private void Send_CMD(Comm_Mix comm, byte[] cmd, Receive_MainW receive, Image_Attention attention, int timeout, int dataTs)
        {
            if (!Comm_Mix.IsPortOpen)
                return;
            comm.EventReturnDataStream += new ReturnReadStream(receive);
            // Framed as every other send; a null command (create_Write_K_CMD's refusal) still only wakes the writer.
            comm.WriteData(cmd == null ? null : WriteTable_ToRecord.Frame(cmd));
        }

        private byte[] create_onlyOneCellData_CMD(int addr, int value, bool read)
        {
            return null;
        }

        /// <summary>
        /// Laid out as create_Write_K_CMD: command, row, 4 + data length, then each value as a
        /// reversed 32-bit float. A read carries no data.
        /// </summary>
        private byte[] create_ReadOrWriteRowCMD(Table_Information inf, int row, float[] data, CD_ cd, E_DataOP op)
        {
            byte[] CMDData = (data ?? new float[0]).SelectMany(f => E4BytesReverse(f)).ToArray();
            byte[] Header = new byte[] { (byte)cd, (byte)row, (byte)(4 + CMDData.Length) };
            return Header.Concat(CMDData).ToArray();
        }

        private void Send_Coop_OP_Report(byte[] cmd, string report)
        {
            Print_To_STSlab(report);
        }

        private void Print_To_STSlab(string text)
        {
            // Write All and Read All report from their worker threads; the label is Main's.
            if (_StatusLab != null)
                MTCommand.SafeInvoke.Invoke(_StatusLab.Owner, delegate { _StatusLab.Text = text; });
        }

        private void Send_SQLITE_UpdateCommand()
        {
            foreach (Multi_Common.TableSet t in TableSet_Dict.Values.Where(t => t.saveflag))
            {
                Multi_Common.Store_Query("UPDATE QS_Table SET Modified = @mod WHERE Name = @name",
                    new SqliteParameter("@mod", t.inf.Modified), new SqliteParameter("@name", t.Tname));
                for (int i = 0; i < t.EditDataArray.Length; i++)
                    Multi_Common.Store_Query("UPDATE QS_Value SET Value = @value WHERE Name = @name AND Idx = @idx",
                        new SqliteParameter("@value", t.EditDataArray[i]), new SqliteParameter("@name", t.Tname), new SqliteParameter("@idx", i));
            }
        }
    }
}
