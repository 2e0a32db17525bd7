// Stand-in for WPF's System.Windows.Window (see PresentationFramework.csproj): the type alone.
namespace System.Windows
{
    public class Window
    {
    }
}
