/*
 * Takes a contour as a list of points and walks it only when it has more than two points; two
 * instance point lists sit beside it, separate from the static method.
 */
using System.Collections.Generic;
using System.Drawing;

namespace WorkWithXRIO
{
    class DopuskCalculate
    {
        /// <summary>
        /// Вычисление параметров допуска для заданного контура
        /// </summary>
        /// <param name="KonturPoints"></param>
       public static void CalcDopuskKontur(List<PointF> KonturPoints)
        {
 
            // Fewer than three points cannot make a closed contour, so such input is passed over;
            // a null list throws here.
            if (KonturPoints.Count > 2)
            {
                
                foreach (PointF Pt in KonturPoints)
                { }


            }

        }

        private List<PointF> InsideKonturPoints = new List<PointF>();
        private List<PointF> OffsideKonturPoints = new List<PointF>();
        
    }
}
