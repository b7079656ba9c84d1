/*
 * Describes one table of the map image: its size, axis scaling, store row and timestamp, with
 * constructors that name a table and record where its rows sit.
 */
using File_System;
using talteTro.Melti_Table;

namespace talteTro
{
    public partial class Table_Information
    {
        /// <summary>Byte length of the table in the map image; it selects the layout.</summary>
        public int Length;
        public int Cols;
        public int Rows;
        /// <summary>Row-axis and body scaling: raw * Mulv / Divv - Offv.</summary>
        public float Mulv = 1, Divv = 1, Offv;
        /// <summary>Column-axis scaling: raw * Mulh / Divh - Offh.</summary>
        public float Mulh = 1, Divh = 1, Offh;
        public string TableName;
        public string FcalKey;
        public string FcalOption;
        /// <summary>
        /// TableSet.Modified compares this with its TimeStamp; TableReloadfromOutside sets both
        /// from the store, so they match right after a reload.
        /// </summary>
        public string Modified;
        public string Tag;
        public string Scaling;
        public string TP;
        /// <summary>
        /// The table's Row in the QS_Table store; Touched_Synchronize queues this value in
        /// SyncedRow.
        /// </summary>
        public int DataArray_row;
        public int DataSize;
        public int Capacity;
        public ushort Xida_ID;
        public byte ReturnStreamByte;

        /// <summary>
        /// Scaling stays at identity here: raw 200 gives 200 * 1 / 1 - 0 = 200.
        /// </summary>
        public Table_Information()
        {
        }

        public Table_Information(string tname, int rowIndex, int rowCount, Multi_Common.TInf tInf, Multi_Common.PInf pInf)
        {
            // Name and TableName get the same text, so either one finds the table.
            Name = TableName = tname;
            DataArray_row = rowIndex;
            Rows = rowCount;
            Obj = tInf;
        }

        public Table_Information(string tname, int rowIndex, int rowCount, XmlClass table)
        {
            Name = TableName = tname;
            DataArray_row = rowIndex;
            Rows = rowCount;
            Obj = table;
        }
    }
}
