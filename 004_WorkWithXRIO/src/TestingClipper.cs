/*
 * Wraps the Clipper library for float polygons. Each method scales PointF coordinates by 100000
 * into integer IntPoints, runs one Clipper operation, and scales every resulting polygon back by
 * 0.00001. Offset grows or shrinks one closed polygon, and CutOneZoneByOtherZone subtracts one
 * polygon from another. Both return a list of polygons that may be empty or hold several pieces.
 */
using System.Collections.Generic;

using ClipperLib;

using Path = System.Collections.Generic.List<ClipperLib.IntPoint>;
using Paths = System.Collections.Generic.List<System.Collections.Generic.List<ClipperLib.IntPoint>>;
using Drawing = System.Drawing;
using Drawing2D = System.Drawing.Drawing2D;




namespace WorkWithXRIO
{
    class TestingClipper
    {
        public static List<List<Drawing.PointF>> Offset(List<Drawing.PointF> PointsList, double delta)
        {
            List<List<Drawing.PointF>> apaths = new List<List<Drawing.PointF>>();
            //Меняем координаты зоны с вещественных на целочисленные
            Path subj = new Path();
            Paths solution = new Paths();

            foreach (Drawing.PointF point in PointsList)
            {
                // Clipper works only on integers, so the scaling keeps five decimal places; for
                // example, 1.5 becomes 150000.
                subj.Add(new IntPoint(point.X * 100000d, point.Y * 100000d));
            }

            //используем эту библиотеку отступить от линии на delta
            ClipperOffset co=new ClipperOffset(2,0.25);
            
            // As a closed polygon, the last point need not repeat the first; in the constructor, 2
            // is the miter limit, used only by jtMiter joins, and 0.25 is the arc tolerance in
            // scaled units.
            co.AddPath(subj, JoinType.jtSquare, EndType.etClosedPolygon); //jtSquare для острых, jtMiter для тупых углов

            // delta is scaled like the points; a positive value pushes the outline outward and a
            // negative one inward, where a thin shape can vanish and leave no polygon.
            co.Execute(ref solution, delta*100000);

            foreach (var s in solution)
            {
                List<Drawing.PointF> apath = new List<Drawing.PointF>();
                foreach (var p in s)
                {
                    apath.Add(new Drawing.PointF((float)(p.X * 0.00001), (float)(p.Y * 0.00001)));
                }
                apaths.Add(apath);
            }
            return apaths;
        }

        public static List<List<Drawing.PointF>> CutOneZoneByOtherZone(List<Drawing.PointF> OneZone, List<Drawing.PointF> AreaZone)
        {
            List<List<Drawing.PointF>> apaths = new List<List<Drawing.PointF>>();
            
            Paths solution = new Paths();

            //Меняем координаты зоны с вещественных на целочисленные
            Path subj = new Path();
            foreach (Drawing.PointF point in OneZone)
            {
                subj.Add(new IntPoint(point.X * 100000d, point.Y * 100000d));
            }
            //Переоделываем координаты области отсечения
            Path clip = new Path();
            foreach (Drawing.PointF point in AreaZone)
            {
                clip.Add(new IntPoint(point.X * 100000d, point.Y * 100000d));
            }

            //разность - будет отсечено все, что внутри области отсечения, остальное выводится в solution
            Clipper c = new ClipperLib.Clipper();
            c.AddPath(subj, PolyType.ptSubject, true);
            c.AddPath(clip, PolyType.ptClip, true);
            // A clip that crosses the zone can split it into several polygons, and one that covers
            // the zone entirely leaves solution empty.
            c.Execute(ClipType.ctDifference, solution);

            foreach (var s in solution)
            {
                List<Drawing.PointF> apath = new List<Drawing.PointF>();
                foreach (var p in s)
                {
                    apath.Add(new Drawing.PointF((float)(p.X * 0.00001), (float)(p.Y * 0.00001)));
                }
                apaths.Add(apath);
            }
            return apaths;
        }

    }
}
