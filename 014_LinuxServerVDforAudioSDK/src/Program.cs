/*
 * Runs the OALXSVD_WND form in a message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace LinuxServerVD_for_AudioSDK
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new OALXSVD_WND());
        }
    }
}
