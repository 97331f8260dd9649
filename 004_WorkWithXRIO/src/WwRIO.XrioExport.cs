/*
 * Builds a zone description from the form's fields and the zone settings grid, writes it as XML,
 * and grafts its point lists into a loaded XRIO document that is saved under a new name.
 * AddToXrio_Click drives the flow. It fills az with zone names from the grid, notes which zones
 * are active, and calls DataSerialize to write OpenedFileName plus "add". It then reloads that
 * file and the document at FileName and appends each generated zone's Decart and Polar nodes under
 * the matching ZONE element. DataSerialize and the click handler share Zona, az and ZoneData
 * through the form, so az must be rebuilt before DataSerialize runs. The remaining methods are
 * slope-intercept line helpers and a key handler that only records the last key event.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;

namespace WorkWithXRIO
{
    public partial class WwRIO : Form
    {
        #region Работа с текстовыми полями, сериализация и десериализация
        /// <summary>
        /// Rebuilds Zona from scratch and overwrites FileName with it. It reads az.OP by zone
        /// index, so az must hold at least ZoneData.FI.Length entries; AddToXrio_Click sizes it
        /// that way before calling. Most grid reads that throw leave the earlier value in
        /// ZoneData.FI, and the values that are read successfully are stored back into ZoneData.FI
        /// as a side effect.
        /// </summary>
        private void DataSerialize(string FileName)
        {
            // A fresh DataXml each call, so PROTECTEDOBJECT and Zones do not accumulate entries
            // from an earlier export.
            Zona = new DataXml();
            //каждой тег пишется в основном блоке RIO_zone
            Zona.protectiondeviceob.DEVICE = txtbxDEVICE_MODEL.Text;
            // LINEANGLE takes the same text box that is written again below as the "УголЛинии"
            // parameter.
            Zona.protectiondeviceob.LINEANGLE = txtbxLINEANGLE.Text;
            //каждый параметр прописывается здесь, может быть это было сделано более производительным способом, но это совсем неважно
            DataXml.Zone.Parameter Parameters = new DataXml.Zone.Parameter();
            // Each entry is a name/value pair holding the raw control text, with no parsing or
            // validation, and entries are added in the order written here.
            Parameters.name = "ДлинаЛинии";
            Parameters.value = txtbxLINELENGTH.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "УголЛинии";
            Parameters.value = txtbxLINEANGLE.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "Нейтраль РТ";
            Parameters.value = cmbbxPTConnection.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "Присоединение СТ";
            Parameters.value = cmbbxCTStartpoint.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "Режим";
            Parameters.value = cmbbxGFR_MODE.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "KL Амплитуда";
            Parameters.value = txtbxKMZMRZ0MZ1.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "KL Угол";
            Parameters.value = txtbxKMZMXZ0MZ1.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "ВремяОтключения";
            Parameters.value = txtbxTRIPTIME.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "P52AB";
            Parameters.value = txtbxP52AB.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "ВремяВключения";
            Parameters.value = txtbxCLOSETIME.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "Частота";
            Parameters.value = txtbxFNOM.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "ПервичноеНапряжение";
            Parameters.value = txtbxVPRIM_LL.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "ВторичноеНапряжение";
            Parameters.value = txtbxVNOM.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "ПервичныйТок";
            Parameters.value = txtbxIPRIM.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "ВторичныйТок";
            Parameters.value = txtbxINOM.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "U LN/U N";
            Parameters.value = txtbxVLNVN.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "Iнейтр./Iномин.";
            Parameters.value = txtbxININOM.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "Напряжение";
            Parameters.value = txtbxVMAX_LL.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "Ток";
            Parameters.value = txtbxIMAX.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "ВремяПереходногоПроцесса";
            Parameters.value = txtbxDEBOUNCETIME.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "ВремяДребезга";
            Parameters.value = txtbxDEGLITCHTIME.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            Parameters = new DataXml.Zone.Parameter();
            Parameters.name = "ЧувствительностьПоПерегрузке";
            Parameters.value = txtbxOVERLOADSUPTIME.Text;
            Zona.PROTECTEDOBJECT.Add(Parameters);
            // в of записывается данные из каждой активной зоны
            for (int Of = 0; Of < ZoneData.FI.Length; Of++)
            {
                // Zones whose active flag is false are skipped entirely, so the output's Zones
                // list can be shorter than ZoneData.FI and its positions need not match FI
                // indices; AddToXrio_Click maps them back through its activeZones list.
                if (ZoneData.FI[Of].active)//сериализуются только зоны которые активны таблице настроек
                {
                    DataXml.Zone zona = new DataXml.Zone();
                    //если имя зоны есть в таблице, то брать имя оттуда, в противном случае присваивать имя поумолчанию по порядку зон
                    zona.name = az.OP[Of].ZoneName;
                    // az.OP shares its index with ZoneData.FI. An empty or null name falls back to
                    // the index, so a nameless zone at index 3 becomes "Зона3".
                    if (zona.name == "" || zona.name == null) { zona.name = "Зона" + Of.ToString(); }
                    zona.type = ZoneData.FI[Of].NameOfFigure;
                    int counter;
                    // counter is 0 in both branches, so the point loop below starts at the first
                    // Info entry and each point's name equals its index.
                    if (ZoneData.FI[Of].NameOfFigure == "MHOSHAPE")//счетчик один для mho и двух четырех угольников
                    {
                        counter = 0;
                    }
                    else
                    {
                        counter = 0;
                    }

                    DataXml.Zone.Parameter param = new DataXml.Zone.Parameter();
                    param.name = "ACTIVE";
                    try
                    {
                        // Column 2 of the grid is re-read here; if the cell cannot be converted,
                        // the earlier flag is kept and written. This read comes after the
                        // inclusion check above.
                        ZoneData.FI[Of].active = Convert.ToBoolean(dataZoneSettings[2, Of].Value);
                    }
                    catch { }
                    param.value = ZoneData.FI[Of].active.ToString();
                    zona.Parameters.Add(param);
                    param = new DataXml.Zone.Parameter();
                    param.name = "FAULTLOOP";
                    try
                    {
                        // If column 6's Value is null, ToString throws and FAULTLOOP is left out
                        // of this zone's parameters entirely, whereas a failed TRIPTIME read falls
                        // back to the stored value.
                        ZoneData.FI[Of].FaultLoop = dataZoneSettings[6, Of].Value.ToString();
                        param.value = ZoneData.FI[Of].FaultLoop.ToString();
                        zona.Parameters.Add(param);
                    }
                    catch { }
                    param = new DataXml.Zone.Parameter();
                    param.name = "LABEL";
                    try
                    {
                        // A failed read keeps the stored Label; the separate try below then omits
                        // LABEL only if that stored Label is null.
                        ZoneData.FI[Of].Label = dataZoneSettings[3, Of].Value.ToString();
                    }
                    catch { }
                    try
                    {
                        param.value = ZoneData.FI[Of].Label.ToString();
                        zona.Parameters.Add(param);
                    }
                    catch { }
                    param = new DataXml.Zone.Parameter();
                    param.name = "TRIPTIME";
                    try
                    {
                        // Dots are replaced by commas before parsing, so a value typed as "0.5"
                        // parses with a culture whose decimal separator is a comma. If parsing
                        // fails, the previous TripTime is written.
                        ZoneData.FI[Of].TripTime = (float)Convert.ToDouble(dataZoneSettings[7, Of].Value.ToString().Replace(".", ","), CultureInfo.GetCultureInfo("ru-RU"));
                    }
                    catch { }
                    // TripTime is formatted with the current culture, so the decimal separator in
                    // the file follows the machine's settings.
                    param.value = ZoneData.FI[Of].TripTime.ToString();
                    zona.Parameters.Add(param);
                    param = new DataXml.Zone.Parameter();
                    param.name = "TYPE";
                    try
                    {
                        // Same pattern as LABEL, from column 5: TYPE is omitted only when no Type
                        // string is available.
                        ZoneData.FI[Of].Type = dataZoneSettings[5, Of].Value.ToString();
                    }
                    catch { }
                    try
                    {
                        param.value = ZoneData.FI[Of].Type.ToString();
                        zona.Parameters.Add(param);
                    }
                    catch { }
                    param = new DataXml.Zone.Parameter();
                    param.name = "DELTA";
                    // DELTA and DELTA_PERCENT come straight from ZoneData without a grid read.
                    param.value = ZoneData.FI[Of].delta.ToString();
                    zona.Parameters.Add(param);
                    param = new DataXml.Zone.Parameter();
                    param.name = "DELTA_PERCENT";
                    param.value = ZoneData.FI[Of].delta_percent.ToString();
                    zona.Parameters.Add(param);
                    // Each Info entry adds one item to each of six lists: three Cartesian points
                    // built from begX/begY, begXout/begYout and begXin/begYin, and the three
                    // matching polar points. The six lists therefore grow in step and share one
                    // index per Info entry.
                    for (int i = counter; i < ZoneData.FI[Of].Info.Length; i++) // тут создаются параметры для каждой точки
                    {
                        DataXml.Zone.Point Point = new DataXml.Zone.Point(); //точки в декартовых и полярных координатах
                        Point.x = ZoneData.FI[Of].Info[i].begX;
                        // Coordinates within ±0.001 of zero are written as exactly 0, so a value
                        // such as -0.0004 appears as 0 in the XML.
                        if ((Point.x > -0.001) && (Point.x < 0.001)) { Point.x = 0; }
                        Point.y = ZoneData.FI[Of].Info[i].begY;
                        if ((Point.y > -0.001) && (Point.y < 0.001)) { Point.y = 0; }
                        DataXml.Zone.Point PointOut = new DataXml.Zone.Point();
                        PointOut.x = ZoneData.FI[Of].Info[i].begXout;
                        if ((PointOut.x > -0.001) && (PointOut.x < 0.001)) { PointOut.x = 0; }
                        PointOut.y = ZoneData.FI[Of].Info[i].begYout;
                        if ((PointOut.y > -0.001) && (PointOut.y < 0.001)) { PointOut.y = 0; }
                        DataXml.Zone.Point PointIn = new DataXml.Zone.Point();
                        PointIn.x = ZoneData.FI[Of].Info[i].begXin;
                        if ((PointIn.x > -0.001) && (PointIn.x < 0.001)) { PointIn.x = 0; }
                        PointIn.y = ZoneData.FI[Of].Info[i].begYin;
                        if ((PointIn.y > -0.001) && (PointIn.y < 0.001)) { PointIn.y = 0; }
                        // The name is the index as a string, which the reordering below parses
                        // back with Convert.ToInt16. Names then travel with their points, so after
                        // reordering a point's name no longer equals its position.
                        PointIn.name = ((i - counter)).ToString();
                        zona.Decart.InSidePoints.Add(PointIn);
                        PointOut.name = ((i - counter)).ToString();
                        zona.Decart.OffSidePoints.Add(PointOut);
                        Point.name = ((i - counter)).ToString();
                        zona.Decart.ZonePoints.Add(Point);
                        DataXml.Zone.PolarPoint PointPolar = new DataXml.Zone.PolarPoint();
                        // Z is the distance from the origin, computed from the raw coordinates
                        // rather than the rounded ones above: for (3, 4) Z is 5. Fi comes from
                        // MathAngle on the same pair.
                        PointPolar.Z = (float)Math.Sqrt(Math.Pow(ZoneData.FI[Of].Info[i].begX, 2) + Math.Pow(ZoneData.FI[Of].Info[i].begY, 2));
                        PointPolar.Fi = MathAngle(ZoneData.FI[Of].Info[i].begX, ZoneData.FI[Of].Info[i].begY);
                        // The polar threshold is 0.0001, tighter than the 0.001 used for Cartesian
                        // values.
                        if ((PointPolar.Z > -0.0001) && (PointPolar.Z < 0.0001)) { PointPolar.Z = 0; }
                        DataXml.Zone.PolarPoint PointPolarOut = new DataXml.Zone.PolarPoint();
                        PointPolarOut.Z = (float)Math.Sqrt(Math.Pow(ZoneData.FI[Of].Info[i].begXout, 2) + Math.Pow(ZoneData.FI[Of].Info[i].begYout, 2));
                        PointPolarOut.Fi = MathAngle(ZoneData.FI[Of].Info[i].begXout, ZoneData.FI[Of].Info[i].begYout);
                        if ((PointPolarOut.Z > -0.0001) && (PointPolarOut.Z < 0.0001)) { PointPolarOut.Z = 0; }
                        DataXml.Zone.PolarPoint PointPolarIn = new DataXml.Zone.PolarPoint();
                        PointPolarIn.Z = (float)Math.Sqrt(Math.Pow(ZoneData.FI[Of].Info[i].begXin, 2) + Math.Pow(ZoneData.FI[Of].Info[i].begYin, 2));
                        PointPolarIn.Fi = MathAngle(ZoneData.FI[Of].Info[i].begXin, ZoneData.FI[Of].Info[i].begYin);
                        if ((PointPolarIn.Z > -0.0001) && (PointPolarIn.Z < 0.0001)) { PointPolarIn.Z = 0; }

                        PointPolarIn.name = ((i - counter)).ToString();
                        zona.Polar.InSidePoints.Add(PointPolarIn);

                        PointPolarOut.name = ((i - counter)).ToString();
                        zona.Polar.OffSidePoints.Add(PointPolarOut);

                        PointPolar.name = ((i - counter)).ToString();
                        zona.Polar.ZonePoints.Add(PointPolar);
                    }
                    // В этом месте точка начала фигуры ставится на место, в остальном место фигуры соответствует прямой X
                    int ya = 0;
                    // Finds ya, the name of a point whose y is above zero while the next point has
                    // y at or below zero; the modulo wraps the last point to the first. With y
                    // values 1, 2, -1, -2, the pair at indices 1 and 2 matches, so ya is 1. If
                    // several points match, the last one wins; if none match, ya stays 0.
                    for (int i = 0; i < zona.Decart.ZonePoints.Count; i++)
                    {
                        DataXml.Zone.Point Point = (DataXml.Zone.Point)zona.Decart.ZonePoints[i];
                        DataXml.Zone.Point nextPoint = (DataXml.Zone.Point)zona.Decart.ZonePoints[((i + 1) % zona.Decart.ZonePoints.Count)];
                        if (Point.y > 0)
                            if (nextPoint.y <= 0)
                                ya = Convert.ToInt16(Point.name);
                    }
                    // Reverses positions 0 through ya in all six lists by swapping i with ya - i,
                    // where ya / 2 is integer division. For ya = 4 the swaps are (0,4), (1,3) and
                    // (2,2), the last changing nothing; for ya = 1 only (0,1) runs. The float
                    // counter is used only through int casts.
                    for (float i = 0; i <= (ya / 2); i++)
                    {
                        #region DataXml.Zone.Point
                        DataXml.Zone.Point newP = (DataXml.Zone.Point)zona.Decart.ZonePoints[(int)i];
                        DataXml.Zone.Point endP = (DataXml.Zone.Point)zona.Decart.ZonePoints[(int)(ya - i)];
                        DataXml.Zone.Point newIn = (DataXml.Zone.Point)zona.Decart.InSidePoints[(int)i];
                        DataXml.Zone.Point endIn = (DataXml.Zone.Point)zona.Decart.InSidePoints[(int)(ya - i)];
                        DataXml.Zone.Point newOut = (DataXml.Zone.Point)zona.Decart.OffSidePoints[(int)i];
                        DataXml.Zone.Point endOut = (DataXml.Zone.Point)zona.Decart.OffSidePoints[(int)(ya - i)];

                        // Both items are read before either slot is written, which makes this a
                        // swap rather than a copy.
                        zona.Decart.ZonePoints[(int)i] = endP;
                        zona.Decart.ZonePoints[(int)(ya - i)] = newP;
                        zona.Decart.InSidePoints[(int)i] = endIn;
                        zona.Decart.InSidePoints[(int)(ya - i)] = newIn;
                        zona.Decart.OffSidePoints[(int)i] = endOut;
                        zona.Decart.OffSidePoints[(int)(ya - i)] = newOut;
                        #endregion
                        #region DataXml.Zone.PolarPoint
                        DataXml.Zone.PolarPoint newP2 = (DataXml.Zone.PolarPoint)zona.Polar.ZonePoints[(int)i];
                        DataXml.Zone.PolarPoint endP2 = (DataXml.Zone.PolarPoint)zona.Polar.ZonePoints[(int)(ya - i)];
                        DataXml.Zone.PolarPoint newIn2 = (DataXml.Zone.PolarPoint)zona.Polar.InSidePoints[(int)i];
                        DataXml.Zone.PolarPoint endIn2 = (DataXml.Zone.PolarPoint)zona.Polar.InSidePoints[(int)(ya - i)];
                        DataXml.Zone.PolarPoint newOut2 = (DataXml.Zone.PolarPoint)zona.Polar.OffSidePoints[(int)i];
                        DataXml.Zone.PolarPoint endOut2 = (DataXml.Zone.PolarPoint)zona.Polar.OffSidePoints[(int)(ya - i)];

                        zona.Polar.ZonePoints[(int)i] = endP2;
                        zona.Polar.ZonePoints[(int)(ya - i)] = newP2;
                        zona.Polar.InSidePoints[(int)i] = endIn2;
                        zona.Polar.InSidePoints[(int)(ya - i)] = newIn2;
                        zona.Polar.OffSidePoints[(int)i] = endOut2;
                        zona.Polar.OffSidePoints[(int)(ya - i)] = newOut2;
                        #endregion
                    }


                    // Reverses the remaining positions ya + 1 through Count - 1, pairing i with
                    // Count - 1 - (i - (ya + 1)). With Count 4 and ya 1 the bound is (4 - 1 + 1) /
                    // 2 + 1 = 3, so only i = 2 runs and swaps 2 with 3. Together with the first
                    // loop, the order 0,1,2,3 becomes 1,0,3,2, so the outline starts at point ya
                    // and runs in the opposite direction.
                    for (float i = (float)(ya + 1); i < ((zona.Decart.ZonePoints.Count - ya + 1) / 2 + ya); i++)
                    {
                        DataXml.Zone.PolarPoint newP2 = (DataXml.Zone.PolarPoint)zona.Polar.ZonePoints[(int)i];
                        // Polar and Decart counts are interchangeable in these index expressions
                        // because the six lists grow in step.
                        DataXml.Zone.PolarPoint endP2 = (DataXml.Zone.PolarPoint)zona.Polar.ZonePoints[(int)(zona.Polar.ZonePoints.Count - 1 - ((int)(i - (ya + 1))))];
                        DataXml.Zone.PolarPoint newIn2 = (DataXml.Zone.PolarPoint)zona.Polar.InSidePoints[(int)i];
                        DataXml.Zone.PolarPoint endIn2 = (DataXml.Zone.PolarPoint)zona.Polar.InSidePoints[(int)(zona.Polar.ZonePoints.Count - 1 - ((int)(i - (ya + 1))))];
                        DataXml.Zone.PolarPoint newOut2 = (DataXml.Zone.PolarPoint)zona.Polar.OffSidePoints[(int)i];
                        DataXml.Zone.PolarPoint endOut2 = (DataXml.Zone.PolarPoint)zona.Polar.OffSidePoints[(int)(zona.Polar.ZonePoints.Count - 1 - ((int)(i - (ya + 1))))];

                        zona.Polar.ZonePoints[(int)i] = endP2;
                        zona.Polar.ZonePoints[(int)(zona.Decart.ZonePoints.Count - 1 - ((int)(i - (ya + 1))))] = newP2;
                        zona.Polar.InSidePoints[(int)i] = endIn2;
                        zona.Polar.InSidePoints[(int)(zona.Polar.InSidePoints.Count - 1 - ((int)(i - (ya + 1))))] = newIn2;
                        zona.Polar.OffSidePoints[(int)i] = endOut2;
                        zona.Polar.OffSidePoints[(int)(zona.Polar.OffSidePoints.Count - 1 - ((int)(i - (ya + 1))))] = newOut2;
                        #region DataXml.Zone.Point
                        DataXml.Zone.Point newP = (DataXml.Zone.Point)zona.Decart.ZonePoints[(int)i];
                        DataXml.Zone.Point endP = (DataXml.Zone.Point)zona.Decart.ZonePoints[(int)(zona.Polar.ZonePoints.Count - 1 - ((int)(i - (ya + 1))))];
                        DataXml.Zone.Point newIn = (DataXml.Zone.Point)zona.Decart.InSidePoints[(int)i];
                        DataXml.Zone.Point endIn = (DataXml.Zone.Point)zona.Decart.InSidePoints[(int)(zona.Polar.ZonePoints.Count - 1 - ((int)(i - (ya + 1))))];
                        DataXml.Zone.Point newOut = (DataXml.Zone.Point)zona.Decart.OffSidePoints[(int)i];
                        DataXml.Zone.Point endOut = (DataXml.Zone.Point)zona.Decart.OffSidePoints[(int)(zona.Polar.ZonePoints.Count - 1 - ((int)(i - (ya + 1))))];

                        zona.Decart.ZonePoints[(int)i] = endP;
                        zona.Decart.ZonePoints[(int)(zona.Decart.ZonePoints.Count - 1 - ((int)(i - (ya + 1))))] = newP;
                        zona.Decart.InSidePoints[(int)i] = endIn;
                        zona.Decart.InSidePoints[(int)(zona.Polar.InSidePoints.Count - 1 - ((int)(i - (ya + 1))))] = newIn;
                        zona.Decart.OffSidePoints[(int)i] = endOut;
                        zona.Decart.OffSidePoints[(int)(zona.Polar.OffSidePoints.Count - 1 - ((int)(i - (ya + 1))))] = newOut;
                        #endregion
                    }
                    // Only zones that passed the active check reach Zones, and they are added in
                    // FI order.
                    Zona.Zones.Add(zona);
                }
            }
            // Для сиарелаизации объекта нужно указать тип объекта и поток для записи.
            // Зона - это имя сериализуемого объекта.
            // A file that can't be created or written throws to the caller, so it loads no stale file.
            XmlSerializer x = new XmlSerializer(typeof(DataXml));
            // FileMode.Create replaces any existing file of that name.
            FileStream tw = new FileStream(FileName, FileMode.Create);
            try
            {
            // new UTF8Encoding() writes UTF-8 without a byte-order mark. The finally block closes
            // tw, releasing the file even when Serialize throws.
            TextWriter writer = new StreamWriter(tw, new System.Text.UTF8Encoding());
            x.Serialize(writer, Zona);
            }
            finally { tw.Close(); }
        }
        #endregion
        /// <summary>
        /// Does nothing when ZoneData is null. Otherwise it writes the generated zone file, merges
        /// its point lists into the document at FileName, and saves the result as a new file beside
        /// OpenedFileName. Only the final serialization is wrapped, so errors while loading or
        /// opening files propagate out of the handler.
        /// </summary>
        private void AddToXrio_Click(object sender, EventArgs e)
        {
            if (ZoneData != null)
            {
                #region Сериализация файла новой конфигурации
                // az is rebuilt with one entry per zone before DataSerialize reads zone names from
                // it.
                az = new AllZones(ZoneData.FI.Length);
                for (int i = 0; i < ZoneData.FI.Length; i++)
                {
                    try
                    {
                        // A null ZONE cell gives an empty name, which DataSerialize replaces with
                        // "Зона" plus the index. Any exception for a row is swallowed, leaving
                        // that entry as the AllZones constructor made it.
                        if (dataZoneSettings["ZONE", i].Value != null)
                        {
                            az.OP[i].ZoneName = dataZoneSettings["ZONE", i].Value.ToString();
                        }
                        else
                        {
                            az.OP[i].ZoneName = "";
                        }
                    }
                    catch { }
                }
                // DataSerialize writes only the zones that are active before it runs.
                List<int> activeZones = new List<int>();
                // activeZones[k] is the FI index of the k-th zone that DataSerialize will write,
                // which maps generated zone k back to its ZONE element.
                for (int i = 0; i < ZoneData.FI.Length; i++) if (ZoneData.FI[i].active) activeZones.Add(i);
                // The zone file must be written before it is loaded on the next lines. It is
                // written next to OpenedFileName with "add" appended to the name.
                DataSerialize(OpenedFileName + "add");
                #endregion

                #region Добавление новой конфигурации в выбранный файл
                XmlDocument addedZonesXml = new XmlDocument();
                addedZonesXml.Load(OpenedFileName + "add");
                XmlDocument xrioXml = new XmlDocument();
                // FileName is the document that receives the zones; it is read here and not
                // written.
                xrioXml.Load(FileName);
                // ImportNode makes the generated Zones subtree belong to xrioXml. AppendChild
                // below then moves the Decart and Polar nodes rather than copying them.
                XmlNode zonesNode = xrioXml.ImportNode(addedZonesXml.DocumentElement["Zones"], true);
                // ZoneData.FI holds the ZONEs that are not Enabled="false", in file order, and
                // the generated file holds only the active ones of them.
                XmlNodeList enabledZones = xrioXml.DocumentElement["RIO"]["DISTANCE"]["PROTECTIONDEVICE"]["ZONES"].SelectNodes("ZONE[not(@Enabled='false')]");
                // Each generated zone has a matching entry in activeZones, since DataSerialize
                // tests each zone's flag before re-reading that flag from the grid.
                for (int i = 0; i < zonesNode.ChildNodes.Count; i++)
                {
                    // The XmlNode indexer returns the first child element with that name.
                    XmlNode Decart = zonesNode.ChildNodes[i]["Decart"];
                    XmlNode Polar = zonesNode.ChildNodes[i]["Polar"];
                    // Zone i of the generated file goes to the ZONE of the i-th active zone.
                    enabledZones[activeZones[i]].AppendChild(Decart);
                    enabledZones[activeZones[i]].AppendChild(Polar);
                }
                XmlSerializer x = new XmlSerializer(typeof(XmlDocument));
                // Inserts "Added" before the last five characters of OpenedFileName, so a name like
                // "data.abcd" is saved as "dataAdded.abcd". This assumes OpenedFileName ends in a dot and a
                // four-letter extension.
                OpenedFileName = OpenedFileName.Insert(OpenedFileName.Length - 5, "Added");
                // If this constructor throws, the Remove below never runs and OpenedFileName keeps
                // the inserted "Added".
                FileStream tw = new FileStream(OpenedFileName, FileMode.Create);
                // Removes the same five characters again, so OpenedFileName is back to its original value for
                // the next click. The new length minus 10 is the index where "Added" was inserted:
                // 14 - 10 = 4 in the example above.
                OpenedFileName = OpenedFileName.Remove(OpenedFileName.Length - 10, 5);
                TextWriter writer = new StreamWriter(tw, new System.Text.UTF8Encoding());
                try
                {
                    // A serialization failure is reported in a message box instead of being
                    // thrown, and tw is still closed below.
                    x.Serialize(writer, xrioXml);
                    MessageBox.Show("Операция прошла усппешно");
                }
                catch { MessageBox.Show("Операция была неуспешна"); }
                tw.Close();

                #endregion
            }
        }

        #region Служебные функции в алгоритмах
        /// <summary>
        /// Computes yy, the intercept of the line with slope k through perex, and returns true when
        /// bin lies strictly between b and yy, in either order. With k = 1 and perex (2, 5), yy is
        /// 3. Then b = 0 with bin = 1 gives true, while bin = 3 gives false because both bounds are
        /// excluded.
        /// </summary>
        public bool OtrezokMeshdu(double k, double b, PointF perex, double bin, double delta)
        {
            double yy = perex.Y - k * perex.X;

            if ((bin < yy) && bin > (b)) return true;

            if ((bin > (yy)) && (bin < b)) return true;


            return false;
        }
        /// <summary>
        /// Returns {slope, intercept} of the line through start and end, so y = mass[0] * x +
        /// mass[1]. For (0, 0) and (2, 4) that is {2, 0}.
        /// </summary>
        public double[] PointsToLine(PointF start, PointF end)
        {
            double[] mass = new double[2];
            double kF = 0;
            double bF = 0;
            // When the X values are equal, start.X is nudged by 0.0001 so the division gives a
            // very steep finite slope instead of an infinity: for (1, 0) and (1, 3) the slope
            // comes out near -30000. PointF is a struct passed by value, so the caller's point is
            // unchanged.
            if (start.X == end.X) // чтобы не получить деление на ноль в коэфф
            {
                start.X = start.X + 0.0001f;
            }
            kF = (start.Y - end.Y) / (start.X - end.X);
            bF = start.Y - start.X * kF;
            mass[0] = kF;
            mass[1] = bF;
            return mass;
        }
        /// <summary>
        /// Intercept of the line with slope koef through start: for (2, 5) and slope 1 it returns
        /// 3.
        /// </summary>
        public double PointsKoefToB(PointF start, double koef)
        {
            double b = start.Y - start.X * koef;
            return b;
        }
        #endregion
        #region Вспомогательные функции дата-грида, а также самого грида
        /// <summary>
        /// Only records that a key went down and keeps its KeyEventArgs in a field; no key is acted
        /// on here. This method sets the flag but never clears it.
        /// </summary>
        private void dataGridViewZoneParameters_KeyDown(object sender, KeyEventArgs e)
        {
            datagridkeydown = true;
            GlobalTableKey = e;
        }
        #endregion
    }
}
