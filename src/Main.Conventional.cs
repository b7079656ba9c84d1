/*
 * Holds the static state shared by the single-table forms: a common data set, the two-byte table
 * rows taken from the catalog, tune settings, the EE editor lists, ECU command codes and the image
 * holder. Main's instance field _ManageFileRW refers to the same static ManageFileRW, so edits
 * through either name reach the same editor lists.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace talteTro
{
    public partial class Main
    {
        /// <summary>
        /// Shared state of the conventional (single) table forms.
        /// </summary>
        internal static class Conventional
        {
            internal delegate void MsgAccept(ref string[] tableValues, ref CommonDataDSet comData);

            /// <summary>
            /// TbValueStart_RowCount starts at 1 and is passed by ref into Get_K_TableValue when a
            /// form decodes a multi-byte table.
            /// </summary>
            internal static CommonDataDSet ComData = new CommonDataDSet { TbValueStart_RowCount = 1 };
            /// <summary>
            /// Keyed by column 1 of each "R" line. Skip(1) drops only the "R", so each value keeps
            /// the name as its element 0. A repeated name throws while Conventional initializes.
            /// </summary>
            internal static Dictionary<string, string[]> t2BytesTable = stock.Catalog.Where(r => r[0] == "R").ToDictionary(r => r[1], r => r.Skip(1).ToArray());
            internal static TuneSettings _Settings = new TuneSettings();
            internal static ManageFileRW _ManageFileRW = new ManageFileRW();
            internal static ORom _ORom = new ORom();
            internal static ResourceRW _ResourceRW = new ResourceRW();
            internal static bool IsSaveDebugForm_En;
            internal static bool IsScope3D_writeback_Onetime;
            internal static MsgAccept IsMsgAcceptDelegate;
            internal static List<string> SetIviewTables = new List<string>();

            internal static void update_TableIndexDebug(bool enable)
            {
            }

            internal static void Set_TableIndexDebug(ref string[] tableInf)
            {
            }

            internal static void EE_MAP_Edit_ExtraPara(ref AMPData_Analyze mfile, ref CommonDataDSet comData, ref List<EE_TableEditor> editors, int modifyIdx, ref ReadEE_Config config)
            {
                // Runs only when writing. It records which byte of editor 17 is being changed and
                // its current value, so editors needs at least 18 entries, as ManageFileRW gives.
                if (config._WriteFlag)
                {
                    editors[17]._CheckEditIndex = modifyIdx;
                    editors[17]._CheckEditValue = editors[17]._TableValues[modifyIdx];
                }
            }

            internal static void Re_DrawScopecenter(ref AMPData_Analyze mfile, ref CommonDataDSet comData)
            {
            }
        }

        /// <summary>
        /// Settings kept between table forms.
        /// </summary>
        internal class TuneSettings
        {
            public string TSAdj = "";
            public int O2SFC_CL_BaiseR16;
            public int VEModify_Idx;
            public byte[] VE_D2_1 = new byte[64];
            public string[] _TableValuesStr2_1 = new string[64];
            public double[] _eng_t_ln = new double[25];
        }

        internal class ResourceRW
        {
            /// <summary>
            /// The "port closed" icon; like the program's other images (Properties.Resources) it is not held.
            /// </summary>
            public Image port_red;
        }

        internal ManageFileRW _ManageFileRW = Conventional._ManageFileRW;
    }
}
