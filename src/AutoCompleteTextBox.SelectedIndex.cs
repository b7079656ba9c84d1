using System;

namespace talteTro
{
    public partial class AutoCompleteTextBox
    {
        /// <summary>
        /// The position of the box's Text in Values; -1 when it is not there.
        /// </summary>
        public int SelectedIndex
        {
            get { return Array.IndexOf(Values, Text); }
        }
    }
}
