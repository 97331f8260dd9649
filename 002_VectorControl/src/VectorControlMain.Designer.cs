namespace VectorControl
{
    partial class VectorControlMain
    {
        /// <summary> 
        /// Требуется переменная конструктора.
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.DrawPanel = new VectorControl.DbPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.TypesOfView = new System.Windows.Forms.GroupBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.Symmetric_Item = new System.Windows.Forms.CheckBox();
            this.P_Item = new System.Windows.Forms.CheckBox();
            this.Decart_Item = new System.Windows.Forms.CheckBox();
            this.Phase_Item = new System.Windows.Forms.CheckBox();
            this.ValuesType = new System.Windows.Forms.Button();
            this.Pokazateli = new System.Windows.Forms.Button();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.VektorsAndCalcsFromVektorsTable = new System.Windows.Forms.DataGridView();
            this.DrawPanel.SuspendLayout();
            this.TypesOfView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VektorsAndCalcsFromVektorsTable)).BeginInit();
            this.SuspendLayout();
            // 
            // DrawPanel
            // 
            this.DrawPanel.Controls.Add(this.label1);
            this.DrawPanel.Controls.Add(this.TypesOfView);
            this.DrawPanel.Controls.Add(this.ValuesType);
            this.DrawPanel.Controls.Add(this.Pokazateli);
            this.DrawPanel.Controls.Add(this.trackBar1);
            this.DrawPanel.Controls.Add(this.VektorsAndCalcsFromVektorsTable);
            this.DrawPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DrawPanel.Location = new System.Drawing.Point(0, 0);
            this.DrawPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.DrawPanel.Name = "DrawPanel";
            this.DrawPanel.Size = new System.Drawing.Size(433, 314);
            this.DrawPanel.TabIndex = 0;
            this.DrawPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelPaint);
            this.DrawPanel.Resize += new System.EventHandler(this.DrawPanel_Resize);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(381, 229);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = " @Шрифт";
            // 
            // TypesOfView
            // 
            this.TypesOfView.Controls.Add(this.richTextBox1);
            this.TypesOfView.Controls.Add(this.Symmetric_Item);
            this.TypesOfView.Controls.Add(this.P_Item);
            this.TypesOfView.Controls.Add(this.Decart_Item);
            this.TypesOfView.Controls.Add(this.Phase_Item);
            this.TypesOfView.Location = new System.Drawing.Point(2, 29);
            this.TypesOfView.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.TypesOfView.Name = "TypesOfView";
            this.TypesOfView.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.TypesOfView.Size = new System.Drawing.Size(115, 108);
            this.TypesOfView.TabIndex = 4;
            this.TypesOfView.TabStop = false;
            this.TypesOfView.Text = "@Типы значений";
            this.TypesOfView.Enter += new System.EventHandler(this.TypesOfView_Enter);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Menu;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(26, 78);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(100, 34);
            this.richTextBox1.TabIndex = 4;
            this.richTextBox1.Text = "@симметричные составляюшие";
            // 
            // Symmetric_Item
            // 
            this.Symmetric_Item.AutoSize = true;
            this.Symmetric_Item.Location = new System.Drawing.Point(8, 81);
            this.Symmetric_Item.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Symmetric_Item.Name = "Symmetric_Item";
            this.Symmetric_Item.Size = new System.Drawing.Size(15, 14);
            this.Symmetric_Item.TabIndex = 3;
            this.Symmetric_Item.UseVisualStyleBackColor = true;
            this.Symmetric_Item.CheckedChanged += new System.EventHandler(this.ViewTypesChanging);
            // 
            // P_Item
            // 
            this.P_Item.AutoSize = true;
            this.P_Item.Location = new System.Drawing.Point(8, 59);
            this.P_Item.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.P_Item.Name = "P_Item";
            this.P_Item.Size = new System.Drawing.Size(89, 17);
            this.P_Item.TabIndex = 2;
            this.P_Item.Text = "@мощности";
            this.P_Item.UseVisualStyleBackColor = true;
            this.P_Item.CheckedChanged += new System.EventHandler(this.ViewTypesChanging);
            // 
            // Decart_Item
            // 
            this.Decart_Item.AutoSize = true;
            this.Decart_Item.Location = new System.Drawing.Point(8, 37);
            this.Decart_Item.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Decart_Item.Name = "Decart_Item";
            this.Decart_Item.Size = new System.Drawing.Size(98, 17);
            this.Decart_Item.TabIndex = 1;
            this.Decart_Item.Text = "@декартовые";
            this.Decart_Item.UseVisualStyleBackColor = true;
            this.Decart_Item.CheckedChanged += new System.EventHandler(this.ViewTypesChanging);
            // 
            // Phase_Item
            // 
            this.Phase_Item.AutoSize = true;
            this.Phase_Item.Location = new System.Drawing.Point(8, 15);
            this.Phase_Item.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Phase_Item.Name = "Phase_Item";
            this.Phase_Item.Size = new System.Drawing.Size(87, 17);
            this.Phase_Item.TabIndex = 0;
            this.Phase_Item.Text = "@полярные";
            this.Phase_Item.UseVisualStyleBackColor = true;
            this.Phase_Item.CheckedChanged += new System.EventHandler(this.ViewTypesChanging);
            // 
            // ValuesType
            // 
            this.ValuesType.Location = new System.Drawing.Point(2, 29);
            this.ValuesType.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ValuesType.Name = "ValuesType";
            this.ValuesType.Size = new System.Drawing.Size(58, 28);
            this.ValuesType.TabIndex = 3;
            this.ValuesType.Text = "@>>тип";
            this.ValuesType.UseVisualStyleBackColor = true;
            this.ValuesType.Visible = false;
            this.ValuesType.Click += new System.EventHandler(this.Tip_Click);
            // 
            // Pokazateli
            // 
            this.Pokazateli.Location = new System.Drawing.Point(2, 2);
            this.Pokazateli.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Pokazateli.Name = "Pokazateli";
            this.Pokazateli.Size = new System.Drawing.Size(92, 26);
            this.Pokazateli.TabIndex = 1;
            this.Pokazateli.Text = "@>>Показатели";
            this.Pokazateli.UseVisualStyleBackColor = true;
            this.Pokazateli.Click += new System.EventHandler(this.Pokazateli_Click);
            // 
            // trackBar1
            // 
            this.trackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.trackBar1.Location = new System.Drawing.Point(384, 247);
            this.trackBar1.Margin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar1.Size = new System.Drawing.Size(45, 63);
            this.trackBar1.TabIndex = 0;
            this.trackBar1.Scroll += new System.EventHandler(this.TextSizeBar_ScrollChanged);
            // 
            // VektorsAndCalcsFromVektorsTable
            // 
            this.VektorsAndCalcsFromVektorsTable.AllowUserToAddRows = false;
            this.VektorsAndCalcsFromVektorsTable.AllowUserToDeleteRows = false;
            this.VektorsAndCalcsFromVektorsTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.VektorsAndCalcsFromVektorsTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.VektorsAndCalcsFromVektorsTable.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.VektorsAndCalcsFromVektorsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.VektorsAndCalcsFromVektorsTable.Location = new System.Drawing.Point(0, 0);
            this.VektorsAndCalcsFromVektorsTable.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.VektorsAndCalcsFromVektorsTable.Name = "VektorsAndCalcsFromVektorsTable";
            this.VektorsAndCalcsFromVektorsTable.RowHeadersWidth = 20;
            this.VektorsAndCalcsFromVektorsTable.RowTemplate.Height = 24;
            this.VektorsAndCalcsFromVektorsTable.Size = new System.Drawing.Size(232, 312);
            this.VektorsAndCalcsFromVektorsTable.TabIndex = 2;
            this.VektorsAndCalcsFromVektorsTable.Visible = false;
            // 
            // VectorControlMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DrawPanel);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "VectorControlMain";
            this.Size = new System.Drawing.Size(433, 314);
            this.DrawPanel.ResumeLayout(false);
            this.DrawPanel.PerformLayout();
            this.TypesOfView.ResumeLayout(false);
            this.TypesOfView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VektorsAndCalcsFromVektorsTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DbPanel DrawPanel;
        private System.Windows.Forms.Button Pokazateli; 
        private System.Windows.Forms.DataGridView VektorsAndCalcsFromVektorsTable;
        private System.Windows.Forms.GroupBox TypesOfView;
        private System.Windows.Forms.CheckBox Symmetric_Item;
        private System.Windows.Forms.CheckBox P_Item;
        private System.Windows.Forms.CheckBox Decart_Item;
        private System.Windows.Forms.CheckBox Phase_Item;
        private System.Windows.Forms.Button ValuesType;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label1;
    }
}
