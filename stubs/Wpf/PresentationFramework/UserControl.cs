// Stand-in for WPF's PresentationFramework (Mono has no WPF), holding only what 004's window touches
// (WpfGeometry derives from UserControl). It goes on MONO_PATH for runs under Mono only.
namespace System.Windows.Controls
{
    public class UserControl : UIElement
    {
    }
}
