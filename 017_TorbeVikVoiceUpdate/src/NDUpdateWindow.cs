/*
 * Shows the updater's modal dialog and returns its outcome as a bool, either as a message the user
 * confirms or cancels, or as a wait while a background worker watches the main application's
 * process. Both modes put a new window into the shared static field, place it over the main window
 * from a coordinate string, then block in ShowDialog and read the window's Result.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace TorbeVik.Voice.Update
{
    public static class NDUpdateWindow
    {
        private static UpdateWindow window;

        public static bool Show(string message, string coords)
        {            
            // The field must be set before CenterPositionToMainAppWindow runs, because that method
            // positions whichever window the field holds.
            window = new UpdateWindow();

            // umiestnenie okna
            if (CenterPositionToMainAppWindow(coords) == false)
                window.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // assign message
            window.TextBlockMessage.Text = message;

            // show dialog
            window.ShowDialog();

            // Result stays false unless OK was clicked, so closing the dialog any other way counts
            // as cancel.
            return window.Result;
        }

        public static bool ShowClosingApp(int parentProcessId, string coords)
        {
            window = new UpdateWindow();

            // umiestnenie okna
            if (CenterPositionToMainAppWindow(coords) == false)
            {
                window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }            

            // assign message
            window.TextBlockMessage.Text = TorbeVik.Voice.Update.Properties.Resources.Text_CakanieNaKoniec;

            // set window components
            window.ProgressBar.Visibility = System.Windows.Visibility.Visible;
            window.ButtonOk.Visibility = System.Windows.Visibility.Collapsed;
            // With OK hidden, the dialog ends either by Cancel (false) or when the worker finishes
            // and closes it with Result true; the process id is passed to the worker as its
            // argument.
            window.BackgroundWorkerWaiter = new BackgroundWorker();
            window.BackgroundWorkerWaiter.DoWork += window.backgroundWorker_closingMainApp_DoWork;
            window.BackgroundWorkerWaiter.RunWorkerCompleted += window.backgroundWorker_closingMainApp_RunWorkerCompleted;
            window.BackgroundWorkerWaiter.RunWorkerAsync(parentProcessId);
            window.BackgroundWorkerWaiter.WorkerSupportsCancellation = true;            

            // show dialog
            window.ShowDialog();

            return window.Result;
        }

        private static bool CenterPositionToMainAppWindow(string coords)
        {
            try
            {
                string[] coordParts = coords.Split(';');

                int mainWindowTop = Convert.ToInt32(coordParts[0]);
                int mainWindowLeft = Convert.ToInt32(coordParts[1]);

                int mainWindowHeight = Convert.ToInt32(coordParts[2]);
                int mainWindowWidth = Convert.ToInt32(coordParts[3]);

                // Expects "top;left;height;width". For example, "100;200;600;800" with a 300x400
                // window gives Top 100+(600-300)/2 = 250 and Left 200+(800-400)/2 = 400. A zero or
                // negative value, such as a main window at the screen's left edge, returns false.
                if (mainWindowTop > 0 && mainWindowLeft > 0 && mainWindowHeight > 0 && mainWindowWidth > 0)
                {
                    //nastav miesto kde sa ma zobrazit v zavislosti od hlavneho konta
                    window.Top = Convert.ToInt32(mainWindowTop + (mainWindowHeight - window.Height) / 2);
                    window.Left = Convert.ToInt32(mainWindowLeft + (mainWindowWidth - window.Width) / 2);
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                // Null coords, fewer than four parts or a non-numeric part all end here, and the
                // caller then centers on screen.
                return false;
            }
        }
    }
}
