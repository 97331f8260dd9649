// Stand-in for WPF's WindowsFormsIntegration (Mono has no WPF), holding only what 004's window touches:
// elementHost1 is an empty WinForms control here and only keeps its Child. It goes on MONO_PATH for runs
// under Mono only.
namespace System.Windows.Forms.Integration
{
    public class ElementHost : Control
    {
        public UIElement Child { get; set; }
    }
}
