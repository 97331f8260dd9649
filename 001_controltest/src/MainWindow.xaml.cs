/*
 * Builds the main window: stores the given float list in a static field, loads the markup, then
 * sets the chart's two cursors to 200 and 500.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace controltest
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow(List<float> list)
        {
            glist = list;
            InitializeComponent();
            tchart.Cursor1 = 200;
            tchart.Cursor2 = 500;
        }

        private void tchart_Loaded(object sender, RoutedEventArgs e)
        {
        }
 
        public static List<float> glist = null;
    }
}
