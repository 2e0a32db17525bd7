/*
 * Each button handler and the worker's completion handler sets Result and closes the window. The
 * static helper then reads Result after ShowDialog returns: OK yields true, Cancel yields false
 * after asking a busy worker to stop, and a finished worker yields true.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;

namespace TorbeVik.Voice.Update
{
    public partial class UpdateWindow : MetroWindow
    {
        public bool  Result { get; internal set; }
        public System.Threading.AutoResetEvent workerCompleted;
        public System.ComponentModel.BackgroundWorker BackgroundWorkerWaiter { get; internal set; }

        public UpdateWindow()
        {
            this.InitializeComponent();
        }

        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            Result = true;
            this.Close();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            if (BackgroundWorkerWaiter != null && BackgroundWorkerWaiter.IsBusy)
            {
                BackgroundWorkerWaiter.CancelAsync();
            }
            Result = false;
            this.Close();
        }

        public void backgroundWorker_closingMainApp_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any lookup failure, such as the process having already exited, is swallowed, so the
            // worker still completes and closes the dialog.
            int parentProcessId = Convert.ToInt32(e.Argument.ToString());

            try
            {
                // ukoncenie procesu ak este rata
                Process processMain = Process.GetProcessById(parentProcessId);
                processMain.Close();
                // WaitForExit blocks this worker thread, not the dialog, until the main process
                // ends.
                Process.GetProcessById(parentProcessId).WaitForExit();
            }
            catch
            {
                //process uz neexistuje
            }
        }

        public void backgroundWorker_closingMainApp_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Result = true;
            // Dispatcher.Invoke runs the close on the window's own thread, whichever thread raises
            // this event.
            base.Dispatcher.Invoke(new Action(delegate () {
                this.Close();
            }));
        }
    }
}
