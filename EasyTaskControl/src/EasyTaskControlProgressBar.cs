/*
 * Draws a progress bar by hand. Each property setter stores its value and calls Invalidate.
 * OnPaint then turns Value into a whole percent of the Minimum to Maximum span and fills that
 * share of the width in ForeColor over BackColor. It also centres the percent text in black and
 * draws the chosen border on top.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EasyTaskControl
{
    /// <summary>
    /// Progress bar that paints itself: the filled part, the percent as text in the middle and the
    /// border chosen in BorderStyle.
    /// </summary>
    public class EasyTaskControlProgressBar : Control
    {
        private int minimum = 0;
        private int maximum = 100;
        private int currentValue = 0;
        private TProgressBarBorderStyle borderStyle = TProgressBarBorderStyle.Single;

        public EasyTaskControlProgressBar()
        {
            // UserPaint with AllPaintingInWmPaint leaves all drawing to OnPaint, double buffering
            // keeps it from flickering, and ResizeRedraw repaints on resize so the fill width
            // follows the new size.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            ForeColor = Color.SteelBlue;
        }

        [Category("Behavior"), DefaultValue(0)]
        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; Invalidate(); }
        }

        [Category("Behavior"), DefaultValue(100)]
        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Invalidate(); }
        }

        /// <summary>
        /// Values outside Minimum..Maximum are kept at the nearest limit.
        /// </summary>
        [Category("Behavior"), DefaultValue(0)]
        public int Value
        {
            get { return currentValue; }
            // Clamped against the current limits: with 0 to 100, setting 130 stores 100 and
            // setting -5 stores 0.
            set { currentValue = Math.Max(minimum, Math.Min(maximum, value)); Invalidate(); }
        }

        [Category("Appearance"), DefaultValue(typeof(TProgressBarBorderStyle), "Single")]
        public TProgressBarBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle area = ClientRectangle;
            // Integer division truncates: Value 37 in 10 to 110 gives 2700 / 100 = 27, and 1 in 0
            // to 3 gives 33. When Maximum is not above Minimum the percent is 0, which also avoids
            // dividing by zero.
            int percent = maximum > minimum ? (currentValue - minimum) * 100 / (maximum - minimum) : 0;

            e.Graphics.Clear(BackColor);
            using (SolidBrush bar = new SolidBrush(ForeColor))
                e.Graphics.FillRectangle(bar, area.X, area.Y, area.Width * percent / 100, area.Height);
            TextRenderer.DrawText(e.Graphics, percent.ToString() + "%", Font, area, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

            // The border is drawn last so it lies over the fill and text; a style matching no case
            // draws no border.
            switch (borderStyle)
            {
                case TProgressBarBorderStyle.Flat:
                    ControlPaint.DrawBorder3D(e.Graphics, area, Border3DStyle.Flat);
                    break;
                case TProgressBarBorderStyle.SunkenOut:
                    ControlPaint.DrawBorder3D(e.Graphics, area, Border3DStyle.SunkenOuter);
                    break;
                case TProgressBarBorderStyle.SunkenInner:
                    ControlPaint.DrawBorder3D(e.Graphics, area, Border3DStyle.SunkenInner);
                    break;
                case TProgressBarBorderStyle.Sunken:
                    ControlPaint.DrawBorder3D(e.Graphics, area, Border3DStyle.Sunken);
                    break;
                case TProgressBarBorderStyle.Single:
                    ControlPaint.DrawBorder(e.Graphics, area, Color.Gray, ButtonBorderStyle.Solid);
                    break;
            }
        }
    }
}
