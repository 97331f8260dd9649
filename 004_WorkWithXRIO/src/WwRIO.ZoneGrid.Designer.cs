namespace WorkWithXRIO {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using System.Windows.Media;

    public partial class WwRIO : Form {
        private void InitializeZoneGridAndForm()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WwRIO));
            this.toolTipHelp.SetToolTip(this.label50, "Время отключения");
            this.dataZoneSettings.AllowUserToAddRows = false;
            this.dataZoneSettings.AllowUserToDeleteRows = false;
            this.dataZoneSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.INDEX,
            this.ZONE,
            this.ACTIVE,
            this.LABEL,
            this.MAN_LABEL,
            this.TYPE,
            this.FAULTLOOP,
            this.TripTime,
            this.TTOLPLUS,
            this.TTOLMINUS,
            this.TTOLREL,
            this.ZTOLREL,
            this.ZTOLABS,
            this.TYPEOFSHAPE,
            this.Settings});
            this.dataZoneSettings.Location = new System.Drawing.Point(45, 312);
            this.dataZoneSettings.Name = "dataZoneSettings";
            this.dataZoneSettings.RowHeadersWidth = 18;
            this.dataZoneSettings.Size = new System.Drawing.Size(60, 60);
            this.dataZoneSettings.TabIndex = 37;
            this.toolTipHelp.SetToolTip(this.dataZoneSettings, "Набор зон");
            this.dataZoneSettings.Visible = false;
            // 
            // INDEX
            // 
            this.INDEX.HeaderText = "Индекс";
            this.INDEX.Name = "INDEX";
            this.INDEX.ReadOnly = true;
            this.INDEX.Width = 89;
            // 
            // ZONE
            // 
            this.ZONE.HeaderText = "Название";
            this.ZONE.Name = "ZONE";
            this.ZONE.ReadOnly = true;
            this.ZONE.Width = 88;
            // 
            // ACTIVE
            // 
            this.ACTIVE.HeaderText = "Активность";
            this.ACTIVE.Name = "ACTIVE";
            this.ACTIVE.ReadOnly = true;
            this.ACTIVE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ACTIVE.ToolTipText = "Активировать флаг";
            this.ACTIVE.Width = 89;
            // 
            // LABEL
            // 
            this.LABEL.HeaderText = "Метка";
            this.LABEL.Name = "LABEL";
            this.LABEL.ReadOnly = true;
            this.LABEL.Width = 89;
            // 
            // MAN_LABEL
            // 
            this.MAN_LABEL.HeaderText = "Собственная метка";
            this.MAN_LABEL.MinimumWidth = 2;
            this.MAN_LABEL.Name = "MAN_LABEL";
            this.MAN_LABEL.ReadOnly = true;
            this.MAN_LABEL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.MAN_LABEL.Visible = false;
            // 
            // TYPE
            // 
            this.TYPE.HeaderText = "Тип";
            this.TYPE.Items.AddRange(new object[] {
            "TRIPPING",
            "EXTENDED",
            "STARTING",
            "NONTRIPPING"});
            this.TYPE.Name = "TYPE";
            this.TYPE.ReadOnly = true;
            this.TYPE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.TYPE.Width = 89;
            // 
            // FAULTLOOP
            // 
            this.FAULTLOOP.HeaderText = "Faultloop";
            this.FAULTLOOP.Name = "FAULTLOOP";
            this.FAULTLOOP.ReadOnly = true;
            this.FAULTLOOP.Width = 88;
            // 
            // TripTime
            // 
            this.TripTime.HeaderText = "TripTime";
            this.TripTime.Name = "TripTime";
            this.TripTime.ReadOnly = true;
            this.TripTime.Visible = false;
            // 
            // TTOLPLUS
            // 
            this.TTOLPLUS.HeaderText = "TTOLPLUS";
            this.TTOLPLUS.Name = "TTOLPLUS";
            this.TTOLPLUS.ReadOnly = true;
            this.TTOLPLUS.Visible = false;
            // 
            // TTOLMINUS
            // 
            this.TTOLMINUS.HeaderText = "TTOLMINUS";
            this.TTOLMINUS.Name = "TTOLMINUS";
            this.TTOLMINUS.ReadOnly = true;
            this.TTOLMINUS.Visible = false;
            // 
            // TTOLREL
            // 
            this.TTOLREL.HeaderText = "TTOLREL";
            this.TTOLREL.Name = "TTOLREL";
            this.TTOLREL.ReadOnly = true;
            this.TTOLREL.Visible = false;
            // 
            // ZTOLREL
            // 
            this.ZTOLREL.HeaderText = "ZTOLREL";
            this.ZTOLREL.Name = "ZTOLREL";
            this.ZTOLREL.ReadOnly = true;
            this.ZTOLREL.Visible = false;
            // 
            // ZTOLABS
            // 
            this.ZTOLABS.HeaderText = "ZTOLABS";
            this.ZTOLABS.Name = "ZTOLABS";
            this.ZTOLABS.ReadOnly = true;
            this.ZTOLABS.Visible = false;
            // 
            // TYPEOFSHAPE
            // 
            this.TYPEOFSHAPE.HeaderText = "TypeOfShape";
            this.TYPEOFSHAPE.Items.AddRange(new object[] {
            "MHOSHAPE",
            "LENSTOMATOSHAPE",
            "GENERICSHAPE"});
            this.TYPEOFSHAPE.Name = "TYPEOFSHAPE";
            this.TYPEOFSHAPE.ReadOnly = true;
            this.TYPEOFSHAPE.Width = 89;
            // 
            // Settings
            // 
            this.Settings.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Settings.HeaderText = "Settings";
            this.Settings.Name = "Settings";
            this.Settings.ReadOnly = true;
            this.Settings.Width = 70;
            // 
            // toolTipWorkHelp
            // 
            this.toolTipWorkHelp.Active = false;
            this.toolTipWorkHelp.IsBalloon = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Файлы XML (*.xml)|*.xml|Все файлы (*.*)|*.*";
            this.saveFileDialog1.InitialDirectory = "\\..\\Input";
            this.saveFileDialog1.OverwritePrompt = false;
            this.saveFileDialog1.SupportMultiDottedExtensions = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 27);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.elementHost1);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox15);
            this.splitContainer1.Panel1.Controls.Add(this.RIODataTree);
            this.splitContainer1.Panel1.Controls.Add(this.PaintBtn);
            this.splitContainer1.Panel1.Controls.Add(this.dataZoneSettings);
            this.splitContainer1.Panel1.Controls.Add(this.Reset);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControlMain);
            this.splitContainer1.Size = new System.Drawing.Size(900, 591);
            this.splitContainer1.SplitterDistance = 157;
            this.splitContainer1.TabIndex = 101;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label153);
            this.groupBox15.Controls.Add(this.label152);
            this.groupBox15.Controls.Add(this.label151);
            this.groupBox15.Controls.Add(this.label150);
            this.groupBox15.Controls.Add(this.label149);
            this.groupBox15.Controls.Add(this.txtbxTTOLMINUS_ZONESET);
            this.groupBox15.Controls.Add(this.txtbxTTOLPLUS_ZONESET);
            this.groupBox15.Controls.Add(this.txtbxTTOLREL_ZONESET);
            this.groupBox15.Controls.Add(this.txtbxZTOLABS_ZONESET);
            this.groupBox15.Controls.Add(this.txtbxZTOLREL_ZONESET);
            this.groupBox15.Controls.Add(this.txtbxTRIPTIMEZONE);
            this.groupBox15.Controls.Add(this.label50);
            this.groupBox15.Location = new System.Drawing.Point(45, 403);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(43, 35);
            this.groupBox15.TabIndex = 56;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Сведения о зоне: ";
            this.groupBox15.Visible = false;
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Location = new System.Drawing.Point(152, 65);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(92, 13);
            this.label153.TabIndex = 17;
            this.label153.Text = "Доп. по T абс. - :";
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Location = new System.Drawing.Point(152, 40);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(95, 13);
            this.label152.TabIndex = 16;
            this.label152.Text = "Доп. по T абс. + :";
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point(152, 16);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(82, 13);
            this.label151.TabIndex = 15;
            this.label151.Text = "Доп. по T отн.:";
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point(6, 65);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(86, 13);
            this.label150.TabIndex = 14;
            this.label150.Text = "Доп. по. Z абс.:";
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Location = new System.Drawing.Point(6, 39);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(82, 13);
            this.label149.TabIndex = 2;
            this.label149.Text = "Доп. по Z отн.:";
            // 
            // Column11
            // 
            this.Column11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column11.HeaderText = "Название";
            this.Column11.Name = "Column11";
            // 
            // Column9
            // 
            this.Column9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column9.HeaderText = "Тип срабатывания";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column10.HeaderText = "Метка";
            this.Column10.Name = "Column10";
            // 
            // Column12
            // 
            this.Column12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column12.HeaderText = "КЗ";
            this.Column12.Name = "Column12";
            // 
            // Column13
            // 
            this.Column13.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column13.HeaderText = "Тип характеристики";
            this.Column13.Name = "Column13";
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Активность";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column8.Width = 77;
            // 
            // id
            // 
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // WwRIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(899, 639);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.myStatusStrip);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(907, 673);
            this.Name = "WwRIO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WwRIO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WwRIO_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WwRIO_FormClosed);
            this.Load += new System.EventHandler(this.WwRIO_Load);
            this.Resize += new System.EventHandler(this.WwRIO_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.Device.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.grpbxNomValues.ResumeLayout(false);
            this.grpbxNomValues.PerformLayout();
            this.grpbxDevice.ResumeLayout(false);
            this.grpbxDevice.PerformLayout();
            this.Distance.ResumeLayout(false);
            this.tbcntrlDISTANCEBLOCK.ResumeLayout(false);
            this.SystemSettings.ResumeLayout(false);
            this.SystemSettings.PerformLayout();
            this.dbPanel1.ResumeLayout(false);
            this.dbPanel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ZoneSettings.ResumeLayout(false);
            this.groupBox32.ResumeLayout(false);
            this.dbPanel3.ResumeLayout(false);
            this.dbPanel3.PerformLayout();
            this.dbPanel2.ResumeLayout(false);
            this.dbPanel2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBox42.ResumeLayout(false);
            this.groupBox41.ResumeLayout(false);
            this.groupBox40.ResumeLayout(false);
            this.groupBox39.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox38.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewZoneParameters)).EndInit();
            this.tabControlMain.ResumeLayout(false);
            this.VIstarting.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.Synhro.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.Differential.ResumeLayout(false);
            this.tbcntrlDIFFERENTALBLOCK.ResumeLayout(false);
            this.General.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridWindigs)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.Diffbias.ResumeLayout(false);
            this.Diffbias.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCHARTABLE)).EndInit();
            this.TRIPCHAR.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridTRIPCHAR)).EndInit();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.Overcurrent.ResumeLayout(false);
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridUnits)).EndInit();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.Meter.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.Transducer.ResumeLayout(false);
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.myStatusStrip.ResumeLayout(false);
            this.myStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataZoneSettings)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
