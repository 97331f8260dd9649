/*
 * Computes tolerance contours for a figure: alongside the nominal outline it fills in "in" and
 * "out" points offset by Figure.delta (begXin/begYin, begXout/begYout and their end counterparts).
 * DopuskCalculate picks the method by NameOfFigure. A generic shape is first turned into a closed
 * polyline, with arcs split into 5° chords and each line intersected with the next to fix the
 * shared corner; a second pass then shifts every line by delta and intersects the shifted lines.
 * Mho and lens shapes replace Info with 72 points sampled every 5°, and the lens keeps its
 * computed arc data in slot 0. CmpLineUgols is the same-direction test behind every vertical
 * check, and MaxCoordinate gives the fallback x used when two neighbouring lines are parallel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WorkWithXRIO
{
    public partial class ServiceFunctions
    {
        /// <summary>
        /// Works on Figure and returns it. A NameOfFigure matching none of the three cases falls
        /// through the switch, and Figure comes back unchanged.
        /// </summary>
        public FigureInfo DopuskCalculate(FigureInfo Figure)
        {
            // k and b hold the slope and y-intercept of the current line, and m and n those of the
            // next one. They are declared once for the whole method, so a branch that does not set
            // them (a vertical segment) leaves in place the values of an earlier segment.
            float x1 = 0, y1 = 0, r1 = 0, x = 0, k = 0, b = 0, m = 0, n = 0;
            double ugol1 = 0, ugol_begin = 0, ugol_end = 0;
            float nextInnerIntercept = 0;
            float nextOuterIntercept = 0;
            float innerIntercept = 0;
            float outerIntercept = 0;
            switch (Figure.NameOfFigure)
            {
                case "GENERICSHAPE":
                    // Copies each slot's Angle, begX and begY into ArchAngle, ArchR and ArchX
                    // before the later loops nudge Angle and overwrite begX/begY with computed
                    // corners.
                    for (int i = 0; i < Figure.Info.Length; i++)
                    {
                        Figure.Info[i].ArchAngle = Figure.Info[i].Angle;
                        Figure.Info[i].ArchR = Figure.Info[i].begX;
                        Figure.Info[i].ArchX = Figure.Info[i].begY;

                    }
                    // AngleMaker is called on every arc in a pass of its own, before the next loop
                    // splits any arc.
                    for (int i = 0; i < Figure.Info.Length; i++)
                    {
                        if (Figure.Info[i].bLineOrArc)
                            AngleMaker(Figure.Info, i);
                    }
                    // Each slot is handled in one step: an arc is split into points, the slot's
                    // line y = kx + b is derived, and it is intersected with the next slot's line
                    // to fix their shared corner. Indices wrap with (i + 1) % Length, so the last
                    // segment meets the first and the outline is closed.
                    for (int i = 0; i < Figure.Info.Length; i++)
                    {
                        if (Figure.Info[i].bLineOrArc)
                        {
                            // Разбиение дуги на отрезки по 5 градусов
                            ugol1 = Figure.Info[i].Angle;
                            r1 = Figure.Info[i].Radius;
                            ugol_begin = Figure.Info[i].StartAngle;
                            ugol_end = Figure.Info[i].EndAngle;
                            // In polar mode the arc centre lies begY from the origin along Angle.
                            // Otherwise begX and begY are the centre itself.
                            float centerR = Figure.Info[i].begY;
                            Figure.Info[i].ArchAngle = Figure.Info[i].Angle;
                            Figure.Info[i].ArchR = Figure.Info[i].begX;
                            Figure.Info[i].ArchX = Figure.Info[i].begY;
                            // An end angle below the start counts as crossing 0°. For example,
                            // 350° to 20° becomes 350° to 380°, a 30° span that gives 6 points.
                            if (ugol_end < ugol_begin) ugol_end += 360;
                            // The point count is the arc span divided by 5 and rounded: a 90° span
                            // gives 18 points, and a span under 2.5° gives 0. With 0 points
                            // nothing is spliced in, the slot keeps bLineOrArc set, and the
                            // bLineOrArc check below skips it.
                            Coordinats[] arc = new Coordinats[(int)Math.Round(Math.Abs(ugol_end - ugol_begin) / 5, 0)];
                            float centerX, centerY;
                            if (Figure.Info[i].bPolar)
                            {
                                centerX = (float)(centerR * Math.Cos(ugol1 * Math.PI / 180));
                                centerY = (float)(centerR * Math.Sin(ugol1 * Math.PI / 180));
                            }
                            else
                            {
                                centerX = Figure.Info[i].begX;
                                centerY = Figure.Info[i].begY;
                            }
                            // With Dir false the points go counter-clockwise from the start angle.
                            // Each point gets the slope of the chord to the next 5° point: from θ
                            // to θ + 5 the chord runs at θ + 92.5, and θ − 87.5 is the same line
                            // turned by 180°, so tan gives the same slope.
                            if (!Figure.Info[i].Dir)
                            {
                                for (int j = 0; j < arc.Length; j++)
                                {
                                    // The point goes both to begX/begY and to ArchR/ArchX,
                                    // matching the copy the first loop made for the input
                                    // segments.
                                    arc[j].ArchR = arc[j].begX = centerX + (float)(r1 * Math.Cos((ugol_begin + j * 5) * Math.PI / 180));
                                    arc[j].ArchX = arc[j].begY = centerY + (float)(r1 * Math.Sin((ugol_begin + j * 5) * Math.PI / 180));
                                    arc[j].ArchAngle = arc[j].Angle = (float)(ugol_begin + j * 5 - 87.5);
                                }
                            }
                            else
                            {
                                // With Dir true the points walk back from the end angle. From θ to
                                // θ − 5 the chord runs at exactly θ − 92.5.
                                for (int j = 0; j < arc.Length; j++)
                                {
                                    arc[j].ArchR = arc[j].begX = centerX + (float)(r1 * Math.Cos((ugol_end - j * 5) * Math.PI / 180));
                                    arc[j].ArchX = arc[j].begY = centerY + (float)(r1 * Math.Sin((ugol_end - j * 5) * Math.PI / 180));
                                    arc[j].ArchAngle = arc[j].Angle = (float)(ugol_end - j * 5 - 92.5);
                                }
                            }
                            if (arc.Length != 0)
                            {
                                // The generated points are passed to Figure.Add at slot i, and
                                // slot i is then marked as a line so the code below handles it as
                                // one.
                                Figure.Add(arc, i);
                                Figure.Info[i].bLineOrArc = false;
                            }
                        }
                        if (Figure.Info[i].bLineOrArc) continue;
                        // CmpLineUgols also matches 270 and −90, so downward verticals take this
                        // branch too.
                        bool vertical = CmpLineUgols(Math.Round(Figure.Info[i].Angle, 3), 90);
                        if (vertical)
                        {
                            // Nudges a vertical off 90° so tan stays finite. The corner tests
                            // here compare angles rounded to 0.001, so a line nudged before (as
                            // CalculateZoneCoordinats leaves it) still counts as vertical; the
                            // exact test of the tolerance pass further down no longer matches it
                            // and treats it as a very steep sloped line.
                            Figure.Info[i].Angle += 0.0001f;
                        }
                        else
                        {
                            // Values within 0.001 of zero are snapped to 0. For example, Math.Tan
                            // of 180° in radians is about −1.2e-16 rather than 0, and snapping
                            // makes horizontal lines compare equal in the k − m test below.
                            k = (float)Math.Tan((Figure.Info[i].Angle) * Math.PI / 180);
                            if ((k < 0.001) & (k > -0.001)) k = 0;
                            b = Figure.Info[i].begY - (float)Math.Tan((Figure.Info[i].Angle) * Math.PI / 180) * Figure.Info[i].begX;
                            if ((b < 0.001) & (b > -0.001)) b = 0;
                        }
                        // A corner is computed only toward a next slot already marked as a line. A
                        // next slot that still has bLineOrArc set, whether not yet split or too
                        // short to split, is skipped.
                        if (Figure.Info[(i + 1) % Figure.Info.Length].bLineOrArc) continue;
                        if (vertical)
                        {
                            // Two consecutive verticals must share the same x. Otherwise an error
                            // box is shown and Application.Exit is called, which does not end this
                            // method itself, so the loop goes on after the box closes.
                            if (CmpLineUgols(Math.Round(Figure.Info[(i + 1) % Figure.Info.Length].Angle, 3), 90))
                            {
                                if ((Figure.Info[i].begX != Figure.Info[(i + 1) % Figure.Info.Length].begX))
                                {
                                    if (MessageBox.Show("Недопустимые значения параметров", "Ошибка данных", MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                                        Application.Exit();
                                }
                            }
                            else
                            {
                                m = (float)Math.Tan((Figure.Info[(i + 1) % Figure.Info.Length].Angle) * Math.PI / 180);
                                if ((m < 0.001) & (m > -0.001)) m = 0;
                                n = Figure.Info[(i + 1) % Figure.Info.Length].begY - (float)Math.Tan((Figure.Info[(i + 1) % Figure.Info.Length].Angle) * Math.PI / 180) * Figure.Info[(i + 1) % Figure.Info.Length].begX;
                                if ((n < 0.001) & (n > -0.001)) n = 0;
                                // For a vertical current line and a sloped next one, the corner is
                                // at the current x on the next line: x = 3 against y = 2x + 1
                                // gives (3, 7). It is written as this segment's end and as the
                                // next segment's start, so the next iteration derives its b from
                                // this corner.
                                Figure.Info[i].endX = Figure.Info[(i + 1) % Figure.Info.Length].begX = Figure.Info[i].begX;
                                Figure.Info[i].endY = Figure.Info[(i + 1) % Figure.Info.Length].begY = m * Figure.Info[i].begX + n;
                            }
                        }
                        else
                            if (!CmpLineUgols(Math.Round(Figure.Info[(i + 1) % Figure.Info.Length].Angle, 3), 90))
                            {
                                m = (float)Math.Tan((Figure.Info[(i + 1) % Figure.Info.Length].Angle) * Math.PI / 180);
                                if ((m < 0.001) & (m > -0.001)) m = 0;
                                n = Figure.Info[(i + 1) % Figure.Info.Length].begY - (float)Math.Tan((Figure.Info[(i + 1) % Figure.Info.Length].Angle) * Math.PI / 180) * Figure.Info[(i + 1) % Figure.Info.Length].begX;
                                if ((n < 0.001) & (n > -0.001)) n = 0;
                                // When both lines are sloped, the corner is where kx + b = mx + n,
                                // so x = (n − b)/(k − m). For y = x and y = −x + 2 that gives x =
                                // 2/2 = 1 and y = 1.
                                if (k - m != 0)
                                {
                                    Figure.Info[i].endX = Figure.Info[(i + 1) % Figure.Info.Length].begX = (n - b) / (k - m);
                                    Figure.Info[i].endY = Figure.Info[(i + 1) % Figure.Info.Length].begY = m * (((n - b) / (k - m))) + n;
                                }
                                else
                                {
                                    // Parallel lines have no corner, so x is set to MaxCoordinate
                                    // (20) and y is taken on the next line.
                                    Figure.Info[i].endX = Figure.Info[(i + 1) % Figure.Info.Length].begX = MaxCoordinate;
                                    Figure.Info[i].endY = Figure.Info[(i + 1) % Figure.Info.Length].begY = m * Figure.Info[i].endX + n;
                                }
                            }
                            else
                            {
                                // For a sloped current line and a vertical next one, x is the next
                                // segment's start x and y lies on the current line. Of the next
                                // start, only y is rewritten.
                                Figure.Info[i].endX = Figure.Info[(i + 1) % Figure.Info.Length].begX;
                                Figure.Info[i].endY = Figure.Info[(i + 1) % Figure.Info.Length].begY = k * Figure.Info[(i + 1) % Figure.Info.Length].begX + b;
                            }
                    }

                    for (int i = 0; i < Figure.Info.Length; i++)
                    {
                        // A zero-length segment is removed only when napravlen is false. Otherwise
                        // it stays in the outline. Only the outline is taken from Delete, so the
                        // figure keeps its name, type and other fields, and the segment moved into
                        // slot i is checked too.
                        if (Figure.Info[i].begX == Figure.Info[i].endX && Figure.Info[i].begY == Figure.Info[i].endY)
                        {
                            if (!Figure.napravlen)
                            {
                                Figure.Info = Figure.Delete(i).Info;
                                i--;
                            }
                        }
                    }

                    // In the tolerance pass, each line gets two parallel lines with intercepts
                    // innerIntercept and outerIntercept. Each corner of the in and out contours is
                    // where these meet the next segment's shifted lines. Results go to the end
                    // in/out fields of slot i and the begin in/out fields of the next slot, so the
                    // last corner fills slot 0's start.
                    for (int i = 0; i < Figure.Info.Length; i++)
                    {
                        if (Figure.Info[i].bLineOrArc) continue;

                        if (!CmpLineUgols(Figure.Info[i].Angle, 90))
                        {
                            // k and b are recomputed here without the 0.001 snapping of the first
                            // pass, from the corner start points that pass wrote.
                            k = (float)Math.Tan((Figure.Info[i].Angle) * Math.PI / 180);
                            b = Figure.Info[i].begY - (float)Math.Tan((Figure.Info[i].Angle) * Math.PI / 180) * Figure.Info[i].begX;
                            // Вычесление сдвига
                            // Корректировка угла
                            int znak;
                            // znak is +1 when the segment runs right to left and −1 otherwise. It
                            // decides which side of the line counts as inner (innerIntercept) and
                            // which as outer (outerIntercept).
                            if (Figure.Info[i].begX > Figure.Info[i].endX)
                            {
                                znak = 1;
                            }
                            else
                            {
                                znak = -1;
                            }
                            if (Figure.Info[i].Angle == 180)
                                Figure.Info[i].Angle += 0.0001f;
                            // Приращение ординаты точки
                            if ((Figure.Info[i].Angle == 0) || (Figure.Info[i].Angle == 180) || (Figure.Info[i].Angle == -180))
                            {
                                // For a horizontal line a perpendicular shift of delta is also the
                                // intercept shift.
                                outerIntercept = b - znak * (float)Figure.delta;
                                innerIntercept = b + znak * (float)Figure.delta;
                            }
                            else
                            {
                                // For a sloped line, a perpendicular shift of delta moves the
                                // intercept by delta/|cos θ|. At 45° with delta 1 that is 1/0.7071
                                // ≈ 1.414, so innerIntercept = b + znak·1.414 and outerIntercept =
                                // b − znak·1.414.
                                innerIntercept = b + (znak * Math.Abs((float)(Figure.delta / Math.Cos((Figure.Info[i].Angle) * Math.PI / 180))));
                                outerIntercept = b - (znak * Math.Abs((float)(Figure.delta / Math.Cos((Figure.Info[i].Angle) * Math.PI / 180))));
                            }

                        }
                        // As in the first pass, no corner is built toward a slot still marked as
                        // an arc.
                        if (Figure.Info[(i + 1) % Figure.Info.Length].bLineOrArc) continue;
                        if (CmpLineUgols(Figure.Info[i].Angle, 90))
                        {
                            if (CmpLineUgols(Figure.Info[(i + 1) % Figure.Info.Length].Angle, 90))
                            {
                                // Same check as in the first pass: two verticals at different x
                                // bring up the error box.
                                if ((Figure.Info[i].begX != Figure.Info[(i + 1) % Figure.Info.Length].begX))
                                {
                                    if (MessageBox.Show("Недопустимые значения параметров", "Ошибка данных", MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                                        Application.Exit();
                                }
                            }
                            else
                            {
                                // The next line's m, n and shifted intercepts are built as for the
                                // current line, with znak taken from the next segment's x
                                // direction.
                                m = (float)Math.Tan((Figure.Info[(i + 1) % Figure.Info.Length].Angle) * Math.PI / 180);
                                n = Figure.Info[(i + 1) % Figure.Info.Length].begY - (float)Math.Tan((Figure.Info[(i + 1) % Figure.Info.Length].Angle) * Math.PI / 180) * Figure.Info[(i + 1) % Figure.Info.Length].begX;
                                int znak;
                                if (Figure.Info[(i + 1) % Figure.Info.Length].begX > Figure.Info[(i + 1) % Figure.Info.Length].endX)
                                {
                                    znak = 1;
                                }
                                else
                                {
                                    znak = -1;
                                }
                                if (Figure.Info[(i + 1) % Figure.Info.Length].Angle == 180)
                                    Figure.Info[(i + 1) % Figure.Info.Length].Angle += 0.0001f;
                                //Приращение ординаты точки 
                                if ((Figure.Info[(i + 1) % Figure.Info.Length].Angle == 0) || (Figure.Info[(i + 1) % Figure.Info.Length].Angle == 180) || (Figure.Info[(i + 1) % Figure.Info.Length].Angle == -180))
                                {
                                    nextOuterIntercept = n - znak * (float)Figure.delta;
                                    nextInnerIntercept = n + znak * (float)Figure.delta;
                                }
                                else
                                {
                                    nextInnerIntercept = n + (znak) * Math.Abs((float)(Figure.delta / Math.Cos((Figure.Info[(i + 1) % Figure.Info.Length].Angle) * Math.PI / 180)));
                                    nextOuterIntercept = n - (znak) * Math.Abs((float)(Figure.delta / Math.Cos((Figure.Info[(i + 1) % Figure.Info.Length].Angle) * Math.PI / 180)));
                                }

                                // For the vertical current line, znak now follows its y direction
                                // and is +1 when the line runs upward. The in x is begX +
                                // znak·delta and the out x is begX − znak·delta: begX 3, upward,
                                // delta 0.5 gives 3.5 and 2.5. The y values are read off the next
                                // segment's shifted lines at the x held in segment i's begXin and
                                // begXout.
                                if (Figure.Info[i].endY > Figure.Info[i].begY) znak = 1;
                                else znak = -1;

                                Figure.Info[i].endXin = Figure.Info[(i + 1) % Figure.Info.Length].begXin = Figure.Info[i].begX + znak * (float)Figure.delta;
                                Figure.Info[i].endYin = Figure.Info[(i + 1) % Figure.Info.Length].begYin = m * Figure.Info[i].begXin + nextInnerIntercept;
                                Figure.Info[i].endXout = Figure.Info[(i + 1) % Figure.Info.Length].begXout = Figure.Info[i].begX - znak * (float)Figure.delta;
                                Figure.Info[i].endYout = Figure.Info[(i + 1) % Figure.Info.Length].begYout = m * Figure.Info[i].begXout + nextOuterIntercept;

                            }
                        }
                        else
                            if (!CmpLineUgols(Figure.Info[(i + 1) % Figure.Info.Length].Angle, 90))
                            {
                                m = (float)Math.Tan((Figure.Info[(i + 1) % Figure.Info.Length].Angle) * Math.PI / 180);
                                n = Figure.Info[(i + 1) % Figure.Info.Length].begY - (float)Math.Tan((Figure.Info[(i + 1) % Figure.Info.Length].Angle) * Math.PI / 180) * Figure.Info[(i + 1) % Figure.Info.Length].begX;
                                // When k equals m no corner is written, so the end in/out of slot
                                // i and the begin in/out of the next slot keep whatever they held
                                // before.
                                if (k - m != 0)
                                {
                                    int znak;
                                    if (Figure.Info[(i + 1) % Figure.Info.Length].begX > Figure.Info[(i + 1) % Figure.Info.Length].endX)
                                    {
                                        znak = 1;
                                    }
                                    else
                                    {
                                        znak = -1;
                                    }
                                    if (Figure.Info[(i + 1) % Figure.Info.Length].Angle == 180)
                                        Figure.Info[(i + 1) % Figure.Info.Length].Angle += 0.0001f;
                                    if ((Figure.Info[(i + 1) % Figure.Info.Length].Angle == 0) || (Figure.Info[(i + 1) % Figure.Info.Length].Angle == 180) || (Figure.Info[(i + 1) % Figure.Info.Length].Angle == -180))
                                    {
                                        nextOuterIntercept = n - znak * (float)Figure.delta;
                                        nextInnerIntercept = n + znak * (float)Figure.delta;
                                    }
                                    else
                                    {
                                        nextInnerIntercept = n + znak * Math.Abs((float)(Figure.delta / Math.Cos((Figure.Info[(i + 1) % Figure.Info.Length].Angle) * Math.PI / 180)));
                                        nextOuterIntercept = n - znak * Math.Abs((float)(Figure.delta / Math.Cos((Figure.Info[(i + 1) % Figure.Info.Length].Angle) * Math.PI / 180)));
                                    }
                                    // The two in lines meet at x = (nextInnerIntercept −
                                    // innerIntercept)/(k − m), and the out lines likewise. For an
                                    // in line y = x + 1.414 and a next in line y = −x + 3.414, x =
                                    // 2/2 = 1 and y = 2.414.
                                    Figure.Info[i].endXin = Figure.Info[(i + 1) % Figure.Info.Length].begXin = (nextInnerIntercept - innerIntercept) / (k - m);
                                    Figure.Info[i].endYin = Figure.Info[(i + 1) % Figure.Info.Length].begYin = m * (((nextInnerIntercept - innerIntercept) / (k - m))) + nextInnerIntercept;
                                    Figure.Info[i].endXout = Figure.Info[(i + 1) % Figure.Info.Length].begXout = (nextOuterIntercept - outerIntercept) / (k - m);
                                    Figure.Info[i].endYout = Figure.Info[(i + 1) % Figure.Info.Length].begYout = m * (((nextOuterIntercept - outerIntercept) / (k - m))) + nextOuterIntercept;
                                }
                            }
                            else
                            {
                                // The next vertical's in x is begX − delta when it runs downward
                                // and begX + delta when upward, and out takes the other side. With
                                // begX 5, downward and delta 1, in is 4 and out is 6. Each
                                // corner's y lies on the current segment's matching shifted line.
                                if (Figure.Info[(i + 1) % Figure.Info.Length].begY > Figure.Info[(i + 1) % Figure.Info.Length].endY)
                                {
                                    Figure.Info[(i + 1) % Figure.Info.Length].begXin = Figure.Info[(i + 1) % Figure.Info.Length].begX - (float)Figure.delta;
                                }
                                else
                                {
                                    Figure.Info[(i + 1) % Figure.Info.Length].begXin = Figure.Info[(i + 1) % Figure.Info.Length].begX + (float)Figure.delta;
                                }
                                Figure.Info[i].endXin = Figure.Info[(i + 1) % Figure.Info.Length].begXin;
                                Figure.Info[i].endYin = Figure.Info[(i + 1) % Figure.Info.Length].begYin = k * Figure.Info[(i + 1) % Figure.Info.Length].begXin + innerIntercept;

                                if (Figure.Info[(i + 1) % Figure.Info.Length].begY > Figure.Info[(i + 1) % Figure.Info.Length].endY)
                                {
                                    Figure.Info[(i + 1) % Figure.Info.Length].begXout = Figure.Info[(i + 1) % Figure.Info.Length].begX + (float)Figure.delta;
                                }
                                else
                                {
                                    Figure.Info[(i + 1) % Figure.Info.Length].begXout = Figure.Info[(i + 1) % Figure.Info.Length].begX - (float)Figure.delta;
                                }
                                Figure.Info[i].endXout = Figure.Info[(i + 1) % Figure.Info.Length].begXout;
                                Figure.Info[i].endYout = Figure.Info[(i + 1) % Figure.Info.Length].begYout = k * Figure.Info[(i + 1) % Figure.Info.Length].begXout + outerIntercept;
                            }
                    }
                    break;
                case "MHOSHAPE":
                    // Reach (ArchAvzone), offset (Archoffset) and angle are read from slot 0 and
                    // saved in locals, because Info is replaced below and slot 0's values are
                    // written back from them.
                    x1 = Figure.Info[0].ArchAvzone;
                    y1 = Figure.Info[0].Archoffset;
                    float avzone = x1;
                    float offset = y1;
                    ugol1 = Figure.Info[0].ArchAngle;

                    x = (float)Figure.delta;
                    float delta_percent = (float)Figure.delta_percent;

                    // The circle's diameter spans from the offset behind the origin to the reach:
                    // reach 10 and offset 2 give r = 6.
                    r1 = (x1 + Math.Abs(y1)) / 2;
                    // The centre lies r − |offset| along the angle.
                    y1 = r1 - Math.Abs(y1);
                    // In that example the centre lies 4 along the angle. ArchX/ArchY store the
                    // centre moved by −r in x and +r in y.
                    x1 = (float)(y1 * Math.Cos((ugol1) / (180 / Math.PI)));
                    y1 = (float)(y1 * Math.Sin((ugol1) / (180 / Math.PI)));
                    x1 -= r1;
                    y1 += r1;
                    // Info becomes 72 empty points, one per 5°, so all other per-point input is
                    // dropped.
                    Figure.Info = new Coordinats[72];
                    Figure.delta = x;
                    Figure.Info[0].ArchX = x1;
                    Figure.Info[0].ArchY = y1;
                    Figure.Info[0].ArchR = r1;
                    Figure.Info[0].ArchAngle = (float)ugol1;
                    Figure.Info[0].ArchAvzone = avzone;
                    Figure.Info[0].Archoffset = offset;
                    Figure.delta = x;
                    Figure.delta_percent = delta_percent;
                    // The sampling centre is derived again, from the signed offset. With offset 2
                    // and r 6, offset − r = −4 gives x1 = 4·cos θ and y1 = −4·sin θ, and since the
                    // points below use −y1, the centre is again 4 along the angle.
                    x1 = -(float)(Math.Cos((ugol1) / (180 / Math.PI)) * (offset - r1));
                    y1 = (float)(Math.Sin((ugol1) / (180 / Math.PI)) * (offset - r1));
                    float radius = Figure.Info[0].ArchR;

                    for (int i = 0, j = 0; i < 360; i += 5, j++)
                    {
                        // The nominal circle of radius r is sampled every 5° into begX/begY, with
                        // j running from 0 to 71.
                        Figure.Info[j].begX = (float)(radius * Math.Cos(i * Math.PI / 180)) + x1;
                        Figure.Info[j].begY = (float)(radius * Math.Sin(i * Math.PI / 180)) - y1;
                    }

                    for (int i = 0, j = 0; i < 360; i += 5, j++)
                    {
                        // On the same rays, the out ring has radius r + delta and the in ring r −
                        // delta.
                        Figure.Info[j].begXout = x1 + (x + radius) * (float)Math.Cos(i * Math.PI / 180);
                        Figure.Info[j].begYout = -y1 + (x + radius) * (float)Math.Sin(i * Math.PI / 180);
                        Figure.Info[j].begXin = x1 + (-x + radius) * (float)Math.Cos(i * Math.PI / 180);
                        Figure.Info[j].begYin = -y1 + (-x + radius) * (float)Math.Sin(i * Math.PI / 180);
                        // The in point and the nominal point share a ray, so their gap is |delta|
                        // at every angle. When delta exceeds r, every in point is moved to the
                        // centre rather than crossing to the far side: r 6 and delta 7 would
                        // otherwise give radius −1.
                        if (Math.Sqrt(Math.Pow(Figure.Info[j].begXin - Figure.Info[j].begX, 2) + Math.Pow(Figure.Info[j].begYin - Figure.Info[j].begY, 2)) > radius)
                        {
                            Figure.Info[j].begXin = x1;
                            Figure.Info[j].begYin = -y1;
                        }
                    }
                    break;
                case "LENSTOMATOSHAPE":
                    // x keeps delta. The lens axis runs from begY behind the origin to begX ahead
                    // of it along Angle, and lensLength is their sum.
                    x = (float)Figure.delta;
                    x1 = 0;
                    y1 = 0;
                    r1 = 0;
                    ugol1 = 0;
                    x1 = Figure.Info[0].begX;
                    y1 = Figure.Info[0].begY;
                    r1 = Figure.Info[0].Radius;
                    ugol1 = Figure.Info[0].Angle;
                    // Outside polar mode, Radius is a ratio of the length: 0.4 with length 10
                    // gives a width of 4.
                    float lensLength = x1 + y1;
                    if (Figure.Info[0].bPolar == false)
                        r1 = r1 * lensLength;
                    // d is the radius of an arc over chord L whose bulge is r1/2, that is (L² +
                    // r1²)/(4·r1). With L 10 and r1 4, d = 116/16 = 7.25.
                    float d = (float)((lensLength * lensLength + r1 * r1) / (4 * r1));//радиус объекта
                    // midX and midY are the midpoint of the lens axis, taken at L/2 − begY along the
                    // angle.
                    float midX = (float)((lensLength / 2 - y1) * Math.Cos(ugol1 * Math.PI / 180));
                    float midY = (float)((lensLength / 2 - y1) * Math.Sin(ugol1 * Math.PI / 180));
                    // When the lens is narrower than it is long, the arc centre sits d − r1/2 from
                    // the midpoint, perpendicular to the axis: 5.25 in the example, and 5.25² + 5²
                    // = 7.25² checks. acos(k/d) is the half-sweep, about 0.76 rad there, and the
                    // start is (90 − Angle) in radians minus it. These angles are radians, unlike
                    // the degree angles of the generic shape.
                    if (r1 < lensLength)
                    {
                        x1 = midX - (d - r1 / 2) * (float)Math.Cos((90 - ugol1) * Math.PI / 180);
                        y1 = midY + (d - r1 / 2) * (float)Math.Sin((90 - ugol1) * Math.PI / 180);
                        k = (float)(Math.Sqrt((x1 - midX) * (x1 - midX) + (y1 - midY) * (y1 - midY)));
                        ugol_begin = Math.Acos(k / d);
                        ugol_end = ugol_begin * 2;
                        ugol_begin = ((90 - ugol1) * Math.PI / 180) - ugol_begin;
                    }
                    // When the lens is wider than it is long, the centre is on the other side and
                    // the arc is the major one. The start moves on by the sweep, and the span
                    // becomes 2π minus it.
                    if (r1 > lensLength)
                    {
                        x1 = midX + (d - r1 / 2) * (float)Math.Cos((90 - ugol1) * Math.PI / 180);
                        y1 = midY - (d - r1 / 2) * (float)Math.Sin((90 - ugol1) * Math.PI / 180);
                        k = (float)(Math.Sqrt((x1 - midX) * (x1 - midX) + (y1 - midY) * (y1 - midY)));
                        ugol_begin = Math.Acos(k / d);
                        ugol_end = ugol_begin * 2;
                        ugol_begin = ((90 - ugol1) * Math.PI / 180) - ugol_begin + ugol_end;
                        ugol_end = Math.PI * 2 - ugol_end;

                    }
                    // When width equals length, the shape is one circle of diameter L about the
                    // midpoint, with a full turn.
                    if (r1 == lensLength) //<кружок
                    {
                        d = r1 / 2;
                        x1 = midX;
                        y1 = midY;
                        ugol_begin = 0;
                        ugol_end = Math.PI * 2;
                    }

                    // The first arc's centre, moved by −d in x and +d in y, goes to ArchX/ArchY,
                    // its radius to Radius and its angles to StartAngle/EndAngle.
                    x1 = x1 - d;
                    y1 = y1 + d;
                    Figure.Info[0].ArchX = x1;
                    Figure.Info[0].ArchY = y1;
                    Figure.Info[0].Radius = d;
                    Figure.Info[0].StartAngle = (float)ugol_begin;
                    Figure.Info[0].EndAngle = (float)ugol_end;

                    // The second arc uses the centre mirrored across the axis and angles turned by
                    // π, and is stored in endX/endY and StartAngle_/EndAngle_. d is not
                    // recomputed, so both arcs share one radius.
                    if (r1 < lensLength)
                    {
                        x1 = midX + (d - r1 / 2) * (float)Math.Cos((90 - ugol1) * Math.PI / 180);
                        y1 = midY - (d - r1 / 2) * (float)Math.Sin((90 - ugol1) * Math.PI / 180);
                        k = (float)(Math.Sqrt((x1 - midX) * (x1 - midX) + (y1 - midY) * (y1 - midY)));
                        ugol_begin = Math.Acos(k / d);
                        ugol_end = ugol_begin * 2;
                        ugol_begin = Math.PI + ((90 - ugol1) * Math.PI / 180) - ugol_begin;
                    }
                    if (r1 > lensLength)
                    {
                        x1 = midX - (d - r1 / 2) * (float)Math.Cos((90 - ugol1) * Math.PI / 180);
                        y1 = midY + (d - r1 / 2) * (float)Math.Sin((90 - ugol1) * Math.PI / 180);
                        k = (float)(Math.Sqrt((x1 - midX) * (x1 - midX) + (y1 - midY) * (y1 - midY)));
                        ugol_begin = Math.Acos(k / d);
                        ugol_end = ugol_begin * 2;
                        ugol_begin = Math.PI + ((90 - ugol1) * Math.PI / 180) - ugol_begin + ugol_end;
                        ugol_end = Math.PI * 2 - ugol_end;

                    }
                    if (r1 == lensLength) //<кружок
                    {
                        d = r1 / 2;
                        x1 = midX;
                        y1 = midY;
                        ugol_begin = 0;
                        ugol_end = Math.PI * 2;
                    }
                    x1 = x1 - d;
                    y1 = y1 + d;
                    Figure.Info[0].endX = x1;
                    Figure.Info[0].endY = y1;

                    Figure.Info[0].StartAngle_ = (float)ugol_begin;
                    Figure.Info[0].EndAngle_ = (float)ugol_end;

                    // Point 0 is taken from the clone, because Info is replaced by 72 fresh
                    // points next, and point 0's computed arc data has to be kept.
                    FigureInfo figureClone = (FigureInfo)Figure.Clone();

                    Figure.Info = new Coordinats[72];
                    Figure.Info[0] = figureClone.Info[0];


                    float rW = 0, rH = 0;

                    // Ellipse contour: the semi-axis along the angle is (reach + offset)/2, and
                    // the cross semi-axis is half the width.
                    rW = (Figure.Info[0].ArchAvzone + Figure.Info[0].Archoffset) / 2;
                    rH = r1 / 2;
                    Figure.delta = x;
                    float ugol = Figure.Info[0].ArchAngle;


                    // The ellipse centre lies (reach − offset)/2 along ArchAngle. With reach 10
                    // and offset 2 the centre is 4 along the angle and rW is 6.
                    x1 = (float)((Figure.Info[0].ArchAvzone - Figure.Info[0].Archoffset) / 2 * Math.Cos(-ugol * Math.PI / 180));
                    y1 = (float)((Figure.Info[0].ArchAvzone - Figure.Info[0].Archoffset) / 2 * Math.Sin(-ugol * Math.PI / 180));

                    try
                    {
                        for (int i = 0, j = 0; i < 360; i += 5, j++)
                        {

                            PointF PM = new PointF();
                            // begXin/begYin get the ellipse grown by delta on both semi-axes.
                            PM.X = (float)(rW + x) * (float)Math.Cos(i * ((float)Math.PI / 180));
                            PM.Y = (float)(rH + x) * (float)Math.Sin(i * ((float)Math.PI / 180));

                            // The −ugol sine and cosine terms, with their sign flips, amount to a
                            // counter-clockwise rotation by ugol before the centre is added. In
                            // the example the nominal point at i = 0 lands at 4 + 6 = 10, the
                            // reach, and the one at i = 180 at −2.
                            Figure.Info[j].begXin = x1 + PM.X * (float)Math.Cos(-ugol * ((float)Math.PI / 180)) + PM.Y * (float)Math.Sin(-ugol * ((float)Math.PI / 180));
                            Figure.Info[j].begYin = -y1 + PM.X * -(float)Math.Sin(-ugol * ((float)Math.PI / 180)) + PM.Y * (float)Math.Cos(-ugol * ((float)Math.PI / 180));

                            // begXout/begYout get the ellipse shrunk by delta. A semi-axis shorter
                            // than delta becomes 0 instead of negative, so with rW 6, rH 2 and
                            // delta 3 the out points fall onto a segment along the angle.
                            PM.X = (x <= rW) ? (float)(rW - x) * (float)Math.Cos(i * ((float)Math.PI / 180)) : 0;
                            PM.Y = (x <= rH) ? (float)(rH - x) * (float)Math.Sin(i * ((float)Math.PI / 180)) : 0;

                            Figure.Info[j].begXout = x1 + PM.X * (float)Math.Cos(-ugol * ((float)Math.PI / 180)) + PM.Y * (float)Math.Sin(-ugol * ((float)Math.PI / 180));
                            Figure.Info[j].begYout = -y1 + PM.X * -(float)Math.Sin(-ugol * ((float)Math.PI / 180)) + PM.Y * (float)Math.Cos(-ugol * ((float)Math.PI / 180));

                            PM = new PointF();
                            // The nominal ellipse goes into begX/begY.
                            PM.X = (float)rW * (float)Math.Cos(i * ((float)Math.PI / 180));
                            PM.Y = (float)rH * (float)Math.Sin(i * ((float)Math.PI / 180));
                            Figure.Info[j].begX = x1 + PM.X * (float)Math.Cos(-ugol * ((float)Math.PI / 180)) + PM.Y * (float)Math.Sin(-ugol * ((float)Math.PI / 180));
                            Figure.Info[j].begY = -y1 + PM.X * -(float)Math.Sin(-ugol * ((float)Math.PI / 180)) + PM.Y * (float)Math.Cos(-ugol * ((float)Math.PI / 180));

                        }
                    }
                    catch { }
                    break;
            }
            return Figure;
        }
        /// <summary>
        /// Returns true when the two angles, each reduced with % 360, differ by exactly 0 or ±180,
        /// meaning the same line direction. C# % keeps the dividend's sign, so 90 against −90
        /// differs by 180 and matches, while −270 against 90 gives 360 and does not. The comparison
        /// is exact, so 90.0001 does not match 90.
        /// </summary>
        public bool CmpLineUgols(double ugol1, double ugol2)
        {
            if (((ugol2 % 360) - (ugol1 % 360) == 0) || ((ugol2 % 360) - (ugol1 % 360) == 180) || ((ugol2 % 360) - (ugol1 % 360) == -180))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Adds 360 at least once, repeats while the value is negative, then reduces it with % 360.
        /// −725 goes to −365, −5, then 355; 30 goes to 390, then back to 30.
        /// </summary>
        public void OptimizeUgols(ref double ugol)
        {
            do
            {
                ugol += 360;
            }
            while (ugol < 0);
            ugol = ugol % 360;
        }
        public void ChangeValues(ref double first, ref double second)
        {
            double temp;
            temp = first;
            first = second;
            second = temp;
        }
        /// <summary>
        /// Fallback x for the corner between two parallel neighbouring lines in the generic-shape
        /// pass.
        /// </summary>
        public int MaxCoordinate = 20;
        /// <summary>
        /// A holder of five public doubles with no logic of its own.
        /// </summary>
        public  class duga
        {
            public double start;
            public double end;
            public double reslen;
            public double dugalen;
            public double dlina_nalosh_percent;

        }
    }
}
