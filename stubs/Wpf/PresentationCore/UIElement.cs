// Stand-in for WPF's PresentationCore (Mono has no WPF), holding only what 004's window touches.
// It goes on MONO_PATH for runs under Mono only; the program itself is built against the real WPF.
namespace System.Windows
{
    public class UIElement
    {
    }
}
