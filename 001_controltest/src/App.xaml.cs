namespace controltest
{
    using System.Windows;

    public partial class App : Application
    {
    }
}
