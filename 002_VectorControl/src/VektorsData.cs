using System.Collections.Generic;
using System.Drawing;
using System.Numerics;


namespace VectorControl
{
    public class VektorsData
    {
        public int BaseVectIndex;
        public double MaxI;
        public double MaxU;
        public DbPanel DrawingPanel;
        public List<Vektor> VektorsList = new List<Vektor>();

        public class Vektor
        {
            public enum type { I, U }
            public int SignalId;
            public int PotokId;
            
            public Complex NormComplex;
            public Complex RealComplex;
            public type VektorType;


            
            public void ChangePhase(double Phase)
            {
                // Keeps the normalized magnitude and replaces only the angle, given in radians;
                // RealComplex is left unchanged.
                NormComplex = Complex.FromPolarCoordinates(NormComplex.Magnitude, Phase);
            }


            public string name = "Vektor";
            public double Mkoef = 1;
            public Pen pen = new Pen(new SolidBrush(Color.Blue), 2);
        }
    }
}
