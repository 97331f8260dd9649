using System.Windows.Controls;

namespace WorkWithXRIO
{
    /// <summary>
    /// WPF-элемент окна WwRIO, размещается в elementHost1.
    /// </summary>
    public class WpfGeometry : UserControl
    {
    }
}
