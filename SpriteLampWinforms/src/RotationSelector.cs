/*
 * A button that paints a black arrow over its normal face, pointing from its centre in the
 * direction of orientation.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SpriteLampWinforms {
    public class RotationSelector : Button {
        /// <summary>
        /// Angle in radians, measured counterclockwise from the positive x axis because OnPaint
        /// subtracts the sine from y.
        /// </summary>
        public float orientation;
        public bool clicked;
        public RotationSelector()
            : base() {
            orientation = 0.0f;
            clicked = false;
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            //Draw an arrow showing the orientation.
            Pen penForArrow = new Pen(Color.Black, 1);
            Point arrowTail = new Point(Width/2, Height/2);
            // The tip sits 20 pixels from the centre; screen y grows downward, so orientation π/2
            // puts it straight above.
            Point arrowTip = new Point((int)(Width/2 + Math.Cos(orientation)*20), (int)(Height/2 - Math.Sin(orientation)*20));
            // The head points lie 17 pixels out at ±0.2 radians, flanking the tip.
            Point arrowHead1 = new Point((int)(Width / 2 + Math.Cos(orientation + 0.2) * 17), (int)(Height / 2 - Math.Sin(orientation + 0.2) * 17));
            Point arrowHead2 = new Point((int)(Width / 2 + Math.Cos(orientation - 0.2) * 17), (int)(Height / 2 - Math.Sin(orientation - 0.2) * 17));
            e.Graphics.DrawLine(penForArrow, arrowTail, arrowTip);
            e.Graphics.DrawLine(penForArrow, arrowTip, arrowHead1);
            e.Graphics.DrawLine(penForArrow, arrowTip, arrowHead2);
            penForArrow.Dispose();

        }
    }
}
