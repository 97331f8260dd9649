/*
 * Checks VektDiagramm on a shown form. The tests load signals, read private fields by reflection
 * and click menu items, then copy the drawing panel to a bitmap and scan it for colours.
 * LabelsRegions has one rectangle per signal, empty when no arrow label was drawn, and this shows
 * the tests what was painted and where. Pick answers the modal width dialog from a timer so that
 * the test can go on.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VektorDiagramm;
using Xunit;
using Signal = VektorDiagramm.VektDiagramm.Signal;

namespace VektorDiagramm.Tests
{
    public class VektDiagrammTests
    {
        static Signal S(string name, int type, float ampld, float phase, Color color)
        {
            return new Signal { name = name, type = type, Ampld = ampld, Phase = phase, color = color };
        }

        static Signal[] ThreePhases()
        {
            // Voltages are type 0 in red at 0°, -120° and 120°; currents are type 1 in green, and
            // index 4 is Ia at 90°, which the alignment test relies on.
            return new[]
            {
                S("Ua", 0, 100, 0, Color.Red), S("Ub", 0, 100, -120, Color.Red), S("Uc", 0, 100, 120, Color.Red),
                S("Ib", 1, 5, -30, Color.Green), S("Ia", 1, 5, 90, Color.Green), S("Ic", 1, 5, 210, Color.Green)
            };
        }

        static object Field(VektDiagramm control, string name)
        {
            // Looks up non-public instance fields only.
            return typeof(VektDiagramm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }

        static RectangleF[] Regions(VektDiagramm control)
        {
            return (RectangleF[])Field(control, "LabelsRegions");
        }

        static void Click(VektDiagramm control, string item)
        {
            ((ToolStripMenuItem)Field(control, item)).PerformClick();
        }

        static bool HasColor(VektDiagramm control, Color color)
        {
            // Compares exact ARGB values over every pixel and returns at the first match.
            var panel = (Control)Field(control, "dbPanel1");
            using (var bmp = new Bitmap(panel.Width, panel.Height))
            {
                panel.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0; y < bmp.Height; y++)
                        if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb())
                            return true;
            }
            return false;
        }

        static void Shown(Action<VektDiagramm> body)
        {
            using (var form = new Form())
            {
                var control = new VektDiagramm();
                form.Controls.Add(control);
                // The control needs a shown parent and one message pump to have a handle and a
                // size before the body runs; disposing the form afterwards disposes the control
                // with it.
                form.Show();
                Application.DoEvents();
                body(control);
            }
        }

        [Fact]
        public void LoadSignals_OnShownControl_DrawsFirstLoadAndReloadWithMoreSignals()
        {
            Shown(control =>
            {
                // Two signals first, then six: the second load must grow LabelsRegions to 6 and
                // redraw every label.
                control.LoadSignals(ThreePhases().Take(2).ToArray());
                Assert.All(Regions(control), r => Assert.False(r.IsEmpty));

                control.LoadSignals(ThreePhases());
                // The labels show the largest current and voltage amplitudes, 5 and 100.
                Assert.Equal("MaxI=5", ((Label)Field(control, "MaxI")).Text);
                Assert.Equal("MaxU=100", ((Label)Field(control, "MaxU")).Text);
                Assert.Equal(6, Regions(control).Length);
                Assert.All(Regions(control), r => Assert.False(r.IsEmpty));
                Assert.True(HasColor(control, Color.Red));
                Assert.True(HasColor(control, Color.Green));
            });
        }

        [Fact]
        public void LoadSignals_TinyCurrents_CountAsZeroAndDrawNoArrow()
        {
            Shown(control =>
            {
                // An amplitude of 0.00005 counts as zero: MaxI shows 0, Ia gets no label region
                // and no green is painted.
                control.LoadSignals(new[] { S("Ia", 1, 0.00005f, 30, Color.Green), S("Ua", 0, 100, 90, Color.Red) });
                Assert.Equal("MaxI=0", ((Label)Field(control, "MaxI")).Text);
                Assert.True(Regions(control)[0].IsEmpty);
                Assert.False(HasColor(control, Color.Green));
            });
        }

        [Fact]
        public void WidthDialog_OkSetsWidthOfNamedSignalOnly_CancelChangesNothing()
        {
            Shown(control =>
            {
                var signals = ThreePhases();
                control.LoadSignals(signals);
                var picker = (ToolStripComboBox)Field(control, "toolStripComboBox2");

                Pick(picker, 4, 3, true);
                Pick(picker, 0, 7, false);

                // The widths read here belong to the same objects that were passed in, so the
                // control changes them in place: only index 4 gets 3, the cancelled 7 is dropped,
                // and the rest stay 1.
                Assert.Equal(new[] { 1, 1, 1, 1, 3, 1 }, signals.Select(s => s.strelka_width));
            });
        }

        // Selecting a name opens the modal width dialog; a timer answers it from inside its loop.
        static void Pick(ToolStripComboBox picker, int index, int width, bool ok)
        {
            bool answered = false;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "Tolshina");
                    if (dialog == null || !dialog.Visible) return;
                    // The timer stops before the click so that it cannot fire again while the
                    // dialog closes.
                    timer.Stop();
                    dialog.Controls.OfType<NumericUpDown>().Single().Value = width;
                    ((Button)(ok ? dialog.AcceptButton : dialog.CancelButton)).PerformClick();
                    answered = true;
                };
                timer.Start();
                // Setting SelectedIndex opens the dialog modally, so this line returns only after
                // the timer's click has closed it.
                picker.SelectedIndex = index;
            }
            // Fails if the dialog never became visible while the timer ran.
            Assert.True(answered);
        }

        [Fact]
        public void AlignByIa_RotatesEverySignalByIaPhase()
        {
            Shown(control =>
            {
                control.LoadSignals(ThreePhases());
                var centre = ((Control)Field(control, "dbPanel1")).Height / 2;
                // Ia at 90° puts its label above the centre.
                Assert.True(Regions(control)[4].Y < centre - 20);

                Click(control, "поIaToolStripMenuItem");

                // Aligning by Ia turns every signal by -90°, so Ia lies on the horizontal axis to
                // the right and Ua, moved from 0° to -90°, falls below the centre.
                Assert.Equal(centre, Regions(control)[4].Y, 0);
                Assert.True(Regions(control)[4].X > centre);
                Assert.True(Regions(control)[0].Y > centre + 20);
            });
        }

        [Fact]
        public void LineDiagramm_DrawsTriangleInsteadOfVoltageArrows()
        {
            Shown(control =>
            {
                Click(control, "векторнонаправленнаяToolStripMenuItem");
                control.LoadSignals(ThreePhases());

                // In the line diagram the three voltages get no arrow labels while the currents
                // keep theirs; the voltages are drawn as a blue triangle, and no red voltage arrow
                // is left.
                Assert.All(Regions(control).Take(3), r => Assert.True(r.IsEmpty));
                Assert.All(Regions(control).Skip(3), r => Assert.False(r.IsEmpty));
                Assert.True(HasColor(control, Color.Blue));
                Assert.False(HasColor(control, Color.Red));
                Assert.True(HasColor(control, Color.Green));
            });
        }
    }
}
