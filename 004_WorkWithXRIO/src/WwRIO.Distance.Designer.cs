namespace WorkWithXRIO
{
    partial class WwRIO
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Продолжение InitializeComponent (от label27 до label58): страницы "Дистанционная защита"
        /// и "Пуск по току/напряжению", панели диаграмм, редактор зон и кнопки левой панели.
        /// </summary>
        private void InitializeDistanceTab()
        {
            this.label27.Location = new System.Drawing.Point(6, 90);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(93, 13);
            this.label27.TabIndex = 23;
            this.label27.Text = "Серийный номер:";
            this.toolTipHelp.SetToolTip(this.label27, "Номер серии/модели");
            // 
            // txtbxDEVICE_TYPE
            // 
            this.txtbxDEVICE_TYPE.Location = new System.Drawing.Point(116, 61);
            this.txtbxDEVICE_TYPE.Name = "txtbxDEVICE_TYPE";
            this.txtbxDEVICE_TYPE.Size = new System.Drawing.Size(171, 20);
            this.txtbxDEVICE_TYPE.TabIndex = 22;
            this.toolTipHelp.SetToolTip(this.txtbxDEVICE_TYPE, "Тип устройства");
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 64);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(89, 13);
            this.label25.TabIndex = 21;
            this.label25.Text = "Тип устройства:";
            this.toolTipHelp.SetToolTip(this.label25, "Тип устройства");
            // 
            // txtbxMANUFACTURER
            // 
            this.txtbxMANUFACTURER.Location = new System.Drawing.Point(116, 35);
            this.txtbxMANUFACTURER.Name = "txtbxMANUFACTURER";
            this.txtbxMANUFACTURER.Size = new System.Drawing.Size(171, 20);
            this.txtbxMANUFACTURER.TabIndex = 20;
            this.toolTipHelp.SetToolTip(this.txtbxMANUFACTURER, "Производитель");
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 38);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(85, 13);
            this.label24.TabIndex = 19;
            this.label24.Text = "Производитель:";
            this.toolTipHelp.SetToolTip(this.label24, "Производитель");
            // 
            // txtbxDEVICE_MODEL
            // 
            this.txtbxDEVICE_MODEL.Location = new System.Drawing.Point(116, 9);
            this.txtbxDEVICE_MODEL.Name = "txtbxDEVICE_MODEL";
            this.txtbxDEVICE_MODEL.Size = new System.Drawing.Size(171, 20);
            this.txtbxDEVICE_MODEL.TabIndex = 18;
            this.toolTipHelp.SetToolTip(this.txtbxDEVICE_MODEL, "Модель устройства");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Модель:";
            this.toolTipHelp.SetToolTip(this.label4, "Модель устройства");
            // 
            // Distance
            // 
            this.Distance.Controls.Add(this.tbcntrlDISTANCEBLOCK);
            this.Distance.Location = new System.Drawing.Point(4, 22);
            this.Distance.Name = "Distance";
            this.Distance.Padding = new System.Windows.Forms.Padding(3);
            this.Distance.Size = new System.Drawing.Size(725, 562);
            this.Distance.TabIndex = 0;
            this.Distance.Text = "Дистанционная защита";
            this.toolTipHelp.SetToolTip(this.Distance, "Блок уставок дистанционной защиты");
            this.Distance.UseVisualStyleBackColor = true;
            // 
            // tbcntrlDISTANCEBLOCK
            // 
            this.tbcntrlDISTANCEBLOCK.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcntrlDISTANCEBLOCK.Controls.Add(this.SystemSettings);
            this.tbcntrlDISTANCEBLOCK.Controls.Add(this.ZoneSettings);
            this.tbcntrlDISTANCEBLOCK.Controls.Add(this.tabPage1);
            this.tbcntrlDISTANCEBLOCK.Location = new System.Drawing.Point(3, 3);
            this.tbcntrlDISTANCEBLOCK.Name = "tbcntrlDISTANCEBLOCK";
            this.tbcntrlDISTANCEBLOCK.SelectedIndex = 2;
            this.tbcntrlDISTANCEBLOCK.Size = new System.Drawing.Size(719, 556);
            this.tbcntrlDISTANCEBLOCK.TabIndex = 0;
            this.tbcntrlDISTANCEBLOCK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbcntrlDISTANCEBLOCK_KeyDown);
            // 
            // SystemSettings
            // 
            this.SystemSettings.Controls.Add(this.dbPanel1);
            this.SystemSettings.Controls.Add(this.groupBox4);
            this.SystemSettings.Controls.Add(this.chckbxCALC_RERL_XEXL);
            this.SystemSettings.Controls.Add(this.groupBox2);
            this.SystemSettings.Controls.Add(this.groupBox16);
            this.SystemSettings.Controls.Add(this.groupBox3);
            this.SystemSettings.Controls.Add(this.chckbxIMPCORR);
            this.SystemSettings.Controls.Add(this.chckbxARCRES);
            this.SystemSettings.Controls.Add(this.chckbxIMPPRIM);
            this.SystemSettings.Controls.Add(this.groupBox1);
            this.SystemSettings.Location = new System.Drawing.Point(4, 22);
            this.SystemSettings.Name = "SystemSettings";
            this.SystemSettings.Padding = new System.Windows.Forms.Padding(3);
            this.SystemSettings.Size = new System.Drawing.Size(711, 530);
            this.SystemSettings.TabIndex = 0;
            this.SystemSettings.Text = "Системные параметры";
            this.toolTipHelp.SetToolTip(this.SystemSettings, "Общие уставки дистанционной защиты");
            this.SystemSettings.UseVisualStyleBackColor = true;
            // 
            // dbPanel1
            // 
            this.dbPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dbPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dbPanel1.Controls.Add(this.button2);
            this.dbPanel1.Controls.Add(this.button1);
            this.dbPanel1.Controls.Add(this.MouseLocY1);
            this.dbPanel1.Controls.Add(this.hScrollBar1);
            this.dbPanel1.Controls.Add(this.MouseLocX1);
            this.dbPanel1.Controls.Add(this.label9);
            this.dbPanel1.Controls.Add(this.vScrollBar1);
            this.dbPanel1.Location = new System.Drawing.Point(312, 208);
            this.dbPanel1.Name = "dbPanel1";
            this.dbPanel1.Size = new System.Drawing.Size(393, 316);
            this.dbPanel1.TabIndex = 9;
            this.toolTipHelp.SetToolTip(this.dbPanel1, "Двойной щелчок левой/правой кнопкой мыши - увеличить/уменьшить");
            this.dbPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.dbPanel1_Paint);
            this.dbPanel1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dbPanel1_MouseDoubleClick);
            this.dbPanel1.MouseLeave += new System.EventHandler(this.dbPanel1_MouseLeave);
            this.dbPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dbPanel1_MouseMove);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(32, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(23, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "-";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(23, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "+";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // MouseLocY1
            // 
            this.MouseLocY1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MouseLocY1.Location = new System.Drawing.Point(99, 274);
            this.MouseLocY1.Name = "MouseLocY1";
            this.MouseLocY1.ReadOnly = true;
            this.MouseLocY1.Size = new System.Drawing.Size(55, 20);
            this.MouseLocY1.TabIndex = 4;
            this.MouseLocY1.Text = "0";
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar1.Location = new System.Drawing.Point(0, 297);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(374, 17);
            this.hScrollBar1.TabIndex = 3;
            this.hScrollBar1.Value = 45;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // MouseLocX1
            // 
            this.MouseLocX1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MouseLocX1.Location = new System.Drawing.Point(38, 274);
            this.MouseLocX1.Name = "MouseLocX1";
            this.MouseLocX1.ReadOnly = true;
            this.MouseLocX1.Size = new System.Drawing.Size(55, 20);
            this.MouseLocX1.TabIndex = 2;
            this.MouseLocX1.Text = "0";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 277);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "R, X:";
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar1.Location = new System.Drawing.Point(374, 0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 314);
            this.vScrollBar1.TabIndex = 0;
            this.vScrollBar1.Value = 45;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtbxP52AB);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.txtbxCLOSETIME);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.txtbxTRIPTIME);
            this.groupBox4.Controls.Add(this.label56);
            this.groupBox4.Location = new System.Drawing.Point(312, 107);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(393, 95);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Выключатель";
            // 
            // txtbxP52AB
            // 
            this.txtbxP52AB.Location = new System.Drawing.Point(160, 65);
            this.txtbxP52AB.Name = "txtbxP52AB";
            this.txtbxP52AB.Size = new System.Drawing.Size(100, 20);
            this.txtbxP52AB.TabIndex = 5;
            this.toolTipHelp.SetToolTip(this.txtbxP52AB, "Задержка сигнала блок-контактов 52a/52b");
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 68);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(101, 13);
            this.label22.TabIndex = 4;
            this.label22.Text = "Задержка 52a/52b:";
            // 
            // txtbxCLOSETIME
            // 
            this.txtbxCLOSETIME.Location = new System.Drawing.Point(160, 39);
            this.txtbxCLOSETIME.Name = "txtbxCLOSETIME";
            this.txtbxCLOSETIME.Size = new System.Drawing.Size(100, 20);
            this.txtbxCLOSETIME.TabIndex = 3;
            this.toolTipHelp.SetToolTip(this.txtbxCLOSETIME, "Время включения выключателя");
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 42);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(95, 13);
            this.label23.TabIndex = 2;
            this.label23.Text = "Время включения:";
            // 
            // txtbxTRIPTIME
            // 
            this.txtbxTRIPTIME.Location = new System.Drawing.Point(160, 13);
            this.txtbxTRIPTIME.Name = "txtbxTRIPTIME";
            this.txtbxTRIPTIME.Size = new System.Drawing.Size(100, 20);
            this.txtbxTRIPTIME.TabIndex = 1;
            this.toolTipHelp.SetToolTip(this.txtbxTRIPTIME, "Время отключения выключателя");
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(6, 16);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(101, 13);
            this.label56.TabIndex = 0;
            this.label56.Text = "Время отключения:";
            // 
            // chckbxCALC_RERL_XEXL
            // 
            this.chckbxCALC_RERL_XEXL.AutoSize = true;
            this.chckbxCALC_RERL_XEXL.Location = new System.Drawing.Point(12, 421);
            this.chckbxCALC_RERL_XEXL.Name = "chckbxCALC_RERL_XEXL";
            this.chckbxCALC_RERL_XEXL.Size = new System.Drawing.Size(165, 17);
            this.chckbxCALC_RERL_XEXL.TabIndex = 7;
            this.chckbxCALC_RERL_XEXL.Text = "Вычислять RE/RL и XE/XL";
            this.toolTipHelp.SetToolTip(this.chckbxCALC_RERL_XEXL, "Вычислять RE/RL и XE/XL из коэффициента заземления");
            this.chckbxCALC_RERL_XEXL.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtbxZTOLABS);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.txtbxZTOLREL);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.txtbxTTOLMINUS);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.txtbxTTOLPLUS);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.txtbxTTOLREL);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Location = new System.Drawing.Point(312, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(393, 95);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Допуски";
            // 
            // txtbxZTOLABS
            // 
            this.txtbxZTOLABS.Location = new System.Drawing.Point(290, 39);
            this.txtbxZTOLABS.Name = "txtbxZTOLABS";
            this.txtbxZTOLABS.Size = new System.Drawing.Size(60, 20);
            this.txtbxZTOLABS.TabIndex = 9;
            this.toolTipHelp.SetToolTip(this.txtbxZTOLABS, "Абсолютный допуск для полного сопротивления");
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(196, 42);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(83, 13);
            this.label16.TabIndex = 8;
            this.label16.Text = "Доп. по Z абс.:";
            // 
            // txtbxZTOLREL
            // 
            this.txtbxZTOLREL.Location = new System.Drawing.Point(290, 13);
            this.txtbxZTOLREL.Name = "txtbxZTOLREL";
            this.txtbxZTOLREL.Size = new System.Drawing.Size(60, 20);
            this.txtbxZTOLREL.TabIndex = 7;
            this.toolTipHelp.SetToolTip(this.txtbxZTOLREL, "Относительный допуск по полному сопротивлению");
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(196, 16);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(82, 13);
            this.label15.TabIndex = 6;
            this.label15.Text = "Доп. по Z отн.:";
            // 
            // txtbxTTOLMINUS
            // 
            this.txtbxTTOLMINUS.Location = new System.Drawing.Point(110, 65);
            this.txtbxTTOLMINUS.Name = "txtbxTTOLMINUS";
            this.txtbxTTOLMINUS.Size = new System.Drawing.Size(60, 20);
            this.txtbxTTOLMINUS.TabIndex = 5;
            this.toolTipHelp.SetToolTip(this.txtbxTTOLMINUS, "Допуск по времени в отрицательном направлении");
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 68);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(92, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "Доп. по T абс. - :";
            // 
            // txtbxTTOLPLUS
            // 
            this.txtbxTTOLPLUS.Location = new System.Drawing.Point(110, 39);
            this.txtbxTTOLPLUS.Name = "txtbxTTOLPLUS";
            this.txtbxTTOLPLUS.Size = new System.Drawing.Size(60, 20);
            this.txtbxTTOLPLUS.TabIndex = 3;
            this.toolTipHelp.SetToolTip(this.txtbxTTOLPLUS, "Допуск по времени в положительном направлении");
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 42);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Доп. по T абс. + :";
            // 
            // txtbxTTOLREL
            // 
            this.txtbxTTOLREL.Location = new System.Drawing.Point(110, 13);
            this.txtbxTTOLREL.Name = "txtbxTTOLREL";
            this.txtbxTTOLREL.Size = new System.Drawing.Size(60, 20);
            this.txtbxTTOLREL.TabIndex = 1;
            this.toolTipHelp.SetToolTip(this.txtbxTTOLREL, "Относительный допуск по времени");
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Доп. по T отн.:";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.txtbxKMZMXZ0MZ1);
            this.groupBox16.Controls.Add(this.label53);
            this.groupBox16.Controls.Add(this.txtbxKMZMRZ0MZ1);
            this.groupBox16.Controls.Add(this.label54);
            this.groupBox16.Controls.Add(this.cmbbxMCF_MODE);
            this.groupBox16.Controls.Add(this.label55);
            this.groupBox16.Location = new System.Drawing.Point(6, 243);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(300, 100);
            this.groupBox16.TabIndex = 5;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Взаимная индукция";
            // 
            // txtbxKMZMXZ0MZ1
            // 
            this.txtbxKMZMXZ0MZ1.Location = new System.Drawing.Point(150, 67);
            this.txtbxKMZMXZ0MZ1.Name = "txtbxKMZMXZ0MZ1";
            this.txtbxKMZMXZ0MZ1.Size = new System.Drawing.Size(140, 20);
            this.txtbxKMZMXZ0MZ1.TabIndex = 5;
            this.toolTipHelp.SetToolTip(this.txtbxKMZMXZ0MZ1, "Угол коэффициента взаимной индукции");
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(6, 70);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(29, 13);
            this.label53.TabIndex = 4;
            this.label53.Text = "Угол:";
            // 
            // txtbxKMZMRZ0MZ1
            // 
            this.txtbxKMZMRZ0MZ1.Location = new System.Drawing.Point(150, 41);
            this.txtbxKMZMRZ0MZ1.Name = "txtbxKMZMRZ0MZ1";
            this.txtbxKMZMRZ0MZ1.Size = new System.Drawing.Size(140, 20);
            this.txtbxKMZMRZ0MZ1.TabIndex = 3;
            this.toolTipHelp.SetToolTip(this.txtbxKMZMRZ0MZ1, "Амплитуда коэффициента взаимной индукции");
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(6, 44);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(57, 13);
            this.label54.TabIndex = 2;
            this.label54.Text = "Амплитуда:";
            // 
            // cmbbxMCF_MODE
            // 
            this.cmbbxMCF_MODE.FormattingEnabled = true;
            this.cmbbxMCF_MODE.Items.AddRange(new object[] {
            "KM",
            "Z0MZ1"});
            this.cmbbxMCF_MODE.Location = new System.Drawing.Point(150, 13);
            this.cmbbxMCF_MODE.Name = "cmbbxMCF_MODE";
            this.cmbbxMCF_MODE.Size = new System.Drawing.Size(140, 21);
            this.cmbbxMCF_MODE.TabIndex = 1;
            this.toolTipHelp.SetToolTip(this.cmbbxMCF_MODE, "Способ задания коэффициента взаимной индукции");
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(6, 16);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(34, 13);
            this.label55.TabIndex = 0;
            this.label55.Text = "Режим:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtbxKLZNXZ0Z1);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.txtbxKLZNRZ0Z1);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.cmbbxGFR_MODE);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Location = new System.Drawing.Point(6, 137);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(300, 100);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Коэффициент заземления";
            // 
            // txtbxKLZNXZ0Z1
            // 
            this.txtbxKLZNXZ0Z1.Location = new System.Drawing.Point(150, 67);
            this.txtbxKLZNXZ0Z1.Name = "txtbxKLZNXZ0Z1";
            this.txtbxKLZNXZ0Z1.Size = new System.Drawing.Size(140, 20);
            this.txtbxKLZNXZ0Z1.TabIndex = 5;
            this.toolTipHelp.SetToolTip(this.txtbxKLZNXZ0Z1, "Угол коэффициента заземления");
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 70);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 13);
            this.label19.TabIndex = 4;
            this.label19.Text = "Угол:";
            // 
            // txtbxKLZNRZ0Z1
            // 
            this.txtbxKLZNRZ0Z1.Location = new System.Drawing.Point(150, 41);
            this.txtbxKLZNRZ0Z1.Name = "txtbxKLZNRZ0Z1";
            this.txtbxKLZNRZ0Z1.Size = new System.Drawing.Size(140, 20);
            this.txtbxKLZNRZ0Z1.TabIndex = 3;
            this.toolTipHelp.SetToolTip(this.txtbxKLZNRZ0Z1, "Амплитуда коэффициента заземления");
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 44);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(57, 13);
            this.label18.TabIndex = 2;
            this.label18.Text = "Амплитуда:";
            // 
            // cmbbxGFR_MODE
            // 
            this.cmbbxGFR_MODE.FormattingEnabled = true;
            this.cmbbxGFR_MODE.Items.AddRange(new object[] {
            "KL",
            "RERL_XEXL",
            "Z0Z1"});
            this.cmbbxGFR_MODE.Location = new System.Drawing.Point(150, 13);
            this.cmbbxGFR_MODE.Name = "cmbbxGFR_MODE";
            this.cmbbxGFR_MODE.Size = new System.Drawing.Size(140, 21);
            this.cmbbxGFR_MODE.TabIndex = 1;
            this.toolTipHelp.SetToolTip(this.cmbbxGFR_MODE, "Способ задания коэффициента заземления");
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(34, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Режим:";
            // 
            // chckbxIMPCORR
            // 
            this.chckbxIMPCORR.AutoSize = true;
            this.chckbxIMPCORR.Location = new System.Drawing.Point(12, 375);
            this.chckbxIMPCORR.Name = "chckbxIMPCORR";
            this.chckbxIMPCORR.Size = new System.Drawing.Size(160, 17);
            this.chckbxIMPCORR.TabIndex = 3;
            this.chckbxIMPCORR.Text = "Коррекция сопротивлений";
            this.toolTipHelp.SetToolTip(this.chckbxIMPCORR, "Коррекция полного сопротивления");
            this.chckbxIMPCORR.UseVisualStyleBackColor = true;
            // 
            // chckbxARCRES
            // 
            this.chckbxARCRES.AutoSize = true;
            this.chckbxARCRES.Location = new System.Drawing.Point(12, 398);
            this.chckbxARCRES.Name = "chckbxARCRES";
            this.chckbxARCRES.Size = new System.Drawing.Size(187, 17);
            this.chckbxARCRES.TabIndex = 2;
            this.chckbxARCRES.Text = "Учитывать сопротивление дуги";
            this.toolTipHelp.SetToolTip(this.chckbxARCRES, "Учитывать сопротивление дуги");
            this.chckbxARCRES.UseVisualStyleBackColor = true;
            // 
            // chckbxIMPPRIM
            // 
            this.chckbxIMPPRIM.AutoSize = true;
            this.chckbxIMPPRIM.Location = new System.Drawing.Point(12, 352);
            this.chckbxIMPPRIM.Name = "chckbxIMPPRIM";
            this.chckbxIMPPRIM.Size = new System.Drawing.Size(200, 17);
            this.chckbxIMPPRIM.TabIndex = 1;
            this.chckbxIMPPRIM.Text = "Сопротивления в первичных величинах";
            this.toolTipHelp.SetToolTip(this.chckbxIMPPRIM, "Уставки сопротивлений заданы в первичных величинах");
            this.chckbxIMPPRIM.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtbxLINELENGTH);
            this.groupBox1.Controls.Add(this.label45);
            this.groupBox1.Controls.Add(this.cmbbxCTStartpoint);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.cmbbxPTConnection);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtbxLINEANGLE);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 125);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Защищаемый объект";
            // 
            // txtbxLINELENGTH
            // 
            this.txtbxLINELENGTH.Location = new System.Drawing.Point(150, 93);
            this.txtbxLINELENGTH.Name = "txtbxLINELENGTH";
            this.txtbxLINELENGTH.Size = new System.Drawing.Size(140, 20);
            this.txtbxLINELENGTH.TabIndex = 7;
            this.toolTipHelp.SetToolTip(this.txtbxLINELENGTH, "Длина линии");
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 96);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(68, 13);
            this.label45.TabIndex = 6;
            this.label45.Text = "Длина линии:";
            this.toolTipHelp.SetToolTip(this.label45, "Длина линии");
            // 
            // cmbbxCTStartpoint
            // 
            this.cmbbxCTStartpoint.FormattingEnabled = true;
            this.cmbbxCTStartpoint.Items.AddRange(new object[] {
            "LINE",
            "BUS"});
            this.cmbbxCTStartpoint.Location = new System.Drawing.Point(150, 66);
            this.cmbbxCTStartpoint.Name = "cmbbxCTStartpoint";
            this.cmbbxCTStartpoint.Size = new System.Drawing.Size(140, 21);
            this.cmbbxCTStartpoint.TabIndex = 5;
            this.toolTipHelp.SetToolTip(this.cmbbxCTStartpoint, "Заземление нейтрали звезды трансформатора тока");
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 69);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(108, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Нейтраль звезды ТТ:";
            this.toolTipHelp.SetToolTip(this.label11, "Заземление нейтрали звезды трансформатора тока");
            // 
            // cmbbxPTConnection
            // 
            this.cmbbxPTConnection.FormattingEnabled = true;
            this.cmbbxPTConnection.Items.AddRange(new object[] {
            "LINE",
            "BUS"});
            this.cmbbxPTConnection.Location = new System.Drawing.Point(150, 39);
            this.cmbbxPTConnection.Name = "cmbbxPTConnection";
            this.cmbbxPTConnection.Size = new System.Drawing.Size(140, 21);
            this.cmbbxPTConnection.TabIndex = 3;
            this.toolTipHelp.SetToolTip(this.cmbbxPTConnection, "Подсоединение трансформатора напряжения");
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 42);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(97, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Подсоединение ТН:";
            this.toolTipHelp.SetToolTip(this.label10, "Подсоединение трансформатора напряжения");
            // 
            // txtbxLINEANGLE
            // 
            this.txtbxLINEANGLE.Location = new System.Drawing.Point(150, 13);
            this.txtbxLINEANGLE.Name = "txtbxLINEANGLE";
            this.txtbxLINEANGLE.Size = new System.Drawing.Size(140, 20);
            this.txtbxLINEANGLE.TabIndex = 1;
            this.toolTipHelp.SetToolTip(this.txtbxLINEANGLE, "Угол полного сопротивления линии");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Угол линии:";
            this.toolTipHelp.SetToolTip(this.label5, "Угол полного сопротивления линии");
            // 
            // ZoneSettings
            // 
            this.ZoneSettings.Controls.Add(this.groupBox32);
            this.ZoneSettings.Location = new System.Drawing.Point(4, 22);
            this.ZoneSettings.Name = "ZoneSettings";
            this.ZoneSettings.Padding = new System.Windows.Forms.Padding(3);
            this.ZoneSettings.Size = new System.Drawing.Size(711, 530);
            this.ZoneSettings.TabIndex = 1;
            this.ZoneSettings.Text = "Параметры зон";
            this.toolTipHelp.SetToolTip(this.ZoneSettings, "Характеристики срабатывания зон");
            this.ZoneSettings.UseVisualStyleBackColor = true;
            // 
            // groupBox32
            // 
            this.groupBox32.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox32.Controls.Add(this.dbPanel3);
            this.groupBox32.Controls.Add(this.btnUnlockdbPanel2);
            this.groupBox32.Controls.Add(this.groupBox14);
            this.groupBox32.Location = new System.Drawing.Point(6, 6);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(699, 518);
            this.groupBox32.TabIndex = 0;
            this.groupBox32.TabStop = false;
            this.groupBox32.Text = "Характеристики срабатывания зон";
            // 
            // dbPanel3
            // 
            this.dbPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dbPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dbPanel3.Controls.Add(this.button5);
            this.dbPanel3.Controls.Add(this.button6);
            this.dbPanel3.Controls.Add(this.label158);
            this.dbPanel3.Controls.Add(this.cmbbxdbPaint3Zones);
            this.dbPanel3.Controls.Add(this.label157);
            this.dbPanel3.Controls.Add(this.MouseLocY3);
            this.dbPanel3.Controls.Add(this.MouseLocX3);
            this.dbPanel3.Controls.Add(this.vScrollBar3);
            this.dbPanel3.Controls.Add(this.hScrollBar3);
            this.dbPanel3.Location = new System.Drawing.Point(6, 19);
            this.dbPanel3.Name = "dbPanel3";
            this.dbPanel3.Size = new System.Drawing.Size(687, 464);
            this.dbPanel3.TabIndex = 0;
            this.toolTipHelp.SetToolTip(this.dbPanel3, "Двойной щелчок левой/правой кнопкой мыши - увеличить/уменьшить");
            this.dbPanel3.Visible = false;
            this.dbPanel3.Paint += new System.Windows.Forms.PaintEventHandler(this.dbPanel3_Paint);
            this.dbPanel3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dbPanel3_MouseDoubleClick);
            this.dbPanel3.MouseLeave += new System.EventHandler(this.dbPanel3_MouseLeave);
            this.dbPanel3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dbPanel3_MouseMove);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(3, 3);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(23, 23);
            this.button5.TabIndex = 8;
            this.button5.Text = "+";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(32, 3);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(23, 23);
            this.button6.TabIndex = 7;
            this.button6.Text = "-";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Location = new System.Drawing.Point(64, 8);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(29, 13);
            this.label158.TabIndex = 6;
            this.label158.Text = "Зона:";
            // 
            // cmbbxdbPaint3Zones
            // 
            this.cmbbxdbPaint3Zones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbbxdbPaint3Zones.FormattingEnabled = true;
            this.cmbbxdbPaint3Zones.Location = new System.Drawing.Point(104, 4);
            this.cmbbxdbPaint3Zones.Name = "cmbbxdbPaint3Zones";
            this.cmbbxdbPaint3Zones.Size = new System.Drawing.Size(200, 21);
            this.cmbbxdbPaint3Zones.TabIndex = 5;
            this.toolTipHelp.SetToolTip(this.cmbbxdbPaint3Zones, "Зона, выделяемая на диаграмме");
            this.cmbbxdbPaint3Zones.SelectedIndexChanged += new System.EventHandler(this.cmbbxdbPaint3Zones_SelectedIndexChanged);
            // 
            // label157
            // 
            this.label157.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.label157.AutoSize = true;
            this.label157.Location = new System.Drawing.Point(3, 425);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(29, 13);
            this.label157.TabIndex = 4;
            this.label157.Text = "R, X:";
            // 
            // MouseLocY3
            // 
            this.MouseLocY3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.MouseLocY3.Location = new System.Drawing.Point(99, 422);
            this.MouseLocY3.Name = "MouseLocY3";
            this.MouseLocY3.ReadOnly = true;
            this.MouseLocY3.Size = new System.Drawing.Size(55, 20);
            this.MouseLocY3.TabIndex = 3;
            this.MouseLocY3.Text = "0";
            // 
            // MouseLocX3
            // 
            this.MouseLocX3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.MouseLocX3.Location = new System.Drawing.Point(38, 422);
            this.MouseLocX3.Name = "MouseLocX3";
            this.MouseLocX3.ReadOnly = true;
            this.MouseLocX3.Size = new System.Drawing.Size(55, 20);
            this.MouseLocX3.TabIndex = 2;
            this.MouseLocX3.Text = "0";
            // 
            // vScrollBar3
            // 
            this.vScrollBar3.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar3.Location = new System.Drawing.Point(668, 0);
            this.vScrollBar3.Name = "vScrollBar3";
            this.vScrollBar3.Size = new System.Drawing.Size(17, 445);
            this.vScrollBar3.TabIndex = 1;
            this.vScrollBar3.Value = 45;
            this.vScrollBar3.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar3_Scroll);
            // 
            // hScrollBar3
            // 
            this.hScrollBar3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar3.Location = new System.Drawing.Point(0, 445);
            this.hScrollBar3.Name = "hScrollBar3";
            this.hScrollBar3.Size = new System.Drawing.Size(685, 17);
            this.hScrollBar3.TabIndex = 0;
            this.hScrollBar3.Value = 45;
            this.hScrollBar3.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar3_Scroll);
            // 
            // btnUnlockdbPanel2
            // 
            this.btnUnlockdbPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnUnlockdbPanel2.Location = new System.Drawing.Point(6, 489);
            this.btnUnlockdbPanel2.Name = "btnUnlockdbPanel2";
            this.btnUnlockdbPanel2.Size = new System.Drawing.Size(220, 23);
            this.btnUnlockdbPanel2.TabIndex = 1;
            this.btnUnlockdbPanel2.Text = "Открыть в отдельном окне";
            this.toolTipHelp.SetToolTip(this.btnUnlockdbPanel2, "Открыть диаграмму в отдельном окне (клавиша U)");
            this.btnUnlockdbPanel2.UseVisualStyleBackColor = true;
            this.btnUnlockdbPanel2.Click += new System.EventHandler(this.UnlockDbPanel2_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox14.Controls.Add(this.dbPanel2);
            this.groupBox14.Location = new System.Drawing.Point(6, 19);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(687, 464);
            this.groupBox14.TabIndex = 2;
            this.groupBox14.TabStop = false;
            // 
            // dbPanel2
            // 
            this.dbPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dbPanel2.Controls.Add(this.button3);
            this.dbPanel2.Controls.Add(this.button4);
            this.dbPanel2.Controls.Add(this.hScrollBar2);
            this.dbPanel2.Controls.Add(this.vScrollBar2);
            this.dbPanel2.Controls.Add(this.MouseLocY2);
            this.dbPanel2.Controls.Add(this.label1);
            this.dbPanel2.Controls.Add(this.MouseLocX2);
            this.dbPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbPanel2.Location = new System.Drawing.Point(3, 16);
            this.dbPanel2.Name = "dbPanel2";
            this.dbPanel2.Size = new System.Drawing.Size(681, 445);
            this.dbPanel2.TabIndex = 0;
            this.toolTipHelp.SetToolTip(this.dbPanel2, "Двойной щелчок левой/правой кнопкой мыши - увеличить/уменьшить");
            this.dbPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.dbPanel2_Paint);
            this.dbPanel2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dbPanel2_MouseDoubleClick);
            this.dbPanel2.MouseLeave += new System.EventHandler(this.dbPanel2_MouseLeave);
            this.dbPanel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dbPanel2_MouseMove);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(3, 3);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(23, 23);
            this.button3.TabIndex = 6;
            this.button3.Text = "+";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(32, 3);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(23, 23);
            this.button4.TabIndex = 5;
            this.button4.Text = "-";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // hScrollBar2
            // 
            this.hScrollBar2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar2.Location = new System.Drawing.Point(0, 426);
            this.hScrollBar2.Name = "hScrollBar2";
            this.hScrollBar2.Size = new System.Drawing.Size(662, 17);
            this.hScrollBar2.TabIndex = 4;
            this.hScrollBar2.Value = 45;
            this.hScrollBar2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar2_Scroll);
            // 
            // vScrollBar2
            // 
            this.vScrollBar2.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar2.Location = new System.Drawing.Point(662, 0);
            this.vScrollBar2.Name = "vScrollBar2";
            this.vScrollBar2.Size = new System.Drawing.Size(17, 443);
            this.vScrollBar2.TabIndex = 3;
            this.vScrollBar2.Value = 45;
            this.vScrollBar2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar2_Scroll);
            // 
            // MouseLocY2
            // 
            this.MouseLocY2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.MouseLocY2.Location = new System.Drawing.Point(99, 403);
            this.MouseLocY2.Name = "MouseLocY2";
            this.MouseLocY2.ReadOnly = true;
            this.MouseLocY2.Size = new System.Drawing.Size(55, 20);
            this.MouseLocY2.TabIndex = 2;
            this.MouseLocY2.Text = "0";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 406);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "R, X:";
            // 
            // MouseLocX2
            // 
            this.MouseLocX2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.MouseLocX2.Location = new System.Drawing.Point(38, 403);
            this.MouseLocX2.Name = "MouseLocX2";
            this.MouseLocX2.ReadOnly = true;
            this.MouseLocX2.Size = new System.Drawing.Size(55, 20);
            this.MouseLocX2.TabIndex = 0;
            this.MouseLocX2.Text = "0";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox42);
            this.tabPage1.Controls.Add(this.groupBox41);
            this.tabPage1.Controls.Add(this.groupBox40);
            this.tabPage1.Controls.Add(this.groupBox39);
            this.tabPage1.Controls.Add(this.groupBox38);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(711, 530);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Редактор зон";
            this.toolTipHelp.SetToolTip(this.tabPage1, "Редактирование зон срабатывания");
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox42
            // 
            this.groupBox42.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox42.Controls.Add(this.OptimizeZoom);
            this.groupBox42.Controls.Add(this.ZoomPanel);
            this.groupBox42.Controls.Add(this.ZoomUp);
            this.groupBox42.Controls.Add(this.ZoomDown);
            this.groupBox42.Location = new System.Drawing.Point(555, 396);
            this.groupBox42.Name = "groupBox42";
            this.groupBox42.Size = new System.Drawing.Size(150, 128);
            this.groupBox42.TabIndex = 4;
            this.groupBox42.TabStop = false;
            this.groupBox42.Text = "Масштаб";
            // 
            // OptimizeZoom
            // 
            this.OptimizeZoom.Location = new System.Drawing.Point(6, 100);
            this.OptimizeZoom.Name = "OptimizeZoom";
            this.OptimizeZoom.Size = new System.Drawing.Size(138, 23);
            this.OptimizeZoom.TabIndex = 3;
            this.OptimizeZoom.Text = "Оптимальный";
            this.OptimizeZoom.UseVisualStyleBackColor = true;
            // 
            // ZoomPanel
            // 
            this.ZoomPanel.Location = new System.Drawing.Point(6, 73);
            this.ZoomPanel.Name = "ZoomPanel";
            this.ZoomPanel.Size = new System.Drawing.Size(138, 23);
            this.ZoomPanel.TabIndex = 2;
            this.ZoomPanel.Text = "Выделить область";
            this.ZoomPanel.UseVisualStyleBackColor = true;
            // 
            // ZoomUp
            // 
            this.ZoomUp.Location = new System.Drawing.Point(6, 19);
            this.ZoomUp.Name = "ZoomUp";
            this.ZoomUp.Size = new System.Drawing.Size(138, 23);
            this.ZoomUp.TabIndex = 0;
            this.ZoomUp.Text = "Увеличить";
            this.ZoomUp.UseVisualStyleBackColor = true;
            // 
            // ZoomDown
            // 
            this.ZoomDown.Location = new System.Drawing.Point(6, 46);
            this.ZoomDown.Name = "ZoomDown";
            this.ZoomDown.Size = new System.Drawing.Size(138, 23);
            this.ZoomDown.TabIndex = 1;
            this.ZoomDown.Text = "Уменьшить";
            this.ZoomDown.UseVisualStyleBackColor = true;
            // 
            // groupBox41
            // 
            this.groupBox41.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox41.Controls.Add(this.Data2ProgramProverki);
            this.groupBox41.Controls.Add(this.AddToXrio);
            this.groupBox41.Controls.Add(this.SaveToFile);
            this.groupBox41.Location = new System.Drawing.Point(555, 289);
            this.groupBox41.Name = "groupBox41";
            this.groupBox41.Size = new System.Drawing.Size(150, 101);
            this.groupBox41.TabIndex = 3;
            this.groupBox41.TabStop = false;
            this.groupBox41.Text = "Сохранение";
            // 
            // Data2ProgramProverki
            // 
            this.Data2ProgramProverki.Location = new System.Drawing.Point(6, 73);
            this.Data2ProgramProverki.Name = "Data2ProgramProverki";
            this.Data2ProgramProverki.Size = new System.Drawing.Size(138, 23);
            this.Data2ProgramProverki.TabIndex = 2;
            this.Data2ProgramProverki.Text = "В программу проверки";
            this.Data2ProgramProverki.UseVisualStyleBackColor = true;
            this.Data2ProgramProverki.Click += new System.EventHandler(this.Data2ProgramProverki_Click);
            // 
            // AddToXrio
            // 
            this.AddToXrio.Location = new System.Drawing.Point(6, 46);
            this.AddToXrio.Name = "AddToXrio";
            this.AddToXrio.Size = new System.Drawing.Size(138, 23);
            this.AddToXrio.TabIndex = 1;
            this.AddToXrio.Text = "Добавить в XRIO";
            this.toolTipHelp.SetToolTip(this.AddToXrio, "Добавить зоны в открытый файл XRIO");
            this.AddToXrio.UseVisualStyleBackColor = true;
            this.AddToXrio.Click += new System.EventHandler(this.AddToXrio_Click);
            // 
            // SaveToFile
            // 
            this.SaveToFile.Location = new System.Drawing.Point(6, 19);
            this.SaveToFile.Name = "SaveToFile";
            this.SaveToFile.Size = new System.Drawing.Size(138, 23);
            this.SaveToFile.TabIndex = 0;
            this.SaveToFile.Text = "Сохранить в файл";
            this.SaveToFile.UseVisualStyleBackColor = true;
            // 
            // groupBox40
            // 
            this.groupBox40.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox40.Controls.Add(this.EditStupen);
            this.groupBox40.Controls.Add(this.DeleteStupen);
            this.groupBox40.Controls.Add(this.CreateStupen);
            this.groupBox40.Location = new System.Drawing.Point(555, 182);
            this.groupBox40.Name = "groupBox40";
            this.groupBox40.Size = new System.Drawing.Size(150, 101);
            this.groupBox40.TabIndex = 2;
            this.groupBox40.TabStop = false;
            this.groupBox40.Text = "Ступени";
            // 
            // EditStupen
            // 
            this.EditStupen.Location = new System.Drawing.Point(6, 46);
            this.EditStupen.Name = "EditStupen";
            this.EditStupen.Size = new System.Drawing.Size(138, 23);
            this.EditStupen.TabIndex = 1;
            this.EditStupen.Text = "Изменить";
            this.EditStupen.UseVisualStyleBackColor = true;
            // 
            // DeleteStupen
            // 
            this.DeleteStupen.Location = new System.Drawing.Point(6, 73);
            this.DeleteStupen.Name = "DeleteStupen";
            this.DeleteStupen.Size = new System.Drawing.Size(138, 23);
            this.DeleteStupen.TabIndex = 2;
            this.DeleteStupen.Text = "Удалить";
            this.DeleteStupen.UseVisualStyleBackColor = true;
            // 
            // CreateStupen
            // 
            this.CreateStupen.Location = new System.Drawing.Point(6, 19);
            this.CreateStupen.Name = "CreateStupen";
            this.CreateStupen.Size = new System.Drawing.Size(138, 23);
            this.CreateStupen.TabIndex = 0;
            this.CreateStupen.Text = "Создать";
            this.CreateStupen.UseVisualStyleBackColor = true;
            // 
            // groupBox39
            // 
            this.groupBox39.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox39.Controls.Add(this.panel2);
            this.groupBox39.Location = new System.Drawing.Point(6, 182);
            this.groupBox39.Name = "groupBox39";
            this.groupBox39.Size = new System.Drawing.Size(543, 342);
            this.groupBox39.TabIndex = 1;
            this.groupBox39.TabStop = false;
            this.groupBox39.Text = "Характеристика срабатывания";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.GraphicZones);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(537, 323);
            this.panel2.TabIndex = 0;
            // 
            // GraphicZones
            // 
            this.GraphicZones.BackColor = System.Drawing.Color.White;
            this.GraphicZones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GraphicZones.Location = new System.Drawing.Point(0, 0);
            this.GraphicZones.Name = "GraphicZones";
            this.GraphicZones.Size = new System.Drawing.Size(537, 323);
            this.GraphicZones.TabIndex = 0;
            this.GraphicZones.Paint += new System.Windows.Forms.PaintEventHandler(this.GraphicZones_Paint);
            // 
            // groupBox38
            // 
            this.groupBox38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox38.Controls.Add(this.dataGridViewZoneParameters);
            this.groupBox38.Location = new System.Drawing.Point(6, 6);
            this.groupBox38.Name = "groupBox38";
            this.groupBox38.Size = new System.Drawing.Size(699, 170);
            this.groupBox38.TabIndex = 0;
            this.groupBox38.TabStop = false;
            this.groupBox38.Text = "Зоны";
            // 
            // dataGridViewZoneParameters
            // 
            this.dataGridViewZoneParameters.AllowUserToAddRows = false;
            this.dataGridViewZoneParameters.AllowUserToDeleteRows = false;
            this.dataGridViewZoneParameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewZoneParameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column11,
            this.Column9,
            this.Column10,
            this.Column12,
            this.Column13,
            this.Column8,
            this.id});
            this.dataGridViewZoneParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewZoneParameters.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewZoneParameters.Name = "dataGridViewZoneParameters";
            this.dataGridViewZoneParameters.RowHeadersWidth = 18;
            this.dataGridViewZoneParameters.Size = new System.Drawing.Size(693, 151);
            this.dataGridViewZoneParameters.TabIndex = 0;
            this.toolTipHelp.SetToolTip(this.dataGridViewZoneParameters, "Параметры зон");
            this.dataGridViewZoneParameters.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewZoneParameters_CellContentClick);
            this.dataGridViewZoneParameters.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewZoneParameters_KeyDown);
            // 
            // elementHost1
            // 
            this.elementHost1.Location = new System.Drawing.Point(45, 444);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(43, 35);
            this.elementHost1.TabIndex = 57;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Visible = false;
            this.elementHost1.Child = this.wpfGeometry1;
            // 
            // Reset
            // 
            this.Reset.Enabled = false;
            this.Reset.Location = new System.Drawing.Point(45, 283);
            this.Reset.Name = "Reset";
            this.Reset.Size = new System.Drawing.Size(75, 23);
            this.Reset.TabIndex = 58;
            this.Reset.Text = "Сброс";
            this.Reset.UseVisualStyleBackColor = true;
            this.Reset.Click += new System.EventHandler(this.Reset_Click);
            // 
            // PaintBtn
            // 
            this.PaintBtn.Location = new System.Drawing.Point(45, 254);
            this.PaintBtn.Name = "PaintBtn";
            this.PaintBtn.Size = new System.Drawing.Size(75, 23);
            this.PaintBtn.TabIndex = 59;
            this.PaintBtn.Text = "Отрисовать";
            this.PaintBtn.UseVisualStyleBackColor = true;
            this.PaintBtn.Click += new System.EventHandler(this.PaintBtn_Click);
            // 
            // toolTipHelp
            // 
            this.toolTipHelp.AutoPopDelay = 10000;
            this.toolTipHelp.InitialDelay = 500;
            this.toolTipHelp.ReshowDelay = 100;
            // 
            // dataZoneSettings
            // 
            this.dataZoneSettings.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataZoneSettings_DataError);
            this.dataZoneSettings.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataZoneSettings_RowEnter);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlMain.Controls.Add(this.Distance);
            this.tabControlMain.Controls.Add(this.Device);
            this.tabControlMain.Controls.Add(this.Differential);
            this.tabControlMain.Controls.Add(this.VIstarting);
            this.tabControlMain.Controls.Add(this.Overcurrent);
            this.tabControlMain.Controls.Add(this.Meter);
            this.tabControlMain.Controls.Add(this.Synhro);
            this.tabControlMain.Controls.Add(this.Transducer);
            this.tabControlMain.Location = new System.Drawing.Point(3, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(733, 588);
            this.tabControlMain.TabIndex = 0;
            // 
            // VIstarting
            // 
            this.VIstarting.Controls.Add(this.groupBox35);
            this.VIstarting.Controls.Add(this.groupBox34);
            this.VIstarting.Controls.Add(this.groupBox11);
            this.VIstarting.Location = new System.Drawing.Point(4, 22);
            this.VIstarting.Name = "VIstarting";
            this.VIstarting.Size = new System.Drawing.Size(725, 562);
            this.VIstarting.TabIndex = 3;
            this.VIstarting.Text = "Пуск по току/напряжению";
            this.VIstarting.UseVisualStyleBackColor = true;
            // 
            // groupBox35
            // 
            this.groupBox35.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left));
            this.groupBox35.Location = new System.Drawing.Point(6, 256);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Size = new System.Drawing.Size(619, 300);
            this.groupBox35.TabIndex = 2;
            this.groupBox35.TabStop = false;
            // 
            // groupBox34
            // 
            this.groupBox34.Location = new System.Drawing.Point(331, 6);
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.Size = new System.Drawing.Size(294, 244);
            this.groupBox34.TabIndex = 1;
            this.groupBox34.TabStop = false;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.groupBox12);
            this.groupBox11.Controls.Add(this.txtbxVTOL);
            this.groupBox11.Controls.Add(this.label48);
            this.groupBox11.Controls.Add(this.txtbxITOL);
            this.groupBox11.Controls.Add(this.label49);
            this.groupBox11.Location = new System.Drawing.Point(6, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(319, 244);
            this.groupBox11.TabIndex = 0;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Пуск по току/напряжению";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label59);
            this.groupBox12.Controls.Add(this.txtbxVLLIGG);
            this.groupBox12.Controls.Add(this.txtbxVLLIG);
            this.groupBox12.Controls.Add(this.label60);
            this.groupBox12.Controls.Add(this.label57);
            this.groupBox12.Controls.Add(this.txtbxVLNIGG);
            this.groupBox12.Controls.Add(this.txtbxVLNIG);
            this.groupBox12.Controls.Add(this.label58);
            this.groupBox12.Controls.Add(this.label47);
            this.groupBox12.Controls.Add(this.txtbxIGG);
            this.groupBox12.Controls.Add(this.txtbxIG);
            this.groupBox12.Controls.Add(this.label46);
            this.groupBox12.Location = new System.Drawing.Point(6, 62);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(307, 176);
            this.groupBox12.TabIndex = 4;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Уставки пуска";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(6, 150);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(165, 13);
            this.label59.TabIndex = 14;
            this.label59.Text = "Напр. к I>> для межфазных КЗ:";
            // 
            // txtbxVLLIGG
            // 
            this.txtbxVLLIGG.Location = new System.Drawing.Point(175, 147);
            this.txtbxVLLIGG.Name = "txtbxVLLIGG";
            this.txtbxVLLIGG.Size = new System.Drawing.Size(96, 20);
            this.txtbxVLLIGG.TabIndex = 15;
            // 
            // txtbxVLLIG
            // 
            this.txtbxVLLIG.Location = new System.Drawing.Point(175, 120);
            this.txtbxVLLIG.Name = "txtbxVLLIG";
            this.txtbxVLLIG.Size = new System.Drawing.Size(96, 20);
            this.txtbxVLLIG.TabIndex = 13;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(6, 123);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(159, 13);
            this.label60.TabIndex = 12;
            this.label60.Text = "Напр. к I> для межфазных КЗ:";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(6, 69);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(165, 13);
            this.label57.TabIndex = 8;
            this.label57.Text = "Напр. к I> для однофазных КЗ:";
            // 
            // txtbxVLNIGG
            // 
            this.txtbxVLNIGG.Location = new System.Drawing.Point(175, 93);
            this.txtbxVLNIGG.Name = "txtbxVLNIGG";
            this.txtbxVLNIGG.Size = new System.Drawing.Size(96, 20);
            this.txtbxVLNIGG.TabIndex = 11;
            // 
            // txtbxVLNIG
            // 
            this.txtbxVLNIG.Location = new System.Drawing.Point(175, 66);
            this.txtbxVLNIG.Name = "txtbxVLNIG";
            this.txtbxVLNIG.Size = new System.Drawing.Size(96, 20);
            this.txtbxVLNIG.TabIndex = 9;
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(6, 96);
        }

        private System.Windows.Forms.OpenFileDialog openFileRIO;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem файлToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem открытьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сохранитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сохранитьКакToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem выходToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem помощьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem включитьПодсказкиToolStripMenuItem;
        private System.Windows.Forms.TreeView RIODataTree;
        private System.Windows.Forms.TabPage Device;
        private System.Windows.Forms.GroupBox groupBox30;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox txtbxOVERLOADSUPTIME;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txtbxDEGLITCHTIME;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtbxDEBOUNCETIME;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox txtbxIMAX;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtbxVMAX_LL;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox txtbxININOM;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtbxVLNVN;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox txtbxBAYADDRESS;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtbxBAY;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtbxPROTECTED_OBJECT_NAME;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txtbxSUBSTATIONADDRESS;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtbxDEVICEADDRESS;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtbxSUBSTATION;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox grpbxNomValues;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtbxINOM;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtbxIPRIM;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtbxVNOM;
        private System.Windows.Forms.RadioButton rbtn3;
        private System.Windows.Forms.RadioButton rbtn2;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtbxFNOM;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtbxVPRIM_LL;
        private System.Windows.Forms.GroupBox grpbxDevice;
        private System.Windows.Forms.TextBox txtbxADDITIONALINFO2;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtbxSERIALNR;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtbxDEVICE_TYPE;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtbxMANUFACTURER;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtbxDEVICE_MODEL;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage Distance;
        private System.Windows.Forms.TabControl tbcntrlDISTANCEBLOCK;
        private System.Windows.Forms.TabPage SystemSettings;
        private VectorControl.DbPanel dbPanel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox MouseLocY1;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.TextBox MouseLocX1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtbxP52AB;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtbxCLOSETIME;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtbxTRIPTIME;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.CheckBox chckbxCALC_RERL_XEXL;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtbxZTOLABS;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtbxZTOLREL;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtbxTTOLMINUS;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtbxTTOLPLUS;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtbxTTOLREL;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.TextBox txtbxKMZMXZ0MZ1;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox txtbxKMZMRZ0MZ1;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.ComboBox cmbbxMCF_MODE;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtbxKLZNXZ0Z1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtbxKLZNRZ0Z1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbbxGFR_MODE;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox chckbxIMPCORR;
        private System.Windows.Forms.CheckBox chckbxARCRES;
        private System.Windows.Forms.CheckBox chckbxIMPPRIM;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtbxLINELENGTH;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox cmbbxCTStartpoint;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbbxPTConnection;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtbxLINEANGLE;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage ZoneSettings;
        private System.Windows.Forms.GroupBox groupBox32;
        private VectorControl.DbPanel dbPanel3;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.ComboBox cmbbxdbPaint3Zones;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.TextBox MouseLocY3;
        private System.Windows.Forms.TextBox MouseLocX3;
        private System.Windows.Forms.VScrollBar vScrollBar3;
        private System.Windows.Forms.HScrollBar hScrollBar3;
        private System.Windows.Forms.Button btnUnlockdbPanel2;
        private System.Windows.Forms.GroupBox groupBox14;
        private VectorControl.DbPanel dbPanel2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.HScrollBar hScrollBar2;
        private System.Windows.Forms.VScrollBar vScrollBar2;
        private System.Windows.Forms.TextBox MouseLocY2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox MouseLocX2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox42;
        private System.Windows.Forms.Button OptimizeZoom;
        private System.Windows.Forms.Button ZoomPanel;
        private System.Windows.Forms.Button ZoomUp;
        private System.Windows.Forms.Button ZoomDown;
        private System.Windows.Forms.GroupBox groupBox41;
        private System.Windows.Forms.Button Data2ProgramProverki;
        private System.Windows.Forms.Button AddToXrio;
        private System.Windows.Forms.Button SaveToFile;
        private System.Windows.Forms.GroupBox groupBox40;
        private System.Windows.Forms.Button EditStupen;
        private System.Windows.Forms.Button DeleteStupen;
        private System.Windows.Forms.Button CreateStupen;
        private System.Windows.Forms.GroupBox groupBox39;
        private System.Windows.Forms.Panel panel2;
        private VectorControl.DbPanel GraphicZones;
        private System.Windows.Forms.GroupBox groupBox38;
        private System.Windows.Forms.DataGridView dataGridViewZoneParameters;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private WpfGeometry wpfGeometry1;
        private System.Windows.Forms.Button Reset;
        private System.Windows.Forms.Button PaintBtn;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage VIstarting;
        private System.Windows.Forms.GroupBox groupBox35;
        private System.Windows.Forms.GroupBox groupBox34;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox txtbxVLLIGG;
        private System.Windows.Forms.TextBox txtbxVLLIG;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox txtbxVLNIGG;
        private System.Windows.Forms.TextBox txtbxVLNIG;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtbxIGG;
        private System.Windows.Forms.TextBox txtbxIG;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtbxVTOL;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txtbxITOL;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TabPage Synhro;
        private System.Windows.Forms.GroupBox groupBox33;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox txtbxMIN_SYNC_TIME_TOL;
        private System.Windows.Forms.TextBox txtbxD_VMIN;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox txtbxVTOLABS;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox txtbxPHASEANGLE_TOLABS;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox txtbxPHASEANGLE_TOLREL;
        private System.Windows.Forms.TextBox txtbxINNER_LIMIT;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.TextBox txtbxOUTER_LIMIT;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TextBox txtbxD_PHASEANGLE;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox txtbxVTOLREL;
        private System.Windows.Forms.TextBox txtbxMIN_SYNC_TIME;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.TextBox txtbxD_FMAX;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox txtbxD_FMIN;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox txtbxFTOLABS;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox txtbxD_VMAX;
        private System.Windows.Forms.TextBox txtbxFTOLREL;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.ComboBox cmbbxPHASE_SEQUENCE1;
        private System.Windows.Forms.ComboBox cmbbxPHASE_SYSTEM1;
        private System.Windows.Forms.ComboBox cmbbxPHASE_SYSTEM2;
        private System.Windows.Forms.ComboBox cmbbxPHASE_SEQUENCE2;
        private System.Windows.Forms.ComboBox cmbbxSTARTING;
        private System.Windows.Forms.CheckBox chckbxUSE_RATIO_SYS1;
        private System.Windows.Forms.TextBox txtbxVNOM_SEC_SYS2;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtbxTG_PHASE_SHIFT;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage Differential;
        private System.Windows.Forms.TabControl tbcntrlDIFFERENTALBLOCK;
        private System.Windows.Forms.TabPage General;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.DataGridView dataGridWindigs;
        private System.Windows.Forms.DataGridViewTextBoxColumn NAME;
        private System.Windows.Forms.DataGridViewComboBoxColumn INULL_ELIMINATION;
        private System.Windows.Forms.DataGridViewComboBoxColumn CONNECTION;
        private System.Windows.Forms.DataGridViewTextBoxColumn CONNECTIONNUMBER;
        private System.Windows.Forms.DataGridViewTextBoxColumn NOM_PD_PH;
        private System.Windows.Forms.DataGridViewTextBoxColumn NOM_CT_PH;
        private System.Windows.Forms.DataGridViewComboBoxColumn GROUNDING_CT_PH;
        private System.Windows.Forms.DataGridViewTextBoxColumn NOM_PD_N;
        private System.Windows.Forms.DataGridViewTextBoxColumn NOM_CT_N;
        private System.Windows.Forms.DataGridViewComboBoxColumn GROUNDING_CT_N;
        private System.Windows.Forms.DataGridViewTextBoxColumn VN;
        private System.Windows.Forms.DataGridViewTextBoxColumn SN;
        private System.Windows.Forms.DataGridViewCheckBoxColumn GROUNDING_TRF;
        private System.Windows.Forms.DataGridViewTextBoxColumn TAP_SETTING;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DELTA_CONN_CT;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.ComboBox cmbbxIREF;
        private System.Windows.Forms.ComboBox cmbbxTREF;
        private System.Windows.Forms.ComboBox cmbbxOBJECT_TYPE;
        private System.Windows.Forms.CheckBox chckbxDELTACT;
        private System.Windows.Forms.CheckBox chckbxUSECT;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.TextBox txtbxTMAX;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.TextBox txtbxTRET;
        private System.Windows.Forms.TextBox txtbxTTOL_REL;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TextBox txtbxITOL_ABS;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.TextBox txtbxITOL_REL;
        private System.Windows.Forms.TextBox txtbxTTOL_ABS;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txtbxREF_WINDING;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtbxWINDING_COUNT;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TabPage Diffbias;
        private System.Windows.Forms.GroupBox groupBox31;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.ComboBox cmbbxDELAYHARM;
        private System.Windows.Forms.ComboBox cmbbxORDERHARM;
        private System.Windows.Forms.ComboBox cmbbxNumOfCharharmBlock;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.DataGridView dataGridCHARTABLE;
        private System.Windows.Forms.DataGridViewTextBoxColumn X;
        private System.Windows.Forms.DataGridViewTextBoxColumn Y;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.GroupBox TRIPCHAR;
        private System.Windows.Forms.DataGridView dataGridTRIPCHAR;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameOfPoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.TextBox txtbxTOLHARM_REL;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.TextBox txtbxTOLHARM_ABS;
        private System.Windows.Forms.ComboBox cmbbxDEFBIAS;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.TextBox txtbxBIASDIVISOR;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.TextBox txtbxTDIFFG;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.TextBox txtbxIDIFFG;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.TextBox txtbxTDIFFGG;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.TextBox txtbxIDIFFGG;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.CheckBox chckbxACTIVE;
        private System.Windows.Forms.TabPage Overcurrent;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.GroupBox groupBox29;
        private System.Windows.Forms.DataGridView dataGridUnits;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column6;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column4;
        private System.Windows.Forms.ComboBox cmbbxRESET_RATIO;
        private System.Windows.Forms.ComboBox cmbbxNAMEGROUPS;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.ComboBox cmbbxName;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.CheckBox chckbxAUTORESET;
        private System.Windows.Forms.CheckBox chckbxDIRECTIONAL;
        private System.Windows.Forms.ComboBox cmbbxCTSTARPOINT;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.ComboBox cmbbxPTCONN;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.TextBox txtbxTTOLABSOVERCURRENT;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.TextBox txtbxTTOLRELOVERCURRENT;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.TextBox txtbxITOLABS;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.TextBox txtbxITOLREL;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.CheckBox chckbxDISPLAY_ABSOLUTE;
        private System.Windows.Forms.TabPage Meter;
        private System.Windows.Forms.GroupBox groupBox37;
        private System.Windows.Forms.GroupBox groupBox28;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.TextBox txtbxCLASS;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.TextBox txtbxPULSES_PER_REV;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.TextBox txtbxSETTLING;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.TextBox txtbxCONSTANT;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.ComboBox cmbbxPULSE_TYPE;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.ComboBox cmbbxQUADRANT;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.ComboBox cmbbxEXPORTDIR;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.CheckBox chckbxGATED_MECHANISM;
        private System.Windows.Forms.CheckBox chckbxTHREEWIRE;
        private System.Windows.Forms.CheckBox chckbxSINGLEPHASE;
        private System.Windows.Forms.ComboBox cmbbxTYPE;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.ComboBox cmbbxDIRECTION;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.TextBox txtbxCERTIFIED;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TabPage Transducer;
        private System.Windows.Forms.GroupBox groupBox36;
        private System.Windows.Forms.GroupBox groupBox26;
        private System.Windows.Forms.TextBox txtbxTOLERANCE;
        private System.Windows.Forms.ComboBox cmbbxPHASESFUNCTION;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.ComboBox cmbbxTYPEFUNCTION;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.GroupBox groupBox27;
        private System.Windows.Forms.TextBox txtbxSAT_OUT;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.TextBox txtbxMAX_OUT;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.TextBox txtbxMAX_INP;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.TextBox txtbxKNEE_OUT;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.TextBox txtbxKNEE_INP;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.TextBox txtbxMIN_OUT;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.TextBox txtbxMIN_INP;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.CheckBox chckbxSYMMETRICAL;
        private System.Windows.Forms.ComboBox cmbbxTYPETRANSDUCER;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.TextBox txtbxSETTLINGTRANSDUCER;
        private System.Windows.Forms.ComboBox cmbbxCTSTARPOINTTRANSDUCER;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.ComboBox cmbbxERROR_REF;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.ComboBox cmbbxANGLE_REF;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.ComboBox cmbbxTRDCR_OUT;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.ComboBox cmbbxPHASES;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.ComboBox cmbbxTYPETRANSDUCERFUNCTION;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.StatusStrip myStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.ToolTip toolTipHelp;
        private System.Windows.Forms.TextBox txtbxTTOLMINUS_ZONESET;
        private System.Windows.Forms.TextBox txtbxTTOLPLUS_ZONESET;
        private System.Windows.Forms.TextBox txtbxTTOLREL_ZONESET;
        private System.Windows.Forms.TextBox txtbxZTOLABS_ZONESET;
        private System.Windows.Forms.TextBox txtbxZTOLREL_ZONESET;
        private System.Windows.Forms.TextBox txtbxTRIPTIMEZONE;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.DataGridView dataZoneSettings;
        private System.Windows.Forms.DataGridViewTextBoxColumn INDEX;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZONE;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ACTIVE;
        private System.Windows.Forms.DataGridViewTextBoxColumn LABEL;
        private System.Windows.Forms.DataGridViewCheckBoxColumn MAN_LABEL;
        private System.Windows.Forms.DataGridViewComboBoxColumn TYPE;
        private System.Windows.Forms.DataGridViewTextBoxColumn FAULTLOOP;
        private System.Windows.Forms.DataGridViewTextBoxColumn TripTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn TTOLPLUS;
        private System.Windows.Forms.DataGridViewTextBoxColumn TTOLMINUS;
        private System.Windows.Forms.DataGridViewTextBoxColumn TTOLREL;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZTOLREL;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZTOLABS;
        private System.Windows.Forms.DataGridViewComboBoxColumn TYPEOFSHAPE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Settings;
        private System.Windows.Forms.ToolTip toolTipWorkHelp;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
    }
}
