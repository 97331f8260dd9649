/*
 * Turns raw time values into a histogram and a coarser chart layout. Primitive is one 100-wide bin
 * that counts the values falling into it, and Primitives finds or creates the bin for each added
 * value. Unit is one chart region, and Units groups the bins into regions between a start and an
 * end point. ReDesign gives each region an equal share of the width as a fraction. Both bin and
 * region classes keep their maximum (and Primitive also its range) in static fields shared by
 * every instance, so ResetStatics must be called before a fresh data set is counted.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;

namespace controltest
{
    /// <summary>
    /// Represents a primitive value. Primitive axis is aligned
    /// to a discreteness of 100 in constructor. 
    /// Example. if value is 1001 and discreteness is 100 
    /// axis will be (1001/100)*100=1000.
    /// </summary>
    public class Primitive
    {
        /// <summary>
        /// Largest count among all bins, starting at 1 so that Fraction never divides by zero; it
        /// only grows until ResetStatics.
        /// </summary>
        static private int _maxvalue = 1;
        /// <summary>
        /// Largest bin start seen so far across all Primitive instances.
        /// </summary>
        static private long _range = 1;

        private int _value;
        private long _axis;

        public Primitive(long pos)
        {
            _value = 0;
            // Integer division drops the remainder, so 1099 and 1000 both give 1000, while -50
            // gives 0.
            _axis = (pos / 100) * 100;

            if (_range < _axis)
                _range = _axis;
        }

        public int Value {
            get { return _value; }
            set { _value = value; if (_value > _maxvalue) _maxvalue = _value; }
        }

        public string Label
        {
            get { return _value.ToString(); }
        }

        public static int MaxValue
        {
            get { return _maxvalue; }
        }

        public double Fraction
        {
            // For example, a count of 3 with a shared maximum of 12 gives 0.25.
            get { return (double)Value / MaxValue; }
        }


        public long Left
        {
            get { return _axis; }
        }

        public long Axis
        {
            get { return _axis; }
        }

        public long Right
        {
            get { return _axis + 100; }
        }

        public string AxisLabel
        {
            // Divides both edges by 10, so the bin at 1000 is labelled "100-110μs".
            get { return (Left / 10) + "-" + (Right / 10) + "μs"; }
        }

        public static long Range
        {
            get { return _range; }
        }

        public static long TRange
        {
            get { return _range + 100; }
        }

         public double Position
        {
            // The bin's start as a fraction of the full span including the last bin's width: with
            // Range 900, bin 300 gives 300/1000 = 0.3.
            get { return (double)Axis / (Range + 100); }
        }

        public double Scale
        {
            // Every bin has the same width, so with Range 900 each one takes 0.1 of the span.
            get { return (double)100 / (Range + 100); }
        }


        // implicitly convertible to int
        public static implicit operator int(Primitive p)
        {
            return p._value;
        }

        public void Increment(int incr = 1)
        {
            _value += incr;
            if (_value > _maxvalue)
                _maxvalue = _value;
        }

        public static void ResetStatics()
        {
            _maxvalue = 1;
            _range = 1;
        }
    }

    public class Primitives : ObservableCollection<Primitive>
    {
        public Primitives() : base()
        {}
 
        /// <summary>
        /// If there is primitive corresponds to value it will 
        /// be used otherwise will be added
        /// </summary>        
        public void AddValue(long val)
        {
            // Linear search over the bins by half-open range [Left, Right), so the value 1100
            // belongs to the bin at 1100 and not to the bin at 1000.
            foreach (Primitive p in this) 
            {
                if (p.Left <= val && val < p.Right)
                {
                    p.Increment(1);
                    return;
                }
            }

            // Primitive for the value doesn't exist
            // create it and then increment
            Add(new Primitive(val));
            // A new bin starts with a count of 0, so the last element (the one just added) is
            // raised to 1.
            this.Last().Increment(1);
           
        }
    }


    /// <summary>
    /// Represents a unit - a region in time axis. 
    /// </summary>
    public class Unit : DependencyObject
    {
        long _axis;
        int _value;

        /// <summary>
        /// Largest region total shared by every Unit; ReDesign resets it before filling the regions
        /// again.
        /// </summary>
        static int _maxvalue = 1;

        public Unit(long t, int v = 0)
        {
            _axis = t;
            _value = v;
        }

        public long Axis
        {
            get { return _axis; }
        }

        public int Value
        {
            get { return _value; }
            set { _value = value; if (_value > _maxvalue) _maxvalue = _value; }
        }

        public long LValue
        {
            get { return (long)Value; }
        }    

        public static int MaxValue
        {
            get { return _maxvalue; }
        }

        /// <summary>
        /// Registered as dependency properties, so bindings to Position and Scale see the values
        /// ReDesign writes.
        /// </summary>
        public static readonly DependencyProperty _position = DependencyProperty.Register("Position", typeof(double), typeof(Unit), new PropertyMetadata(0.0));
        public static readonly DependencyProperty _scale = DependencyProperty.Register("Scale", typeof(double), typeof(Unit), new PropertyMetadata(0.0));

        public double Fraction
        {
            get { return (double)Value / MaxValue; }
        }

        public double Position
        {
            get { return (double)GetValue(_position); }
            set { SetValue(_position, value); }
        }

        public double Scale
        {
            get { return (double)GetValue(_scale); }
            set { SetValue(_scale, value); }
        }

        public static void ResetStatics()
        {
            _maxvalue = 1;
        }
    }

    public class Units : ObservableCollection<Unit>
    {
        /// <summary>
        /// Must be set through SetSource before ReDesign, which iterates over it.
        /// </summary>
        Primitives Source;

        int _interval;
        int _start;
        int _end;

        public Units() :base()
        {
            SetDesign(50, 0, 500);
        }

        public void SetSource(Primitives src)
        {
            Source = src;
        }

        public int Interval
        {
            get { return _interval; }
            set { _interval = value; }
        }

        public int StartIndex
        {
            get { return _start; }
            set { _start = value; }

        }
        public int EndIndex
        {
            get { return _end; }
            set { _end = value; }
        }

        public void SetDesign(int interval = 50, int start = 0, int end = 500)
        {
            _interval = interval;
            _start = start;
            _end = end;
        }

        /// <summary>
        /// Build new design of units list according to design parameters
        /// and source primitives
        /// </summary>
        public void ReDesign()
        {
            Clear();
            Unit.ResetStatics();

            // Rounds both bounds down to a multiple of the interval; start 120 and end 260 with
            // interval 50 become 100 and 250, and an interval of 0 throws DivideByZeroException.
            _start = _start / _interval * _interval;
            _end = _end / _interval * _interval;

            // A leading region at 0 collects the bins that lie below the start.
            if (_start != 0)
                Add(new Unit(0, 0));

            int i;

            for (i = _start; i < _end; i += _interval)
                Add(new Unit(i));

            // The closing region collects every bin at or beyond the end, so with the example
            // above the regions are at 0, 100, 150, 200 and 250.
            Add(new Unit(_end));

            int k; 
            foreach (Primitive p in Source)
            {
                k = 0;
                // Finds the last region whose axis is at or below the bin's axis: a bin at 180
                // lands in the region at 150, one at 300 in the region at 250, and anything below
                // the first axis in index 0.
                for (i = 0; i < Count; i++)
                {
                    if (p.Axis >= this[i].Axis)
                        k = i;
                    else break;
                }
                // The bin's count is added through its implicit int conversion, which also raises
                // the shared Unit maximum.
                this[k].Value += p;
            }
   
            for (i = 0; i < Count; i++)
            {
                // All regions get equal width whatever their time span: 5 regions give Scale 0.2
                // and Positions 0, 0.2, 0.4, 0.6, 0.8.
                this[i].Scale = (double)1 / Count;
                this[i].Position = this[i].Scale * i;
            }
        }
    }
}
