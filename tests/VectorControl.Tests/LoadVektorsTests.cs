/*
 * Drives VectorControlMain the way a host would. Loaded sets a Russian UI culture and the phase
 * view, loads a balanced three-phase set and returns the control. Each test then reads private
 * fields by name through reflection and checks cells of the vector table or pixels of the drawing
 * panel. The tests cover the polar, Cartesian and symmetrical views, power and sequence rows,
 * added text on the panel, saving a BMP and painting with zero height, and the last one calls the
 * sequence-component routine directly.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VectorControl;
using Xunit;

namespace VectorControl.Tests
{
    public class LoadVektorsTests
    {
        // A balanced set in the control's convention: phase b is stored at +120° and shown as -120.
        internal static List<VektorsData.Vektor> ThreePhases()
        {
            var list = new List<VektorsData.Vektor>();
            string[] names = { "Ia", "Ib", "Ic", "Ua", "Ub", "Uc" };
            // i % 3 picks phase a, b or c for both currents and voltages, so SignalId pairs Ia
            // with Ua and so on; currents have magnitude 5 and voltages 100, at 0°, 120° and 240°.
            for (int i = 0; i < 6; i++)
            {
                list.Add(new VektorsData.Vektor
                {
                    name = names[i],
                    SignalId = i % 3,
                    PotokId = 0,
                    VektorType = i < 3 ? VektorsData.Vektor.type.I : VektorsData.Vektor.type.U,
                    NormComplex = Complex.FromPolarCoordinates(i < 3 ? 5 : 100, (i % 3) * 2 * System.Math.PI / 3)
                });
            }
            return list;
        }

        static T Field<T>(object owner, string name)
        {
            // Finds public or non-public instance fields; a wrong name makes GetField return null
            // and the GetValue call throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        static VectorControlMain Loaded()
        {
            // The Russian culture makes the table headers Russian, as the assertions expect.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU");
            // ViewType is static and the view tests change it, so each test starts again from the
            // phase view.
            DataGridControl.ViewType = DataGridControl.FillDataType.phase;
            var control = new VectorControlMain { Size = new Size(600, 400) };
            control.LoadVektors(ThreePhases());
            return control;
        }

        static DataGridView Table(VectorControlMain control)
        {
            return Field<DataGridView>(control, "VektorsAndCalcsFromVektorsTable");
        }

        static int RowOf(DataGridView table, string name)
        {
            // Matches column 0 exactly; -1 means that no row has that name.
            for (int r = 0; r < table.RowCount; r++)
                if ((string)table[0, r].Value == name) return r;
            return -1;
        }

        [Fact]
        public void LoadVektors_FillsPolarRowsWithRussianHeader()
        {
            using (var control = Loaded())
            {
                var table = Table(control);
                // Row 0 is the polar header and the vectors follow from row 1 in loaded order, so
                // Ib is row 2 and Uc row 6, with Ib's stored +120° shown as -120.
                Assert.Equal(new object[] { "Полярные", "Значение", "Фаза" }, new[] { table[0, 0].Value, table[1, 0].Value, table[2, 0].Value });
                Assert.Equal("Ib", table[0, 2].Value);
                Assert.Equal(5.0, (double)table[1, 2].Value, 6);
                Assert.Equal(-120.0, System.Convert.ToDouble(table[2, 2].Value), 3);
                Assert.Equal("Uc", table[0, 6].Value);
                Assert.Equal(100.0, (double)table[1, 6].Value, 6);
            }
        }

        [Fact]
        public void ChangeViewTypeSymmetrical_DrawsComponentsAndTableKeepsTheLoadedVectors()
        {
            using (var control = Loaded())
            {
                // In the symmetrical view the drawn list becomes the components, first I1_0, while
                // the table's row 1 still holds the loaded Ia.
                control.ChangeViewType(DataGridControl.FillDataType.symmetrical, ThreePhases());
                Assert.Equal("I1_0", control.VektorData.VektorsList[0].name);
                Field<CheckBox>(control, "Symmetric_Item").Checked = false;
                Assert.Equal("Ia", Table(control)[0, 1].Value);
            }
        }

        [Fact]
        public void ChangeViewTypeLinear_FillsCartesianRows()
        {
            using (var control = Loaded())
            {
                control.ChangeViewType(DataGridControl.FillDataType.linear, control.VektorData.VektorsList);
                var table = Table(control);
                // The Cartesian block comes after the polar rows, so its header is not row 0;
                // header+1 to header+6 are Ia to Uc, making header+4 Ua and header+5 Ub.
                int header = RowOf(table, "Декартовые");
                Assert.True(header > 0);
                Assert.Equal("Ua", table[0, header + 4].Value);
                Assert.Equal(100.0, (double)table[1, header + 4].Value, 6);
                Assert.Equal(0.0, (double)table[2, header + 4].Value, 6);
                // Column 1 is the real part and column 2 the imaginary part; Ub shown at -120°
                // gives 100·sin(-120°) = -86.603.
                Assert.Equal(-86.603, (double)table[2, header + 5].Value, 3);
            }
        }

        [Fact]
        public void PowerAndSymmetricalRows_ForBalancedSet()
        {
            using (var control = Loaded())
            {
                var vectors = ThreePhases();
                for (int i = 0; i < 3; i++) vectors[i].NormComplex = DataGridControl.RotateVektor(vectors[i].NormComplex, 30); // shown 30° behind U
                control.LoadVektors(vectors);
                Field<CheckBox>(control, "P_Item").Checked = true;
                Field<CheckBox>(control, "Symmetric_Item").Checked = true;
                var table = Table(control);
                foreach (var s in new[] { "Sa_0", "Sb_0", "Sc_0" })
                {
                    int r = RowOf(table, s);
                    // Each phase has 100 V times 5 A = 500 VA at the 30° the currents lag, so P =
                    // 500·cos 30° = 433.013 and Q = 500·sin 30° = 250.
                    Assert.Equal(500.0, (double)table[1, r].Value, 3);
                    Assert.Equal(30.0, System.Convert.ToDouble(table[2, r].Value), 3);
                }
                Assert.Equal(433.013, (double)table[1, RowOf(table, "Pb_0")].Value, 3);
                Assert.Equal(250.0, (double)table[1, RowOf(table, "Qb_0")].Value, 3);
                // A balanced set has only a positive sequence: U1 equals the phase magnitude 100,
                // and U2 and I0 are zero.
                Assert.Equal(100.0, (double)table[1, RowOf(table, "U1_0")].Value, 3);
                Assert.Equal(0.0, (double)table[1, RowOf(table, "U2_0")].Value, 3);
                Assert.Equal(0.0, (double)table[1, RowOf(table, "I0_0")].Value, 3);
            }
        }

        [Fact]
        public void DrawAddParameters_ChangesThePaintedPanel()
        {
            using (var control = Loaded())
            {
                var panel = Field<DbPanel>(control, "DrawPanel");
                string before = null;
                for (int i = 0; i < 20; i++) before = Snapshot(panel); // the font settles over repaints
                // The panel must repaint identically before the change, so any difference
                // afterwards comes from the added lines.
                Assert.Equal(before, Snapshot(panel));
                control.DrawAddParameters(new List<string> { "Объект: ПС-1", "Присоединение: Л-2" });
                Assert.NotEqual(before, Snapshot(panel));
            }
        }

        static string Snapshot(Control panel)
        {
            // Saving to PNG and encoding in Base64 turns the painted panel into a string that
            // Assert can compare.
            using (var bitmap = new Bitmap(panel.Width, panel.Height))
            using (var stream = new MemoryStream())
            {
                panel.DrawToBitmap(bitmap, new Rectangle(0, 0, panel.Width, panel.Height));
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return System.Convert.ToBase64String(stream.ToArray());
            }
        }

        [Fact]
        public void SaveBmp_WritesBitmapAtThePath()
        {
            var path = Path.Combine(Path.GetTempPath(), "vector-control-test.bmp");
            // File.Delete does not throw on a missing file, and removing an old copy ensures that
            // the image read below was written by this run.
            File.Delete(path);
            using (var host = new Form())
            using (var control = Loaded())
            {
                control.Padding = new Padding(40, 30, 0, 0); // the panel is not at the control's corner
                host.Controls.Add(control);
                // Showing the host and pumping messages lays the control out and paints it before
                // it is saved.
                host.Show();
                Application.DoEvents();
                control.SaveBmp(path);
            }
            using (var image = Image.FromFile(path))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Bmp, image.RawFormat);
                // The first pixels of the file must be LightGray; with the padding, the matching
                // pixel of the control itself lies outside the panel.
                Assert.Equal(Color.LightGray.ToArgb(), ((Bitmap)image).GetPixel(1, 1).ToArgb());
            }
        }

        [Fact]
        public void Paint_PanelWithNoRoomForTheGrid()
        {
            using (var control = Loaded())
            {
                control.Size = new Size(600, 0); // minimized
                // A zero-height control leaves the panel no room; the test passes if drawing it
                // raises no exception.
                using (var bitmap = new Bitmap(1, 1)) Field<DbPanel>(control, "DrawPanel").DrawToBitmap(bitmap, new Rectangle(0, 0, 1, 1));
            }
        }

        [Fact]
        public void SymCompValues_SplitsPositiveNegativeAndZeroSequences()
        {
            var b = Complex.FromPolarCoordinates(1, 2 * System.Math.PI / 3);
            // Results come in the order positive, negative, zero: 1, 1∠120°, 1∠-120° counts as
            // positive only, and swapping b and c gives negative only.
            var positive = DataGridControl.Account.SymCompValues(new[] { Complex.One, b, Complex.Conjugate(b) });
            Assert.Equal(1.0, positive[0].Magnitude, 9);
            Assert.Equal(0.0, positive[1].Magnitude, 9);
            Assert.Equal(0.0, positive[2].Magnitude, 9);

            var negative = DataGridControl.Account.SymCompValues(new[] { Complex.One, Complex.Conjugate(b), b });
            Assert.Equal(0.0, negative[0].Magnitude, 9);
            Assert.Equal(1.0, negative[1].Magnitude, 9);

            // Three equal phasors are pure zero sequence, whose value is the common phasor 2.
            var zero = DataGridControl.Account.SymCompValues(new[] { new Complex(2, 0), new Complex(2, 0), new Complex(2, 0) });
            Assert.Equal(2.0, zero[2].Real, 9);
            Assert.Equal(0.0, zero[0].Magnitude, 9);

            // A single phasor gives three zero values; Assert.Equal compares the arrays element by
            // element.
            Assert.Equal(new Complex[3], DataGridControl.Account.SymCompValues(new[] { Complex.One }));
        }
    }
}
