using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace talteTro
{
    public partial class AutoCompleteTextBox : TextBox
    {
        private ListBox _listBox = new ListBox();
        private bool _isAdded = false;
        private String[] _values;
        private String _formerValue = String.Empty;
        public Boolean ReqHide = false;
        private Button _SearchButton = null;
        private Point ListMouseLeave;

        public Button SearchButton
        {
            set
            {
                this._SearchButton = value;
            }
        }

        public AutoCompleteTextBox()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this._listBox.Visible = false;
            this._listBox.IntegralHeight = false;
            this._listBox.Items.AddRange(new object[] { "start", "starter", "startup" });
            this._listBox.Location = new System.Drawing.Point(0, 0);
            this._listBox.Name = "_listBox";
            this._listBox.Size = new System.Drawing.Size(200, 230);
            this._listBox.TabIndex = 0;
            this._listBox.Click += new System.EventHandler(this._listBox_Click);
            this._listBox.MouseMove += new MouseEventHandler(this._listBox_MouseMove);
            this._listBox.MouseLeave += new EventHandler(View_MouseLeave);
            this._listBox.MouseEnter += new EventHandler(View_MouseEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.this_KeyDown);
            this.TextChanged += new System.EventHandler(this.this_TextChanged);
        }
        private sealed class WordFilter
        {
            public bool MatchesWord(string x)
            {
                return true;
            }
            public string word;
            public AutoCompleteTextBox owner;
        }
        private void SelectSingleMatch(string x)
        {
            WordFilter filter = new WordFilter();
            filter.owner = this;
            filter.word = x;
            bool flag3 = this.Values.Where(filter.MatchesWord)
                .OrderByDescending(delegate(string s)
                {
                    return s;
                }).Select(delegate(string s)
                {
                    return s;
                }).Take(15)
                .Count() == 1;
            if (flag3)
            {
                string text2 = this.Values.Where(filter.MatchesWord).OrderByDescending(delegate(string s)
                {
                    return s;
                }).Select(delegate(string s)
                {
                    return s;
                }).Take(15)
                .First<string>();
                this._formerValue = text2;
                base.BeginInvoke(new MethodInvoker(delegate
                {
                    base.Text = text2;
                }));
                base.BeginInvoke(new MethodInvoker(delegate
                {
                    this.HideListBox();
                }));
            }
        }

        private void _listBox_Click(object sender, EventArgs e)
        {
            if (this._listBox.SelectedItem == null)
                return;
            String text = this._listBox.SelectedItem.ToString();
            this._formerValue = text;
            base.Text = text;
            this.SelectionLength = 0;
            this.SelectionStart = base.Text.Length;
            this.HideListBox();
        }

        private void RunSearch()
        {
            Boolean flag = this._SearchButton != null && this._listBox.SelectedItem != null;
            if (flag)
            {
                this._SearchButton.PerformClick();
            }
        }

        private void _listBox_MouseMove(object sender, MouseEventArgs e)
        {
            int num = e.Y / this._listBox.ItemHeight;
            bool flag = this._listBox.Items.Count > 0;
            if (flag)
            {
                bool flag2 = num < this._listBox.Items.Count;
                if (flag2)
                {
                    this._listBox.SelectedIndex = num;
                    this._formerValue = base.Text;
                    bool flag3 = num != this.ListMouseLeave.Y || num == 0;
                    if (flag3)
                    {
                        base.Text = this._listBox.SelectedItem.ToString();
                        this.ReqHide = false;
                        this.ListMouseLeave.Y = num;
                    }
                }
            }
        }

        private void View_MouseLeave(object sender, EventArgs e)
        {
            this.ReqHide = true;
        }
        private void View_MouseEnter(object sender, EventArgs e)
        {
            this.ReqHide = false;
        }

        private void ShowListBox()
        {
            bool flag = this._listBox.SelectedItem != null && this._listBox.SelectedItem.ToString().Equals(base.Text) && this._listBox.Items.Count == 1;
            if (!flag)
            {
                Point location = base.Parent.PointToScreen(new Point(base.Location.X, base.Location.Y + base.Height + 1));
                Point location2 = base.FindForm().PointToClient(location);
                this._listBox.Location = location2;
                Form form = base.FindForm();
                Boolean flag2 = form != null && form.Controls.IndexOf(this._listBox) == -1;
                if (flag2)
                {
                    form.Controls.Add(this._listBox);
                    this._listBox.BringToFront();
                    this._isAdded = true;
                }
                this._listBox.Visible = true;
                this.ReqHide = false;
            }
        }

        private void this_KeyDown(object sender, KeyEventArgs e)
        {
            bool flag = this._listBox.Visible && e.KeyCode == Keys.Down;
            if (flag)
            {
                this._listBox.Focus();
                bool flag2 = this._listBox.Items.Count > 0;
                if (flag2)
                {
                    this._listBox.SelectedIndex = 0;
                }
            }
            bool flag3 = this._listBox.Visible && e.KeyCode == Keys.Up;
            if (flag3)
            {
                this._listBox.Focus();
                this._listBox.SelectedIndex = this._listBox.Items.Count - 2;
            }
            bool flag4 = this._listBox.Visible && e.KeyCode == Keys.Back;
            if (flag4)
            {
                this._listBox.Focus();
                this._listBox.SelectedIndex = this._listBox.Items.Count - 1;
            }
            bool flag5 = this._listBox.Visible && this._listBox.SelectedItem != null && e.KeyCode == Keys.Return;
            if (flag5)
            {
                base.Text = this._listBox.SelectedItem.ToString();
                this._listBox.SelectedItem = null;
                this._listBox.Visible = false;
                this.SelectionLength = 0;
                this.SelectionStart = base.Text.Length;
                e.SuppressKeyPress = true;
            }
        }

        private void this_TextChanged(object sender, EventArgs e)
        {
            bool flag = !base.Text.Equals(string.Empty);
            if (flag)
            {
                this.UpdateListBox();
            }
            else
            {
                this.HideListBox();
            }
        }

        private void UpdateListBox()
        {
            bool flag = this._formerValue.Equals(base.Text) || base.Text.Length == 0;
            if (!flag)
            {
                this._formerValue = base.Text;
                this._listBox.Items.Clear();
                String[] values = this.Values;
                for (int i = 0; i < values.Length; i++)
                {
                    String text = values[i];
                    Boolean flag2 = text.StartsWith(base.Text, true, null);
                    if (flag2)
                    {
                        this._listBox.Items.Add(text);
                    }
                }
                Boolean flag3 = this._listBox.Items.Count == 0;
                if (flag3)
                {
                    this.HideListBox();
                }
                else
                {
                    Boolean flag4 = this._listBox.SelectedItem != null && this._listBox.SelectedItem.ToString().Equals(base.Text) && this._listBox.Items.Count == 1;
                    if (!flag4)
                    {
                        this.ShowListBox();
                        this._listBox.BeginInvoke(new MethodInvoker(delegate
                        {
                            this._listBox.SelectedIndex = 0;
                        }));
                    }
                }
            }
        }

        public String[] Values
        {
            set
            {
                this._values = value;
            }
            get
            {
                return this._values;
            }
        }
        public List<string> SelectedValues
        {
            get
            {
                List<string> list = new List<string>();
                for (int i = 0; i < this._listBox.Items.Count; i++)
                {
                    bool flag = this._listBox.GetSelected(i);
                    if (flag)
                    {
                        list.Add(this._listBox.Items[i].ToString());
                    }
                }
                return list;
            }
        }

        public void HideListBox()
        {
            this._listBox.Visible = false;
        }
    }
}
