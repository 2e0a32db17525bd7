// Stand-in for WPF's System.Windows.Media.Imaging.BitmapSource (see PresentationCore.csproj): the
// type alone.
namespace System.Windows.Media.Imaging
{
    public class BitmapSource
    {
    }
}
