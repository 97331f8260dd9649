/*
 * Trims the offset outlines of a GENERICSHAPE figure in this.ZoneData where they cross themselves,
 * working in place on the figure's Info element array. ObrezkaKontura runs two mirrored passes.
 * The first finds crossings between non-adjacent straight elements of the outer (…out) offset and
 * hands one side's run of elements, with the crossing point, to DeletePartIn. The second does the
 * same for the inner (…in) offset through DeletePartOut. Each pass is followed by a helper that
 * repeats until its index set stops changing and collapses runs of neighbouring elements onto one
 * line-line intersection point through the DelMetkaIndex overloads. Every method reads and writes
 * the same ZoneData, so each pass starts from the coordinates the previous one left.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
namespace WorkWithXRIO
{
    public partial class WwRIO : System.Windows.Forms.Form
    {
        //Функция делает обработку обфассета, то есть его обрезку. 
        //Алгоритм такой :
        /*
         Ищутся все точки пересечения исходного контура, если пересекается 1-ая линия с 3-ей линией, тогда вырезаем 2-ую линию
         Далее продливаются 2-ая и 4-ая линия так, чтобы точка их пересечения находилось на линии(которая продляется) вырезаемого контура
         То-есть пересечение четвертой линии должно находиться на линии исходного контура, для того, чтобы скомпенсировать / корректировать
         */

        public void ObrezkaKontura(int i)
        {
            // Figures with any other NameOfFigure are left untouched; the method then returns
            // without changing anything.
            if (this.ZoneData.FI[i].NameOfFigure == "GENERICSHAPE")
            {
                // This list is passed by ref to ObrezkaDopKonturaIn; it is replaced by a fresh
                // list before the second pass, so nothing collected here reaches
                // ObrezkaDopKonturaOut.
                List<int> Group_Elements = new List<int>();
                #region  Обрезка вырезаемого контура
                // Every element j is paired with every other element h, so each crossing pair is
                // met twice, once as (j,h) and once as (h,j), and the deletions run on coordinates
                // already changed by earlier pairs.
                for (int j = 0; j < this.ZoneData.FI[i].Info.Length; j++)
                {
                    // b_elem and k_elem are the previous and next element with wrap-around. For
                    // Info.Length 5: j=0 gives b_elem=4 and k_elem=1, and j=4 gives b_elem=3 and
                    // k_elem=0.
                    int b_elem = 0;
                    int k_elem = 0;
                    if (j != 0)
                    {
                        b_elem = j - 1;
                    }
                    else
                    {
                        b_elem = ZoneData.FI[i].Info.Length - 1;
                    }
                    if (j != ZoneData.FI[i].Info.Length - 1)
                    {
                        k_elem = j + 1;
                    }
                    else
                    {
                        k_elem = 0;
                    }
                    for (int h = 0; h < ZoneData.FI[i].Info.Length; h++)
                    {
                        if (ZoneData.FI[i].Info[j].bLineOrArc == false & ZoneData.FI[i].Info[h].bLineOrArc == false & h != j)
                        {
                            int h_elem = h;
                            // Neighbours of j are skipped, so only pairs with at least one element
                            // between them are tested. With three or fewer elements every h is j
                            // or a neighbour, and this pass changes nothing.
                            if (k_elem != h_elem && b_elem != h_elem)
                            {
                                // The crossing point is taken from SF.LineLinePeresechenieIn
                                // before the segment test, but it is used only when the outer
                                // segments of j and h really intersect.
                                PointF IntersectionPoint = SF.LineLinePeresechenieIn(this.ZoneData.FI[i].Info, j, h);
                                //Если есть пересечение, то проверяется дополнительное условие - растоние каждой точки начала и конца, которые относятся к вырезаемому контуру, до пересекающихся линий(до двух линий)
                                if (SF.Intersection(ZoneData.FI[i].Info[j].begXout, ZoneData.FI[i].Info[j].begYout, ZoneData.FI[i].Info[j].endXout, ZoneData.FI[i].Info[j].endYout, ZoneData.FI[i].Info[h].begXout, ZoneData.FI[i].Info[h].begYout, ZoneData.FI[i].Info[h].endXout, ZoneData.FI[i].Info[h].endYout) == true)
                                {
                                    // These six points belong to the element after j (k_elem): its
                                    // base segment, its outer offset segment and its inner offset
                                    // segment. PointsToLine turns each pair into line coefficients
                                    // read as [0] = slope k and [1] = intercept b.
                                    PointF IsxMesh = new PointF(ZoneData.FI[i].Info[k_elem].begX, ZoneData.FI[i].Info[k_elem].begY);
                                    PointF IskMesh = new PointF(ZoneData.FI[i].Info[k_elem].endX, ZoneData.FI[i].Info[k_elem].endY);
                                    PointF IsxVir = new PointF(ZoneData.FI[i].Info[k_elem].begXout, ZoneData.FI[i].Info[k_elem].begYout);
                                    PointF IskVir = new PointF(ZoneData.FI[i].Info[k_elem].endXout, ZoneData.FI[i].Info[k_elem].endYout);
                                    PointF IsxIn = new PointF(ZoneData.FI[i].Info[k_elem].begXin, ZoneData.FI[i].Info[k_elem].begYin);
                                    PointF IskIn = new PointF(ZoneData.FI[i].Info[k_elem].endXin, ZoneData.FI[i].Info[k_elem].endYin);
                                    double[] koef_IsxIsk = PointsToLine(IsxMesh, IskMesh);
                                    double[] koef_M_V_IsxIsk = PointsToLine(IsxVir, IskVir);
                                    double[] koef_From_IsxIsk = PointsToLine(IsxIn, IskIn);
                                    double k = 0;
                                    double b = 0;
                                    double k_M_V = 0;
                                    double b_M_V = 0;

                                    k = koef_IsxIsk[0];
                                    b = koef_IsxIsk[1];
                                    k_M_V = koef_M_V_IsxIsk[0];
                                    b_M_V = koef_M_V_IsxIsk[1];
                                    double k_From = koef_From_IsxIsk[0];
                                    double b_From = koef_From_IsxIsk[1];

                                    bool Prov = false;
                                    // A zero slope from the base line is replaced by a slope-1
                                    // line through the base end point, and the outer intercept is
                                    // moved to a slope-1 line through the outer end point.
                                    // Example: base end (2,5) gives b = 3, so the line is y = x +
                                    // 3.
                                    if (k == 0)
                                    {
                                        k = 1;
                                        b = IskMesh.Y - IskMesh.X;
                                        b_M_V = IskVir.Y - IskVir.X;
                                    }
                                    // OtrezokMeshdu receives the adjusted base line, the crossing
                                    // point, the outer intercept and the figure's delta; Prov is
                                    // assigned again by the test further down before it is read.
                                    Prov = OtrezokMeshdu(k, b, IntersectionPoint, b_M_V, ZoneData.FI[i].delta);
                                    PointF IsxPer = new PointF(ZoneData.FI[i].Info[h].begX, ZoneData.FI[i].Info[h].begY);
                                    PointF IskPer = new PointF(ZoneData.FI[i].Info[h].endX, ZoneData.FI[i].Info[h].endY);
                                    double[] koef_IsxIskPerehvat = PointsToLine(IsxPer, IskPer);
                                    double k_perehvat = koef_IsxIskPerehvat[0]; double b_perehvat = koef_IsxIskPerehvat[1];
                                    // Distance from the outer end of j to the infinite base line
                                    // of h, computed with RasstLineToPoint from h's slope and
                                    // intercept.
                                    double RasstFromToPerehvat = RasstLineToPoint(ZoneData.FI[i].Info[j].endXout, ZoneData.FI[i].Info[j].endYout, k_perehvat, b_perehvat);

                                    PointF IsxMeshMine = new PointF(ZoneData.FI[i].Info[j].begX, ZoneData.FI[i].Info[j].begY);
                                    PointF IskMeshMine = new PointF(ZoneData.FI[i].Info[j].endX, ZoneData.FI[i].Info[j].endY);
                                    double[] koef_IsxIskMine = PointsToLine(IsxMeshMine, IskMeshMine);
                                    double k_mine = koef_IsxIskMine[0]; double b_mine = koef_IsxIskMine[1];
                                    // Distance from the outer start of the next element to the
                                    // infinite base line of j.
                                    double RasstFromToMine = RasstLineToPoint(ZoneData.FI[i].Info[k_elem].begXout, ZoneData.FI[i].Info[k_elem].begYout, k_mine, b_mine);
                                    //если растояние от точки линии до ее пересечения малы, это означает что точка "левая" и ее не нал обрезать
                                    if (SF.Intersection(ZoneData.FI[i].Info[k_elem].begXout, ZoneData.FI[i].Info[k_elem].begYout, ZoneData.FI[i].Info[k_elem].endXout, ZoneData.FI[i].Info[k_elem].endYout, ZoneData.FI[i].Info[h].begX, ZoneData.FI[i].Info[h].begY, ZoneData.FI[i].Info[h].endX, ZoneData.FI[i].Info[h].endY) == true
                                        || SF.Intersection(ZoneData.FI[i].Info[k_elem].begXout, ZoneData.FI[i].Info[k_elem].begYout, ZoneData.FI[i].Info[k_elem].endXout, ZoneData.FI[i].Info[k_elem].endYout, ZoneData.FI[i].Info[j].begX, ZoneData.FI[i].Info[j].begY, ZoneData.FI[i].Info[j].endX, ZoneData.FI[i].Info[j].endY) == true
                                        || RasstFromToPerehvat < Math.Round(ZoneData.FI[i].delta, 4) || RasstFromToMine < Math.Round(ZoneData.FI[i].delta, 4))
                                    {
                                        Prov = true;
                                    }
                                    else Prov = false;
                                    // With Prov true the run from k_elem up to h-1 is handed to
                                    // DeletePartIn. Example with Info.Length 6, j=1, h=4: indices
                                    // 2 and 3. When j > h the run wraps, e.g. j=4, h=1 gives 5 and
                                    // then 0.
                                    if (Prov == true)
                                    {
                                        if (j < h)
                                        {
                                            for (int nomer = k_elem; nomer < h; nomer++)
                                            {
                                                this.ZoneData.FI[i].DeletePartIn(nomer, IntersectionPoint);
                                            }
                                        }
                                        else
                                        {
                                            for (int nomer = k_elem; nomer < ZoneData.FI[i].Info.Length; nomer++)
                                            {
                                                ZoneData.FI[i].DeletePartIn(nomer, IntersectionPoint);
                                            }
                                            for (int nomer = 0; nomer < h; nomer++)
                                            {
                                                ZoneData.FI[i].DeletePartIn(nomer, IntersectionPoint);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With Prov false the opposite side, from h+1 up to j-1,
                                        // is handed over instead. Example with Info.Length 6, j=1,
                                        // h=4: h < j fails, so indices 5 and then 0 are passed;
                                        // with j=4, h=1 the indices are 2 and 3.
                                        if (h < j)
                                        {
                                            for (int nomer = h + 1; nomer < j; nomer++)
                                            {
                                                ZoneData.FI[i].DeletePartIn(nomer, IntersectionPoint);
                                            }
                                        }
                                        else
                                        {
                                            for (int nomer = h + 1; nomer < ZoneData.FI[i].Info.Length; nomer++)
                                            {
                                                ZoneData.FI[i].DeletePartIn(nomer, IntersectionPoint);
                                            }
                                            for (int nomer = 0; nomer < j; nomer++)
                                            {
                                                ZoneData.FI[i].DeletePartIn(nomer, IntersectionPoint);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
                #region определение группы, состоящей из групп, пересекающихся с окружностями обфассета
                // Runs only after every (j,h) pair of the outer pass has been handled, so it sees
                // the trimmed outer coordinates.
                this.ObrezkaDopKonturaIn(ref ZoneData, i, ref Group_Elements);
                #endregion
                #region Обрезка обфассета
                List<List<int>> UgolRaznii = new List<List<int>>();
                UgolRaznii.Add(new List<int>());
                #region определение групп индексов
                // A new empty list is made here because ObrezkaDopKonturaOut appends to
                // Group_Elements and never clears it.
                Group_Elements = new List<int>();
                //перебор всех элементов
                for (int j = 0; j < ZoneData.FI[i].Info.Length; j++)
                {
                    int b_elem = 0;
                    int k_elem = 0;
                    if (j != 0)
                    {
                        b_elem = j - 1;
                    }
                    else
                    {
                        b_elem = ZoneData.FI[i].Info.Length - 1;
                    }
                    if (j != ZoneData.FI[i].Info.Length - 1)
                    {
                        k_elem = j + 1;
                    }
                    else
                    {
                        k_elem = 0;
                    }
                    for (int h = 0; h < ZoneData.FI[i].Info.Length; h++)
                    {
                        //элементы контура не относятся к arc
                        if (ZoneData.FI[i].Info[j].bLineOrArc == false & ZoneData.FI[i].Info[h].bLineOrArc == false & h != j)
                        {
                            int h_elem = h;
                            if (k_elem != h_elem && b_elem != h_elem)
                            {
                                // Mirror of the first pass: the segment test below uses the inner
                                // (…in) segments, the crossing point comes from
                                // SF.LineLinePeresechenieOut, and the chosen run goes to
                                // DeletePartOut.
                                PointF IntersectionPoint = SF.LineLinePeresechenieOut(this.ZoneData.FI[i].Info, j, h);


                                //Если есть пересечение, то проверяется дополнительное условие - растоние каждой точки начала и конца, которые относятся к вырезаемому контуру, до пересекающихся линий(до двух линий)
                                if (SF.Intersection(ZoneData.FI[i].Info[j].begXin, ZoneData.FI[i].Info[j].begYin, ZoneData.FI[i].Info[j].endXin, ZoneData.FI[i].Info[j].endYin, ZoneData.FI[i].Info[h].begXin, ZoneData.FI[i].Info[h].begYin, ZoneData.FI[i].Info[h].endXin, ZoneData.FI[i].Info[h].endYin) == true)
                                {
                                    PointF IsxMesh = new PointF(ZoneData.FI[i].Info[k_elem].begX, ZoneData.FI[i].Info[k_elem].begY);
                                    PointF IskMesh = new PointF(ZoneData.FI[i].Info[k_elem].endX, ZoneData.FI[i].Info[k_elem].endY);
                                    PointF IsxVir = new PointF(ZoneData.FI[i].Info[k_elem].begXout, ZoneData.FI[i].Info[k_elem].begYout);
                                    PointF IskVir = new PointF(ZoneData.FI[i].Info[k_elem].endXout, ZoneData.FI[i].Info[k_elem].endYout);
                                    PointF IsxIn = new PointF(ZoneData.FI[i].Info[k_elem].begXin, ZoneData.FI[i].Info[k_elem].begYin);
                                    PointF IskIn = new PointF(ZoneData.FI[i].Info[k_elem].endXin, ZoneData.FI[i].Info[k_elem].endYin);
                                    double[] koef_IsxIsk = PointsToLine(IsxMesh, IskMesh);
                                    double[] koef_M_V_IsxIsk = PointsToLine(IsxVir, IskVir);
                                    double[] koef_From_IsxIsk = PointsToLine(IsxIn, IskIn);
                                    double k = 0;
                                    double b = 0;
                                    double k_M_V = 0;
                                    double b_M_V = 0;

                                    k = koef_IsxIsk[0];
                                    b = koef_IsxIsk[1];
                                    k_M_V = koef_M_V_IsxIsk[0];
                                    b_M_V = koef_M_V_IsxIsk[1];
                                    double k_From = koef_From_IsxIsk[0];
                                    double b_From = koef_From_IsxIsk[1];

                                    bool Prov = false;
                                    // Unlike the first pass, only the base intercept is moved to
                                    // the slope-1 line here; b_M_V keeps the value from the outer
                                    // line.
                                    if (k == 0)
                                    {
                                        k = 1;
                                        b = IskMesh.Y - IskMesh.X;
                                    }
                                    Prov = OtrezokMeshdu(k, b, IntersectionPoint, b_M_V, ZoneData.FI[i].delta);
                                    PointF IsxPer = new PointF(ZoneData.FI[i].Info[h].begX, ZoneData.FI[i].Info[h].begY);
                                    PointF IskPer = new PointF(ZoneData.FI[i].Info[h].endX, ZoneData.FI[i].Info[h].endY);
                                    double[] koef_IsxIskPerehvat = PointsToLine(IsxPer, IskPer);
                                    double k_perehvat = koef_IsxIskPerehvat[0]; double b_perehvat = koef_IsxIskPerehvat[1];
                                    // Distance from the inner end of j to the base line of h; the
                                    // next line measures from the inner start of k_elem to the
                                    // base line of j.
                                    double RasstFromToPerehvat = RasstLineToPoint(ZoneData.FI[i].Info[j].endXin, ZoneData.FI[i].Info[j].endYin, k_perehvat, b_perehvat);

                                    PointF IsxMeshMine = new PointF(ZoneData.FI[i].Info[j].begX, ZoneData.FI[i].Info[j].begY);
                                    PointF IskMeshMine = new PointF(ZoneData.FI[i].Info[j].endX, ZoneData.FI[i].Info[j].endY);
                                    double[] koef_IsxIskMine = PointsToLine(IsxMeshMine, IskMeshMine);
                                    double k_mine = koef_IsxIskMine[0]; double b_mine = koef_IsxIskMine[1];
                                    double RasstFromToMine = RasstLineToPoint(ZoneData.FI[i].Info[k_elem].begXin, ZoneData.FI[i].Info[k_elem].begYin, k_mine, b_mine);
                                    //если растояние от точки линии до ее пересечения малы, это означает что точка "левая" и ее не нал обрезать

                                    if (SF.Intersection(ZoneData.FI[i].Info[k_elem].begXin, ZoneData.FI[i].Info[k_elem].begYin, ZoneData.FI[i].Info[k_elem].endXin, ZoneData.FI[i].Info[k_elem].endYin, ZoneData.FI[i].Info[h].begX, ZoneData.FI[i].Info[h].begY, ZoneData.FI[i].Info[h].endX, ZoneData.FI[i].Info[h].endY) == true
                                        || SF.Intersection(ZoneData.FI[i].Info[k_elem].begXin, ZoneData.FI[i].Info[k_elem].begYin, ZoneData.FI[i].Info[k_elem].endXin, ZoneData.FI[i].Info[k_elem].endYin, ZoneData.FI[i].Info[j].begX, ZoneData.FI[i].Info[j].begY, ZoneData.FI[i].Info[j].endX, ZoneData.FI[i].Info[j].endY) == true
                                        || RasstFromToPerehvat < Math.Round(ZoneData.FI[i].delta, 4) || RasstFromToMine < Math.Round(ZoneData.FI[i].delta, 4))
                                    {
                                        Prov = true;
                                    }
                                    else
                                    {
                                        Prov = false;
                                    }
                                    // The index ranges match the first pass; only the deletion
                                    // goes through DeletePartOut. Example with Info.Length 6, j=1,
                                    // h=4 and Prov true: indices 2 and 3.
                                    if (Prov == true)
                                    {
                                        if (j < h)
                                        {
                                            for (int nomer = k_elem; nomer < h; nomer++)
                                            {
                                                this.ZoneData.FI[i].DeletePartOut(nomer, IntersectionPoint);
                                            }
                                        }
                                        else
                                        {
                                            for (int nomer = k_elem; nomer < ZoneData.FI[i].Info.Length; nomer++)
                                            {
                                                ZoneData.FI[i].DeletePartOut(nomer, IntersectionPoint);
                                            }
                                            for (int nomer = 0; nomer < h; nomer++)
                                            {
                                                ZoneData.FI[i].DeletePartOut(nomer, IntersectionPoint);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (h < j)
                                        {
                                            for (int nomer = h + 1; nomer < j; nomer++)
                                            {
                                                ZoneData.FI[i].DeletePartOut(nomer, IntersectionPoint);
                                            }
                                        }
                                        else
                                        {
                                            for (int nomer = h + 1; nomer < ZoneData.FI[i].Info.Length; nomer++)
                                            {
                                                ZoneData.FI[i].DeletePartOut(nomer, IntersectionPoint);
                                            }
                                            for (int nomer = 0; nomer < j; nomer++)
                                            {
                                                ZoneData.FI[i].DeletePartOut(nomer, IntersectionPoint);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #region Обрезка дополнительных линий обфассета, которые пересектаются с внутренним обфссетом

                // Runs after the whole inner pass, with the Group_Elements list made empty just
                // before that pass.
                this.ObrezkaDopKonturaOut(ref ZoneData, i, ref Group_Elements);
                #endregion
                #endregion

                #endregion
            }
        }
        #region Функции


        /// <summary>
        /// Repeats up to 10 rounds. Each round marks elements whose start connectors cross,
        /// collapses those runs of outer coordinates onto one point, and may reset every outer
        /// start point when the outer outline still runs into the base outline.
        /// </summary>
        private void ObrezkaDopKonturaIn(ref ZoneInfo ZoneData, int i, ref List<int> Group_Elements)
        {
            int geo_count = 0;
            #region Определение индексов, которые относятся к внешнему(не вырезаемому) обфассету а так же определение dop группы
            List<int> OldIndexes = new List<int>();
            List<int> NeOptimalUgolsMeti = new List<int>();
            bool OldIndexes_match = false;
            int IndexesMatchCounter = 0;
            // Each round copies the previous round's index list into OldIndexes, so the stop test
            // compares two consecutive rounds.
            do//Цикл ниже(while) исполняется до тех пор, либо OldIndexes_match стал равным true, либо IndexesMatchCounter достиг 10.
            {
                IndexesMatchCounter++;
                OldIndexes = new List<int>();
                foreach (int ix in NeOptimalUgolsMeti)
                {
                    OldIndexes.Add(ix);
                }
                #region Определение Dop groups, которые имеют пересечения больше 2-х линий
                //Dop groups - это group, вырезаемого внешнего контура, которые имею пересечения с не одной и не двумя линиями обфассета
                List<int> Group_Elements_DopKonturs = new List<int>();
                {
                    for (int j = 0; j < ZoneData.FI[i].Info.Length; j++)
                    {
                        // j_count is the next element with wrap. The tested segments are the
                        // connectors from each element's outer start point to its base start
                        // point; when the connectors of j and the next element cross, the
                        // previous, current and next indices are recorded once each.
                        int j_count = (j + 1) % ZoneData.FI[i].Info.Length;
                        if (SF.Intersection(ZoneData.FI[i].Info[j].begXout, ZoneData.FI[i].Info[j].begYout, ZoneData.FI[i].Info[j].begX, ZoneData.FI[i].Info[j].begY, ZoneData.FI[i].Info[j_count].begXout, ZoneData.FI[i].Info[j_count].begYout, ZoneData.FI[i].Info[j_count].begX, ZoneData.FI[i].Info[j_count].begY))
                        {
                            // The previous index wraps from -1 to the last element. Example with
                            // Info.Length 6, j=0: h=5 and j_count=1, so 5, 0 and 1 are added.
                            int h = j - 1;
                            if (h == -1)
                            {
                                h = ZoneData.FI[i].Info.Length - 1;
                            }
                            //Все индексы элементов, которые пересекаются с внешним обфссетом, добавляем в лист-пересечений пересечения
                            if (!Group_Elements_DopKonturs.Contains(h)) Group_Elements_DopKonturs.Add(h);
                            if (!Group_Elements_DopKonturs.Contains(j)) Group_Elements_DopKonturs.Add(j);
                            if (!Group_Elements_DopKonturs.Contains(j_count)) Group_Elements_DopKonturs.Add(j_count);
                            geo_count++;
                        }
                    }
                }
                #endregion
                #region Ищутся углы
                /*группы разделены на 2 типа:
                 * 1-ый тип. Если угол между контуром и обфссетом разный - значит нужно найти пересекающиеся линии и обвести вокруг, а такой угол добавить в NeOptimalUgolsMeti
                 * 2-ой Тип. Если угол между двумя линиями находящимися внутри обфссета(или внешним) одинаков - значит обфссет пересекает тело.
                 * */
                {
                    double minRasstBegOut = 999999;
                    double minRasstEndOut = 999999;
                    bool ib = false;
                    bool ie = false;
                    // For each element j, the smallest distance from its outer start and its outer
                    // end to the base segment of any other element is found, using
                    // MinRasstPoint2Otr on the base start and end points of h.
                    for (int j = 0; j < ZoneData.FI[i].Info.Length; j++)
                    {
                        minRasstBegOut = 999999;
                        minRasstEndOut = 999999;

                        ib = false; ie = false;
                        for (int h = 0; h < ZoneData.FI[i].Info.Length; h++)
                        {
                            if (h != j)
                            {
                                PointF BegOut = new PointF(ZoneData.FI[i].Info[j].begXout, ZoneData.FI[i].Info[j].begYout);
                                PointF BegVnitri = new PointF(ZoneData.FI[i].Info[h].begX, ZoneData.FI[i].Info[h].begY);
                                PointF EndVnitri = new PointF(ZoneData.FI[i].Info[h].endX, ZoneData.FI[i].Info[h].endY);
                                PointF EndOut = new PointF(ZoneData.FI[i].Info[j].endXout, ZoneData.FI[i].Info[j].endYout);
                                double MinPoint2BegOut = MinRasstPoint2Otr(BegOut, BegVnitri, EndVnitri);
                                minRasstBegOut = Math.Min(MinPoint2BegOut, minRasstBegOut);
                                MinPoint2BegOut = MinRasstPoint2Otr(EndOut, BegVnitri, EndVnitri);
                                minRasstEndOut = Math.Min(MinPoint2BegOut, minRasstEndOut);
                            }
                        }
                        // A distance counts as "inside" only if it is below delta and more than
                        // about 0.0005 away from it after rounding to 3 places. For delta=1,
                        // minRasstBegOut=0.9996 gives Math.Round(-0.0004,3)=0, so it is not flagged.
                        if (minRasstBegOut < ZoneData.FI[i].delta && Math.Round(minRasstBegOut - ZoneData.FI[i].delta, 3) != 0)
                        {
                            ib = true;
                        }
                        if (minRasstEndOut < ZoneData.FI[i].delta && Math.Round(minRasstEndOut - ZoneData.FI[i].delta, 3) != 0)
                        {

                            ie = true;
                        }
                        // Only elements with both outer ends closer than delta to some other base
                        // segment are recorded here.
                        if (ib == true)
                        {
                            if (ie == true)
                            { 
                                if (!NeOptimalUgolsMeti.Contains(j)) NeOptimalUgolsMeti.Add(j);
                            }
                        }
                    }
                    // The list is then replaced by a copy of the crossing-connector indices, so
                    // the stop test below and the loop condition depend on that list.
                    NeOptimalUgolsMeti = new List<int>();
                    foreach (int ix in Group_Elements_DopKonturs)
                    {
                        NeOptimalUgolsMeti.Add(ix);
                    }
                    // With out_in false this overload writes the outer (…out) coordinates of each
                    // run; it is skipped when no connectors crossed, because that overload reads
                    // the first element of each group.
                    if (Group_Elements_DopKonturs.Count != 0)
                    {
                        DelMetkaIndex(Group_Elements_DopKonturs, i, false);
                    }
                    //первая проверка
                    if (NeOptimalUgolsMeti.Count == OldIndexes.Count)
                    {
                        OldIndexes_match = true;
                        for (int n = 0; n < NeOptimalUgolsMeti.Count; n++)
                        {
                            if (NeOptimalUgolsMeti[n] != OldIndexes[n]) OldIndexes_match = false;
                        }
                    }
                    //вторая проверка
                    bool DelAllIndex = false;
                    {
                        // Sets DelAllIndex when any element's outer segment crosses any base
                        // segment, h equal to j included, or when the connector from an element's
                        // inner start to its outer start crosses base segments an even, nonzero
                        // number of times.
                        for (int j = 0; j < ZoneData.FI[i].Info.Length; j++)
                        {
                            int geo_count2 = 0;
                            for (int h = 0; h < ZoneData.FI[i].Info.Length; h++)
                            {
                                if (SF.Intersection(ZoneData.FI[i].Info[j].begXout, ZoneData.FI[i].Info[j].begYout, ZoneData.FI[i].Info[j].endXout, ZoneData.FI[i].Info[j].endYout, ZoneData.FI[i].Info[h].begX, ZoneData.FI[i].Info[h].begY, ZoneData.FI[i].Info[h].endX, ZoneData.FI[i].Info[h].endY))
                                {
                                    DelAllIndex = true;
                                }
                                if (SF.Intersection(ZoneData.FI[i].Info[j].begXin, ZoneData.FI[i].Info[j].begYin, ZoneData.FI[i].Info[j].begXout, ZoneData.FI[i].Info[j].begYout, ZoneData.FI[i].Info[h].begX, ZoneData.FI[i].Info[h].begY, ZoneData.FI[i].Info[h].endX, ZoneData.FI[i].Info[h].endY))
                                {
                                    geo_count2++; //Пересечения в каждую точку

                                }
                            }
                            // Example: 2 or 4 crossings set the flag; 0 or 1 crossings do not.
                            if (geo_count2 % 2 == 0 && geo_count2 != 0)
                            {
                                DelAllIndex = true;
                                // Setting j to the length ends the loop at once, because the flag
                                // is already set.
                                j = ZoneData.FI[i].Info.Length;
                            }
                        }
                        // The flag is also set when an element's outer start lies closer to its
                        // base start than 92% of delta. Example: delta 2 gives a limit of 1.84, so
                        // a distance of 1.8 sets it.
                        for (int j = 0; j < ZoneData.FI[i].Info.Length; j++)
                        {
                            PointF BegIn = new PointF(ZoneData.FI[i].Info[j].begX, ZoneData.FI[i].Info[j].begY);  
                            PointF BegOut = new PointF(ZoneData.FI[i].Info[j].begXout, ZoneData.FI[i].Info[j].begYout);
                            double RasstBegs = Math.Sqrt(Math.Pow(BegIn.X - BegOut.X, 2) + Math.Pow(BegIn.Y - BegOut.Y, 2));

                            if (RasstBegs < ZoneData.FI[i].delta * 0.92)
                            {
                                DelAllIndex = true;
                            }
                        }
                        if (DelAllIndex)
                        {
                            // Every outer start point is moved onto element 0's base start point.
                            // This runs in each round where the flag is set.
                            for (int j = 0; j < ZoneData.FI[i].Info.Length; j++)
                            {
                                ZoneData.FI[i].Info[j].begXout = ZoneData.FI[i].Info[0].begX;
                                ZoneData.FI[i].Info[j].begYout = ZoneData.FI[i].Info[0].begY;
                            }
                        }
                    }
                }
                #endregion
            } while (OldIndexes_match != true && IndexesMatchCounter < 10);
            #endregion
        }


        /// <summary>
        /// Repeats as long as UgolsFinder adds new indices to UgolRaznii. That list only holds
        /// distinct indices below Info.Length and only grows, so the loop ends after at most
        /// Info.Length + 1 rounds.
        /// </summary>
        private void ObrezkaDopKonturaOut(ref ZoneInfo ZoneData, int i, ref List<int> Group_Elements)
        {
            List<int> UgolRaznii = new List<int>();

            int dol = 0;
            int posle = 0;
            do
            {

                
            // For each pair, j is appended when its connector from inner start to base start
            // crosses the same connector of h and both base segments are longer than 0.001. Since
            // j can match several h and the list is not cleared between rounds, the same index can
            // appear many times.
            for (int j = 0; j < ZoneData.FI[i].Info.Length; j++)
            {
                for (int h = 0; h < ZoneData.FI[i].Info.Length; h++)
                {
                    #region Определение мождества пересекаемых групп
                    PointF Isx1 = new PointF(ZoneData.FI[i].Info[j].begX, ZoneData.FI[i].Info[j].begY);
                    PointF Isk1 = new PointF(ZoneData.FI[i].Info[j].endX, ZoneData.FI[i].Info[j].endY);
                    if (SF.Intersection(ZoneData.FI[i].Info[j].begXin, ZoneData.FI[i].Info[j].begYin, ZoneData.FI[i].Info[j].begX, ZoneData.FI[i].Info[j].begY, ZoneData.FI[i].Info[h].begXin, ZoneData.FI[i].Info[h].begYin, ZoneData.FI[i].Info[h].begX, ZoneData.FI[i].Info[h].begY) == true)
                    {
                        PointF Isx2 = new PointF(ZoneData.FI[i].Info[h].begX, ZoneData.FI[i].Info[h].begY);
                        PointF Isk2 = new PointF(ZoneData.FI[i].Info[h].endX, ZoneData.FI[i].Info[h].endY);
                        if (RasstPoint2Point(Isx2, Isk2)>0.001 && RasstPoint2Point(Isx1, Isk1)>0.001)
                        Group_Elements.Add(j);
                    }
                    #endregion
                }
            }
            // Indices are split into runs of consecutive values. The first group starts empty, so
            // the first index always opens group 1, and group 0 is removed at the end.
            List<List<int>> DelMeti = new List<List<int>>();
            //Распределение индексов по группам. Так как, один элемент может перескаться сразу с 3-4 контурами и его нельзя убирать
            if (Group_Elements.Count != 0)
            {
                DelMeti.Add(new List<int>());
                int groupIndex = 0;

                //Если в одном из массивов есть один из индексов +1-1 от рассматриваемого элемента, добавляем весь массив при пересечении.

                foreach (int ix in Group_Elements)
                {
                    // Neighbours here are ix-1 and ix+1 with no wrap-around, so the last index and
                    // index 0 fall into separate groups. Example: [2,3,3,7] gives {2,3} and {7};
                    // the repeated 3 is skipped.
                    int prevIndex = ix - 1;
                    int nextIndex = ix + 1;
                    if (DelMeti[groupIndex].Contains(prevIndex) || DelMeti[groupIndex].Contains(nextIndex))
                    {
                        if (!DelMeti[groupIndex].Contains(ix))
                        {
                            DelMeti[groupIndex].Add(ix);
                        }
                    }
                    else
                    {
                        groupIndex +=1;
                        DelMeti.Add(new List<int>());
                        if (!DelMeti[groupIndex].Contains(ix))
                            DelMeti[groupIndex].Add(ix);
                    }
                }
                // After this removal every group holds at least one index, which the second
                // DelMetkaIndex overload needs because it reads group[0].
                DelMeti.RemoveAt(0);
            }

            #region Поиск углов
            //Все элементы, которые развернуты относительно обфссета идут в лист

            dol = UgolRaznii.Count;
            // dol and posle hold the size of UgolRaznii before and after this search; their
            // difference drives the loop condition.
            UgolsFinder(ZoneData, ref UgolRaznii, i, "out");
            posle = UgolRaznii.Count;
                #endregion
            #region Редактирование элементов разбитых на массивы
            bool DelAllElements = false;
            // With out_in true the groups are collapsed in the inner (…in) coordinates, taking the
            // neighbour elements listed in UgolRaznii into account.
            DelMetkaIndex(ref DelMeti, ref ZoneData, ref UgolRaznii, i, true, ref DelAllElements);
            #endregion
            }while(dol != posle);
        }


        /// <summary>
        /// Compares, for each element and the next one with wrap-around, the angle taken from the
        /// offset lines chosen by in_out ("out" or "in") with the angle from the base lines
        /// ("kontur"). When CmpUgols reports a difference, both indices are added once each to
        /// UgolRaznii, which is kept between calls.
        /// </summary>
        private void UgolsFinder(ZoneInfo ZoneData, ref List<int> UgolRaznii, int i, string in_out)
        {
            for (int j = 0; j < ZoneData.FI[i].Info.Length; j++)
            {
                int k_elem = (j + 1) % ZoneData.FI[i].Info.Length;
                double ugolOffset = DataPlusIndexToLinesToUgol(ZoneData.FI[i].Info, j, k_elem, in_out);
                double ugolKontur = DataPlusIndexToLinesToUgol(ZoneData.FI[i].Info, j, k_elem, "kontur");
                if (!CmpUgols(ugolOffset, ugolKontur))
                {
                    if (!UgolRaznii.Contains(j)) UgolRaznii.Add(j);
                    if (!UgolRaznii.Contains(k_elem)) UgolRaznii.Add(k_elem);
                }
            }
        }


        /// <summary>
        /// Splits the given indices into runs of cyclic neighbours, then moves each run onto one
        /// point. Out_in true writes the inner coordinates and false writes the outer ones. The
        /// caller makes sure the list is not empty; an empty list would leave one empty group and
        /// group[0] would fail.
        /// </summary>
        private void DelMetkaIndex(List<int> indexes, int i, bool out_in)
        {
            List<List<int>> IndexGroup = new List<List<int>>();
            IndexGroup.Add(new List<int>());
            // c is the group now being filled. An index joins it when the group is empty or
            // already holds its previous or next index (with wrap), otherwise it starts a new
            // group. Example with Info.Length 8, indices [1,2,4]: groups {1,2} and {4}.
            int c = 0;
            //Разделение unform block на группы

            foreach(int g in indexes)
            {
                int h1 = g - 1;
                if (h1 == -1)
                {
                    h1 = ZoneData.FI[i].Info.Length - 1;
                }
                int h2 = (g + 1) % ZoneData.FI[i].Info.Length;
                // Duplicates are skipped only when they are already in the current group; an index
                // seen in an earlier group is added again.
                if (!IndexGroup[c].Contains(g))
                {
                    if (IndexGroup[c].Contains(h2) || IndexGroup[c].Contains(h1) || IndexGroup[c].Count == 0)
                    {
                        IndexGroup[c].Add(g);
                    }
                    else
                    {
                        IndexGroup.Add(new List<int>());
                        c++;
                        IndexGroup[c].Add(g);
                    }
                }
            }
            foreach (List<int> group in IndexGroup)
            {
                // firstIdx and lastIdx are the first and last added, not the numeric minimum and maximum.
                // For a wrapping run such as 5, 0, 1 they are 5 and 1.
                int firstIdx = group[0];
                int lastIdx = group[group.Count - 1];
                PointF NovPoint = new PointF();
                // The point is the intersection found by SF.LineLinePeresechenieIn for the first
                // and last element of the group, used for both values of out_in.
                NovPoint = SF.LineLinePeresechenieIn(ZoneData.FI[i].Info, firstIdx, lastIdx);
                foreach (int ll in group)
                {
                    // The first element keeps its start and gets its end moved, the last keeps its
                    // end and gets its start moved, and every element between them is collapsed to
                    // the point.
                    if (ll == firstIdx)
                    {
                        if (out_in == true)
                        {
                            this.ZoneData.FI[i].Info[ll].endXin = NovPoint.X; this.ZoneData.FI[i].Info[ll].endYin = NovPoint.Y;
                        }
                        else
                        {
                            this.ZoneData.FI[i].Info[ll].endXout = NovPoint.X; this.ZoneData.FI[i].Info[ll].endYout = NovPoint.Y;
                        }
                    }
                    if (ll == lastIdx)
                    {
                        if (out_in == true)
                        {
                            this.ZoneData.FI[i].Info[ll].begXin = NovPoint.X; this.ZoneData.FI[i].Info[ll].begYin = NovPoint.Y;
                        }
                        else
                        {
                            this.ZoneData.FI[i].Info[ll].begXout = NovPoint.X; this.ZoneData.FI[i].Info[ll].begYout = NovPoint.Y;
                        }
                    }
                    // A one-element group has firstIdx equal to lastIdx, so both its start and end are
                    // set to the point.
                    if (ll != firstIdx && ll != lastIdx)
                    {
                        if (out_in == true)
                        {
                            this.ZoneData.FI[i].Info[ll].begXin = NovPoint.X; this.ZoneData.FI[i].Info[ll].begYin = NovPoint.Y;
                            this.ZoneData.FI[i].Info[ll].endXin = NovPoint.X; this.ZoneData.FI[i].Info[ll].endYin = NovPoint.Y;
                        }
                        else
                        {
                            this.ZoneData.FI[i].Info[ll].begXout = NovPoint.X; this.ZoneData.FI[i].Info[ll].begYout = NovPoint.Y;
                            this.ZoneData.FI[i].Info[ll].endXout = NovPoint.X; this.ZoneData.FI[i].Info[ll].endYout = NovPoint.Y;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Like the first overload, but each group is widened by one neighbour on each side when
        /// that neighbour is in UgolRaznii. The point comes from SF.LineLinePeresechenieOut when
        /// out_in is true, and from SF.LineLinePeresechenieIn otherwise. Out_in true writes the
        /// inner coordinates and false writes the outer ones.
        /// </summary>
        private void DelMetkaIndex(ref List<List<int>> OptimalGroup, ref ZoneInfo ZoneData, ref List<int> UgolRaznii, int i, bool out_in, ref bool del_all)
        {
            foreach (List<int> group in OptimalGroup)
            {
                // The neighbour before the first index wraps from -1 to the last element; the
                // neighbour after the last index wraps from Info.Length to 0.
                int min_HaraIndex = group[0] - 1;
                if (min_HaraIndex == -1)
                {
                    min_HaraIndex = ZoneData.FI[i].Info.Length - 1;
                }
                if (min_HaraIndex == ZoneData.FI[i].Info.Length)
                {
                    min_HaraIndex = 0;
                }
                int max_HaraIndex = group[group.Count - 1] + 1;
                if (max_HaraIndex == -1)
                {
                    max_HaraIndex = ZoneData.FI[i].Info.Length;
                }
                if (max_HaraIndex == ZoneData.FI[i].Info.Length)
                {
                    max_HaraIndex = 0;
                }



                // A neighbour not listed in UgolRaznii is replaced by the group's own end index.
                // Example with Info.Length 8, group {3,4} and UgolRaznii holding 2 but not 5:
                // min_HaraIndex = 2 and max_HaraIndex = 4.
                if (!UgolRaznii.Contains(min_HaraIndex))
                {
                    min_HaraIndex = group[0];
                }
                if (!UgolRaznii.Contains(max_HaraIndex))
                {
                    max_HaraIndex = group[group.Count - 1];
                }
                PointF NeuxPoint = new PointF();
                if (out_in == true)
                {
                    NeuxPoint = SF.LineLinePeresechenieOut(ZoneData.FI[i].Info, min_HaraIndex, max_HaraIndex);
                }
                else
                {
                    NeuxPoint = SF.LineLinePeresechenieIn(ZoneData.FI[i].Info, min_HaraIndex, max_HaraIndex);
                    // A NaN coordinate from the In intersection sets del_all through the ref
                    // parameter.
                    if (Double.IsNaN(Convert.ToDouble(NeuxPoint.X)) || Double.IsNaN(Convert.ToDouble(NeuxPoint.Y))) 
                        {del_all = true;}
                }

                // opt_group is the group with its chosen neighbours added at the ends, each only
                // once. In the example above it becomes [2,3,4]: the end of 2, the start of 4 and
                // both ends of 3 are moved to the point.
                List<int> opt_group = new List<int>();
               
                if (!group.Contains(min_HaraIndex))
                opt_group.Add(min_HaraIndex);
                foreach (int oll in group)
                {
                   
                    opt_group.Add(oll);
                }
                if (!opt_group.Contains(max_HaraIndex))
                opt_group.Add(max_HaraIndex);

                // Indices in opt_group come from one group in DelMeti, which can contain an index
                // more than once; each occurrence repeats the same assignment.
                foreach (int ooll in opt_group)
                {
                    if (ooll == min_HaraIndex)
                    {
                        if (out_in == true)
                        {
                            this.ZoneData.FI[i].Info[ooll].endXin = NeuxPoint.X; this.ZoneData.FI[i].Info[ooll].endYin = NeuxPoint.Y;
                        }
                        else
                        {
                            this.ZoneData.FI[i].Info[ooll].endXout = NeuxPoint.X; this.ZoneData.FI[i].Info[ooll].endYout = NeuxPoint.Y;
                        }
                    }
                    if (ooll == max_HaraIndex)
                    {
                        if (out_in == true)
                        {
                            this.ZoneData.FI[i].Info[ooll].begXin = NeuxPoint.X; this.ZoneData.FI[i].Info[ooll].begYin = NeuxPoint.Y;
                        }
                        else
                        {
                            this.ZoneData.FI[i].Info[ooll].begXout = NeuxPoint.X; this.ZoneData.FI[i].Info[ooll].begYout = NeuxPoint.Y;
                        }
                    }
                    if (ooll != min_HaraIndex && ooll != max_HaraIndex)
                    {
                        if (out_in == true)
                        {
                            this.ZoneData.FI[i].Info[ooll].begXin = NeuxPoint.X; this.ZoneData.FI[i].Info[ooll].begYin = NeuxPoint.Y;
                            this.ZoneData.FI[i].Info[ooll].endXin = NeuxPoint.X; this.ZoneData.FI[i].Info[ooll].endYin = NeuxPoint.Y;
                        }
                        else
                        {
                            this.ZoneData.FI[i].Info[ooll].begXout = NeuxPoint.X; this.ZoneData.FI[i].Info[ooll].begYout = NeuxPoint.Y;
                            this.ZoneData.FI[i].Info[ooll].endXout = NeuxPoint.X; this.ZoneData.FI[i].Info[ooll].endYout = NeuxPoint.Y;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Distance from point (x,y) to the line y = kx + b, computed as |kx - y + b| / sqrt(k² +
        /// 1). Example: k=1, b=0 and point (0,2) give 2/√2 ≈ 1.414. A vertical line cannot be
        /// expressed in this form.
        /// </summary>
        public double RasstLineToPoint(double x, double y, double k, double b)
        {
            double under = Math.Sqrt(k * k + 1);
            double up = k * x - y + b; //normalni variant
            return Math.Abs(up / under);
        }


        /// <summary>
        /// Signed angle in degrees between two lines given by their slopes, from atan((k2 - k1) /
        /// (1 + k1·k2)), so results lie between -90 and 90. Equal slopes return 0. Example: k1=0,
        /// k2=1 gives 45. For perpendicular slopes the double division gives ±infinity and the
        /// result is ±90.
        /// </summary>
        public double UgolFromLineLine(double k1, double b1, double k2, double b2)
        {
            double ResUgol = 0;
            if (k2 == k1)
            {
                ResUgol = 0;
            }
            else
            {
                ResUgol = Math.Atan((k2 - k1) / (1 + k1 * k2)) * 180 / Math.PI;
            }
            return ResUgol;
        }
        #endregion
    }
}
