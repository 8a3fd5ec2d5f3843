/*
 * Makes sure the process runs with administrator rights before showing MainForm. Without them, it
 * relaunches its own executable with the elevation verb and kills the current process. If that
 * relaunch throws, it shows an error and returns. With rights, it stores the executable's
 * directory in AppDirectory, which MainForm uses to build icon paths, and runs MainForm.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;
using Properties = ClimateUpdater.Properties;


namespace ClimateData
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>

        public static string AppDirectory;

        [System.STAThreadAttribute()]
        private static void Main(string[] args)
        {
            
            bool Adminis = isAdmin();
            // This body runs at most once: Kill ends the process after a successful relaunch, and
            // both the catch and the final return leave Main.
            while (!Adminis) //---En el caso de no tener permisos de administrador se crea una instancia y se provoca el cierre del programa//---------
            {
                try
                {
                    string newpath = Process.GetCurrentProcess().MainModule.FileName;
                    ProcessStartInfo proc = new ProcessStartInfo(newpath);
                    proc.Verb = Properties.Resources.VerbRunAs;
                    // When the elevation prompt is refused, Process.Start throws, and the catch
                    // below handles it.
                    Process.Start(proc);
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
                catch
                {
                    MessageBox.Show(Properties.Resources.MensajeErrorConPermisosAdministrador);
                    Application.Exit();
                    return;
                }
                return;
            }

            try
            {
                AppDirectory = new FileInfo(Application.ExecutablePath).DirectoryName;

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Exceptions that escape the message loop on this thread end here with a generic
                // message.
                Application.Run(new MainForm());

            }
            catch
            {
                MessageBox.Show(Properties.Resources.MensajeErrorInesperado);
                Application.Exit();

            }

        }

        private static bool isAdmin()  // metodo para efectuar la verificacion de los permisos de administrador //-----
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            // With UAC, an administrator account whose process is not elevated reports false here,
            // which triggers the relaunch in Main.
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

    }
}
