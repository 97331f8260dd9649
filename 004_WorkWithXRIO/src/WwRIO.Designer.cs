namespace WorkWithXRIO
{
    partial class WwRIO
    {
        /// <summary>
        /// Необходимый метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileRIO = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.открытьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сохранитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сохранитьКакToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.выходToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.помощьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.включитьПодсказкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RIODataTree = new System.Windows.Forms.TreeView();
            this.Device = new System.Windows.Forms.TabPage();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.txtbxOVERLOADSUPTIME = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txtbxDEGLITCHTIME = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtbxDEBOUNCETIME = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.txtbxIMAX = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtbxVMAX_LL = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.txtbxININOM = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtbxVLNVN = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtbxBAYADDRESS = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtbxBAY = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtbxPROTECTED_OBJECT_NAME = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txtbxSUBSTATIONADDRESS = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtbxDEVICEADDRESS = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtbxSUBSTATION = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.grpbxNomValues = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtbxINOM = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtbxIPRIM = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtbxVNOM = new System.Windows.Forms.TextBox();
            this.rbtn3 = new System.Windows.Forms.RadioButton();
            this.rbtn2 = new System.Windows.Forms.RadioButton();
            this.label33 = new System.Windows.Forms.Label();
            this.txtbxFNOM = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtbxVPRIM_LL = new System.Windows.Forms.TextBox();
            this.grpbxDevice = new System.Windows.Forms.GroupBox();
            this.txtbxADDITIONALINFO2 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtbxSERIALNR = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtbxDEVICE_TYPE = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtbxMANUFACTURER = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtbxDEVICE_MODEL = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Distance = new System.Windows.Forms.TabPage();
            this.tbcntrlDISTANCEBLOCK = new System.Windows.Forms.TabControl();
            this.SystemSettings = new System.Windows.Forms.TabPage();
            this.dbPanel1 = new VectorControl.DbPanel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.MouseLocY1 = new System.Windows.Forms.TextBox();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.MouseLocX1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtbxP52AB = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtbxCLOSETIME = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtbxTRIPTIME = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.chckbxCALC_RERL_XEXL = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtbxZTOLABS = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtbxZTOLREL = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtbxTTOLMINUS = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtbxTTOLPLUS = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtbxTTOLREL = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.txtbxKMZMXZ0MZ1 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtbxKMZMRZ0MZ1 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.cmbbxMCF_MODE = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtbxKLZNXZ0Z1 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtbxKLZNRZ0Z1 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbbxGFR_MODE = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.chckbxIMPCORR = new System.Windows.Forms.CheckBox();
            this.chckbxARCRES = new System.Windows.Forms.CheckBox();
            this.chckbxIMPPRIM = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtbxLINELENGTH = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cmbbxCTStartpoint = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbbxPTConnection = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtbxLINEANGLE = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ZoneSettings = new System.Windows.Forms.TabPage();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.dbPanel3 = new VectorControl.DbPanel();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.label158 = new System.Windows.Forms.Label();
            this.cmbbxdbPaint3Zones = new System.Windows.Forms.ComboBox();
            this.label157 = new System.Windows.Forms.Label();
            this.MouseLocY3 = new System.Windows.Forms.TextBox();
            this.MouseLocX3 = new System.Windows.Forms.TextBox();
            this.vScrollBar3 = new System.Windows.Forms.VScrollBar();
            this.hScrollBar3 = new System.Windows.Forms.HScrollBar();
            this.btnUnlockdbPanel2 = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.dbPanel2 = new VectorControl.DbPanel();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.hScrollBar2 = new System.Windows.Forms.HScrollBar();
            this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
            this.MouseLocY2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.MouseLocX2 = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox42 = new System.Windows.Forms.GroupBox();
            this.OptimizeZoom = new System.Windows.Forms.Button();
            this.ZoomPanel = new System.Windows.Forms.Button();
            this.ZoomUp = new System.Windows.Forms.Button();
            this.ZoomDown = new System.Windows.Forms.Button();
            this.groupBox41 = new System.Windows.Forms.GroupBox();
            this.Data2ProgramProverki = new System.Windows.Forms.Button();
            this.AddToXrio = new System.Windows.Forms.Button();
            this.SaveToFile = new System.Windows.Forms.Button();
            this.groupBox40 = new System.Windows.Forms.GroupBox();
            this.EditStupen = new System.Windows.Forms.Button();
            this.DeleteStupen = new System.Windows.Forms.Button();
            this.CreateStupen = new System.Windows.Forms.Button();
            this.groupBox39 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.GraphicZones = new VectorControl.DbPanel();
            this.groupBox38 = new System.Windows.Forms.GroupBox();
            this.dataGridViewZoneParameters = new System.Windows.Forms.DataGridView();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.wpfGeometry1 = new WpfGeometry();
            this.Reset = new System.Windows.Forms.Button();
            this.PaintBtn = new System.Windows.Forms.Button();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.VIstarting = new System.Windows.Forms.TabPage();
            this.groupBox35 = new System.Windows.Forms.GroupBox();
            this.groupBox34 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label59 = new System.Windows.Forms.Label();
            this.txtbxVLLIGG = new System.Windows.Forms.TextBox();
            this.txtbxVLLIG = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.txtbxVLNIGG = new System.Windows.Forms.TextBox();
            this.txtbxVLNIG = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.txtbxIGG = new System.Windows.Forms.TextBox();
            this.txtbxIG = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtbxVTOL = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtbxITOL = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.Synhro = new System.Windows.Forms.TabPage();
            this.groupBox33 = new System.Windows.Forms.GroupBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label69 = new System.Windows.Forms.Label();
            this.txtbxMIN_SYNC_TIME_TOL = new System.Windows.Forms.TextBox();
            this.txtbxD_VMIN = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.txtbxVTOLABS = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.txtbxPHASEANGLE_TOLABS = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txtbxPHASEANGLE_TOLREL = new System.Windows.Forms.TextBox();
            this.txtbxINNER_LIMIT = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.txtbxOUTER_LIMIT = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.txtbxD_PHASEANGLE = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.txtbxVTOLREL = new System.Windows.Forms.TextBox();
            this.txtbxMIN_SYNC_TIME = new System.Windows.Forms.TextBox();
            this.label77 = new System.Windows.Forms.Label();
            this.txtbxD_FMAX = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.txtbxD_FMIN = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.txtbxFTOLABS = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.txtbxD_VMAX = new System.Windows.Forms.TextBox();
            this.txtbxFTOLREL = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.cmbbxPHASE_SEQUENCE1 = new System.Windows.Forms.ComboBox();
            this.cmbbxPHASE_SYSTEM1 = new System.Windows.Forms.ComboBox();
            this.cmbbxPHASE_SYSTEM2 = new System.Windows.Forms.ComboBox();
            this.cmbbxPHASE_SEQUENCE2 = new System.Windows.Forms.ComboBox();
            this.cmbbxSTARTING = new System.Windows.Forms.ComboBox();
            this.chckbxUSE_RATIO_SYS1 = new System.Windows.Forms.CheckBox();
            this.txtbxVNOM_SEC_SYS2 = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtbxTG_PHASE_SHIFT = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Differential = new System.Windows.Forms.TabPage();
            this.tbcntrlDIFFERENTALBLOCK = new System.Windows.Forms.TabControl();
            this.General = new System.Windows.Forms.TabPage();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.dataGridWindigs = new System.Windows.Forms.DataGridView();
            this.NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INULL_ELIMINATION = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CONNECTION = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CONNECTIONNUMBER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NOM_PD_PH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NOM_CT_PH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GROUNDING_CT_PH = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.NOM_PD_N = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NOM_CT_N = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GROUNDING_CT_N = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.VN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GROUNDING_TRF = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TAP_SETTING = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DELTA_CONN_CT = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.cmbbxIREF = new System.Windows.Forms.ComboBox();
            this.cmbbxTREF = new System.Windows.Forms.ComboBox();
            this.cmbbxOBJECT_TYPE = new System.Windows.Forms.ComboBox();
            this.chckbxDELTACT = new System.Windows.Forms.CheckBox();
            this.chckbxUSECT = new System.Windows.Forms.CheckBox();
            this.label86 = new System.Windows.Forms.Label();
            this.txtbxTMAX = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.txtbxTRET = new System.Windows.Forms.TextBox();
            this.txtbxTTOL_REL = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.txtbxITOL_ABS = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.txtbxITOL_REL = new System.Windows.Forms.TextBox();
            this.txtbxTTOL_ABS = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txtbxREF_WINDING = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtbxWINDING_COUNT = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.Diffbias = new System.Windows.Forms.TabPage();
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.cmbbxDELAYHARM = new System.Windows.Forms.ComboBox();
            this.cmbbxORDERHARM = new System.Windows.Forms.ComboBox();
            this.cmbbxNumOfCharharmBlock = new System.Windows.Forms.ComboBox();
            this.label99 = new System.Windows.Forms.Label();
            this.dataGridCHARTABLE = new System.Windows.Forms.DataGridView();
            this.X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label120 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.TRIPCHAR = new System.Windows.Forms.GroupBox();
            this.dataGridTRIPCHAR = new System.Windows.Forms.DataGridView();
            this.NameOfPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.txtbxTOLHARM_REL = new System.Windows.Forms.TextBox();
            this.label115 = new System.Windows.Forms.Label();
            this.txtbxTOLHARM_ABS = new System.Windows.Forms.TextBox();
            this.cmbbxDEFBIAS = new System.Windows.Forms.ComboBox();
            this.label116 = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.txtbxBIASDIVISOR = new System.Windows.Forms.TextBox();
            this.label119 = new System.Windows.Forms.Label();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.txtbxTDIFFG = new System.Windows.Forms.TextBox();
            this.label117 = new System.Windows.Forms.Label();
            this.txtbxIDIFFG = new System.Windows.Forms.TextBox();
            this.label118 = new System.Windows.Forms.Label();
            this.txtbxTDIFFGG = new System.Windows.Forms.TextBox();
            this.label114 = new System.Windows.Forms.Label();
            this.txtbxIDIFFGG = new System.Windows.Forms.TextBox();
            this.label112 = new System.Windows.Forms.Label();
            this.chckbxACTIVE = new System.Windows.Forms.CheckBox();
            this.Overcurrent = new System.Windows.Forms.TabPage();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.dataGridUnits = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cmbbxRESET_RATIO = new System.Windows.Forms.ComboBox();
            this.cmbbxNAMEGROUPS = new System.Windows.Forms.ComboBox();
            this.label145 = new System.Windows.Forms.Label();
            this.label144 = new System.Windows.Forms.Label();
            this.cmbbxName = new System.Windows.Forms.ComboBox();
            this.label143 = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.chckbxAUTORESET = new System.Windows.Forms.CheckBox();
            this.chckbxDIRECTIONAL = new System.Windows.Forms.CheckBox();
            this.cmbbxCTSTARPOINT = new System.Windows.Forms.ComboBox();
            this.label105 = new System.Windows.Forms.Label();
            this.cmbbxPTCONN = new System.Windows.Forms.ComboBox();
            this.label104 = new System.Windows.Forms.Label();
            this.txtbxTTOLABSOVERCURRENT = new System.Windows.Forms.TextBox();
            this.label103 = new System.Windows.Forms.Label();
            this.txtbxTTOLRELOVERCURRENT = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.txtbxITOLABS = new System.Windows.Forms.TextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.txtbxITOLREL = new System.Windows.Forms.TextBox();
            this.label100 = new System.Windows.Forms.Label();
            this.chckbxDISPLAY_ABSOLUTE = new System.Windows.Forms.CheckBox();
            this.Meter = new System.Windows.Forms.TabPage();
            this.groupBox37 = new System.Windows.Forms.GroupBox();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.txtbxCLASS = new System.Windows.Forms.TextBox();
            this.label126 = new System.Windows.Forms.Label();
            this.txtbxPULSES_PER_REV = new System.Windows.Forms.TextBox();
            this.label125 = new System.Windows.Forms.Label();
            this.txtbxSETTLING = new System.Windows.Forms.TextBox();
            this.label122 = new System.Windows.Forms.Label();
            this.txtbxCONSTANT = new System.Windows.Forms.TextBox();
            this.label121 = new System.Windows.Forms.Label();
            this.cmbbxPULSE_TYPE = new System.Windows.Forms.ComboBox();
            this.label111 = new System.Windows.Forms.Label();
            this.cmbbxQUADRANT = new System.Windows.Forms.ComboBox();
            this.label110 = new System.Windows.Forms.Label();
            this.cmbbxEXPORTDIR = new System.Windows.Forms.ComboBox();
            this.label109 = new System.Windows.Forms.Label();
            this.chckbxGATED_MECHANISM = new System.Windows.Forms.CheckBox();
            this.chckbxTHREEWIRE = new System.Windows.Forms.CheckBox();
            this.chckbxSINGLEPHASE = new System.Windows.Forms.CheckBox();
            this.cmbbxTYPE = new System.Windows.Forms.ComboBox();
            this.label106 = new System.Windows.Forms.Label();
            this.cmbbxDIRECTION = new System.Windows.Forms.ComboBox();
            this.label107 = new System.Windows.Forms.Label();
            this.txtbxCERTIFIED = new System.Windows.Forms.TextBox();
            this.label108 = new System.Windows.Forms.Label();
            this.Transducer = new System.Windows.Forms.TabPage();
            this.groupBox36 = new System.Windows.Forms.GroupBox();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.txtbxTOLERANCE = new System.Windows.Forms.TextBox();
            this.cmbbxPHASESFUNCTION = new System.Windows.Forms.ComboBox();
            this.label146 = new System.Windows.Forms.Label();
            this.label147 = new System.Windows.Forms.Label();
            this.cmbbxTYPEFUNCTION = new System.Windows.Forms.ComboBox();
            this.label148 = new System.Windows.Forms.Label();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.txtbxSAT_OUT = new System.Windows.Forms.TextBox();
            this.label142 = new System.Windows.Forms.Label();
            this.txtbxMAX_OUT = new System.Windows.Forms.TextBox();
            this.label141 = new System.Windows.Forms.Label();
            this.txtbxMAX_INP = new System.Windows.Forms.TextBox();
            this.label140 = new System.Windows.Forms.Label();
            this.txtbxKNEE_OUT = new System.Windows.Forms.TextBox();
            this.label139 = new System.Windows.Forms.Label();
            this.txtbxKNEE_INP = new System.Windows.Forms.TextBox();
            this.label138 = new System.Windows.Forms.Label();
            this.txtbxMIN_OUT = new System.Windows.Forms.TextBox();
            this.label137 = new System.Windows.Forms.Label();
            this.txtbxMIN_INP = new System.Windows.Forms.TextBox();
            this.label135 = new System.Windows.Forms.Label();
            this.chckbxSYMMETRICAL = new System.Windows.Forms.CheckBox();
            this.cmbbxTYPETRANSDUCER = new System.Windows.Forms.ComboBox();
            this.label136 = new System.Windows.Forms.Label();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.txtbxSETTLINGTRANSDUCER = new System.Windows.Forms.TextBox();
            this.cmbbxCTSTARPOINTTRANSDUCER = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.cmbbxERROR_REF = new System.Windows.Forms.ComboBox();
            this.label154 = new System.Windows.Forms.Label();
            this.cmbbxANGLE_REF = new System.Windows.Forms.ComboBox();
            this.label155 = new System.Windows.Forms.Label();
            this.cmbbxTRDCR_OUT = new System.Windows.Forms.ComboBox();
            this.label156 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.cmbbxPHASES = new System.Windows.Forms.ComboBox();
            this.label132 = new System.Windows.Forms.Label();
            this.label133 = new System.Windows.Forms.Label();
            this.cmbbxTYPETRANSDUCERFUNCTION = new System.Windows.Forms.ComboBox();
            this.label134 = new System.Windows.Forms.Label();
            this.myStatusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.label128 = new System.Windows.Forms.Label();
            this.label131 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.toolTipHelp = new System.Windows.Forms.ToolTip(this.components);
            this.txtbxTTOLMINUS_ZONESET = new System.Windows.Forms.TextBox();
            this.txtbxTTOLPLUS_ZONESET = new System.Windows.Forms.TextBox();
            this.txtbxTTOLREL_ZONESET = new System.Windows.Forms.TextBox();
            this.txtbxZTOLABS_ZONESET = new System.Windows.Forms.TextBox();
            this.txtbxZTOLREL_ZONESET = new System.Windows.Forms.TextBox();
            this.txtbxTRIPTIMEZONE = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.dataZoneSettings = new System.Windows.Forms.DataGridView();
            this.INDEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZONE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ACTIVE = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LABEL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MAN_LABEL = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TYPE = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.FAULTLOOP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TripTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TTOLPLUS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TTOLMINUS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TTOLREL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZTOLREL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZTOLABS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TYPEOFSHAPE = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Settings = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTipWorkHelp = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label153 = new System.Windows.Forms.Label();
            this.label152 = new System.Windows.Forms.Label();
            this.label151 = new System.Windows.Forms.Label();
            this.label150 = new System.Windows.Forms.Label();
            this.label149 = new System.Windows.Forms.Label();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuStrip1.SuspendLayout();
            this.Device.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.grpbxNomValues.SuspendLayout();
            this.grpbxDevice.SuspendLayout();
            this.Distance.SuspendLayout();
            this.tbcntrlDISTANCEBLOCK.SuspendLayout();
            this.SystemSettings.SuspendLayout();
            this.dbPanel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ZoneSettings.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.dbPanel3.SuspendLayout();
            this.dbPanel2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox42.SuspendLayout();
            this.groupBox41.SuspendLayout();
            this.groupBox40.SuspendLayout();
            this.groupBox39.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox38.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewZoneParameters)).BeginInit();
            this.tabControlMain.SuspendLayout();
            this.VIstarting.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.Synhro.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.Differential.SuspendLayout();
            this.tbcntrlDIFFERENTALBLOCK.SuspendLayout();
            this.General.SuspendLayout();
            this.groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridWindigs)).BeginInit();
            this.groupBox10.SuspendLayout();
            this.Diffbias.SuspendLayout();
            this.groupBox22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCHARTABLE)).BeginInit();
            this.TRIPCHAR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridTRIPCHAR)).BeginInit();
            this.groupBox21.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.Overcurrent.SuspendLayout();
            this.groupBox29.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridUnits)).BeginInit();
            this.groupBox18.SuspendLayout();
            this.Meter.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.Transducer.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.myStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataZoneSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileRIO
            // 
            this.openFileRIO.Filter = "Файлы XRIO (*.xrio)|*.xrio|XML (*.xml)|*.xml|Все файлы (*.*)|*.*";
            this.openFileRIO.InitialDirectory = "\\..\\Input";
            this.openFileRIO.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileRIO_FileOk);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлToolStripMenuItem,
            this.помощьToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip1.Size = new System.Drawing.Size(899, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // файлToolStripMenuItem
            // 
            this.файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.открытьToolStripMenuItem,
            this.сохранитьToolStripMenuItem,
            this.сохранитьКакToolStripMenuItem,
            this.выходToolStripMenuItem});
            this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
            this.файлToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.файлToolStripMenuItem.Text = "Файл";
            // 
            // открытьToolStripMenuItem
            // 
            this.открытьToolStripMenuItem.Image = global::WorkWithXRIO.Properties.Resources.Открыть;
            this.открытьToolStripMenuItem.Name = "открытьToolStripMenuItem";
            this.открытьToolStripMenuItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            this.открытьToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.открытьToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.открытьToolStripMenuItem.Text = "Открыть";
            this.открытьToolStripMenuItem.Click += new System.EventHandler(this.открытьToolStripMenuItem_Click);
            // 
            // сохранитьToolStripMenuItem
            // 
            this.сохранитьToolStripMenuItem.Image = global::WorkWithXRIO.Properties.Resources.Сохранить;
            this.сохранитьToolStripMenuItem.Name = "сохранитьToolStripMenuItem";
            this.сохранитьToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.сохранитьToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.сохранитьToolStripMenuItem.Text = "Сохранить";
            this.сохранитьToolStripMenuItem.Click += new System.EventHandler(this.сохранитьToolStripMenuItem_Click);
            // 
            // сохранитьКакToolStripMenuItem
            // 
            this.сохранитьКакToolStripMenuItem.Name = "сохранитьКакToolStripMenuItem";
            this.сохранитьКакToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.S;
            this.сохранитьКакToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.сохранитьКакToolStripMenuItem.Text = "Сохранить как";
            this.сохранитьКакToolStripMenuItem.Click += new System.EventHandler(this.сохранитьКакToolStripMenuItem_Click);
            // 
            // выходToolStripMenuItem
            // 
            this.выходToolStripMenuItem.Name = "выходToolStripMenuItem";
            this.выходToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.выходToolStripMenuItem.Text = "Выход";
            this.выходToolStripMenuItem.Click += new System.EventHandler(this.выходToolStripMenuItem_Click);
            // 
            // помощьToolStripMenuItem
            // 
            this.помощьToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.включитьПодсказкиToolStripMenuItem});
            this.помощьToolStripMenuItem.Name = "помощьToolStripMenuItem";
            this.помощьToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.помощьToolStripMenuItem.Text = "Помощь";
            // 
            // включитьПодсказкиToolStripMenuItem
            // 
            this.включитьПодсказкиToolStripMenuItem.CheckOnClick = true;
            this.включитьПодсказкиToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.включитьПодсказкиToolStripMenuItem.Name = "включитьПодсказкиToolStripMenuItem";
            this.включитьПодсказкиToolStripMenuItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.включитьПодсказкиToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1;
            this.включитьПодсказкиToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.включитьПодсказкиToolStripMenuItem.Text = "Включить подсказки";
            this.включитьПодсказкиToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.включитьПодсказкиToolStripMenuItem_CheckStateChanged);
            // 
            // RIODataTree
            // 
            this.RIODataTree.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.RIODataTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RIODataTree.Indent = 17;
            this.RIODataTree.ItemHeight = 16;
            this.RIODataTree.Location = new System.Drawing.Point(3, 0);
            this.RIODataTree.Name = "RIODataTree";
            this.RIODataTree.RightToLeftLayout = true;
            this.RIODataTree.Size = new System.Drawing.Size(151, 587);
            this.RIODataTree.TabIndex = 0;
            this.toolTipWorkHelp.SetToolTip(this.RIODataTree, "Выбрав один из блоков RIO можно обновить значения в данном блоке");
            this.RIODataTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.RIODataTree_NodeMouseClick);
            // 
            // Device
            // 
            this.Device.Controls.Add(this.groupBox30);
            this.Device.Controls.Add(this.groupBox9);
            this.Device.Controls.Add(this.groupBox8);
            this.Device.Controls.Add(this.groupBox7);
            this.Device.Controls.Add(this.groupBox6);
            this.Device.Controls.Add(this.groupBox5);
            this.Device.Controls.Add(this.grpbxNomValues);
            this.Device.Controls.Add(this.grpbxDevice);
            this.Device.Location = new System.Drawing.Point(4, 22);
            this.Device.Name = "Device";
            this.Device.Padding = new System.Windows.Forms.Padding(3);
            this.Device.Size = new System.Drawing.Size(725, 562);
            this.Device.TabIndex = 1;
            this.Device.Text = "Устройство";
            this.toolTipHelp.SetToolTip(this.Device, "Блок уставок устройства");
            this.Device.UseVisualStyleBackColor = true;
            // 
            // groupBox30
            // 
            this.groupBox30.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.groupBox30.Location = new System.Drawing.Point(6, 357);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(292, 199);
            this.groupBox30.TabIndex = 38;
            this.groupBox30.TabStop = false;
            // 
            // groupBox9
            // 
            this.groupBox9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.groupBox9.Controls.Add(this.txtbxOVERLOADSUPTIME);
            this.groupBox9.Controls.Add(this.label52);
            this.groupBox9.Controls.Add(this.txtbxDEGLITCHTIME);
            this.groupBox9.Controls.Add(this.label40);
            this.groupBox9.Controls.Add(this.txtbxDEBOUNCETIME);
            this.groupBox9.Controls.Add(this.label41);
            this.groupBox9.Location = new System.Drawing.Point(305, 386);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(322, 170);
            this.groupBox9.TabIndex = 37;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Фильтры дребезга/переходных процессов";
            this.toolTipHelp.SetToolTip(this.groupBox9, "Дополнительные уставки");
            // 
            // txtbxOVERLOADSUPTIME
            // 
            this.txtbxOVERLOADSUPTIME.Location = new System.Drawing.Point(168, 66);
            this.txtbxOVERLOADSUPTIME.Name = "txtbxOVERLOADSUPTIME";
            this.txtbxOVERLOADSUPTIME.Size = new System.Drawing.Size(143, 20);
            this.txtbxOVERLOADSUPTIME.TabIndex = 61;
            this.toolTipHelp.SetToolTip(this.txtbxOVERLOADSUPTIME, "Чувствительность обнаружения перегрузки");
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(1, 60);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(119, 26);
            this.label52.TabIndex = 60;
            this.label52.Text = "Чувствительность по \r\nперегрузке:";
            this.toolTipHelp.SetToolTip(this.label52, "Чувствительность обнаружения перегрузки");
            // 
            // txtbxDEGLITCHTIME
            // 
            this.txtbxDEGLITCHTIME.Location = new System.Drawing.Point(168, 40);
            this.txtbxDEGLITCHTIME.Name = "txtbxDEGLITCHTIME";
            this.txtbxDEGLITCHTIME.Size = new System.Drawing.Size(143, 20);
            this.txtbxDEGLITCHTIME.TabIndex = 59;
            this.toolTipHelp.SetToolTip(this.txtbxDEGLITCHTIME, "Время фильтра дребезга");
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(1, 40);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(93, 13);
            this.label40.TabIndex = 31;
            this.label40.Text = "Время дребезга:";
            this.toolTipHelp.SetToolTip(this.label40, "Время фильтра дребезга");
            // 
            // txtbxDEBOUNCETIME
            // 
            this.txtbxDEBOUNCETIME.Location = new System.Drawing.Point(168, 13);
            this.txtbxDEBOUNCETIME.Name = "txtbxDEBOUNCETIME";
            this.txtbxDEBOUNCETIME.Size = new System.Drawing.Size(143, 20);
            this.txtbxDEBOUNCETIME.TabIndex = 57;
            this.toolTipHelp.SetToolTip(this.txtbxDEBOUNCETIME, "Время фильтра помех");
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(1, 16);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(161, 13);
            this.label41.TabIndex = 29;
            this.label41.Text = "Время переходного процесса:";
            this.toolTipHelp.SetToolTip(this.label41, "Время фильтра помех");
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.txtbxIMAX);
            this.groupBox8.Controls.Add(this.label38);
            this.groupBox8.Controls.Add(this.txtbxVMAX_LL);
            this.groupBox8.Controls.Add(this.label39);
            this.groupBox8.Location = new System.Drawing.Point(305, 311);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(322, 69);
            this.groupBox8.TabIndex = 36;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Пределы";
            this.toolTipHelp.SetToolTip(this.groupBox8, "Пределы");
            // 
            // txtbxIMAX
            // 
            this.txtbxIMAX.Location = new System.Drawing.Point(104, 39);
            this.txtbxIMAX.Name = "txtbxIMAX";
            this.txtbxIMAX.Size = new System.Drawing.Size(207, 20);
            this.txtbxIMAX.TabIndex = 55;
            this.toolTipHelp.SetToolTip(this.txtbxIMAX, "Максимальный ток");
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(1, 39);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(29, 13);
            this.label38.TabIndex = 31;
            this.label38.Text = "Ток:";
            this.toolTipHelp.SetToolTip(this.label38, "Максимальный ток");
            // 
            // txtbxVMAX_LL
            // 
            this.txtbxVMAX_LL.Location = new System.Drawing.Point(104, 13);
            this.txtbxVMAX_LL.Name = "txtbxVMAX_LL";
            this.txtbxVMAX_LL.Size = new System.Drawing.Size(207, 20);
            this.txtbxVMAX_LL.TabIndex = 53;
            this.toolTipHelp.SetToolTip(this.txtbxVMAX_LL, "Максимальное напряжение L-L");
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(1, 16);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(74, 13);
            this.label39.TabIndex = 29;
            this.label39.Text = "Напряжение:";
            this.toolTipHelp.SetToolTip(this.label39, "Максимальное напряжение L-L");
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txtbxININOM);
            this.groupBox7.Controls.Add(this.label36);
            this.groupBox7.Controls.Add(this.txtbxVLNVN);
            this.groupBox7.Controls.Add(this.label37);
            this.groupBox7.Location = new System.Drawing.Point(305, 236);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(322, 69);
            this.groupBox7.TabIndex = 35;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Коэфф. напря./тока нул. послед.";
            this.toolTipHelp.SetToolTip(this.groupBox7, "Остаточные коэффициенты");
            // 
            // txtbxININOM
            // 
            this.txtbxININOM.Location = new System.Drawing.Point(104, 40);
            this.txtbxININOM.Name = "txtbxININOM";
            this.txtbxININOM.Size = new System.Drawing.Size(207, 20);
            this.txtbxININOM.TabIndex = 50;
            this.toolTipHelp.SetToolTip(this.txtbxININOM, "Iнейтр./ I ном.");
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(1, 40);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(82, 13);
            this.label36.TabIndex = 31;
            this.label36.Text = "I нейтр./I ном.:";
            this.toolTipHelp.SetToolTip(this.label36, "Iнейтр./ I ном.");
            // 
            // txtbxVLNVN
            // 
            this.txtbxVLNVN.Location = new System.Drawing.Point(104, 14);
            this.txtbxVLNVN.Name = "txtbxVLNVN";
            this.txtbxVLNVN.Size = new System.Drawing.Size(207, 20);
            this.txtbxVLNVN.TabIndex = 49;
            this.toolTipHelp.SetToolTip(this.txtbxVLNVN, "V LN / VN");
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(1, 17);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(59, 13);
            this.label37.TabIndex = 29;
            this.label37.Text = "U LN/U N:";
            this.toolTipHelp.SetToolTip(this.label37, "V LN / VN");
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtbxBAYADDRESS);
            this.groupBox6.Controls.Add(this.label31);
            this.groupBox6.Controls.Add(this.txtbxBAY);
            this.groupBox6.Controls.Add(this.label32);
            this.groupBox6.Location = new System.Drawing.Point(6, 280);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(293, 71);
            this.groupBox6.TabIndex = 33;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Ячейка";
            this.toolTipHelp.SetToolTip(this.groupBox6, "Данные о местоположении");
            // 
            // txtbxBAYADDRESS
            // 
            this.txtbxBAYADDRESS.Location = new System.Drawing.Point(115, 39);
            this.txtbxBAYADDRESS.Name = "txtbxBAYADDRESS";
            this.txtbxBAYADDRESS.Size = new System.Drawing.Size(172, 20);
            this.txtbxBAYADDRESS.TabIndex = 34;
            this.toolTipHelp.SetToolTip(this.txtbxBAYADDRESS, "Адрес ячейки");
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 43);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(41, 13);
            this.label31.TabIndex = 31;
            this.label31.Text = "Адрес:";
            // 
            // txtbxBAY
            // 
            this.txtbxBAY.Location = new System.Drawing.Point(115, 13);
            this.txtbxBAY.Name = "txtbxBAY";
            this.txtbxBAY.Size = new System.Drawing.Size(172, 20);
            this.txtbxBAY.TabIndex = 32;
            this.toolTipHelp.SetToolTip(this.txtbxBAY, "Имя ячейки");
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 16);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(60, 13);
            this.label32.TabIndex = 29;
            this.label32.Text = "Название:";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtbxPROTECTED_OBJECT_NAME);
            this.groupBox5.Controls.Add(this.label51);
            this.groupBox5.Controls.Add(this.txtbxSUBSTATIONADDRESS);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.txtbxDEVICEADDRESS);
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.txtbxSUBSTATION);
            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Location = new System.Drawing.Point(7, 157);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(293, 117);
            this.groupBox5.TabIndex = 32;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Местоположение";
            this.toolTipHelp.SetToolTip(this.groupBox5, "Данные о местоположении");
            // 
            // txtbxPROTECTED_OBJECT_NAME
            // 
            this.txtbxPROTECTED_OBJECT_NAME.Location = new System.Drawing.Point(115, 88);
            this.txtbxPROTECTED_OBJECT_NAME.Name = "txtbxPROTECTED_OBJECT_NAME";
            this.txtbxPROTECTED_OBJECT_NAME.Size = new System.Drawing.Size(171, 20);
            this.txtbxPROTECTED_OBJECT_NAME.TabIndex = 32;
            this.toolTipHelp.SetToolTip(this.txtbxPROTECTED_OBJECT_NAME, "Дополнительная информация 1");
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(5, 82);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(104, 26);
            this.label51.TabIndex = 31;
            this.label51.Text = "Название обьекта \r\nзащиты:";
            // 
            // txtbxSUBSTATIONADDRESS
            // 
            this.txtbxSUBSTATIONADDRESS.Location = new System.Drawing.Point(115, 62);
            this.txtbxSUBSTATIONADDRESS.Name = "txtbxSUBSTATIONADDRESS";
            this.txtbxSUBSTATIONADDRESS.Size = new System.Drawing.Size(171, 20);
            this.txtbxSUBSTATIONADDRESS.TabIndex = 30;
            this.toolTipHelp.SetToolTip(this.txtbxSUBSTATIONADDRESS, "Адрес подстанции");
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(5, 62);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 13);
            this.label30.TabIndex = 27;
            this.label30.Text = "Адрес:";
            // 
            // txtbxDEVICEADDRESS
            // 
            this.txtbxDEVICEADDRESS.Location = new System.Drawing.Point(115, 10);
            this.txtbxDEVICEADDRESS.Name = "txtbxDEVICEADDRESS";
            this.txtbxDEVICEADDRESS.Size = new System.Drawing.Size(171, 20);
            this.txtbxDEVICEADDRESS.TabIndex = 22;
            this.toolTipHelp.SetToolTip(this.txtbxDEVICEADDRESS, "Адрес устройства");
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label26.Location = new System.Drawing.Point(5, 13);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(101, 13);
            this.label26.TabIndex = 21;
            this.label26.Text = "Адрес устройства:";
            // 
            // txtbxSUBSTATION
            // 
            this.txtbxSUBSTATION.Location = new System.Drawing.Point(115, 36);
            this.txtbxSUBSTATION.Name = "txtbxSUBSTATION";
            this.txtbxSUBSTATION.Size = new System.Drawing.Size(171, 20);
            this.txtbxSUBSTATION.TabIndex = 28;
            this.toolTipHelp.SetToolTip(this.txtbxSUBSTATION, "Имя подстанции");
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(5, 39);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(60, 13);
            this.label29.TabIndex = 25;
            this.label29.Text = "Название:";
            // 
            // grpbxNomValues
            // 
            this.grpbxNomValues.Controls.Add(this.label7);
            this.grpbxNomValues.Controls.Add(this.txtbxINOM);
            this.grpbxNomValues.Controls.Add(this.label35);
            this.grpbxNomValues.Controls.Add(this.txtbxIPRIM);
            this.grpbxNomValues.Controls.Add(this.label34);
            this.grpbxNomValues.Controls.Add(this.txtbxVNOM);
            this.grpbxNomValues.Controls.Add(this.rbtn3);
            this.grpbxNomValues.Controls.Add(this.rbtn2);
            this.grpbxNomValues.Controls.Add(this.label33);
            this.grpbxNomValues.Controls.Add(this.txtbxFNOM);
            this.grpbxNomValues.Controls.Add(this.label6);
            this.grpbxNomValues.Controls.Add(this.label8);
            this.grpbxNomValues.Controls.Add(this.txtbxVPRIM_LL);
            this.grpbxNomValues.Location = new System.Drawing.Point(305, 6);
            this.grpbxNomValues.Name = "grpbxNomValues";
            this.grpbxNomValues.Size = new System.Drawing.Size(322, 224);
            this.grpbxNomValues.TabIndex = 34;
            this.grpbxNomValues.TabStop = false;
            this.grpbxNomValues.Text = "Номинальные значения";
            this.toolTipHelp.SetToolTip(this.grpbxNomValues, "Номинальные значения");
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 181);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 26);
            this.label7.TabIndex = 33;
            this.label7.Text = "Ток, А:\r\n(вторичный)";
            this.toolTipHelp.SetToolTip(this.label7, "Номинальный ток");
            // 
            // txtbxINOM
            // 
            this.txtbxINOM.Location = new System.Drawing.Point(104, 187);
            this.txtbxINOM.Name = "txtbxINOM";
            this.txtbxINOM.Size = new System.Drawing.Size(207, 20);
            this.txtbxINOM.TabIndex = 47;
            this.toolTipHelp.SetToolTip(this.txtbxINOM, "Номинальный ток");
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(7, 145);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(68, 26);
            this.label35.TabIndex = 31;
            this.label35.Text = "Ток, А:\r\n(первичный)";
            this.toolTipHelp.SetToolTip(this.label35, "Номинальный первичный ток");
            // 
            // txtbxIPRIM
            // 
            this.txtbxIPRIM.Location = new System.Drawing.Point(105, 151);
            this.txtbxIPRIM.Name = "txtbxIPRIM";
            this.txtbxIPRIM.Size = new System.Drawing.Size(207, 20);
            this.txtbxIPRIM.TabIndex = 45;
            this.toolTipHelp.SetToolTip(this.txtbxIPRIM, "Номинальный первичный ток");
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(7, 110);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(87, 26);
            this.label34.TabIndex = 29;
            this.label34.Text = "Напряжение, В:\r\n(вторичное)";
            this.toolTipHelp.SetToolTip(this.label34, "Номинальное вторичное напряжение L-L");
            // 
            // txtbxVNOM
            // 
            this.txtbxVNOM.Location = new System.Drawing.Point(105, 116);
            this.txtbxVNOM.Name = "txtbxVNOM";
            this.txtbxVNOM.Size = new System.Drawing.Size(207, 20);
            this.txtbxVNOM.TabIndex = 43;
            this.toolTipHelp.SetToolTip(this.txtbxVNOM, "Номинальное вторичное напряжение L-L");
            // 
            // rbtn3
            // 
            this.rbtn3.AutoSize = true;
            this.rbtn3.Location = new System.Drawing.Point(147, 19);
            this.rbtn3.Name = "rbtn3";
            this.rbtn3.Size = new System.Drawing.Size(31, 17);
            this.rbtn3.TabIndex = 37;
            this.rbtn3.TabStop = true;
            this.rbtn3.Text = "3";
            this.toolTipHelp.SetToolTip(this.rbtn3, "Число фаз");
            this.rbtn3.UseVisualStyleBackColor = true;
            // 
            // rbtn2
            // 
            this.rbtn2.AutoSize = true;
            this.rbtn2.Location = new System.Drawing.Point(105, 19);
            this.rbtn2.Name = "rbtn2";
            this.rbtn2.Size = new System.Drawing.Size(31, 17);
            this.rbtn2.TabIndex = 36;
            this.rbtn2.TabStop = true;
            this.rbtn2.Text = "2";
            this.toolTipHelp.SetToolTip(this.rbtn2, "Число фаз");
            this.rbtn2.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(7, 21);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(92, 13);
            this.label33.TabIndex = 35;
            this.label33.Text = "Количество фаз:";
            this.toolTipHelp.SetToolTip(this.label33, "Число фаз");
            // 
            // txtbxFNOM
            // 
            this.txtbxFNOM.Location = new System.Drawing.Point(104, 48);
            this.txtbxFNOM.Name = "txtbxFNOM";
            this.txtbxFNOM.Size = new System.Drawing.Size(207, 20);
            this.txtbxFNOM.TabIndex = 39;
            this.toolTipHelp.SetToolTip(this.txtbxFNOM, "Номинальная частота");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 26);
            this.label6.TabIndex = 18;
            this.label6.Text = "Напряжение, В:\r\n(первичное)";
            this.toolTipHelp.SetToolTip(this.label6, "Номинальное первичное напряжение L-L");
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Частота, Гц:";
            this.toolTipHelp.SetToolTip(this.label8, "Номинальная частота");
            // 
            // txtbxVPRIM_LL
            // 
            this.txtbxVPRIM_LL.Location = new System.Drawing.Point(104, 83);
            this.txtbxVPRIM_LL.Name = "txtbxVPRIM_LL";
            this.txtbxVPRIM_LL.Size = new System.Drawing.Size(207, 20);
            this.txtbxVPRIM_LL.TabIndex = 41;
            this.toolTipHelp.SetToolTip(this.txtbxVPRIM_LL, "Номинальное первичное напряжение L-L");
            // 
            // grpbxDevice
            // 
            this.grpbxDevice.Controls.Add(this.txtbxADDITIONALINFO2);
            this.grpbxDevice.Controls.Add(this.label28);
            this.grpbxDevice.Controls.Add(this.txtbxSERIALNR);
            this.grpbxDevice.Controls.Add(this.label27);
            this.grpbxDevice.Controls.Add(this.txtbxDEVICE_TYPE);
            this.grpbxDevice.Controls.Add(this.label25);
            this.grpbxDevice.Controls.Add(this.txtbxMANUFACTURER);
            this.grpbxDevice.Controls.Add(this.label24);
            this.grpbxDevice.Controls.Add(this.txtbxDEVICE_MODEL);
            this.grpbxDevice.Controls.Add(this.label4);
            this.grpbxDevice.Location = new System.Drawing.Point(6, 6);
            this.grpbxDevice.Name = "grpbxDevice";
            this.grpbxDevice.Size = new System.Drawing.Size(293, 145);
            this.grpbxDevice.TabIndex = 31;
            this.grpbxDevice.TabStop = false;
            this.grpbxDevice.Text = "Устройство";
            this.toolTipHelp.SetToolTip(this.grpbxDevice, "Данные прибора");
            // 
            // txtbxADDITIONALINFO2
            // 
            this.txtbxADDITIONALINFO2.Location = new System.Drawing.Point(116, 116);
            this.txtbxADDITIONALINFO2.Name = "txtbxADDITIONALINFO2";
            this.txtbxADDITIONALINFO2.Size = new System.Drawing.Size(171, 20);
            this.txtbxADDITIONALINFO2.TabIndex = 26;
            this.toolTipHelp.SetToolTip(this.txtbxADDITIONALINFO2, "Дополнительная информация 2");
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label28.Location = new System.Drawing.Point(6, 110);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(96, 26);
            this.label28.TabIndex = 25;
            this.label28.Text = "Дополнительная \r\nинформация:";
            // 
            // txtbxSERIALNR
            // 
            this.txtbxSERIALNR.Location = new System.Drawing.Point(116, 87);
            this.txtbxSERIALNR.Name = "txtbxSERIALNR";
            this.txtbxSERIALNR.Size = new System.Drawing.Size(171, 20);
            this.txtbxSERIALNR.TabIndex = 24;
            this.toolTipHelp.SetToolTip(this.txtbxSERIALNR, "Номер серии/модели");
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.InitializeDistanceTab();
            this.InitializeSynchroDifferentialOvercurrentTabs();
            this.InitializeMeterTransducerTabs();
            this.InitializeZoneGridAndForm();
        }
    }
}
