using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace controltest
{
    public partial class TrickyChart : UserControl
    {
        #region ChartArea Properties, zone


        /// <summary>
        /// DependencyProperty for ChartAreaItemsSource.
        /// </summary>
        public static readonly DependencyProperty _chartareasrc =
            DependencyProperty.Register("ChartAreaItemsSource", typeof(AccumUnits), typeof(TrickyChart));
        /// <summary>
        /// 
        /// Get the ChartAreaItemsSource property. This property is the sourcedata for the diagramm.
        /// </summary>
        public AccumUnits ChartAreaItemsSource
        {
            get
            {
                return (AccumUnits)GetValue(_chartareasrc);
            }
        }



        /// <summary>
        /// Dependency property for ChartAreaFill.
        /// </summary>
        public static readonly DependencyProperty _chartareafill =
            DependencyProperty.Register("ChartAreaFill", typeof(Brush), typeof(TrickyChart), new PropertyMetadata(Brushes.PaleTurquoise));
        /// <summary>
        /// Get or set the ChartAreaFill property. 
        /// </summary>
        public Brush ChartAreaFill
        {
            get { return (Brush)GetValue(_chartareafill); }
            set { SetValue(_chartareafill, value); }
        }

        /// <summary>
        /// Dependency property for ChartAreaTextColor.
        /// </summary>

        public readonly static DependencyProperty _chartareatextcolor =
            DependencyProperty.Register("ChartAreaTextColor", typeof(Brush), typeof(TrickyChart), new PropertyMetadata(Brushes.Black));

        /// <summary>
        /// Gets or sets the ChartAreaTextColor property. 
        /// </summary>
        public Brush ChartAreaTextColor
        {
            get { return (Brush)GetValue(_chartareatextcolor); }
            set { SetValue(_chartareatextcolor, value); }
        }


        /// <summary>
        /// Dependency property for ChartAreaBackground.
        /// </summary>
        public readonly static DependencyProperty _chartareabackground =
            DependencyProperty.Register("ChartAreaBackground", typeof(Brush), typeof(TrickyChart), new PropertyMetadata(Brushes.MintCream));

        /// <summary>
        /// Gets or sets the ChartAreaBackground property. 
        /// Background brush in ChartArea.
        /// </summary>
        public Brush ChartAreaBackground
        {
            get { return (Brush)GetValue(_chartareabackground); }
            set { SetValue(_chartareabackground, value); }
        }




        #endregion

        #region Interval Properties
        /// <summary>
        /// зарегистрировать свойство Interval
        /// </summary>
        public static readonly DependencyProperty _interval =
            DependencyProperty.Register("Interval", typeof(Int32), typeof(TrickyChart), new FrameworkPropertyMetadata(50, OnIntervalChanged, CoerceInterval));
        /// <summary>
        /// получить или задать значение интервала
        /// </summary>
        public Int32 Interval
        {
            get { return (Int32)GetValue(_interval); }
            set
            {
                // Redesign reads Interval back through the getter, so it sees the coerced value
                // and not the raw one passed in.
                SetValue(_interval, value);
                ChartAreaItemsSource.Redesign(Cursor1, Cursor2, Interval);
            }
        }
        /// <summary>
        /// ограничение для интервала
        /// </summary>
        /// <param name="element"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static object CoerceInterval(DependencyObject element, Object value)
        {
            // The requested value is raised by 10% and then snapped down to a step that grows with
            // size: Discretness below 10, 10 below 50, 50 below 200, 100 below 1000, and anything
            // from 1000 up becomes 1000. For example, 40 becomes 44 and then 40, and 180 becomes
            // 198 and then 150.
            int newValue = (int)((int)value * 1.1);
            if (newValue < 10)
                newValue = newValue / InitConst.Discretness * InitConst.Discretness;
            else if (newValue < 50)
                newValue = newValue / 10 * 10;
            else if (newValue < 200)
                newValue = newValue / 50 * 50;
            else if (newValue < 1000)
                newValue = newValue / 100 * 100;
            else
                newValue = 1000;
            // A small request can snap to 0, so this floor keeps Interval positive. CoerceCursor
            // and Redesign both divide by it.
            if (newValue == 0)
                newValue = InitConst.Discretness;
            return newValue;
        }
        /// <summary>
        /// Обработчик OnIntervalChanged
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private static void OnIntervalChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            TrickyChart instance = (TrickyChart)obj;

            RoutedPropertyChangedEventArgs<int> local =
                new RoutedPropertyChangedEventArgs<int>((int)args.OldValue, (int)args.NewValue, IntervalChangedEvent);
            instance.OnIntervalChanged(local);

        }
        /// <summary>
        /// событие IntervalChangedEvent
        /// </summary>
        public static readonly RoutedEvent IntervalChangedEvent =
            EventManager.RegisterRoutedEvent("IntervalChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<int>), typeof(TrickyChart));

        /// <summary>
        /// обработчик события
        /// </summary>
        public event RoutedPropertyChangedEventHandler<int> IntervalChanged
        {
            add { AddHandler(IntervalChangedEvent, value); }
            remove { RemoveHandler(IntervalChangedEvent, value); }
        }

        protected virtual void OnIntervalChanged(RoutedPropertyChangedEventArgs<int> args)
        {
            RaiseEvent(args);
        }
        /// <summary>
/// Dependency property for IntervalBarHeight.
/// </summary>
        public readonly static DependencyProperty _intervalbarheight =
            DependencyProperty.Register("IntervalBarHeight", typeof(double), typeof(TrickyChart), new PropertyMetadata(16.0));

        /// <summary>
        /// Gets or sets the IntervalBarHeight property. 
        /// Height of IntervalBar.
        /// </summary>
        public double IntervalBarHeight
        {
            get { return (double)GetValue(_intervalbarheight); }
            set { SetValue(_intervalbarheight, value); }
        }


        /// <summary>
        /// Dependency property for IntervalBarFill.
        /// </summary>
        public static readonly DependencyProperty _intervalbarfill =
            DependencyProperty.Register("IntervalBarFill", typeof(Brush), typeof(TrickyChart), new PropertyMetadata(Brushes.LightSteelBlue));
        /// <summary>
        /// Get or set the IntervalBarFill property.  
        /// </summary>
        public Brush IntervalBarFill
        {
            get { return (Brush)GetValue(_intervalbarfill); }
            set { SetValue(_intervalbarfill, value); }
        }


        /// <summary>
        /// Dependency property for IntervalBarTextColor.
        /// </summary>

        public readonly static DependencyProperty _intervalbartextcolor =
            DependencyProperty.Register("IntervalBarTextColor", typeof(Brush), typeof(TrickyChart), new PropertyMetadata(Brushes.Black));

        /// <summary>
        /// Gets or sets the IntervalBarTextColor property.  
        /// </summary>
        public Brush IntervalBarTextColor
        {
            get { return (Brush)GetValue(_intervalbartextcolor); }
            set { SetValue(_intervalbartextcolor, value); }
        }


        /// <summary>
        /// Dependency property for IntervalBarBackground.
        /// </summary>
        public readonly static DependencyProperty _intervalbarbackground =
            DependencyProperty.Register("IntervalBarBackground", typeof(Brush), typeof(TrickyChart), new PropertyMetadata(Brushes.MintCream));

        /// <summary>
        /// Gets or sets the IntervalBarBackground property. 
        /// Background brush in IntervalBar.
        /// </summary>
        public Brush IntervalBarBackground
        {
            get { return (Brush)GetValue(_intervalbarbackground); }
            set { SetValue(_intervalbarbackground, value); }
        }
        /// <summary>
        /// устанавливает позицию на метке
        /// </summary>
        /// <param name="p"></param>
        private void IntervalSetFromPosition(Point p)
        {
            // This maps the click position onto a log scale with base 1000. The left edge gives
            // Discretness and the right edge gives 1000, so with Discretness 5 the middle gives
            // about sqrt(5*1000) ≈ 71. CoerceInterval then snaps that to 50. LogPositioner does
            // the reverse mapping.
            Interval =
                    (int)
                    Math.Round(
                        Math.Pow(
                    1000,
                    (p.X / IntervalBar.ActualWidth) *
                    (1 - Math.Log(InitConst.Discretness, 1000)) +
                   Math.Log(InitConst.Discretness, 1000)
                        ),

                        0);

        }
        /// <summary>
        /// начало изменения
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IntervalBar_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The flag lets MouseMove keep setting the interval while the button is held. MouseUp
            // and MouseLeave clear it.
            intervalchanging = true;
            IntervalSetFromPosition(e.GetPosition(IntervalBar));
        }
        /// <summary>
        /// обработчик изменения
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IntervalBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (intervalchanging)
                IntervalSetFromPosition(e.GetPosition(IntervalBar));
        }
        /// <summary>
        /// обработчик завершения
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IntervalBar_MouseUp(object sender, MouseButtonEventArgs e)
        {
            intervalchanging = false;
        }
        /// <summary>
        /// конец изменения
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IntervalBar_MouseLeave(object sender, MouseEventArgs e)
        {
            intervalchanging = false;
        }
        #endregion

        #region TimeBar Properties
        /// <summary>
        /// DependencyProperty for TimeBarItemsSource.
        /// </summary>
        public static readonly DependencyProperty _timebarsrc =
            DependencyProperty.Register("TimeBarItemsSource", typeof(AccumUnits), typeof(TrickyChart));
        
        public AccumUnits TimeBarItemsSource
        {
            get { return (AccumUnits)GetValue(_timebarsrc); }
            set
            {
                // A null source is ignored, so the previous histogram stays in place.
                if (value == null)
                    return;
                SetValue(_timebarsrc, value);
                // The cursors are clamped again to the new source's range.
                CoerceValue(_cursor1);
                CoerceValue(_cursor2);
                // The chart area collection becomes a regrouped view of this source. After
                // SetSource its own AddValue does nothing.
                ChartAreaItemsSource.SetSource(value);
                ChartAreaItemsSource.Redesign(Cursor1, Cursor2, Interval);
            }
        }

        /// <summary>
        /// Dependency property for TimeBarHeight.
        /// </summary>
        public readonly static DependencyProperty _timebarheight =
            DependencyProperty.Register("TimeBarHeight", typeof(double), typeof(TrickyChart), new PropertyMetadata(80.0));

        /// <summary>
        /// Gets or sets the TimeBarHeight property. 
        /// Height of TimeBar.
        /// </summary>
        public double TimeBarHeight
        {
            get { return (double)GetValue(_timebarheight); }
            set { SetValue(_timebarheight, value); }
        }


        /// <summary>
        /// Dependency property for TimeBarFill.
        /// </summary>
        public static readonly DependencyProperty _timebarfill =
            DependencyProperty.Register("TimeBarFill", typeof(Brush), typeof(TrickyChart), new PropertyMetadata(Brushes.DarkTurquoise));
        /// <summary>
        /// Get or set the TimeBarFill property. 
        /// </summary>
        public Brush TimeBarFill
        {
            get { return (Brush)GetValue(_timebarfill); }
            set { SetValue(_timebarfill, value); }
        }


        /// <summary>
        /// Dependency property for TimeBarTextColor.
        /// </summary>

        public readonly static DependencyProperty _timebartextcolor =
            DependencyProperty.Register("TimeBarTextColor", typeof(Brush), typeof(TrickyChart), new PropertyMetadata(Brushes.Black));

        /// <summary>
        /// Gets or sets the TimeBarTextColor property. 
        /// </summary>
        public Brush TimeBarTextColor
        {
            get { return (Brush)GetValue(_timebartextcolor); }
            set { SetValue(_timebartextcolor, value); }
        }


        /// <summary>
        /// Dependency property for TimeBarBackground.
        /// </summary>
        public readonly static DependencyProperty _timebarbackground =
            DependencyProperty.Register("TimeBarBackground", typeof(Brush), typeof(TrickyChart), new PropertyMetadata(Brushes.DodgerBlue));

        /// <summary>
        /// Gets or sets the TimeBarBackground property. 
        /// Background brush in TimeBar.
        /// </summary>
        public Brush TimeBarBackground
        {
            get { return (Brush)GetValue(_timebarbackground); }
            set { SetValue(_timebarbackground, value); }
        }
        #endregion


        #region Cursors Properties
        /// <summary>
        /// ограничения курсоров
        /// </summary>
        /// <param name="element"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static object CoerceCursor(DependencyObject element, Object value)
        {
            // Cursors are clamped to [0, AxisRange] and then rounded down to a multiple of
            // Interval. With no source the range is 0, so both cursors collapse to 0.
            int newValue = (int)value;
            var chart = (TrickyChart)element;
            int range = 0;
            if (chart.TimeBarItemsSource != null)
                range = chart.TimeBarItemsSource.AxisRange;
            int interv = chart.Interval;
            if (newValue < 0)
                newValue = 0;
            if (newValue > range)
                newValue = range;
            // Because of this rounding, a cursor can sit below AxisRange even when it is dragged
            // to the right edge.
            newValue = newValue / interv * interv;
            return newValue;
        }
        /// <summary>
        /// обработчик OnCursorChanged
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private static void OnCursorChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            TrickyChart instance = (TrickyChart)obj;

            RoutedPropertyChangedEventArgs<int> local =
                new RoutedPropertyChangedEventArgs<int>((int)args.OldValue, (int)args.NewValue, CursorChangedEvent);
            instance.OnCursorChanged(local);
        }

        protected virtual void OnCursorChanged(RoutedPropertyChangedEventArgs<int> args)
        {
            RaiseEvent(args);
        }

        /// <summary>
        /// событие CursorChangedEvent
        /// </summary>
        public static readonly RoutedEvent CursorChangedEvent =
            EventManager.RegisterRoutedEvent("CursorChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<int>), typeof(TrickyChart));

        /// <summary>
        /// обработчик события
        /// </summary>
        public event RoutedPropertyChangedEventHandler<int> CursorChanged
        {
            add { AddHandler(CursorChangedEvent, value); }
            remove { RemoveHandler(CursorChangedEvent, value); }
        }


        /// <summary>
        /// зарегистрировать свойство Cursor1
        /// </summary>
        public static readonly DependencyProperty _cursor1 =
            DependencyProperty.Register("Cursor1", typeof(Int32), typeof(TrickyChart), new FrameworkPropertyMetadata(0, OnCursorChanged, CoerceCursor));
        /// <summary>
        /// получить или задать значение Cursor1
        /// </summary>
        public Int32 Cursor1
        {
            get { return (Int32)GetValue(_cursor1); }
            set
            {
                SetValue(_cursor1, value);
                // The chart is regrouped from the coerced cursor values on every assignment,
                // including each MouseMove while dragging.
                ChartAreaItemsSource.Redesign(Cursor1, Cursor2, Interval);
            }
        }
        /// <summary>
        /// зарегистрировать свойство Cursor2
        /// </summary>
        public static readonly DependencyProperty _cursor2 =
            DependencyProperty.Register("Cursor2", typeof(Int32), typeof(TrickyChart), new FrameworkPropertyMetadata(0, OnCursorChanged, CoerceCursor));
        /// <summary>
        /// получить или задать значение Cursor2
        /// </summary>
        public Int32 Cursor2
        {
            get { return (Int32)GetValue(_cursor2); }
            set
            {
                SetValue(_cursor2, value);
                ChartAreaItemsSource.Redesign(Cursor1, Cursor2, Interval);
            }
        }


        /// <summary>
        /// Dependency property for CursorColor.
        /// </summary>
        public static readonly DependencyProperty _cursorcolor =
            DependencyProperty.Register("CursorColor", typeof(Brush), typeof(TrickyChart), new PropertyMetadata(Brushes.DarkBlue));
        /// <summary>
        /// Get or set the CursorColor property.  
        /// </summary>
        public Brush CursorColor
        {
            get { return (Brush)GetValue(_cursorcolor); }
            set { SetValue(_cursorcolor, value); }
        }

        /// <summary>
        /// Dependency property for CursorFill.
        /// </summary>
        public static readonly DependencyProperty _cursorfill =
            DependencyProperty.Register("CursorFill", typeof(Brush), typeof(TrickyChart), new PropertyMetadata(Brushes.Black));
        /// <summary>
        /// Get or set the CursorFill property.  
        /// </summary>
        public Brush CursorFill
        {
            get { return (Brush)GetValue(_cursorfill); }
            set { SetValue(_cursorfill, value); }
        }

        /// <summary>
        /// Dependency property for CursorFillOpacity.
        /// </summary>
        public static readonly DependencyProperty _cursorfillopacity =
            DependencyProperty.Register("CursorFillOpacity", typeof(double), typeof(TrickyChart), new PropertyMetadata(0.2));
        /// <summary>
        /// Get or set the CursorFillOpacity property. 
        /// </summary>
        public double CursorFillOpacity
        {
            get { return (double)GetValue(_cursorfillopacity); }
            set { SetValue(_cursorfillopacity, value); }
        }

        /// <summary>
        /// Only one drag mode runs at a time. TimeBar_MouseDown does nothing while a single-cursor
        /// drag is active, and MouseMove checks the flags in order.
        /// </summary>
        private bool intervalchanging = false, cursor1changing = false, cursor2changing = false, cursorschanging = false;
        /// <summary>
        /// начало изменения положения курсора1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cursor1polygon_MouseDown(object sender, MouseButtonEventArgs e)
        {
            cursor1changing = true;
        }
        /// <summary>
        /// начало изменения положения курсора2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cursor2polygon_MouseDown(object sender, MouseButtonEventArgs e)
        {
            cursor2changing = true;
        }

        /// <summary>
        /// обработчик уход мыши
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimeBar_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the bar ends every drag. Otherwise a button released outside the bar would
            // leave the cursor following the mouse later.
            cursor1changing = false;
            cursor2changing = false;
            cursorschanging = false;
        }
        /// <summary>
        /// обработчик конец изменения
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimeBar_MouseUp(object sender, MouseButtonEventArgs e)
        {
            cursor1changing = false;
            cursor2changing = false;
            cursorschanging = false;
        }
        /// <summary>
        /// These are the offsets from the grab point to each cursor, saved at MouseDown. Dragging
        /// both cursors keeps the span width fixed.
        /// </summary>
        int tocursor1, tocursor2;

        /// <summary>
        /// обработчик изменения положения курсоров
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimeBar_MouseMove(object sender, MouseEventArgs e)
        {
            // Pixel X is scaled to axis units. Half an Interval is added so that the downward
            // rounding in CoerceCursor snaps to the nearest step instead of always the lower one.
            if (cursor1changing)
                Cursor1 = (int)(e.GetPosition(TimeBar).X / TimeBar.ActualWidth * TimeBarItemsSource.AxisRange) + Interval / 2;
            else if (cursor2changing)
                Cursor2 = (int)(e.GetPosition(TimeBar).X / TimeBar.ActualWidth * TimeBarItemsSource.AxisRange) + Interval / 2;
            else if (cursorschanging)
            {
                Cursor1 = (int)(e.GetPosition(TimeBar).X / TimeBar.ActualWidth * TimeBarItemsSource.AxisRange) + tocursor1;
                Cursor2 = (int)(e.GetPosition(TimeBar).X / TimeBar.ActualWidth * TimeBarItemsSource.AxisRange) + tocursor2;
            }
        }
        /// <summary>
        /// начало изменения положения обоих курсоров. рассматриваем состояния
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimeBar_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (cursor1changing || cursor2changing)
                return;
            // A press strictly between the cursors, in either order, starts moving both of them. A
            // press elsewhere does nothing.
            int cursor = (int)(e.GetPosition(TimeBar).X / TimeBar.ActualWidth * TimeBarItemsSource.AxisRange);
            
            if (
                (Cursor1 < cursor) && (cursor < Cursor2)
             || (Cursor2 < cursor) && (cursor < Cursor1)
                )
            {
                cursorschanging = true;
                tocursor1 = Cursor1 - cursor;
                tocursor2 = Cursor2 - cursor;
            }
        }
        #endregion

        #region Наши эксперименты с чтением файла
        /// <summary>
        /// обработчик проверки для целых миллисекунд
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metka_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                    int n;
                    List<float> times = MainWindow.glist;
                    if (times != null)
                        if (this.metka.IsChecked.Value)
                        {
                            AccumUnits units = new AccumUnits();
                            // Count-1 gaps come from Count samples, so an empty or single-sample
                            // list gives an empty source. Each gap is scaled by 1e6 and truncated
                            // to int.
                            for (n = 0; n < times.Count - 1; n++)
                            {
                                units.AddValue((int)((times[n + 1] - times[n]) * 1000000));
                            }
                            this.TimeBarItemsSource = units;
                        }
            }
            catch(Exception)
            { }
        }
        /// <summary>
        /// обработчик проверки для расчета
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rasschet_Checked(object sender, RoutedEventArgs e)
        {
            int n;
            List<float> times = MainWindow.glist;
            if (times != null)
                if (this.rasschet.IsChecked.Value)
                {
                    AccumUnits units = new AccumUnits();
                    for (n = 0; n < times.Count - 1; n++)
                    {
                        // Each value is the next sample scaled by 1e6, minus 250 per index, which
                        // measures drift from a fixed 250-unit step.
                        units.AddValue((int)(1000000*times[n + 1] - 250 * n));
                    }
                    this.TimeBarItemsSource = units;
                }
        }
        #endregion


        public TrickyChart()
        {
            InitializeComponent();
            // ChartAreaItemsSource has no setter, so it is set once here. It must exist before
            // TimeBarItemsSource is assigned, because that setter calls SetSource on it.
            SetValue(_chartareasrc, new AccumUnits());
            TimeBarItemsSource = new AccumUnits();
            // Checking the button fires rasschet_Checked, which loads data from MainWindow.glist
            // if it is present.
            rasschet.IsChecked = true;
        }

        /// <summary>
        /// окончательная загрузка 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
