/// <summary>
/// Класс работы с Xml форматом представления характеристики защиты
/// В основном преобразование из форматов данных предназначенных для графического построения, в формат предназначенный 
/// для представления полигонов с помощью аффинных преобразований
/// </summary>
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Drawing;
using System.Numerics;

namespace WorkWithXRIO
{
    class XmlFormat
    {
        public static void SaveZonesDataToXml(string FileName, ZoneInfo zi)
        {
            // Функция заполняет xml документ данными из контура совместимыми с форматом RIO-библиотеки подстанции.
            XDocument XmlRio = new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
                                               new XElement("DataXml"));

            XmlRio.Root.Add(new XElement("PROTECTIONDEVICE", new XElement("LINEANGLE", zi.LineAngle)));

            XmlRio.Root.Add(new XElement("PROTECTEDOBJECT", new XElement("Parameter", new XAttribute("Name", "ДлинаЛинии"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "УголЛинии"), new XAttribute("Value", zi.LineAngle)),
                                                            new XElement("Parameter", new XAttribute("Name", "Нейтраль РТ"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "Присоединение СТ"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "Режим"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "KL Амплитуда"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "KL Угол"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "ВремяОтключения"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "P52AB"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "ВремяВключения"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "Частота"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "ПервичноеНапряжение"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "ВторичноеНапряжение"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "ПервичныйТок"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "ВторичныйТок"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "U LN/U N"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "Iнейтр./Iномин."), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "Напряжение"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "Ток"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "ВремяПереходногоПроцесса"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "ВремяДребезга"), new XAttribute("Value", "")),
                                                            new XElement("Parameter", new XAttribute("Name", "ЧувствительностьПоПерегрузке"), new XAttribute("Value", "")))
                                                   );

            XElement X_Zones = new XElement("Zones");
            // Figures and zi.FI are matched by position, so zi.FI must hold an entry for every
            // figure at the same index.
            foreach (WinGeometry.Figure Gf in WinGeometry.FiguresList)
            {
                // IndexOf returns the first equal figure, so a duplicate figure in the list would
                // reuse the FigureInfo of its first copy.
                int num = WinGeometry.FiguresList.IndexOf(Gf);
                FigureInfo fi = zi.FI[num];
                // Non-tripping figures are left out of Zones entirely.
                if (fi.Type != "NONTRIPPING")
                {
                    X_Zones.Add(FillZone(Gf, fi));
                }
            }

            XmlRio.Root.Add(X_Zones);

            XmlRio.Save(FileName);
        }

        /// <summary>
        /// Заполняем зону из совокупности форм
        /// </summary>
        /// <param name="GeometryFigure"></param>
        /// <param name="figure"></param>
        /// <returns></returns>
        private static XElement FillZone(WinGeometry.Figure GeometryFigure, FigureInfo figure)
        {            
            // The "<" character is stripped from the zone name before it is written as the
            // ZoneName attribute.
            XElement X_Zone = new XElement("Zone", new XAttribute("ZoneName", figure.Nazvanie.Replace("<", "")),
                                                    new XAttribute("ZoneType", figure.NameOfFigure));
            // Child order within a Zone is Parameters, Decart, Polar, Structure.
            X_Zone.Add(FillParametersInZone(figure));
            //АКТИВНАЯ ПЛОЩАДЬ 
            X_Zone.Add(FillData(GeometryFigure, true));
            //ПОЛЯРНЫЕ КООРДИНАТЫ
            X_Zone.Add(FillData(GeometryFigure, false));
 

            X_Zone.Add(CreateZonesStructure(figure));

            return X_Zone;
        }

        

        /// <summary>
        /// Параметры созданной функциональной зоны
        /// Необходимы для выставки зоны на подстанции.
        /// Ориентируются они на полигонусреднего размера и вычисляются с учетом задверок по углу и отступу
        /// </summary>
        /// <param name="figure"></param>
        /// <returns></returns>
        private static XElement CreateZonesStructure( FigureInfo figure)
        {
            // Only the first Info entry is written; First throws if figure.Info is empty.
            XElement XStructure = new XElement("Structure",
                                       new XElement("Avzone", figure.Info.First().ArchAvzone),
                                       new XElement("Offset", figure.Info.First().Archoffset),
                                       new XElement("Radius", figure.Info.First().Radius),
                                       new XElement("Ugol", figure.Info.First().ArchAngle),
                                       new XElement("ArchAbKoef", figure.Info.First().ArchABkoef));    // параметр влияет на форму Описанной аркой зоны. Смещение центра на определённое растояние

            return XStructure;
        }

       


        /// <summary>
        /// Reads back the Structure block written by CreateZonesStructure into Info[0], using the
        /// same element names; values are narrowed from double to float.
        /// </summary>
        public static void FillFigureByXmlData(XElement XFigure, ref FigureInfo FI)
        {
            FI.Info[0].ArchAngle = (float)ServiceFunctions.GetDoubleFromXElement(XFigure.XPathSelectElement("Structure/Ugol"));
            FI.Info[0].Radius = (float)ServiceFunctions.GetDoubleFromXElement(XFigure.XPathSelectElement("Structure/Radius"));
            FI.Info[0].ArchAvzone = (float)ServiceFunctions.GetDoubleFromXElement(XFigure.XPathSelectElement("Structure/Avzone"));
            FI.Info[0].Archoffset = (float)ServiceFunctions.GetDoubleFromXElement(XFigure.XPathSelectElement("Structure/Offset"));
            FI.Info[0].ArchABkoef = (float)ServiceFunctions.GetDoubleFromXElement(XFigure.XPathSelectElement("Structure/ArchAbKoef"));

        }

        /// <summary>
        /// Заполнение параметров фигуры
        /// </summary>
        /// <param name="figure"></param>
        private static XElement FillParametersInZone(FigureInfo figure)
        {
            XElement XParameters = new XElement("Parameters", new XElement("Parameter", new XAttribute("Name", "ACTIVE"), new XAttribute("Value", figure.active)),
                                                              new XElement("Parameter", new XAttribute("Name", "FAULTLOOP"), new XAttribute("Value", figure.FaultLoop)),
                                                              new XElement("Parameter", new XAttribute("Name", "LABEL"), new XAttribute("Value", figure.Label)),
                                                              new XElement("Parameter", new XAttribute("Name", "TRIPTIME"), new XAttribute("Value", figure.TripTime)),
                                                              new XElement("Parameter", new XAttribute("Name", "TYPE"), new XAttribute("Value", figure.Type)),
                                                              new XElement("Parameter", new XAttribute("Name", "DELTA"), new XAttribute("Value", figure.delta)),
                                                              new XElement("Parameter", new XAttribute("Name", "DELTA_PERCENT"), new XAttribute("Value", figure.delta_percent))
                                                   );

            return XParameters;
        }


        static private XElement FillData(WinGeometry.Figure  GeometryFigure, bool T_Decart_F_Polar)
        {

            XElement X_Data;
            if (T_Decart_F_Polar)
                X_Data = new XElement("Decart");
            else
                X_Data = new XElement("Polar");

            FillData(ref X_Data, GeometryFigure, T_Decart_F_Polar);

            return X_Data;
        }

        static private void FillData(ref XElement Data, WinGeometry.Figure GeometryFigure, bool T_Decart_F_Polar)
        {

            Data.Add(FillKonturPoints(GeometryFigure, T_Decart_F_Polar));
            Data.Add(FillInKonturPoints(GeometryFigure, T_Decart_F_Polar));
            Data.Add(FillOutKonturPoints(GeometryFigure, T_Decart_F_Polar));

        }

        /// <summary>
        /// Функция сортирует точки справа налево ОТ ВЕРХА ВНИЗ
        /// ЭТО НЕОБХОДИМО ДЛЯ ФОРМИРОВАНИЯ КОНТУРА – ОБХОД ПО ПО ЧАСОВОЙ СТРЕЛКЕ
        /// </summary>
        /// <param name="InPoints"></param>
        /// <returns></returns>
        static private List<PointF> Sortpoints(List<PointF> InPoints)
        {
            List<PointF> result = new List<PointF>();
            int startpoint=-1;
            // The pairs (i, i+1) run round the closed contour, the last point with the first.
            if (InPoints.Count >1)
            { 
                for (int i = 0;i<InPoints.Count;i++)
                {
                    PointF pt = InPoints[i];
                    if (pt.Y > 0)//выше линии
                    {
                        if (InPoints[(i+1) % InPoints.Count].Y <=0)//точка ниже линии
                        {
                            // Keeps the last index where the contour passes from above the X axis
                            // (Y > 0) to on or below it (Y <= 0); an earlier crossing is
                            // overwritten.
                            startpoint = i;
                        }
                        
                    }
                }
            }
            // With no such crossing, or fewer than two points, the input order is kept and only
            // reversed.
            if (startpoint==-1)
                result.AddRange(InPoints);
            else
            {
                // Rotates the list so the crossing point comes first. Example: 5 points with
                // startpoint 3 give order 3,4,0,1,2, and after reversal 2,1,0,4,3, so the crossing
                // point ends up last.
                result.AddRange(InPoints.GetRange(startpoint, InPoints.Count - startpoint));
                result.AddRange(InPoints.GetRange(0, startpoint));
            }
            // Reversal changes the walking direction of the contour.
            result.Reverse();
            return result;
        }

        static private XElement FillKonturPoints(WinGeometry.Figure GeometryFigure, bool T_Decart_F_Polar)
        {
            XElement KonturPoints = new XElement("ZonePoints");
            List<PointF> list = Sortpoints(GeometryFigure.CutedKontur);
            // Num is the point's own position, also for a repeated point.
            int num = 0;
            foreach (PointF point in list)
            {
                KonturPoints.Add(FillPoint(point, num++, T_Decart_F_Polar));
            }

            return KonturPoints;
        }

        static private XElement FillInKonturPoints(WinGeometry.Figure GeometryFigure, bool T_Decart_F_Polar)
        {
            XElement InSidePoints = new XElement("InSidePoints");

            // Only the first inner contour is exported; with none, an empty InSidePoints element
            // is still written.
            if (GeometryFigure.InKonturPoints.Count > 0)
            {

                List<PointF> list = Sortpoints(GeometryFigure.InKonturPoints.First());

                int num = 0;
                foreach (PointF point in list)
                {
                    InSidePoints.Add(FillPoint(point, num++, T_Decart_F_Polar));
                }

            }
            return InSidePoints;

        }

        static private XElement FillOutKonturPoints(WinGeometry.Figure GeometryFigure, bool T_Decart_F_Polar)
        {
            XElement OffSidePoints = new XElement("OffSidePoints");

            // Only the first outer contour is exported; with none, an empty OffSidePoints element
            // is still written.
            if (GeometryFigure.OutKonturPoints.Count > 0)
            {
                List<PointF> list = Sortpoints(GeometryFigure.OutKonturPoints.First());

                int num = 0;
                foreach (PointF point in list)
                {
                    OffSidePoints.Add(FillPoint(point, num++, T_Decart_F_Polar));
                }
            }
            return OffSidePoints;
        }

        static private XElement FillPoint(PointF point, Int32 Num, Boolean T_Decart_F_Polar)
        {
            XElement X_Point = new XElement("Point", new XAttribute("Num", Num));

            if (T_Decart_F_Polar)
            {
                X_Point.Add(new XElement("X", GetValue(point.X)));
                X_Point.Add(new XElement("Y", GetValue(point.Y)));
            }
            else
            {

                // In polar form the point is treated as a complex number X + jY: Z is its
                // magnitude and Fi its angle in degrees, in the range -180 to 180. Example: (3, 4)
                // gives Z = 5 and Fi = 53.13.
                System.Numerics.Complex complex = new System.Numerics.Complex(point.X, point.Y);
                X_Point.Add(new XElement("Z", GetValue(complex.Magnitude)));
                X_Point.Add(new XElement("Fi", GetValue(complex.Phase * (180 / Math.PI))));
            }
            return X_Point;
        }

        /// <summary>
        /// Every written coordinate passes through here, so all exported values have at most three
        /// decimal places.
        /// </summary>
        private static double GetValue(double val)
        {
            //    Функция метода Math.Round округляет значение по методу для работы в ЭВМ с тем, 
            //      чтобы не было значительного накопления ошибки округления. 
            //      Метод используемый в Math.Round для округления значений является оптимальным с точки зрения минимизации 
            //      накопления ошибки округления.
            //      Суть его состоит в следующем:
            //
            //      1) если округляется ближайшее к отбрасываемой части, то округление как обычно
            //
            //2) если округляется'5' до'5', то округляется к четному:
            //
            //2.2) округление будет до 8 (не потому что 8а к чётное), но потому что после 7 округляем до ближайшего,
            //   то есть до 8.
            //
            //      Таким образом, мы избегаем накопления ошибки округления за счет того, что данное округление является
            //      нейтральным (среднестатистическим), то есть, не поднимает цифры вверх и не опускает их вниз в среднем.
            return Math.Round(val, 3);
        }


        public XmlFormat()
        {
        }
    }
}
