/*
 * Starts the map editor: Main relaunches the program elevated when it is not running as
 * administrator, makes sure the data folder exists, and builds the main form. It then creates a
 * LicenseChecker, whose constructor reads a copy of the stored license file after passing it
 * through FileEncript.Dencripta, and checks it against the current machine and date. When that
 * check fails, Activate shows UpdateForm, writes a new license file, runs FileEncript.encripta on
 * it and restarts the program. Startup's static fields hold paths, the license result and the
 * project records the rest of the program reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Security.Principal;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using lanlemex;
using belvito;
using System.Threading;

namespace MapEditor
{
    static class Startup
    {
        public static bool IsRegistered;
        public static int RetryCount;
        /// <summary>
        /// Built once from the executable's folder plus a localized suffix; Main creates this
        /// folder if it does not exist yet.
        /// </summary>
        public static string DataFolder = new FileInfo(Application.ExecutablePath).DirectoryName + Localizer.GetText("YŐɦͯѱ");
        public static bool HasRun = false;
        public static string AppFolder = new FileInfo(Application.ExecutablePath).DirectoryName;
        /// <summary>
        /// Main later cuts this down to its first character.
        /// </summary>
        public static string Prefix = Localizer.GetText("#");
        public static LicenseChecker License;
        public static List<AnalysisSettings> Records = new List<AnalysisSettings>();
        public static Encuentra_P_Tr2_1h Tracker = new Encuentra_P_Tr2_1h();
        /// <summary>
        /// Gives the same instance as Tracker, so both names share one object and its state.
        /// </summary>
        public static Encuentra_P_Tr2_1h SeriesCalculator { get { return Tracker; } }
        /// <summary>
        /// Needs Records to hold an element at index RetryCount; with an empty list, or an index
        /// past the end, this throws ArgumentOutOfRangeException.
        /// </summary>
        public static AnalysisSettings Project { get { return Records[RetryCount]; } }

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Without administrator rights, the program starts a new copy of itself with the verb
            // from Localizer.GetText and ends this process, so none of the setup below runs in the
            // unelevated process.
            if (!IsAdministrator())
            {
                try
                {
                    string exePath = Process.GetCurrentProcess().MainModule.FileName;
                    // Only the first command-line argument is passed on, wrapped in quotes so a
                    // path with spaces stays one argument; any further arguments are dropped.
                    ProcessStartInfo startInfo = new ProcessStartInfo(exePath, args.Length > 0 ? "\"" + args[0] + "\"" : string.Empty);
                    startInfo.Verb = Localizer.GetText("wűɭͣѲ");
                    Process.Start(startInfo);
                    // The new process has already been started, so this one is killed to leave a
                    // single running copy.
                    Process.GetCurrentProcess().Kill();
                }
                catch
                {
                    // Reached when the relaunch cannot be started, for example when the user
                    // declines the elevation prompt, which Process.Start reports as an exception.
                    MessageBox.Show(Localizer.GetText(""));
                    Application.Exit();
                }
                return;
            }

            DirectoryInfo dataFolder = new DirectoryInfo(DataFolder);
            if (!dataFolder.Exists) { dataFolder.Create(); }
            Prefix = Prefix.Substring(0, 1);
            // Replaces the value AppFolder got at type initialization with the startup path.
            AppFolder = Application.StartupPath;
            MainForm mainForm = new MainForm();
            License = new LicenseChecker();
            // Every branch of Activate ends by killing the process, so startup only goes past this
            // line when the license check passed.
            if (!License.IsLicensed) { Activate(); }
             // Only the first argument's extension is tested, but the whole argument array is
             // handed to the form when it matches.
             if (args.Length != 0 )
            {
                if (new FileInfo(args[0]).Extension == (Localizer.GetText("*ŦɯͲ")))
                {
                    mainForm.HasInputFile = true;
                    mainForm.FileNames = args;
                  }
                // A second accepted extension, handled exactly like the first.
                if (new FileInfo(args[0]).Extension == (Localizer.GetText("*Űɪͱ")))
                {
                    mainForm.HasInputFile = true;
                    mainForm.FileNames = args;
                }
            }

            // Both folders are looked up under the parent of the executable's folder; a missing
            // folder only produces a message, and startup goes on.
            DirectoryInfo firstFolder = new DirectoryInfo(License.ParentDirectory + Localizer.GetText(""));
            DirectoryInfo secondFolder = new DirectoryInfo(License.ParentDirectory + Localizer.GetText(""));
            if (!firstFolder.Exists)
            {
                MessageBox.Show(Localizer.GetText(""));
            }
            if (!secondFolder.Exists)
            {
                MessageBox.Show(Localizer.GetText(""));
            }
            try
            {
                // Any exception that escapes the message loop shows a message and kills the
                // process instead of leaving it half-closed.
                Application.Run(mainForm);
            }
            catch
            {
                MessageBox.Show(Localizer.GetText("NŸɻͧѵԦ٣ݥࡷॣ੭"));
                Process.GetCurrentProcess().Kill();
            }
        }

        static bool IsAdministrator()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            bool isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
            return isAdmin;
            
        }

        /// <summary>
        /// Asks the user to activate, writes a new license file that CheckLicense can read, and
        /// restarts the program; every path ends by killing the current process.
        /// </summary>
        static void Activate()
        {

            string licensePath = License.AppDirectory + Localizer.GetText("");
            try
            {
                // Only months 1 to 9 get the localized prefix; the same rule applies to the day
                // below.
                double month = System.DateTime.Today.Month;
                string monthText = month.ToString();
                if (month < 10)
                {
                    monthText = Localizer.GetText("1") + month.ToString();
                }
                double day = System.DateTime.Today.Day;
                string dayText = day.ToString();
                if (day < 10)
                {
                    dayText = Localizer.GetText("1") + day.ToString();
                }
                double today = Convert.ToDouble(System.DateTime.Today.Year.ToString() + Localizer.GetText("/") + monthText + dayText);
                bool is64Bit = Environment.Is64BitOperatingSystem;
                UpdateForm form = new UpdateForm();
                bool accepted = form.ShowDialog() == DialogResult.OK;
                // OK from the dialog means a full license and Yes means a trial; any other result
                // falls through to the else branch and kills the process.
                bool trial = (form.DialogResult == DialogResult.Yes);
                if (accepted)
                {
    
                    string markerPath = Localizer.GetText("");
                    FileInfo markerFile = new FileInfo(markerPath);
                    // If the marker file already exists, activation is refused and the process
                    // ends; otherwise the marker is created so the next attempt finds it.
                    if (markerFile.Exists)
                    {
                        MessageBox.Show(Localizer.GetText(""));
                        Process.GetCurrentProcess().Kill();
                        return;
                    }
                    markerFile.Create();
                    StreamWriter writer = new StreamWriter(licensePath);
                    // Writes ten lines in the order CheckLicense reads them: header, account,
                    // secret, product version, machine name, OS version, processor count, the date
                    // twice and the 64-bit flag. The line count is what marks it as a full
                    // license.
                    writer.WriteLine(Localizer.GetText(";ķ"));
                    writer.WriteLine(form.Account);
                    writer.WriteLine(form.Secret);
                    writer.WriteLine(Application.ProductVersion);
                    writer.WriteLine(Environment.MachineName.ToString());
                    writer.WriteLine(Environment.OSVersion.Version.ToString());
                    writer.WriteLine(Environment.ProcessorCount);
                    // The same date is stored as both the first and the last date, so a fresh
                    // license starts with zero days elapsed on both counters.
                    writer.WriteLine(today);
                    writer.WriteLine(today);
                    writer.WriteLine(is64Bit.ToString());
                    writer.Close();
                    // The file is run through FileEncript.encripta only after the writer has
                    // closed it.
                    FileEncript.encripta(licensePath);
                    // Pauses briefly, then relaunches elevated without arguments so the new
                    // process runs CheckLicense on the file just written.
                    Thread.Sleep(500);
                    string exePath = Process.GetCurrentProcess().MainModule.FileName;
                    ProcessStartInfo startInfo = new ProcessStartInfo(exePath);
                    startInfo.Verb = Localizer.GetText("wűɭͣѲ");
                    Process.Start(startInfo);
                    Process.GetCurrentProcess().Kill();
                    
                    
                    return;
                    
                }
                if (trial)
                {

                    // Trial format: nine lines with a different header and a single date;
                    // CheckLicense tells the two formats apart by their line count.
                    StreamWriter writer = new StreamWriter(licensePath);
                    writer.WriteLine(Localizer.GetText("3ķ"));
                    writer.WriteLine(form.Account);
                    writer.WriteLine(form.Secret);
                    writer.WriteLine(Application.ProductVersion);
                    writer.WriteLine(Environment.MachineName.ToString());
                    writer.WriteLine(Environment.OSVersion.Version.ToString());
                    writer.WriteLine(Environment.ProcessorCount);
                    writer.WriteLine(today);  
                    writer.WriteLine(is64Bit.ToString());
                    writer.Close();
                    FileEncript.encripta(licensePath);
                    Thread.Sleep(500);
                    string exePath = Process.GetCurrentProcess().MainModule.FileName;
                    ProcessStartInfo startInfo = new ProcessStartInfo(exePath);
                    startInfo.Verb = Localizer.GetText("wűɭͣѲ");
                    Process.Start(startInfo);
                    Process.GetCurrentProcess().Kill();
                    return;
                }
                else
                {
                    Process.GetCurrentProcess().Kill();
                }
            }
            catch
            {
                // Any failure while building the date, showing the dialog or writing the file ends
                // the process after a message.
                MessageBox.Show(Localizer.GetText(""));
                Process.GetCurrentProcess().Kill();
            }


        }



    }

    /// <summary>
    /// Works out the program's folders and sets IsLicensed once, in the constructor, by checking
    /// the stored license file.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    public class LicenseChecker
    {
        public string AppDirectory;
        public string ParentDirectory;
        public string BaseDirectory;
        public string bcl { get { return ParentDirectory; } }
        public bool IsLicensed = false;
        public bool IsTrial = false;
        /// <summary>
        /// Working copy of the license file; CheckLicense copies the stored file here and reads it
        /// in place of the original.
        /// </summary>
        public string LicenseFilePath = new FileInfo(Application.ExecutablePath).DirectoryName + Localizer.GetText("");

        public LicenseChecker()
        {
            AppDirectory = new FileInfo(Application.ExecutablePath).DirectoryName;
            // Needs the executable's folder to have a parent; Startup looks up its two required
            // folders under this path.
            ParentDirectory = new DirectoryInfo(AppDirectory).Parent.FullName;
            BaseDirectory = new FileInfo(Application.ExecutablePath).DirectoryName + Localizer.GetText("");
            IsLicensed = CheckLicense();
        }
        public void Reset()
        {
            
        }

        public void Save()
        {
            
        }

        /// <summary>
        /// Returns true only when the file has exactly 10 lines, a full license whose every check
        /// passes, or exactly 9 lines, a trial whose checks pass. A missing file, any other line
        /// count or any exception gives false.
        /// </summary>
        bool CheckLicense()
        {
            string licensePath = AppDirectory + Localizer.GetText("");
            FileIOPermission permission = new FileIOPermission(PermissionState.None);
            permission.AllLocalFiles = FileIOPermissionAccess.Read;
            try
            {
                // If the read-permission demand fails, a message is shown and the check goes on
                // anyway.
                permission.Demand();
            }
            catch
            {
                MessageBox.Show(Localizer.GetText("@Ŷɱͭѳ"));
            }
            try
            {
                double month = System.DateTime.Today.Month;
                string monthText = Localizer.GetText("");
                if (month < 10)
                {
                    monthText = Localizer.GetText("1") + month.ToString();
                }else
                {
                    monthText = month.ToString();
                }
                double day = System.DateTime.Today.Day;
                string dayText = Localizer.GetText("");
                if (day < 10)
                {
                    dayText = Localizer.GetText("1") + day.ToString();
                }
                else
                {
                    dayText = day.ToString();
                }
                // Built the same way as in Startup.Activate, so the year parts of today and of the
                // stored dates can be compared after truncation.
                double today = Convert.ToDouble(System.DateTime.Today.Year.ToString() + Localizer.GetText("/") + monthText + dayText);
                try
                {
                    FileInfo licenseFile = new FileInfo(licensePath);
                    if (licenseFile.Exists)
                    {
                        // Any exception from here on, including the copy, a read or a parse, lands
                        // in the inner catch, which deletes the working copy and returns false.
                        licenseFile.CopyTo(LicenseFilePath);
                        lanlemex.FileEncript.Dencripta(LicenseFilePath);
                        // The working copy is read after it has been passed through Dencripta,
                        // then encripta is run on it again once all lines are loaded.
                        StreamReader reader = new StreamReader(LicenseFilePath, Encoding.Default);
                        List<string> lines = new List<string>();
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            lines.Add(line);
                        }
                        reader.Close();
                        lanlemex.FileEncript.encripta(LicenseFilePath);
                        if (lines.Count == 10)
                        {
                            IsTrial = false;
                            string header = lines[0];
                            // Both the first and the last stored date must lie no more than this
                            // many days in the past.
                            int maxDays = 6;
                            string account = lines[1];
                            string secret = lines[2];
                            string version = lines[3];
                            string machine = lines[4];
                            string osVersion = lines[5];
                            string processors = lines[6];
                            double firstDate = Convert.ToDouble(lines[7]);
                            double lastDate = Convert.ToDouble(lines[8]);
                            // The month is taken as two characters from position 5 of the stored
                            // date's text, the day from position 7 below.
                            double firstMonth = Convert.ToDouble(firstDate.ToString().Substring(5, 2));
                            double lastMonth = Convert.ToDouble(lastDate.ToString().Substring(5, 2));
                            string is64Bit = lines[9];
                            double dayOfMonth = 0;

                            // When the date's text is only 8 characters long, just one character
                            // is left for the day, so it is joined with a localized suffix before
                            // parsing.
                            if (firstDate.ToString().Length == 8)
                            {
                                dayOfMonth = Convert.ToDouble(firstDate.ToString().Substring(7, 1) + Localizer.GetText("1"));
                            }
                            else
                            {
                                dayOfMonth = Convert.ToDouble(firstDate.ToString().Substring(7, 2));
                            }
                            // Days elapsed are estimated as truncated-value difference × 365 +
                            // month difference × 31 + day difference. For example, with equal
                            // truncated values, a stored month of 3 and day of 10, and today in
                            // month 5 on day 2, the result is 0 + 2 × 31 + (2 − 10) = 54, which is
                            // over the limit.
                            double daysSinceFirst = (Math.Truncate(today) - Math.Truncate(firstDate)) * 365 + (month - firstMonth) * 31 + (day - dayOfMonth);

                            if (lastDate.ToString().Length == 8)
                            {
                                dayOfMonth = Convert.ToDouble(lastDate.ToString().Substring(7, 1) + Localizer.GetText("1"));
                            }
                            else
                            {
                                dayOfMonth = Convert.ToDouble(lastDate.ToString().Substring(7, 2));
                            }
                            double daysSinceLast = (Math.Truncate(today) - Math.Truncate(lastDate)) * 365 + (month - lastMonth) * 31 + (day - dayOfMonth);
                            // A mismatch in any field compared with the current machine makes the
                            // license invalid at once.
                            if (is64Bit != Environment.Is64BitOperatingSystem.ToString())
                            {
                                return false;
                            }
                            if (header != Localizer.GetText(";ķ"))
                            {
                                return false;
                            }

                            if (machine != Environment.MachineName.ToString())
                            {
                                return false;
                            }
                            if (version != Application.ProductVersion)
                            {
                                return false;
                            }
                            if (osVersion != Environment.OSVersion.Version.ToString())
                            {
                                return false;
                            }
                            if (processors != Environment.ProcessorCount.ToString())
                            {
                                return false;
                            }

                            // A negative count means today comes before a stored date, so it is
                            // rejected as well.
                            if (daysSinceLast < 0 || daysSinceFirst < 0)
                            {
                                return false;
                            }
                            if (daysSinceFirst > maxDays)
                            {
                                return false;
                            }
                            if (daysSinceLast > maxDays)
                            {
                                return false;
                            }
                            return true;
                        }
                        else
                        {
                            // The trial format stores no dates, so no day limit applies; only the
                            // header and the machine fields are checked.
                            if (lines.Count == 9)
                            {
                                IsTrial = true;
                                string header = lines[0];
                                string account = lines[1];
                                string secret = lines[2];
                                string version = lines[3];
                                string machine = lines[4];
                                string osVersion = lines[5];
                                string processors = lines[6];
                                string date = lines[7];
                                string is64Bit = lines[8];

                                if (header != Localizer.GetText("3ķ"))
                                {
                                    return false;
                                }

                                if (is64Bit != Environment.Is64BitOperatingSystem.ToString())
                                {
                                    return false;
                                }
                                // For a trial, only the first character of the product version has
                                // to match, unlike the exact match the full license needs.
                                if (version.Substring(0, 1) != Application.ProductVersion.Substring(0, 1))
                                {
                                    return false;
                                }
                                if (machine != Environment.MachineName.ToString())
                                {
                                    return false;
                                }
                                if (osVersion != Environment.OSVersion.Version.ToString())
                                {
                                    return false;
                                }
                                if (processors != Environment.ProcessorCount.ToString())
                                {
                                    return false;
                                }
                                // After a trial passes, the working copy is deleted before
                                // returning.
                                File.Delete(LicenseFilePath);
                                FileInfo tempFile = new FileInfo(LicenseFilePath);
                                tempFile.Delete();
                                return true;
                            }
                        }
                    }
                }
                catch
                {
                    try
                    {
                        File.Delete(LicenseFilePath);
                        FileInfo tempFile = new FileInfo(LicenseFilePath);
                        tempFile.Delete();
                    }
                    catch
                    {
                    }
                    return false;
                }
                // Reached when the license file does not exist or its line count is neither 9 nor
                // 10.
                return false;

            }
            catch
            {
                // A failure outside the file handling, such as building today's date, shows a
                // message and kills the process.
                MessageBox.Show(Localizer.GetText(""));
                Process.GetCurrentProcess().Kill();
                return false;
            }

        }


    }
}
