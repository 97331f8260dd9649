/*
 * Reads distance-protection zone definitions from an XRIO-style XML file into a ZoneInfo.
 * ReadZonesXpath finds the ZONES node with XPath and keeps zones whose Enabled attribute is not
 * "false". For each kept zone it fills common fields and an array of Coordinats describing the
 * zone's GENERICSHAPE lines and arcs, or a single MHOSHAPE or LENSTOMATOSHAPE entry.
 * GetXElementValue and GetDouble turn elements into text and numbers, falling back to an empty
 * string or a default number when an element or its text is missing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace WorkWithXRIO
{
    public partial class ServiceFunctions
    {
        /// <summary>
        /// Возвращает значение double из входного объекта.
        /// Вход объект ToString переводит в double
        /// </summary>
        /// <param name="Invalue">Входящий тип, который преобразуется в double</param>
        /// <param name="defaultValue">Если ошибка будет возвращено это значение</param>
        /// <returns>Входное значение преобразованное в double через ToString или defaultValue в случае ошибки</returns>
        public static double GetDouble(Object Invalue, double defaultValue)
        {
            // TryParse writes outValue on every attempt and sets it to 0 on failure, so only the
            // final assignment makes a failed parse return defaultValue rather than 0.
            double outValue;

            string strValue = "";

            if (Invalue != null)
                strValue = Invalue.ToString();

            // Tries the current culture first, then en-US, then the invariant culture, so both
            // "1,5" and "1.5" can parse depending on the machine. NumberStyles.Float takes no
            // group separators, so a mark that is not the culture's decimal separator fails and
            // falls through instead of being dropped ("1.5" is not read as 15 where '.' groups
            // digits). A null or unparsable input yields defaultValue.
            if (!Double.TryParse(strValue,NumberStyles.Float,CultureInfo.CurrentCulture,out outValue))
                if (!Double.TryParse(strValue,NumberStyles.Float,CultureInfo.GetCultureInfo("en-US"),out outValue))
                    if (!Double.TryParse(strValue,NumberStyles.Float,CultureInfo.InvariantCulture,out outValue))
                        outValue = defaultValue;

            return outValue;
        }

        /// <summary>
        /// Возвращает значение X-записи, преобразованное в double (0 в случае ошибки)
        /// </summary>
        /// <param name="xel">Входной X-елемент с записью</param>
        /// <returns></returns>
        public static double GetDoubleFromXElement(XElement xel)
        {
            // Unwraps the element through GetXElementValue, so both <X><Value>12.5</Value></X> and
            // <X>12.5</X> give 12.5; a null element or unparsable text gives 0.
            return GetDouble(GetXElementValue(xel), 0);
        }


        /// <summary>
        /// Возвращает value Х-записи обычной
        /// </summary>
        /// <param name="xel">Входная X-запись</param>
        /// <returns>Значение которое вернёт. А сама запись имеет вида:  "<QWERTY><Value>5</Value></QWERTY>" в которой вернёт 5  </returns>
        public static String GetXElementValue(XElement xel)
        {
            // A null element maps to an empty string, so callers can chain Element(...) lookups
            // for optional children without checking each result.
            if (xel == null)
                return "";

            // An element with a Value child is read from that child; otherwise its own Value is
            // used, which for an element with other children is the concatenated text of all its
            // descendants.
            if (xel.Element("Value") == null)
            {
                if (xel.Value == null)
                    return "";

                return xel.Value;
            }

            return xel.Element("Value").Value;
        }


        /// <summary>
        /// Loads the whole file, so a missing file or malformed XML throws from XDocument.Load.
        /// Returns null when no ZONES node is found; otherwise returns one entry per enabled zone,
        /// in document order.
        /// </summary>
        public ZoneInfo ReadZonesXpath(string FileName)
        {
            ZoneInfo ZI = null;

            XDocument XD = XDocument.Load(FileName);
            // The leading // lets RIO sit at any depth, and XPathSelectElement returns only the
            // first match, so a file with several ZONES blocks is read from the first one only.
            XElement xelZones = XD.XPathSelectElement("//RIO/DISTANCE/PROTECTIONDEVICE/ZONES");

            if (xelZones != null)
            {
                // Все по порядку зоны
                var AllZonesInList = xelZones.XPathSelectElements("ZONE").ToList();
                // Все разрешённые зоны
                var AllEnabledZones = new List<XElement>();


                // A zone is skipped only when Enabled is exactly "false" (case-sensitive). A
                // missing attribute, "true" or "False" all keep it. The same rule filters LINE and
                // ARC elements below.
                foreach (var t in AllZonesInList)
                {
                    if (t.Attribute(XName.Get("Enabled")) != null)
                    {
                        if (t.Attribute(XName.Get("Enabled")).Value == "false")
                            continue;
                        
                    }
                    
                    AllEnabledZones.Add(t);
                }


                if (AllEnabledZones != null)
                {

                    // The count passed here matches the number of entries later written by idx,
                    // which runs from 0 to AllEnabledZones.Count - 1.
                    ZI = new ZoneInfo(AllEnabledZones.Count);

                    // Keeps the DEVICE node as it is, or null when the file has none.
                    ZI.DEVICE = XD.XPathSelectElement("//RIO/DEVICE");

                    // A zone that has no GENERICSHAPE, MHOSHAPE or LENSTOMATOSHAPE gets a single
                    // empty element of its own.
                    Coordinats[] R = new Coordinats[1];

                    XElement xelLineAngle = XD.XPathSelectElement("//RIO/DISTANCE/PROTECTEDOBJECT/LINEANGLE");

                    if (xelLineAngle != null)
                    {
                        // LINEANGLE must have a Value child. Text that cannot be parsed gives 75.
                        // When LINEANGLE is absent, LineAngle is not assigned here.
                        ZI.LineAngle = (float)GetDouble(xelLineAngle.Element("Value").Value, 75.0);
                    }

                    foreach (var xelZone in AllEnabledZones)
                    {
                        //Запись для одной зоны idx = 0...N, где N=Файл.Count - 1
                        int idx = AllEnabledZones.IndexOf(xelZone);
                        // A fresh array for each zone keeps zones from sharing one array. A zone
                        // with no recognised shape keeps this one-element array.
                        R = new Coordinats[1];
                        
                        // Ищем можеть это GENERICSHAPE
                        XElement xelGeneric = xelZone.Element("GENERICSHAPE");

                        //Заполняем информацию о зоне общую
                        ZI.FI[idx].delta = GetDouble(GetXElementValue(xelZone.Element("TOLERANCES").Element("ZTOLABS")),0);
                        // TYPE, LABEL, Name and FAULTLOOP go through GetXElementValue, so a
                        // missing child gives "". TOLERANCES/ZTOLABS above and TRIPTIME/Value
                        // below are reached by chained Element calls, so those children must be
                        // present.
                        ZI.FI[idx].Type = GetXElementValue(xelZone.Element("TYPE"));
                        ZI.FI[idx].TripTime = (float)GetDouble(xelZone.Element("TRIPTIME").Element("Value").Value,0);
                        ZI.FI[idx].Label = GetXElementValue(xelZone.Element("LABEL"));
                        ZI.FI[idx].Nazvanie = GetXElementValue(xelZone.Element("Name"));
                        ZI.FI[idx].FaultLoop = GetXElementValue(xelZone.Element("FAULTLOOP"));
                        // bool.TryParse accepts "true" or "false" in any letter case. For any
                        // other text or a missing element, it writes false into active.
                        bool.TryParse(GetXElementValue(xelZone.Element("ACTIVE")), out ZI.FI[idx].active);

                        if (xelGeneric != null)
                        {
                            // NameOfFigure records which of the three shape branches filled Info.
                            // A later branch overwrites it.
                            ZI.FI[idx].NameOfFigure = "GENERICSHAPE";

                            // As with ACTIVE, AUTOCLOSE and INVERT become true only for text that
                            // parses as true.
                            bool.TryParse(GetXElementValue(xelGeneric.Element("AUTOCLOSE")), out ZI.FI[idx].AutoClose);
                            bool.TryParse(GetXElementValue(xelGeneric.Element("INVERT")), out ZI.FI[idx].bInvert);
                            bool.TryParse(GetXElementValue(xelGeneric.Element("AUTOCLOSE")), out ZI.FI[idx].AutoClose);

                            //Собираем всё  разрешённое или линию или дугу
                            
                            var xelLines = xelGeneric.Elements("LINE").ToList();
                            // Lines and arcs are filtered separately with the same Enabled rule as
                            // zones.
                            var AllLineGood = new List<XElement>();

                            foreach (var t in xelLines)
			                {
                                if (t.Attribute(XName.Get("Enabled")) != null)
                                {
                                    if (t.Attribute(XName.Get("Enabled")).Value == "false")
                                        continue;

                                }
                                AllLineGood.Add(t);
                            }


                            var xelArc = xelGeneric.Elements("ARC").ToList();
                            var AllArcGood = new List<XElement>();

                            foreach (var t in xelArc)
                            {
                                if (t.Attribute(XName.Get("Enabled")) != null)
                                {
                                    if (t.Attribute(XName.Get("Enabled")).Value == "false")
                                        continue;

                                }
                                AllArcGood.Add(t);
                            }

                            // Merging the two lists groups all lines before all arcs, so the
                            // re-sort below is needed to restore drawing order.
                            AllLineGood.AddRange(AllArcGood);
                            // InDocumentOrder sorts by position in the file, so LINE, ARC, LINE
                            // stays in that order instead of becoming LINE, LINE, ARC. All three
                            // share one document, which the sort needs.
                            AllLineGood = AllLineGood.InDocumentOrder().ToList();

                            // R gets one slot per enabled segment. A GENERICSHAPE with no enabled
                            // segments still yields a one-element array.
                            if (AllLineGood.Count > 0)
                            {
                                R = new Coordinats[AllLineGood.Count];
                            }
                            else
                            {
                                R = new Coordinats[1];
                            }

#region For цикла по всем разрешённым элементам ARC и LINE

                            //Цикл чтения разрешённых элементов разрешённой зоны
                            foreach (var Elm in AllLineGood)
                            {
                                // IndexOf gives the segment's position in the sorted list, which
                                // is also its slot in R. Each XElement is a distinct reference, so
                                // positions never collide.
                                int idxofelement = AllLineGood.IndexOf(Elm);
                                //Смотрим тип элемента, рисуем либо линию либо дугу
                                string name = Elm.Name.ToString().ToUpper();

                                if (name == "LINE")
                                {
                                    // bLineOrArc is false for a line and true for an arc. The
                                    // element names already come out in upper case, because only
                                    // LINE and ARC were selected.
                                    R[idxofelement].bLineOrArc = false;
                                }

                                if (name == "ARC")
                                {
                                    R[idxofelement].bLineOrArc = true;
                                }

                                XElement xelREFPOINT_TYPE = Elm.Element("REFPOINT_TYPE");

                                // REFPOINT_TYPE must be read before the reference-point fields,
                                // because bPolar decides which of them apply. Any value other than
                                // "POLAR" (in any case) means Cartesian. When the element is
                                // missing, bPolar is not assigned here.
                                if (xelREFPOINT_TYPE != null)
                                {
                                    if (GetXElementValue(xelREFPOINT_TYPE).ToUpper() == "POLAR")
                                    {
                                        R[idxofelement].bPolar = true;
                                    }
                                    else
                                    {
                                        R[idxofelement].bPolar = false;
                                    }
                                }


                                XElement xelREFPOINT_R = Elm.Element("REFPOINT_R");

                                // Cartesian points store REFPOINT_R in begX and REFPOINT_X in
                                // begY. The polar branches below reuse these same fields.
                                if ((xelREFPOINT_R != null) && (!R[idxofelement].bPolar))
                                {
                                    R[idxofelement].begX = (float)GetDouble(GetXElementValue(xelREFPOINT_R), 0);
                                }

                                XElement xelREFPOINT_X = Elm.Element("REFPOINT_X");

                                if ((xelREFPOINT_X != null) && (!R[idxofelement].bPolar))
                                {
                                    R[idxofelement].begY = (float)GetDouble(GetXElementValue(xelREFPOINT_X), 0);
                                }

                                XElement xelREFPOINT_MAG = Elm.Element("REFPOINT_MAG");

                                // Polar magnitude goes to begX for a line but to begY for an arc.
                                // Readers of Info must know both the segment kind and bPolar to
                                // interpret begX and begY.
                                if ((xelREFPOINT_MAG != null) && (R[idxofelement].bPolar))
                                {
                                    if (name == "LINE")
                                        R[idxofelement].begX = (float)GetDouble(GetXElementValue(xelREFPOINT_MAG), 0);

                                    if (name == "ARC")
                                        R[idxofelement].begY = (float)GetDouble(GetXElementValue(xelREFPOINT_MAG), 0);
                                }

                                XElement xelREFPOINT_ANGLE = Elm.Element("REFPOINT_ANGLE");

                                // Polar angle goes to begY for a line and to Angle for an arc.
                                // REFPOINT_ANGLE must have a Value child.
                                if ((xelREFPOINT_ANGLE != null) && (R[idxofelement].bPolar))
                                {
                                    if (name == "LINE")
                                        R[idxofelement].begY = (float)(GetDouble(xelREFPOINT_ANGLE.Element("Value").Value, 0));

                                    if (name == "ARC")
                                        R[idxofelement].Angle = (float)(GetDouble(xelREFPOINT_ANGLE.Element("Value").Value, 0));
                                }

                                XElement xelANGLE = Elm.Element("ANGLE");

                                // ANGLE is read after REFPOINT_ANGLE. For a polar arc that has
                                // both, Angle ends up holding ANGLE.
                                if (xelANGLE != null)
                                {
                                    R[idxofelement].Angle = (float)(GetDouble(GetXElementValue(xelANGLE), 0));
                                }

                                //ЧТЕНИЕ ПОЗИЦИИ ЗОНЫ
                                XElement xelINSIDE = Elm.Element("INSIDE");

                                if (xelINSIDE != null)
                                {

                                    // Only "LEFT" (any case) sets Incide to false; "RIGHT" or any
                                    // other text sets it to true. When INSIDE is absent, Incide is
                                    // not assigned.
                                    if (xelINSIDE.Element("Value").Value.ToUpper() == "LEFT")
                                    {
                                        R[idxofelement].Incide = false;
                                    }
                                    else
                                    {
                                        R[idxofelement].Incide = true;
                                    }
                                }

                                XElement xelRadius = Elm.Element("RADIUS");

                                if (xelRadius != null)
                                {
                                    // RADIUS, STARTANGLE and ENDANGLE are read only when present
                                    // and need a Value child. Unparsable text gives 0.
                                    R[idxofelement].Radius = (float)(GetDouble(xelRadius.Element("Value").Value, 0));
                                }

                                XElement xelSTARTANGLE = Elm.Element("STARTANGLE");

                                if (xelSTARTANGLE != null)
                                {
                                    R[idxofelement].StartAngle = (float)(GetDouble(xelSTARTANGLE.Element("Value").Value, 0));
                                }

                                XElement xelENDANGLE = Elm.Element("ENDANGLE");

                                if (xelENDANGLE != null)
                                {
                                    R[idxofelement].EndAngle = (float)(GetDouble(xelENDANGLE.Element("Value").Value, 0));
                                }

                                XElement xelDIR = Elm.Element("DIR");

                                if (xelDIR != null)
                                {

                                    // Only "CCW" (any case) sets Dir to false; any other text,
                                    // such as "CW", sets it to true.
                                    if (xelDIR.Element("Value").Value.ToUpper() == "CCW")
                                    {
                                        R[idxofelement].Dir = false;
                                    }
                                    else
                                    {
                                        R[idxofelement].Dir = true;
                                    }
                                }
                            }
#endregion
                        }

                        //Ищем MHOSHAPE
                        XElement xelMho = xelZone.Element("MHOSHAPE");

                        // MHOSHAPE replaces R with a new one-element array. If the zone also had a
                        // GENERICSHAPE, those segments are discarded. LENSTOMATOSHAPE is checked
                        // later and overrides both.
                        if (xelMho != null)
                        {
                            R = new Coordinats[1];

                            ZI.FI[idx].NameOfFigure = "MHOSHAPE";

                            var xelMhoAngle = xelMho.Element("ANGLE");
                            if (xelMhoAngle != null)
                            {
                                // For a mho circle, ANGLE goes to Angle, REACH to begX and OFFSET
                                // to begY. Each one needs a Value child.
                                R[0].Angle = (float)GetDouble(xelMhoAngle.Element("Value").Value, 0);
                            }

                            var xelMhoReach = xelMho.Element("REACH");
                            if (xelMhoReach != null)
                            {
                                R[0].begX = (float)GetDouble(xelMhoReach.Element("Value").Value, 0);
                            }

                            var xelMhoOffset = xelMho.Element("OFFSET");
                            if (xelMhoOffset != null)
                            {
                                R[0].begY = (float)GetDouble(xelMhoOffset.Element("Value").Value, 0);
                            }

                            var xelMhoInvert = xelMho.Element("INVERT");
                            if (xelMhoInvert != null)
                            {
                                // Unlike the bool.TryParse used for GENERICSHAPE, INVERT here is
                                // true only when its text lowercases to "true". When INVERT is
                                // absent, any earlier bInvert value is kept.
                                if (xelMhoInvert.Element("Value").Value.ToLower() == "true")
                                {
                                    ZI.FI[idx].bInvert = true;
                                }
                                else
                                {
                                    ZI.FI[idx].bInvert = false;
                                }
                            }
                        }

                        // Ищем LENSTOMATOSHAPE

                        XElement xelLenso = xelZone.Element("LENSTOMATOSHAPE");

                        if (xelLenso != null)
                        {
                            R = new Coordinats[1];

                            ZI.FI[idx].NameOfFigure = "LENSTOMATOSHAPE";

                            var xelLensAngle = xelLenso.Element("ANGLE");
                            if (xelLensAngle != null)
                            {
                                // The lens uses the same field layout as the mho shape: ANGLE to
                                // Angle, REACH to begX, OFFSET to begY.
                                R[0].Angle = (float)GetDouble(xelLensAngle.Element("Value").Value, 0);
                            }

                            var xelLensReach = xelLenso.Element("REACH");
                            if (xelLensReach != null)
                            {
                                R[0].begX = (float)GetDouble(xelLensReach.Element("Value").Value, 0);
                            }

                            var xelLensOffset = xelLenso.Element("OFFSET");
                            if (xelLensOffset != null)
                            {
                                R[0].begY = (float)GetDouble(xelLensOffset.Element("Value").Value, 0);
                            }

                            var xelLensInvert = xelLenso.Element("INVERT");
                            if (xelLensInvert != null)
                            {
                                if (xelLensInvert.Element("Value").Value.ToLower() == "true")
                                {
                                    ZI.FI[idx].bInvert = true;
                                }
                                else
                                {
                                    ZI.FI[idx].bInvert = false;
                                }
                            }

                            var xelLensShapeMode = xelLenso.Element("SHAPEMODE");
                            if (xelLensShapeMode != null)
                            {

                                // The shape mode is stored in bPolar: true when SHAPEMODE is
                                // "WIDTH" (any case), false for any other text.
                                if (xelLensShapeMode.Element("Value").Value.ToUpper() == "WIDTH")
                                {
                                    R[0].bPolar = true;
                                }
                                else
                                {
                                    R[0].bPolar = false;
                                }
                            }

                            var xelLensWidth = xelLenso.Element("WIDTH");
                            if (xelLensWidth != null)
                            {
                                // Both WIDTH and RATIO_AB write Radius. When both are present,
                                // RATIO_AB is read last, so its value is kept.
                                R[0].Radius = (float)GetDouble(xelLensWidth.Element("Value").Value, 0);
                            }

                            var xelLensRatio_AB = xelLenso.Element("RATIO_AB");
                            if (xelLensRatio_AB != null)
                            {
                                R[0].Radius = (float)GetDouble(xelLensRatio_AB.Element("Value").Value, 0);
                            }
                        }



                        // Attaches the zone's own array: the generic segments, the single mho or
                        // lens entry, or the empty one-element default.
                        ZI.FI[idx].Info = R;

                    }

                }
            }

            // ZI is null only when the file has no ZONES node.
            return ZI;
        }
    }
}
