/*
 * Holds map-analysis state that other parts of the program share. It keeps the search source
 * lists, the AFR grids for each mode, and BMPSi_Data, the map image that WriteBack slices by each
 * table's offset. In talteTro.AMS it also gives the field positions of a parameter line, a static
 * accessor that forwards to AMPData_Analyze.instance(), and a name filter that starts from a copy
 * of a parameter dictionary.
 */
using System.Collections.Generic;
using talteTro.AMS;

namespace talteTro
{
    public partial class AMPData_Analyze
    {
        public List<string> main_searchEdit_src;
        public List<string> parameters_searchEdit_src;
        public List<string> Knock_parameters_searchEdit_src;
        public List<string> ISG_parameter_searchEdit_src;
        public AMPData_Analyze AMPData;
        public Dictionary<string, string[]> TableCategoryName = new Dictionary<string, string[]>();

        /// <summary>
        /// The map image: the bytes of the open map file.
        /// </summary>
        public byte[] BMPSi_Data;

        public float[][] WarmupPull_AvgAFR, WarmupPull_SysAFR;
        public float[][] Transient_AvgAFR, Transient_SysAFR;
        public float[][] VE_AvgAFR, VE_SysAFR;
        public float[][] WB2_AvgAFR, WB2_SysAFR;
        public float[][] Power_AvgAFR, Power_SysAFR;
        public int Oxy_CL_Offset;
        /// <summary>
        /// Has 256 entries (byte.MaxValue + 1), so any byte value can index it without a range
        /// check.
        /// </summary>
        public byte[] AccelPullSetup = new byte[byte.MaxValue + 1];

        internal void ExportLBD_BVFiles(ref CommonDataDSet ComData)
        {
        }
    }
}

namespace talteTro.AMS
{
    /// <summary>
    /// Field positions in a parameter line.
    /// </summary>
    public enum MemoryShare_info
    {
        Type = 0,
        OffsetInfo = 1,
        no_Text = 2,
        first_Text = 3
    }

    public static class CAMPData
    {
        public static AMPData_Analyze instance()
        {
            // Forwards to AMPData_Analyze.instance(), so code in talteTro.AMS can reach it under
            // this shorter name.
            return AMPData_Analyze.instance();
        }
    }

    public class namesFilter
    {
        public Dictionary<string, string[]> FilterDict;
        public List<string> RangeTableNames = new List<string>();

        public namesFilter(Dictionary<string, string[]> paraDict, bool onlyRange)
        {
            // Copies the entries, so adding or removing keys here leaves the caller's dictionary
            // unchanged; the string[] values are still the same arrays.
            FilterDict = new Dictionary<string, string[]>(paraDict);
        }
    }
}
