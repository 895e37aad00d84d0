using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Bus
{
    /// <summary>
    /// One station of a line view: its name above a stop mark that sits on the road strip
    /// (10 px high, 4 px above the bottom edge). The mark is filled while vehicles stand at the
    /// station.
    /// </summary>
    public class UCBusStation : Control
    {
        public List<string> Vehicles = new List<string>();

        public UCBusStation()
        {
            Size = new Size(80, 50);
            DoubleBuffered = true;
        }

        public string StationName
        {
            get { return Text; }
            set { Text = value; Invalidate(); }
        }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        public void VehicleIn(string plate)
        {
            if (!Vehicles.Contains(plate))
            {
                Vehicles.Add(plate);
            }
            Invalidate();
        }

        public void VehicleOut(string plate)
        {
            Vehicles.Remove(plate);
            Invalidate();
        }

        public void Clear()
        {
            Vehicles.Clear();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(0, 0, Width, Height - 16), ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom | TextFormatFlags.WordBreak);
            using (Brush b = new SolidBrush(Vehicles.Count > 0 ? Color.Orange : Color.White))
            {
                e.Graphics.FillEllipse(b, Width / 2 - 7, Height - 16, 14, 14);
            }
        }
    }
}
