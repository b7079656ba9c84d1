/*
 * A pop-up control with two label groups, tones and meters, each tracking a selected label, and
 * two events of the same delegate type that no member here raises. The working logic sits in
 * nested helper classes. The Mark methods compare a label's text with a current value, styling a
 * match blue and bold and recording it as the owner's selection, and resetting others to black
 * regular. The Handle methods highlight a label and pass the sender to the owner's update method
 * when the label is not the current selection. Each helper needs owner set, since a null owner
 * throws when reached.
 */
namespace talteTro.SuperContextMenu
{
    using talteTro;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ContextMenu_DoReMi : PopedCotainer
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel_Tone;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel_Meter;
        private Label label2;
        private Panel panel1;
        private List<Label> ToneButtonList;
        private List<Label> MeterButtonList;
        /// <summary>
        /// Assigned by MarkToneLabel whenever a label's text matches, and compared by reference in
        /// HandleToneLabelMouse to skip the update for the selected label.
        /// </summary>
        private Label CurSelected_Tone;
        private Label CurSelected_Meter;
        private int Tone_Columnindex;
        private int Tone_Rowindex;
        private int Meter_Columnindex;
        private int Meter_Rowindex;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        public event delegate_WarmUpSoundChanged ToneSelectedChanged;

        public event delegate_WarmUpSoundChanged MeterSelectedChanged;

        public ContextMenu_DoReMi()
        {
        }

        public void setToneCell(int col, int row, string curTone)
        {
        }

        public void setMeterCell(int col, int row, string curMeter)
        {
        }

        private void Tone_label_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void Tone_label_MouseLeave(object sender, EventArgs e)
        {
        }

        private void Tone_label_MouseEnter(object sender, EventArgs e)
        {
        }

        private void Meter_label_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void Meter_label_MouseLeave(object sender, EventArgs e)
        {
        }

        private void Meter_label_MouseEnter(object sender, EventArgs e)
        {
        }

        private void UpdateToneLabel(Label L)
        {
        }

        private void UpdateMeterLabel(Label L)
        {
        }

        private void ResetToneLabel(Label L)
        {
        }

        private void ResetMeterLabel(Label L)
        {
        }

        private sealed class CellUpdateContext
        {
            public int col;
            public int row;
            public ContextMenu_DoReMi owner;

            public CellUpdateContext()
            {
            }

            public void UpdateToneCell(string s)
            {
            }

            public void UpdateMeterCell(string s)
            {
            }
        }

        /// <summary>
        /// curTone and owner must be assigned first; applied label by label, the last matching
        /// label becomes CurSelected_Tone, and with no match the previous selection stays recorded.
        /// </summary>
        private sealed class ToneCellContext
        {
            public ContextMenu_DoReMi owner;
            public string curTone;

            public ToneCellContext()
            {
            }

            public void MarkToneLabel(Label m)
            {
                // string.Equals is ordinal and case-sensitive; a null curTone matches nothing, so
                // every label is reset to black regular.
                if (m.Text.Equals(this.curTone))
                {
                    m.ForeColor = Color.Blue;
                    // The new Font copies the family and size of the current one and changes only
                    // the style.
                    m.Font = new Font(m.Font, FontStyle.Bold);
                    this.owner.CurSelected_Tone = m;
                }
                else
                {
                    m.ForeColor = Color.Black;
                    m.Font = new Font(m.Font, FontStyle.Regular);
                }
            }
        }

        private sealed class MeterCellContext
        {
            public ContextMenu_DoReMi owner;
            public string curMeter;

            public MeterCellContext()
            {
            }

            /// <summary>
            /// Same rules as MarkToneLabel, applied with curMeter and CurSelected_Meter.
            /// </summary>
            public void MarkMeterLabel(Label m)
            {
                if (m.Text.Equals(this.curMeter))
                {
                    m.ForeColor = Color.Blue;
                    m.Font = new Font(m.Font, FontStyle.Bold);
                    this.owner.CurSelected_Meter = m;
                }
                else
                {
                    m.ForeColor = Color.Black;
                    m.Font = new Font(m.Font, FontStyle.Regular);
                }
            }
        }

        private sealed class ToneLabelEventContext
        {
            public ContextMenu_DoReMi owner;
            public object sender;

            public ToneLabelEventContext()
            {
            }

            public void HandleToneLabelMouse(Label L)
            {
                // The highlight is applied before the comparison, so the selected label is also
                // restyled even though no update follows.
                L.ForeColor = Color.Blue;
                L.Font = new Font(L.Font, FontStyle.Bold);
                if (L != this.owner.CurSelected_Tone)
                {
                    // The update receives sender rather than L; a sender that is not a Label
                    // throws InvalidCastException, and a null sender is passed on as null.
                    this.owner.UpdateToneLabel((Label) this.sender);
                }
            }
        }

        private sealed class MeterLabelEventContext
        {
            public ContextMenu_DoReMi owner;
            public object sender;

            public MeterLabelEventContext()
            {
            }

            public void HandleMeterLabelMouse(Label L)
            {
                L.ForeColor = Color.Blue;
                L.Font = new Font(L.Font, FontStyle.Bold);
                if (L != this.owner.CurSelected_Meter)
                {
                    this.owner.UpdateMeterLabel((Label) this.sender);
                }
            }
        }
    }
}
