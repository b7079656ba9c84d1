namespace talteTro
{
    public partial class AutoCompleteTextBox
    {
        /// <summary>
        /// The selected suggestion; -1 when none is.
        /// </summary>
        public int SelectedIndex
        {
            get { return _listBox.SelectedIndex; }
        }
    }
}
