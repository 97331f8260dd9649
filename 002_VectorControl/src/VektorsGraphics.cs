/*
 * Renders a phasor diagram with GDI+ onto CurrentGraphics, which the caller must assign before any
 * drawing or measuring call. CalcAddValues measures the parameter strings and sets PanelSplitKoef,
 * so it has to run before DrawSetka for the left text strip to match the text. DrawSetka paints
 * both background areas, fixes the grid centre and Radius, rescales the shared font and draws
 * rings and spokes. DrawVektorValues then draws each non-zero vector scaled against the largest of
 * its type, and ListLabelRect keeps the label boxes of that pass so later labels are moved off
 * earlier ones. SaveImage copies the owner's drawing panel into a BMP file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace VectorControl
{
    /// <summary>
    /// Draws the polar grid, the phasor arrows with their labels and the side parameter panel onto
    /// CurrentGraphics; DrawSetka must run first because it sets Owner, RectangleCentr and
    /// Radius, which the other drawing methods read.
    /// </summary>
    public class VektorsGraphics
    {

        /// <summary>
        /// Target surface for every draw and MeasureString call; none of the methods checks it for
        /// null.
        /// </summary>
        public Graphics CurrentGraphics;

        public DbPanel DrawingPanel;

        /// <summary>
        /// Screen-space centre of the grid, set by DrawInRectSetka; spokes, rings, arrows and
        /// labels are all placed relative to it.
        /// </summary>
        PointF RectangleCentr;
        /// <summary>
        /// Grid radius in pixels after the font margin is removed; arrows get a shortened copy as a
        /// parameter, while arrow labels read this field directly.
        /// </summary>
        public float Radius;

        /// <summary>
        /// Supplies style, vectors and parameter text; assigned in DrawSetka and CalcAddValues and
        /// dereferenced without null checks everywhere else.
        /// </summary>
        public VectorControlMain Owner;

        public void DrawSetka(VectorControlMain owner)
        {
            Owner = owner;

            // Painting the backgrounds first covers the previous frame; the returned right-hand
            // rectangle bounds the grid.
            RectangleF rect = FillRectangleBack();

            DrawInRectSetka(rect);

        }

        //вставляет все параметры из модели в видимое поле
        public void FillDrawLeftRectangle()
        {
            // Rows start at (i + 1) × font size × 1.5 from the top, so a 10-pt font puts the first
            // three lines at y = 15, 30 and 45; a null list draws nothing.
            float lineSpacing = 1.5f;
            if (Owner.AddParameters.Parameters != null)
            {

                for (int i = 0; i < Owner.AddParameters.Parameters.Count; i++)
                {

                    CurrentGraphics.DrawString(
                        Owner.AddParameters.Parameters[i],
                        Owner.StyleOfPanel.FontNames,
                        Brushes.Black,
                        new PointF(
                            Owner.StyleOfPanel.TextParamsLeft, (i + 1) * Owner.StyleOfPanel.FontNames.Size * lineSpacing
                        )
                    );

                }
            }
        }

        /// <summary>
        /// отрисовка сетки внутри заданого прямоугольника
        /// </summary>
        /// <param name="rect"></param>
        void DrawInRectSetka(RectangleF rect)
        {
            //central pointer
            RectangleCentr = new PointF(rect.Location.X + (rect.Width / 2), rect.Location.Y + (rect.Height / 2));

            //find minimum marigin
            Radius = Math.Min(rect.Height, rect.Width) / 2;

            //with respecto shrift
            float OtstupvProcentah = CalcOtstupInPercents();

            //calc radius
            Radius = Radius * (1 - OtstupvProcentah);

            // The margin above was measured with the font left from the previous pass; only now is
            // the font resized, from the final radius.
            OptimizeShrift();

            if (Owner.StyleOfPanel.MeridiansVisible) { DrawRounds(Radius); }
            // Spokes every 30 degrees give twelve lines; only the multiples of 90 receive angle
            // labels.
            if (Owner.StyleOfPanel.LinesVisible) { DrawLinesAndLabels(Radius, 30); }
        }

        //возвращает отступ в процентах от радиуса
        float CalcOtstupInPercents()
        {
            // The margin is measured with the font scaled by MkoefScroll, using a three-digit
            // angle label as the width to leave free; the temporary font is disposed right after.
            Font scaledFont = new Font(Owner.StyleOfPanel.FontNames.FontFamily, Owner.StyleOfPanel.FontNames.Size * Owner.StyleOfPanel.MkoefScroll, FontStyle.Regular);

            // Example: Radius 200 and a 30-px label width give 0.15, so the radius shrinks to 170;
            // the 0.3 cap keeps at least 70 % of the radius on small panels.
            float OtstupvProcentah = String2Pixels("180", scaledFont, CurrentGraphics).Width / Radius;
            scaledFont.Dispose();

            if (OtstupvProcentah > 0.3)
            {
                OtstupvProcentah = 0.3F;
            };

            return OtstupvProcentah;
        }

        void DrawLinesAndLabels(float R, float AngleShag)
        {
            for (float Angle = 0; Angle < 360; Angle += AngleShag)
            {
                //рисуем линии
                System.Numerics.Complex ComplexPoint = System.Numerics.Complex.FromPolarCoordinates(R, FromGradusToRadian(Angle));
                // The imaginary part is added to Y, which grows downward, so increasing angles
                // sweep clockwise on screen.
                PointF Point = new PointF((float)(RectangleCentr.X + ComplexPoint.Real), (float)(RectangleCentr.Y + ComplexPoint.Imaginary));
                CurrentGraphics.DrawLine(Owner.StyleOfPanel.LinesPen, RectangleCentr, Point);

                //рисуем значения угла на концах линий
                if (Owner.StyleOfPanel.AnglesLabelsVisible)
                    if (Math.Abs(Angle % 90) == 0)
                    {

                        string Text = Angle.ToString();
                        SizeF size = String2Pixels(Text, Owner.StyleOfPanel.FontNames, CurrentGraphics);
                        float DopWidth = size.Width / 2;
                        float DopHeight = size.Height / 2;
                        // Labels use the negated angle, so 90 lands above the centre, and sit 1.3
                        // font sizes beyond the rim; subtracting half the measured text size
                        // centres the text on that point.
                        ComplexPoint = System.Numerics.Complex.FromPolarCoordinates(R + Owner.StyleOfPanel.FontNames.Size * 1.3F, -FromGradusToRadian(Angle));

                        CurrentGraphics.DrawString(
                            Text,
                            Owner.StyleOfPanel.FontNames,
                            Owner.StyleOfPanel.LinesPen.Brush,
                            new PointF((float)(RectangleCentr.X + ComplexPoint.Real - DopWidth), (float)(RectangleCentr.Y + ComplexPoint.Imaginary) - DopHeight)
                            );
                    }
            }
        }

        SizeF String2Pixels(string stroka, Font Shrift, Graphics g)
        {
            return g.MeasureString(stroka, Shrift);
        }

        float FromGradusToRadian(float gradus)
        {
            return (float)(gradus * Math.PI / 180);
        }

        float FromRadianToGradus(float radian)
        {
            return (float)(radian / Math.PI * 180);
        }

        void DrawRounds(float R)
        {
            // Example: SetkaMeridiansCount 4 and R 160 give a step of 40 and rings of radius 160,
            // 120, 80 and 40.
            float ShagRadius = R / PanelStyle.SetkaStyle.SetkaMeridiansCount;

            // Rings go from largest to smallest so each smaller filled disc paints over the middle
            // of the previous one, leaving coloured bands; BackMeridiansColor needs at least
            // SetkaMeridiansCount entries, ring i using entry i − 1.
            for (int i = PanelStyle.SetkaStyle.SetkaMeridiansCount; i > 0; i--)
            {
                R = i * ShagRadius;

                System.Drawing.Drawing2D.GraphicsPath ringPath = new System.Drawing.Drawing2D.GraphicsPath();
                ringPath.AddEllipse(RectangleCentr.X - R, RectangleCentr.Y - R, 2 * R, 2 * R);

                using (SolidBrush MeridianBrush = new SolidBrush(Owner.StyleOfPanel.BackMeridiansColor[i - 1]))
                {
                    CurrentGraphics.FillPath(MeridianBrush, ringPath);
                }
                CurrentGraphics.DrawPath(Pens.Black, ringPath);
                ringPath.Dispose();
            }
        }

        void CalcSplitKoef()
        {
            
        }

        RectangleF FillRectangleBack()
        {

            // Example: an 800-px panel with PanelSplitKoef 0.25 and TextParamsLeft 10 gives a left
            // strip 210 px wide and a grid area 590 px wide starting at x = 210.
            float LeftSide = Owner.VektorData.DrawingPanel.Width * Owner.StyleOfPanel.PanelSplitKoef + Owner.StyleOfPanel.TextParamsLeft;
            float RightSide = Owner.VektorData.DrawingPanel.Width - LeftSide;

            RectangleF PanelRect = new RectangleF(new PointF(LeftSide, 0), new SizeF(RightSide, Owner.VektorData.DrawingPanel.Height));
            RectangleF LeftPanelRect = new RectangleF(new PointF(0, 0), new SizeF(LeftSide, Owner.VektorData.DrawingPanel.Height));

            using (SolidBrush RightBrush = new SolidBrush(Owner.StyleOfPanel.RightPanelBackColor))
            {
                CurrentGraphics.FillRectangle(RightBrush, PanelRect);
            }

            using (SolidBrush LeftBrush = new SolidBrush(Owner.StyleOfPanel.LeftPanelBackColor))
            {
                CurrentGraphics.FillRectangle(LeftBrush, LeftPanelRect);
            }


            return PanelRect;
        }

        Pen PenForArrows = new Pen(Brushes.Black, 1.5F);

        public void DrawVektorValues(float Rad)
        {
            // Boxes from the previous pass are dropped, so overlap avoidance only compares labels
            // drawn in this call.
            ListLabelRect.Clear();

            // Shortening Rad to 85 % keeps arrow tips inside a ring of radius Rad.
            Rad = Rad * 0.85F;


            for (int i = 0; i < Owner.VektorData.VektorsList.Count; i++)
            {
                // Vectors of near-zero length are skipped completely, with neither arrow nor
                // label.
                if (Owner.VektorData.VektorsList[i].NormComplex.Magnitude > 0.000001)
                {
                    // Each current or voltage is scaled by the largest magnitude of its own type,
                    // so the biggest of each kind reaches the full shortened radius; MaxI 5 and a
                    // 2.5 current give Mkoef 0.5. Vectors of any other type keep the Mkoef they
                    // already had.
                    if (Owner.VektorData.VektorsList[i].VektorType == VektorsData.Vektor.type.I)
                    {
                        Owner.VektorData.VektorsList[i].Mkoef = Owner.VektorData.VektorsList[i].NormComplex.Magnitude / Owner.VektorData.MaxI;
                    }
                    
                    if (Owner.VektorData.VektorsList[i].VektorType == VektorsData.Vektor.type.U)
                    {
                        Owner.VektorData.VektorsList[i].Mkoef = Owner.VektorData.VektorsList[i].NormComplex.Magnitude / Owner.VektorData.MaxU;
                    }

                    DrawStrelka(Owner.VektorData.VektorsList[i], Rad);
                }
            }
            

        }

        //generating new arrows
        void DrawStrelka(VektorsData.Vektor vektor, float Rad)
        {
            PointF StartPoint = RectangleCentr;
            // The tip lies Rad × Mkoef from the centre along the vector's phase.
            System.Numerics.Complex ComplexPoint = System.Numerics.Complex.FromPolarCoordinates(Rad * vektor.Mkoef, vektor.NormComplex.Phase);
            PointF EndPoint = new PointF((float)(ComplexPoint.Real) + StartPoint.X, (float)(ComplexPoint.Imaginary) + StartPoint.Y);
            float DistanceBetweenPoints = (float)Math.Sqrt((Math.Pow((StartPoint.X - EndPoint.X), 2) + Math.Pow((StartPoint.Y - EndPoint.Y), 2)));

            // The shaft stops at 89 % of the length and the arrowhead fills the remaining 11 %, so
            // the line does not poke through the point.
            float prosent = 0.11F;

            // A vector whose scaled length comes out as zero draws nothing.
            if (DistanceBetweenPoints > 0)
            {
                ComplexPoint = System.Numerics.Complex.FromPolarCoordinates(Rad * vektor.Mkoef * (1 - prosent), vektor.NormComplex.Phase);
                PointF EndLinePoint = new PointF((float)(ComplexPoint.Real) + StartPoint.X, (float)(ComplexPoint.Imaginary) + StartPoint.Y);

                CurrentGraphics.DrawLine(vektor.pen, StartPoint, EndLinePoint);
                DrawNakonechnik(vektor.pen, EndLinePoint, EndPoint);

                if (Owner.StyleOfPanel.VektorsLabelsVisible)
                    DrawPodpisStrelki(Radius, vektor);
            }
        }

        public void DrawPodpisStrelki(float Rad, VektorsData.Vektor vektor)
        {
            Rad = Rad * 0.92F;

            System.Numerics.Complex labelPoint = System.Numerics.Complex.FromPolarCoordinates(Rad * vektor.Mkoef, vektor.NormComplex.Phase);


            // A leading space pads the text away from the box's left border; the same padded
            // string is drawn below.
            SizeF labelSize = String2Pixels(" " + vektor.name, Owner.StyleOfPanel.FontNames, CurrentGraphics);

            // The box is built in centre-relative coordinates so GenerateSideRect can tell the
            // quadrant by sign, then shifted onto the screen.
            RectangleF OurRect = GenerateSideRect(new PointF((float)labelPoint.Real, (float)labelPoint.Imaginary), labelSize);

            //translate to center
            OurRect = new RectangleF(new PointF(OurRect.X + RectangleCentr.X, OurRect.Y + RectangleCentr.Y), OurRect.Size);

            OurRect = FindThePlaceForRect(OurRect, ListLabelRect);

            string Text = " " + vektor.name;

            // The final box is recorded even when no free spot was found, so later labels in this
            // pass still avoid it.
            ListLabelRect.Add(OurRect);

            Rectangle rectangle = new Rectangle((int)OurRect.X, (int)OurRect.Y, (int)OurRect.Width, (int)OurRect.Height);
            CurrentGraphics.DrawRectangle(Pens.Black, rectangle);
            // Alpha 150 lets grid lines and arrows show through the label background.
            using (SolidBrush LabelBrush = new SolidBrush(Color.FromArgb(150, Color.LightGray)))
            {
                CurrentGraphics.FillRectangle(LabelBrush, rectangle);
            }
            CurrentGraphics.DrawString(Text, Owner.StyleOfPanel.FontNames, Brushes.Green, OurRect);

        }

        /// <summary>
        /// интеллектуальное заполнение возле стрелки. На какой четверти построен
        /// </summary>
        RectangleF GenerateSideRect(PointF Location, SizeF RectSize)
        {
            // Example: a point at (−50, 30) with a 40 × 12 box gives a box at (−90, 18): shifted
            // left because x is negative, and ending at the point vertically because a positive y
            // is below the centre on screen.
            float xLocation = Location.X;
            if (Location.X < 0)
            {
                xLocation = Location.X - RectSize.Width;
            }

            float yLocation = Location.Y;
            if (Location.Y > 0)
            {
                yLocation = Location.Y - RectSize.Height;
            }

            return new RectangleF(new PointF(xLocation, yLocation), RectSize);
        }

        RectangleF FindThePlaceForRect(RectangleF OurRect, List<RectangleF> SavedRects)
        {
            // A box that is already clear is returned unchanged.
            if (HaveAnyIntersection(OurRect, SavedRects) > -1)  //если есть прямоугольники в которых находится наш прямоугольник
            {
                RectangleF ResRect = new RectangleF(OurRect.Location, OurRect.Size);

                MoveDirection MD = MoveDirection.right;

                // The search walks a square spiral around the original box: 1 step right, 1 down,
                // 2 left, 2 up, 3 right, 3 down, 4 left, 4 up, each step a full box width or
                // height, 20 tries in all; the first clear position is returned.
                for (int j = 1; j < 5; j++)
                {
                    for (int i1 = 0; i1 < 2; i1++)
                    {
                        for (int i = 0; i < j; i++)
                        {
                            ResRect = Move(MD, ResRect);

                            if (HaveAnyIntersection(ResRect, SavedRects) == -1) { return ResRect; }
                        }

                        ChangeDirection(ref MD);
                    }
                }
            }

            // If every spiral position still overlaps, the original box is used and the label
            // overlaps another.
            return OurRect;
        }

        //меняет направление движения
        void ChangeDirection(ref MoveDirection md)
        {
            // Turns clockwise on screen: right, down, left, up, then right again.
            if (md == MoveDirection.right)
            {
                md = MoveDirection.down;
                return;
            }

            if (md == MoveDirection.down)
            {
                md = MoveDirection.left;
                return;
            }

            if (md == MoveDirection.left)
            {
                md = MoveDirection.up;
                return;
            }

            if (md == MoveDirection.up)
            {
                md = MoveDirection.right;
                return;
            }
        }


        /// <summary>
        /// The declaration order is not the turning order; ChangeDirection alone defines the
        /// sequence.
        /// </summary>
        enum MoveDirection
        {
            up,
            right,
            down,
            left
        }

        //возвращает индекс пересечения нашего прямоугольника с сохраненными
        int HaveAnyIntersection(RectangleF OurRect, List<RectangleF> SavedRects)
        {
            // Gives the index of the first overlapping box or −1; callers only test against −1.
            // Boxes that merely share an edge do not count as intersecting, so a one-box step
            // clears the box it started from.
            for (int i = 0; i < SavedRects.Count; i++)
            {
                if (OurRect.IntersectsWith(SavedRects[i]))
                {
                    return i;
                }
            }

            return -1;
        }

        //возвращает прямоугольник сдвинутый на один шаг
        RectangleF Move(MoveDirection move_dir, RectangleF rect)
        {
            float XDop = 0;
            float YDop = 0;
            if (move_dir == MoveDirection.right) { XDop = rect.Width; }
            if (move_dir == MoveDirection.left) { XDop = -rect.Width; }

            if (move_dir == MoveDirection.up) { YDop = -rect.Height; }
            if (move_dir == MoveDirection.down) { YDop = rect.Height; }

            return new RectangleF(new PointF(rect.Location.X + XDop, rect.Location.Y + YDop), rect.Size);
        }

        /// <summary>
        /// Отрисовка острого наконечника на конце вектора
        /// </summary>
        /// <param name="pen">кисть, которой отрисовываем (цвет)</param>
        /// <param name="StartPoint">Точка начала наконечника (с которой он выходит)</param>
        /// <param name="EndPoint">Конец стрелки</param>
        void DrawNakonechnik(Pen pen, PointF StartPoint, PointF EndPoint)
        {
            // The value points from the tip back toward the shaft end, giving both the head length
            // and the direction the wedge opens in.
            System.Numerics.Complex ComplexChislo = new System.Numerics.Complex(StartPoint.X - EndPoint.X, StartPoint.Y - EndPoint.Y);

            // Heads shorter than 13 px are stretched to 13 px along the same direction, so very
            // short arrows still show a point.
            if (ComplexChislo.Magnitude < 13)
            {
                ComplexChislo = System.Numerics.Complex.FromPolarCoordinates(13, ComplexChislo.Phase);
            }

            float Razmah = 15;

            // GDI+ pie angles are degrees clockwise from the x-axis, matching Phase in Y-down
            // screen coordinates; starting 15 degrees before that direction and sweeping 30 gives
            // a wedge centred on the shaft.
            double StartAngle = -Razmah + FromRadianToGradus((float)ComplexChislo.Phase);
            double SweepAngle = 2 * Razmah;

            System.Drawing.Drawing2D.GraphicsPath headPath = CreateRound(EndPoint, (float)ComplexChislo.Magnitude, (float)StartAngle, (float)SweepAngle);
            CurrentGraphics.FillPath(pen.Brush, headPath);
            headPath.Dispose();

        }

        //Создает круговой сектор с центром в заданной точке
        System.Drawing.Drawing2D.GraphicsPath CreateRound(PointF c, float r, float startangle, float sweepAngle)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // The bounding square is centred on c, so the wedge's apex is at the arrow tip.
            path.AddPie(c.X - r, c.Y - r, 2 * r, 2 * r, startangle, sweepAngle);
            return path;
        }

        public void CalcAddValues(VectorControlMain owner)
        {

            Owner = owner;

            // Besides measuring, this draws every parameter line; FillRectangleBack paints over
            // the left strip, so text drawn here is covered if DrawSetka runs afterwards.
            float lineSpacing = 1.5F;

            float MaxWidth = 0;

            if (Owner.AddParameters.Parameters != null)
            {
                for (int i = 0; i < Owner.AddParameters.Parameters.Count; i++)
                {
                    MaxWidth = Math.Max(String2Pixels(Owner.AddParameters.Parameters[i], Owner.StyleOfPanel.FontNames, CurrentGraphics).Width, MaxWidth);

                    CurrentGraphics.DrawString(
                        Owner.AddParameters.Parameters[i],
                        Owner.StyleOfPanel.FontNames,
                        Brushes.Black,
                        new PointF(
                            Owner.StyleOfPanel.TextParamsLeft, (i + 1) * Owner.StyleOfPanel.FontNames.Size * lineSpacing
                        )
                    );

                }
            }

            // Example: a widest line of 180 px on an 800-px panel gives 0.225. The 0.5 cap limits
            // the text strip to half the panel plus TextParamsLeft; with no parameters the split
            // becomes 0.
            Owner.StyleOfPanel.PanelSplitKoef = MaxWidth / Owner.VektorData.DrawingPanel.Width;

            if (Owner.StyleOfPanel.PanelSplitKoef > 0.5)
            {
                Owner.StyleOfPanel.PanelSplitKoef = 0.5F;
            }
        }

                void OptimizeShrift()
        {
            // Font size follows the grid: 7 % of Radius times MkoefScroll, so Radius 170 with
            // factor 1 gives 11.9.
            float NewSize = (float)(Radius * 0.07) * Owner.StyleOfPanel.MkoefScroll;
            // A panel with no room for the grid gives no font size; the last font is kept.
            if (NewSize <= 0) return;
            // The previous font is disposed after the swap, so nothing else may keep using the old
            // FontNames object.
            Font OldFont = Owner.StyleOfPanel.FontNames;
            Owner.StyleOfPanel.FontNames = new Font(OldFont.FontFamily, NewSize, OldFont.Style);
            OldFont.Dispose();
        }

        /// <summary>
        /// Screen rectangles of the labels placed during the current DrawVektorValues pass.
        /// </summary>
        List<RectangleF> ListLabelRect = new List<RectangleF>();

        public void SaveImage(string path)
        {
            // The bitmap is disposed once written; the file is BMP whatever extension the path
            // has.
            using (Bitmap bitmap = CreateImage())
            {
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
            }
        }

        Bitmap CreateImage()
        {
            System.Windows.Forms.PictureBox pictureBox = new System.Windows.Forms.PictureBox();
            pictureBox.BackColor = Owner.VektorData.DrawingPanel.BackColor;

            // The temporary PictureBox only supplies a Graphics whose resolution the new bitmap
            // adopts; both are disposed before the panel is rendered.
            Graphics pictureGraphics = pictureBox.CreateGraphics();
            Bitmap bitmap = new Bitmap(Owner.VektorData.DrawingPanel.Width, Owner.VektorData.DrawingPanel.Height, pictureGraphics);
            pictureGraphics.Dispose();
            pictureBox.Dispose();

            // The panel renders itself into the bitmap at its full size, so the image shows what
            // the panel currently paints.
            Owner.VektorData.DrawingPanel.DrawToBitmap(bitmap, new Rectangle(Point.Empty, Owner.VektorData.DrawingPanel.Size));

            // The caller owns the returned bitmap and must dispose it, as SaveImage does.
            return bitmap;
        }



    }
}
