using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Linq;
using System.Xml;
using ClipperLib;

namespace WorkWithXRIO
{
    public partial class WwRIO : System.Windows.Forms.Form
    {
        private delegate DialogResult ShowSaveFileDialogInvoker();

        //Вычислялка угла между отрезками
        public double OtrOtrToUgol(PointF raz, PointF dva, PointF tri) // вычислялка угла между отрезками В dva общая точка
        {
            PointF vec;
            vec = new PointF();
            PointF vec2;
            vec2 = new PointF();
            vec.X = raz.X - dva.X;
            vec.Y = raz.Y - dva.Y;
            vec2.X = tri.X - dva.X;
            vec2.Y = tri.Y - dva.Y;
            // Worked example: raz(1,0), dva(0,0), tri(0,1) gives dot 0 over 1*1, Acos(0) = pi/2,
            // so the result is 90.
            return Math.Acos((vec.X * vec2.X + vec.Y * vec2.Y) / (Math.Sqrt(Math.Pow(vec.X, 2) + Math.Pow(vec.Y, 2)) * Math.Sqrt(Math.Pow(vec2.X, 2) + Math.Pow(vec2.Y, 2)))) * (180 / Math.PI);
        }

        //Вычислялка угла между отрезками - вариант для подсчета 'угла при вершине' по индексам фигур, при этом учитываем 'format', т.е. какие координаты сравнивать: контур, внутренние или внешние
        public double DataPlusIndexToLinesToUgol(Coordinats[] Info, int first, int second, string format)
        {
            PointF point1, point2, point3;
            point1 = new PointF();
            point2 = new PointF();
            point3 = new PointF();
            switch (format)
            {
                case "kontur":
                    point1 = new PointF(Info[first].begX, Info[first].begY);
                    point2 = new PointF(Info[first].endX, Info[first].endY);
                    point3 = new PointF(Info[second].endX, Info[second].endY);
                    break;
                // The "in" case reads the *out fields and the "out" case reads the *in fields, so
                // the label and the field set are swapped.
                case "in":
                    point1 = new PointF(Info[first].begXout, Info[first].begYout);
                    point2 = new PointF(Info[first].endXout, Info[first].endYout);
                    point3 = new PointF(Info[second].endXout, Info[second].endYout);
                    break;
                case "out":
                    point1 = new PointF(Info[first].begXin, Info[first].begYin);
                    point2 = new PointF(Info[first].endXin, Info[first].endYin);
                    point3 = new PointF(Info[second].endXin, Info[second].endYin);
                    break;
            }
            // A zero-length segment has no direction, so a unit step along its stored Angle
            // (degrees times pi/180) gives the ray a direction and keeps the divisor non-zero.
            if (point1 == point2)
            {
                point1.X += (float)Math.Cos((Info[first].Angle * 0.017453292519943295));
                point1.Y += (float)Math.Sin((Info[first].Angle * 0.017453292519943295));
            }
            if (point3 == point2)
            {
                point3.X += (float)Math.Cos((Info[second].Angle * 0.017453292519943295));
                point3.Y += (float)Math.Sin((Info[second].Angle * 0.017453292519943295));
            }

            return OtrOtrToUgol(point1, point2, point3); //вычисляем угол между отрезками

        }
        //Сравнение углов - если углы совпадают с точностью до 3 знаков после запятой, будет true
        public bool CmpUgols(double ugol1, double ugol2)
        {
            // Equality within rounding to 3 decimals, so a difference of 0.0004 counts as equal
            // and 0.0006 does not.
            if (Math.Round(ugol2 - ugol1, 3) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //Проверка, пересекаются ли отрезки и линии
        public bool IntersectionLineAndOtrezok(PointF startj, PointF endj, double k, double b, PointF peresek, PointF startf, PointF endf)
        {

            double[] koefs = PointsToLine(endf, peresek);
            double k2 = koefs[0], b2 = koefs[1], minStart = startj.Y - k2 * startj.X, maxEnd = endj.Y - k2 * endj.X;            //Находим уравнение прямой через конец образца и точку пересечения, и считаем значения b для крайних точек зоны с тем же наклоном. Найденые решения используем как min max, и проверяем попадание в эти рамки.
            double[] koefst = PointsToLine(startj, peresek);
            b = koefst[1];
            k = koefst[0];
            double minFigurStart1 = startf.Y - k * startf.X, minFigurEnd2 = endf.Y - k * endf.X;                        //То же самое, только теперь считаем прямую через начало отрезка зоны (2-й этап проверки - все таки 2 точки зоны и 2 точки образца)
            // Comparing intercepts of parallel lines tests which side of a line each endpoint lies
            // on: if b falls between the two endpoint intercepts, the line crosses the segment.
            // Math.Round here rounds to whole units, so the tolerance is up to 0.5.
            if (((Math.Round(Math.Min(minFigurStart1, minFigurEnd2) - b) <= 0) && (Math.Round(Math.Max(minFigurStart1, minFigurEnd2) - b) >= 0))     //Условия проверки, попадает ли b прямой в диапазон значений, найденных выше. Если попадает, есть пересечение зоны с образцом
                || ((Math.Round(Math.Min(minStart, maxEnd) - b2) <= 0) && (Math.Round(Math.Max(minStart, maxEnd) - b2) >= 0)))
            {
                return (true);
            }
            return (false);
        }

        //Проверка пересечения двух отрезков в заданной точке с допуском 5%
        public bool IntersectionLineAndOtrezok(double k1, double b1, PointF start1, PointF end1, double k2, double b2, PointF start2, PointF end2, PointF peresech)
        {
            double bStart1 = start1.Y - k2 * start1.X, bEnd1 = end1.Y - k2 * end1.X;      //b для крайних точек первого отрезка при наклоне второго
            double maxB1 = Math.Max(bStart1, bEnd1), minB1 = Math.Min(bStart1, bEnd1);
            // The tolerance is 5% of the larger intercept's magnitude, so it shrinks to zero when
            // that intercept is near 0.
            double dopusk1 = Math.Abs(maxB1) * 0.05;
            double bPeresech1 = peresech.Y - k2 * peresech.X;
            double bStart2 = start2.Y - k1 * start2.X, bEnd2 = end2.Y - k1 * end2.X;      //b для крайних точек второго отрезка при наклоне первого
            double maxB2 = Math.Max(bStart2, bEnd2), minB2 = Math.Min(bStart2, bEnd2);
            double dopusk2 = Math.Abs(maxB2) * 0.05;
            double bPeresech2 = peresech.Y - k1 * peresech.X;
            if ((maxB1 + dopusk1 >= bPeresech1 && minB1 - dopusk1 <= bPeresech1)
                || (maxB2 + dopusk2 >= bPeresech2 && minB2 - dopusk2 <= bPeresech2))
            {
                return (true);
            }
            return (false);
        }

        //Взять пересечение отрезка и прямой линии
        public PointF IntersectionLineAndOtrezok(double k1, double b1, PointF start1, PointF end1)
        {
            //перевод отрезка k2 b2
            double[] vsp = PointsToLine(start1, end1);

            //Проверка прямой - получение точки пересечения
            PointF intersection = IntersectionLineLine(vsp[0], vsp[1], k1, b1);
            // The point is accepted if it lies inside the bounding box of the segment. The Y test
            // is written twice with Min, so the upper Y bound is not checked.
            if ((intersection.X >= Math.Min(start1.X, end1.X)) && (intersection.X <= Math.Max(start1.X, end1.X)) && (intersection.Y >= Math.Min(start1.Y, end1.Y)) && (intersection.Y >= Math.Min(start1.Y, end1.Y)))
            {
                return intersection;
            }
            // A miss is signalled by the sentinel point (999999, 999999), so callers must compare
            // against it.
            intersection.X = 999999; intersection.Y = 999999;
            return intersection;
        }

        //Тупо решаются 2 уравнения
        public PointF IntersectionLineLine(double k1, double b1, double k2, double b2)
        {
            PointF point = new PointF();
            // Equal slopes would divide by zero; nudging k1 by 1e-8 returns a very distant point
            // instead of an exception.
            if (k1 == k2)
            {
                k1 += 0.00000001;
            }
            // Solves k1*x + b1 = k2*x + b2. Vertical lines cannot be expressed in this y = kx + b
            // form.
            point.X = (float)((b2 - b1) / (k1 - k2));
            point.Y = (float)((k1 * point.X) + b1);
            return point;
        }
        #region Дельта от зоны
        /// <summary>
        /// For GENERICSHAPE that is not napravlen, delta = delta_percent of the larger bounding-box
        /// side. Example: 10 wide, 4 high, 5% gives 0.5. MHOSHAPE and LENSTOMATOSHAPE use ArchR of
        /// Info[0] instead. Every shape updates delta only when ProcentChange is set.
        /// </summary>
        public void DeltaMathCalc(int zone, ZoneInfo ZoneData, bool ProcentChange = false)
        {
            //Создаём отступ от многоугольника
            if (ZoneData.FI[zone].NameOfFigure == "GENERICSHAPE" && !ZoneData.FI[zone].napravlen && ProcentChange)
            {
                double StartDelta = 0;
                if (WinGeometry.FiguresList.Count > zone)
                {

                    if (WinGeometry.FiguresList[zone] != null)
                    {
                        var drawElementPoints = new List<PointF>();
                        // The first outer contour is preferred when it exists and is not empty;
                        // otherwise the base contour is used.
                        if (WinGeometry.FiguresList[zone].OutKonturPoints.Count > 0 && WinGeometry.FiguresList[zone].OutKonturPoints.First().Count > 0)
                        {
                            drawElementPoints = WinGeometry.FiguresList[zone].OutKonturPoints.First();
                        }
                        else
                        {
                            drawElementPoints = WinGeometry.FiguresList[zone].KonturPoints;
                        }

                        // With no points, StartDelta stays 0.
                        if (drawElementPoints.Count > 0)
                        {
                            MinP.X = drawElementPoints.Min(a => a.X);
                            MinP.Y = drawElementPoints.Min(a => a.Y);
                            MaxP.X = drawElementPoints.Max(a => a.X);
                            MaxP.Y = drawElementPoints.Max(a => a.Y);

                            StartDelta = Math.Max(MaxP.X - MinP.X, MaxP.Y - MinP.Y);
                        }
                    }
                }
                // The percentage is applied even when StartDelta stayed 0, which gives delta = 0.
                ZoneData.FI[zone].delta = StartDelta * (ZoneData.FI[zone].delta_percent / 100);
            }
            if (ZoneData.FI[zone].NameOfFigure == "MHOSHAPE")
            {
                float Delta = ((float)ZoneData.FI[zone].Info[0].ArchR * (float)ZoneData.FI[zone].delta_percent) / 100;
                if (ProcentChange)
                {
                    ZoneData.FI[zone].delta = Delta;
                }
            }
            if (ZoneData.FI[zone].NameOfFigure == "LENSTOMATOSHAPE")
            {
                float Delta = ((float)ZoneData.FI[zone].Info[0].ArchR * (float)ZoneData.FI[zone].delta_percent) / 100;
                if (ProcentChange)
                {
                    ZoneData.FI[zone].delta = Delta;
                }
            }

        }

        #region Расстояние between TWO POINTS_ИЩЕМ РАССТОЯНИЕ ОТ ТОЧКИ ДО ДРУГОЙ ТОЧКИ
        public double RasstPoint2Point(PointF start, PointF end)    //Считаем расстояние между точками
        {
            return Math.Sqrt(Math.Pow(start.X - end.X, 2) + Math.Pow(start.Y - end.Y, 2));
        }
        #endregion

        #region MinRasstPoint 2 OTKR_ИЩЕМ МИНИМАЛЬНОЕ РАССТОЯНИЕ ОТ ТОЧКИ ДО ОТКРЕЗКА
        /// <summary>
        /// Projects the point onto the segment's line. If the foot falls outside the segment, the
        /// distance to the nearer endpoint is used instead.
        /// </summary>
        private double MinRasstPoint2Otr(PointF tochka, PointF start, PointF end)       //Ищем минимальное расстояние от точки до заданной линии-отрезка
        {
            double[] koef = PointsToLine(start, end);  //Разбиваем линию на коефы уравнения вида y=kx+b
            // A horizontal segment would make the perpendicular slope -1/0, so the slope is nudged
            // to 0.0001.
            if (koef[0] == 0)
                koef[0] += 0.0001;
            // This is the intercept of the perpendicular through tochka: y = -x/k + (y0 + x0/k).
            double k = tochka.Y + (tochka.X / koef[0]);
            double min = 0;
            PointF minPoint = IntersectionLineLine(-1 / koef[0], k, koef[0], koef[1]);   //Ищем коефы к и b перпендикуляра к заданной линии и проходящей через точку, расстояние до которой мы ищем
            if (minPoint.X >= Math.Min(start.X, end.X) && minPoint.X <= Math.Max(start.X, end.X) && minPoint.Y >= Math.Min(start.Y, end.Y) && minPoint.Y <= Math.Max(start.Y, end.Y))      //Смотрим, попадает ли точка пересечения перпендикуляра в диапазон координат от крайних точек заданного отрезка, чтобы выяснить, кратчайший ли он
                min = RasstLineToPoint(tochka.X, tochka.Y, koef[0], koef[1]);
            else
                min = Math.Min(RasstPoint2Point(tochka, start), RasstPoint2Point(tochka, end));    //Если нет - берем расстояние до ближайшего конца отрезка
            return min;
        }
        #endregion
        #endregion 

        #region кнопки
        private void выходToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void WwRIO_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion



        #region ИЗ МЕНЮ ОТКРЫТЬ __ЧТЕНИЕ
        private void openFileRIO_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConfChanged = true;
        }

        private DataXml Deserialize(string put)
        {
            DataXml content;
            XmlSerializer deserializer;
            deserializer = new XmlSerializer(typeof(DataXml));
            TextReader textReader = new StreamReader(put);
            try
            {
            // DTDs are ignored and no external resolver is used, so the reader never fetches
            // outside entities.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            XmlReader xmlReader = XmlReader.Create(textReader, settings);
            content = (DataXml)deserializer.Deserialize(xmlReader);
            }
            finally { textReader.Close(); }
            return content;
        }

        /// <summary>
        /// The last parameter with a matching name wins. A missing parameter yields the string
        /// "null", except TRIPTIME, DELTA and DELTA_PERCENT, which yield a real null.
        /// </summary>
        private string FindParametr(ArrayList parametrs, string param_name)   //функция поиска параметра в блоке обрабатываемой зоны
        {
            DataXml.Zone.Parameter found = null;

            foreach (DataXml.Zone.Parameter param in parametrs)
            {
                if (param.name == param_name)
                    found = param;
            }
            if (found == null)
            {
                found = new DataXml.Zone.Parameter { };
                if (param_name != "TRIPTIME" && param_name != "DELTA" && param_name != "DELTA_PERCENT")
                    found.value = "null";
            }
            return found.value;
        }
        #endregion
        private void Data2ProgramProverki_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        private void dataGridViewZoneParameters_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
