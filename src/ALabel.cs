using System.Windows.Forms;

namespace talteTro
{
    /// <summary>
    /// Label that keeps the text it was given (OriginalText) apart from what it shows.
    /// </summary>
    public class ALabel : Label
    {
        private string _originalText = string.Empty;

        /// <summary>
        /// The highlighted line value; -1 means none.
        /// </summary>
        public int Line_HValue = -1;

        public string OriginalText
        {
            get { return _originalText; }
            set
            {
                _originalText = value ?? string.Empty;
                Text = _originalText;
            }
        }

        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(_originalText);
        }
    }
}
