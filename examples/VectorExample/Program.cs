// Example host of the two phasor-diagram controls: VectorControlMain (002) loads three currents and
// three voltages, shows two parameter lines and saves its picture as a BMP to the path given on the
// command line; VektDiagramm (003) beside it draws the same signals.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Numerics;
using System.Windows.Forms;
using VectorControl;
using VektorDiagramm;

namespace VectorExample
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var form = new Form { Text = "Векторная диаграмма", Size = new Size(900, 500) };
            // Added first but docked last: WinForms lays out the last-added control first, so the
            // diagram takes its 350 pixels on the right and this control fills the rest.
            var vectorControl = new VectorControlMain { Dock = DockStyle.Fill };
            var diagram = new VektDiagramm { Dock = DockStyle.Right, Width = 350 };
            form.Controls.Add(vectorControl);
            form.Controls.Add(diagram);

            var vectors = new List<VektorsData.Vektor>();
            var signals = new VektDiagramm.Signal[6];
            string[] names = { "Ia", "Ib", "Ic", "Ua", "Ub", "Uc" };
            for (int i = 0; i < names.Length; i++)
            {
                // Currents have magnitude 5 and voltages 57.7. Phases step 120° by SignalId, and
                // currents are turned a further 0.5 rad. For example, Ib is at 2π/3 + 0.5 rad.
                vectors.Add(new VektorsData.Vektor
                {
                    name = names[i],
                    SignalId = i % 3,
                    VektorType = i < 3 ? VektorsData.Vektor.type.I : VektorsData.Vektor.type.U,
                    NormComplex = Complex.FromPolarCoordinates(i < 3 ? 5 : 57.7, (i % 3) * 2 * Math.PI / 3 + (i < 3 ? 0.5 : 0))
                });
                // Currents get type 1 and voltages type 0. Each phase letter shares one colour, so
                // Ia and Ua are both Goldenrod. Complex.Phase lies in (-π, π], so Uc at 4π/3 comes
                // back as -2π/3 and becomes +120°.
                signals[i] = new VektDiagramm.Signal
                {
                    name = names[i],
                    type = i < 3 ? 1 : 0,
                    Ampld = (float)vectors[i].NormComplex.Magnitude,
                    Phase = (float)(-vectors[i].NormComplex.Phase * 180 / Math.PI), // 002 draws angles clockwise, 003 counterclockwise
                    color = new[] { Color.Goldenrod, Color.Green, Color.Red }[i % 3]
                };
            }
            // Loading waits for Shown, which fires once the form is first displayed and laid out.
            form.Shown += delegate
            {
                vectorControl.LoadVektors(vectors);
                diagram.LoadSignals(signals);
                vectorControl.DrawAddParameters(new List<string> { "Объект: ПС Северная", "Присоединение: ВЛ-110 кВ" });
                // The parameter lines are drawn first; with no command-line argument nothing is
                // saved.
                if (args.Length > 0) vectorControl.SaveBmp(args[0]);
            };
            // Blocks until the form is closed.
            Application.Run(form);
        }
    }
}
