namespace VectorControl.Resources
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using RetBase.Resources;

    /// <summary>
    /// Строковые значения из пространства имен VectorControl
    /// </summary>
    public static class VectorControlLocalization
    {
        /// <summary>
        /// Локализации для класса DataGridControl
        /// </summary>
        public static class DataGridControl
        {
            /// <summary>
            /// Локализация для поля Decart
            /// </summary>
            public static readonly LocalizationString Decart = LocalizationString.Create("Decart", "Декартовые");

            /// <summary>
            /// Локализация для поля X
            /// </summary>
            public static readonly LocalizationString X = LocalizationString.Create("X", null);

            /// <summary>
            /// Локализация для поля Y
            /// </summary>
            public static readonly LocalizationString Y = LocalizationString.Create("Y", null);

            /// <summary>
            /// Локализация для поля Polar
            /// </summary>
            public static readonly LocalizationString Polar = LocalizationString.Create("Polar", "Полярные");

            /// <summary>
            /// Локализация для поля Value
            /// </summary>
            public static readonly LocalizationString Value = LocalizationString.Create("Value", "Значение");

            /// <summary>
            /// Локализация для поля Phase
            /// </summary>
            public static readonly LocalizationString Phase = LocalizationString.Create("Phase", "Фаза");

            /// <summary>
            /// Локализация для поля Symmetry
            /// </summary>
            public static readonly LocalizationString Symmetry = LocalizationString.Create("Symmetry", "Симметрия");

            /// <summary>
            /// Локализация для поля Power
            /// </summary>
            public static readonly LocalizationString Power = LocalizationString.Create("Power", "Мощность");
        }

        /// <summary>
        /// Локализации для класса VectorControlMain
        /// </summary>
        public static class VectorControlMain
        {
            /// <summary>
            /// Локализация для поля Indicators
            /// </summary>
            public static readonly LocalizationString Indicators = LocalizationString.Create("Indicators", "Показатели");

            /// <summary>
            /// Локализация для поля Type
            /// </summary>
            public static readonly LocalizationString Type = LocalizationString.Create("Type", "Тип");

            /// <summary>
            /// Локализация для поля Font
            /// </summary>
            public static readonly LocalizationString Font = LocalizationString.Create("Font", "Шрифт");

            /// <summary>
            /// Локализация для поля ValueTypes
            /// </summary>
            public static readonly LocalizationString ValueTypes = LocalizationString.Create("Value types", "Типы значений");

            /// <summary>
            /// Локализация для поля SymmetricalComponents
            /// </summary>
            public static readonly LocalizationString SymmetricalComponents = LocalizationString.Create("symmetrical components", "симметричные составляюшие");

            /// <summary>
            /// Локализация для поля Power
            /// </summary>
            public static readonly LocalizationString Power = LocalizationString.Create("Power", "мощности");

            /// <summary>
            /// Локализация для поля Decart
            /// </summary>
            public static readonly LocalizationString Decart = LocalizationString.Create("Cartesian", "декартовые");

            /// <summary>
            /// Локализация для поля Polar
            /// </summary>
            public static readonly LocalizationString Polar = LocalizationString.Create("Polar", "полярные");
        }
    }
}
