/*
 * WPF multi-binding converters that turn time values into pixel sizes. RangeConverter scales a
 * time span to a width, and BackConverter turns the first axis into a pixel length measured back
 * from the end of the graphic. Each checks the number of inputs, reads them with exact unboxing
 * casts, and returns DependencyProperty.UnsetValue when a cast fails.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace controltest
{
    /// <summary>
    /// Calculates rectangle width given a range and total width
    /// of graphics area
    /// </summary> 
    public class RangeConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, 
            object parameter, CultureInfo culture)
        {
            if (values == null)
                throw new ArgumentNullException("values");

            if (values.Count() != 5)
                throw new ArgumentException("values count");

            try
            {
                // Unboxing needs the exact type, so a boxed int here throws InvalidCastException
                // and takes the UnsetValue path.
                long start        = (long)values[0];
                long end          = (long)values[1];
                long graphicStart = (long)values[2];
                long graphicEnd   = (long)values[3];
                double graphicWidth    = (double)values[4];


                // For a span of 100 to 200 on a graphic from 0 to 1000 that is 500 wide, this
                // gives 100 * 500 / 1000 = 50; equal graphic bounds give a double division by zero
                // (infinity or NaN), not an exception.
                return (end - start) * graphicWidth / (graphicEnd - graphicStart);
            }
            catch (InvalidCastException)
            {
                return DependencyProperty.UnsetValue;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, 
            object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }


    /// <summary>
    /// Calculates offset of the first rectangle from a left site
    /// </summary> 
    public class BackConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType,
            object parameter, CultureInfo culture)
        {
            if (values == null)
                throw new ArgumentNullException("values");

            if (values.Count() != 4)
                throw new ArgumentException("values count");

            try
            {
                long firstAxis = (long)values[0];               
                long graphicStart = (long)values[1];
                long graphicEnd = (long)values[2];
                double graphicWidth = (double)values[3];

                // The first axis is held to at least graphicStart, and the remainder is divided by
                // graphicEnd alone: first axis 200, graphic 0 to 1000, width 500 gives 800 / 1000
                // * 500 = 400.
                return (double)(graphicEnd - Math.Max(firstAxis, graphicStart)) / graphicEnd * graphicWidth;
            }
            catch (InvalidCastException)
            {
                return DependencyProperty.UnsetValue;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes,
            object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
