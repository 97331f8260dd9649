using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace WorkWithXRIO.Tests
{
    // With the window tests, so that no dialog of theirs is open while a message box is answered here.
    [Collection("WinGeometry")]
    public class FormulaTests
    {
        readonly ServiceFunctions sf = new ServiceFunctions();

        [Theory]
        [InlineData("1.25E-2", 0.0125)]
        [InlineData("2E3", 2000)]
        [InlineData("1.5E+2", 150)]
        public void ConvertStrToDoubleReadsExponent(string s, double expected)
        {
            Assert.Equal(expected, sf.ConvertStrToDouble(s), 4);
        }

        [Fact]
        public void CalculateReducesEveryCall()
        {
            Assert.Equal("3", sf.Calculate("a+b", "a=1 b=2"));
            Assert.Equal("6", sf.CalculateFormula("asin(0)+(2*3)"));
            Assert.Equal("1", sf.CalculateFormula("tan(0)+cos(0)"));
            // A word that is no function ends the scan.
            Task<string> t = Task.Run(() => sf.CalculateFormula("ctg(1)"));
            Assert.True(t.Wait(5000));
            // A call without its bracket is told once, and the scan ends.
            int told = 0;
            t = Task.Run(() =>
            {
                using (Timer answer = new Timer { Interval = 100, Enabled = true })
                {
                    answer.Tick += delegate { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { told++; box.Close(); } };
                    return sf.CalculateFormula("sin1");
                }
            });
            Assert.True(t.Wait(5000));
            Assert.Equal(1, told);
        }

        [Fact]
        public void WordAndNodeLookups()
        {
            Assert.Equal("z", sf.ReadEndWord(" x,y,z ", ","));
            Assert.Equal("xyz", sf.ReadEndWord("xyz", ","));
            TreeNode top = new TreeNode("RIO");
            top.Nodes.Add("LINEANGLE", "LINEANGLE").Nodes.Add("Value", "Value");
            Assert.Equal("", sf.GoToNode("LINEANGLE", top));
        }
    }
}
