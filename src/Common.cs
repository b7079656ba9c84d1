/*
 * Declares a drawing-direction enum and an interface for importing, writing and refreshing table
 * values.
 */
using NationalInstruments.UI;
namespace talteTro {
    public enum DrawMode {
        BottomUp = 1,
        /// <summary>
        /// Implicitly numbered 2.
        /// </summary>
        TopBottom
    }
    interface OE_Interface {
        void Import_TableValue(AMPData_Analyze imp_MFile);
        void WriteAll_TableValue();
        void Refresh_TabValue();
    }
}
