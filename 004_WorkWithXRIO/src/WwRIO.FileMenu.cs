/*
 * Loads relay zone characteristics from an XML or XRIO file into ZoneData, writes them back as
 * XML, and drives the form's grids, combo boxes and drawing panels. An XML load fills each zone's
 * segment starts and parameters, closes every outline by joining each segment's end to the next
 * start, works out segment angles, and then post-processes generic shapes. FillDopuskOfFigures
 * then rebuilds WinGeometry.FiguresList from ZoneData, with inner and outer tolerance contours,
 * each time post-processing runs. Save as also resamples mho and lens zones into point outlines
 * before writing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace WorkWithXRIO
{
    //класс без параметров по сути выполняет роль формы окна WinForm
    public partial class WwRIO : Form
    {
        // Отображение данных открытого xml
        // Отображение открытого xml файла
        private void OpenXmlFile(string FileName)
        {
            // Начало чтения xml
            XmlDocument xmlZones = new XmlDocument();
            // Load parses the whole file and throws if it is not well-formed XML; nothing in this
            // method catches that, so the exception leaves the menu handler.
            xmlZones.Load(FileName);

            if (xmlZones != null)
            {
                // The same file is read again as a DataXml object: names, types and parameters
                // come from it, while coordinates come from the XmlDocument.
                DataXml dataXml = Deserialize(FileName);
                DataXml.Zone zone = new DataXml.Zone();
                // Подсчет количества зон
                int countZones = 0;
                // Only Zone elements with at least one Decart/ZonePoints/Point are counted, and
                // the count sizes ZoneData.FI; for example three zones, one with an empty
                // ZonePoints, give a count of 2.
                foreach (XmlNode child in xmlZones.SelectNodes("//Zones/Zone[Decart/ZonePoints/Point]"))
                {
                    countZones++;
                }
                // ZoneData is replaced here, so any zones from an earlier load are dropped before
                // the new ones are filled in.
                ZoneData = new ZoneInfo(countZones);
                // Конец подсчета количества зон
                int i = 0;
                // Cast requires every entry of dataXml.Zones to be a DataXml.Zone, and throws
                // InvalidCastException otherwise.
                List<DataXml.Zone> zonesWithPoints = dataXml.Zones.Cast<DataXml.Zone>().Where(z => z.Decart.ZonePoints.Count > 0).ToList();


                // Циклы забива точек и типа фигур зон
                foreach (XmlNode child in xmlZones.SelectNodes("//Zones/Zone[Decart/ZonePoints/Point]/Decart"))
                {
                    // j is the segment index within the current zone and restarts at 0 for every
                    // zone.
                    int j = 0;
                    // Each Decart zone gets as many segments as it has ZonePoints children; a zone
                    // without points is skipped here, in the count above and in the pairings below.
                    ZoneData.FI[i] = new FigureInfo(child["ZonePoints"].ChildNodes.Count);
                    // Each child of ZonePoints becomes the start of one segment; X and Y are taken
                    // by position as its first and second child nodes, not by element name.
                    foreach (XmlNode node in child["ZonePoints"].ChildNodes)
                    {
                        // Dots are turned into commas and the text is parsed with the ru-RU
                        // culture, whose decimal separator is a comma, so "1.5" becomes "1,5" and
                        // reads as 1.5 whatever the machine's culture; the double is then narrowed
                        // to float.
                        ZoneData.FI[i].Info[j].begX =
                            (float)Convert.ToDouble(
                            node.ChildNodes[0].InnerText.Replace('.', ','), CultureInfo.GetCultureInfo("ru-RU"));
                        ZoneData.FI[i].Info[j].begY =
                            (float)Convert.ToDouble(
                            node.ChildNodes[1].InnerText.Replace('.', ','), CultureInfo.GetCultureInfo("ru-RU"));

                        j++;
                    }
                    // Zones from the deserialized object are matched to the XML nodes by position
                    // i among the zones that have points, so both must list zones in the same order.
                    zone = zonesWithPoints[i];
                    // Name and figure kind (for example GENERICSHAPE, MHOSHAPE or LENSTOMATOSHAPE,
                    // which later steps switch on) come from the deserialized zone.
                    ZoneData.FI[i].Nazvanie = zone.name;
                    ZoneData.FI[i].dtrue_xriofalse = false;
                    ZoneData.FI[i].NameOfFigure = zone.type;
                    ArrayList zoneParams = new ArrayList(zone.Parameters.Count);
                    zoneParams = zone.Parameters;
                    // Type, fault loop and label are looked up by parameter name in the zone's
                    // parameter list through FindParametr.
                    ZoneData.FI[i].Type = FindParametr(zoneParams, "TYPE");
                    ZoneData.FI[i].FaultLoop = FindParametr(zoneParams, "FAULTLOOP");
                    // The comparison is exact and case-sensitive: only a TYPE of "TRIPPING" makes
                    // the zone active, any other value leaves it inactive.
                    if (ZoneData.FI[i].Type == "TRIPPING")
                    {
                        ZoneData.FI[i].active = true;
                    }
                    else
                    {
                        ZoneData.FI[i].active = false;
                    }
                    ZoneData.FI[i].Label = FindParametr(zoneParams, "LABEL");
                    // TRIPTIME, DELTA and DELTA_PERCENT go through ServiceFunctions.GetDouble with
                    // 0 as the second argument; TripTime is narrowed to float, while delta and
                    // delta_percent stay double.
                    ZoneData.FI[i].TripTime = (float)ServiceFunctions.GetDouble(FindParametr(zoneParams, "TRIPTIME"), 0);
                    ZoneData.FI[i].Checked = true;
                    ZoneData.FI[i].delta = ServiceFunctions.GetDouble(FindParametr(zoneParams, "DELTA"), 0);
                    ZoneData.FI[i].delta_percent = ServiceFunctions.GetDouble(FindParametr(zoneParams, "DELTA_PERCENT"), 0);
                    ZoneData.FI[i].Checked = true;
                    i++;
                }
                // The file is loaded a third time as an XDocument; this XPath is relative to the
                // root element, so it looks at Zones elements directly under the root.
                var documentLoad = XDocument.Load(FileName).Root;
                var zones = documentLoad.XPathSelectElements("Zones/Zone[Decart/ZonePoints/Point]").ToList();

                foreach (var zoneElement in zones)
                {
                    // ref passes the array slot itself, so FillFigureByXmlData writes straight
                    // into ZoneData.FI at the position IndexOf finds for the element in the list.
                    XmlFormat.FillFigureByXmlData(zoneElement, ref ZoneData.FI[zones.IndexOf(zoneElement)]);
                }
                // This pass runs after FillFigureByXmlData so that the end points and angles are
                // computed from whatever Info holds by then.
                for (int j = 0; j < ZoneData.FI.Length; j++)
                {
                    for (int k = 0; k < ZoneData.FI[j].Info.Length; k++) // Заполнение остальных данных
                    {
                        // Each segment ends where the next one starts, and the modulo wraps the
                        // last segment back to the first; with 4 points, segment 3 ends at point
                        // 0. A zone with no segments never enters the inner loop, so the modulo by
                        // zero is not reached.
                        ZoneData.FI[j].Info[k].endX = ZoneData.FI[j].Info[(k + 1) %
                            ZoneData.FI[j].Info.Length].begX;
                        ZoneData.FI[j].Info[k].endY = ZoneData.FI[j].Info[(k + 1) %
                            ZoneData.FI[j].Info.Length].begY;

                        PointF firstPoint = new PointF(ZoneData.FI[j].Info[k].endX,
                            ZoneData.FI[j].Info[k].endY);
                        PointF secondPoint = new PointF(ZoneData.FI[j].Info[k].begX,
                            ZoneData.FI[j].Info[k].begY);
                        // PointsToLine gets the start point first and the end point second.
                        double[] coeff = PointsToLine(secondPoint, firstPoint);
                        // coeff[0] goes through Math.Atan and is converted from radians to
                        // degrees, so Angle lies between -90 and 90; for example coeff[0] = 1
                        // gives 45.
                        ZoneData.FI[j].Info[k].Angle = (float)(Math.Atan(coeff[0]) * 180 / Math.PI);
                    }
                }
                // The line angle is read by position: the second attribute of the second child of
                // PROTECTEDOBJECT under the DataXml element, passed to GetDouble with 75 as the
                // second argument. The XmlNode indexer gives null for an absent child, so both
                // elements have to exist or this line throws NullReferenceException.
                ZoneData.LineAngle = (float) ServiceFunctions.GetDouble(xmlZones["DataXml"]["PROTECTEDOBJECT"].ChildNodes[1].Attributes[1].InnerText, 75);

                // optimal and tablechanger run before post-processing, and PostObrabotka calls
                // optimal again at its end.
                optimal();
                tablechanger();
                PostObrabotka();
                //отображение загруженных данных об устройстве

                var element = XDocument.Load(FileName).Root.Element("DEVICE");
                if (element != null)
                    ShowDeviceDataToForm(element);
                GraphicZones.Refresh();

            }
        }

        /// <summary>
        /// For every GENERICSHAPE zone, splits the outline where a straight segment passes through
        /// the origin, then recomputes the zone's contour with GenericshapeCalcOneZone. It ends by
        /// rebuilding the tolerance figures and calling optimal, even when ZoneData is null.
        /// </summary>
        private void PostObrabotka()
        {
            if (ZoneData != null)
            {
                for (int idFigure = 0; idFigure < ZoneData.FI.Length; idFigure++)
                {
                    if (ZoneData.FI[idFigure].NameOfFigure == "GENERICSHAPE")
                    {
                        // The bound Info.Length is read again on every pass, so entries inserted
                        // by Add are visited too; each of them has both ends at (0,0), fails the
                        // endpoint-distance test and is not split again.
                        for (int iA = 0; iA < ZoneData.FI[idFigure].Info.Length; iA++)
                        {
                            //берем искомую точку (0,0)
                            PointF origin = new PointF(0, 0);
                            //берем очередную точку фигуры по оси
                            PointF start1 = new PointF(ZoneData.FI[idFigure].Info[iA].begX, ZoneData.FI[idFigure].Info[iA].begY);
                            PointF end1 = new PointF(ZoneData.FI[idFigure].Info[iA].endX, ZoneData.FI[idFigure].Info[iA].endY);

                            // Only straight segments (bLineOrArc false) of figures whose napravlen
                            // flag is false are tested.
                            if (!ZoneData.FI[idFigure].Info[iA].bLineOrArc && !ZoneData.FI[idFigure].napravlen)

                            {
                                //вычисление минимального расстояния от точки (0,0) до отрезка (читай в обратном порядке)
                                double minRasst = MinRasstPoint2Otr(origin, start1, end1);
                                //вычисление расстояния от точки до конечной точки линии((0,0)-конец)
                                double rasstToEnd = RasstPoint2Point(origin, end1);

                                //вычисление расстояния от точки до начальной точки линии

                                double rasstToStart = RasstPoint2Point(origin, start1);

                                // A segment is split only when it passes within 0.01 of the origin
                                // and neither end lies at the origin: (-1,-1) to (1,1) has
                                // distance 0 and both ends about 1.41 away, so it is split, while
                                // (0,0) to (1,1) has its start at the origin and is left alone.
                                if ((minRasst < 0.01) &&
                                    rasstToEnd > 0.01 &&
                                    rasstToStart > 0.01)
                                {
                                    Coordinats[] TempInfo = new Coordinats[2];

                                    TempInfo[0].begX = 0;
                                    TempInfo[0].begY = 0;
                                    TempInfo[0].endX = 0;
                                    TempInfo[0].endY = 0;
                                    // The two inserted entries sit at the origin with zero length
                                    // and carry angles 0.01 degree above and below the split
                                    // segment's angle.
                                    TempInfo[0].Angle = ZoneData.FI[idFigure].Info[iA].Angle + 0.01f;

                                    TempInfo[1].begX = 0;
                                    TempInfo[1].begY = 0;
                                    TempInfo[1].endX = 0;
                                    TempInfo[1].endY = 0;
                                    TempInfo[1].Angle = ZoneData.FI[idFigure].Info[iA].Angle - 0.01f;

                                    // Add receives the two new entries and the position iA of the
                                    // segment being split.
                                    ZoneData.FI[idFigure].Add(TempInfo, iA);
                                }
                            }
                        }
                        // Called once per generic shape after all of its splits, with the whole
                        // ZoneData and the zone index.
                        GenericshapeCalcOneZone(ZoneData, idFigure);
                    }

                }
            }
            // Runs even when ZoneData is null; the figure list is then cleared and stays empty.
            FillDopuskOfFigures();
            optimal();
        }

        private void открытьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The step counter is reset before the dialog, so it is reset even when the dialog is
            // cancelled.
            currentStupen = 0;
            if (openFileRIO.ShowDialog() != DialogResult.OK) return;
            openFile = true;
            // ResetForm clears the form only after the user confirms a file, so cancelling leaves
            // the current data in place.
            ResetForm();
            if (openFileRIO.FileName.Length != 0)
            {
                FileName = openFileRIO.FileName;
                OpenedFileName = FileName;
                // The test is a case-sensitive substring match on the whole path, so a name ending
                // in .XML takes the XRIO branch.
                if (FileName.Contains(".xml"))
                {
                    OpenXmlFile(FileName);
                }
                else
                {
                    toolStripStatusLabel1.Text = openFileRIO.FileName;
                    //массив сохраняет ноль, чтобы программа создавала новый массив а не использовала уже имеющийся.
                    ZoneData = null;
                    // ZoneData stays null if ReadingXRIO does not assign it, and the per-zone
                    // steps below are then skipped.
                    ReadingXRIO();
                    if (ZoneData != null)
                    {
                        for (int i = 0; i < ZoneData.FI.Length; i++)
                        {
                            // Every XRIO zone gets DeltaMathCalc with false and is flagged
                            // dtrue_xriofalse = false; the paint button is disabled and openFile
                            // cleared as soon as any zone is processed.
                            DeltaMathCalc(i, ZoneData, false);
                            ZoneData.FI[i].dtrue_xriofalse = false;
                            PaintBtn.Enabled = false;
                            openFile = false;
                            optimal();
                            GraphicZones.Refresh();
                        }
                        tablechanger();
                    }
                }
                // Post-processing also runs after an XML load, which already did it inside
                // OpenXmlFile, so the split and contour steps run twice for XML files.
                PostObrabotka();
            }
        }

        /// <summary>
        /// Rebuilds WinGeometry.FiguresList from scratch, one Figure per entry of ZoneData.FI,
        /// copying delta, fault loop, type, index, outline points and segment angles. The figures
        /// are then cut, angles filled, and inner and outer contours offset by each figure's delta.
        /// </summary>
        private void FillDopuskOfFigures()
        {
            WinGeometry.FiguresList.Clear();
            if (ZoneData != null)
            {
                if (ZoneData.FI != null)
                {
                    foreach (FigureInfo fi in ZoneData.FI)
                    {
                        // id is the figure's position in ZoneData.FI, found by searching a fresh
                        // list copy for fi on every pass.
                        int index = ZoneData.FI.ToList().IndexOf(fi);

                        WinGeometry.FiguresList.Add(new WinGeometry.Figure());

                        WinGeometry.FiguresList.Last().delta = fi.delta;
                        WinGeometry.FiguresList.Last().FaultLoop = fi.FaultLoop;
                        WinGeometry.FiguresList.Last().Type = fi.Type;
                        WinGeometry.FiguresList.Last().id = index;
                        WinGeometry.FiguresList.Last().ArchPoints.Clear();
                        WinGeometry.FiguresList.Last().AnglesList.Clear();

                        foreach (Coordinats coord in fi.Info)
                        {
                            // Only segment starts are taken: after the closing step each end
                            // equals the next start, so the starts trace the whole outline, and
                            // split entries from post-processing add (0,0) vertices with their own
                            // angles.
                            WinGeometry.FiguresList.Last().KonturPoints.Add(new PointF(coord.begX,
                                coord.begY));
                            WinGeometry.FiguresList.Last().ArchPoints.Add(new PointF(coord.begX,
                                coord.begY));
                            WinGeometry.FiguresList.Last().AnglesList.Add(coord.Angle);
                        }
                    }
                }
            }
            // The offsets below use CutedKontur and so run after both WinGeometry passes over the
            // whole list.
            WinGeometry.CutFiguresByNontrippings();
            WinGeometry.FillAngles();
            foreach (WinGeometry.Figure figItem in WinGeometry.FiguresList)
            {
                // The sign of delta picks the side: -delta gives InKonturPoints and +delta gives
                // OutKonturPoints, both from the same cut outline.
                figItem.InKonturPoints = TestingClipper.Offset(figItem.CutedKontur, -1 * figItem.delta);
                figItem.OutKonturPoints = TestingClipper.Offset(figItem.CutedKontur, 1 * figItem.delta);
            }
        }

        private void сохранитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The changed flag is cleared before the dialog, so it is cleared even when the user
            // cancels.
            ConfChanged = false;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // az gets one entry per zone, filled with the name from the ZONE column of the
                // grid row with the same index.
                az = new AllZones(ZoneData.FI.Length);
                for (int i = 0; i < ZoneData.FI.Length; i++) // i == индек зоны
                {
                    // Any exception from the grid lookup, such as a row index past the last row,
                    // is swallowed and the loop goes on with the next zone.
                    try
                    {
                        if (dataZoneSettings["ZONE", i].Value != null)
                        {
                            az.OP[i].ZoneName = dataZoneSettings["ZONE", i].Value.ToString();
                        }
                        else
                        {
                            az.OP[i].ZoneName = "";
                        }
                    }
                    catch
                    {
                    }
                }
                // Zones are written first and device data second, to the same file name, and only
                // when there is at least one zone.
                if (az.OP.Length != 0)
                {
                    XmlFormat.SaveZonesDataToXml(saveFileDialog1.FileName, ZoneData);
                    SaveDeviceToXml(saveFileDialog1.FileName);
                }
            }
        }

        /// <summary>
        /// Like save, but each zone is first converted by figure kind: generic shapes are saved
        /// from their segment starts, mho circles and lens shapes are resampled into point lists
        /// and their Info rebuilt, and any other kind shows an error and adds no points.
        /// </summary>
        private void сохранитьКакToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                az = new AllZones(ZoneData.FI.Length);
                for (int i = 0; i < ZoneData.FI.Length; i++) // i == индек зоны
                {
                    try
                    {
                        if (dataZoneSettings["ZONE", i].Value != null)
                        {
                            az.OP[i].ZoneName = dataZoneSettings["ZONE", i].Value.ToString();
                        }
                        else
                        {
                            az.OP[i].ZoneName = "";
                        }
                    }
                    catch
                    {
                    }

                    switch (ZoneData.FI[i].NameOfFigure)
                    {
                        case "GENERICSHAPE":
                            int Iter = 0; // iter == индекс фигуры
                            // Each time a generic zone is met, every figure in ZoneData is
                            // checked; a figure is marked not closed if any segment's end differs
                            // from the next segment's start. Closed is only ever set to false
                            // here.
                            while (Iter < ZoneData.FI.Length)
                            {
                                for (int j = 0; j < ZoneData.FI[Iter].Info.Length; j++)
                                {
                                    if (ZoneData.FI[Iter].Info[j].endX != ZoneData.FI[Iter].Info[(j + 1)
                                        % ZoneData.FI[Iter].Info.Length].begX ||
                                        ZoneData.FI[Iter].Info[j].endY != ZoneData.FI[Iter].Info[(j + 1) %
                                        ZoneData.FI[Iter].Info.Length].begY)
                                    {
                                        ZoneData.FI[Iter].Closed = false;
                                    }
                                }
                                Iter++;
                            }

                            // The outline is every segment start plus the end of the last segment,
                            // so a closed square of 4 segments gives 5 points with the last equal
                            // to the first.
                            for (int j = 0; j < ZoneData.FI[i].Info.Length; j++) // j == индекс точки зоны
                            {
                                az.OP[i].AddPoint(ZoneData.FI[i].Info[j].begX,
                                    ZoneData.FI[i].Info[j].begY);
                            }
                            az.OP[i].AddPoint(ZoneData.FI[i].Info[ZoneData.FI[i].Info.Length - 1].endX,
                                ZoneData.FI[i].Info[ZoneData.FI[i].Info.Length - 1].endY);
                            break;

                        case "MHOSHAPE":
                            // A zone opened from xml holds its outline and Structure but no
                            // circle box, so it is saved from its outline as it was opened.
                            if (ZoneData.FI[i].Info[0].ArchR == 0) goto case "GENERICSHAPE";
                            Coordinats mhoInfo = ZoneData.FI[i].Info[0];
                            float PosX = mhoInfo.ArchX;
                            float PosY = mhoInfo.ArchY;
                            float Radius = mhoInfo.ArchR;
                            float Delta = (float)ZoneData.FI[i].delta;
                            // j runs 0, 5, ..., 355, giving 72 points, and the cos and sin
                            // arguments are converted from degrees to radians.
                            for (int j = 0; j < 360; j += 5)
                            {
                                // The circle is sampled every 5 degrees, 72 points, centred at
                                // (PosX + Radius, PosY - Radius), so Info[0].ArchX and ArchY hold
                                // the corner of the bounding square and not the centre.
                                az.OP[i].AddPoint((float)(Radius * Math.Cos(j * Math.PI / 180)) + PosX + Radius,
                                    (float)(Radius * Math.Sin(j * Math.PI / 180)) + PosY - Radius);
                            }
                            // The figure keeps its parameters and gets one extra slot: Info[0] keeps
                            // position, radius and delta, and slots 1..72 hold the sampled points.
                            ZoneData.FI[i] = (FigureInfo)ZoneData.FI[i].Clone();
                            // With the 72 sampled points Info gets 73 slots.
                            ZoneData.FI[i].Info = new Coordinats[az.OP[i].Points.Length + 1];
                            int count = 0;
                            // j runs 1 to 72 while count goes 0 to 355 in steps of 5, the same
                            // angles as the sampled points; out uses radius plus delta and in uses
                            // radius minus delta around the same centre. With Radius 10, Delta 1
                            // and PosX = PosY = 0 the centre is (10,-10), and at count 0 out is
                            // (21,-10) and in is (19,-10).
                            for (int j = 1; count < 360; j++)
                            {
                                ZoneData.FI[i].Info[j].begXout = PosX + Radius +
                                    (Delta + Radius) * (float)Math.Cos(count * Math.PI / 180);
                                ZoneData.FI[i].Info[j].begYout = PosY - Radius +
                                    (Delta + Radius) * (float)Math.Sin(count * Math.PI / 180);
                                ZoneData.FI[i].Info[j].begXin = PosX + Radius +
                                    (-Delta + Radius) * (float)Math.Cos(count * Math.PI / 180);
                                ZoneData.FI[i].Info[j].begYin = PosY - Radius +
                                   (-Delta + Radius) * (float)Math.Sin(count * Math.PI / 180);
                                count += 5;
                            }
                            // Sampled point j goes into slot j + 1.
                            for (int j = 0; j < az.OP[i].Points.Length; j++) // j == индекс точки зоны
                            {
                                ZoneData.FI[i].Info[(j + 1)].begX = az.OP[i].Points[j].X;
                                ZoneData.FI[i].Info[(j + 1)].begY = az.OP[i].Points[j].Y;
                            }
                            // Info[0] is put back from the copy taken before Info was replaced,
                            // and its Radius is set to the ArchR value.
                            ZoneData.FI[i].Info[0] = mhoInfo;
                            ZoneData.FI[i].Info[0].Radius = Radius;
                            // delta is restored from the float copy, so it keeps only float
                            // precision.
                            ZoneData.FI[i].delta = Delta;


                            // Чтобы фигура не была GENERICSHAPE
                            ZoneData.FI[i].NameOfFigure = "MHOSHAPE";
                            break;

                        case "LENSTOMATOSHAPE":
                            // The same for a lens opened from xml, which has no arcs.
                            if (ZoneData.FI[i].Info[0].EndAngle == 0) goto case "GENERICSHAPE";
                            Coordinats lensInfo = ZoneData.FI[i].Info[0];
                            float LSx = ZoneData.FI[i].Info[0].ArchX;
                            float LSy = ZoneData.FI[i].Info[0].ArchY;
                            float LEx = ZoneData.FI[i].Info[0].endX;
                            float LEy = ZoneData.FI[i].Info[0].endY;
                            float radius = ZoneData.FI[i].Info[0].Radius;
                            float delta = (float)ZoneData.FI[i].delta;
                            // EndAngle and both start angles are stored in radians and converted
                            // to degrees; the arc spans angle degrees.
                            float angle = ZoneData.FI[i].Info[0].EndAngle * 180 / (float)Math.PI;
                            float arcAngle = angle;
                            float startangle = ZoneData.FI[i].Info[0].StartAngle * 180 / (float)Math.PI;
                            float startangle_ = ZoneData.FI[i].Info[0].StartAngle_ * 180 / (float)Math.PI;
                            int i3 = 1;
                            // The first arc is sampled in 1 degree steps, centred at (LSx +
                            // radius, LSy - radius), starting at 360 minus the start angle minus
                            // the arc angle. The loop runs while angle is positive, so an arc of
                            // 60 degrees gives 60 points and one of 60.5 gives 61.
                            float par = 360.00f - (float)(ZoneData.FI[i].Info[0].StartAngle * 180 / Math.PI) - angle;
                            while (angle > 0)
                            {
                                az.OP[i].AddPoint((float)(radius * Math.Cos(par * Math.PI / 180)) + LSx + radius,
                                    (float)(radius * Math.Sin(par * Math.PI / 180)) + LSy - radius);
                                par += 1;
                                angle--;
                            }
                            angle = ZoneData.FI[i].Info[0].EndAngle * 180 / (float)Math.PI;
                            // The second arc uses StartAngle_ and is centred at (endX + radius,
                            // endY - radius), with the same number of points as the first.
                            float par2 = 360.00f - startangle_ - angle;
                            while (angle > 0)
                            {
                                az.OP[i].AddPoint((float)(radius * Math.Cos(par2 * Math.PI / 180)) + ZoneData.FI[i].Info[0].endX + radius,
                                    (float)(radius * Math.Sin(par2 * Math.PI / 180)) + ZoneData.FI[i].Info[0].endY - radius);
                                par2 += 1;
                                angle--;
                            }

                            // Slot 0 is kept free for the original parameters, which are restored
                            // from lensInfo after the points are written into slots 1 and up.
                            ZoneData.FI[i] = (FigureInfo)ZoneData.FI[i].Clone();
                            // With two arcs of 60 points each, Info gets 121 slots: slot 0 plus
                            // one per point.
                            ZoneData.FI[i].Info = new Coordinats[az.OP[i].Points.Length + 1];
                            // angle is reset to the arc angle so this loop and the next produce as
                            // many entries as the two sampling loops, and i3 ends one past the
                            // last point slot.
                            angle = arcAngle;
                            float par3 = 360.00f - startangle - angle;
                            while (angle > 0)
                            {
                                // As in the mho case, out uses radius plus delta and in uses
                                // radius minus delta.
                                ZoneData.FI[i].Info[i3].begXout = ((radius + delta) * (float)Math.Cos(par3 * Math.PI / 180) + LSx + radius);
                                ZoneData.FI[i].Info[i3].begYout = ((radius + delta) * (float)Math.Sin(par3 * Math.PI / 180) + LSy - radius);
                                ZoneData.FI[i].Info[i3].begXin = ((radius - delta) * (float)Math.Cos(par3 * Math.PI / 180) + LSx + radius);
                                ZoneData.FI[i].Info[i3].begYin = ((radius - delta) * (float)Math.Sin(par3 * Math.PI / 180) + LSy - radius);
                                par3 += 1;
                                angle -= 1;
                                i3++;
                            }
                            angle = arcAngle;
                            float par4 = 360.00f - startangle_ - angle;
                            while (angle > 0)
                            {
                                // The second arc's tolerance points are centred on the lens end
                                // point, as in the second sampling loop.
                                ZoneData.FI[i].Info[i3].begXout = ((radius + delta) * (float)Math.Cos(par4 * Math.PI / 180) + LEx + radius);
                                ZoneData.FI[i].Info[i3].begYout = ((radius + delta) * (float)Math.Sin(par4 * Math.PI / 180) + LEy - radius);
                                ZoneData.FI[i].Info[i3].begXin = ((radius - delta) * (float)Math.Cos(par4 * Math.PI / 180) + LEx + radius);
                                ZoneData.FI[i].Info[i3].begYin = ((radius - delta) * (float)Math.Sin(par4 * Math.PI / 180) + LEy - radius);
                                par4 += 1;
                                angle -= 1;
                                i3++;
                            }

                            // As in the mho case, point j goes into slot j + 1, next to its
                            // tolerance points.
                            for (int j = 0; j < az.OP[i].Points.Length; j++) // j == индекс точки зоны
                            {
                                ZoneData.FI[i].Info[(j + 1)].begX = az.OP[i].Points[j].X;
                                ZoneData.FI[i].Info[(j + 1)].begY = az.OP[i].Points[j].Y;
                            }
                            ZoneData.FI[i].Info[0] = lensInfo;
                            // Чтобы фигура не была GENERICSHAPE
                            ZoneData.FI[i].NameOfFigure = "LENSTOMATOSHAPE";
                            break;

                        default:
                            // The message appears once for each zone whose figure name is not
                            // recognised, and that zone gets no points.
                            MessageBox.Show("Недопустмое название фигуры.", "Ошибка");
                            break;
                    }
                }
                if (az.OP.Length != 0)
                {
                    // Writing happens only when the first zone's point list is not null; nothing
                    // is written otherwise.
                    if (az.OP[0].Points != null)
                    {
                        XmlFormat.SaveZonesDataToXml(saveFileDialog1.FileName, ZoneData);
                        SaveDeviceToXml(saveFileDialog1.FileName);
                    }
                }
                // Redraws the main panel, since mho and lens zones may have been rebuilt above.
                dbPanel1.Refresh();
            }
        }

        /// <summary>
        /// Disables painting, enables Reset, reads the XRIO data again and redraws all three
        /// panels; Reset_Click reverses the button states.
        /// </summary>
        private void PaintBtn_Click(object sender, EventArgs e)
        {
            PaintBtn.Enabled = false;
            Reset.Enabled = true;
            ReadingXRIO();
            dbPanel1.Refresh();
            dbPanel2.Refresh();
            dbPanel3.Refresh();
        }

        private void Reset_Click(object sender, EventArgs e)
        {
            Reset.Enabled = false;
            PaintBtn.Enabled = true;
            ResetForm();
        }

        private void dataZoneSettings_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Cells are read by position: cell 1 holds the zone name for the group box title, and
            // cells 7 to 12 must hold values, since ToString on a null Value throws.
            if (RowCount > -1)
            {
                groupBox15.Text = "Zone Detalis: ";
                DataGridViewRow row = dataZoneSettings.Rows[e.RowIndex];
                if (row.Cells[1].Value != null)
                {
                    groupBox15.Text += row.Cells[1].Value.ToString();
                }
                txtbxTRIPTIMEZONE.Text = row.Cells[7].Value.ToString();
                txtbxTTOLPLUS_ZONESET.Text = row.Cells[8].Value.ToString();
                txtbxTTOLMINUS_ZONESET.Text = row.Cells[9].Value.ToString();
                txtbxTTOLREL_ZONESET.Text = row.Cells[10].Value.ToString();
                txtbxZTOLREL_ZONESET.Text = row.Cells[11].Value.ToString();
                txtbxZTOLABS_ZONESET.Text = row.Cells[12].Value.ToString();
            }
            dbPanel2.Refresh();
            dbPanel3.Refresh();
        }

        private void dataZoneSettings_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // The table name is the control name minus its first four characters, so
            // "dataZoneSettings" becomes "ZoneSettings", and the column number shown is 1-based.
            string tableName = dataZoneSettings.Name.Remove(0, 4);
            string message = "Ошибка в данных в колонке №" + (e.ColumnIndex + 1) + " в таблице " + tableName +
                "\n" + e.Exception.Message;
            // The message box has only an OK button; when it returns OK the whole application
            // exits.
            if (MessageBox.Show(message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                Application.Exit();
            }
        }

        private void dataGridWindigs_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // The first eight characters are removed, so "dataGridWindigs" becomes "Windigs".
            string tableName = dataGridWindigs.Name.Remove(0, 8);
            string message = "Ошибка в данных в колонке №" + (e.ColumnIndex + 1) + " в таблице " + tableName +
                "\n" + e.Exception.Message;
            if (MessageBox.Show(message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Keeps the three harmonic combo boxes on the same index and shows the two table rows of
        /// the chosen block, so block 2 shows rows 4 and 5. Only this handler hides the other rows
        /// first.
        /// </summary>
        private void cmbbxNumOfCharharmBlock_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dataGridCHARTABLE.Rows.Count; i++)
                {
                    dataGridCHARTABLE.Rows[i].Visible = false;
                }
                int index = cmbbxNumOfCharharmBlock.SelectedIndex;
                // Setting SelectedIndex raises SelectedIndexChanged only when the index really
                // changes, so the three handlers update one another once and then stop; a change
                // coming from either of the other boxes reaches this handler and the other rows
                // are hidden too.
                cmbbxORDERHARM.SelectedIndex = index;
                cmbbxDELAYHARM.SelectedIndex = index;
                // An index of -1 would address row -2; the ArgumentOutOfRangeException is
                // swallowed by the empty catch, as is any other error here.
                dataGridCHARTABLE.Rows[index * 2].Visible = true;
                dataGridCHARTABLE.Rows[index * 2 + 1].Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mirrors the block selector: syncs the other two boxes and shows the block's two rows.
        /// </summary>
        private void cmbbxORDERHARM_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = cmbbxORDERHARM.SelectedIndex;
                cmbbxDELAYHARM.SelectedIndex = index;
                cmbbxNumOfCharharmBlock.SelectedIndex = index;
                dataGridCHARTABLE.Rows[index * 2].Visible = true;
                dataGridCHARTABLE.Rows[index * 2 + 1].Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as the order handler, driven by the delay box.
        /// </summary>
        private void cmbbxDELAYHARM_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = cmbbxDELAYHARM.SelectedIndex;
                cmbbxORDERHARM.SelectedIndex = index;
                cmbbxNumOfCharharmBlock.SelectedIndex = index;
                dataGridCHARTABLE.Rows[index * 2].Visible = true;
                dataGridCHARTABLE.Rows[index * 2 + 1].Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern for the units table with three rows per group, so group 1 shows rows 3, 4
        /// and 5; only this handler hides all rows first.
        /// </summary>
        private void cmbbxName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dataGridUnits.Rows.Count; i++)
                {
                    dataGridUnits.Rows[i].Visible = false;
                }
                int index = cmbbxName.SelectedIndex;
                cmbbxNAMEGROUPS.SelectedIndex = index;
                cmbbxRESET_RATIO.SelectedIndex = index;
                dataGridUnits.Rows[index * 3].Visible = true;
                dataGridUnits.Rows[index * 3 + 1].Visible = true;
                dataGridUnits.Rows[index * 3 + 2].Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Syncs the other two unit boxes and shows the group's three rows; hiding is left to the
        /// name handler, which the index change triggers.
        /// </summary>
        private void cmbbxNAMEGROUPS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = cmbbxNAMEGROUPS.SelectedIndex;
                cmbbxName.SelectedIndex = index;
                cmbbxRESET_RATIO.SelectedIndex = index;
                dataGridUnits.Rows[index * 3].Visible = true;
                dataGridUnits.Rows[index * 3 + 1].Visible = true;
                dataGridUnits.Rows[index * 3 + 2].Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as the group handler, driven by the reset ratio box.
        /// </summary>
        private void cmbbxRESET_RATIO_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = cmbbxRESET_RATIO.SelectedIndex;
                cmbbxNAMEGROUPS.SelectedIndex = index;
                cmbbxName.SelectedIndex = index;
                dataGridUnits.Rows[index * 3].Visible = true;
                dataGridUnits.Rows[index * 3 + 1].Visible = true;
                dataGridUnits.Rows[index * 3 + 2].Visible = true;
            }
            catch
            {
            }
        }

        private void UnlockDbPanel2_Click(object sender, EventArgs e)
        {
            UnlockdbPanel2();
        }

        /// <summary>
        /// Moves dbPanel3 into a new modal window and hides dbPanel2 while it is open. The zone
        /// list is filled from the INDEX and ZONE columns of the settings grid; an empty grid
        /// raises an exception whose message tells the user to open a file first, and the catch
        /// then shows it and restores dbPanel2 and the unlock button.
        /// </summary>
        public void UnlockdbPanel2()
        {
            try
            {
                Unlock = true;
                dbPanel2.Visible = false;
                PaintForm = new Form();
                PaintForm.Size = new Size(800, 607);
                // The close handler is attached before the window is shown, since ShowDialog
                // blocks until the window closes.
                PaintForm.FormClosed += new FormClosedEventHandler(PaintForm_FormClosed);
                PaintForm.StartPosition = FormStartPosition.CenterScreen;
                cmbbxdbPaint3Zones.Items.Clear();
                if (dataZoneSettings.Rows.Count != 0)
                {
                    for (int i = 0; i < dataZoneSettings.Rows.Count; i++)
                    {
                        if (dataZoneSettings.Rows[i].Cells["ZONE"].Value != null)
                        {
                            cmbbxdbPaint3Zones.Items.Add(dataZoneSettings.Rows[i].Cells["INDEX"].Value.ToString() +
                                " " + dataZoneSettings.Rows[i].Cells["ZONE"].Value.ToString());
                        }
                        else
                        {
                            // Rows without a zone name are listed by index alone.
                            cmbbxdbPaint3Zones.Items.Add(dataZoneSettings.Rows[i].Cells["INDEX"].Value.ToString());
                        }
                    }
                    // Selecting the first zone raises SelectedIndexChanged, which redraws
                    // dbPanel3.
                    cmbbxdbPaint3Zones.SelectedIndex = 0;
                }
                else { throw new Exception("Сначала нужно открыть файл."); }
                // A control has only one parent in WinForms, so adding dbPanel3 here removes it
                // from the main form's layout.
                PaintForm.Controls.Add(dbPanel3);
                dbPanel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                dbPanel3.Location = new Point(0, 0);
                dbPanel3.Size = new Size(792, 573);
                dbPanel3.Visible = true;
                btnUnlockdbPanel2.Enabled = false;
                PaintForm.Owner = this;
                PaintForm.ShowInTaskbar = false;
                PaintForm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK);
                dbPanel2.Visible = true;
                btnUnlockdbPanel2.Enabled = true;
            }
        }

        private void tbcntrlDISTANCEBLOCK_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing U on the distance tab opens the same window as the unlock button.
            if (e.KeyCode == Keys.U)
            {
                UnlockdbPanel2();
            }
        }

        private void cmbbxdbPaint3Zones_SelectedIndexChanged(object sender, EventArgs e)
        {
            dbPanel3.Refresh();
        }

        private void RIODataTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The non-short-circuit | evaluates every comparison, with the same result as ||; only
            // these section nodes trigger a redraw of the three panels.
            if (e.Node.Text == "DEVICE" | e.Node.Text == "DISTANCE" | e.Node.Text == "SYNCHRO" |
                e.Node.Text == "DIFFERENTIAL" | e.Node.Text == "CBCONFIGURATION" | e.Node.Text == "VISTARTING" |
                e.Node.Text == "OVERCURRENT" | e.Node.Text == "METER" | e.Node.Text == "TRANSDUCER")
            {
                dbPanel1.Refresh();
                dbPanel2.Refresh();
                dbPanel3.Refresh();
            }
        }

        private void включитьПодсказкиToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            // Tooltips are active exactly when the menu item is checked.
            if (!включитьПодсказкиToolStripMenuItem.Checked)
            {
                toolTipWorkHelp.Active = false;
            }
            else
            {
                toolTipWorkHelp.Active = true;
            }
        }
    }
}
