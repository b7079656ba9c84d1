/*
 * A small dialog for entering a name: the constructor fills the text box with the given default,
 * and pressing Enter in the box sets DialogResult to OK, which ends a ShowDialog call. The caller
 * then reads FavoriteName, which reads and writes the text box directly, so it holds whatever the
 * user typed.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace talteTro
{
    public partial class FavoriteForm : Form
    {
        private IContainer components;
        private Label label_ent;
        private TextBox textBox_FavorName;
        private Button button_OK;
        private Button button_Cancel;

        public FavoriteForm(string DefName)
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the text box is created there.
            textBox_FavorName.Text = DefName;
            WindowsControl.RemoveTaskBarIcon(this);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void textBox_FavorName_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter is handled here; any other key falls through to the text box as normal.
            if (e.KeyCode == Keys.Enter)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
        public string FavoriteName
        {
            get
            {
                return textBox_FavorName.Text;
            }
            set
            {
                textBox_FavorName.Text = value;
            }
        }
    }
}
