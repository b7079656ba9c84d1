using System.Collections.Generic;
using System.IO;
using talteTro.AMS;

namespace talteTro
{
    public partial class AMPData_Analyze
    {
        /// <summary>
        /// Reads the variable catalog beside the program: one line a variable, its fields in the
        /// order of the variable grid's columns without Value (name, ID, size, gain, offset, sign,
        /// unit, type, bit number, decimals, min, max, group).
        /// </summary>
        public void Load_VarList()
        {
            Var_Dict = new Dictionary<string, string[]>();
            LogVarList = new List<VarInf>();
            VarInf_Dict = new Dictionary<int, VarInf>();
            foreach (string line in File.ReadAllLines(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "VarList.csv")))
            {
                string[] infline = line.Split(',');
                VarInf v = new VarInf(infline);
                Var_Dict[v.VarName] = infline;
                LogVarList.Add(v);
                VarInf_Dict[v.ID] = v;
            }
        }
    }
}
