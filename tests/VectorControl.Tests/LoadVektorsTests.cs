using System.Collections.Generic;
using System.Globalization;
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
        internal static List<VektorsData.Vektor> ThreePhases()
        {
            var list = new List<VektorsData.Vektor>();
            string[] names = { "Ia", "Ib", "Ic", "Ua", "Ub", "Uc" };
            for (int i = 0; i < 6; i++)
            {
                var phase = -(i % 3) * 2 * System.Math.PI / 3;
                list.Add(new VektorsData.Vektor
                {
                    name = names[i],
                    SignalId = i % 3,
                    PotokId = 0,
                    VektorType = i < 3 ? VektorsData.Vektor.type.I : VektorsData.Vektor.type.U,
                    NormComplex = Complex.FromPolarCoordinates(i < 3 ? 5 : 100, phase)
                });
            }
            return list;
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void LoadVektors_FillsPolarRowsWithRussianHeader()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU");
            using (var control = new VectorControlMain())
            {
                control.LoadVektors(ThreePhases());
                var table = Field<DataGridView>(control, "VektorsAndCalcsFromVektorsTable");

                Assert.Equal("Полярные", table[0, 0].Value);
                Assert.Equal("Значение", table[1, 0].Value);
                Assert.Equal("Фаза", table[2, 0].Value);
                Assert.Equal("Ib", table[0, 2].Value);
                Assert.Equal(5.0, (double)table[1, 2].Value, 6);
                Assert.Equal(120.0, System.Convert.ToDouble(table[2, 2].Value), 3);
                Assert.Equal("Uc", table[0, 6].Value);
                Assert.Equal(100.0, (double)table[1, 6].Value, 6);
            }
        }
    }
}
