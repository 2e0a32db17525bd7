/*
 * Runs the updater. It reads the parent process id, UI language, main-window coordinates and
 * installer path from the command line, then asks the running main application to close and waits
 * for it. Once that process is gone, it deletes the other installers beside the update, launches
 * the update and exits without waiting for it.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;

namespace TorbeVik.Voice.Update
{
    class UpdateInstaller
    {
        [STAThread]
        static void Main(string[] args)
        {
            int parentProcessId;
            string defaultLanguageCode;
            string coords;
            string updatePath;

            // Index 0 is the program itself and index 2 is never read. Everything from index 5 on
            // is rejoined with single spaces, so a path that was split at its spaces is restored.
            // Any missing argument or a non-numeric id ends the program silently.
            try
            {
                // arg0 = vstupny parameter - ID parentProcess
                parentProcessId = Convert.ToInt32(Environment.GetCommandLineArgs().ElementAt(1));

                // arg2 = vstupny parameter - default language
                defaultLanguageCode = Environment.GetCommandLineArgs().ElementAt(3);

                // arg3 = vstupny parameter - coords "top;left;height;width" hlavneho okna
                coords = Environment.GetCommandLineArgs().ElementAt(4);

                // arg4 = vstup - update filepath
                updatePath = Environment.GetCommandLineArgs().ElementAt(5);
                for (int i = 6; i != Environment.GetCommandLineArgs().Length; i++)
                {
                    updatePath = updatePath + " " + Environment.GetCommandLineArgs().ElementAt(i);
                }
            }
            catch
            {
                return;
            }

            // dsa jazyk pre aktualizacnu aplikaciu
            if (defaultLanguageCode != "empty")
            {
                // The literal "empty" keeps the default culture. An unknown code throws an
                // ArgumentException, and the culture is left unchanged.
                try
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(defaultLanguageCode);
                }
                catch (ArgumentException)
                {
                    //client neslai na tomto jazyku
                }
            }

            // A lookup that throws ArgumentException means no such process is running, so
            // installing proceeds. Other errors retry after 100 ms.
            while (true)
            {
                // uzatvorenie hlavnej aplikacie
                try
                {
                    // try close main
                    Process processMain = Process.GetProcessById(parentProcessId);
                    if (processMain.CloseMainWindow() == true)
                    {
                        // The close request was posted. The dialog returns true once the process
                        // exits, or false if the user cancels, which ends the program without
                        // installing.
                        if (NDUpdateWindow.ShowClosingApp(parentProcessId, coords) == false) // treba pockat na ukoncenie
                            return;
                        else
                            break;
                    }
                    else
                    {
                        // Closing could not be requested, so the user is asked to close the
                        // application. OK repeats the loop and cancel ends the program.
                        if (NDUpdateWindow.Show(TorbeVik.Voice.Update.Properties.Resources.Text_Ukoncovanie, coords) == false)
                            return;
                    }
                }
                catch (ArgumentException)
                {
                    break;
                }
                catch (Exception)
                {
                    Thread.Sleep(100);
                }
            }

            //spustenie procesu instalacie
            ProcessStartInfo startInfo;
            // The extension is compared ignoring case, so ".MSI" is installed by msiexec too.
            if (string.Equals(Path.GetExtension(updatePath), ".msi", StringComparison.OrdinalIgnoreCase))
            {
                // msiexec gets only the file name, which is resolved against WorkingDirectory.
                // Other installers are started directly with /SILENT.
                startInfo = new ProcessStartInfo("msiexec.exe")
                {
                      WorkingDirectory = Path.GetDirectoryName(updatePath)
                    , UseShellExecute = true                    
                    , Arguments = "/passive /i \"" + Path.GetFileName(updatePath) + "\""
                };
            }
            else
            {
                startInfo = new ProcessStartInfo(Path.GetFileName(updatePath))
                {
                      WorkingDirectory = Path.GetDirectoryName(updatePath)
                    , UseShellExecute = true
                    , Arguments = "/SILENT"
                };
            }

            // odstranenie ostatnych instalatorov
            foreach (string installerFile in Directory.GetFiles(Path.GetDirectoryName(updatePath), "*.*").Where(file => (file.EndsWith(".exe") || file.EndsWith(".msi"))).Where(f => f != updatePath).ToArray())
            {
                // Deletion targets every .exe or .msi in the folder except the exact updatePath
                // string. EndsWith is case-sensitive here, so a file such as Setup.EXE is kept.
                // Files that cannot be deleted are skipped.
                try
                {
                    File.Delete(installerFile);
                }
                catch
                {
                }
            }

            Process.Start(startInfo);
            
        }
    }
}
