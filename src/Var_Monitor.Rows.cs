using System;
using System.Linq;

namespace talteTro
{
    public partial class Var_DebugForm
    {
        /// <summary>
        /// Lists the variable catalog in the grid, one row a variable with an empty Value, and gives
        /// the names to the search box.
        /// </summary>
        internal void Initial_TableForm()
        {
            AMPData_Analyze MFile = AMPData_Analyze.instance();
            MFile.Load_VarList();
            dgv_Var.Rows.Clear();
            foreach (string[] infline in MFile.Var_Dict.Values)
            {
                object[] cells = new object[infline.Length + 1];
                cells[0] = infline[0];
                cells[1] = "";
                Array.Copy(infline, 1, cells, 2, infline.Length - 1);
                dgv_Var.Rows.Add(cells);
            }
            Set_SearchEditText(MFile.Var_Dict.Keys.ToArray());
        }

        private void MyCurrentCellSelected(string name)
        {
            for (int i = 0; i < dgv_Var.RowCount; i++)
                if (dgv_Var.Rows[i].Cells["VName"].Value.ToString() == name)
                {
                    dgv_Var.CurrentCell = dgv_Var.Rows[i].Cells["Value"];
                    break;
                }
        }

        /// <summary>
        /// The value of bytelen + 1 bytes of ecu_D.SysReadBuf from index, low byte first.
        /// </summary>
        public int Get_VarValue(int index, int bytelen)
        {
            int value = 0;
            for (int i = bytelen; i >= 0; i--)
                value = (value << 8) + MForm.ecu_D.SysReadBuf[index + i];
            return value;
        }
    }
}
