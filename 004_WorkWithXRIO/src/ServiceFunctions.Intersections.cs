/*
 * Computes where lines and circles of a closed contour meet, and turns those meeting points into
 * angular ranges for arc figures. LineRoundPoint and RoundRoundPoint solve line–circle and
 * circle–circle intersections and pass the points to RoundDuga, which converts them to angles in
 * degrees around a circle's centre. AngleMaker finds an arc figure's neighbours in the Figures
 * array, wrapping at both ends, and asks for those contact angles. It keeps the figure's own
 * StartAngle and EndAngle if they match; otherwise AngleOptimizeFinder builds candidate arcs from
 * the contact angles and scores each against the current range through CmpDugs. The remaining
 * methods test whether two segments cross and intersect two straight edges, each given by a point
 * and an angle.
 */
namespace WorkWithXRIO
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ServiceFunctions
    {
        /// <summary>
        /// Intersects the line y = kl·x + bl with the circle of radius rr centred at (x0r, y0r).
        /// Returns seven values: res[0] is the number of meeting points (0, 1 or 2), res[1..4] are
        /// x1, y1, x2, y2, and res[5..6] are their angles in degrees around the centre from
        /// RoundDuga. Example: kl = 0, bl = 0, rr = 1, centre (0,0) gives {2, 1, 0, -1, 0, 0, 180}.
        /// </summary>
        public double[] LineRoundPoint( double kl, double bl, double rr, double x0r, double y0r )
        {

            double a = 0;
            double b = 0;
            double c = 0;
            double d = 0;
            double x1 = 0;
            double y1 = 0;
            double x2 = 0;
            double y2 = 0;

            double[] res = new double[7];

            // Substituting y = kl·x + bl into (x − x0r)² + (y − y0r)² = rr² gives the quadratic
            // a·x² + b·x + c = 0 with these coefficients; d is the square root of its
            // discriminant.
            a = Math.Pow( kl, 2 ) + 1;
            b = ( -2 * x0r ) + ( 2 * kl * bl ) - ( 2 * kl * y0r );
            c = Math.Pow( x0r, 2 ) + Math.Pow( bl, 2 ) - ( 2 * bl * y0r ) + Math.Pow( y0r, 2 ) - Math.Pow( rr, 2 );
            d = Math.Sqrt( Math.Pow( b, 2 ) - ( 4 * a * c ) );

            // A negative discriminant means the line misses the circle; Math.Sqrt then gives NaN,
            // which fails every comparison below, so d is forced to -1 to select the zero-point
            // case.
            if ( Math.Pow( b, 2 ) - ( 4 * a * c ) < 0 )
            {
                d = -1;
            }
            if ( d < 0 )
            {
                res[0] = 0;
            }
            // Tangency is recognised only when the discriminant is exactly zero; a nearly tangent
            // line is reported as two very close points.
            if ( d == 0 )
            {
                res[0] = 1;
                x1 = -b / ( 2 * a );
                y1 = ( kl * x1 ) + bl;
            }
            if ( d > 0 )
            {
                res[0] = 2;
                x1 = ( -b + d ) / ( 2 * a );
                y1 = ( kl * x1 ) + bl;
                x2 = ( -b - d ) / ( 2 * a );
                y2 = ( kl * x2 ) + bl;
            }

            // Points that were not found keep their initial value 0, so res[0] tells how many of
            // these entries are real.
            res[1] = x1;
            res[2] = y1;
            res[3] = x2;
            res[4] = y2;

            // RoundDuga runs in every case, so with no intersection res[5] and res[6] hold the
            // angles of the placeholder (0,0) points around the centre.
            double[] dod_res = this.RoundDuga( x1, y1, x2, y2, x0r, y0r );

            res[5] = dod_res[0];
            res[6] = dod_res[1];

            return res;
        }

        /// <summary>
        /// Converts two points into polar angles in degrees, in the range [0, 360), measured around
        /// (x0r, y0r); r[0] belongs to (x1, y1) and r[1] to (x2, y2).
        /// </summary>
        private double[] RoundDuga(double x1, double y1, double x2, double y2, double x0r, double y0r)
        {

            double[] r = new double[2];
            double angle1 = 0;
            double angle2 = 0;

            // Both arctangent forms are computed up front; a zero divisor gives infinity and an
            // arctangent of 90, and only the form that fits the point's quadrant is used below. A
            // point equal to the centre matches no branch and keeps angle 0.
            double angle1p = Math.Atan( Math.Abs( y1 - y0r ) / Math.Abs( x1 - x0r ) ) * ( 180 / Math.PI );
            double angle1p_res = Math.Atan( Math.Abs( x1 - x0r ) / Math.Abs( y1 - y0r ) ) * ( 180 / Math.PI );
            double angle2p = Math.Atan( Math.Abs( y2 - y0r ) / Math.Abs( x2 - x0r ) ) * ( 180 / Math.PI );
            double angle2p_res = Math.Atan( Math.Abs( x2 - x0r ) / Math.Abs( y2 - y0r ) ) * ( 180 / Math.PI );

            // The four quadrant tests are disjoint and cover every point but the centre: the
            // positive x axis goes to the first, positive y to the second, negative x to the third
            // and negative y to the fourth. The second and fourth add 90 or 270 to the angle
            // measured from the y axis. Example: (1, −1) around (0,0) gives atan(1/1) = 45, plus
            // 270, so 315.
            if ( y1 >= y0r && x1 > x0r )
            {
                angle1 = angle1p;
            }
            if ( y1 > y0r && x1 <= x0r )
            {
                angle1 = angle1p_res + 90;
            }
            if ( y1 <= y0r && x1 < x0r )
            {
                angle1 = angle1p + 180;
            }
            if ( y1 < y0r && x1 >= x0r )
            {
                angle1 = angle1p_res + 270;
            }
            // Same quadrant rules for the second point.
            if ( y2 >= y0r && x2 > x0r )
            {
                angle2 = angle2p;
            }
            if ( y2 > y0r && x2 <= x0r )
            {
                angle2 = angle2p_res + 90;
            }
            if ( y2 <= y0r && x2 < x0r )
            {
                angle2 = angle2p + 180;
            }
            if ( y2 < y0r && x2 >= x0r )
            {
                angle2 = angle2p_res + 270;
            }
            r[0] = angle1;
            r[1] = angle2;
            return r;
        }

        /// <summary>
        /// Sorts the array ascending in place by swapping adjacent pairs and returns the same
        /// array; passes repeat until one makes no swap, so an empty or single-element array
        /// returns after one pass.
        /// </summary>
        private double[] PuzirSortirovka(double[] massiv)
        {
            bool swapped = true;
            while ( swapped )
            {
                swapped = false;
                for ( int i = 0; i < massiv.Length - 1; i++ )
                {
                    if ( massiv[i] > massiv[i + 1] )
                    {
                        double temp = massiv[i];
                        massiv[i] = massiv[i + 1];
                        massiv[i + 1] = temp;
                        swapped = true;
                    }
                }
            }
            return massiv;
        }

        /// <summary>
        /// Intersects the circle at (x1, y1) with radius R1 and the circle at (x2, y2) with radius
        /// R2. Returns nine values: res[0] is the point count, res[1..4] the two points, res[5..6]
        /// their angles around the first centre and res[7..8] their angles around the second
        /// centre.
        /// </summary>
        private double[] RoundRoundPoint(double x1, double y1, double R1, double x2, double y2, double R2)
        {

            double[] res = new double[9];
            double R = 0;
            double h = 0;

            // R is the distance between the centres.
            R = Math.Sqrt( (Math.Pow(x1 - x2, 2) + Math.Pow(y1 - y2, 2)) );
            res[0] = 0;
            // Only the condition R1 + R2 >= R is tested; when the circles are farther apart, every
            // entry stays 0. A sum exactly equal to R counts as one touching point, and then a
            // equals R1, h is 0 and both computed points coincide.
            if ( (R1 + R2 >= R) )
            {

                if ( (R1 + R2) == R )
                {
                    res[0] = 1;
                }
                else
                {
                    res[0] = 2;
                }
                // a is the distance from the first centre along the centre line to the foot of the
                // common chord, and h is half the chord length. Example: centres (0,0) and (6,0),
                // both radii 5, give R = 6, a = 3 and h = 4.
                double a = ((Math.Pow(R1, 2) - Math.Pow(R2, 2)) + Math.Pow(R, 2))/(2*R);
                h = Math.Sqrt(Math.Pow(R1, 2) - Math.Pow(a, 2));
                // (x0, y0) is the chord's midpoint, and the two points lie h away from it along
                // the perpendicular to the centre line; in the example they are (3, −4) and (3,
                // 4).
                double x0 = x1 + a*(x2 - x1)/R;
                double y0 = y1 + a*(y2 - y1)/R;
                res[1] = x0 + h*(y2 - y1)/R;
                res[2] = y0 - h*(x2 - x1)/R;
                res[3] = x0 - h*(y2 - y1)/R;
                res[4] = y0 + h*(x2 - x1)/R;

                // Angles around the first centre, then around the second; in the example (3, −4)
                // and (3, 4) give about 306.87 and 53.13 around (0,0), and 233.13 and 126.87
                // around (6,0).
                double[] dod_res = RoundDuga( res[1], res[2], res[3], res[4], x1, y1 );
                res[5] = dod_res[0];
                res[6] = dod_res[1];
                dod_res = RoundDuga(res[1], res[2], res[3], res[4], x2, y2 );
                res[7] = dod_res[0];
                res[8] = dod_res[1];

            }
            return res;
        }

        /// <summary>
        /// Adjusts StartAngle and EndAngle of the arc figure at index j to where its neighbours
        /// meet it. Each neighbour is intersected with figure j's circle, and the resulting angles
        /// around figure j's centre are compared with the current range.
        /// </summary>
        private void AngleMaker(Coordinats[] Figures, int j)
        {
            bool endMatched = false;
            bool startMatched = false;
            double endAngle = Figures[j].EndAngle;
            double startAngle = Figures[j].StartAngle;


            // predish is the previous index and nachish the next, wrapping at both ends: with four
            // figures, j = 0 gives 3 and 1, and j = 3 gives 2 and 0. With a single figure both are
            // j itself.
            int predish = j;
            int nachish = j;
            if ( j == 0 )
            {
                predish = Figures.Length - 1;
            }
            else
            {
                predish--;
            }
            if ( j == Figures.Length - 1 )
            {
                nachish = 0;
            }
            else
            {
                nachish++;
            }


            // The defaults describe a full circle (0 to 360) for both neighbours; the contact
            // angles found below replace them.
            double deltastart = 0;
            double deltaend = 360;
            double deltastartnext = 0;
            double deltaendnextend = 360;

            // The angles are read swapped only for a negative reversed range on a figure whose
            // Incide differs from a neighbour.
            if ((startAngle < 0 & endAngle < 0 & startAngle > endAngle) & (Figures[j].Incide != Figures[predish].Incide || Figures[j].Incide != Figures[nachish].Incide))
            {
                endAngle = Figures[j].StartAngle;
                startAngle = Figures[j].EndAngle;
            }
            else
            {
                startAngle = Figures[j].StartAngle;
                endAngle = Figures[j].EndAngle;
            }

            // When Dir is set, the two ends are exchanged, unless the range starts at 0 or ends at
            // 360.
            if (Figures[j].Dir == true & startAngle != 0 & endAngle != 360)
            {
                double perekl = startAngle;
                startAngle = endAngle;
                endAngle = perekl;
            }


            // A previous figure with bLineOrArc false is treated as a straight line. Its slope is
            // the tangent of ArchAngle in degrees, with ±90 and ±270 moved by 0.0001 so the
            // tangent stays finite, and its intercept is ArchX − slope·ArchR.
            if (Figures[predish].bLineOrArc == false)
            {
                double[] result;
                double kpre;
                double kpretg = Figures[predish].ArchAngle;

                if (kpretg == 90 || kpretg == 270 || kpretg == -270 || kpretg == -90)
                {
                    kpretg = kpretg + 0.0001;
                }
                kpre = Math.Tan(0.01745329251994329444 * kpretg);
                double bpre = Figures[predish].ArchX - (kpre * Figures[predish].ArchR);

                // A polar figure's centre is taken as begY along the direction Angle, that is
                // (begY·cos Angle, begY·sin Angle); otherwise (begX, begY) is used directly.
                if (Figures[j].bPolar)
                {
                    result = this.LineRoundPoint( kpre, bpre, Figures[j].Radius, Figures[j].begY * Math.Cos( 0.01745329251994329444 * Figures[j].Angle ), Figures[j].begY * Math.Sin( 0.01745329251994329444 * Figures[j].Angle ) );
                }
                else
                {
                    result = this.LineRoundPoint( kpre, bpre, Figures[j].Radius, Figures[j].begX, Figures[j].begY );
                }
                // Only the two angles are kept; when the line misses the circle, these are the
                // angles of the placeholder zero points.
                deltastart = result[5];
                deltaend = result[6];
            }
            else
            {
                // Otherwise the previous figure is another arc, and its circle is intersected with
                // figure j's. Figure j is passed first, so result[5] and result[6] are angles
                // around figure j's own centre; the neighbour's centre follows the same polar
                // rule.
                double[] result;
                if (Figures[j].bPolar)
                {
                    result = this.RoundRoundPoint( Figures[j].begY * Math.Cos( 0.017453292519943295 * Figures[j].Angle ), Figures[j].begY * Math.Sin( (0.017453292519943295 * Figures[j].Angle) ), Figures[j].Radius, Figures[predish].bPolar ? (Figures[predish].begY * Math.Cos( 0.017453292519943295 * Figures[predish].Angle )) : Figures[predish].begX, Figures[predish].bPolar ? (Figures[predish].begY * Math.Sin( 0.017453292519943295 * Figures[predish].Angle )) : Figures[predish].begY, Figures[predish].Radius );
                }
                else
                {
                    result = this.RoundRoundPoint( Figures[j].begX, Figures[j].begY, Figures[j].Radius, Figures[predish].bPolar ? (Figures[predish].begY * Math.Cos(0.01745329251994329444 * Figures[predish].Angle)) : Figures[predish].begX, Figures[predish].bPolar ? (Figures[predish].begY * Math.Sin(0.01745329251994329444 * Figures[predish].Angle)) : Figures[predish].begY, Figures[predish].Radius);
                }
                deltastart = result[5];
                deltaend = result[6];
            }

            // The next figure is handled exactly like the previous one, filling deltastartnext and
            // deltaendnextend.
            if (Figures[nachish].bLineOrArc == false)
            {
                double[] result;
                double kpos;
                double kpostg = Figures[nachish].ArchAngle;
                if (kpostg == 90 || kpostg == 270 || kpostg == -270 || kpostg == -90)
                {
                    kpostg = kpostg + 0.0001;
                }
                kpos = Math.Tan(0.01745329251994329444 * kpostg);
                double bpos = Figures[nachish].ArchX - (kpos * Figures[nachish].ArchR);

                if (Figures[j].bPolar)
                {
                    result = this.LineRoundPoint(kpos, bpos, Figures[j].Radius, Figures[j].begY * Math.Cos(0.01745329251994329444 * Figures[j].Angle), Figures[j].begY * Math.Sin(0.01745329251994329444 * Figures[j].Angle));
                }
                else
                {
                    result = this.LineRoundPoint(kpos, bpos, Figures[j].Radius, Figures[j].begX, Figures[j].begY);
                }
                deltastartnext = result[5];
                deltaendnextend = result[6];
            }
            else
            {
                double[] result;
                if (Figures[j].bPolar)
                {
                    result = this.RoundRoundPoint(Figures[j].begY * Math.Cos(0.01745329251994329444 * Figures[j].Angle), Figures[j].begY * Math.Sin(0.01745329251994329444 * Figures[j].Angle), Figures[j].Radius, Figures[nachish].bPolar ? (Figures[nachish].begY * Math.Cos(0.01745329251994329444 * Figures[nachish].Angle)) : Figures[nachish].begX, Figures[nachish].bPolar ? (Figures[nachish].begY * Math.Sin(0.01745329251994329444 * Figures[nachish].Angle)) : Figures[nachish].begY, Figures[nachish].Radius);
                }
                else
                {
                    result = this.RoundRoundPoint(Figures[j].begX, Figures[j].begY, Figures[j].Radius, Figures[nachish].bPolar ? (Figures[nachish].begY * Math.Cos(0.01745329251994329444 * Figures[nachish].Angle)) : Figures[nachish].begX, Figures[nachish].bPolar ? (Figures[nachish].begY * Math.Sin(0.01745329251994329444 * Figures[nachish].Angle)) : Figures[nachish].begY, Figures[nachish].Radius);
                }
                deltastartnext = result[5];
                deltaendnextend = result[6];
            }


            // The start counts as matched when, rounded to one decimal, it equals any of the four
            // contact angles; for example, 53.13 and 53.08 both round to 53.1. A start of 0 is
            // never counted as matched.
            if ( ( ( Math.Round( startAngle, 1 ) == Math.Round( deltastartnext, 1 ) ) || ( Math.Round( startAngle, 1 ) == Math.Round( deltastart, 1 ) ) ) || ( ( Math.Round( startAngle, 1 ) == Math.Round( deltaendnextend, 1 ) ) || ( Math.Round( startAngle, 1 ) == Math.Round( deltaend, 1 ) ) ) )
            {
                if ( startAngle != 0 )
                {
                    startMatched = true;
                }
            }
            // Likewise for the end, where 360 is never counted as matched.
            if ( ( ( Math.Round( endAngle, 1 ) == Math.Round( deltastartnext, 1 ) ) || ( Math.Round( endAngle, 1 ) == Math.Round( deltastart, 1 ) ) ) || ( ( Math.Round( endAngle, 1 ) == Math.Round( deltaendnextend, 1 ) ) || ( Math.Round( endAngle, 1 ) == Math.Round( deltaend, 1 ) ) ) )
            {
                if ( endAngle != 360f )
                {
                    endMatched = true;
                }
            }

            // If either end fails to match, both are replaced: with more than one figure by the
            // best candidate arc, and for a lone figure by the full circle 0 to 360.
            if ( !endMatched || !startMatched )
            {
                double sa;
                double ea;
                if ( Figures.Length > 1 )
                {
                    this.AngleOptimizeFinder(Figures[j], deltastart, deltaend, deltastartnext, deltaendnextend, startAngle, endAngle, out sa, out ea);
                }
                else
                {
                    sa = 0;
                    ea = 360;
                }
                startAngle = sa;
                endAngle = ea;
            }

            // Results are written back as float, so the figure keeps only single precision.
            Figures[j].EndAngle = (float)endAngle;
            Figures[j].StartAngle = (float)startAngle;
        }

        /// <summary>
        /// Picks the arc between contact angles that best agrees with the current range
        /// StartAngle..EndAngle. (sa1, ea1) come from one neighbour and (sa2, ea2) from the other;
        /// each pair is first ordered so its start is not larger than its end.
        /// </summary>
        private void AngleOptimizeFinder(Coordinats figura, double sa1, double ea1, double sa2, double ea2, double StartAngle, double EndAngle, out double start_out, out double end_out)
        {
            List<duga> dugi = new List<duga>();

            start_out = 0;
            end_out = 0;

            double swap;
            if (sa1 > ea1)
            {
                swap = sa1;
                sa1 = ea1;
                ea1 = swap;
            }
            double swap2;
            if (sa2 > ea2)
            {
                swap2 = sa2;
                sa2 = ea2;
                ea2 = swap2;
            }

            // Each of the eight candidates runs from an angle of one neighbour to an angle of the
            // other, in both directions; pairs taken from the same neighbour are never formed.
            duga candidate = new duga();
            candidate.start = sa1;
            candidate.end = sa2;
            dugi.Add(candidate);
            candidate = new duga();
            candidate.start = sa1;
            candidate.end = ea2;
            dugi.Add(candidate);
            candidate = new duga();
            candidate.start = sa2;
            candidate.end = sa1;
            dugi.Add(candidate);
            candidate = new duga();
            candidate.start = sa2;
            candidate.end = ea1;
            dugi.Add(candidate);
            candidate = new duga();
            candidate.start = ea2;
            candidate.end = sa1;
            dugi.Add(candidate);
            candidate = new duga();
            candidate.start = ea2;
            candidate.end = ea1;
            dugi.Add(candidate);
            candidate = new duga();
            candidate.start = ea1;
            candidate.end = sa2;
            dugi.Add(candidate);
            candidate = new duga();
            candidate.start = ea1;
            candidate.end = ea2;
            dugi.Add(candidate);

            // Candidates of zero length (start exactly equal to end) are dropped; i steps back
            // after each removal so the element shifted into position i is tested too.
            for (int i = 0; i < dugi.Count; i++)
            {
                if (dugi[i].start == dugi[i].end)
                {
                    dugi.Remove(dugi[i]);
                    i--;
                }
            }

            // bestOverlap and deltanalosh hold the overlap length and coverage percent of the best
            // candidate so far. If no candidate passes the test below, start_out and end_out stay
            // 0.
            double bestOverlap = 0;
            duga currentArc = new duga();
            currentArc.start = StartAngle;
            currentArc.end = EndAngle;
            duga cc_res = new duga();
            double deltanalosh = 0;

            foreach (duga i_outer in dugi)
            {
                // Fields are assigned through the foreach variable, so duga must be a reference
                // type. CmpDugs therefore normalises and fills the candidate itself and returns
                // it, making cc_res and i_outer the same object, and its first call also
                // normalises currentArc in place.
                cc_res = CmpDugs(i_outer, currentArc);
                // dugalen is the candidate's length going upward, passing through 360 when needed;
                // from 300 to 30 it gives 60 + 30 = 90.
                if (cc_res.start < cc_res.end)
                {
                    i_outer.dugalen = cc_res.end - cc_res.start;
                }
                else
                {
                    i_outer.dugalen = (360 - cc_res.start) + cc_res.end;
                }
                // Coverage is the percentage of the candidate's length that overlaps the current
                // range.
                i_outer.dlina_nalosh_percent = i_outer.reslen * 100 / i_outer.dugalen;
                // A candidate wins if its coverage is at least the best so far and its overlap
                // exceeds half the best overlap, or if its overlap beats the best and exceeds 80
                // percent of its own length. Both records start at 0, so the first candidate with
                // any overlap passes.
                if (((cc_res.dlina_nalosh_percent >= deltanalosh) & (cc_res.reslen > (bestOverlap / 2))) | ((cc_res.reslen > bestOverlap) & (cc_res.reslen > (cc_res.dugalen * 0.8))))
                {
                    bestOverlap = cc_res.reslen;
                    deltanalosh = i_outer.dlina_nalosh_percent;
                    start_out = cc_res.start;
                    end_out = cc_res.end;
                }
            }
        }

        /// <summary>
        /// Tests whether segment A (ax1, ay1)–(ax2, ay2) crosses segment B (bx1, by1)–(bx2, by2).
        /// v1 and v2 are cross products giving the side of line B on which each end of A lies, and
        /// v3 and v4 do the same for B against line A.
        /// </summary>
        public bool Intersection( double ax1, double ay1, double ax2, double ay2, double bx1, double by1, double bx2, double by2 )
        {

            double v1 = ( bx2 - bx1 ) * ( ay1 - by1 ) - ( by2 - by1 ) * ( ax1 - bx1 );
            double v2 = ( bx2 - bx1 ) * ( ay2 - by1 ) - ( by2 - by1 ) * ( ax2 - bx1 );
            double v3 = ( ax2 - ax1 ) * ( by1 - ay1 ) - ( ay2 - ay1 ) * ( bx1 - ax1 );
            double v4 = ( ax2 - ax1 ) * ( by2 - ay1 ) - ( ay2 - ay1 ) * ( bx2 - ax1 );

            // The segments cross only if each one's ends lie strictly on opposite sides of the
            // other's line, so touching at an end or collinear overlap returns false. Example:
            // (0,0)–(2,2) against (0,2)–(2,0) gives v1 = −4, v2 = 4, v3 = 4 and v4 = −4, hence
            // true.
            bool inter = v1 * v2 < 0 && v3 * v4 < 0;
            return inter;

        }

        /// <summary>
        /// Measures how much of arc duga_dop overlaps arc duga_main, both running upward in degrees
        /// from start to end, and stores the result in duga_dop.reslen. Both arguments have their
        /// angles rewritten in place, and duga_dop itself is returned.
        /// </summary>
        private duga CmpDugs(duga duga_dop, duga duga_main )
        {

            // A single added 360 brings negative angles from −360 up to 0 into range.
            if ( duga_dop.start < 0 )
            {
                duga_dop.start = duga_dop.start + 360;
            }
            if ( duga_dop.end < 0 )
            {
                duga_dop.end = duga_dop.end + 360;
            }
            if ( duga_main.start < 0 )
            {
                duga_main.start = duga_main.start + 360;
            }
            if ( duga_main.end < 0 )
            {
                duga_main.end = duga_main.end + 360;
            }
            // The modulo is skipped for an arc spanning exactly 360 or ending on a multiple of
            // 360, so a full circle 0..360 or an end at 360 survives instead of collapsing to 0.
            if ( !( (Math.Abs( (duga_dop.end - duga_dop.start) ) == 360) || ( duga_dop.end % 360 ) == 0 ) )
            {
                duga_dop.start = duga_dop.start % 360;
                duga_dop.end = duga_dop.end % 360;
            }
            if ( !( ( Math.Abs( ( duga_main.end - duga_main.start ) ) == 360 ) || ( duga_main.end % 360) == 0 ) )
            {
                duga_main.start = duga_main.start % 360;
                duga_main.end = duga_main.end % 360;
            }

            duga_dop.reslen = 0;
            // Three layouts follow: duga_dop wraps past 360 (its start is not below its end),
            // duga_main wraps, or neither does. Within each layout the tests run in order, and the
            // last one that matches sets reslen.
            if ( duga_dop.start >= duga_dop.end )
            {
                if ( duga_main.end > duga_main.start )
                {
                    if ((duga_dop.start >= duga_main.end) & (duga_dop.end >= duga_main.start) & (duga_dop.end <= duga_main.end))
                    {
                        duga_dop.reslen = duga_dop.end - duga_main.start;
                    }
                    if ((duga_dop.start >= duga_main.end) & (duga_dop.end <= duga_main.start))
                    {
                        duga_dop.reslen = 0;
                    }
                    if ((duga_dop.start >= duga_main.end) & (duga_dop.end >= duga_main.end))
                    {
                        duga_dop.reslen = duga_main.end - duga_main.start;
                    }
                    if ((duga_dop.start >= duga_main.start) & (duga_dop.start <= duga_main.end) & (duga_dop.end <= duga_main.start))
                    {
                        duga_dop.reslen = duga_main.end - duga_dop.start;
                    }
                    if ((duga_dop.start <= duga_main.start) & (duga_dop.end <= duga_main.start))
                    {
                        duga_dop.reslen = duga_main.end - duga_main.start;
                    }
                    if ((duga_dop.start >= duga_main.start) & (duga_dop.start <= duga_main.end) & (duga_dop.end >= duga_main.start) & (duga_dop.end <= duga_main.end))
                    {
                        duga_dop.reslen = (duga_main.end - duga_dop.start) + (duga_dop.end - duga_main.start);
                    }
                }
                else
                {
                    // When both arcs wrap, they share the span through 0; for example, dop 300→30
                    // and main 320→20 give (360 − 320) + 20 = 60.
                    duga_dop.reslen = (360 - Math.Max(duga_main.start, duga_dop.start)) + Math.Min(duga_main.end, duga_dop.end);
                }
            }
            else if ( duga_main.start >= duga_main.end )
            {
                if ((duga_dop.start >= duga_main.end) & (duga_dop.end <= duga_main.start))
                {
                    duga_dop.reslen = 0;
                }
                if ((duga_dop.end >= duga_main.start) & (duga_dop.start >= duga_main.end) & (duga_dop.start <= duga_main.start))
                {
                    duga_dop.reslen = duga_dop.end - duga_main.start;
                }
                if ((duga_dop.start <= duga_main.end) & (duga_dop.end >= duga_main.end) & (duga_dop.end <= duga_main.start))
                {
                    duga_dop.reslen = duga_main.end - duga_dop.start;
                }
                if ((duga_dop.end <= duga_main.end))
                {
                    duga_dop.reslen = duga_dop.end - duga_dop.start;
                }
                if ((duga_dop.start >= duga_main.start))
                {
                    duga_dop.reslen = duga_dop.end - duga_dop.start;
                }
                if ((duga_dop.start <= duga_main.end) & (duga_dop.end >= duga_main.start))
                {
                    duga_dop.reslen = (duga_main.end - duga_dop.start) + (duga_dop.end - duga_main.start);
                }

            }
            else
            {
                // Neither arc wraps here; for example, dop 10→50 and main 30→90 match only the
                // third test, giving 50 − 30 = 20.
                if ((duga_dop.start >= duga_main.end))
                {
                    duga_dop.reslen = 0;
                }
                if ((duga_dop.end <= duga_main.start))
                {
                    duga_dop.reslen = 0;
                }
                if ((duga_dop.end <= duga_main.end) & (duga_dop.end >= duga_main.start) & (duga_dop.start <= duga_main.start))
                {
                    duga_dop.reslen = duga_dop.end - duga_main.start;
                }
                if ((duga_dop.start >= duga_main.start) & (duga_dop.start <= duga_main.end) & (duga_dop.end >= duga_main.end))
                {
                    duga_dop.reslen = duga_main.end - duga_dop.start;
                }
                if ((duga_dop.start <= duga_main.start) & (duga_dop.end >= duga_main.end))
                {
                    duga_dop.reslen = duga_main.end - duga_main.start;
                }
                if ((duga_dop.end <= duga_main.end) & (duga_dop.start >= duga_main.start))
                {
                    duga_dop.reslen = duga_dop.end - duga_dop.start;
                }
            }
            return duga_dop;
        }

        /// <summary>
        /// Intersects the lines through (begXout, begYout) of figures jb and jf at their Angle in
        /// degrees. Equal slopes are nudged by 1e-4 to avoid division by zero, which gives a very
        /// distant point for parallel edges. The float arithmetic here limits precision for steep
        /// angles.
        /// </summary>
        public PointF LineLinePeresechenieIn( Coordinats[] zone, int jb, int jf )
        {
            // Each line is written as y = k·x + b, where k is the tangent of Angle converted from
            // degrees to radians and b makes the line pass through the figure's point.
            float kb = (float)Math.Tan(zone[jb].Angle * 0.017453292519943295);
            float bb = zone[jb].begYout - (float)Math.Tan(zone[jb].Angle * 0.017453292519943295) * zone[jb].begXout;
            float kf = (float)Math.Tan(zone[jf].Angle * 0.017453292519943295);
            float bf = zone[jf].begYout - (float)Math.Tan(zone[jf].Angle * 0.017453292519943295) * zone[jf].begXout;
            PointF res = new PointF();
            if ( kf == kb )
            {
                kb = kb + 0.0001f;
            }

            // Setting kb·x + bb equal to kf·x + bf gives this x; y then follows from line jb.
            res.X = (bb - bf) / (kf - kb);
            res.Y = kb * res.X + bb;
            return res;
        }

        /// <summary>
        /// Same as LineLinePeresechenieIn but through the begXin/begYin points.
        /// </summary>
        public PointF LineLinePeresechenieOut( Coordinats[] zone, int jb, int jf )
        {
            float kb = (float)Math.Tan(zone[jb].Angle * 0.017453292519943295);
            float bb = zone[jb].begYin - (float)Math.Tan(zone[jb].Angle * 0.017453292519943295) * zone[jb].begXin;
            float kf = (float)Math.Tan(zone[jf].Angle * 0.017453292519943295);
            float bf = zone[jf].begYin - (float)Math.Tan(zone[jf].Angle * 0.017453292519943295) * zone[jf].begXin;
            PointF res = new PointF();
            if ( kf == kb )
            {
                kb = kb + 0.0001f;
            }

            // Same solution as above, using the lines through the inner points.
            res.X = (bb - bf) / (kf - kb);
            res.Y = kb * res.X + bb;
            return res;
        }


        /// <summary>
        /// Mixes the two point sets: line jb passes through (begXin, begYin) of its figure, while
        /// line jf passes through (begX, begY). Example: jb at Angle 0 through (0, 2) and jf at
        /// Angle 45 through (0, 0) meet at (2, 2).
        /// </summary>
        public PointF LineLinePeresechenieOutKontur( Coordinats[] zone, int jb, int jf )
        {
            float kb = (float)Math.Tan(zone[jb].Angle * 0.017453292519943295);
            float bb = zone[jb].begYin - (float)Math.Tan(zone[jb].Angle * 0.017453292519943295) * zone[jb].begXin;
            float kf = (float)Math.Tan(zone[jf].Angle * 0.017453292519943295);
            float bf = zone[jf].begY - (float)Math.Tan(zone[jf].Angle * 0.017453292519943295) * zone[jf].begX;
            PointF res = new PointF();
            if ( kf == kb )
            {
                kb = kb + 0.0001f;
            }

            res.X = (bb - bf) / (kf - kb);
            res.Y = kb * res.X + bb;
            return res;
        }


    }


}
