/*
 * Provides a Windows Forms control that draws a phasor diagram of voltage and current signals on a
 * double-buffered panel. A caller passes signals to LoadSignals, which copies the array, fills the
 * per-signal menu lists and sizes the label rectangles. Each repaint then scales voltages and
 * currents separately, so the largest of each fits the circle, and draws one arrow per signal
 * through GraphicsCreator. Context-menu and mouse handlers only change shared fields (colors,
 * widths, angle offset, diagram type, label positions) and then call Refresh, so the paint handler
 * redraws from that state. In the line-voltage mode the first three voltage phasors are joined
 * into a triangle with labelled sides.
 */
namespace VektorDiagramm
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// User control whose drawing lives entirely in dbPanel1_Paint; every other handler mutates a
    /// field and triggers a repaint.
    /// </summary>
    public class VektDiagramm : UserControl
    {
        private Color roundColor = Color.Black;
        private Color backColor = Color.Black;
        private Color setkaColor = Color.Black;
        private Color osColor = Color.Black;
        private Color smallRoundBackColor = Color.LightGray;
        private Color bigRoundBackColor = Color.WhiteSmoke;
        private Color anglesColor = Color.Gray;
        /// <summary>
        /// Index into LabelsRegions of the label being dragged; -1 means no label is held.
        /// </summary>
        private int curDragRegion = -1;
        private bool setkavisible = true;
        public Signal[] GSignalsList;
        /// <summary>
        /// Either "A" (phase voltages drawn as arrows) or "AB" (voltage arrows replaced by a
        /// triangle of line voltages), as compared in the paint handler.
        /// </summary>
        private string TypeOfDiagramm = "A";
        private bool DistLabels;
        /// <summary>
        /// Parallel to GSignalsList: slot i is passed by ref to CreateStrelka for signal i and is
        /// hit-tested and moved by the mouse handlers.
        /// </summary>
        private RectangleF[] LabelsRegions;
        private bool Drag;
        /// <summary>
        /// Last mouse position seen during a drag, used to move a label by the cursor's delta
        /// rather than snapping its corner to the cursor.
        /// </summary>
        private PointF LastMP;
        /// <summary>
        /// Degrees subtracted from every signal's phase before drawing, so the chosen reference
        /// signal lies along the positive X axis.
        /// </summary>
        private double AngleOffset = 0.0;
		
		private IContainer components;
		private VektorDiagramm.VektDiagramm.DBPanel dbPanel1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem цветКругаToolStripMenuItem;
		private ToolStripMenuItem цветФонаToolStripMenuItem;
		private ToolStripMenuItem цветОсиToolStripMenuItem;
		private ToolStripMenuItem цветСеткиToolStripMenuItem;
		private ColorDialog colorDialog1;
		private ToolStripMenuItem цветСигналаToolStripMenuItem;
		private ToolStripComboBox toolStripComboBox1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem толщинаСигналовToolStripMenuItem;
		private ToolStripComboBox toolStripComboBox2;
		private Label MaxI;
		private Label MaxU;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem цветПоказателяТокаToolStripMenuItem;
		private ToolStripMenuItem цветПоказателяНапряженияToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem привязанныеПодписиToolStripMenuItem;
		private ToolStripComboBox toolStripComboBox3;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem выравниваниеУгловToolStripMenuItem;
		private ToolStripMenuItem нормальноеToolStripMenuItem;
		private ToolStripMenuItem поIaToolStripMenuItem;
		private ToolStripMenuItem поUaToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem фонToolStripMenuItem;
		private ToolStripMenuItem малогоКругаToolStripMenuItem;
		private ToolStripMenuItem большогоКругаToolStripMenuItem;
		private ToolStripMenuItem цветПодписейУгловToolStripMenuItem;
		private ToolStripMenuItem типДиаграммыToolStripMenuItem;
		private ToolStripMenuItem стандартнаяToolStripMenuItem;
		private ToolStripMenuItem векторнонаправленнаяToolStripMenuItem;

        public VektDiagramm()
        {
            this.InitializeComponent();
        }
		
		private void dbPanel1_Paint(object sender, PaintEventArgs e)
        {
            GraphicsCreator creator = new GraphicsCreator(e.Graphics);
            // Width and Height are divided as integers before conversion, so a 263x255 panel gives
            // a center of (131, 127), not (131.5, 127.5).
            PointF centr = new PointF(this.dbPanel1.Width / 2, this.dbPanel1.Height / 2);
            creator.VektorDiagramm(centr, this.roundColor, this.backColor, this.setkaColor, this.osColor, this.setkavisible, this.smallRoundBackColor, this.bigRoundBackColor, this.anglesColor);
            float Max_I = 0f;
            float Max_U = 0f;
            if (this.GSignalsList != null)
            {
                foreach (Signal signal in this.GSignalsList)
                {
                    // Only type 1 signals set the current scale and only type 0 set the voltage
                    // scale. Any signal that is not type 0 is still drawn with the current
                    // coefficient below.
                    if (signal.type == 1)
                    {
                        Max_I = Math.Max(signal.Ampld, Max_I);
                    }
                }
                // Maxima under 0.0001 are forced to zero, which also keeps the displayed value
                // from showing a tiny nonzero number.
                if (Max_I < 0.0001)
                {
                    Max_I = 0f;
                }
                this.MaxI.Text = "MaxI=" + Max_I.ToString();
                foreach (Signal signal2 in this.GSignalsList)
                {
                    if (signal2.type == 0)
                    {
                        Max_U = Math.Max(signal2.Ampld, Max_U);
                    }
                }
                if (Max_U < 0.0001)
                {
                    Max_U = 0f;
                }
                this.MaxU.Text = "MaxU=" + Max_U.ToString();
                // The largest amplitude of each kind reaches 90% of the smaller half-dimension.
                // Example: center (131, 127) gives rad 114.3, and with Max_U = 100, Coeff_U =
                // 1.143, so a 100-unit voltage arrow is 114.3 px long.
                float rad = Math.Min(centr.X, centr.Y) * 0.9f;
                // A zero maximum gives a zero coefficient: zero and tiny amplitudes draw no arrow.
                float Coeff_I = (Max_I > 0f) ? (rad / Max_I) : 0f;
                float Coeff_U = (Max_U > 0f) ? (rad / Max_U) : 0f;
                try
                {
                    List<PointF> UabUbcUca = new List<PointF>();
                    for (int i = 0; i < this.GSignalsList.Length; i++)
                    {
                        if (this.GSignalsList[i].type == 0)
                        {
                            // Length used only for the triangle vertex: 13 px shorter than the
                            // arrow, and never below 13. Example: with Coeff_U 1.143, amplitude 5
                            // gives 5.7 - 13 < 13, so the vertex sits 13 px from the center.
                            float len = (this.GSignalsList[i].Ampld * Coeff_U) - 13f;
                            if (len < 13f)
                            {
                                len = 13f;
                            }
                            // Phase is in degrees, counter-clockwise from the positive X axis.
                            // Example: phase 120 with offset 30 gives 90, so the vertex lands
                            // straight above the center.
                            float angle = this.GSignalsList[i].Phase - ((float)this.AngleOffset);
                            if (this.TypeOfDiagramm == "A")
                            {
                                creator.CreateStrelka(centr, this.GSignalsList[i].Ampld * Coeff_U, angle, this.GSignalsList[i].name, this.GSignalsList[i].color, this.GSignalsList[i].strelka_width, this.DistLabels, ref this.LabelsRegions[i]);
                            }
                            // Only the first three voltage signals, in array order, become
                            // triangle vertices; further voltages are still drawn as arrows in
                            // mode "A".
                            if (UabUbcUca.Count < 3)
                            {
                                // Sine is subtracted because screen Y grows downward, so positive
                                // angles turn counter-clockwise on screen.
                                UabUbcUca.Add(new PointF(centr.X + ((float)(len * Math.Cos((angle * Math.PI) / 180.0))), centr.Y - ((float)(len * Math.Sin((angle * Math.PI) / 180.0)))));
                            }
                            continue;
                        }
                        float angle2 = this.GSignalsList[i].Phase - ((float)this.AngleOffset);
                        // Currents are drawn at 70% of their own scale, so the largest current
                        // reaches 0.7 * rad and stays inside the voltage circle. Currents are
                        // drawn in both diagram types.
                        creator.CreateStrelka(centr, (this.GSignalsList[i].Ampld * Coeff_I) * 0.7f, angle2, this.GSignalsList[i].name, this.GSignalsList[i].color, this.GSignalsList[i].strelka_width, this.DistLabels, ref this.LabelsRegions[i]);
                    }
                    Font fnt = new Font("Times New Roman", 9f, FontStyle.Bold);
                    if (this.TypeOfDiagramm == "AB")
                    {
                        using (Pen pen = new Pen(Color.RoyalBlue, 1f))
                        {
                            // The triangle is built from the vertex list regardless of how many
                            // voltages were found.
                            e.Graphics.DrawPolygon(pen, UabUbcUca.ToArray());
                        }
                        int no = -1;
                        foreach (PointF p in UabUbcUca)
                        {
                            string kind = "";
                            no++;
                            if (no == 0)
                            {
                                kind = "Uab";
                            }
                            if (no == 1)
                            {
                                kind = "Ubc";
                            }
                            if (no == 2)
                            {
                                kind = "Uca";
                            }
                            // The modulo wraps the last vertex back to the first, so with three
                            // vertices the sides are 0-1, 1-2 and 2-0, named Uab, Ubc and Uca.
                            PointF p2 = UabUbcUca[(no + 1) % UabUbcUca.Count];
                            creator.CreateComplexStrelka(p2, p, kind);
                            using (SolidBrush brush = new SolidBrush(Color.Black))
                            {
                                // Each side's name is placed at the midpoint of its two vertices.
                                e.Graphics.DrawString(kind, fnt, brush, new PointF((p2.X + p.X) / 2f, (p2.Y + p.Y) / 2f));
                            }
                        }
                    }
                    fnt.Dispose();
                }
                catch
                {
                }
            }
            e.Dispose();
        }
		
		public void LoadSignals(Signal[] SignalsList)
        {
            // Array.Clone copies only the array, so the Signal objects are shared with the caller,
            // and color or width edits made from the menu change the caller's objects too.
            this.GSignalsList = (Signal[])SignalsList.Clone();
            this.toolStripComboBox1.Items.Clear();
            this.toolStripComboBox2.Items.Clear();
            foreach (Signal signal in SignalsList)
            {
                // Unnamed signals are left out of both selection lists, so their color and width
                // cannot be changed from the menu.
                if (signal.name != "")
                {
                    this.toolStripComboBox1.Items.Add(signal.name);
                    this.toolStripComboBox2.Items.Add(signal.name);
                }
            }
            // Label rectangles are reallocated only when the signal count changes, so positions
            // dragged by the user survive a reload with the same number of signals.
            if (this.LabelsRegions == null || this.LabelsRegions.Length != SignalsList.Length)
            {
                this.LabelsRegions = new RectangleF[SignalsList.Length];
            }
            // Restores the prompt text on the color list only; the width list keeps its previous
            // text.
            this.toolStripComboBox1.Text = "выберите сигнал";
            this.dbPanel1.Refresh();
        }

		private void toolStripComboBox1_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // The dialog is not preset to the signal's current color, unlike the other color
            // handlers. Every signal whose name equals the selected text is recolored, so
            // duplicate names all change together.
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < this.GSignalsList.Length; i++)
                {
                    if (this.GSignalsList[i].name == this.toolStripComboBox1.Text)
                    {
                        this.GSignalsList[i].color = this.colorDialog1.Color;
                    }
                }
            }
            this.toolStripComboBox1.PerformClick();
            this.dbPanel1.Refresh();
        }

        private void цветСеткиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = this.setkaColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.setkaColor = this.colorDialog1.Color;
            }
            this.dbPanel1.Refresh();
        }

        private void цветОсиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = this.osColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.osColor = this.colorDialog1.Color;
            }
            this.dbPanel1.Refresh();
        }

        private void цветФонаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = this.backColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.backColor = this.colorDialog1.Color;
                this.dbPanel1.BackColor = this.backColor;
            }
            this.dbPanel1.Refresh();
        }

        private void цветКругаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = this.roundColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.roundColor = this.colorDialog1.Color;
            }
            this.dbPanel1.Refresh();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.setkavisible = !this.setkavisible;
            this.dbPanel1.Refresh();
        }

        private void toolStripComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The width dialog receives this control and is disposed as soon as it closes.
            using (Tolshina tolshina = new Tolshina(this))
            {
                tolshina.ShowDialog();
            }
        }

        /// <summary>
        /// Sets the arrow width of every signal whose name matches the width list's current text,
        /// read at the time of the call.
        /// </summary>
        internal void SetSignalWidth(int w)
        {
            for (int i = 0; i < this.GSignalsList.Length; i++)
            {
                if (this.GSignalsList[i].name == this.toolStripComboBox2.Text)
                {
                    this.GSignalsList[i].strelka_width = w;
                }
            }
            this.dbPanel1.Refresh();
        }

        private void цветПоказателяТокаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = this.MaxI.ForeColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.MaxI.ForeColor = this.colorDialog1.Color;
            }
            this.dbPanel1.Refresh();
        }

        private void цветПоказателяНапряженияToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = this.MaxU.ForeColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.MaxU.ForeColor = this.colorDialog1.Color;
            }
            this.dbPanel1.Refresh();
        }

        private void toolStripComboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These strings must match the items added to toolStripComboBox3 in
            // InitializeComponent; any other text leaves DistLabels unchanged.
            if (this.toolStripComboBox3.Text == "привязанные")
            {
                this.DistLabels = false;
            }
            if (this.toolStripComboBox3.Text == "дистанционные")
            {
                this.DistLabels = true;
                MessageBox.Show("Перетащите подписи в удобные места");
            }
            this.toolStripComboBox3.PerformClick();
            this.dbPanel1.Refresh();
        }

        private void dbPanel1_MouseMove(object sender, MouseEventArgs e)
        {
            if ((this.DistLabels && this.Drag) && (this.curDragRegion != -1))
            {
                // Moves the label by the cursor's delta. Example: label X 50, press at 60, move to
                // 70 gives 70 - (60 - 50) = 60, a 10 px shift.
                this.LabelsRegions[this.curDragRegion].X = e.X - (this.LastMP.X - this.LabelsRegions[this.curDragRegion].X);
                this.LabelsRegions[this.curDragRegion].Y = e.Y - (this.LastMP.Y - this.LabelsRegions[this.curDragRegion].Y);
                this.dbPanel1.Refresh();
                // LastMP is updated after each step, so the next move event applies only the new
                // delta.
                this.LastMP.X = e.X;
                this.LastMP.Y = e.Y;
            }
        }

        private void dbPanel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.DistLabels && (this.LabelsRegions != null))
            {
                this.Drag = true;
                this.LastMP.X = e.X;
                this.LastMP.Y = e.Y;
                // The loop does not stop at the first hit, so where label rectangles overlap the
                // one with the highest index is picked. A press outside every label leaves
                // curDragRegion at -1, so MouseMove does nothing.
                for (int i = 0; i < this.LabelsRegions.Length; i++)
                {
                    if (this.LabelsRegions[i].Contains(e.X, e.Y))
                    {
                        this.curDragRegion = i;
                    }
                }
            }
        }

        private void dbPanel1_MouseUp(object sender, MouseEventArgs e)
        {
            // Drag state is cleared only while distant labels are on.
            if (this.DistLabels)
            {
                this.Drag = false;
                this.curDragRegion = -1;
            }
        }

        private void VektDiagramm_Load(object sender, EventArgs e)
        {
        }

        private void toolStripComboBox1_Click(object sender, EventArgs e)
        {
        }

        private void нормальноеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AngleOffset = 0.0;
            this.dbPanel1.Refresh();
        }

        private void поIaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.GSignalsList == null) || (this.GSignalsList.Length == 0))
            {
                return;
            }
            // Index 0 is the fallback when no name contains "ia". When several names match, the
            // last one wins, because the loop keeps overwriting nomIa.
            int nomIa = 0;
            for (int i = 0; i < this.GSignalsList.Length; i++)
            {
                if (this.GSignalsList[i].name.ToLower().Contains("ia"))
                {
                    nomIa = i;
                }
            }
            // Using the reference signal's phase as the offset makes it draw at 0 degrees, and
            // every other signal keeps its angle relative to it.
            this.AngleOffset = this.GSignalsList[nomIa].Phase;
            this.dbPanel1.Refresh();
        }

        private void поUaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.GSignalsList == null) || (this.GSignalsList.Length == 0))
            {
                return;
            }
            // Same fallback and last-match rule as the Ia alignment, searching for "ua" instead.
            int nomUa = 0;
            for (int i = 0; i < this.GSignalsList.Length; i++)
            {
                if (this.GSignalsList[i].name.ToLower().Contains("ua"))
                {
                    nomUa = i;
                }
            }
            this.AngleOffset = this.GSignalsList[nomUa].Phase;
            this.dbPanel1.Refresh();
        }

        private void dbPanel1_Resize(object sender, EventArgs e)
        {
            // The panel is docked to fill the control, and the center and radius are recomputed on
            // every paint, so a resize only needs a redraw.
            this.dbPanel1.Refresh();
        }

        private void малогоКругаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = this.smallRoundBackColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.smallRoundBackColor = this.colorDialog1.Color;
            }
            this.dbPanel1.Refresh();
        }

        private void большогоКругаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = this.bigRoundBackColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.bigRoundBackColor = this.colorDialog1.Color;
            }
            this.dbPanel1.Refresh();
        }

        private void цветПодписейУгловToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = this.anglesColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.anglesColor = this.colorDialog1.Color;
            }
            this.dbPanel1.Refresh();
        }

        private void стандартнаяToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The two diagram-type items are kept mutually exclusive by setting both check marks
            // here and in the sibling handler.
            this.TypeOfDiagramm = "A";
            this.dbPanel1.Refresh();
            this.векторнонаправленнаяToolStripMenuItem.Checked = false;
            this.стандартнаяToolStripMenuItem.Checked = true;
        }

        private void векторнонаправленнаяToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.TypeOfDiagramm = "AB";
            this.dbPanel1.Refresh();
            this.векторнонаправленнаяToolStripMenuItem.Checked = true;
            this.стандартнаяToolStripMenuItem.Checked = false;
        }
		
        /// <summary>
        /// Builds the context menu tree, the two maximum labels and the panel, and wires every
        /// handler used above. MaxI is anchored bottom-left so it follows the panel's lower edge on
        /// resize, while MaxU stays at the top-left corner.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.цветКругаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.цветФонаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.цветОсиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.цветСеткиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.цветСигналаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.толщинаСигналовToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.цветПоказателяТокаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.цветПоказателяНапряженияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.привязанныеПодписиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox3 = new System.Windows.Forms.ToolStripComboBox();
            this.цветПодписейУгловToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.выравниваниеУгловToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.нормальноеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.поIaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.поUaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.фонToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.малогоКругаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.большогоКругаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.типДиаграммыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.стандартнаяToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.векторнонаправленнаяToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.dbPanel1 = new VektorDiagramm.VektDiagramm.DBPanel();
            this.MaxU = new System.Windows.Forms.Label();
            this.MaxI = new System.Windows.Forms.Label();
            this.contextMenuStrip1.SuspendLayout();
            this.dbPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
			this.toolStripMenuItem1,
			this.toolStripSeparator1,
			this.цветКругаToolStripMenuItem,
			this.цветФонаToolStripMenuItem,
			this.цветОсиToolStripMenuItem,
			this.цветСеткиToolStripMenuItem,
			this.цветСигналаToolStripMenuItem,
			this.toolStripSeparator2,
			this.толщинаСигналовToolStripMenuItem,
			this.toolStripSeparator3,
			this.цветПоказателяТокаToolStripMenuItem,
			this.цветПоказателяНапряженияToolStripMenuItem,
			this.toolStripSeparator4,
			this.привязанныеПодписиToolStripMenuItem,
			this.toolStripSeparator5,
			this.выравниваниеУгловToolStripMenuItem,
			this.toolStripSeparator6,
			this.фонToolStripMenuItem,
			this.типДиаграммыToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(237, 348);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem1.Text = "сетка";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(233, 6);
            // 
            // цветКругаToolStripMenuItem
            // 
            this.цветКругаToolStripMenuItem.Name = "цветКругаToolStripMenuItem";
            this.цветКругаToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.цветКругаToolStripMenuItem.Text = "цвет окружности";
            this.цветКругаToolStripMenuItem.Click += new System.EventHandler(this.цветКругаToolStripMenuItem_Click);
            // 
            // цветФонаToolStripMenuItem
            // 
            this.цветФонаToolStripMenuItem.Name = "цветФонаToolStripMenuItem";
            this.цветФонаToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.цветФонаToolStripMenuItem.Text = "цвет фона";
            this.цветФонаToolStripMenuItem.Click += new System.EventHandler(this.цветФонаToolStripMenuItem_Click);
            // 
            // цветОсиToolStripMenuItem
            // 
            this.цветОсиToolStripMenuItem.Name = "цветОсиToolStripMenuItem";
            this.цветОсиToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.цветОсиToolStripMenuItem.Text = "цвет оси";
            this.цветОсиToolStripMenuItem.Click += new System.EventHandler(this.цветОсиToolStripMenuItem_Click);
            // 
            // цветСеткиToolStripMenuItem
            // 
            this.цветСеткиToolStripMenuItem.Name = "цветСеткиToolStripMenuItem";
            this.цветСеткиToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.цветСеткиToolStripMenuItem.Text = "цвет сетки";
            this.цветСеткиToolStripMenuItem.Click += new System.EventHandler(this.цветСеткиToolStripMenuItem_Click);
            // 
            // цветСигналаToolStripMenuItem
            // 
			this.цветСигналаToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.toolStripComboBox1});
            this.цветСигналаToolStripMenuItem.Name = "цветСигналаToolStripMenuItem";
            this.цветСигналаToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.цветСигналаToolStripMenuItem.Text = "цвет сигнала";
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(121, 21);
            this.toolStripComboBox1.Text = "выберите сигнал";
            this.toolStripComboBox1.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox1_SelectedIndexChanged_1);
            this.toolStripComboBox1.Click += new System.EventHandler(this.toolStripComboBox1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(233, 6);
            // 
            // толщинаСигналовToolStripMenuItem
            // 
			this.толщинаСигналовToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.toolStripComboBox2});
            this.толщинаСигналовToolStripMenuItem.Name = "толщинаСигналовToolStripMenuItem";
            this.толщинаСигналовToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.толщинаСигналовToolStripMenuItem.Text = "толщина сигналов";
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(121, 21);
            this.toolStripComboBox2.Text = "выберите сигнал";
            this.toolStripComboBox2.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox2_SelectedIndexChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(233, 6);
            // 
            // цветПоказателяТокаToolStripMenuItem
            // 
            this.цветПоказателяТокаToolStripMenuItem.Name = "цветПоказателяТокаToolStripMenuItem";
            this.цветПоказателяТокаToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.цветПоказателяТокаToolStripMenuItem.Text = "цвет показателя тока";
            this.цветПоказателяТокаToolStripMenuItem.Click += new System.EventHandler(this.цветПоказателяТокаToolStripMenuItem_Click);
            // 
            // цветПоказателяНапряженияToolStripMenuItem
            // 
            this.цветПоказателяНапряженияToolStripMenuItem.Name = "цветПоказателяНапряженияToolStripMenuItem";
            this.цветПоказателяНапряженияToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.цветПоказателяНапряженияToolStripMenuItem.Text = "цвет показателя напряжения";
            this.цветПоказателяНапряженияToolStripMenuItem.Click += new System.EventHandler(this.цветПоказателяНапряженияToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(233, 6);
            // 
            // привязанныеПодписиToolStripMenuItem
            // 
			this.привязанныеПодписиToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.toolStripComboBox3,
			this.цветПодписейУгловToolStripMenuItem});
            this.привязанныеПодписиToolStripMenuItem.Name = "привязанныеПодписиToolStripMenuItem";
            this.привязанныеПодписиToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.привязанныеПодписиToolStripMenuItem.Text = "подписи";
            // 
            // toolStripComboBox3
            // 
            this.toolStripComboBox3.AutoCompleteCustomSource.AddRange(new string[] {
			"привязанные",
			"дистанционные"});
            this.toolStripComboBox3.Items.AddRange(new object[] {
			"привязанные",
			"дистанционные"});
            this.toolStripComboBox3.Name = "toolStripComboBox3";
            this.toolStripComboBox3.Size = new System.Drawing.Size(121, 21);
            this.toolStripComboBox3.Text = "привязанные";
            this.toolStripComboBox3.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox3_SelectedIndexChanged);
            // 
            // цветПодписейУгловToolStripMenuItem
            // 
            this.цветПодписейУгловToolStripMenuItem.Name = "цветПодписейУгловToolStripMenuItem";
            this.цветПодписейУгловToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.цветПодписейУгловToolStripMenuItem.Text = "цвет подписей углов";
            this.цветПодписейУгловToolStripMenuItem.Click += new System.EventHandler(this.цветПодписейУгловToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(233, 6);
            // 
            // выравниваниеУгловToolStripMenuItem
            // 
			this.выравниваниеУгловToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.нормальноеToolStripMenuItem,
			this.поIaToolStripMenuItem,
			this.поUaToolStripMenuItem});
            this.выравниваниеУгловToolStripMenuItem.Name = "выравниваниеУгловToolStripMenuItem";
            this.выравниваниеУгловToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.выравниваниеУгловToolStripMenuItem.Text = "выравнивание углов";
            // 
            // нормальноеToolStripMenuItem
            // 
            this.нормальноеToolStripMenuItem.Name = "нормальноеToolStripMenuItem";
            this.нормальноеToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.нормальноеToolStripMenuItem.Text = "нормальное";
            this.нормальноеToolStripMenuItem.Click += new System.EventHandler(this.нормальноеToolStripMenuItem_Click);
            // 
            // поIaToolStripMenuItem
            // 
            this.поIaToolStripMenuItem.Name = "поIaToolStripMenuItem";
            this.поIaToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.поIaToolStripMenuItem.Text = "по Ia";
            this.поIaToolStripMenuItem.Click += new System.EventHandler(this.поIaToolStripMenuItem_Click);
            // 
            // поUaToolStripMenuItem
            // 
            this.поUaToolStripMenuItem.Name = "поUaToolStripMenuItem";
            this.поUaToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.поUaToolStripMenuItem.Text = "по Ua";
            this.поUaToolStripMenuItem.Click += new System.EventHandler(this.поUaToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(233, 6);
            // 
            // фонToolStripMenuItem
            // 
			this.фонToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.малогоКругаToolStripMenuItem,
			this.большогоКругаToolStripMenuItem});
            this.фонToolStripMenuItem.Name = "фонToolStripMenuItem";
            this.фонToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.фонToolStripMenuItem.Text = "фон";
            // 
            // малогоКругаToolStripMenuItem
            // 
            this.малогоКругаToolStripMenuItem.Name = "малогоКругаToolStripMenuItem";
            this.малогоКругаToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.малогоКругаToolStripMenuItem.Text = "малого круга";
            this.малогоКругаToolStripMenuItem.Click += new System.EventHandler(this.малогоКругаToolStripMenuItem_Click);
            // 
            // большогоКругаToolStripMenuItem
            // 
            this.большогоКругаToolStripMenuItem.Name = "большогоКругаToolStripMenuItem";
            this.большогоКругаToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.большогоКругаToolStripMenuItem.Text = "большого круга";
            this.большогоКругаToolStripMenuItem.Click += new System.EventHandler(this.большогоКругаToolStripMenuItem_Click);
            // 
            // типДиаграммыToolStripMenuItem
            // 
			this.типДиаграммыToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.стандартнаяToolStripMenuItem,
			this.векторнонаправленнаяToolStripMenuItem});
            this.типДиаграммыToolStripMenuItem.Name = "типДиаграммыToolStripMenuItem";
            this.типДиаграммыToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.типДиаграммыToolStripMenuItem.Text = "напряжения";
            // 
            // стандартнаяToolStripMenuItem
            // 
            this.стандартнаяToolStripMenuItem.Checked = true;
            this.стандартнаяToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.стандартнаяToolStripMenuItem.Name = "стандартнаяToolStripMenuItem";
            this.стандартнаяToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.стандартнаяToolStripMenuItem.Text = "фазные";
            this.стандартнаяToolStripMenuItem.Click += new System.EventHandler(this.стандартнаяToolStripMenuItem_Click);
            // 
            // векторнонаправленнаяToolStripMenuItem
            // 
            this.векторнонаправленнаяToolStripMenuItem.Name = "векторнонаправленнаяToolStripMenuItem";
            this.векторнонаправленнаяToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.векторнонаправленнаяToolStripMenuItem.Text = "линейные";
            this.векторнонаправленнаяToolStripMenuItem.Click += new System.EventHandler(this.векторнонаправленнаяToolStripMenuItem_Click);
            // 
            // dbPanel1
            // 
            this.dbPanel1.Controls.Add(this.MaxU);
            this.dbPanel1.Controls.Add(this.MaxI);
            this.dbPanel1.BorderStyle = BorderStyle.FixedSingle;
            this.dbPanel1.ContextMenuStrip = this.contextMenuStrip1;
            this.dbPanel1.Dock = DockStyle.Fill;
            this.dbPanel1.Location = new Point(0, 0);
            this.dbPanel1.Name = "dbPanel1";
            this.dbPanel1.Size = new Size(263, 255);
            this.dbPanel1.TabIndex = 0;
            this.dbPanel1.Paint += new PaintEventHandler(this.dbPanel1_Paint);
            this.dbPanel1.MouseDown += new MouseEventHandler(this.dbPanel1_MouseDown);
            this.dbPanel1.MouseMove += new MouseEventHandler(this.dbPanel1_MouseMove);
            this.dbPanel1.MouseUp += new MouseEventHandler(this.dbPanel1_MouseUp);
            this.dbPanel1.Resize += new EventHandler(this.dbPanel1_Resize);
            // 
            // MaxU
            // 
            this.MaxU.AutoSize = true;
            this.MaxU.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.MaxU.ForeColor = Color.Black;
            this.MaxU.Location = new Point(2, 1);
            this.MaxU.Name = "MaxU";
            this.MaxU.Size = new Size(0x29, 13);
            this.MaxU.TabIndex = 1;
            this.MaxU.Text = "Max_U";
            // 
            // MaxI
            // 
            this.MaxI.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.MaxI.AutoSize = true;
            this.MaxI.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.MaxI.ForeColor = Color.Black;
            this.MaxI.Location = new Point(2, 0xee);
            this.MaxI.Name = "MaxI";
            this.MaxI.Size = new Size(0x24, 13);
            this.MaxI.TabIndex = 0;
            this.MaxI.Text = "Max_I";
            // 
            // VektDiagramm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dbPanel1);
            this.Name = "VektDiagramm";
            this.Size = new Size(263, 255);
            this.Load += new EventHandler(this.VektDiagramm_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.dbPanel1.ResumeLayout(false);
            this.dbPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
		
		/// <summary>
		/// The context menu was created with the components container, so disposing that container
		/// releases it; child controls are released by the base class.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Panel with double buffering enabled, so the frequent Refresh calls during label dragging
        /// paint from an off-screen buffer.
        /// </summary>
        private class DBPanel : Panel
        {
            public DBPanel()
            {
                this.DoubleBuffered = true;
            }
        }

        /// <summary>
        /// One phasor: amplitude and phase in degrees, type 0 scaled as voltage and type 1 counted
        /// toward the current maximum. The name keys all menu lookups, and strelka_width is the
        /// arrow width passed to CreateStrelka.
        /// </summary>
        public class Signal
        {
            public string name = "";
            public float Ampld;
            public float Phase;
            public int type;
            public Color color = Color.Blue;
            public int strelka_width = 1;
        }
    }
}
