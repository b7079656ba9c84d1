/*
 * Draws connector lines on a background picture box, each from a point right of one central
 * control to a point left of a registered peripheral control. Initial creates the shared instance
 * that Instance returns. BGPictureBox must be assigned before any anchors are computed, since they
 * are converted into its client coordinates. The central control must be set before peripherals
 * are painted.
 */
namespace talteTro.PeripheralCheck
{
    using talteTro.Properties;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    internal class LinkLineCal
    {
        private PictureBox BG_PictureBox;
        private PH_Data ECU_PH_Data;
        private List<PH_Data> PH_items;
        private static LinkLineCal instance;
        private Pen Line_pen;

        public PictureBox BGPictureBox
        {
            get
            {
                return this.BG_PictureBox;
            }
            set
            {
                this.BG_PictureBox = value;
                // Each assignment adds another Paint subscription: assigning the same box twice
                // draws every line twice, and a box assigned earlier keeps painting this object's
                // lines.
                this.BG_PictureBox.Paint += new PaintEventHandler(this.ECU_PictureBox_Paint);
            }
        }

        public static LinkLineCal Instance()
        {
            // Returns null until Initial has run.
            return instance;
        }

        public static LinkLineCal Initial()
        {
            // Each call replaces the stored instance, so Instance returns only the most recent
            // one.
            instance = new LinkLineCal();
            return instance;
        }

        public LinkLineCal()
        {
            this.Line_pen = new Pen(System.Drawing.Color.Gray);
            this.Line_pen.Width = 3.0f;
            this.PH_items = new List<PH_Data>();
        }

        private void ECU_PictureBox_Paint(object sender, PaintEventArgs e)
        {
            // Anchors are fixed when computed, so a control moved later keeps its old line; with
            // peripherals listed but no central control set, Right_P throws
            // NullReferenceException.
            foreach (PH_Data item in this.PH_items)
                e.Graphics.DrawLine(this.Line_pen, this.ECU_PH_Data.Right_P, item.Left_P);
        }

        public void Unlink_ALL()
        {
            lock (this)
            {
                // The central anchor is kept and no repaint is requested, so old lines remain
                // visible until the box next paints.
                this.PH_items.Clear();
            }
        }

        public void setECU_PH_Data(Control control)
        {
            this.ECU_PH_Data = this.CalPHData(control);
        }

        public void add_Peripheral(List<Peripheral> controls)
        {
            foreach (Peripheral peripheral in controls)
            {
                PH_Data item = this.CalPHData(peripheral);
                item.Obj_PH = peripheral;
                this.PH_items.Add(item);
            }
        }

        private PH_Data CalPHData(Control obj)
        {
            // Example: a control at Left 100, Top 50, 40 wide and 30 high has centre (120, 65),
            // giving left (80, 65), top (120, 30), right (160, 65) and bottom (120, 100) in its
            // parent's client space.
            float halfWidth = obj.Width / 2f;
            float halfHeight = obj.Height / 2f;
            PointF ptfLocation = new PointF(obj.Left + halfWidth, obj.Top + halfHeight);
            // Anchors sit 20 px outside each edge, on the centre lines, in parent space; the
            // conversion below takes them to picture-box space.
            PointF ptfLeft = new PointF(obj.Left - 20f, ptfLocation.Y);
            PointF ptfTop = new PointF(ptfLocation.X, obj.Top - 20f);
            PointF ptfRight = new PointF(obj.Right + 20f, ptfLocation.Y);
            PointF ptfBottom = new PointF(ptfLocation.X, obj.Bottom + 20f);
            ptfLeft = obj.Parent.PointToScreen(Point.Round(ptfLeft));
            ptfTop = obj.Parent.PointToScreen(Point.Round(ptfTop));
            ptfRight = obj.Parent.PointToScreen(Point.Round(ptfRight));
            ptfBottom = obj.Parent.PointToScreen(Point.Round(ptfBottom));
            ptfLeft = this.BGPictureBox.PointToClient(Point.Round(ptfLeft));
            ptfTop = this.BGPictureBox.PointToClient(Point.Round(ptfTop));
            ptfRight = this.BGPictureBox.PointToClient(Point.Round(ptfRight));
            ptfBottom = this.BGPictureBox.PointToClient(Point.Round(ptfBottom));
            return new PH_Data(ptfLeft, ptfTop, ptfRight, ptfBottom, obj);
        }

        public void setDetecting(bool detecting)
        {
            // Recolours the pen of the instance stored by Initial, then Refresh repaints at once
            // so every line shows the new colour.
            if (detecting)
                LinkLineCal.instance.Line_pen.Color = Color.Yellow;            
            else
                LinkLineCal.instance.Line_pen.Color = Color.Gray;
            this.BGPictureBox.Refresh();
        }

        private class PH_Data
        {
            public PointF Left_P;
            public PointF Top_P;
            public PointF Right_P;
            public PointF Bottom_P;
            public Control Obj_PH;

            public PH_Data(PointF L, PointF T, PointF R, PointF B, Control obj)
            {
                this.Left_P = L;
                this.Top_P = T;
                this.Right_P = R;
                this.Bottom_P = B;
                this.Obj_PH = obj;
            }
        }
    }
}
