using System;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace WorkWithXRIO
{
    #region   ФУНКЦИЯ ДЛЯ ПСЕВДОДИНАМИЧНОГО МАССИВА
    /// <summary>
    /// As a struct this is already copied on assignment. Clone boxes a copy, and all fields are
    /// value types, so it is a full copy.
    /// </summary>
    public struct Coordinats : ICloneable      //ICloneable - понадобился для дублирования массива координат
    {
        public bool bLineOrArc;           //Отрезок или дуга?
        public bool bPolar;               //Зона построена по полярным координатам?
        public float begX;       //Начало линии по Х
        public float begY;       //Начало линии по Y
        public float endX;          //Конец линии по Х
        public float endY;          //Конец линии по Y
        public float Angle;              //Угол отрезка к Х
        public float Radius;
        public float StartAngle;
        public float EndAngle;
        public float StartAngle_;
        public float EndAngle_;
        /// <summary>
        /// Incide chooses which line set, inner (true) or outer (false), the coord fields refer to.
        /// </summary>
        public bool Incide;               //Какая линия относится к coord, внешняя (false) или внутринняя (true)
        public bool Dir;                  //Прямая (положительное направление) или обратная (отрицательное направление) линия?
        public float begXin;              //Координаты начала внутринней линии
        public float begYin;              //
        public float endXin;              //Координаты конца внутринней линии
        public float endYin;              //
        public float begXout;             //Координаты начала внешней линии
        public float begYout;             //
        public float endXout;             //Координаты конца внешней линии
        public float endYout;             //
        public float ArchX;
        public float ArchY;
        public float ArchAngle;
        public float Archoffset;
        public float ArchR;
        public float ArchABkoef;
        public float ArchAvzone;
        public bool deleted;
        public float MaxValue;
        public Object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    #endregion

}
