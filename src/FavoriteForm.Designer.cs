namespace talteTro
{
    partial class FavoriteForm
    {
        private void InitializeComponent()
        {
            this.label_ent = new System.Windows.Forms.Label();
            this.textBox_FavorName = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_ent
            // 
            this.label_ent.AutoSize = true;
            this.label_ent.Location = new System.Drawing.Point(12, 12);
            this.label_ent.Name = "label_ent";
            this.label_ent.Text = "Enter";
            // 
            // textBox_FavorName
            // 
            this.textBox_FavorName.Location = new System.Drawing.Point(12, 34);
            this.textBox_FavorName.Name = "textBox_FavorName";
            this.textBox_FavorName.Size = new System.Drawing.Size(260, 22);
            this.textBox_FavorName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_FavorName_KeyDown);
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(116, 66);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 25);
            this.button_OK.Text = "OK";
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(197, 66);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 25);
            this.button_Cancel.Text = "Cancel";
            // 
            // FavoriteForm
            // 
            this.ClientSize = new System.Drawing.Size(284, 101);
            this.Controls.Add(this.label_ent);
            this.Controls.Add(this.textBox_FavorName);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FavoriteForm";
            this.Text = "Favorite";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
