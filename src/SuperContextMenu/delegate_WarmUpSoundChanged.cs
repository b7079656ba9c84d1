namespace talteTro.SuperContextMenu
{
    /// <summary>
    /// Raised when the tone or meter chosen for a cell changes.
    /// </summary>
    public delegate void delegate_WarmUpSoundChanged(int col, int row, string value);
}
