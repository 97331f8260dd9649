using System;
using System.Linq;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace controltest
{
    /// <summary>
    /// класс для преобразования в координаты с логарифмической шкалой
    /// </summary>
    public class LogPositioner : IMultiValueConverter
    {
        /// <summary>
        /// интерфейс для конвертации
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A null array throws an ArgumentException, not an ArgumentNullException, unlike the
            // other converters here.
            if (values == null)
                throw new ArgumentException("values");
            if (values.Count() != 2)
                throw new ArgumentException("values count");
            try
            {
                int val1 = (int)values[0];
                double val2 = (double)values[1];
                // This is the inverse of IntervalSetFromPosition. Discretness maps to 0 and 1000
                // maps to val2, the full width. For example, with Discretness 5 an interval of 71
                // lands near val2/2.
                return (Math.Log(val1, 1000) - Math.Log(InitConst.Discretness, 1000))
                / (1 - Math.Log(InitConst.Discretness, 1000)) * val2;
            }
            catch (InvalidCastException)
            {
                // Inputs of the wrong type, which can happen while bindings are still settling,
                // return UnsetValue so the target falls back instead of throwing.
                return DependencyProperty.UnsetValue;
            }
        }
        /// <summary>
        /// ничего не делать
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// класс для отображения интервала
    /// </summary>
    public class IntervalText : IValueConverter
    {
        /// <summary>
        /// интерфейс для конвертации
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object val, Type targetType, object parameter, CultureInfo culture)
        {

            if (val == null)
                throw new ArgumentException("value");
            try
            {
                int value = (int)val;
                return "click bar to set Interval, current value is: " + value;
            }
            catch (InvalidCastException)
            {
                return DependencyProperty.UnsetValue;
            }
        }
        /// <summary>
        /// ничего не делать
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object val, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }


    /// <summary>
    /// инт на дабл, деленный на инт, умноженный на инт
    /// </summary>
    /// <param name="val"></param>
    /// <param name="percent"></param>
    public class IntDoubleconverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null)
                throw new ArgumentNullException("values");
            if (values.Count() == 3)
            {

                try
                {
                int value1 = (int)values[0];
                int value2 = (int)values[1];
                    // A zero divisor gives 0.0 rather than Infinity, so layout never gets a
                    // non-finite size.
                    if (value2 == 0)
                        return 0.0;
                    double value3 = (double)values[2];
                    return (double)value1 / (double)value2 * value3;
                }
                catch (InvalidCastException)
                {
                    return DependencyProperty.UnsetValue;
                }
            }
            else if (values.Count() == 5)
            {
                try
                {
                    int v1 = (int)values[0];
                    int v2 = (int)values[1];
                    int v3 = (int)values[2];
                    int v4 = (int)values[3];
                    double v5 = (double)values[4];
                    // The five-value form scales the span v2-v1 by its share of v4-v3. Unlike the
                    // three-value form, it has no guard against a zero divisor.
                    return (double)(v2 - v1) / (double)(v4 - v3) * v5;
                }
                catch (InvalidCastException)
                {
                    return DependencyProperty.UnsetValue;
                }
            }
            else
                throw new ArgumentException("values count");
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// класс для представления pos+width
    /// </summary>
    public class FrontBack : IMultiValueConverter
    {
        /// <summary>
        /// интерфейс для конвертации
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null)
                throw new ArgumentNullException("values");
            if (values.Count() != 5)
                throw new ArgumentException("values count");

            try
            {
                bool getfront = (bool)values[0];
                int c1 = (int)values[1];
                int c2 = (int)values[2];
                int axisRange = (int)values[3];
                double w = (double)values[4];
                // The front value is the width left of the lower cursor. The back value is the
                // width right of the higher cursor. Either works regardless of cursor order. For
                // example, with c1=20, c2=60, range 100 and w=200, front is 40 and back is 80.
                if (getfront)
                    return
                        (double)
                        (Math.Min(c1, c2))
                        / (double)axisRange
                        * w;
                else
                    return
                        (double)
                        (axisRange - Math.Max(c1, c2))
                        / (double)axisRange
                        * w;

            }
            catch (InvalidCastException)
            {
                return DependencyProperty.UnsetValue;
            }
        }
        /// <summary>
        /// ничего не делать
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetTypes"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
    /// <summary>
    /// класс для изменения текста, добавление процентов
    /// </summary>
    public class PercentText : IMultiValueConverter
    {
        /// <summary>
        /// интерфейс для конвертации
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null)
                throw new ArgumentNullException("values");
            try
            {
                if (values.Count() == 1)
                {
                    double val = (double)values[0];
                    return Math.Round((val), 2).ToString() + "%";
                }
                else if (values.Count() == 2)
                {
                    int value1 = (int)values[0];
                    int value2 = (int)values[1];
                    // value1/value2 is given as a percentage rounded to 2 places. For example, 1/3
                    // gives "33.33%".
                    return Math.Round(((double)value1 / (double)value2 * 100), 2).ToString() + "%";
                }
                else
                    throw new ArgumentException("values count");
            }
            catch (InvalidCastException)
            {
                return DependencyProperty.UnsetValue;
            }
        }
        /// <summary>
        /// ничего не делать
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetTypes"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// класс для представления элементов, содержит координату (Axis), по которой начинается элемент, и число элементов в нем (Value)
    /// </summary>
    public class AccumUnit : DependencyObject
    {
        public AccumUnit(int ax)
        {
            // The start is rounded down to a multiple of Discretness, so each unit covers [Axis,
            // Axis+Discretness). Integer division rounds toward zero, so -7 becomes -5 and not
            // -10.
            Axis = ax / InitConst.Discretness * InitConst.Discretness;
            Value = 0;
        }

        /// <summary>
        /// координата по оси
        /// </summary>
        public int Axis
        {
            get { return (int)GetValue(_axis); }
            set { SetValue(_axis, value); }
        }
        /// <summary>
        /// число элементов
        /// </summary>
        public int Value
        {
            get { return (int)GetValue(_value); }
            set { SetValue(_value, value); }
        }

        /// <summary>
        /// координата по оси
        /// </summary>
        public readonly static DependencyProperty _axis =
            DependencyProperty.Register("Axis", typeof(int), typeof(AccumUnit));
        /// <summary>
        /// число элементов
        /// </summary>
        public readonly static DependencyProperty _value =
            DependencyProperty.Register("Value", typeof(int), typeof(AccumUnit));
    }

    /// <summary>
    /// коллекция - класс для представления элементов, содержит координату (Axis), по которой начинается элемент, и число элементов в нем (Value)
    /// </summary>
    public class AccumUnits : System.Collections.ObjectModel.ObservableCollection<AccumUnit>
    {
        /// <summary>
        /// исходная коллекция для другой
        /// </summary>
        AccumUnits Source = null;
        public AccumUnits()
        {
        }
        /// <summary>
        /// максимальное значение координаты
        /// </summary>
        public int AxisRange
        {
            get
            {
                // An empty collection still reports one bucket's width, so range-based divisions
                // never see 0.
                if (Count == 0)
                    return InitConst.Discretness;
                else
                    return (
                    this.Max(p => p.Axis)) + InitConst.Discretness;
            }
        }
        /// <summary>
        /// максимальное значение в коллекции
        /// </summary>
        public int ValueRange
        {
            get
            {
                // An empty collection gives 1, so it can be used as a divisor.
                if (Count == 0)
                    return 1;
                else
                    return this.Max(p => p.Value);
            }
        }

        /// <summary>
        /// сумма элементов всей коллекции
        /// </summary>
        public int SumValues
        {
            get
            {
                return this.Sum(p => p.Value);
            }
        }


        /// <summary>
        /// добавить значение
        /// </summary>
        /// <param name="axis"></param>
        public void AddValue(int axis)
        {
            // A collection fed from a Source is rebuilt only by Redesign, so direct adds are
            // ignored.
            if (Source != null)
                return;
            AccumUnit tf = null;
            // This is a linear search for the bucket holding axis. A value with no bucket yet
            // creates one aligned to Discretness. Bucket order follows first appearance and is not
            // sorted.
            foreach (var n in this)
                if (n.Axis <= axis && axis < n.Axis + InitConst.Discretness)
                {
                    tf = n;
                    break;
                }
            if (tf == null)
            {
                tf = new AccumUnit(axis);
                Add(tf);
            }
            tf.Value += 1;
        }

        /// <summary>
        /// указывает нам, на какой итемсурс будет зависеть наша коллекция
        /// </summary>
        /// <param name="src"></param>
        public void SetSource(AccumUnits src)
        {
            Source = src;
        }

        /// <summary>
        /// перерисовать нашу коллекцию на основании значений _start, _end, interval
        /// </summary>
        /// <param name="_start"></param>
        /// <param name="_end"></param>
        /// <param name="interval"></param>
        public void Redesign(int _start, int _end, int interval)
        {
            if (Source == null)
                return;

            // The bounds are rounded down to the interval and ordered. For example, with start 37,
            // end 12 and interval 10 they become 10 and 30, giving buckets at 10, 20 and 30.
            Clear();
            int min = Math.Min((_start / interval) * interval, (_end / interval) * interval);
            int max = Math.Max((_start / interval) * interval, (_end / interval) * interval);
            // A bucket at 0 is added so that source entries below min have somewhere to go.
            if (min != 0)
                Add(new AccumUnit(0));
            for (int n = min; n <= max; n += interval)
                Add(new AccumUnit(n));
            int m;
            foreach (var inx in Source)
            {
                m = 0;
                // Each source entry is added to the last bucket whose Axis does not exceed it.
                // Entries beyond max fall into the top bucket, and negative entries fall into
                // bucket 0.
                for (int n = 0; n < Count; ++n)
                {
                    if (this[n].Axis <= inx.Axis)
                        m = n;
                    else
                        break;
                }
                this[m].Value += inx.Value;
            }
        }
    }

    public static class InitConst
    {
        public static int Discretness
        {
            get
            {
                // This is the finest bucket width, shared by AccumUnit rounding, AxisRange, the
                // coercion floors and the log scale.
                return 5;
            }
        }
    }
}
