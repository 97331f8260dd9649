// Stand-in for the Clipper 6 library (ClipperLib), which is not available here: only the members
// that 004's TestingClipper calls, handing the work on to Clipper2 (Clipper2Lib). The enums
// (JoinType, EndType, PolyType, ClipType) come from 004_WorkWithXRIO/src/ClipperLib/ClipperEnums.cs.
using System.Collections.Generic;
using C2 = Clipper2Lib;

namespace ClipperLib
{
    /// <summary>Integer point; a double is truncated toward zero, as in Clipper 6.</summary>
    public struct IntPoint
    {
        public long X;
        public long Y;

        public IntPoint(long x, long y)
        {
            X = x;
            Y = y;
        }

        public IntPoint(double x, double y)
        {
            X = (long)x;
            Y = (long)y;
        }
    }

    /// <summary>Offsets paths by delta (positive outward); miterLimit and arcTolerance as in Clipper 6.</summary>
    public class ClipperOffset
    {
        private readonly C2.ClipperOffset offset;

        public ClipperOffset(double miterLimit = 2.0, double arcTolerance = 0.25)
        {
            offset = new C2.ClipperOffset(miterLimit, arcTolerance, false, false);
        }

        public void AddPath(List<IntPoint> path, JoinType joinType, EndType endType)
        {
            C2.JoinType[] joins = { C2.JoinType.Square, C2.JoinType.Round, C2.JoinType.Miter };
            C2.EndType[] ends = { C2.EndType.Polygon, C2.EndType.Joined, C2.EndType.Butt, C2.EndType.Square, C2.EndType.Round };
            offset.AddPath(Clipper.ToPath64(path), joins[(int)joinType], ends[(int)endType]);
        }

        public void Execute(ref List<List<IntPoint>> solution, double delta)
        {
            C2.Paths64 result = new C2.Paths64();
            offset.Execute(delta, result);
            solution = Clipper.FromPaths64(result);
        }
    }

    /// <summary>Boolean operations on closed paths with the even-odd fill rule, the Clipper 6 default.</summary>
    public class Clipper
    {
        private readonly C2.Clipper64 clipper = new C2.Clipper64();

        public bool AddPath(List<IntPoint> path, PolyType polyType, bool closed)
        {
            C2.Path64 p = ToPath64(path);
            if (!closed) clipper.AddOpenSubject(p);
            else if (polyType == PolyType.ptSubject) clipper.AddSubject(p);
            else clipper.AddClip(p);
            return true;
        }

        public bool Execute(ClipType clipType, List<List<IntPoint>> solution)
        {
            C2.Paths64 result = new C2.Paths64();
            bool ok = clipper.Execute((C2.ClipType)((int)clipType + 1), C2.FillRule.EvenOdd, result);
            solution.Clear();
            solution.AddRange(FromPaths64(result));
            return ok;
        }

        internal static C2.Path64 ToPath64(List<IntPoint> path)
        {
            C2.Path64 p = new C2.Path64(path.Count);
            foreach (IntPoint pt in path) p.Add(new C2.Point64(pt.X, pt.Y));
            return p;
        }

        internal static List<List<IntPoint>> FromPaths64(C2.Paths64 paths)
        {
            List<List<IntPoint>> result = new List<List<IntPoint>>();
            foreach (C2.Path64 p in paths)
            {
                List<IntPoint> path = new List<IntPoint>(p.Count);
                foreach (C2.Point64 pt in p) path.Add(new IntPoint(pt.X, pt.Y));
                result.Add(path);
            }
            return result;
        }
    }
}
