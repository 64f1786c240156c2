/*
 * Opens the portal as a maximized app-style window, trying Microsoft Edge first, then Google
 * Chrome, at fixed install paths, and otherwise handing the URL to the system's default handler.
 * Main picks the browser, FindBrowser checks the candidate paths, and StartProcess launches the
 * chosen executable.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace QsAppLauncher
{
    internal static class Program
    {
        private const string TargetUrl = "https://portal.example/";

        [STAThread]
        private static int Main()
        {
            try
            {
                // The 64-bit Program Files path is checked before the x86 path.
                var edgePath = FindBrowser(
                    @"C:\Program Files\Microsoft\Edge\Application\msedge.exe",
                    @"C:\Program Files (x86)\Microsoft\Edge\Application\msedge.exe"
                );

                if (edgePath != null)
                {
                    // The --app flag shows the page without the browser's tabs and toolbar.
                    StartProcess(edgePath, "--app=https://portal.example/ --new-window --start-maximized");
                    return 0;
                }

                var chromePath = FindBrowser(
                    @"C:\Program Files\Google\Chrome\Application\chrome.exe",
                    @"C:\Program Files (x86)\Google\Chrome\Application\chrome.exe"
                );

                if (chromePath != null)
                {
                    StartProcess(chromePath, "--app=https://portal.example/ --new-window --start-maximized");
                    return 0;
                }

                // Shell execution lets Windows choose the registered default browser for the URL.
                var psi = new ProcessStartInfo(TargetUrl) { UseShellExecute = true };
                Process.Start(psi);
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception from the launch steps shows an error box, and the process exits
                // with code 1.
                MessageBox.Show(
                    "portal.example сайтын ашу мүмкін болмады.\n\n" + ex.Message,
                    "QS App",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                return 1;
            }
        }

        private static string FindBrowser(params string[] candidates)
        {
            foreach (var candidate in candidates)
            {
                // Candidates are checked in order, so the first existing path wins; null means
                // none was found.
                if (File.Exists(candidate))
                {
                    return candidate;
                }
            }

            return null;
        }

        private static void StartProcess(string fileName, string arguments)
        {
            // The process starts directly rather than through the shell, with its working
            // directory set to the browser's own folder.
            var psi = new ProcessStartInfo(fileName, arguments) { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(fileName) };
            Process.Start(psi);
        }
    }
}
