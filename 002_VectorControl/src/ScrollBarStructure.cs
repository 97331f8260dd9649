/*
 * Draws a vertical bar split into equal slots on a panel and maps points back to slots, all
 * through static fields shared by every caller. CurrentGraphics and DrawPanel must be set before
 * DrawScrollBar, and FindSlotIndex reads the rectangle from the latest draw.
 */
using System;
using System.Drawing;

namespace VectorControl
{
    class ScrollBarStructure
    {
        public enum Orientation { vertikal, horizont }



        public static Graphics CurrentGraphics = null;
        public static Rectangle location = new Rectangle();
        public static DbPanel DrawPanel = null;
        public static int MaxValue = 10;
        public static int CurrentValue = 1;
        public static int MinValue = 1;
        public static Color BackColor = Color.LightBlue;
        public static Color LinesColor = Color.Black;
        public static Color PolzunokColor = Color.CornflowerBlue;
        

        public static void DrawScrollBar()
        {
            // The rectangle is rebuilt on every draw, and FindSlotIndex hit-tests against the
            // last drawn rectangle.
            ScrollRecalcLocation();
            using (SolidBrush BackBrush = new SolidBrush(BackColor))
            {
                CurrentGraphics.FillRectangle(BackBrush, location);
            }
            CurrentGraphics.DrawRectangle(Pens.Blue, location);
            // Splits the height into MaxValue equal slots; for example, a height of 60 with
            // MaxValue 10 gives slots 6 pixels tall.
            float BarSz = (float)location.Height/ (float)MaxValue;
            // Lines start at MinValue, so with MinValue 1 no line is drawn on the top edge.
            for (int i = MinValue; i < MaxValue; i++)
            {
                PointF LeftPoint = new PointF(location.X, location.Y + i * BarSz);
                PointF RightPoint = new PointF(location.Right, location.Y + i * BarSz);
                using (Pen LinesPen = new Pen(LinesColor, 1))
                {
                    CurrentGraphics.DrawLine(LinesPen, LeftPoint, RightPoint);
                }

            }
            // CurrentValue is one-based: value 3 fills the slot starting 12 pixels down when slots
            // are 6 pixels tall, inset 2 pixels at the sides and 1 pixel at the top and bottom.
            RectangleF Polzunok = new RectangleF(new PointF(location.X + 2, location.Y + (CurrentValue-1)* BarSz + 1), new SizeF(location.Width - 4, BarSz - 2));
            using (SolidBrush PolzunokBrush = new SolidBrush(PolzunokColor))
            {
                CurrentGraphics.FillRectangle(PolzunokBrush, Polzunok);
            }
            
        }


        public static void ScrollRecalcLocation()
        {
            // Sizes the bar from the panel, so a 210 by 300 panel gives a 10 by 50 bar.
            location = new Rectangle(new Point(DrawPanel.Right - DrawPanel.Width / 15, DrawPanel.Bottom - DrawPanel.Height / 5), new Size(DrawPanel.Width / 21, DrawPanel.Height / 6));
        }

        public static int FindSlotIndex(Point EnterPoint)
        {
            float BarSz = (float)location.Height / (float)MaxValue;
            if (location.IntersectsWith(new Rectangle(EnterPoint, new Size(1,1))))
            {
                // Truncates to a zero-based slot: 14 pixels below the top with 6-pixel slots gives
                // 2, which matches CurrentValue 3.
                return (int)((EnterPoint.Y - location.Y) /BarSz );
            }
            else return -1;
        }
    }
}
