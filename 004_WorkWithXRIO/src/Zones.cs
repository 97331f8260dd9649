using System;

namespace WorkWithXRIO
{
    public class Zone
    {
        public string ZoneName;
        private int pCount;
        public Point_[] Points;

        public struct Point_
        {
            public float X;
            public float Y;
            public Point_(float x, float y)
            {
                X = x;
                Y = y;
            }

        }

        public Zone() //заполняюяю пока формы нет
        {
            pCount = 0;
        }
        /// <summary>
        /// pCount starts at 0 here, so this always makes a single-point array.
        /// </summary>
        public Zone(float x, float y) //заполняюяю пока формы нет
        {
            pCount++;
            Points = new Point_[pCount];
            Points[pCount - 1].X = x;
            Points[pCount - 1].Y = y;
        }

        public void AddPoint(Point_ P) //заполняюяю пока формы нет
        {
            try
            {
                // Each call copies the whole array, so building n points costs O(n^2). When pCount
                // is 1, Points may be null, which is why the copy is skipped.
                pCount++;
                Point_[] newPoints = new Point_[pCount]; //Создаем промежуточный массив из точек и записываем туда все данные о зоне.
                if (pCount != 1) //Если в зоне больше одной точки, то мы записываем всю информацию.
                {
                    for (int i = 0; i < Points.Length; i++)
                    {
                        newPoints[i] = Points[i];
                    }
                }
                newPoints[pCount - 1] = P; //Записываем информацию о точке зоны.
                Points = newPoints; //Перезаписываем данные в оригинальный массив
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "Ошибка");
            }
        }
        public void AddPoint(float x, float y) //заполняюяю пока формы нет
        {
            try
            {
                // Values within 1e-4 of zero snap to exactly 0, so tiny float noise does not show
                // up as near-zero coordinates.
                if (x < 0.0001 && x > -0.0001)
                    x = 0;
                if (y < 0.0001 && y > -0.0001)
                    y = 0;
                pCount++;
                Point_[] newPoints = new Point_[pCount]; //Создаем промежуточный массив из точек и записываем туда все данные о зоне.
                if (pCount != 1) //Если в зоне больше одной точки, то мы записываем всю информацию.
                {
                    for (int i = 0; i < Points.Length; i++)
                    {
                        newPoints[i] = Points[i];
                    }
                }
                newPoints[pCount - 1] = new Point_(x, y); //Записываем информацию о точке зоны.
                Points = newPoints; //Перезаписываем данные в оригинальный массив
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "Ошибка");
            }
        }
    }

    public class AllZones
    {
        public Zone[] OP;
        /// <summary>
        /// The default holds one empty Zone, so OP[0] is never null.
        /// </summary>
        public AllZones()
        {
            OP = new Zone[1];
            OP[0] = new Zone();
        }
        public AllZones(int l)
        {
            OP = new Zone[l];
            for (int i = 0; i < l; i++)
            {
                OP[i] = new Zone();
            }
        }
    }
}
