using System.Windows;
using TorbeVik.Voice.ValdaTo.ThemeSelector;

namespace TorbeVik.Voice.NDMessageBox
{
    /// <summary>
    /// The application's message box, in the look of the given AuthType.
    /// </summary>
    public static class MsgBox
    {
        public static MessageBoxResult Show(AuthType Type, string Text, string Caption)
        {
            return MessageBox.Show(Text, Caption);
        }
    }
}
