/*
 * A Windows Forms editor for an XRIO device file. It reads the file into a tree view and a zone
 * structure, copies the DEVICE nameplate, location, nominal, residual-factor, limit and misc
 * values into text boxes, and writes them back as a new DEVICE element. It also draws the zone
 * characteristics on three double-buffered panels. Each panel has its own scale (m1, m2, m3) and
 * pixel shifts (HS, VS), which are shared by its paint, zoom, scroll and mouse-readout handlers.
 * With these, a plane point (x, y) is drawn at (Width/2 + HS + x·m, Height/2 + VS − y·m). Panels 1
 * and 2 draw nothing while openFile is true, and panel 3 draws only while Unlock is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Xml.Linq;
using System.Xml.XPath;

namespace WorkWithXRIO
{
    public partial class WwRIO : Form
    {
        /// <summary>
        /// Starts at 1; GetKtrans computes the same kind of ratio from the residual-factor boxes,
        /// but this method does not store its result here.
        /// </summary>
        public double Ktrans = 1;
        float m = 1;
        Font TimesNewRoman = new Font("Times New Roman", 10, FontStyle.Bold);
        PointF startzoom = new PointF();
        PointF endzoom = new PointF();
        /// <summary>
        /// Default path of the file that ReadingXRIO reads, relative to the working directory;
        /// SaveDeviceToXml uses its own parameter of the same name instead.
        /// </summary>
        internal string FileName = "..\\..\\XRIO.xrio";
        /// <summary>
        /// Pixels per plane unit on dbPanel1. m2 and m3 do the same for dbPanel2 and dbPanel3. The
        /// double-click handlers change them by a factor of 1.5.
        /// </summary>
        internal double m1 = 50;
        internal double m2 = 20;
        internal double m3 = 20;
        /// <summary>
        /// While true, the dbPanel1 and dbPanel2 paint handlers skip all drawing, so they never
        /// touch ZoneData before it has been filled.
        /// </summary>
        internal bool openFile = true;

        PointF MaxP = new PointF();
        PointF MinP = new PointF();



        //---------------------------------------------------------------------------------
        /// <summary>
        //конструктор для открытия как самостоятельное приложение
        /// </summary>
        public WwRIO(IntPtr hWndParent, string FileName)
        {
            // Both values are stored before InitializeComponent; the Load handler later opens
            // ExportFileName.
            ExportFileName = FileName;
            ParentHWnd = hWndParent;

            InitializeComponent();
        }

        /// <summary>
        /// Sets neither ExportFileName nor ParentHWnd, so the Load handler opens whatever
        /// ExportFileName holds by default.
        /// </summary>
        public WwRIO() // конструктор по умолчанию
        {
            InitializeComponent();
        }
        //--------------------------------------------------------------------------------

        private void WwRIO_Load(object sender, EventArgs e)
        {
            //изначальное отображение без ступеней KZ
            DopuskCalculate.CalcDopuskKontur(new List<PointF>());
            // Disposing a control also removes it from its parent, so these controls never appear
            // on this form.
            VIstarting.Dispose();
            Synhro.Dispose();
            Differential.Dispose();
            Overcurrent.Dispose();
            Meter.Dispose();
            Transducer.Dispose();
            ZoneSettings.Dispose();
            SystemSettings.Dispose();

            // SF has to exist before ResetForm and OpenXmlFile run.
            SF = new ServiceFunctions();

            // Runs before OpenXmlFile, so the form is reset first and the file contents are not
            // wiped afterwards.
            ResetForm();

            //open xrio
            OpenXmlFile(ExportFileName);


        }

        /// <summary>
        /// Reads from the FileName field, not ExportFileName, so FileName must point to the loaded
        /// file before this is called.
        /// </summary>
        public void ReadingXRIO() //чтение загруженного файла
        {
            //очистка древовидной структуры
            if (RIODataTree.TopNode != null)
                RIODataTree.Nodes.Clear();

            //очистка таблицы с параметрами
            dataGridViewZoneParameters.Rows.Clear();
            dataGridViewZoneParameters.Refresh();

            // The returned tree replaces the RIODataTree field. The clearing above only matters if
            // ReadXRIOFile reuses the tree it is passed.
            RIODataTree = SF.ReadXRIOFile(FileName, RIODataTree); //чтение из загруженного файла xml в древовидную структуру
            ZoneData = SF.ReadZonesXpath(FileName);     //чтение из загруженного файла xml в поле класса ZoneData

            // If ReadZonesXpath returns null, the tree is still filled but the device fields and
            // zone coordinates are left as they were.
            if (ZoneData != null)
            {
                ShowDeviceDataToForm(ZoneData.DEVICE);

                // Runs after ShowDeviceDataToForm, so the text boxes are filled from the DEVICE
                // element read from the file, before ZoneData is replaced by the returned copy
                // that holds the corner coordinates.
                ZoneData = SF.CalculateZoneCoordinats(ZoneData); //добавление коориднат углов zones
            }
        }

        /// <summary>
        /// Mirrors ShowDeviceDataToForm, using the same section and element names, so a saved file
        /// can be read back into the same boxes. ZoneData must be non-null, and the file must
        /// already exist, because it is loaded and not created.
        /// </summary>
        private void SaveDeviceToXml(string FileName) //запись на диск файла из заполненной структуры
        {
            ZoneData.DEVICE = new XElement("DEVICE");               //корневой
            //секция NAMEPLATE
            ZoneData.DEVICE.Add(new XElement("NAMEPLATE",
                                    new XElement("DEVICE_MODEL", txtbxDEVICE_MODEL.Text),
                                    new XElement("MANUFACTURER", txtbxMANUFACTURER.Text),
                                    new XElement("DEVICE_TYPE", txtbxDEVICE_TYPE.Text),
                                    new XElement("SERIALNR", txtbxSERIALNR.Text),
                                    new XElement("ADDITIONAL_INFO2", txtbxADDITIONALINFO2.Text)));
            //секция LOCATION
            ZoneData.DEVICE.Add(new XElement("LOCATION",
                                    new XElement("DEVICE_ADDRESS", txtbxDEVICEADDRESS.Text),
                                    new XElement("SUBSTATION", txtbxSUBSTATION.Text),
                                    new XElement("SUBSTATION_ADDRESS", txtbxSUBSTATIONADDRESS.Text),
                                    new XElement("PROTECTED_OBJECT_NAME", txtbxPROTECTED_OBJECT_NAME.Text),
                                    new XElement("BAY", txtbxBAY.Text),
                                    new XElement("BAY_ADDRESS", txtbxBAYADDRESS.Text)));
            //секция NOMINALVALUES
            string phase = "2";
            // Any state other than rbtn3 checked is written as "2". This matches the reader, which
            // checks rbtn2 only for "2".
            if (rbtn3.Checked)
                phase = "3";
            ZoneData.DEVICE.Add(new XElement("NOMINALVALUES",
                                    new XElement("PHASES", phase),
                                    new XElement("FNOM", txtbxFNOM.Text),
                                    new XElement("VNOM", txtbxVNOM.Text),
                                    new XElement("VPRIM_LL", txtbxVPRIM_LL.Text),
                                    new XElement("INOM", txtbxINOM.Text),
                                    new XElement("IPRIM", txtbxIPRIM.Text)));
            //секция RESIDUALFACTORS
            ZoneData.DEVICE.Add(new XElement("RESIDUALFACTORS",
                                    new XElement("VLNVN", txtbxVLNVN.Text),
                                    new XElement("ININOM", txtbxININOM.Text)));
            //секция LIMITS
            ZoneData.DEVICE.Add(new XElement("LIMITS",
                                    new XElement("VMAX_LL", txtbxVMAX_LL.Text),
                                    new XElement("IMAX", txtbxIMAX.Text)));
            //секция MISC
            ZoneData.DEVICE.Add(new XElement("MISC",
                                    new XElement("DEBOUNCETIME", txtbxDEBOUNCETIME.Text),
                                    new XElement("DEGLITCHTIME", txtbxDEGLITCHTIME.Text),
                                    new XElement("OVERLOADSUPTIME", txtbxOVERLOADSUPTIME.Text)));

            // Loads the file from disk, appends the new DEVICE as the last child of its root, and
            // saves the document over the same path.
            XDocument docResult = XDocument.Load(FileName);  //загрузка с диска только что созданного файла xml
            docResult.Root.Add(ZoneData.DEVICE);                            //добавление сформированной структуры DEVICE
            docResult.Save(FileName);                        //запись нового файла на диск
        }

        /// <summary>
        /// Returns the ININOM box divided by the VLNVN box. For example, VLNVN 2 and ININOM 1 give
        /// 0.5.
        /// </summary>
        public double GetKtrans()
        {
            double Vdev = ServiceFunctions.GetDouble(txtbxVLNVN.Text, 0);
            double Idev = ServiceFunctions.GetDouble(txtbxININOM.Text, 0);
            // A zero VLNVN, or text that GetDouble turns into 0, yields 1.0 instead of a division
            // by zero.
            if (Vdev != 0)
                return Idev / Vdev;
            else
                return 1.0;
        }
        //---------------------------------------------------------------------
        private void ShowDeviceDataToForm(XElement DEVICE)
        {            //отображение в форме элементов из структуры XRIO.DEVICE
            //секция NAMEPLATE
            XElement NAMEPLATE = DEVICE.Element("NAMEPLATE");
            // Each section element is dereferenced directly, so the DEVICE element must contain
            // all six sections, NAMEPLATE through MISC.
            txtbxDEVICE_MODEL.Text = ServiceFunctions.GetXElementValue(NAMEPLATE.Element("DEVICE_MODEL"));
            txtbxMANUFACTURER.Text = ServiceFunctions.GetXElementValue(NAMEPLATE.Element("MANUFACTURER"));
            txtbxDEVICE_TYPE.Text = ServiceFunctions.GetXElementValue(NAMEPLATE.Element("DEVICE_TYPE"));
            txtbxSERIALNR.Text = ServiceFunctions.GetXElementValue(NAMEPLATE.Element("SERIALNR"));
            txtbxADDITIONALINFO2.Text = ServiceFunctions.GetXElementValue(NAMEPLATE.Element("ADDITIONAL_INFO2"));
            //секция LOCATION
            XElement LOCATION = DEVICE.Element("LOCATION");
            txtbxDEVICEADDRESS.Text = ServiceFunctions.GetXElementValue(LOCATION.Element("DEVICE_ADDRESS"));
            txtbxSUBSTATION.Text = ServiceFunctions.GetXElementValue(LOCATION.Element("SUBSTATION"));
            txtbxSUBSTATIONADDRESS.Text = ServiceFunctions.GetXElementValue(LOCATION.Element("SUBSTATION_ADDRESS"));
            txtbxPROTECTED_OBJECT_NAME.Text = ServiceFunctions.GetXElementValue(LOCATION.Element("PROTECTED_OBJECT_NAME"));
            txtbxBAY.Text = ServiceFunctions.GetXElementValue(LOCATION.Element("BAY"));
            txtbxBAYADDRESS.Text = ServiceFunctions.GetXElementValue(LOCATION.Element("BAY_ADDRESS"));
            //секция NOMINALVALUES
            XElement NOMINALVALUES = DEVICE.Element("NOMINALVALUES");
            string phase = ServiceFunctions.GetXElementValue(NOMINALVALUES.Element("PHASES"));
            // Only the exact text "2" selects two phases. Any other value, including "3" or an
            // empty one, checks rbtn3.
            if (phase == "2")
                rbtn2.Checked = true;
            else
                rbtn3.Checked = true;
            txtbxFNOM.Text = ServiceFunctions.GetXElementValue(NOMINALVALUES.Element("FNOM"));
            txtbxVNOM.Text = ServiceFunctions.GetXElementValue(NOMINALVALUES.Element("VNOM"));
            txtbxVPRIM_LL.Text = ServiceFunctions.GetXElementValue(NOMINALVALUES.Element("VPRIM_LL"));
            txtbxINOM.Text = ServiceFunctions.GetXElementValue(NOMINALVALUES.Element("INOM"));
            txtbxIPRIM.Text = ServiceFunctions.GetXElementValue(NOMINALVALUES.Element("IPRIM"));
            //секция RESIDUALFACTORS
            XElement RESIDUALFACTORS = DEVICE.Element("RESIDUALFACTORS");
            txtbxVLNVN.Text = ServiceFunctions.GetXElementValue(RESIDUALFACTORS.Element("VLNVN"));
            txtbxININOM.Text = ServiceFunctions.GetXElementValue(RESIDUALFACTORS.Element("ININOM"));
            //секция LIMITS
            XElement LIMITS = DEVICE.Element("LIMITS");
            txtbxVMAX_LL.Text = ServiceFunctions.GetXElementValue(LIMITS.Element("VMAX_LL"));
            txtbxIMAX.Text = ServiceFunctions.GetXElementValue(LIMITS.Element("IMAX"));
            //секция MISC
            XElement MISC = DEVICE.Element("MISC");
            txtbxDEBOUNCETIME.Text = ServiceFunctions.GetXElementValue(MISC.Element("DEBOUNCETIME"));
            txtbxDEGLITCHTIME.Text = ServiceFunctions.GetXElementValue(MISC.Element("DEGLITCHTIME"));
            txtbxOVERLOADSUPTIME.Text = ServiceFunctions.GetXElementValue(MISC.Element("OVERLOADSUPTIME"));
        }

        //перерисовка
        private void dbPanel1_Paint(object sender, PaintEventArgs e)
        {
            // Any exception from drawing is caught below and reported in a message box, and the
            // rest of this paint is skipped.
            try
            {
                if (!openFile)
                {
                    // When az is null, the normal zone contour is drawn. Otherwise the polygons in
                    // az.OP are drawn once instead, in the else branch.
                    if (az == null)
                    {
                        // Builds the outline of all zones at scale m1, shifted by HS1 and VS1. The
                        // grid gets a clone, so the later AddPath calls do not change what the
                        // grid received.
                        GraphicsPath grpDraw = SF.CreateNewGRP(dbPanel1, ZoneData, m1, VS1, HS1);//контур
                        SF.PaintCoordinateGrid(e.Graphics, dbPanel1, m1, VS1, HS1, Color.White, Color.Transparent, (GraphicsPath)grpDraw.Clone());
                        // The pen is centred on the path, so a width of 2·tolerance·m1 covers the
                        // tolerance on each side. The tolerance is the first space-separated word
                        // of the ZTOLABS box; for example, 0.5 at m1 = 50 gives a 50-pixel band.
                        using (Pen band = new Pen(Color.LightGray, (float)(SF.ConvertStrToDouble(SF.ReadWord(txtbxZTOLABS.Text.Trim(), " ")) * m1) * 2f)) e.Graphics.DrawPath(band, grpDraw);
                        grpDraw.AddPath(SF.CreateNewGRPdopin(dbPanel1, ZoneData, m1, VS1, HS1), false);//картинки срабатывания
                        grpDraw.AddPath(SF.CreateNewGRPdopout(dbPanel1, ZoneData, m1, VS1, HS1), false);
                        e.Graphics.DrawPath(Pens.Blue, grpDraw);

                        // Draws from the origin (Width/2 + HS1, Height/2 + VS1) to the top edge.
                        // The rise is Height/2 + VS1, so the run is that rise divided by
                        // tan(angle), with the angle converted from degrees to radians. For
                        // example, at 45° with Height 400 and VS1 0, the line ends 200 px right of
                        // the origin.
                        e.Graphics.DrawLine(Pens.Red, dbPanel1.Width / 2 + HS1, dbPanel1.Height / 2 + VS1,
                            dbPanel1.Width / 2 + (float)(dbPanel1.Height / 2 + VS1) / (float)Math.Tan(SF.ConvertStrToDouble(txtbxLINEANGLE.Text) * 17.453292519943295E-3) + HS1, 0f);

                        // Continues the same line from the bottom edge, Height/2 − VS1 below the
                        // origin, back to the origin, so together the two segments cross the whole
                        // panel height.
                        e.Graphics.DrawLine(Pens.Red, dbPanel1.Width / 2 - (float)(dbPanel1.Height / 2 - VS1) / (float)Math.Tan(SF.ConvertStrToDouble(txtbxLINEANGLE.Text) * 17.453292519943295E-3) + HS1,
                            dbPanel1.Height, dbPanel1.Width / 2 + HS1, dbPanel1.Height / 2 + VS1);

                        // Marks the line end at LINELENGTH·(cos, sin) of the line angle, scaled by
                        // m1. The −3 and +3 offsets centre the 6×6 circle on that point.
                        e.Graphics.FillEllipse(Brushes.Purple, dbPanel1.Width / 2 + HS1 + (float)(SF.ConvertStrToDouble(txtbxLINELENGTH.Text) * Math.Cos(SF.ConvertStrToDouble(txtbxLINEANGLE.Text) * 17.453292519943295E-3) * m1 - 3),
                            dbPanel1.Height / 2 - (float)(SF.ConvertStrToDouble(txtbxLINELENGTH.Text) * Math.Sin(SF.ConvertStrToDouble(txtbxLINEANGLE.Text) * 17.453292519943295E-3) * m1 + 3) + VS1, 6f, 6f);
                        grpDraw.Dispose();
                    }
                    else
                    {
                        SF.PaintCoordinateGrid(e.Graphics, dbPanel1, m1, VS1, HS1, Color.White, Color.Transparent, new GraphicsPath());
                        // Draws each polygon in az.OP as its own closed path. The (j + 1) % length
                        // index joins the last point back to the first.
                        for (int i = 0; i < az.OP.Length; i++)
                        {
                            GraphicsPath grpDraw = new GraphicsPath();
                            for (int j = 0; j < az.OP[i].Points.Length; j++)
                            {
                                // Uses the same mapping as the contour: x is scaled and shifted
                                // right, and y is scaled and subtracted, so positive y points up.
                                grpDraw.AddLine(az.OP[i].Points[j].X * (float)m1 + dbPanel1.Width / 2 + HS1,
                                    dbPanel1.Height / 2 - az.OP[i].Points[j].Y * (float)m1 + VS1,
                                    az.OP[i].Points[(j + 1) % az.OP[i].Points.Length].X * (float)m1 + dbPanel1.Width / 2 + HS1,
                                    dbPanel1.Height / 2 - az.OP[i].Points[(j + 1) % az.OP[i].Points.Length].Y * (float)m1 + VS1);
                            }
                            e.Graphics.DrawPath(Pens.Blue, grpDraw);
                            grpDraw.Dispose();

                        }
                        // Cleared after one draw, so the next repaint goes back to the zone
                        // contour unless az is set again.
                        az = null;
                    }
                }
            }
            catch { MessageBox.Show("Невозможно отрисовать ступени.", "Ошибка"); }
        }

        /// <summary>
        /// Highlights the zone in the row of the first selected grid cell on top of the whole
        /// diagram. Nothing is drawn while the file is closed or no cell is selected.
        /// </summary>
        private void dbPanel2_Paint(object sender, PaintEventArgs e)
        {
            //перерисовка
            if (!openFile && dataZoneSettings.SelectedCells.Count > 0)
            {
                try
                {
                    // Path of the selected zone only. The whole diagram is built on the next line
                    // from the same ZoneData, scale and shifts.
                    GraphicsPath mark = SF.CreateNewGRP(dbPanel2, ZoneData, dataZoneSettings.SelectedCells[0].RowIndex, m2, VS2, HS2);
                    GraphicsPath WholeDiagramm = SF.CreateNewGRP(dbPanel2, ZoneData, m2, VS2, HS2);
                    // bInvert swaps the two fill colours passed to the grid painter, so an
                    // inverted zone is shaded the other way round.
                    if (!ZoneData.FI[dataZoneSettings.SelectedCells[0].RowIndex].bInvert)
                        SF.PaintCoordinateGrid(e.Graphics, dbPanel2, m2, VS2, HS2, Color.White, Color.Wheat, (GraphicsPath)mark.Clone());
                    else
                        SF.PaintCoordinateGrid(e.Graphics, dbPanel2, m2, VS2, HS2, Color.Wheat, Color.White, (GraphicsPath)mark.Clone());

                    // The band width here comes from column 12 of the selected row, not from
                    // ZTOLABS. Any exception, such as one from a null cell value, ends this paint
                    // without a message, unlike dbPanel1.
                    using (Pen band = new Pen(Color.LightGray, (float)(SF.ConvertStrToDouble(SF.ReadWord(dataZoneSettings.Rows[dataZoneSettings.SelectedCells[0].RowIndex].Cells[12].Value.ToString().Trim(), " ")) * m2) * 2f)) e.Graphics.DrawPath(band, (GraphicsPath)WholeDiagramm.Clone()); //сплошная линия
                    WholeDiagramm.AddPath(SF.CreateNewGRPdopin(dbPanel2, ZoneData, m2, VS2, HS2), false);
                    WholeDiagramm.AddPath(SF.CreateNewGRPdopout(dbPanel2, ZoneData, m2, VS2, HS2), false);
                    e.Graphics.DrawPath(Pens.Blue, (GraphicsPath)WholeDiagramm.Clone());

                    // The mark is drawn three times: a black pen 2 px wider, then the light-gray
                    // band, then a thin red line. This leaves a 1-pixel black edge on each side of
                    // the gray band around the red outline.
                    using (Pen band = new Pen(Color.Black, (float)(SF.ConvertStrToDouble(SF.ReadWord(txtbxZTOLABS.Text.Trim(), " ")) * m2 * 2 + 2))) e.Graphics.DrawPath(band, mark);
                    using (Pen band = new Pen(Color.LightGray, (float)(SF.ConvertStrToDouble(SF.ReadWord(txtbxZTOLABS.Text.Trim(), " ")) * m2 * 2))) e.Graphics.DrawPath(band, mark);//обводка метки
                    e.Graphics.DrawPath(Pens.Red, mark);

                    e.Graphics.DrawLine(Pens.Red, dbPanel2.Width / 2 + HS2, dbPanel2.Height / 2 + VS2,
                        dbPanel2.Width / 2 + (float)(dbPanel2.Height / 2 + VS2) / (float)Math.Tan(SF.ConvertStrToDouble(txtbxLINEANGLE.Text) * 17.453292519943295E-3) + HS2, 0f);

                    e.Graphics.DrawLine(Pens.Red, dbPanel2.Width / 2 - (float)(dbPanel2.Height / 2 - VS2) / (float)Math.Tan(SF.ConvertStrToDouble(txtbxLINEANGLE.Text) * 17.453292519943295E-3) + HS2,
                        dbPanel2.Height, dbPanel2.Width / 2 + HS2, dbPanel2.Height / 2 + VS2);

                    e.Graphics.FillEllipse(Brushes.Purple, dbPanel2.Width / 2 + HS2 + (float)(SF.ConvertStrToDouble(txtbxLINELENGTH.Text) * Math.Cos(SF.ConvertStrToDouble(txtbxLINEANGLE.Text) * 17.453292519943295E-3) * m2 - 3),
                        dbPanel2.Height / 2 - (float)(SF.ConvertStrToDouble(txtbxLINELENGTH.Text) * Math.Sin(SF.ConvertStrToDouble(txtbxLINEANGLE.Text) * 17.453292519943295E-3) * m2 + 3) + VS2, 6f, 6f);
                }
                catch { }
            }
        }

        /// <summary>
        /// Works like dbPanel2 but takes the zone from the combo box index and has no try/catch.
        /// SelectedIndex must be a valid index into both ZoneData.FI and the grid rows, or the
        /// exception reaches the caller.
        /// </summary>
        private void dbPanel3_Paint(object sender, PaintEventArgs e)
        {
            //перерисовка
            if (Unlock)
            {
                // The mark, bInvert and band width below all follow the same SelectedIndex, so the
                // highlight and its tolerance belong to one zone.
                GraphicsPath mark = SF.CreateNewGRP(dbPanel3, ZoneData, cmbbxdbPaint3Zones.SelectedIndex, m3, VS3, HS3);
                GraphicsPath WholeDiagramm = SF.CreateNewGRP(dbPanel3, ZoneData, m3, VS3, HS3);
                if (!ZoneData.FI[cmbbxdbPaint3Zones.SelectedIndex].bInvert)
                    SF.PaintCoordinateGrid(e.Graphics, dbPanel3, m3, VS3, HS3, Color.White, Color.Wheat, (GraphicsPath)mark.Clone());
                else
                    SF.PaintCoordinateGrid(e.Graphics, dbPanel3, m3, VS3, HS3, Color.Wheat, Color.White, (GraphicsPath)mark.Clone());

                // The band width is read from the zone grid's row of the combo box index, the zone
                // that mark and bInvert follow; the combo lists the grid rows in order.
                using (Pen band = new Pen(Color.LightGray, (float)(SF.ConvertStrToDouble(SF.ReadWord(dataZoneSettings.Rows[cmbbxdbPaint3Zones.SelectedIndex].Cells[12].Value.ToString().Trim(), " ")) * m3) * 2f)) e.Graphics.DrawPath(band, (GraphicsPath)WholeDiagramm.Clone()); //сплошная линия
                WholeDiagramm.AddPath(SF.CreateNewGRPdopin(dbPanel3, ZoneData, m3, VS3, HS3), false);
                WholeDiagramm.AddPath(SF.CreateNewGRPdopout(dbPanel3, ZoneData, m3, VS3, HS3), false);
                e.Graphics.DrawPath(Pens.Blue, (GraphicsPath)WholeDiagramm.Clone());

                // The same three-pass outline as on dbPanel2, scaled by m3.
                using (Pen band = new Pen(Color.Black, (float)(SF.ConvertStrToDouble(SF.ReadWord(txtbxZTOLABS.Text.Trim(), " ")) * m3 * 2 + 2))) e.Graphics.DrawPath(band, mark);
                using (Pen band = new Pen(Color.LightGray, (float)(SF.ConvertStrToDouble(SF.ReadWord(txtbxZTOLABS.Text.Trim(), " ")) * m3 * 2))) e.Graphics.DrawPath(band, mark);//обводка метки
                e.Graphics.DrawPath(Pens.Red, mark);

                e.Graphics.DrawLine(Pens.Red, dbPanel3.Width / 2 + HS3, dbPanel3.Height / 2 + VS3,
                    dbPanel3.Width / 2 + (float)(dbPanel3.Height / 2 + VS3) / (float)Math.Tan(SF.ConvertStrToDouble(txtbxLINEANGLE.Text) * 17.453292519943295E-3) + HS3, 0f);

                e.Graphics.DrawLine(Pens.Red, dbPanel3.Width / 2 - (float)(dbPanel3.Height / 2 - VS3) / (float)Math.Tan(SF.ConvertStrToDouble(txtbxLINEANGLE.Text) * 17.453292519943295E-3) + HS3,
                    dbPanel3.Height, dbPanel3.Width / 2 + HS3, dbPanel3.Height / 2 + VS3);

                e.Graphics.FillEllipse(Brushes.Purple, dbPanel3.Width / 2 + HS3 + (float)(SF.ConvertStrToDouble(txtbxLINELENGTH.Text) * Math.Cos(SF.ConvertStrToDouble(txtbxLINEANGLE.Text) * 17.453292519943295E-3) * m3 - 3),
                    dbPanel3.Height / 2 - (float)(SF.ConvertStrToDouble(txtbxLINELENGTH.Text) * Math.Sin(SF.ConvertStrToDouble(txtbxLINEANGLE.Text) * 17.453292519943295E-3) * m3 + 3) + VS3, 6f, 6f);

            }
        }

        //двойной клик
        private void dbPanel1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A left double-click zooms in by 1.5 while m1 is below 150, and a right double-click
            // zooms out while it is above 0.53. For example, from 50 the steps go 75, 112.5,
            // 168.75, and then stop.
            switch (e.Button)
            {
                case System.Windows.Forms.MouseButtons.Left: if (m1 < 150) { m1 *= 1.5; } break;
                case System.Windows.Forms.MouseButtons.Right: if (m1 > 0.53) { m1 /= 1.5; } break;
            }
            // With Reset enabled, the whole panel is repainted. Otherwise only an empty grid is
            // drawn directly on the screen, and the next Paint event replaces it.
            if (Reset.Enabled) dbPanel1.Refresh();
            else using (Graphics g = dbPanel1.CreateGraphics()) SF.PaintCoordinateGrid(g, dbPanel1, m1, VS1, HS1, Color.White, Color.Wheat, new GraphicsPath());
        }

        /// <summary>
        /// Same zoom rules as dbPanel1, applied to m2 and dbPanel2.
        /// </summary>
        private void dbPanel2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case System.Windows.Forms.MouseButtons.Left: if (m2 < 150) { m2 *= 1.5; } break;
                case System.Windows.Forms.MouseButtons.Right: if (m2 > 0.53) { m2 /= 1.5; } break;
            }
            if (Reset.Enabled) dbPanel2.Refresh();
            else using (Graphics g = dbPanel2.CreateGraphics()) SF.PaintCoordinateGrid(g, dbPanel2, m2, VS2, HS2, Color.White, Color.Wheat, new GraphicsPath());
        }

        /// <summary>
        /// Same zoom rules as dbPanel1, applied to m3 and dbPanel3.
        /// </summary>
        private void dbPanel3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case System.Windows.Forms.MouseButtons.Left: if (m3 < 150) { m3 *= 1.5; } break;
                case System.Windows.Forms.MouseButtons.Right: if (m3 > 0.53) { m3 /= 1.5; } break;
            }
            if (Reset.Enabled) dbPanel3.Refresh();
            else using (Graphics g = dbPanel3.CreateGraphics()) SF.PaintCoordinateGrid(g, dbPanel3, m3, VS3, HS3, Color.White, Color.Wheat, new GraphicsPath());
        }

        //движение мыши
        private void dbPanel1_MouseMove(object sender, MouseEventArgs e)
        {
            // Inverts the paint mapping to show plane coordinates, rounded to two decimals. For
            // example, with Width 400, HS1 0 and m1 50, a pointer at x = 300 reads 2.
            MouseLocX1.Text = Math.Round((Convert.ToDouble(e.X) - dbPanel1.Width / 2 - HS1) / m1, 2).ToString();
            MouseLocY1.Text = Math.Round((dbPanel1.Height / 2 + VS1 - Convert.ToDouble(e.Y)) / m1, 2).ToString();
        }

        private void dbPanel1_MouseLeave(object sender, EventArgs e)
        {
            // Shows 0,0 while the pointer is outside the panel instead of the last position.
            MouseLocX1.Text = "0";
            MouseLocY1.Text = "0";
        }

        private void dbPanel2_MouseMove(object sender, MouseEventArgs e)
        {
            MouseLocX2.Text = Math.Round((Convert.ToDouble(e.X) - dbPanel2.Width / 2 - HS2) / m2, 2).ToString();
            MouseLocY2.Text = Math.Round((dbPanel2.Height / 2 + VS2 - Convert.ToDouble(e.Y)) / m2, 2).ToString();
        }

        private void dbPanel2_MouseLeave(object sender, EventArgs e)
        {
            MouseLocX2.Text = "0";
            MouseLocY2.Text = "0";
        }

        private void dbPanel3_MouseMove(object sender, MouseEventArgs e)
        {
            MouseLocX3.Text = Math.Round((Convert.ToDouble(e.X) - dbPanel3.Width / 2 - HS3) / m3, 2).ToString();
            MouseLocY3.Text = Math.Round((dbPanel3.Height / 2 + VS3 - Convert.ToDouble(e.Y)) / m3, 2).ToString();
        }

        private void dbPanel3_MouseLeave(object sender, EventArgs e)
        {
            MouseLocX3.Text = "0";
            MouseLocY3.Text = "0";
        }

        //скроллы
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // Scroll value 45 centres the view, and each step shifts it 4 px the other way. For
            // example, a value of 50 gives HS1 = −20, which moves the drawing 20 px left.
            HS1 = 0;
            HS1 = -((e.NewValue - 45) * 4);
            if (Reset.Enabled) dbPanel1.Refresh();
            else using (Graphics g = dbPanel1.CreateGraphics()) SF.PaintCoordinateGrid(g, dbPanel1, m1, VS1, HS1, Color.White, Color.Wheat, new GraphicsPath());
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            VS1 = 0;
            VS1 = -((e.NewValue - 45) * 4);
            if (Reset.Enabled) dbPanel1.Refresh();
            else using (Graphics g = dbPanel1.CreateGraphics()) SF.PaintCoordinateGrid(g, dbPanel1, m1, VS1, HS1, Color.White, Color.Wheat, new GraphicsPath());
        }

        private void hScrollBar2_Scroll(object sender, ScrollEventArgs e)
        {
            HS2 = 0;
            HS2 = -((e.NewValue - 45) * 4);
            if (Reset.Enabled) dbPanel2.Refresh();
            else using (Graphics g = dbPanel2.CreateGraphics()) SF.PaintCoordinateGrid(g, dbPanel2, m2, VS2, HS2, Color.White, Color.Wheat, new GraphicsPath());
        }

        private void vScrollBar2_Scroll(object sender, ScrollEventArgs e)
        {
            VS2 = 0;
            VS2 = -((e.NewValue - 45) * 4);
            if (Reset.Enabled) dbPanel2.Refresh();
            else using (Graphics g = dbPanel2.CreateGraphics()) SF.PaintCoordinateGrid(g, dbPanel2, m2, VS2, HS2, Color.White, Color.Wheat, new GraphicsPath());
        }

        private void hScrollBar3_Scroll(object sender, ScrollEventArgs e)
        {
            HS3 = 0;
            // Here the zeroing above matters, because the shift is subtracted from HS3. This gives
            // the same −(value − 45)·4 as the other scroll bars.
            HS3 -= (e.NewValue - 45) * 4;
            if (Reset.Enabled) dbPanel3.Refresh();
            else using (Graphics g = dbPanel3.CreateGraphics()) SF.PaintCoordinateGrid(g, dbPanel3, m3, VS3, HS3, Color.White, Color.Wheat, new GraphicsPath());
        }

        private void vScrollBar3_Scroll(object sender, ScrollEventArgs e)
        {
            VS3 = 0;
            VS3 = -((e.NewValue - 45) * 4);
            if (Reset.Enabled) dbPanel3.Refresh();
            else using (Graphics g = dbPanel3.CreateGraphics()) SF.PaintCoordinateGrid(g, dbPanel3, m3, VS3, HS3, Color.White, Color.Wheat, new GraphicsPath());
        }

        private void OpenNewXmlFile(string FileName) 
        {
        }

    }
}
