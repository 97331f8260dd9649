/*
 * Starts the program on an STA thread, as Windows Forms requires, and runs the WwRIO form until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace WorkWithXRIO
{
    public static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new WwRIO());
        }
    }
}
