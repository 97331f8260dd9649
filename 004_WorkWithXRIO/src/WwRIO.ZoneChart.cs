/*
 * Keeps the zone chart of the form in step with the loaded zones. tablechanger copies the figures
 * of ZoneData.FI into the two zone grids. optimal fits the scale m and the box startzoom..endzoom
 * to those figures, and GraphicZones_Paint draws the coordinate grid and every figure of
 * WinGeometry.FiguresList centred on that box. Resizing the form or moving the splitter refits the
 * scale, ResetForm empties the grids, the figure list and the panels, and closing the form asks to
 * save when ConfChanged is set. PaintForm_FormClosed puts dbPanel3 back into its group box when
 * its separate window closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace WorkWithXRIO
{
    public partial class WwRIO : Form
    {
        ServiceFunctions SF;
        /// <summary>
        /// Holds the loaded figures; its FI array is what tablechanger lists and what optimal
        /// measures.
        /// </summary>
        internal ZoneInfo ZoneData;
        AllZones az;
        DataXml Zona;
        //смещения диаграмм от скроллов
        float HS1, HS2, HS3, VS1, VS2, VS3;
        bool Unlock;
        Form PaintForm;
        /// <summary>
        /// When true, closing the form first asks whether to save.
        /// </summary>
        bool ConfChanged;
        //файл зон, открываемый при запуске; без программы-хозяина - пустой файл рядом с программой
        internal string ExportFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Zones.xml");
        IntPtr ParentHWnd;
        int currentStupen;
        //-1 - таблица зон не заполнена
        int RowCount = -1;
        KeyEventArgs GlobalTableKey;
        bool datagridkeydown;
        //открытый файл XRIO
        string OpenedFileName;

        //возврат формы к состоянию "ничего не отрисовано"
        private void ResetForm()
        {
            openFile = true;
            RowCount = -1;
            dataZoneSettings.Rows.Clear();
            dataGridViewZoneParameters.Rows.Clear();
            // With FiguresList empty, the Paint handler has only the coordinate grid left to draw.
            WinGeometry.FiguresList.Clear();
            dbPanel1.Refresh();
            dbPanel2.Refresh();
            dbPanel3.Refresh();
            GraphicZones.Refresh();
        }

        //заполнение таблиц зон из ZoneData.FI
        private void tablechanger()
        {
            // RowCount stays -1 while rows go in and gets the count only at the end, so the table
            // reads as not filled until both grids are complete.
            RowCount = -1;
            dataZoneSettings.Rows.Clear();
            dataGridViewZoneParameters.Rows.Clear();
            for (int i = 0; i < ZoneData.FI.Length; i++)
            {
                FigureInfo fi = ZoneData.FI[i];
                // значение вне списка выпадающей колонки вызывает DataError
                string type = fi.Type ?? "";
                if (!TYPE.Items.Contains(type)) TYPE.Items.Add(type);
                string shape = fi.NameOfFigure ?? "";
                if (!TYPEOFSHAPE.Items.Contains(shape)) TYPEOFSHAPE.Items.Add(shape);
                // The last cell keeps the figure's index i, as does the first cell of the settings
                // row, so each row carries the position of its figure in ZoneData.FI.
                dataGridViewZoneParameters.Rows.Add(fi.Nazvanie, fi.Type, fi.Label, fi.FaultLoop, fi.NameOfFigure, fi.active, i);
                // The three tolerance cells take the current text of the tolerance boxes, the same
                // values for every row.
                dataZoneSettings.Rows.Add(i, fi.Nazvanie, fi.active, fi.Label ?? "", false, type, fi.FaultLoop ?? "", fi.TripTime,
                    txtbxTTOLPLUS.Text, txtbxTTOLMINUS.Text, txtbxTTOLREL.Text, fi.delta_percent, fi.delta, shape, "");
            }
            RowCount = dataZoneSettings.Rows.Count;
        }

        //масштаб и центр диаграммы GraphicZones по рамке загруженных фигур
        private void optimal()
        {
            // MinP and MaxP start at (0,0), so the box always holds the origin as well as every
            // point; only the begX/begY start points of each Coordinats are measured.
            MinP = new PointF();
            MaxP = new PointF();
            if (ZoneData != null)
                foreach (FigureInfo fi in ZoneData.FI)
                    foreach (Coordinats c in fi.Info)
                    {
                        MinP.X = Math.Min(MinP.X, c.begX);
                        MinP.Y = Math.Min(MinP.Y, c.begY);
                        MaxP.X = Math.Max(MaxP.X, c.begX);
                        MaxP.Y = Math.Max(MaxP.Y, c.begY);
                    }
            startzoom = MinP;
            endzoom = MaxP;
            // 10% поля по краям
            m = 0.9f * Math.Min(GraphicZones.Width / Math.Max(MaxP.X - MinP.X, 1), GraphicZones.Height / Math.Max(MaxP.Y - MinP.Y, 1));
            GraphicZones.Invalidate();
        }

        private void GraphicZones_Paint(object sender, PaintEventArgs e)
        {
            // смещение начала координат, чтобы центр рамки фигур был в центре панели
            float hs = -(startzoom.X + endzoom.X) / 2 * m;
            // vs has no minus because DrawKontur subtracts y*m: with the box above, centre (15, 5)
            // gives hs = -135 and vs = 45, and the point (15, 5) lands at (250, 200), the panel's
            // centre.
            float vs = (startzoom.Y + endzoom.Y) / 2 * m;
            SF.PaintCoordinateGrid(e.Graphics, GraphicZones, m, vs, hs, Color.White, Color.Transparent, new GraphicsPath());
            foreach (WinGeometry.Figure figure in WinGeometry.FiguresList)
            {
                // Main contour in blue, inner contours in green, outer contours in red.
                DrawKontur(e.Graphics, new Pen(Color.Blue, 2f), figure.KonturPoints, hs, vs);
                foreach (List<PointF> kontur in figure.InKonturPoints)
                    DrawKontur(e.Graphics, new Pen(Color.Green), kontur, hs, vs);
                foreach (List<PointF> kontur in figure.OutKonturPoints)
                    DrawKontur(e.Graphics, new Pen(Color.Red), kontur, hs, vs);
            }
        }

        private void DrawKontur(Graphics g, Pen pen, List<PointF> kontur, float hs, float vs)
        {
            // A polygon needs at least three points, so shorter contours are skipped.
            if (kontur.Count < 3) return;
            PointF[] points = new PointF[kontur.Count];
            for (int i = 0; i < kontur.Count; i++)
                points[i] = new PointF(GraphicZones.Width / 2 + hs + kontur[i].X * m, GraphicZones.Height / 2 + vs - kontur[i].Y * m);
            g.DrawPolygon(pen, points);
        }

        //пересчет GENERICSHAPE после вставки точек начала координат: углы и допуски
        private void GenericshapeCalcOneZone(ZoneInfo ZoneData, int i)
        {
            // The result of DopuskCalculate replaces element i before ObrezkaKontura works on the
            // same index.
            ZoneData.FI[i] = SF.DopuskCalculate(ZoneData.FI[i]);
            ObrezkaKontura(i);
        }

        //угол Fi точки в градусах
        private float MathAngle(float x, float y)
        {
            // Atan2 gives -180..180: (0, 1) gives 90, (-1, 0) gives 180, (0, -1) gives -90.
            return (float)(Math.Atan2(y, x) * 180 / Math.PI);
        }

        private void WwRIO_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ConfChanged)
            {
                // Yes saves through the Save menu handler and then closes; No closes without
                // saving; Cancel sets e.Cancel so the form stays open.
                switch (MessageBox.Show("Сохранить изменения?", "Выход", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes: сохранитьToolStripMenuItem_Click(sender, e); break;
                    case DialogResult.Cancel: e.Cancel = true; break;
                }
            }
        }

        private void WwRIO_Resize(object sender, EventArgs e)
        {
            // The panel size changes, so m has to be refitted.
            optimal();
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            optimal();
        }

        //возврат dbPanel3 из отдельного окна
        private void PaintForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // dbPanel3 goes back, hidden, to its fixed place in groupBox32; dbPanel2 is shown
            // again, its unlock button is enabled and Unlock is cleared.
            groupBox32.Controls.Add(dbPanel3);
            dbPanel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dbPanel3.Location = new Point(6, 19);
            dbPanel3.Size = new Size(687, 464);
            dbPanel3.Visible = false;
            Unlock = false;
            dbPanel2.Visible = true;
            btnUnlockdbPanel2.Enabled = true;
        }
    }
}
