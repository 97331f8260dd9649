/*
 * Modal dialog for picking a line width. The constructor stores the owner diagram, and
 * InitializeComponent builds a spinner limited to 1–10. When OK is clicked, the handler forwards
 * the spinner's value to that stored diagram.
 */
namespace VektorDiagramm
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog of the "толщина сигналов" menu: OK passes the chosen pen width to the owner's
    /// SetSignalWidth, which applies it to the signal named in the width picker; Cancel changes nothing.
    /// </summary>
    internal class Tolshina : Form
    {
        private VektDiagramm diagramm;
        private Label label1;
        private NumericUpDown numericUpDown1;
        private Button button1;
        private Button button2;

        public Tolshina(VektDiagramm diagramm)
        {
            this.diagramm = diagramm;
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The spinner's Value stays between its Minimum 1 and Maximum 10, so the int cast
            // passes a width in that range.
            this.diagramm.SetSignalWidth((int)this.numericUpDown1.Value);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Text = "толщина линии:";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new Point(110, 12);
            this.numericUpDown1.Minimum = 1;
            this.numericUpDown1.Maximum = 10;
            this.numericUpDown1.Value = 1;
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(50, 20);
            this.numericUpDown1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(12, 45);
            this.button1.Name = "button1";
            this.button1.Size = new Size(70, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(90, 45);
            this.button2.Name = "button2";
            this.button2.Size = new Size(70, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "Отмена";
            // 
            // Tolshina
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(174, 80);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Tolshina";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "толщина сигналов";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
