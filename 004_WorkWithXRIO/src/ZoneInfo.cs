/*
 * Holds a zone as a growable array of FigureInfo figures together with its device XML element and
 * a line angle, and offers resizing and search over that array.
 */
using System.Xml.Linq;

namespace WorkWithXRIO
{
    public class ZoneInfo
    {
        public FigureInfo[] FI;
        public XElement DEVICE;
        public float LineAngle = 90;
        public ZoneInfo()
        {
            FI = new FigureInfo[1];
            FI[0] = new FigureInfo();
        }

        public ZoneInfo(int j)
        {
            FI = new FigureInfo[j];
            for (int i = 0; i < j; i++)
            {
                FI[i] = new FigureInfo();
            } 
        }
        
        /// <summary>
        /// Copies the array one longer and appends an empty figure flagged with dtrue_xriofalse.
        /// </summary>
        public void FiAdd()
        {
            FigureInfo[] mass = new FigureInfo[FI.Length + 1];
            for (int i = 0; i < FI.Length; i++)
            {
                mass[i] = FI[i];
            }
            mass[FI.Length] = new FigureInfo();
            mass[FI.Length].dtrue_xriofalse = true;
            FI = mass;
        }

        public void FiRemove(int delindex)
        {
            // At least one figure is always kept; a delindex at or past the last slot drops the
            // last figure.
            if (FI != null && FI.Length > 1)
            {
                FigureInfo[] mass = new FigureInfo[FI.Length - 1];
                int i = 0;
                int k = 0;
                for (; i < mass.Length; i++)
                {
                    if (i < delindex)
                    {
                        k = i;
                    }
                    else
                    {
                        k = i + 1;
                    }
                    mass[i] = FI[k];
                }
                FI = mass;
            }
        }

        /// <summary>
        /// Returns the index of the first figure after i that is not Closed, or -1 if there is
        /// none.
        /// </summary>
        public int FindNonClosed(int i)
        {
            for (int j = i + 1; j < FI.Length; j++)
            {
                if (!FI[j].Closed)
                {
                    return j;
                }
            }
            return -1;
        }
    }
}
