/*
 * A chart control that counts incoming time values into 100-wide bins, groups them into regions
 * for display, and lets the user drag two cursors that set the region bounds. AddValue records the
 * largest raw value and sends the value to the bin collection. The region collection reads those
 * bins whenever UnitsRedesign runs. Cursor values are held to 0 and just past the largest value,
 * snapped to the static Interval, and each change raises a bubbling CursorChanged event. Dragging
 * sets flags on mouse down over a cursor marker, maps the mouse X to a time on each move and
 * redesigns the regions, and clears the flags on mouse up or leave.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;



namespace controltest
{
    /// <summary>
    /// Interaction logic for UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : UserControl
    {
        private const long _discretness = 100;
        private const double PercentMinValue = 0.0;
        private const double PercentMaxValue = 100.0;

        /// <summary>
        /// Bins and regions belong to this instance, while the maximum below and the Primitive
        /// statics are shared by every control.
        /// </summary>
        Primitives _allPrimitives = new Primitives();
        Units _allUnits = new Units();

        // For Cursors
        bool Cursor1Moving = false;
        bool Cursor2Moving = false;


        /////////////////////////////////////////////////////////
        // Public Funcitons
        /////////////////////////////////////////////////////////

        public UserControl1()
        {
            InitializeComponent();
            _allUnits.SetSource(_allPrimitives);
        }



        public void Reset()
        {
            Primitive.ResetStatics();
            // Starts again at 1, the same floor Primitive uses.
            _maxvalue = 1;
        }

        /// <summary>
        /// Largest raw value seen by any control; CoerceCursor uses it as the upper bound.
        /// </summary>
        private static long _maxvalue = 1;

        public static long Range
        {
            get { return _maxvalue; }
        }

        public static long TRange
        {
            get { return _discretness + _maxvalue; }
        }
     

        ////////////////////////////////////////////////////////
        public void AddValue(long val)
        {
            // Tracks the largest raw value to bound cursor coercion.
            if (val > _maxvalue)
                _maxvalue = val;

            AllPrimitives.AddValue(val);
        }

        // Returns all primitives
        public Primitives AllPrimitives
        {
            get { return _allPrimitives; }
        }

        //=======================================================
        // Unit Design
        //=======================================================
        public Units AllUnits
        {
            get { return _allUnits; }
        }


        /// <summary>
        /// Works as a change counter: its stored value only ever increments, so bindings on
        /// UnitCount are told to refresh after a redesign.
        /// </summary>
        public static readonly DependencyProperty UnitCountProperty =
            DependencyProperty.Register("UnitCount", typeof(long), typeof(UserControl1),
                new PropertyMetadata((long)0));

        /// <summary>
        /// DependencyProperty is used for refreshing AllUnits 
        /// property. 
        /// 
        /// When user are changing the diagram's properties he has to 
        /// call this function to apply changes.
        /// </summary>
        public long UnitCount
        {
            get { return _allUnits.Count; }
            // The assigned value is ignored, and the stored value is raised by one (modulo
            // long.MaxValue) so that every write counts as a change; reads return the current
            // region count instead.
            set { SetValue(UnitCountProperty, ((long)GetValue(UnitCountProperty) + 1) % long.MaxValue); }
        }
        
        /// <summary>
        /// Apply design changes
        /// </summary>
        public void UnitsRedesign()
        {
            _allUnits.ReDesign();
            // Must follow ReDesign so that bound elements refresh against the regions just built.
            UnitCount += 1;
        }


        //
        // Interaction with chart cursors
        //
        public static int Interval = 500;

        public static readonly DependencyProperty Cursor1Property =
            DependencyProperty.Register("Cursor1", typeof(long), typeof(UserControl1),
                new FrameworkPropertyMetadata((long)0,
                    new PropertyChangedCallback(OnCursorChanged),
                    new CoerceValueCallback(CoerceCursor)));

        public static readonly DependencyProperty Cursor2Property =
            DependencyProperty.Register("Cursor2", typeof(long), typeof(UserControl1),
                new FrameworkPropertyMetadata((long)0,
                    new PropertyChangedCallback(OnCursorChanged),
                    new CoerceValueCallback(CoerceCursor)));

        public static readonly RoutedEvent CursorChangedEvent =
            EventManager.RegisterRoutedEvent("CursorChanged", RoutingStrategy.Bubble,
                typeof(RoutedPropertyChangedEventHandler<long>), typeof(UserControl1));

        public long Cursor1
        {
            get { return (long)GetValue(Cursor1Property); }
            set { SetValue(Cursor1Property, value); }
        }

        public long Cursor2
        {
            get { return (long)GetValue(Cursor2Property); }
            set { SetValue(Cursor2Property, value); }
        }

        public static object CoerceCursor(DependencyObject element, object value)
        {
            // Unboxing to long assumes the incoming value is already a long, as the property type
            // requires.
            long cv = (long)value;

            if (cv < 0)
                cv = 0;

            // Clamps to the largest value seen plus one interval, so the snap below still reaches
            // the end of the last interval holding data.
            if (cv > _maxvalue + Interval)
                cv = _maxvalue + Interval;

            // Rounds down to a multiple of Interval: with largest value 1200 and Interval 500,
            // 2000 is clamped to 1700 and snapped to 1500, 740 becomes 500, and -30 becomes 0.
            cv = (cv / Interval) * Interval;    

            return cv;
        }

        private static void OnCursorChanged(
                                    DependencyObject obj,
                                    DependencyPropertyChangedEventArgs args)
        {
            UserControl1 control = (UserControl1)obj;

            // The static property callback rebuilds the change as routed event arguments so the
            // instance can raise CursorChanged.
            RoutedPropertyChangedEventArgs<long> e =
                new RoutedPropertyChangedEventArgs<long>(
                    (long)args.OldValue, (long)args.NewValue,
                    CursorChangedEvent);

            control.OnCursorChanged(e);
        }

        public event RoutedPropertyChangedEventHandler<long> CursorChanged
        {
            add { AddHandler(CursorChangedEvent, value); }

            remove { RemoveHandler(CursorChangedEvent, value); }
        }

        protected virtual void OnCursorChanged(RoutedPropertyChangedEventArgs<long> args)
        {
            RaiseEvent(args);
        }


        //////////////////
        // CURSORS MOVING
        //////////////////

        // Calc X offset and forward it to container
        // In units like milliseconds
        private void MoveCursor(MouseEventArgs e)
        {
            // X is taken relative to Main, and the ratio of X to Main's width spans the bin range
            // plus one interval.
            Point p = e.GetPosition(Main);

            if (Cursor1Moving)
                Cursor1 = (long)((p.X / Main.ActualWidth) *
                                 ( Primitive.Range + Interval )) + 
                                 Interval/2;

            if (Cursor2Moving)
                Cursor2 = (long)((p.X / Main.ActualWidth) *
                                 ( Primitive.Range + Interval )) +
                                 Interval/2;

            if (Cursor1Moving || Cursor2Moving)
            {
                
                // The smaller cursor becomes the start and the larger the end, so crossing the
                // cursors still gives a valid design; the long values are narrowed to int.
                _allUnits.SetDesign(Interval, (int)Math.Min(Cursor1, Cursor2), (int)Math.Max(Cursor1, Cursor2));
                UnitsRedesign();
            }
        }


        // Trigger cursor dragging when over triangle
        private void cv_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only the marker that was pressed starts dragging; the flags remain set until a mouse
            // up or leave on Main.
            if (sender.Equals(cv1))
                Cursor1Moving = true;

            if (sender.Equals(cv2))
                Cursor2Moving = true;
        }

        private void StopCursorMoving()
        {
            Cursor1Moving = false;
            Cursor2Moving = false;
        }

        private void Main_MouseMove(object sender, MouseEventArgs e)
        {
            MoveCursor(e);
        }

        private void Main_MouseUp(object sender, MouseButtonEventArgs e)
        {
            StopCursorMoving();
        }

        private void Main_MouseLeave(object sender, MouseEventArgs e)
        {
            StopCursorMoving();
        }



        /////////////////////////////////////////////////////////
        // Properties
        /////////////////////////////////////////////////////////
        public static readonly DependencyProperty TimeLineBackgroundProperty =
            DependencyProperty.Register("TimeLineBackground", typeof(System.Windows.Media.Brush), typeof(UserControl1),
                new PropertyMetadata(Brushes.Black));

        public static readonly DependencyProperty TimeLineFillProperty =
            DependencyProperty.Register("TimeLineFill", typeof(System.Windows.Media.Brush), typeof(UserControl1),
                new PropertyMetadata(Brushes.Red));

        public static readonly DependencyProperty TimeLineHeightPercentProperty =
            DependencyProperty.Register("TimeLineHeightPercent", typeof(double), typeof(UserControl1),
                new FrameworkPropertyMetadata(30.0,
                    new PropertyChangedCallback(OnPercentageChanged),
                    new CoerceValueCallback(CoercePercentage)));

        public static readonly RoutedEvent PercentageChangedEvent =
            EventManager.RegisterRoutedEvent("PercentageChanged", RoutingStrategy.Bubble,
                typeof(RoutedPropertyChangedEventHandler<double>), typeof(UserControl1));

        public System.Windows.Media.Brush TimeLineBackground
        {
            get { return (System.Windows.Media.Brush)GetValue(TimeLineBackgroundProperty); }
            set { SetValue(TimeLineBackgroundProperty, value); }
        }

        public System.Windows.Media.Brush TimeLineFill
        {
            get { return (System.Windows.Media.Brush)GetValue(TimeLineFillProperty); }
            set { SetValue(TimeLineFillProperty, value); }
        }

        public double TimeLineHeightPercent
        {
            get
            {
                return (double)GetValue(TimeLineHeightPercentProperty);
            }
            set
            {
                SetValue(TimeLineHeightPercentProperty, value);
            }
        }

        public double UnitAreaHeightPercent
        {
            get
            {
                // The unit area takes whatever the time line leaves: a time line of 30 gives 70,
                // and setting the unit area to 80 stores 20.
                return PercentMaxValue - (double)GetValue(TimeLineHeightPercentProperty);
            }
            set
            {
                SetValue(TimeLineHeightPercentProperty, PercentMaxValue - value);
            }
        }

        private static object CoercePercentage(DependencyObject element, object value)
        {
            double nv = (double)value;

            // Clamps into 0 to 100, so 130 becomes 100 and -5 becomes 0.
            nv = Math.Max(PercentMinValue, Math.Min(PercentMaxValue, nv));
            return nv;
        }

        private static void OnPercentageChanged(
                                    DependencyObject obj,
                                    DependencyPropertyChangedEventArgs args)
        {
            UserControl1 control = (UserControl1)obj;

            // Converts the change into routed arguments and raises the bubbling PercentageChanged
            // event on the instance.
            RoutedPropertyChangedEventArgs<double> e =
                new RoutedPropertyChangedEventArgs<double>(
                    (double)args.OldValue, (double)args.NewValue,
                    PercentageChangedEvent);

            control.OnPercentageChanged(e);
        }

        public event RoutedPropertyChangedEventHandler<double> PercentageChanged
        {
            add { AddHandler(PercentageChangedEvent, value); }

            remove { RemoveHandler(PercentageChangedEvent, value); }
        }

        protected virtual void OnPercentageChanged(RoutedPropertyChangedEventArgs<double> args)
        {
            RaiseEvent(args);
        }
    }
}
