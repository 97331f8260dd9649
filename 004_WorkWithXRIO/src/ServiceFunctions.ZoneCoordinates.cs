/*
 * Turns the figures of a zone into point lists for plotting. CalculateZoneCoordinats edits each
 * figure of Z.FI in place and branches on its name. For GENERICSHAPE it turns polar lines into
 * x,y, cuts arcs into 5-degree chords, closes NONTRIPPING figures with a wide sector or an extra
 * line, and joins each line's end to the next line's start where they cross, the last line
 * wrapping to the first. MHOSHAPE becomes a 72-point circle and LENSTOMATOSHAPE two arcs plus a
 * 72-point ellipse, each with outer and inner points delta away. Some inputs are copied into the
 * Arch fields before the geometry overwrites the fields they came from, and ContinueLine
 * separately pushes one end of a line out to +M or -M.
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
        /// For cases 1 to 4 from HowPart, returns Line with one end moved along the line itself to
        /// x = +M or x = -M: the start (begX, begY) when Next is true, the end (endX, endY) when it
        /// is false. The line is taken as y = slope * x + intercept through the start point, slope
        /// being tan(Angle) after the degrees-to-radians factor. The sign of M depends on the case
        /// and on Incide, and the other end is left as it was.
        /// </summary>
        private Coordinats ContinueLine(Coordinats Line, int M, bool Next)
        {
            // Only the results 1, 2, 3, 4 and 9 from HowPart are handled; any other value falls to
            // default, which shows an error dialog and returns Line unchanged.
            switch (this.HowPart(Line.Angle))
            {
                case 1:
                    {
                        float slope = (float)Math.Tan(Line.Angle * 0.017453292519943295);
                        // The intercept is taken from the start point before either end is moved.
                        // Example: Angle 45 and start (0, 1) give slope 1 and intercept 1, so with
                        // M = 100 the moved point is (100, 101) for +M or (-100, -99) for -M.
                        float intercept = Line.begY - ((float)Math.Tan(Line.Angle * 0.017453292519943295)) * Line.begX;

                        // Case 1: Incide false sends the moved point to x = +M and Incide true to
                        // x = -M, the same rule for the start (Next) and for the end.
                        if (Next)
                        {
                            if (!Line.Incide)
                            {
                                Line.begX = M;
                                Line.begY = (slope * Line.begX) + intercept;
                            }
                            else
                            {
                                Line.begX = -M;
                                Line.begY = (slope * Line.begX) + intercept;
                            }
                        }
                        else if (!Line.Incide)
                        {
                            Line.endX = M;
                            Line.endY = (slope * Line.endX) + intercept;
                        }
                        else
                        {
                            Line.endX = -M;
                            Line.endY = (slope * Line.endX) + intercept;
                        }
                        return Line;
                    }
                case 2:
                    {
                        float slope = (float)Math.Tan(Line.Angle * 0.017453292519943295);
                        float intercept = Line.begY - ((float)Math.Tan(Line.Angle * 0.017453292519943295)) * Line.begX;
                        // Case 2: with Next, the start goes to x = -M whichever way Incide is set;
                        // without Next, Incide true sends the end to +M and false to -M, the
                        // reverse of case 1.
                        if (Next)
                        {
                            if (!Line.Incide)
                            {
                                Line.begX = -M;
                                Line.begY = (slope * Line.begX) + intercept;
                                return Line;
                            }
                            Line.begX = -M;
                            Line.begY = (slope * Line.begX) + intercept;
                            return Line;
                        }
                        if (Line.Incide)
                        {
                            Line.endX = M;
                            Line.endY = (slope * Line.endX) + intercept;
                            return Line;
                        }
                        Line.endX = -M;
                        Line.endY = (slope * Line.endX) + intercept;
                        return Line;
                    }
                case 3:
                    {
                        float slope = (float)Math.Tan(Line.Angle * 0.017453292519943295);
                        float intercept = Line.begY - ((float)Math.Tan(Line.Angle * 0.017453292519943295)) * Line.begX;
                        // Case 3: with Next, the start goes to x = +M whichever way Incide is set;
                        // without Next, Incide true sends the end to +M and false to -M.
                        if (Next)
                        {
                            if (Line.Incide)
                            {
                                Line.begX = M;
                                Line.begY = (slope * Line.begX) + intercept;
                                return Line;
                            }
                            Line.begX = M;
                            Line.begY = (slope * Line.begX) + intercept;
                            return Line;
                        }
                        if (Line.Incide)
                        {
                            Line.endX = M;
                            Line.endY = (slope * Line.endX) + intercept;
                            return Line;
                        }
                        Line.endX = -M;
                        Line.endY = (slope * Line.endX) + intercept;
                        return Line;
                    }
                case 4:
                    {
                        float slope = (float)Math.Tan(Line.Angle * 0.017453292519943295);
                        float intercept = Line.begY - ((float)Math.Tan(Line.Angle * 0.017453292519943295)) * Line.begX;
                        // Case 4: for the end, Incide false gives +M and true gives -M; for the
                        // start it is the other way round, Incide true gives +M and false gives
                        // -M.
                        if (!Next)
                        {
                            if (!Line.Incide)
                            {
                                Line.endX = M;
                                Line.endY = (slope * Line.endX) + intercept;
                                return Line;
                            }
                            Line.endX = -M;
                            Line.endY = (slope * Line.endX) + intercept;
                            return Line;
                        }
                        if (Line.Incide)
                        {
                            Line.begX = M;
                            Line.begY = (slope * Line.begX) + intercept;
                            return Line;
                        }
                        Line.begX = -M;
                        Line.begY = (slope * Line.begX) + intercept;
                        return Line;
                    }
                // Case 9 has no slope to work with, so only begY (endY when Next is false) is
                // pushed to +M or -M, on the side the line points toward (endY compared with
                // begY). The x values stay as they are.
                case 9:
                    if (!Next)
                    {
                        Line.endY = (Line.endY > Line.begY) ? M : -M;
                        return Line;
                    }
                    if (Line.endY > Line.begY)
                    {
                        Line.begY = M;
                    }
                    else
                    {
                        Line.begY = -M;
                    }
                    return Line;

                default:
                    // The dialog is modal, so this waits for the user before Line comes back
                    // unchanged.
                    MessageBox.Show("Ошибка данных. \nНевозможно определить угол.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return Line;
            }
        }

        /// <summary>
        /// Fills in drawable coordinates for every non-null figure of Z and returns the same Z,
        /// edited in place. Each figure is handled by its NameOfFigure; an unknown name shows an
        /// error dialog and the loop moves on. A null Z or a null FI array comes back untouched,
        /// and null entries in FI are skipped.
        /// </summary>
        public ZoneInfo CalculateZoneCoordinats(ZoneInfo Z)
        {
            // These locals live across all figures, so slope and intercept keep their last values
            // from one line, or one figure, to the next until they are reassigned; the lens branch
            // also reuses slope as a distance and keeps startAngle and endAngle in radians.
            float pointX = 0f;
            float pointY = 0f;
            float radius = 0f;
            float centerX = 0f;
            float centerY = 0f;
            float slope = 0f;
            float intercept = 0f;
            float nextSlope = 0f;
            float nextIntercept = 0f;
            double angle = 0.0;
            double startAngle = 0.0;
            double endAngle = 0.0;


            if ((Z != null) && (Z.FI != null))
            {

                for (int i = 0; i < Z.FI.Length; i++)
                {
                    if (Z.FI[i] != null)
                    {
                        // The name must match exactly, in upper case, for one of the three
                        // branches to run.
                        switch (Z.FI[i].NameOfFigure)
                        {
                            case "GENERICSHAPE":
                                {
                                    // First pass over the figure: keep the entered Angle, begX and
                                    // begY in ArchAngle, ArchR and ArchX, then turn polar lines
                                    // into Cartesian points. Arcs are left for the passes below.
                                    for (int point = 0; point < Z.FI[i].Info.Length; point++)
                                    {
                                        Z.FI[i].Info[point].ArchAngle = Z.FI[i].Info[point].Angle;
                                        Z.FI[i].Info[point].ArchR = Z.FI[i].Info[point].begX;
                                        Z.FI[i].Info[point].ArchX = Z.FI[i].Info[point].begY;

                                        if ((Z.FI[i].Info[point].bPolar) && (!Z.FI[i].Info[point].bLineOrArc))
                                        {
                                            // For a polar line begX holds the distance and begY
                                            // the angle in degrees. Example: begX 10 and begY 90
                                            // give begX about 0 and begY 10.
                                            double polarAngle = Z.FI[i].Info[point].begY;
                                            double polarRadius = Z.FI[i].Info[point].begX;
                                            Z.FI[i].Info[point].begX = (float)polarRadius * (float)Math.Cos((polarAngle * Math.PI) / 180.0);
                                            Z.FI[i].Info[point].begY = (float)polarRadius * (float)Math.Sin((polarAngle * Math.PI) / 180.0);
                                        }
                                    }

                                    // AngleMaker is called for each arc only after the first pass
                                    // has turned every polar line of the figure into x,y.
                                    for (int point = 0; point < Z.FI[i].Info.Length; point++)
                                    {
                                        if (Z.FI[i].Info[point].bLineOrArc)
                                        {
                                            this.AngleMaker(Z.FI[i].Info, point);
                                        }
                                    }
                                    // A NONTRIPPING figure of one or two entries whose first and
                                    // last entries are lines is closed with one wide arc sector; a
                                    // NONTRIPPING figure of exactly three entries gets a fourth
                                    // line instead; other figures get neither.
                                    if ((((Z.FI[i].Type == "NONTRIPPING") && (Z.FI[i].Info.Length < 3)) && ((Z.FI[i].NameOfFigure == "GENERICSHAPE") && (!Z.FI[i].Info[0].bLineOrArc))) && (!Z.FI[i].Info[Z.FI[i].Info.Length - 1].bLineOrArc))
                                    {
                                        // naprav1 is the first line's direction. naprav2 starts as
                                        // its opposite, but it is replaced by the second line's
                                        // angle when there are two lines, and with one line the
                                        // sector angles are set directly further down.
                                        double naprav1 = Z.FI[i].Info[0].Angle;
                                        double naprav2 = naprav1 + 180.0;
                                        double defaultugol = 0.0;
                                        double oppositeUgol = 0.0;
                                        Coordinats[] sector = new Coordinats[1];
                                        int shift = 0;
                                        if (Z.FI[i].Info.Length == 2)
                                        {
                                            naprav2 = Z.FI[i].Info[1].Angle;
                                            // Before sorting, each line whose angle lies below 0
                                            // or above 180 has its Incide flag inverted; 0 and 180
                                            // themselves keep the flag.
                                            if ((Z.FI[i].Info[0].Angle < 0f) || (Z.FI[i].Info[0].Angle > 180f))
                                            {
                                                Z.FI[i].Info[0].Incide = !Z.FI[i].Info[0].Incide;
                                            }
                                            if ((Z.FI[i].Info[1].Angle < 0f) || (Z.FI[i].Info[1].Angle > 180f))
                                            {
                                                Z.FI[i].Info[1].Incide = !Z.FI[i].Info[1].Incide;
                                            }

                                            // After the directions are normalised and sorted so
                                            // that naprav1 <= naprav2, the flags decide which of
                                            // the four spans between the directions and their
                                            // opposites the sector covers. first and second follow
                                            // the sort, so each flag stays with its own line; when
                                            // the lines are listed the other way round, the sector
                                            // is walked back (Dir) so it still joins their ends.
                                            int first = 0;
                                            int second = 1;
                                            OptimizeUgols(ref naprav1);
                                            OptimizeUgols(ref naprav2);
                                            if (naprav2 < naprav1)
                                            {
                                                double temp = naprav2;
                                                naprav2 = naprav1;
                                                naprav1 = temp;
                                                first = 1;
                                                second = 0;
                                                sector[0].Dir = true;
                                            }
                                            // oppositeUgol and defaultugol are the directions
                                            // opposite naprav2 and naprav1, kept within 0 to 360
                                            // for inputs in that range: 120 gives 300, and 210
                                            // gives 30.
                                            if (naprav2 < 180.0)
                                            {
                                                oppositeUgol = naprav2 + 180.0;
                                            }
                                            else
                                            {
                                                oppositeUgol = naprav2 - 180.0;
                                            }
                                            if (naprav1 < 180.0)
                                            {
                                                defaultugol = naprav1 + 180.0;
                                            }
                                            else
                                            {
                                                defaultugol = naprav1 - 180.0;
                                            }

                                            // After OptimizeUgols, a direction above 180 inverts
                                            // its line's Incide flag once more, so a line whose
                                            // angle was above 180 both before and after ends with
                                            // the flag it came in with.
                                            if ((naprav2 % 360.0 > 180.0) && (naprav2 % 360.0 <= 360.0))
                                            {
                                                Z.FI[i].Info[second].Incide = !Z.FI[i].Info[second].Incide;
                                            }
                                            if ((naprav1 % 360.0 > 180.0) && (naprav1 % 360.0 <= 360.0))
                                            {
                                                Z.FI[i].Info[first].Incide = !Z.FI[i].Info[first].Incide;
                                            }

                                            // Example with directions 30 and 120 after sorting
                                            // (opposites 210 and 300): both flags set give 300 to
                                            // 30, only first's flag gives 120 to 30, only second's
                                            // flag gives 300 to 210, and neither gives 120 to 210.
                                            // The four tests exclude each other, so exactly one of
                                            // them applies.
                                            if ((Z.FI[i].Info[second].Incide) && (Z.FI[i].Info[first].Incide))
                                            {
                                                sector[0].StartAngle = (float)oppositeUgol;
                                                sector[0].EndAngle = (float)naprav1;
                                                shift = 0;
                                            }
                                            if ((!Z.FI[i].Info[second].Incide) && (Z.FI[i].Info[first].Incide))
                                            {
                                                sector[0].StartAngle = (float)naprav2;
                                                sector[0].EndAngle = (float)naprav1;
                                            }
                                            if ((Z.FI[i].Info[second].Incide) && (!Z.FI[i].Info[first].Incide))
                                            {
                                                sector[0].StartAngle = (float)oppositeUgol;
                                                sector[0].EndAngle = (float)defaultugol;
                                            }
                                            if ((!Z.FI[i].Info[second].Incide) && (!Z.FI[i].Info[first].Incide))
                                            {
                                                sector[0].StartAngle = (float)naprav2;
                                                sector[0].EndAngle = (float)defaultugol;
                                            }
                                        }
                                        // Both the one-line and two-line cases set napravlen and
                                        // build the sector as an arc (bLineOrArc true) of radius
                                        // 99999.
                                        Z.FI[i].napravlen = true;
                                        sector[0].Radius = 99999f;
                                        sector[0].bLineOrArc = true;
                                        // With one line the sector runs from the line's direction
                                        // to its opposite, a half-turn: Angle 30 gives StartAngle
                                        // 30 and EndAngle 210. naprav1 does not pass through
                                        // OptimizeUgols in this case, so the angle is used as
                                        // entered.
                                        if (Z.FI[i].Info.Length == 1)
                                        {
                                            sector[0].StartAngle = (float)naprav1;
                                            sector[0].EndAngle = Z.FI[i].Info[0].Angle + 180f;
                                        }
                                        // The sector goes to AddNormal with Info.Length as its
                                        // position, because shift is still 0 at this point.
                                        Z.FI[i].AddNormal(sector, Z.FI[i].Info.Length - shift);
                                    }
                                    else if ((Z.FI[i].Type == "NONTRIPPING") && (Z.FI[i].Info.Length == 3))
                                    {
                                        List<Coordinats> list = new List<Coordinats>();
                                        foreach (Coordinats item in Z.FI[i].Info)
                                        {
                                            list.Add(item);
                                        }
                                        // The new line starts at 100 times the middle entry's
                                        // begX; its begY is not set here.
                                        Coordinats line = new Coordinats
                                        {
                                            bLineOrArc = false,
                                            begX = list[1].begX * 100f
                                        };
                                        // Its direction is the middle entry's angle folded into 0
                                        // to 180: 250 becomes 70, and 70 stays 70. For 0, 180, 360
                                        // or values outside 0 to 360 neither test matches and
                                        // Angle keeps the value it has in a new Coordinats.
                                        if ((list[1].Angle > 180f) && (list[1].Angle < 360f))
                                        {
                                            line.Angle = (list[1].Angle + 180f) % 360f;
                                        }
                                        if ((list[1].Angle > 0f) && (list[1].Angle < 180f))
                                        {
                                            line.Angle = list[1].Angle;
                                        }
                                        list.Add(line);
                                        // Info is replaced with a new four-entry array holding the
                                        // three original entries in order and the new line last.
                                        Z.FI[i].Info = new Coordinats[list.Count];
                                        foreach (Coordinats entry in list)
                                        {
                                            int index = list.IndexOf(entry);
                                            Z.FI[i].Info[index] = entry;
                                        }
                                    }

                                    ////пересортировка окружностей на элементарные кривые
                                    for (int part = 0; part < Z.FI[i].Info.Length; part++)
                                    {
                                        // Each arc is swapped for chord points every 5 degrees,
                                        // and each line is joined to the next entry. Both steps
                                        // run in the same loop, so an arc turned into points at
                                        // index part is handled as a line straight away.
                                        if (Z.FI[i].Info[part].bLineOrArc)
                                        {
                                            angle = Z.FI[i].Info[part].Angle;
                                            radius = Z.FI[i].Info[part].Radius;
                                            startAngle = Z.FI[i].Info[part].StartAngle;
                                            endAngle = Z.FI[i].Info[part].EndAngle;
                                            // For a polar arc begY is the centre's distance from
                                            // the origin along Angle; for a Cartesian arc begX and
                                            // begY are the centre itself.
                                            float centerDistance = Z.FI[i].Info[part].begY;
                                            Z.FI[i].Info[part].ArchAngle = Z.FI[i].Info[part].Angle;
                                            Z.FI[i].Info[part].ArchR = Z.FI[i].Info[part].begX;
                                            Z.FI[i].Info[part].ArchX = Z.FI[i].Info[part].begY;


                                            // An arc that passes 0 degrees is unwrapped:
                                            // StartAngle 350 and EndAngle 20 become a 30-degree
                                            // span from 350 to 380.
                                            if (endAngle < startAngle)
                                            {
                                                endAngle += 360.0;
                                            }

                                            // One point per 5 degrees, rounded to the nearest
                                            // count: a 30-degree span gives 6 points and a span
                                            // under 2.5 degrees gives none. Math.Round rounds
                                            // halves to even here, so 12.5 degrees (2.5 steps)
                                            // gives 2.
                                            Coordinats[] segments = new Coordinats[(int)Math.Round(Math.Abs(endAngle - startAngle) / 5.0, 0)];

                                            float arcCenterX;
                                            float arcCenterY;

                                            if (Z.FI[i].Info[part].bPolar)
                                            {
                                                arcCenterX = (float)(centerDistance * Math.Cos(angle * 0.017453292519943295));
                                                arcCenterY = (float)(centerDistance * Math.Sin(angle * 0.017453292519943295));
                                            }
                                            else
                                            {
                                                arcCenterX = Z.FI[i].Info[part].begX;
                                                arcCenterY = Z.FI[i].Info[part].begY;
                                            }

                                            // Points are placed at startAngle, startAngle + 5 and
                                            // so on, so with a span that is a multiple of 5 the
                                            // last point is 5 degrees short of endAngle. Each
                                            // point's Angle is its own angle minus 87.5, which as
                                            // a line direction equals the chord to the next point
                                            // (90 plus half a 5-degree step from the radius).
                                            // Example: the point at 0 degrees gets Angle -87.5,
                                            // the direction of the chord to the point at 5
                                            // degrees.
                                            if (!Z.FI[i].Info[part].Dir)
                                            {
                                                for (int step = 0; step < segments.Length; step++)
                                                {
                                                    segments[step].ArchR = segments[step].begX = arcCenterX + ((float)(radius * Math.Cos(0.017453292519943295 * (startAngle + (step * 5)))));
                                                    segments[step].ArchX = segments[step].begY = arcCenterY + ((float)(radius * Math.Sin(0.017453292519943295 * (startAngle + (step * 5)))));
                                                    segments[step].ArchAngle = segments[step].Angle = (float)(startAngle + (step * 5) - 87.5);
                                                }
                                            }
                                            else
                                            {
                                                // With Dir set, the points run backwards from
                                                // endAngle, and the chord to the next point lies at
                                                // the point's angle minus 92.5.
                                                for (int step = 0; step < segments.Length; step++)
                                                {
                                                    segments[step].ArchR = segments[step].begX = arcCenterX + ((float)(radius * Math.Cos(0.017453292519943295 * (endAngle - (step * 5)))));
                                                    segments[step].ArchX = segments[step].begY = arcCenterY + ((float)(radius * Math.Sin(0.017453292519943295 * (endAngle - (step * 5)))));
                                                    segments[step].ArchAngle = segments[step].Angle = (float)(endAngle - (step * 5) - 92.5);
                                                }
                                            }
                                            // An arc too short for one point stays an arc and is
                                            // skipped by the line step below. Otherwise the points
                                            // go to Add with the arc's index, and the entry at
                                            // that index is then marked as a line.
                                            if (segments.Length != 0)
                                            {
                                                Z.FI[i].Add(segments, part);
                                                Z.FI[i].Info[part].bLineOrArc = false;
                                            }
                                        }
                                        if (!Z.FI[i].Info[part].bLineOrArc)
                                        {
                                            // A vertical line has no finite slope. Its angle is
                                            // nudged by 0.0001 so that later tan calls stay finite;
                                            // the nudge ends the exact CmpLineUgols match, so the
                                            // corner below asks the flag taken before it, and the
                                            // next line's angle is compared rounded, so the first
                                            // line, already nudged, is still vertical for the last
                                            // corner. slope and intercept are not updated in that
                                            // case.
                                            bool vertical = CmpLineUgols(Z.FI[i].Info[part].Angle, 90.0);
                                            if (vertical)
                                            {
                                                Z.FI[i].Info[part].Angle += 0.0001f;
                                            }
                                            else
                                            {
                                                // Slopes and intercepts within 0.001 of zero are set
                                                // to exactly 0, so two nearly horizontal lines count
                                                // as parallel in the slope test below.
                                                slope = (float)Math.Tan(Z.FI[i].Info[part].Angle * 0.017453292519943295);
                                                if ((slope < 0.001) & (slope > -0.001))
                                                {
                                                    slope = 0f;
                                                }
                                                intercept = Z.FI[i].Info[part].begY - ((float)Math.Tan(Z.FI[i].Info[part].Angle * 0.017453292519943295)) * Z.FI[i].Info[part].begX;
                                                if ((intercept < 0.001) & (intercept > -0.001))
                                                {
                                                    intercept = 0f;
                                                }
                                            }
                                            // The neighbour index wraps with the modulo, so the
                                            // last entry is joined to Info[0] and the figure
                                            // closes; nothing is joined when the next entry is
                                            // still an arc. Each corner is written to this entry's
                                            // end and the next entry's start, and because the
                                            // point lies on the next line, that line's intercept
                                            // on the following pass stays the same apart from
                                            // rounding.
                                            if (!Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].bLineOrArc)
                                            {
                                                if (vertical)
                                                {
                                                    if (CmpLineUgols(Math.Round(Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].Angle, 3), 90.0))
                                                    {
                                                        // Two vertical lines at different x cannot meet, so
                                                        // an error dialog is shown and, once it returns OK,
                                                        // Application.Exit is called; the loop then carries
                                                        // on. With equal x nothing is written for this
                                                        // corner.
                                                        if ((Z.FI[i].Info[part].begX != Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].begX) && (MessageBox.Show("Недопустимые значения параметров", "Ошибка данных", MessageBoxButtons.OK, MessageBoxIcon.Hand) == DialogResult.OK))
                                                        {
                                                            Application.Exit();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // This line is vertical at x = begX, so the corner
                                                        // is that x taken on the next line: begX 2 with a
                                                        // next line of y = 3x + 1 gives (2, 7).
                                                        nextSlope = (float)Math.Tan(Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].Angle * 0.017453292519943295);
                                                        if ((nextSlope < 0.001) & (nextSlope > -0.001))
                                                        {
                                                            nextSlope = 0f;
                                                        }
                                                        nextIntercept = Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].begY - ((float)Math.Tan(Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].Angle * 0.017453292519943295)) * Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].begX;
                                                        if ((nextIntercept < 0.001) & (nextIntercept > -0.001))
                                                        {
                                                            nextIntercept = 0f;
                                                        }
                                                        Z.FI[i].Info[part].endX = Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].begX = Z.FI[i].Info[part].begX;
                                                        Z.FI[i].Info[part].endY = Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].begY = (nextSlope * Z.FI[i].Info[part].begX) + nextIntercept;
                                                    }
                                                }
                                                else if (!CmpLineUgols(Math.Round(Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].Angle, 3), 90.0))
                                                {
                                                    // Neither line is vertical, so the corner solves
                                                    // slope * x + intercept = nextSlope * x +
                                                    // nextIntercept.
                                                    nextSlope = (float)Math.Tan(Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].Angle * 0.017453292519943295);
                                                    if ((nextSlope < 0.001) & (nextSlope > -0.001))
                                                    {
                                                        nextSlope = 0f;
                                                    }
                                                    nextIntercept = Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].begY - ((float)Math.Tan(Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].Angle * 0.017453292519943295)) * Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].begX;
                                                    if ((nextIntercept < 0.001) & (nextIntercept > -0.001))
                                                    {
                                                        nextIntercept = 0f;
                                                    }
                                                    if ((slope - nextSlope) != 0f)
                                                    {
                                                        // Example: y = x and y = -x + 4 give x = (4 - 0) /
                                                        // (1 - (-1)) = 2, and then y = -2 + 4 = 2.
                                                        Z.FI[i].Info[part].endX = Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].begX = (nextIntercept - intercept) / (slope - nextSlope);
                                                        Z.FI[i].Info[part].endY = Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].begY = (nextSlope * ((nextIntercept - intercept) / (slope - nextSlope))) + nextIntercept;
                                                    }
                                                    else
                                                    {
                                                        // Parallel lines, including two snapped to slope 0,
                                                        // are cut off at x = MaxCoordinate, with y taken on
                                                        // the next line.
                                                        Z.FI[i].Info[part].endX = Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].begX = this.MaxCoordinate;
                                                        Z.FI[i].Info[part].endY = Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].begY = (nextSlope * Z.FI[i].Info[part].endX) + nextIntercept;
                                                    }
                                                }
                                                else
                                                {
                                                    // The next line is vertical, so the corner keeps
                                                    // that line's x and takes y on this line; the next
                                                    // entry's begX is not changed.
                                                    Z.FI[i].Info[part].endX = Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].begX;
                                                    Z.FI[i].Info[part].endY = Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].begY = (slope * Z.FI[i].Info[(part + 1) % Z.FI[i].Info.Length].begX) + intercept;
                                                }
                                            }
                                        }
                                    }
                                    // continue moves straight on to the next figure.
                                    continue;
                                }
                            case "MHOSHAPE":
                                {
                                    // Angles are reduced modulo 360 unless they are an exact
                                    // multiple of it, so 400 becomes 40 while 360 stays 360. A
                                    // negative angle such as -30 stays negative, because the C#
                                    // remainder keeps the sign of the dividend.
                                    for (int point = 0; point < Z.FI[i].Info.Length; point++)
                                    {
                                        if (Z.FI[i].Info[point].Angle % 360f != 0f)
                                        {
                                            Z.FI[i].Info[point].Angle %= 360f;
                                        }
                                    }
                                    // Only entry 0 is read: begX as avZone, begY as offset and
                                    // Angle as the direction. Any further entries are dropped when
                                    // Info is replaced below.
                                    float avZone = pointX = Z.FI[i].Info[0].begX;
                                    float offset = pointY = Z.FI[i].Info[0].begY;
                                    angle = Z.FI[i].Info[0].Angle;
                                    float delta = (float)Z.FI[i].delta;
                                    // The circle's diameter is avZone + |offset|. Example: avZone
                                    // 10, offset 2 and angle 90 give radius 6, with the centre 4
                                    // along the angle at (0, 4).
                                    radius = (pointX + Math.Abs(pointY)) / 2f;
                                    // The centre lies radius - |offset| along the angle.
                                    pointY = radius - Math.Abs(pointY);
                                    pointX = (float)(pointY * Math.Cos(angle * 0.017453292519943295));
                                    pointY = (float)(pointY * Math.Sin(angle * 0.017453292519943295));
                                    // ArchX and ArchY get the centre moved left and up by the
                                    // radius, which is the corner of the circle's bounding square:
                                    // (-6, 10) in the example.
                                    pointX -= radius;
                                    pointY += radius;
                                    // 72 entries, one per 5 degrees, replace the old Info; the two
                                    // loops below fill exactly the indexes 0 to 71.
                                    Z.FI[i].Info = new Coordinats[72];
                                    Z.FI[i].Info[0].ArchX = pointX;
                                    Z.FI[i].Info[0].ArchY = pointY;
                                    Z.FI[i].Info[0].ArchR = radius;
                                    Z.FI[i].Info[0].ArchAngle = (float)angle;
                                    Z.FI[i].Info[0].ArchAvzone = avZone;
                                    Z.FI[i].Info[0].Archoffset = offset;
                                    Z.FI[i].delta = delta;
                                    // Through shiftX and -shiftY, the plotted circle is centred at
                                    // ((radius - offset) * cos angle, (radius - offset) * sin
                                    // angle). In the example shiftX is about 0 and shiftY is -4,
                                    // which gives the centre (0, 4).
                                    float shiftX = -(float)(Math.Cos(angle * 0.017453292519943295) * (offset - radius));
                                    float shiftY = (float)(Math.Sin(angle * 0.017453292519943295) * (offset - radius));
                                    float circleRadius = Z.FI[i].Info[0].ArchR;
                                    float band = delta;
                                    int degree = 0;
                                    int index = 0;
                                    while (degree < 360)
                                    {
                                        Z.FI[i].Info[index].begX = ((float)(circleRadius * Math.Cos(degree * 0.017453292519943295))) + shiftX;
                                        Z.FI[i].Info[index].begY = ((float)(circleRadius * Math.Sin(degree * 0.017453292519943295))) - shiftY;
                                        degree += 5;
                                        index++;
                                    }
                                    // Each direction also gets an outer point at radius + delta
                                    // (begXout, begYout) and an inner one at radius - delta
                                    // (begXin, begYin), on the same ray from the same centre.
                                    int bandDegree = 0;
                                    int bandIndex = 0;
                                    while (bandDegree < 360)
                                    {
                                        Z.FI[i].Info[bandIndex].begXout = shiftX + ((band + circleRadius) * ((float)Math.Cos(bandDegree * 0.017453292519943295)));
                                        Z.FI[i].Info[bandIndex].begYout = -shiftY + ((band + circleRadius) * ((float)Math.Sin(bandDegree * 0.017453292519943295)));
                                        Z.FI[i].Info[bandIndex].begXin = shiftX + ((-band + circleRadius) * ((float)Math.Cos(bandDegree * 0.017453292519943295)));
                                        Z.FI[i].Info[bandIndex].begYin = -shiftY + ((-band + circleRadius) * ((float)Math.Sin(bandDegree * 0.017453292519943295)));
                                        // The inner point lies |delta| from the circle point on
                                        // the same ray, so this test moves it to the centre when
                                        // |delta| exceeds the radius. With radius 6 and delta 8 it
                                        // would otherwise land 2 past the centre, on the opposite
                                        // side.
                                        if (Math.Sqrt(Math.Pow((double)(Z.FI[i].Info[bandIndex].begXin - Z.FI[i].Info[bandIndex].begX), 2.0) + Math.Pow((double)(Z.FI[i].Info[bandIndex].begYin - Z.FI[i].Info[bandIndex].begY), 2.0)) > circleRadius)
                                        {
                                            Z.FI[i].Info[bandIndex].begXin = shiftX;
                                            Z.FI[i].Info[bandIndex].begYin = -shiftY;
                                        }
                                        bandDegree += 5;
                                        bandIndex++;
                                    }
                                    continue;
                                }
                            case "LENSTOMATOSHAPE":
                                {
                                    // Entry 0 carries the inputs: begX as avZone, begY as offset,
                                    // Radius as the width and Angle as the direction. They are
                                    // copied into the Arch fields before Radius is overwritten
                                    // below.
                                    Z.FI[i].Info[0].ArchAngle = Z.FI[i].Info[0].Angle;
                                    Z.FI[i].Info[0].ArchAvzone = Z.FI[i].Info[0].begX;
                                    Z.FI[i].Info[0].Archoffset = Z.FI[i].Info[0].begY;
                                    Z.FI[i].Info[0].ArchABkoef = Z.FI[i].Info[0].Radius;
                                    float delta = (float)Z.FI[i].delta;
                                    float avZone = Z.FI[i].Info[0].begX;
                                    float offset = Z.FI[i].Info[0].begY;
                                    float width = Z.FI[i].Info[0].Radius;
                                    angle = Z.FI[i].Info[0].Angle;
                                    float length = avZone + offset;
                                    // When the entry is not polar, the width is taken as a
                                    // fraction of the length: 0.5 with length 10 gives width 5.
                                    if (!Z.FI[i].Info[0].bPolar)
                                    {
                                        width *= length;
                                    }
                                    // Each side of the lens is a circular arc through both tips
                                    // (chord = length) that bulges width / 2 from the chord, which
                                    // gives this radius. Example: length 10 and width 5 give (100
                                    // + 25) / 20 = 6.25.
                                    radius = ((length * length) + (width * width)) / (4f * width);
                                    // The lens midpoint lies length / 2 - offset along the angle,
                                    // which equals (avZone - offset) / 2.
                                    centerX = (float)(((length / 2f) - offset) * Math.Cos(angle * 0.017453292519943295));
                                    centerY = (float)(((length / 2f) - offset) * Math.Sin(angle * 0.017453292519943295));
                                    // Narrow lens (width < length): the first arc's centre is
                                    // radius - width / 2 from the midpoint, across the angle,
                                    // since cos(90 - angle) is sin angle. slope is reused to hold
                                    // that distance, and its arccosine over the radius is half the
                                    // arc's sweep; the angles here are in radians.
                                    if (width < length)
                                    {
                                        pointX = centerX - ((radius - (width / 2f)) * (float)Math.Cos((90.0 - angle) * 0.017453292519943295));
                                        pointY = centerY + ((radius - (width / 2f)) * (float)Math.Sin((90.0 - angle) * 0.017453292519943295));
                                        slope = (float)Math.Sqrt((double)(((pointX - centerX) * (pointX - centerX)) + ((pointY - centerY) * (pointY - centerY))));
                                        // Example: radius 6.25 and distance 3.75 give acos(0.6),
                                        // about 0.927, so the sweep is about 1.855 (about 106
                                        // degrees) and the arc starts 0.927 before the (90 -
                                        // angle) direction.
                                        startAngle = Math.Acos((double)(slope / radius));
                                        endAngle = startAngle * 2.0;
                                        startAngle = ((90.0 - angle) * 0.017453292519943295) - startAngle;
                                    }
                                    // Wide lens (width > length): radius - width / 2 is negative
                                    // and the arc is the longer one. Its sweep is 2π minus twice
                                    // the half-angle, and its start is moved forward by twice the
                                    // half-angle. Example: length 5 and width 10 give radius
                                    // 3.125, distance 1.875, a half-angle of about 0.927 and a
                                    // sweep of about 4.428.
                                    if (width > length)
                                    {
                                        pointX = centerX + ((radius - (width / 2f)) * (float)Math.Cos((90.0 - angle) * 0.017453292519943295));
                                        pointY = centerY - ((radius - (width / 2f)) * (float)Math.Sin((90.0 - angle) * 0.017453292519943295));
                                        slope = (float)Math.Sqrt((double)(((pointX - centerX) * (pointX - centerX)) + ((pointY - centerY) * (pointY - centerY))));
                                        startAngle = Math.Acos((double)(slope / radius));
                                        endAngle = startAngle * 2.0;
                                        startAngle = ((90.0 - angle) * 0.017453292519943295) - startAngle + endAngle;
                                        endAngle = 6.283185307179586 - endAngle;
                                    }
                                    // Equal width and length make a full circle of diameter width
                                    // around the midpoint, swept from 0 to 2π.
                                    if (width == length)
                                    {
                                        radius = width / 2f;
                                        pointX = centerX;
                                        pointY = centerY;
                                        startAngle = 0.0;
                                        endAngle = 6.283185307179586;
                                    }
                                    // The first arc's centre is shifted to its bounding-square
                                    // corner (x - radius, y + radius). It is stored with the
                                    // radius and sweep in ArchX, ArchY, Radius, StartAngle and
                                    // EndAngle.
                                    pointX -= radius;
                                    pointY += radius;
                                    Z.FI[i].Info[0].ArchX = pointX;
                                    Z.FI[i].Info[0].ArchY = pointY;
                                    Z.FI[i].Info[0].Radius = radius;
                                    Z.FI[i].Info[0].StartAngle = (float)startAngle;
                                    Z.FI[i].Info[0].EndAngle = (float)endAngle;
                                    // The second arc mirrors the first: its centre is on the other
                                    // side of the midpoint, its start angle is π further on, and
                                    // it has the same radius and sweep.
                                    if (width < length)
                                    {
                                        pointX = centerX + ((radius - (width / 2f)) * (float)Math.Cos((90.0 - angle) * 0.017453292519943295));
                                        pointY = centerY - ((radius - (width / 2f)) * (float)Math.Sin((90.0 - angle) * 0.017453292519943295));
                                        slope = (float)Math.Sqrt((double)(((pointX - centerX) * (pointX - centerX)) + ((pointY - centerY) * (pointY - centerY))));
                                        startAngle = Math.Acos((double)(slope / radius));
                                        endAngle = startAngle * 2.0;
                                        startAngle = Math.PI + ((90.0 - angle) * 0.017453292519943295) - startAngle;
                                    }
                                    if (width > length)
                                    {
                                        pointX = centerX - ((radius - (width / 2f)) * (float)Math.Cos((90.0 - angle) * 0.017453292519943295));
                                        pointY = centerY + ((radius - (width / 2f)) * (float)Math.Sin((90.0 - angle) * 0.017453292519943295));
                                        slope = (float)Math.Sqrt((double)(((pointX - centerX) * (pointX - centerX)) + ((pointY - centerY) * (pointY - centerY))));
                                        startAngle = Math.Acos((double)(slope / radius));
                                        endAngle = startAngle * 2.0;
                                        startAngle = Math.PI + ((90.0 - angle) * 0.017453292519943295) - startAngle + endAngle;
                                        endAngle = 6.283185307179586 - endAngle;
                                    }
                                    if (width == length)
                                    {
                                        radius = width / 2f;
                                        pointX = centerX;
                                        pointY = centerY;
                                        startAngle = 0.0;
                                        endAngle = 6.283185307179586;
                                    }
                                    pointX -= radius;
                                    pointY += radius;
                                    // endX and endY hold the second arc's corner, and StartAngle_
                                    // and EndAngle_ hold its angles.
                                    Z.FI[i].Info[0].endX = pointX;
                                    Z.FI[i].Info[0].endY = pointY;
                                    Z.FI[i].Info[0].StartAngle_ = (float)startAngle;
                                    Z.FI[i].Info[0].EndAngle_ = (float)endAngle;
                                    // fi supplies the old entry 0 after Info is replaced with 72
                                    // fresh entries. Entry 0 then keeps the arc data and also
                                    // receives the first outline point below.
                                    FigureInfo fi = (FigureInfo)Z.FI[i].Clone();
                                    Z.FI[i].Info = new Coordinats[72];
                                    Z.FI[i].Info[0] = fi.Info[0];
                                    // The plotted outline is an ellipse with semi-axes of half the
                                    // length and half the width, turned by -tilt.
                                    float halfAxisX = (fi.Info[0].ArchAvzone + fi.Info[0].Archoffset) / 2f;
                                    float halfAxisY = width / 2f;
                                    Z.FI[i].delta = delta;
                                    float tilt = fi.Info[0].ArchAngle;
                                    // (pointX, -pointY) is the lens midpoint, d = (avZone -
                                    // offset) / 2 along tilt. With the -tilt terms below, each
                                    // point (px, py) becomes (px cos tilt - py sin tilt, px sin
                                    // tilt + py cos tilt) about that centre, so the long axis lies
                                    // along tilt. Example: tilt 90 sends the degree-0 outline
                                    // point to (0, d + halfAxisX).
                                    pointX = (float)(((fi.Info[0].ArchAvzone - fi.Info[0].Archoffset) / 2f) * Math.Cos(-tilt * 0.017453292519943295));
                                    pointY = (float)(((fi.Info[0].ArchAvzone - fi.Info[0].Archoffset) / 2f) * Math.Sin(-tilt * 0.017453292519943295));
                                    try
                                    {
                                        int degree = 0;
                                        int index = 0;
                                        while (degree < 360)
                                        {
                                            // Each of the 72 steps of 5 degrees yields three
                                            // points at the same parametric angle: outer
                                            // (semi-axes + delta), inner (semi-axes - delta) and
                                            // the outline itself.
                                            float cosDegree = (float)Math.Cos((double)(degree * 0.017453292f));
                                            float sinDegree = (float)Math.Sin((double)(degree * 0.017453292f));
                                            float cosTilt = (float)Math.Cos((double)(-tilt * 0.017453292f));
                                            float sinTilt = (float)Math.Sin((double)(-tilt * 0.017453292f));

                                            PointF point = new PointF();
                                            point.X = (halfAxisX + delta) * cosDegree;
                                            point.Y = (halfAxisY + delta) * sinDegree;
                                            Z.FI[i].Info[index].begXout = pointX + point.X * cosTilt + point.Y * sinTilt;
                                            Z.FI[i].Info[index].begYout = -pointY + point.X * -sinTilt + point.Y * cosTilt;
                                            // When delta is larger than a semi-axis, that axis of
                                            // the shrunk band is clamped to zero instead of
                                            // turning negative. begXout gets the grown (+delta)
                                            // ellipse and begXin the shrunk one.
                                            if (delta <= halfAxisX)
                                            {
                                                point.X = (halfAxisX - delta) * cosDegree;
                                            }
                                            else
                                            {
                                                point.X = 0f;
                                            }
                                            if (delta <= halfAxisY)
                                            {
                                                point.Y = (halfAxisY - delta) * sinDegree;
                                            }
                                            else
                                            {
                                                point.Y = 0f;
                                            }
                                            Z.FI[i].Info[index].begXin = pointX + point.X * cosTilt + point.Y * sinTilt;
                                            Z.FI[i].Info[index].begYin = -pointY + point.X * -sinTilt + point.Y * cosTilt;
                                            // The outline point uses the plain semi-axes. Example
                                            // with tilt 0, halfAxisX 5 and halfAxisY 2.5: degree 0
                                            // gives (pointX + 5, -pointY), and degree 90 gives
                                            // (pointX, -pointY + 2.5).
                                            point = new PointF();
                                            point.X = halfAxisX * cosDegree;
                                            point.Y = halfAxisY * sinDegree;
                                            Z.FI[i].Info[index].begX = pointX + point.X * cosTilt + point.Y * sinTilt;
                                            Z.FI[i].Info[index].begY = -pointY + point.X * -sinTilt + point.Y * cosTilt;
                                            degree += 5;
                                            index++;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // break ends this branch the same way continue ends the
                                    // others, since nothing follows the switch inside the loop.
                                    break;
                                }

                            default:
                                // An unknown NameOfFigure only raises this dialog; the figure is
                                // left as it was and the next one is processed.
                                MessageBox.Show("Некорректные данные в файле. Проверьте названия фигур в зонах.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                continue;
                        }
                    }
                }
            }
            return Z;
        }

    }
}
