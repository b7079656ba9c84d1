/*
 * Extends a text box with a drop-down list of suggestions taken from Values. Each text change
 * rebuilds the list from the entries that start with the typed text, ignoring case, and shows it
 * on the owning form just below the box. The list box is created once, added to the form's
 * Controls the first time it is shown, and after that only made visible or hidden. Moving the
 * mouse over the list previews items by writing them into the text, while a click or Enter commits
 * one. _formerValue holds the text that last built the list, so a write that repeats it does not
 * rebuild the list. Values must be set before the first non-empty text change, because
 * UpdateListBox enumerates it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace talteTro
{
    public partial class AutoCompleteTextBox : TextBox
    {
        /// <summary>
        /// The suggestion list. ShowListBox adds it to the parent form's Controls and positions it
        /// in form coordinates. The three design-time items are replaced on the first rebuild.
        /// </summary>
        private ListBox _listBox = new ListBox();
        private bool _isAdded = false;
        private String[] _values;
        /// <summary>
        /// UpdateListBox does nothing while Text equals this value. It starts empty, and empty text
        /// never builds a list.
        /// </summary>
        private String _formerValue = String.Empty;
        /// <summary>
        /// Set true when the mouse leaves the list, and false when it enters, an item is previewed
        /// or the list is shown. This class only writes it; it is public for outside code to read.
        /// </summary>
        public Boolean ReqHide = false;
        /// <summary>
        /// Stays null until SearchButton is assigned. RunSearch clicks it only when an item is also
        /// selected.
        /// </summary>
        private Button _SearchButton = null;
        /// <summary>
        /// Only Y is used, holding the index of the last row the mouse wrote into Text.
        /// </summary>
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

        /// <summary>
        /// With IntegralHeight off, the 200x230 list keeps exactly that height instead of snapping
        /// to whole rows.
        /// </summary>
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
        /// <summary>
        /// MatchesWord accepts every string, so this filter passes all of Values, and word and
        /// owner do not change the result.
        /// </summary>
        private sealed class WordFilter
        {
            public bool MatchesWord(string x)
            {
                return true;
            }
            public string word;
            public AutoCompleteTextBox owner;
        }
        /// <summary>
        /// Acts only when Values, sorted descending and capped at 15, holds exactly one entry. For
        /// example, Values {"start"} gives a count of 1 and Text becomes "start", while three
        /// values give 3 and nothing happens. _formerValue is set first so that the TextChanged
        /// raised by the write does not rebuild the list. Both BeginInvoke calls run after the
        /// current handler returns, in the order they were posted.
        /// </summary>
        private void SelectSingleMatch(string x)
        {
            WordFilter filter = new WordFilter();
            filter.owner = this;
            filter.word = x;
            if (this.Values.Where(filter.MatchesWord).OrderByDescending(s => s).Take(15).Count() == 1)
            {
                string match = this.Values.Where(filter.MatchesWord).OrderByDescending(s => s).Take(15).First();
                this._formerValue = match;
                base.BeginInvoke(new MethodInvoker(delegate
                {
                    base.Text = match;
                }));
                base.BeginInvoke(new MethodInvoker(delegate
                {
                    this.HideListBox();
                }));
            }
        }

        /// <summary>
        /// _formerValue is set before Text, so the TextChanged raised by the write sees no change
        /// and leaves the list alone. The caret then moves to the end of the text.
        /// </summary>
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
            if (this._SearchButton != null && this._listBox.SelectedItem != null)
            {
                this._SearchButton.PerformClick();
            }
        }

        /// <summary>
        /// The row under the pointer is Y divided by ItemHeight; for example, ItemHeight 13 and Y
        /// 30 give index 2. Points below the last item are ignored. Text is rewritten only when the
        /// pointer reaches a different row than last time, or whenever it is on row 0. _formerValue
        /// holds the old text, so writing the item raises TextChanged and the list is rebuilt to
        /// entries starting with that item.
        /// </summary>
        private void _listBox_MouseMove(object sender, MouseEventArgs e)
        {
            int index = e.Y / this._listBox.ItemHeight;
            if (this._listBox.Items.Count > 0)
            {
                if (index < this._listBox.Items.Count)
                {
                    this._listBox.SelectedIndex = index;
                    this._formerValue = base.Text;
                    if (index != this.ListMouseLeave.Y || index == 0)
                    {
                        base.Text = this._listBox.SelectedItem.ToString();
                        this.ReqHide = false;
                        this.ListMouseLeave.Y = index;
                    }
                }
            }
        }

        /// <summary>
        /// ReqHide follows the pointer leaving and entering the list.
        /// </summary>
        private void View_MouseLeave(object sender, EventArgs e)
        {
            this.ReqHide = true;
        }
        private void View_MouseEnter(object sender, EventArgs e)
        {
            this.ReqHide = false;
        }

        /// <summary>
        /// Skipped when the only entry is already selected and equals the text. Otherwise the point
        /// one pixel below the box is converted from parent coordinates to screen coordinates to
        /// form coordinates, because the list sits in the form's Controls. The list is added and
        /// brought to the front only once.
        /// </summary>
        private void ShowListBox()
        {
            if (!(this._listBox.SelectedItem != null && this._listBox.SelectedItem.ToString().Equals(base.Text) && this._listBox.Items.Count == 1))
            {
                Point location = base.Parent.PointToScreen(new Point(base.Location.X, base.Location.Y + base.Height + 1));
                this._listBox.Location = base.FindForm().PointToClient(location);
                Form form = base.FindForm();
                if (form != null && form.Controls.IndexOf(this._listBox) == -1)
                {
                    form.Controls.Add(this._listBox);
                    this._listBox.BringToFront();
                    this._isAdded = true;
                }
                this._listBox.Visible = true;
                this.ReqHide = false;
            }
        }

        /// <summary>
        /// Down focuses the list on its first item, and Back focuses it on the last item.
        /// </summary>
        private void this_KeyDown(object sender, KeyEventArgs e)
        {
            if (this._listBox.Visible && e.KeyCode == Keys.Down)
            {
                this._listBox.Focus();
                if (this._listBox.Items.Count > 0)
                {
                    this._listBox.SelectedIndex = 0;
                }
            }
            if (this._listBox.Visible && e.KeyCode == Keys.Up)
            {
                this._listBox.Focus();
                // Selects the second-to-last item; with 5 items this is index 3.
                this._listBox.SelectedIndex = this._listBox.Items.Count - 2;
            }
            if (this._listBox.Visible && e.KeyCode == Keys.Back)
            {
                this._listBox.Focus();
                this._listBox.SelectedIndex = this._listBox.Items.Count - 1;
            }
            // Writing Text raises TextChanged, which may rebuild and show the list. Hiding after
            // the write therefore leaves it hidden. SuppressKeyPress keeps the Enter key from
            // reaching the text box.
            if (this._listBox.Visible && this._listBox.SelectedItem != null && e.KeyCode == Keys.Return)
            {
                base.Text = this._listBox.SelectedItem.ToString();
                this._listBox.SelectedItem = null;
                this._listBox.Visible = false;
                this.SelectionLength = 0;
                this.SelectionStart = base.Text.Length;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Clearing the text hides the list instead of rebuilding it.
        /// </summary>
        private void this_TextChanged(object sender, EventArgs e)
        {
            if (!base.Text.Equals(string.Empty))
            {
                this.UpdateListBox();
            }
            else
            {
                this.HideListBox();
            }
        }

        /// <summary>
        /// Matching is a case-insensitive prefix test in the current culture (the null culture
        /// argument), so typing "ST" keeps "start" and "Startup" in Values order. No match hides
        /// the list. Selecting index 0 is posted with BeginInvoke, so it runs after ShowListBox and
        /// after the current event finishes.
        /// </summary>
        private void UpdateListBox()
        {
            if (!(this._formerValue.Equals(base.Text) || base.Text.Length == 0))
            {
                this._formerValue = base.Text;
                this._listBox.Items.Clear();
                foreach (String text in this.Values)
                {
                    if (text.StartsWith(base.Text, true, null))
                    {
                        this._listBox.Items.Add(text);
                    }
                }
                if (this._listBox.Items.Count == 0)
                {
                    this.HideListBox();
                }
                else
                {
                    if (!(this._listBox.SelectedItem != null && this._listBox.SelectedItem.ToString().Equals(base.Text) && this._listBox.Items.Count == 1))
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
        /// <summary>
        /// Collects the selected items in list order. The list keeps single selection, so the
        /// result holds at most one entry and is empty when nothing is selected.
        /// </summary>
        public List<string> SelectedValues
        {
            get
            {
                List<string> list = new List<string>();
                for (int i = 0; i < this._listBox.Items.Count; i++)
                {
                    if (this._listBox.GetSelected(i))
                    {
                        list.Add(this._listBox.Items[i].ToString());
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Only hides the list; it stays in the form's Controls and keeps its items.
        /// </summary>
        public void HideListBox()
        {
            this._listBox.Visible = false;
        }
    }
}
