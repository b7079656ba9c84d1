/*
 * Contract for exposing a table set and setting a table name and a string value.
 */
namespace talteTro.mTable {
    public interface Interface_mTable {
        talteTro.Melti_Table.Multi_Common.TableSet getTableSet();
        void setTableName(string TableName);
        void setValue(string TValue);
    }
}
