/*
 * A UserControl base for pop-ups whose dialog-key handling claims every key.
 */
namespace talteTro.SuperContextMenu
{
    using System.Windows.Forms;

    public class PopedCotainer : UserControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        public PopedCotainer()
        {
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returning true without calling base keeps dialog keys from the parent, so Tab and
            // arrow navigation and the form's Enter or Escape buttons do not act.
            return true;
        }
    }
}
