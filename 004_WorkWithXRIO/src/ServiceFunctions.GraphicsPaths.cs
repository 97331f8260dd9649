/*
 * Builds GDI+ GraphicsPath outlines in panel pixel space from the figures stored in a ZoneInfo.
 * Three methods walk every figure of a zone and differ only in which contour they trace: the base
 * coordinates, an inner contour ("in" fields, with ellipses and lenses shrunk by delta) or an
 * outer contour ("out" fields, with ellipses and lenses grown by delta). A fourth method traces
 * the single figure at a given index. Each figure passes the same Checked/dtrue_xriofalse filter
 * and is then dispatched on NameOfFigure to line-and-arc, ellipse or twin-arc code. Every
 * coordinate goes through the same mapping: scale by m, move the origin to the panel centre, flip
 * y and add the scroll offsets.
 */
using System;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Interop;
using Microsoft.Win32;
using System.Windows.Media;

namespace WorkWithXRIO
{
    public partial class ServiceFunctions
    {        
        #region zone
        /// <summary>
        /// Returns one path with a separate figure for each qualifying entry of Z.FI, in array
        /// order, traced on the base coordinates. m multiplies every model length, so doubling it
        /// doubles the drawn size about the panel centre. VertScroll and HorizScroll are added
        /// after scaling, so they shift the picture in whole pixels without resizing it. Z.FI, its
        /// entries and their Info arrays are dereferenced with no null checks.
        /// </summary>
        public System.Drawing.Drawing2D.GraphicsPath CreateNewGRP(System.Windows.Forms.Panel P, ZoneInfo Z, double m, 
            float VertScroll, float HorizScroll)
        {
            // GraphicsPath wraps a GDI+ handle and implements IDisposable. Each call creates a new
            // path, and the caller that receives it is responsible for disposing it.
            System.Drawing.Drawing2D.GraphicsPath GP = new System.Drawing.Drawing2D.GraphicsPath();
            // The zero-length segment puts two points at pixel (0, 0) into the path before any
            // figure starts. Because of it the result is never an empty path, even when Z.FI is
            // empty or no figure passes the filter. StartFigure below keeps these points apart
            // from the real outlines.
            GP.AddLine(0, 0, 0, 0);                           //без этого не работает, будем считать, что это костыль
            // Figures are visited by index, so their order in Z.FI is their order in the path.
            // Nothing here limits how many figures or segments are added.
            for (int FirstCounter = 0; FirstCounter < Z.FI.Length; FirstCounter++) //начинаем перебирать все фигуры, сохраненные в зоне
            {
                // A figure is traced only when Checked is true and dtrue_xriofalse is false. Any
                // other figure adds nothing at all, not even an empty subpath.
                if (Z.FI[FirstCounter].Checked && (Z.FI[FirstCounter].dtrue_xriofalse == false)) //начинаем отбирать только нужные фигуры, например теплицы, внутренние для зоны "ПАРНИКИ"
                {
                    // The match is exact and case-sensitive. Any NameOfFigure other than the three
                    // handled strings goes to default and is skipped.
                    switch (Z.FI[FirstCounter].NameOfFigure)
                    {
                        // A generic figure is a chain of Info entries, each of which is either a
                        // straight segment or an arc.
                        case "GENERICSHAPE":    //если это эррегулярная фигура

                            // Each generic figure opens its own subpath, so CloseFigure below
                            // joins its last point to its own first point and not to an earlier
                            // figure.
                            GP.StartFigure();       //начинаем рисовать новую фигуру

                            // Entries are appended in array order. GDI+ joins each new line or arc
                            // to the end of the previous one, so a gap between consecutive entries
                            // becomes a straight connecting edge. An empty Info array gives a
                            // figure with no points.
                            for (int SecondCounter = 0; SecondCounter < Z.FI[FirstCounter].Info.Length; SecondCounter++)//перебираем внутренности фигуры
                            {
                                // bLineOrArc false means a straight segment. True sends the entry
                                // to the arc branch further down.
                                if (Z.FI[FirstCounter].Info[SecondCounter].bLineOrArc == false) //если контур описывается прямой линией
                                {
                                    // Model to pixel mapping: x' = x*m + Width/2 + HorizScroll and
                                    // y' = Height/2 - y*m + VertScroll, so positive model y points
                                    // up the screen. For example, on a 400x300 panel with m = 2
                                    // and no scroll, the point (10, 5) maps to (20 + 200, 150 -
                                    // 10) = (220, 140). Width/2 and Height/2 are integer
                                    // divisions, so a 401-pixel-wide panel still centres at x =
                                    // 200.
                                    GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].begX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                    P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].begY * (float)m + VertScroll,
                                                    Z.FI[FirstCounter].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                    P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endY * (float)m + VertScroll);

                                    // Search for part of figure


                                    if ((SecondCounter == Z.FI[FirstCounter].Info.Length - 1) &&
                                        (Z.FI[FirstCounter].Info[SecondCounter].endY != Z.FI[FirstCounter].Info[(SecondCounter + 1) % Z.FI[FirstCounter].Info.Length].begY))
                                    {

                                        // This point is reached only for the last straight entry,
                                        // and only when its endY is not exactly equal (float !=)
                                        // to the first entry's begY; (SecondCounter + 1) % Length
                                        // wraps to index 0 here. HowPart classifies that entry's
                                        // Angle, and the code it returns decides whether one extra
                                        // vertical edge is added before the figure closes.
                                        int which_part = HowPart(Z.FI[FirstCounter].Info[SecondCounter].Angle);
                                        // A code of -9 adds no edge, so CloseFigure joins the last
                                        // end point straight back to the first entry's start.
                                        if (which_part != -9)
                                        {

                                            // Codes 1 to 4 each add one vertical line. It keeps
                                            // endX and runs from the segment's end to model y =
                                            // +MaxCoordinate or -MaxCoordinate, with Incide
                                            // choosing which. Codes 5 to 9, and any other value,
                                            // add nothing.
                                            switch (which_part)
                                            {
                                                // Codes 5 through 9 reach break without adding a
                                                // segment, so the figure closes exactly as it does
                                                // for -9.
                                                case 5:
                                                    break;
                                                case 6:
                                                    break;
                                                case 7:
                                                    break;
                                                case 8:
                                                    break;
                                                case 9:
                                                    break;



                                                // Code 1 pairs Incide true with +MaxCoordinate and
                                                // Incide false with -MaxCoordinate. Code 4 uses the
                                                // same pairing, and codes 2 and 3 use the reverse.
                                                case 1:

                                                    // MaxCoordinate is scaled by m and flipped like any
                                                    // model y. With Height 300, m = 2 and MaxCoordinate
                                                    // 100, the edge ends at pixel y 150 - 200 = -50,
                                                    // above the panel's top edge. CloseFigure then draws
                                                    // from that far point back to the first entry's
                                                    // start, which encloses the strip between the
                                                    // contour and that limit.
                                                    if (Z.FI[FirstCounter].Info[SecondCounter].Incide)
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endY * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - MaxCoordinate * (float)m + VertScroll);
                                                    }
                                                    else
                                                    {
                                                        // With Incide false the edge goes toward
                                                        // -MaxCoordinate, which is below the centre on
                                                        // screen. With the same numbers as above it ends at
                                                        // pixel y 150 + 200 = 350.
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endY * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - (-MaxCoordinate) * (float)m + VertScroll);
                                                    }
                                                    break;

                                                // Code 2 sends Incide true to -MaxCoordinate and
                                                // Incide false to +MaxCoordinate, the opposite of
                                                // code 1.
                                                case 2:

                                                    if (Z.FI[FirstCounter].Info[SecondCounter].Incide)
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endY * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - (-MaxCoordinate) * (float)m + VertScroll);

                                                    }
                                                    else
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endY * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - MaxCoordinate * (float)m + VertScroll);

                                                    }
                                                    break;

                                                // Code 3 uses the same pairing as code 2: Incide
                                                // true goes down to -MaxCoordinate, false goes up to
                                                // +MaxCoordinate.
                                                case 3:

                                                    if (Z.FI[FirstCounter].Info[SecondCounter].Incide)
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                    P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endY * (float)m + VertScroll,
                                                                    Z.FI[FirstCounter].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                                    P.Height / 2 - (-MaxCoordinate) * (float)m + VertScroll);

                                                    }
                                                    else
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endY * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - MaxCoordinate * (float)m + VertScroll);
                                                    }
                                                    break;

                                                // Code 4 uses the same pairing as code 1: Incide
                                                // true goes up to +MaxCoordinate, false goes down to
                                                // -MaxCoordinate.
                                                case 4:
                                                    if (Z.FI[FirstCounter].Info[SecondCounter].Incide)
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endY * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - MaxCoordinate * (float)m + VertScroll);
                                                    }
                                                    else
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endY * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - (-MaxCoordinate) * (float)m + VertScroll);
                                                    }
                                                    break;
                                                // Any code outside 1 to 9, other than the -9 already
                                                // filtered out above, is ignored in the same way.
                                                default: break;
                                            }// END CASE WHICH_PART

                                        }
                                    }
                                }
                                else
                                {//если контур описывается дугой

                                    // An arc entry treats (begX, begY) as its centre. The bounding
                                    // square's top-left corner is (begX - Radius, begY + Radius)
                                    // in model space, and each side is 2*Radius*m pixels. Both
                                    // angles are negated to match the flipped y axis, since GDI+
                                    // measures degrees clockwise. AddArc's sixth argument is a
                                    // sweep, so EndAngle gives the arc's angular length. A last
                                    // entry that is an arc never triggers the vertical-edge step.
                                    GP.AddArc((Z.FI[FirstCounter].Info[SecondCounter].begX - Z.FI[FirstCounter].Info[SecondCounter].Radius) * (float)m + P.Width / 2 + HorizScroll,              //добавляем дугу
                                            P.Height / 2 - (Z.FI[FirstCounter].Info[SecondCounter].begY + Z.FI[FirstCounter].Info[SecondCounter].Radius) * (float)m + VertScroll,
                                            Z.FI[FirstCounter].Info[SecondCounter].Radius * (float)m * 2, Z.FI[FirstCounter].Info[SecondCounter].Radius * (float)m * 2,
                                            -Z.FI[FirstCounter].Info[SecondCounter].StartAngle,
                                            -Z.FI[FirstCounter].Info[SecondCounter].EndAngle);
                                                                                     
                                }
                                
                            }

                            // Closing adds a straight edge from the last point back to the
                            // figure's first point, whether the last entry was a line, an
                            // extension edge or an arc.
                            GP.CloseFigure();
                            break;                     //закончили рисовать эрегулярную фигуру
                        // Only Info[0] is read, so an ellipse figure needs at least one Info
                        // entry, and an empty array throws IndexOutOfRangeException.
                        case "MHOSHAPE":               //если это овал

                            GP.StartFigure();

                            // (ArchX, ArchY) is the top-left corner of the bounding square
                            // (smallest x and largest y after the flip), not the centre, and both
                            // sides are 2*ArchR*m, so the shape is always a circle. For example,
                            // ArchX 0, ArchY 10 and ArchR 10 cover model x 0..20 and y -10..10, a
                            // circle centred at (10, 0).
                            GP.AddEllipse(Z.FI[FirstCounter].Info[0].ArchX * (float)m + P.Width / 2 + HorizScroll,
                                                      P.Height / 2 - Z.FI[FirstCounter].Info[0].ArchY * (float)m + VertScroll,
                                                      Z.FI[FirstCounter].Info[0].ArchR * (float)m * 2,
                                                      Z.FI[FirstCounter].Info[0].ArchR * (float)m * 2);
                            // AddEllipse adds its own closed figure. Closing the figure again ends
                            // it, and the next figure starts fresh.
                            GP.CloseFigure();
                            break;                     //закончили рисовать фигуру овал

                        // A lens is built from two arcs of the same Radius, both taken from
                        // Info[0]. The straight sides come from GDI+ joining the first arc's end
                        // to the second arc's start, and from CloseFigure.
                        case "LENSTOMATOSHAPE":        //если это фигура типа линза

                            GP.StartFigure();
                            // The first arc's bounding square has its top-left corner at (ArchX,
                            // ArchY). Dividing by pi/180 turns the stored radians into degrees;
                            // for example, 1.5708 becomes about 90. Unlike the generic arcs these
                            // angles are not negated, and EndAngle again fills AddArc's sweep
                            // argument.
                            GP.AddArc(Z.FI[FirstCounter].Info[0].ArchX * (float)m + P.Width / 2 + HorizScroll,                  //добавляем дугу
                            P.Height / 2 - Z.FI[FirstCounter].Info[0].ArchY * (float)m + VertScroll,
                            Z.FI[FirstCounter].Info[0].Radius * (float)m * 2, Z.FI[FirstCounter].Info[0].Radius * (float)m * 2,
                            (float)(Z.FI[FirstCounter].Info[0].StartAngle / (Math.PI / 180)),
                            (float)(Z.FI[FirstCounter].Info[0].EndAngle / (Math.PI / 180)));


                            // The second arc puts its bounding square's top-left corner at (endX,
                            // endY), uses the same Radius and takes its own StartAngle_ and
                            // EndAngle_, converted in the same way.
                            GP.AddArc(Z.FI[FirstCounter].Info[0].endX * (float)m + P.Width / 2 + HorizScroll,                  //добавляем дугу
                                                        P.Height / 2 - Z.FI[FirstCounter].Info[0].endY * (float)m + VertScroll,
                                                        Z.FI[FirstCounter].Info[0].Radius * (float)m * 2, Z.FI[FirstCounter].Info[0].Radius * (float)m * 2,
                                                        (float)(Z.FI[FirstCounter].Info[0].StartAngle_ / (Math.PI / 180)),
                                                        (float)(Z.FI[FirstCounter].Info[0].EndAngle_ / (Math.PI / 180)));
                            // Closing adds the straight edge from the second arc's end back to the
                            // first arc's start, which completes the lens outline.
                            GP.CloseFigure();
                            break;                    //закончили рисовать фигуру линза


                        // Unknown figure types fall here. StartFigure was never called for them,
                        // so the path is left unchanged.
                        default: break;

                    }

                }
            }

            // The path is returned even when it holds only the origin segment.
            return GP;
        }
        #endregion

        #region dopin
        /// <summary>
        /// Uses the same traversal, filter and shape dispatch as the zone method above, but traces
        /// the inner contour. Straight segments read the precomputed "in" coordinates, and ellipses
        /// and lenses shrink by each figure's delta. The arc branch still reads the base begX, begY
        /// and Radius, so arcs are not moved inward.
        /// </summary>
        public System.Drawing.Drawing2D.GraphicsPath CreateNewGRPdopin(System.Windows.Forms.Panel P, ZoneInfo Z, double m,
            float VertScroll, float HorizScroll)
        {
            // As in the other methods, each call returns a new path, and the caller must dispose
            // it.
            System.Drawing.Drawing2D.GraphicsPath GP = new System.Drawing.Drawing2D.GraphicsPath();
            // As in the base zone method, the origin segment keeps the result non-empty when no
            // figure qualifies.
            GP.AddLine(0, 0, 0, 0);                           //без этого не работает, будем считать, что это костыль
            // Figures are visited in the same order as in the base method, so the base, inner and
            // outer paths list matching figures in the same sequence.
            for (int FirstCounter = 0; FirstCounter < Z.FI.Length; FirstCounter++) //начинаем перебирать все фигуры, сохраненные в зоне
            {
                // The filter matches the base method exactly, so the same figures are included or
                // left out on every contour.
                if (Z.FI[FirstCounter].Checked && (Z.FI[FirstCounter].dtrue_xriofalse == false)) //начинаем отбирать только нужные фигуры, например теплицы, внутренние для зоны "ПАРНИКИ"
                {
                    // Dispatch uses the same three exact type strings, and any other type is
                    // skipped.
                    switch (Z.FI[FirstCounter].NameOfFigure)
                    {
                        case "GENERICSHAPE":    //если это эррегулярная фигура

                            // Each figure again gets its own subpath, so closing it cannot join it
                            // to a neighbouring figure.
                            GP.StartFigure();       //начинаем рисовать новую фигуру
#region generic

                            // The entries are walked in order. The inner coordinates are read as
                            // stored, and nothing here derives them from delta.
                            for (int SecondCounter = 0; SecondCounter < Z.FI[FirstCounter].Info.Length; SecondCounter++)//перебираем внутренности фигуры
                            {
                                // The bLineOrArc flag selects the branch exactly as in the base
                                // method.
                                if (Z.FI[FirstCounter].Info[SecondCounter].bLineOrArc == false) //если контур описывается прямой линией
                                {
                                    // begXin, begYin, endXin and endYin take the place of the base
                                    // coordinates but go through the same scale, centre, flip and
                                    // scroll mapping.
                                    GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].begXin * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                    P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].begYin * (float)m + VertScroll,
                                                    Z.FI[FirstCounter].Info[SecondCounter].endXin * (float)m + P.Width / 2 + HorizScroll,
                                                    P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYin * (float)m + VertScroll);

                                    // Search for part of figure


                                    if ((SecondCounter == Z.FI[FirstCounter].Info.Length - 1) &&
                                        (Z.FI[FirstCounter].Info[SecondCounter].endYin != Z.FI[FirstCounter].Info[(SecondCounter + 1) % Z.FI[FirstCounter].Info.Length].begYin))
                                    {

                                        // The closing test compares the last entry's endYin with
                                        // the first entry's begYin. A figure can therefore get the
                                        // vertical edge on its inner contour but not on its base
                                        // one, or the reverse. HowPart still receives the shared
                                        // Angle, not an inner value.
                                        int which_part = HowPart(Z.FI[FirstCounter].Info[SecondCounter].Angle);
                                        // -9 again means no extension edge.
                                        if (which_part != -9)
                                        {

                                            // The code-to-direction table matches the base method:
                                            // codes 1 and 4 send Incide true to +MaxCoordinate,
                                            // codes 2 and 3 send it to -MaxCoordinate, and codes 5
                                            // to 9 add nothing.
                                            switch (which_part)
                                            {
                                                case 5:
                                                    break;
                                                case 6:
                                                    break;
                                                case 7:
                                                    break;
                                                case 8:
                                                    break;
                                                case 9:
                                                    break;



                                                // The vertical edge starts at the inner end point
                                                // and keeps endXin as its x, so it stays parallel to
                                                // the base version but sits on the inner contour.
                                                case 1:

                                                    // MaxCoordinate is not adjusted by delta, so the
                                                    // inner and base extension edges end at the same
                                                    // model height.
                                                    if (Z.FI[FirstCounter].Info[SecondCounter].Incide)
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endXin * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYin * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endXin * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - MaxCoordinate * (float)m + VertScroll);
                                                    }
                                                    else
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endXin * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYin * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endXin * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - (-MaxCoordinate) * (float)m + VertScroll);
                                                    }
                                                    break;

                                                // Code 2 keeps the reversed pairing used by the base
                                                // method.
                                                case 2:

                                                    if (Z.FI[FirstCounter].Info[SecondCounter].Incide)
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endXin * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYin * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endXin * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - (-MaxCoordinate) * (float)m + VertScroll);

                                                    }
                                                    else
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endXin * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYin * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endXin * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - MaxCoordinate * (float)m + VertScroll);

                                                    }
                                                    break;

                                                // Code 3 keeps the reversed pairing used by the base
                                                // method.
                                                case 3:

                                                    if (Z.FI[FirstCounter].Info[SecondCounter].Incide)
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endXin * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                    P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYin * (float)m + VertScroll,
                                                                    Z.FI[FirstCounter].Info[SecondCounter].endXin * (float)m + P.Width / 2 + HorizScroll,
                                                                    P.Height / 2 - (-MaxCoordinate) * (float)m + VertScroll);

                                                    }
                                                    else
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endXin * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYin * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endXin * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - MaxCoordinate * (float)m + VertScroll);
                                                    }
                                                    break;

                                                // Code 4 keeps the same pairing as code 1.
                                                case 4:
                                                    if (Z.FI[FirstCounter].Info[SecondCounter].Incide)
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endXin * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYin * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endXin * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - MaxCoordinate * (float)m + VertScroll);
                                                    }
                                                    else
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endXin * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYin * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endXin * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - (-MaxCoordinate) * (float)m + VertScroll);
                                                    }
                                                    break;
                                                // Codes not listed add nothing.
                                                default: break;
                                            }// END CASE WHICH_PART

                                        }
                                    }
                                }
                                else
                                {//если контур описывается дугой

                                    // Arcs use the base begX, begY and Radius, unlike the straight
                                    // entries. On a mixed figure the arc therefore stays where the
                                    // base contour has it, and GDI+ adds straight joins between it
                                    // and the neighbouring inner lines.
                                    GP.AddArc((Z.FI[FirstCounter].Info[SecondCounter].begX - Z.FI[FirstCounter].Info[SecondCounter].Radius) * (float)m + P.Width / 2 + HorizScroll,              //добавляем дугу
                                            P.Height / 2 - (Z.FI[FirstCounter].Info[SecondCounter].begY + Z.FI[FirstCounter].Info[SecondCounter].Radius) * (float)m + VertScroll,
                                            Z.FI[FirstCounter].Info[SecondCounter].Radius * (float)m * 2, Z.FI[FirstCounter].Info[SecondCounter].Radius * (float)m * 2,
                                            -Z.FI[FirstCounter].Info[SecondCounter].StartAngle,
                                            -Z.FI[FirstCounter].Info[SecondCounter].EndAngle);
                                                                                     
                                }
                            }
#endregion                        
                            // Closing joins the last inner point back to the first.
                            GP.CloseFigure();
                            break;                     //закончили рисовать эрегулярную фигуру
                        // Only Info[0] and the figure's delta are read, so an empty Info array
                        // throws IndexOutOfRangeException.
                        case "MHOSHAPE":               //если это овал

                            GP.StartFigure();
#region MHO
                            // The circle shrinks by delta around its centre. The corner moves
                            // +delta in x and -delta in y (down, since model y grows upward), and
                            // the diameter drops by 2*delta. For example, ArchX 0, ArchY 10, ArchR
                            // 10 and delta 2 give corner (2, 8) and diameter 16, still centred at
                            // (10, 0). A delta larger than ArchR makes the size negative.
                            GP.AddEllipse((Z.FI[FirstCounter].Info[0].ArchX + (float)(Z.FI[FirstCounter].delta)) * (float)m + P.Width / 2 + HorizScroll,
                                                      P.Height / 2 - (Z.FI[FirstCounter].Info[0].ArchY - (float)(Z.FI[FirstCounter].delta)) * (float)m + VertScroll,
                                                      (Z.FI[FirstCounter].Info[0].ArchR - (float)(Z.FI[FirstCounter].delta)) * (float)m * 2,
                                                      (Z.FI[FirstCounter].Info[0].ArchR - (float)(Z.FI[FirstCounter].delta)) * (float)m * 2);
#endregion
                            GP.CloseFigure();
                            break;                     //закончили рисовать фигуру овал

                        // The lens is shrunk by moving both arcs' bounding squares inward by
                        // delta.
                        case "LENSTOMATOSHAPE":        //если это фигура типа линза

                            GP.StartFigure();
#region LENSTOMATO
                            // Each arc's corner moves by (+delta, -delta) and its Radius drops by
                            // delta, so the centre of each bounding square stays put. The angles
                            // are converted from radians as in the base lens and are not changed
                            // by delta.
                            GP.AddArc((Z.FI[FirstCounter].Info[0].ArchX + (float)(Z.FI[FirstCounter].delta)) * (float)m + P.Width / 2 + HorizScroll,                  //добавляем дугу
                            P.Height / 2 - (Z.FI[FirstCounter].Info[0].ArchY - (float)(Z.FI[FirstCounter].delta)) * (float)m + VertScroll,
                            (Z.FI[FirstCounter].Info[0].Radius - (float)(Z.FI[FirstCounter].delta)) * (float)m * 2, (Z.FI[FirstCounter].Info[0].Radius - (float)(Z.FI[FirstCounter].delta)) * (float)m * 2,
                            (float)(Z.FI[FirstCounter].Info[0].StartAngle / (Math.PI / 180)),
                            (float)(Z.FI[FirstCounter].Info[0].EndAngle / (Math.PI / 180)));


                            // The second arc's corner (endX, endY) gets the same (+delta, -delta)
                            // shift and the same reduced Radius.
                            GP.AddArc((Z.FI[FirstCounter].Info[0].endX + (float)(Z.FI[FirstCounter].delta)) * (float)m + P.Width / 2 + HorizScroll,                  //добавляем дугу
                                                        P.Height / 2 - (Z.FI[FirstCounter].Info[0].endY - (float)(Z.FI[FirstCounter].delta)) * (float)m + VertScroll,
                                                        (Z.FI[FirstCounter].Info[0].Radius - (float)(Z.FI[FirstCounter].delta)) * (float)m * 2, (Z.FI[FirstCounter].Info[0].Radius - (float)(Z.FI[FirstCounter].delta)) * (float)m * 2,
                                                        (float)(Z.FI[FirstCounter].Info[0].StartAngle_ / (Math.PI / 180)),
                                                        (float)(Z.FI[FirstCounter].Info[0].EndAngle_ / (Math.PI / 180)));
#endregion
                            // Closing joins the end of the inner second arc back to the start of
                            // the first.
                            GP.CloseFigure();
                            break;                    //закончили рисовать фигуру линза


                        // Unknown types leave the path unchanged.
                        default: break;

                    }

                }
            }

            // The inner path holds figures only for the same entries as the base path, plus the
            // origin segment.
            return GP;
        }
        #endregion

        #region dopout
        /// <summary>
        /// Mirrors the inner method for the outer contour. Straight segments read the "out" fields,
        /// and ellipses and lenses grow by delta. Arcs still use the base begX, begY and Radius.
        /// </summary>
        public System.Drawing.Drawing2D.GraphicsPath CreateNewGRPdopout(System.Windows.Forms.Panel P, ZoneInfo Z, double m,
            float VertScroll, float HorizScroll)
        {
            // Each call creates a new path, and disposing it is the caller's job.
            System.Drawing.Drawing2D.GraphicsPath GP = new System.Drawing.Drawing2D.GraphicsPath();
            // The origin segment is added here too, keeping all three zone paths non-empty.
            GP.AddLine(0, 0, 0, 0);                           //без этого не работает, будем считать, что это костыль
            for (int FirstCounter = 0; FirstCounter < Z.FI.Length; FirstCounter++) //начинаем перебирать все фигуры, сохраненные в зоне
            {
                // The same filter as the base and inner methods keeps all three paths in step,
                // figure by figure.
                if (Z.FI[FirstCounter].Checked && (Z.FI[FirstCounter].dtrue_xriofalse == false)) //начинаем отбирать только нужные фигуры, например теплицы, внутренние для зоны "ПАРНИКИ"
                {
                    // Types are matched with the same exact strings as in the other methods.
                    switch (Z.FI[FirstCounter].NameOfFigure)
                    {
                        case "GENERICSHAPE":    //если это эррегулярная фигура

                            GP.StartFigure();       //начинаем рисовать новую фигуру

                            // The outer coordinates are read as stored, and nothing here derives
                            // them from delta.
                            for (int SecondCounter = 0; SecondCounter < Z.FI[FirstCounter].Info.Length; SecondCounter++)//перебираем внутренности фигуры
                            {
                                if (Z.FI[FirstCounter].Info[SecondCounter].bLineOrArc == false) //если контур описывается прямой линией
                                {
                                    // begXout, begYout, endXout and endYout use the shared scale,
                                    // centre, flip and scroll mapping.
                                    GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].begXout * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                    P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].begYout * (float)m + VertScroll,
                                                    Z.FI[FirstCounter].Info[SecondCounter].endXout * (float)m + P.Width / 2 + HorizScroll,
                                                    P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYout * (float)m + VertScroll);

                                    // Search for part of figure


                                    if ((SecondCounter == Z.FI[FirstCounter].Info.Length - 1) &&
                                        (Z.FI[FirstCounter].Info[SecondCounter].endYout != Z.FI[FirstCounter].Info[(SecondCounter + 1) % Z.FI[FirstCounter].Info.Length].begYout))
                                    {

                                        // The closing test compares endYout of the last entry with
                                        // begYout of the first, so the outer contour decides on
                                        // its own whether an extension edge is needed. HowPart
                                        // still receives the shared Angle.
                                        int which_part = HowPart(Z.FI[FirstCounter].Info[SecondCounter].Angle);
                                        // -9 means the outer figure closes straight back to its
                                        // first point.
                                        if (which_part != -9)
                                        {

                                            // Same code table as the other methods: codes 1 and 4
                                            // send Incide true to +MaxCoordinate, codes 2 and 3
                                            // send it to -MaxCoordinate, and codes 5 to 9 add
                                            // nothing.
                                            switch (which_part)
                                            {
                                                case 5:
                                                    break;
                                                case 6:
                                                    break;
                                                case 7:
                                                    break;
                                                case 8:
                                                    break;
                                                case 9:
                                                    break;



                                                // For code 1, Incide true extends up to
                                                // +MaxCoordinate.
                                                case 1:

                                                    // The edge keeps endXout as its x and runs from the
                                                    // outer end point to the unadjusted MaxCoordinate.
                                                    if (Z.FI[FirstCounter].Info[SecondCounter].Incide)
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endXout * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYout * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endXout * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - MaxCoordinate * (float)m + VertScroll);
                                                    }
                                                    else
                                                    {
                                                        // With Incide false, code 1 extends down to
                                                        // -MaxCoordinate on screen.
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endXout * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYout * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endXout * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - (-MaxCoordinate) * (float)m + VertScroll);
                                                    }
                                                    break;

                                                case 2:

                                                    if (Z.FI[FirstCounter].Info[SecondCounter].Incide)
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endXout * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYout * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endXout * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - (-MaxCoordinate) * (float)m + VertScroll);

                                                    }
                                                    else
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endXout * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYout * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endXout * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - MaxCoordinate * (float)m + VertScroll);

                                                    }
                                                    break;

                                                case 3:

                                                    if (Z.FI[FirstCounter].Info[SecondCounter].Incide)
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endXout * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                    P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYout * (float)m + VertScroll,
                                                                    Z.FI[FirstCounter].Info[SecondCounter].endXout * (float)m + P.Width / 2 + HorizScroll,
                                                                    P.Height / 2 - (-MaxCoordinate) * (float)m + VertScroll);

                                                    }
                                                    else
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endXout * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYout * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endXout * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - MaxCoordinate * (float)m + VertScroll);
                                                    }
                                                    break;

                                                case 4:
                                                    if (Z.FI[FirstCounter].Info[SecondCounter].Incide)
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endXout * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYout * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endXout * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - MaxCoordinate * (float)m + VertScroll);
                                                    }
                                                    else
                                                    {
                                                        GP.AddLine(Z.FI[FirstCounter].Info[SecondCounter].endXout * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                     P.Height / 2 - Z.FI[FirstCounter].Info[SecondCounter].endYout * (float)m + VertScroll,
                                                                     Z.FI[FirstCounter].Info[SecondCounter].endXout * (float)m + P.Width / 2 + HorizScroll,
                                                                     P.Height / 2 - (-MaxCoordinate) * (float)m + VertScroll);
                                                    }
                                                    break;
                                                // Any other code is ignored.
                                                default: break;
                                            }// END CASE WHICH_PART

                                        }
                                    }
                                }
                                else
                                {//если контур описывается дугой

                                    // Arcs are not grown, because they read the base centre and
                                    // Radius. Straight joins connect them to the outer lines on
                                    // either side.
                                    GP.AddArc((Z.FI[FirstCounter].Info[SecondCounter].begX - Z.FI[FirstCounter].Info[SecondCounter].Radius) * (float)m + P.Width / 2 + HorizScroll,              //добавляем дугу
                                            P.Height / 2 - (Z.FI[FirstCounter].Info[SecondCounter].begY + Z.FI[FirstCounter].Info[SecondCounter].Radius) * (float)m + VertScroll,
                                            Z.FI[FirstCounter].Info[SecondCounter].Radius * (float)m * 2, Z.FI[FirstCounter].Info[SecondCounter].Radius * (float)m * 2,
                                            -Z.FI[FirstCounter].Info[SecondCounter].StartAngle,
                                            -Z.FI[FirstCounter].Info[SecondCounter].EndAngle);
                                                                                    
                                }
                            }
                            // Closing joins the last outer point back to the first.
                            GP.CloseFigure();
                            break;                     //закончили рисовать эрегулярную фигуру
                        // Only Info[0] and delta are read for the outer ellipse.
                        case "MHOSHAPE":               //если это овал

                            GP.StartFigure();

                            // The circle grows by delta around the same centre. The corner moves
                            // -delta in x and +delta in y, and the diameter grows by 2*delta. For
                            // example, ArchX 0, ArchY 10, ArchR 10 and delta 2 give corner (-2,
                            // 12) and diameter 24, centred at (10, 0). A negative delta shrinks
                            // the circle instead.
                            GP.AddEllipse((Z.FI[FirstCounter].Info[0].ArchX - (float)(Z.FI[FirstCounter].delta)) * (float)m + P.Width / 2 + HorizScroll,
                                                      P.Height / 2 - (Z.FI[FirstCounter].Info[0].ArchY + (float)(Z.FI[FirstCounter].delta)) * (float)m + VertScroll,
                                                      (Z.FI[FirstCounter].Info[0].ArchR + (float)(Z.FI[FirstCounter].delta)) * (float)m * 2,
                                                      (Z.FI[FirstCounter].Info[0].ArchR + (float)(Z.FI[FirstCounter].delta)) * (float)m * 2);
                            GP.CloseFigure();
                            break;                     //закончили рисовать фигуру овал

                        // The lens is grown by moving both arcs' bounding squares outward by
                        // delta.
                        case "LENSTOMATOSHAPE":        //если это фигура типа линза

                            GP.StartFigure();
                            // Each arc's corner moves by (-delta, +delta) and its Radius grows by
                            // delta, which keeps each bounding square's centre fixed. The
                            // radian-to-degree conversion is unchanged.
                            GP.AddArc((Z.FI[FirstCounter].Info[0].ArchX - (float)(Z.FI[FirstCounter].delta)) * (float)m + P.Width / 2 + HorizScroll,                  //добавляем дугу
                            P.Height / 2 - (Z.FI[FirstCounter].Info[0].ArchY + (float)(Z.FI[FirstCounter].delta)) * (float)m + VertScroll,
                            (Z.FI[FirstCounter].Info[0].Radius + (float)(Z.FI[FirstCounter].delta)) * (float)m * 2, (Z.FI[FirstCounter].Info[0].Radius + (float)(Z.FI[FirstCounter].delta)) * (float)m * 2,
                            (float)(Z.FI[FirstCounter].Info[0].StartAngle / (Math.PI / 180)),
                            (float)(Z.FI[FirstCounter].Info[0].EndAngle / (Math.PI / 180)));


                            // The second arc's corner (endX, endY) is shifted by (-delta, +delta)
                            // as well, using the enlarged Radius.
                            GP.AddArc((Z.FI[FirstCounter].Info[0].endX - (float)(Z.FI[FirstCounter].delta)) * (float)m + P.Width / 2 + HorizScroll,                  //добавляем дугу
                                                        P.Height / 2 - (Z.FI[FirstCounter].Info[0].endY + (float)(Z.FI[FirstCounter].delta)) * (float)m + VertScroll,
                                                        (Z.FI[FirstCounter].Info[0].Radius + (float)(Z.FI[FirstCounter].delta)) * (float)m * 2, (Z.FI[FirstCounter].Info[0].Radius + (float)(Z.FI[FirstCounter].delta)) * (float)m * 2,
                                                        (float)(Z.FI[FirstCounter].Info[0].StartAngle_ / (Math.PI / 180)),
                                                        (float)(Z.FI[FirstCounter].Info[0].EndAngle_ / (Math.PI / 180)));
                            // Closing joins the end of the outer second arc back to the start of
                            // the first.
                            GP.CloseFigure();
                            break;                    //закончили рисовать фигуру линза


                        // Unknown types leave the path unchanged.
                        default: break;

                    }
                }
            }

            // The outer path carries the origin segment plus one figure per included entry.
            return GP;
        }
        #endregion

        #region figure
        /// <summary>
        /// Overload that traces only Z.FI[RowClick], on the base coordinates. RowClick must be a
        /// valid index; outside 0..Length-1 array indexing throws IndexOutOfRangeException. The
        /// filter, the shape handling and the pixel mapping are the same as in the zone method.
        /// </summary>
        public System.Drawing.Drawing2D.GraphicsPath CreateNewGRP(System.Windows.Forms.Panel P, ZoneInfo Z, int RowClick, double m,
            float VertScroll, float HorizScroll)
        {
            // No origin segment is added here. A figure that fails the filter, or has an unknown
            // type, therefore yields an empty path.
            System.Drawing.Drawing2D.GraphicsPath GP = new System.Drawing.Drawing2D.GraphicsPath();
            
            // If the single figure is unchecked or has dtrue_xriofalse set, no branch runs and the
            // empty path is returned.
            if (Z.FI[RowClick].Checked && (Z.FI[RowClick].dtrue_xriofalse == false)) //начинаем отбирать только нужные фигуры, например теплицы, внутренние для зоны "ПАРНИКИ"
            {
                // Dispatch uses the same exact type strings, and other types leave the path empty.
                switch (Z.FI[RowClick].NameOfFigure)
                {
                    // The generic branch repeats the base zone method's segment walk for just this
                    // one figure.
                    case "GENERICSHAPE":    //если это эррегулярная фигура

                        GP.StartFigure();       //начинаем рисовать новую фигуру
                        #region generic
                        // Entries are appended in order, and GDI+ joins each one to the previous
                        // end point.
                        for (int SecondCounter = 0; SecondCounter < Z.FI[RowClick].Info.Length; SecondCounter++)//перебираем внутренности фигуры
                        {
                            // A false bLineOrArc means a straight segment, as before.
                            if (Z.FI[RowClick].Info[SecondCounter].bLineOrArc == false) //если контур описывается прямой линией
                            {
                                // The base coordinates are mapped as x*m + Width/2 + HorizScroll
                                // and Height/2 - y*m + VertScroll.
                                GP.AddLine(Z.FI[RowClick].Info[SecondCounter].begX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                P.Height / 2 - Z.FI[RowClick].Info[SecondCounter].begY * (float)m + VertScroll,
                                                Z.FI[RowClick].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                P.Height / 2 - Z.FI[RowClick].Info[SecondCounter].endY * (float)m + VertScroll);

                                // Search for part of figure


                                if ((SecondCounter == Z.FI[RowClick].Info.Length - 1) &&
                                    (Z.FI[RowClick].Info[SecondCounter].endY != Z.FI[RowClick].Info[(SecondCounter + 1) % Z.FI[RowClick].Info.Length].begY))
                                {

                                    // The test is the same as in the base method: the last
                                    // straight entry's endY is compared exactly with index 0's
                                    // begY, and HowPart is applied to its Angle only when they
                                    // differ.
                                    int which_part = HowPart(Z.FI[RowClick].Info[SecondCounter].Angle);
                                    // -9 means no extension edge is added.
                                    if (which_part != -9)
                                    {

                                        // Codes 1 and 4 send Incide true to +MaxCoordinate, codes
                                        // 2 and 3 send it to -MaxCoordinate, and codes 5 to 9 add
                                        // nothing.
                                        switch (which_part)
                                        {
                                            case 5:
                                                break;
                                            case 6:
                                                break;
                                            case 7:
                                                break;
                                            case 8:
                                                break;
                                            case 9:
                                                break;



                                            // For code 1, Incide true extends up to +MaxCoordinate
                                            // and false extends down to -MaxCoordinate.
                                            case 1:

                                                // The vertical edge keeps endX and ends at the
                                                // scaled and flipped MaxCoordinate, often far
                                                // outside the panel.
                                                if (Z.FI[RowClick].Info[SecondCounter].Incide)
                                                {
                                                    GP.AddLine(Z.FI[RowClick].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                 P.Height / 2 - Z.FI[RowClick].Info[SecondCounter].endY * (float)m + VertScroll,
                                                                 Z.FI[RowClick].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                                 P.Height / 2 - MaxCoordinate * (float)m + VertScroll);
                                                }
                                                else
                                                {
                                                    GP.AddLine(Z.FI[RowClick].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                 P.Height / 2 - Z.FI[RowClick].Info[SecondCounter].endY * (float)m + VertScroll,
                                                                 Z.FI[RowClick].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                                 P.Height / 2 - (-MaxCoordinate) * (float)m + VertScroll);
                                                }
                                                break;

                                            case 2:

                                                if (Z.FI[RowClick].Info[SecondCounter].Incide)
                                                {
                                                    GP.AddLine(Z.FI[RowClick].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                 P.Height / 2 - Z.FI[RowClick].Info[SecondCounter].endY * (float)m + VertScroll,
                                                                 Z.FI[RowClick].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                                 P.Height / 2 - (-MaxCoordinate) * (float)m + VertScroll);

                                                }
                                                else
                                                {
                                                    GP.AddLine(Z.FI[RowClick].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                 P.Height / 2 - Z.FI[RowClick].Info[SecondCounter].endY * (float)m + VertScroll,
                                                                 Z.FI[RowClick].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                                 P.Height / 2 - MaxCoordinate * (float)m + VertScroll);

                                                }
                                                break;

                                            case 3:

                                                if (Z.FI[RowClick].Info[SecondCounter].Incide)
                                                {
                                                    GP.AddLine(Z.FI[RowClick].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                P.Height / 2 - Z.FI[RowClick].Info[SecondCounter].endY * (float)m + VertScroll,
                                                                Z.FI[RowClick].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                                P.Height / 2 - (-MaxCoordinate) * (float)m + VertScroll);

                                                }
                                                else
                                                {
                                                    GP.AddLine(Z.FI[RowClick].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                 P.Height / 2 - Z.FI[RowClick].Info[SecondCounter].endY * (float)m + VertScroll,
                                                                 Z.FI[RowClick].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                                 P.Height / 2 - MaxCoordinate * (float)m + VertScroll);
                                                }
                                                break;

                                            case 4:
                                                if (Z.FI[RowClick].Info[SecondCounter].Incide)
                                                {
                                                    GP.AddLine(Z.FI[RowClick].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                 P.Height / 2 - Z.FI[RowClick].Info[SecondCounter].endY * (float)m + VertScroll,
                                                                 Z.FI[RowClick].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                                 P.Height / 2 - MaxCoordinate * (float)m + VertScroll);
                                                }
                                                else
                                                {
                                                    GP.AddLine(Z.FI[RowClick].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,              //добавляем линию
                                                                 P.Height / 2 - Z.FI[RowClick].Info[SecondCounter].endY * (float)m + VertScroll,
                                                                 Z.FI[RowClick].Info[SecondCounter].endX * (float)m + P.Width / 2 + HorizScroll,
                                                                 P.Height / 2 - (-MaxCoordinate) * (float)m + VertScroll);
                                                }
                                                break;
                                            // Other codes are ignored.
                                            default: break;
                                        }// END CASE WHICH_PART

                                    }
                                }
                            }
                            else
                            {//если контур описывается дугой

                                // The arc is centred on (begX, begY) with a 2*Radius*m square. Its
                                // angles are negated for the flipped y axis, and EndAngle fills
                                // the sweep argument.
                                GP.AddArc((Z.FI[RowClick].Info[SecondCounter].begX - Z.FI[RowClick].Info[SecondCounter].Radius) * (float)m + P.Width / 2 + HorizScroll,              //добавляем дугу
                                        P.Height / 2 - (Z.FI[RowClick].Info[SecondCounter].begY + Z.FI[RowClick].Info[SecondCounter].Radius) * (float)m + VertScroll,
                                        Z.FI[RowClick].Info[SecondCounter].Radius * (float)m * 2, Z.FI[RowClick].Info[SecondCounter].Radius * (float)m * 2,
                                        -Z.FI[RowClick].Info[SecondCounter].StartAngle,
                                        -Z.FI[RowClick].Info[SecondCounter].EndAngle);

                                                                                 
                            }
                        }
#endregion                        
                        // Closing joins the figure's last point back to its first.
                        GP.CloseFigure();
                        break;                     //закончили рисовать эрегулярную фигуру
                    // The ellipse branch reads Info[0] only, so the figure needs at least one
                    // entry.
                    case "MHOSHAPE":               //если это овал

                        GP.StartFigure();
#region MHO
                        // (ArchX, ArchY) is the bounding square's top-left corner, and the
                        // diameter is 2*ArchR*m, exactly as in the base zone method.
                        GP.AddEllipse(Z.FI[RowClick].Info[0].ArchX * (float)m + P.Width / 2 + HorizScroll,
                                                  P.Height / 2 - Z.FI[RowClick].Info[0].ArchY * (float)m + VertScroll,
                                                  Z.FI[RowClick].Info[0].ArchR * (float)m * 2,
                                                  Z.FI[RowClick].Info[0].ArchR * (float)m * 2);
#endregion
                        GP.CloseFigure();
                        break;                     //закончили рисовать фигуру овал

                    // The lens is built from two equal-Radius arcs taken from Info[0].
                    case "LENSTOMATOSHAPE":        //если это фигура типа линза

                        GP.StartFigure();
#region LENSTOMATO
                        // The first arc has its corner at (ArchX, ArchY). Its angles are converted
                        // from radians to degrees and are not negated.
                        GP.AddArc(Z.FI[RowClick].Info[0].ArchX * (float)m + P.Width / 2 + HorizScroll,                  //добавляем дугу
                        P.Height / 2 - Z.FI[RowClick].Info[0].ArchY * (float)m + VertScroll,
                        Z.FI[RowClick].Info[0].Radius * (float)m * 2, Z.FI[RowClick].Info[0].Radius * (float)m * 2,
                        (float)(Z.FI[RowClick].Info[0].StartAngle / (Math.PI / 180)),
                        (float)(Z.FI[RowClick].Info[0].EndAngle / (Math.PI / 180)));


                        // The second arc has its corner at (endX, endY) and uses StartAngle_ and
                        // EndAngle_.
                        GP.AddArc(Z.FI[RowClick].Info[0].endX * (float)m + P.Width / 2 + HorizScroll,                  //добавляем дугу
                                                    P.Height / 2 - Z.FI[RowClick].Info[0].endY * (float)m + VertScroll,
                                                    Z.FI[RowClick].Info[0].Radius * (float)m * 2, Z.FI[RowClick].Info[0].Radius * (float)m * 2,
                                                    (float)(Z.FI[RowClick].Info[0].StartAngle_ / (Math.PI / 180)),
                                                    (float)(Z.FI[RowClick].Info[0].EndAngle_ / (Math.PI / 180)));
#endregion
                        // Closing joins the second arc's end back to the first arc's start.
                        GP.CloseFigure();
                        break;                    //закончили рисовать фигуру линза


                    // Unknown types return the empty path.
                    default: break;

                }

            }

            // The result holds at most one figure, and it is empty when the figure was filtered
            // out or its type was unknown.
            return GP;
        }
        #endregion
    }    //END CLASS
}
