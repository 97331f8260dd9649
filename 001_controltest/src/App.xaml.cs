namespace controltest
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows;

    public partial class App : Application
    {
        /// <summary>
        /// MainWindow needs the list of sample times: they are read from the file named by the first
        /// argument, one number per line in invariant culture; without an argument the list is empty.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            List<float> list = e.Args.Length > 0
                ? File.ReadAllLines(e.Args[0]).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToList()
                : new List<float>();
            new MainWindow(list).Show();
        }
    }
}
