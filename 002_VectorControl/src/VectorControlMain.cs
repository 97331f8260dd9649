/*
 * A WinForms user control that shows electrical vectors two ways: as a diagram painted on
 * DrawPanel and, optionally, as a table of values. Callers pass a vector list to LoadVektors or
 * ChangeViewType. The list is stored, rows are counted, and DataGridControl fills the grid and
 * returns the computed vectors, which feed the diagram along with the current-wise and
 * voltage-wise maximum magnitudes. The check boxes pick which kinds of values the table lists and
 * refill it from the stored list. Paint draws through VektorsGraphics, using StyleOfPanel and this
 * control's state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Numerics;
using VectorControlLocalization = VectorControl.Resources.VectorControlLocalization;

namespace VectorControl
{
    public partial class VectorControlMain : UserControl,ExportMethodes
    {
        /// <summary>
        /// Read on every paint; SetkaSettings replaces the whole object, and the track bar and the
        /// table toggle change its fields.
        /// </summary>
        public PanelStyle.SetkaStyle StyleOfPanel = new PanelStyle.SetkaStyle();
        public Data AddParameters;
        public VektorsGraphics VektorGraphicsOb;
       
        public VektorsData VektorData=new VektorsData();
        // The vectors as the caller loaded them; the table is always filled from these.
        List<VektorsData.Vektor> LoadedVektorsList = new List<VektorsData.Vektor>();

        /// <summary>
        /// The checked value kinds, always rebuilt in the order phase, linear, power, symmetrical,
        /// whatever order the boxes were clicked in.
        /// </summary>
        List<DataGridControl.FillDataType> TypesList;
        DataGridControl.FillDataType ViewType =DataGridControl.FillDataType.phase;
        /// <summary>
        /// Row count passed to FillTable; CountRows recomputes it from the check boxes and
        /// LoadedVektorsList.
        /// </summary>
        public int RowsCount;
        /// <summary>
        /// Change Vectors Types in Table and Graphics
        /// </summary>
        /// <param name="viewType"> Phase/Linear/Symmetrical/Power</param>
        /// <param name="loadedVectorList">List of vectors</param>
        public void ChangeViewType(DataGridControl.FillDataType viewType, List<VektorsData.Vektor> loadedVectorList)
        {
            ViewType = viewType;
            // DataGridControl keeps its own static copy of the view type, so this has to be set
            // before LoadVektors calls FillTable.
            DataGridControl.ViewType = viewType;
            switch (ViewType)
            {
                case DataGridControl.FillDataType.moshnost:
                    {
                        // Setting Checked raises ViewTypesChanging only if the box was unchecked,
                        // and that refill still uses the old stored list; LoadVektors below then
                        // refills with the new one. Other boxes stay checked, so the table can
                        // list several kinds.
                        P_Item.Checked = true;
                        break;
                    }
                case DataGridControl.FillDataType.phase:
                    {
                        Phase_Item.Checked = true;
                        break;
                    }
                case DataGridControl.FillDataType.symmetrical:
                    {
                        Symmetric_Item.Checked = true;
                        break;
                    }
                case DataGridControl.FillDataType.linear:
                    {
                        Decart_Item.Checked = true;
                        break;
                    }
            }
            // The diagram draws the vectors of the new view, which the load computes.
            LoadVektors(loadedVectorList);
        }
        /// <summary>
        /// (Re)Load Vectors in control
        /// </summary>
        /// <param name="LoadedVectorList">List of vectors</param>
        public void LoadVektors(List<VektorsData.Vektor> LoadedVectorList)
        {
            // The maxima are reset so that values from an earlier load cannot outlast a list with
            // smaller vectors.
            VektorData.MaxI = 0;
            VektorData.MaxU = 0;
            // The new list has to be stored before CountRows, because RowsCount is counted from
            // LoadedVektorsList.
            LoadedVektorsList = LoadedVectorList;
            CountRows();

            DataGridControl.FillTable(LoadedVectorList, VektorsAndCalcsFromVektorsTable, TypesList,RowsCount);
            // The diagram draws a copy of the list that FillTable computed for the current view; the
            // next fill clears CalcedVectList itself.
            VektorData.VektorsList = DataGridControl.CalcedVectList.ToList();
            for (int i = 0; i < VektorData.VektorsList.Count; i++)
            {
                // Each vector is rebuilt from its own magnitude and phase. The loop then keeps the
                // largest magnitude per type: for current magnitudes 3 and 5 and a voltage of 100,
                // MaxI becomes 5 and MaxU 100. Vectors of any other type change neither maximum.
                VektorData.VektorsList[i].NormComplex = Complex.FromPolarCoordinates(VektorData.VektorsList[i].NormComplex.Magnitude, VektorData.VektorsList[i].NormComplex.Phase);
                if (VektorData.VektorsList[i].VektorType == VektorsData.Vektor.type.I)
                {
                    VektorData.MaxI = Math.Max(VektorData.MaxI, VektorData.VektorsList[i].NormComplex.Magnitude);
                }
                if (VektorData.VektorsList[i].VektorType == VektorsData.Vektor.type.U)
                {
                    VektorData.MaxU = Math.Max(VektorData.MaxU, VektorData.VektorsList[i].NormComplex.Magnitude);
                }
            }
            DrawPanel.Refresh();

        }
        
        /// <summary>
        /// Change style of setka
        /// </summary>
        /// <param name="Style">PanelStyle.SetkaStyle Style</param>
        public void SetkaSettings(PanelStyle.SetkaStyle Style)
        {
            // Only the reference is stored, so later changes to the caller's object also show on
            // the next repaint.
            StyleOfPanel = Style;
            DrawPanel.Refresh();

        }
        /// <summary>
        /// Draw additional param on control(name, place...)
        /// </summary>
        /// <param name="ParsList">list of string</param>
        public void DrawAddParameters(List<string> ParsList)
        {
            // AddParameters is created in the constructor, so this works from the moment the
            // control exists.
            AddParameters.Parameters = ParsList;
            DrawPanel.Refresh();
        }
        /// <summary>
        /// Save picture of control to file
        /// </summary>
        /// <param name="Path">path of file</param>
        public void SaveBmp(string Path)
        {
            VektorGraphicsOb.SaveImage(Path);
        }
        public VectorControlMain()
        {
            InitializeComponent();
            VektorData.DrawingPanel = DrawPanel;
            ScrollBarStructure.DrawPanel = DrawPanel;
            AddParameters = new Data();
            // VektorGraphicsOb must exist before the first paint, because PanelPaint uses it
            // without a check.
            VektorGraphicsOb = new VektorsGraphics();
            
            TypesList = new List<DataGridControl.FillDataType>();
            
            // This raises ViewTypesChanging, so LoadedVektorsList must already be non-null
            // here.
            Phase_Item.Checked = true;
            Set_PokazateliButton_by_vis(false);
            // Replaces the designer placeholder texts; the two buttons get a ">>" prefix, which
            // matches the collapsed state set just before.
            UpdateLocalization();
        }
        private void UpdateLocalization()
        {
            label1.Text = VectorControlLocalization.VectorControlMain.Font.GetValue(null);
            TypesOfView.Text = VectorControlLocalization.VectorControlMain.ValueTypes.GetValue(null);
            richTextBox1.Text = VectorControlLocalization.VectorControlMain.SymmetricalComponents.GetValue(null);
            P_Item.Text = VectorControlLocalization.VectorControlMain.Power.GetValue(null);
            Decart_Item.Text = VectorControlLocalization.VectorControlMain.Decart.GetValue(null);
            Phase_Item.Text = VectorControlLocalization.VectorControlMain.Polar.GetValue(null);
            ValuesType.Text = ">>" + VectorControlLocalization.VectorControlMain.Type.GetValue(null);
            Pokazateli.Text = ">>" + VectorControlLocalization.VectorControlMain.Indicators.GetValue(null);
        }

        
        private void PanelPaint(object sender, PaintEventArgs e)
        {
            // The steps run in this order each paint: the Graphics of this paint is handed over,
            // added values are computed, then the grid, the left rectangle and the vector values
            // are drawn on top.
            trackBar1.Visible = StyleOfPanel.TrackVisible;
            VektorGraphicsOb.CurrentGraphics = e.Graphics;
            VektorGraphicsOb.CalcAddValues(this);
            VektorGraphicsOb.DrawSetka(this);
            VektorGraphicsOb.FillDrawLeftRectangle();
            VektorGraphicsOb.DrawVektorValues(VektorGraphicsOb.Radius);
        }
        private void DrawPanel_Resize(object sender, EventArgs e)
        {
            // The diagram depends on the panel size, so it is fully redrawn after each resize.
            DrawPanel.Refresh();
        }
        /// <summary>
        /// Method of scrollbar changes
        /// </summary>
        private void TextSizeBar_ScrollChanged(object sender, EventArgs e)
        {
            // The track bar keeps the WinForms default range of 0 to 10, so the factor runs from
            // 1.0 to 2.0; a value of 5 gives 1.5 here and 6 in CurrentValue.
            StyleOfPanel.MkoefScroll = (float) ( 1 + trackBar1.Value*0.1);
            ScrollBarStructure.CurrentValue = trackBar1.Value + 1;
           DrawPanel.Refresh();
        }
        /// <summary>
        /// Method of pokazateli button clicking
        /// </summary>
        private void Pokazateli_Click(object sender, EventArgs e)
        {
            // Toggles the table against its current visibility; the repaint is needed because
            // TextParamsLeft moves the drawn parameter text.
            Set_PokazateliButton_by_vis(!VektorsAndCalcsFromVektorsTable.Visible);
            DrawPanel.Refresh();
        }
        private void Set_PokazateliButton_by_vis(bool vis)
        {
            // RunSynchronously below runs the delegate before this method returns, so the controls
            // change as in a plain call.
            var a = new Task(delegate
            {
                if (vis)
                {
                    VektorsAndCalcsFromVektorsTable.Visible = true;
                    Pokazateli.Text = @"<<" + VectorControlLocalization.VectorControlMain.Indicators.GetValue(null);
                    // The button moves to the table's right edge, for example 232 for the designer
                    // width. The text block and the type button share that offset.
                    Pokazateli.Left = VektorsAndCalcsFromVektorsTable.Width;
                    StyleOfPanel.TextParamsLeft = VektorsAndCalcsFromVektorsTable.Width;
                    ValuesType.Visible = true;
                    ValuesType.Text = @">>" + VectorControlLocalization.VectorControlMain.Type.GetValue(null);
                    ValuesType.Left = Pokazateli.Left;
                    // Both branches close the value-kind box, so it never stays open without its
                    // button.
                    TypesOfView.Visible = false;
                }
                else
                {
                    VektorsAndCalcsFromVektorsTable.Visible = false;
                    Pokazateli.Text = @">>" + VectorControlLocalization.VectorControlMain.Indicators.GetValue(null);
                    Pokazateli.Left = 0;
                    StyleOfPanel.TextParamsLeft = 0;
                    ValuesType.Visible = false;
                    TypesOfView.Visible = false;
                }
            });
            a.RunSynchronously();
        }
        /// <summary>
        /// Method of Type button clicking
        /// </summary>
        private void Tip_Click(object sender, EventArgs e)
        {
            Set_TipButton_by_vis(!TypesOfView.Visible);
            DrawPanel.Refresh();   
        }
        private void Set_TipButton_by_vis(bool vis)
        {
            if (vis)
            {
                TypesOfView.Visible = true;
                // Places the box 5 pixels right of the type button: with Left 232 and width 58 it
                // lands at 295.
                TypesOfView.Left = ValuesType.Left + ValuesType.Width+5;
                ValuesType.Text = @"<<" + VectorControlLocalization.VectorControlMain.Type.GetValue(null);
            }
            else
            {
                TypesOfView.Visible = false;
                ValuesType.Text = @">>" + VectorControlLocalization.VectorControlMain.Type.GetValue(null);
            }
        }
        /// <summary>
        /// Changes in Table with vectors values method
        /// </summary>
        private void ViewTypesChanging(object sender, EventArgs e)
        {
            // The list is cleared and rebuilt from the boxes on every change, so unchecking a box
            // removes its kind. An empty list reaches FillTable when no box is checked.
            TypesList.Clear();
            CountRows();
            if (Phase_Item.Checked)
            {
                TypesList.Add(DataGridControl.FillDataType.phase);
            }
           
            if (Decart_Item.Checked)
            {
                TypesList.Add(DataGridControl.FillDataType.linear);
            }

            if (P_Item.Checked)
            {
                TypesList.Add(DataGridControl.FillDataType.moshnost);
            }
            
            if (Symmetric_Item.Checked)
            {
                TypesList.Add(DataGridControl.FillDataType.symmetrical);
            }
            
           
            
            // Only the table is refilled here. VektorData.VektorsList and the diagram stay as the
            // last LoadVektors left them.
            DataGridControl.FillTable(LoadedVektorsList, VektorsAndCalcsFromVektorsTable, TypesList,RowsCount);
        }
        private void CountRows()
        {
            RowsCount = 0;
            if (Phase_Item.Checked)
            {
                // The phase and Cartesian kinds each take one row per vector plus one more. The
                // power and symmetrical kinds take a single row each. With 6 vectors and phase,
                // Cartesian and power checked: 7 + 7 + 1 = 15. An empty list with only phase
                // checked gives 1.
                RowsCount += LoadedVektorsList.Count;
                RowsCount++;
            }

            if (Decart_Item.Checked)
            {
                RowsCount += LoadedVektorsList.Count;
                RowsCount++;
            }

            // Counts distinct PotokId values among the loaded vectors, for example 2 for ids {1,
            // 1, 2}, and stores the count in the shared GlobalData on every recount.
            GlobalData.CountPotoks = LoadedVektorsList.GroupBy(a => a.PotokId).Count();

            if (P_Item.Checked)
            {
                RowsCount += 1;
            }

            if (Symmetric_Item.Checked)
            {
                RowsCount += 1;
            }
            
        }

        private void TypesOfView_Enter(object sender, EventArgs e)
        {
            
        }

        
    }
}
