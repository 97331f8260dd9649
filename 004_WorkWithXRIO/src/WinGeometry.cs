/*
 * Keeps one shared static list of figures and derives two things from each figure's closed
 * outline: an edge-direction angle list and a cut outline. CutFiguresByNontrippings first resets
 * every cut outline to the original points. It then trims each figure not typed "NONTRIPPING" by
 * every "NONTRIPPING" figure in the same fault loop. Each trim passes both outlines to
 * TestingClipper and flattens the returned polygons back into one point list. FillAngles reads
 * only the original outline, so it does not depend on the cutting.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Drawing;

using System.Numerics;


namespace WorkWithXRIO
{
    public class WinGeometry
    {
        /// <summary>
        /// Shared by every method here, which reads and rewrites the figures in place.
        /// </summary>
        public static List<Figure> FiguresList = new List<Figure>();
       

        public static void FillAngles()
        {
            foreach (Figure figure in FiguresList)
            {
                figure.AnglesList.Clear();
                // Figures with two or fewer points are left with an empty angle list.
                if (figure.KonturPoints.Count > 2)
                {
                   
                    for (int i = 0; i < figure.KonturPoints.Count; i++)
                    {
                        PointF point0 = figure.KonturPoints[i];
                        PointF point1;
                        // The last point pairs with the first, so the closing edge also gets an
                        // angle.
                        if ((i + 1) != figure.KonturPoints.Count)
                        {
                            point1 = figure.KonturPoints[i + 1];
                        }
                        else
                        {
                            point1 = figure.KonturPoints[0];
                        }

                        Complex edgeVector = new Complex(point1.X - point0.X, point1.Y - point0.Y);
                     
                        // Phase is in radians within (-π, π], so angles fall in (-180, 180]; for
                        // example, an edge from (0,0) to (0,1) gives π/2, which becomes 90.
                        figure.AnglesList.Add(edgeVector.Phase * (180/Math.PI));
                    }

                    
                }
            }
        }

        public static void CutFiguresByNontrippings()
        {
            //cut non tripping
            foreach (Figure figure in FiguresList)
            {
                // All copies must finish before any cut, since later cuts read the cut outline of
                // the "NONTRIPPING" figures, and those figures are never trimmed.
                figure.CutedKontur.Clear();
                foreach (PointF point in figure.KonturPoints)
                {
                    figure.CutedKontur.Add(point);
                }
            }

            foreach (Figure figure in FiguresList)
            {
                FindNonTripping(figure);
            }
        }
        public static void FindNonTripping(Figure figure)
        {
            if (figure.Type != "NONTRIPPING")
            {
                foreach (Figure figure1 in FiguresList)
                {
                    // Each matching figure cuts the result of the previous cut, because the
                    // figure's own cut outline is passed in again.
                    if ((figure1.FaultLoop == figure.FaultLoop) && (figure1.Type == "NONTRIPPING"))
                    {
                        CutOneZoneByOtherZone(figure, figure1);
                    }
                }
            }
        }

        static void CutOneZoneByOtherZone(Figure FigureToCut, Figure CutAreaFigure)
        {
            List<List<PointF>> solution = TestingClipper.CutOneZoneByOtherZone(FigureToCut.CutedKontur, CutAreaFigure.CutedKontur);


            // All result polygons are joined into one point list. Each keeps its own closing edge,
            // and a further piece or a hole is reached from the first point and left back to it
            // along the same line, so the outline still encloses just the pieces.
            FigureToCut.CutedKontur.Clear();
            foreach (List<PointF> list in solution)
            {
                // For solution polygons A(a0..a2) and B(b0..b1), this gives a0,a1,a2,a0,b0,b1,b0.
                if (FigureToCut.CutedKontur.Count > 0)
                {
                    FigureToCut.CutedKontur.Add(FigureToCut.CutedKontur[0]);
                    list.Add(list[0]);
                }
                FigureToCut.CutedKontur.AddRange(list);

            }
        }
        public class Figure
        {
            public int id;
            public string Type = "";
            public string FaultLoop = "";
            public double AvZone;
            public double Offset;
            public double Radius;
            public double Ugol;
            public double delta;
            public List<Line> LinesList = new List<Line>();
            public List<double> AnglesList = new List<double>();
            public List<PointF> ArchPoints = new List<PointF>();
            public List<PointF> KonturPoints = new List<PointF>();
            public List<List<PointF>> InKonturPoints = new List<List<PointF>>();
            public List<List<PointF>> OutKonturPoints = new List<List<PointF>>();
            /// <summary>
            /// Starts as a copy of KonturPoints and is then replaced by the flattened clipping
            /// result, which is empty if no polygons come back.
            /// </summary>
            public List<PointF> CutedKontur = new List<PointF>();
            public class Line
            {
                public PointF point;
                public double angle;
            }
        }
    }
}
