namespace talteTro.mTable
{
    /// <summary>
    /// Raised after a table's grid cell value changes.
    /// </summary>
    public delegate void OnTableValueChangedListener(Table_Information tinf);
}
