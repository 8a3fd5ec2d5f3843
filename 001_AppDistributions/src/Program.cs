namespace App.Distributions {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Security.Principal;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using lanlemex;

    internal static class Program {
        public static LicenseSettings settings;
        public static string dataFolder = new FileInfo(Application.ExecutablePath).DirectoryName + StringDecoder.Decode("YŐɦͯѱ");
        public static bool legacyMode = false;
        public static bool isLicensed = false;

        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!IsAdministrator()) {
                try {
                    string ruta = Process.GetCurrentProcess().MainModule.FileName;
                    ProcessStartInfo inicio = new ProcessStartInfo(ruta);
                    inicio.Verb = StringDecoder.Decode("wűɭͣѲ");
                    Process.Start(inicio);
                    Process.GetCurrentProcess().Kill();
                    Application.Exit();
                }
                catch {
                    MessageBox.Show(StringDecoder.Decode(""));
                    Application.Exit();
                }
                return;
            }

            Thread.Sleep(100);
            if (!IsAdministrator()) {
                MessageBox.Show(StringDecoder.Decode(""));
                Application.Exit();
                return;
            }

            DirectoryInfo di = new DirectoryInfo(dataFolder);
            if (!di.Exists) {
                di.Create();
            }

            settings = new LicenseSettings();

            if (!settings.isValid) {
                CreaArchivodePrograma();
            }

            try {
                isLicensed = UpdateChecker.CheckForUpdate();
                Application.Run(new MainForm());
            }
            catch {
                MessageBox.Show(StringDecoder.Decode(""));
                Application.Exit();
            }
        }

        static bool IsAdministrator() {
            bool esAdministrador;
            try {
                WindowsIdentity identidad = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identidad);
                esAdministrador = principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (UnauthorizedAccessException) {
                esAdministrador = false;
            }
            catch (Exception) {
                esAdministrador = false;
            }
            return esAdministrador;
        }

        static void CreaArchivodePrograma() {
            string ruta = settings.installFolder + StringDecoder.Decode("");
            try {
                string existente = StringDecoder.Decode("");
                double mes = DateTime.Today.Month;
                string textoMes = mes.ToString();
                if (mes < 10d) {
                    textoMes = StringDecoder.Decode("1") + mes.ToString();
                }

                double dia = DateTime.Today.Day;
                string textoDia = dia.ToString();
                if (dia < 10d) {
                    textoDia = StringDecoder.Decode("1") + dia.ToString();
                }

                double fecha = Convert.ToDouble(DateTime.Today.Year.ToString() + StringDecoder.Decode("/") + textoMes + textoDia);
                bool es64 = Environment.Is64BitOperatingSystem;

                UpdateForm registro = new UpdateForm();
                registro.ShowDialog();

                if (registro.DialogResult == DialogResult.OK) {
                    FileInfo archivo = new FileInfo(existente);
                    if (archivo.Exists) {
                        MessageBox.Show(StringDecoder.Decode(""));
                        Process.GetCurrentProcess().Kill();
                        return;
                    }
                    archivo.Create();

                    StreamWriter escritor = new StreamWriter(ruta);
                    escritor.WriteLine(StringDecoder.Decode(";Ĺ"));
                    escritor.WriteLine(registro.UserName);
                    escritor.WriteLine(registro.UserKey);
                    escritor.WriteLine(Application.ProductVersion);
                    escritor.WriteLine(Environment.MachineName.ToString());
                    escritor.WriteLine(Environment.OSVersion.Version.ToString());
                    escritor.WriteLine(Environment.ProcessorCount);
                    escritor.WriteLine(fecha);
                    escritor.WriteLine(fecha);
                    escritor.WriteLine(es64.ToString());
                    escritor.Close();
                    FileEncript.encripta(ruta);
                    Thread.Sleep(1000);
                    return;
                }

                if (registro.DialogResult == DialogResult.Yes) {
                    StreamWriter escritor = new StreamWriter(ruta);
                    escritor.WriteLine(StringDecoder.Decode("3Ĺ"));
                    escritor.WriteLine(registro.UserName);
                    escritor.WriteLine(registro.UserKey);
                    escritor.WriteLine(Application.ProductVersion);
                    escritor.WriteLine(Environment.MachineName.ToString());
                    escritor.WriteLine(Environment.OSVersion.Version.ToString());
                    escritor.WriteLine(Environment.ProcessorCount);
                    escritor.WriteLine(fecha);
                    escritor.WriteLine(es64.ToString());
                    escritor.Close();
                    FileEncript.encripta(ruta);
                    Thread.Sleep(1000);
                    return;
                }

                Process.GetCurrentProcess().Kill();
            }
            catch {
                MessageBox.Show(StringDecoder.Decode(""));
                Process.GetCurrentProcess().Kill();
            }
        }

        public class LicenseSettings {
            public string installFolder;
            public string backupFolder;
            string settingsFile;
            public bool[] enabledFlags;
            public List<int> quantityOptions;
            public int primaryCount = 4;
            public int secondaryCount = 5;
            public bool isValid = false;
            public bool isDirty = false;
            public bool isLocked = false;
            public double tolerance = 0.0003;
            public double minimumError = 4e-06;
            public int iterationLimit = 2000;
            public int flagCount = 29;

            // Names MainForm and DistributionDialog use for the fields above
            public List<int> Values { get { return quantityOptions; } set { quantityOptions = value; } }
            public int Precision { get { return primaryCount; } set { primaryCount = value; } }
            public int ks { get { return primaryCount; } set { primaryCount = value; } }
            public int DistributionCount => flagCount;
            public bool[] ActiveFlags => enabledFlags;
            public bool[] ld => enabledFlags;
            public double la { get { return tolerance; } set { tolerance = value; } }
            public double lb { get { return minimumError; } set { minimumError = value; } }
            public int lc { get { return iterationLimit; } set { iterationLimit = value; } }
            public void lh() => Save();
            public string pathComponent => installFolder + Path.DirectorySeparatorChar;

            public LicenseSettings() {
                installFolder = new FileInfo(Application.ExecutablePath).DirectoryName;
                settingsFile = new FileInfo(Application.ExecutablePath).DirectoryName + StringDecoder.Decode("");
                isValid = VerifyLicense();
                enabledFlags = new bool[flagCount];
                try {
                    Load();
                }
                catch {
                    for (int i = 0; i < flagCount; i++) {
                        enabledFlags[i] = true;
                    }
                    quantityOptions = new List<int>();
                    quantityOptions.Add(2);
                    quantityOptions.Add(5);
                    quantityOptions.Add(10);
                    quantityOptions.Add(20);
                    quantityOptions.Add(25);
                    quantityOptions.Add(50);
                    quantityOptions.Add(100);
                    quantityOptions.Add(200);
                    quantityOptions.Add(500);
                    quantityOptions.Add(1000);
                    quantityOptions.Add(2000);
                    quantityOptions.Add(5000);
                    quantityOptions.Add(10000);
                }
            }

            public void Load() {
                FileStream flujo = new FileStream(settingsFile, FileMode.Open);
                BinaryReader lector = new BinaryReader(flujo);
                enabledFlags = BitWorker.ToBoolean(lector.ReadBytes(flagCount), orden.BigEndian);
                int cuantos = BitWorker.ToInt32(lector.ReadBytes(4), 0, orden.BigEndian);
                quantityOptions = BitWorker.ToInt32(lector.ReadBytes(4 * cuantos), orden.BigEndian).ToList();
                primaryCount = BitWorker.ToInt32(lector.ReadBytes(4), 0, orden.BigEndian);
                iterationLimit = BitWorker.ToInt32(lector.ReadBytes(4), 0, orden.BigEndian);
                tolerance = BitWorker.ToDouble(lector.ReadBytes(8), 0, orden.BigEndian);
                minimumError = BitWorker.ToDouble(lector.ReadBytes(8), 0, orden.BigEndian);
                lector.Close();
            }

            public void Save() {
                FileStream flujo = new FileStream(settingsFile, FileMode.OpenOrCreate);
                BinaryWriter escritor = new BinaryWriter(flujo);
                List<byte> datos = new List<byte>();
                datos.AddRange(BitWorker.GetBytes(enabledFlags));
                datos.AddRange(BitWorker.GetBytes(quantityOptions.Count, orden.BigEndian));
                datos.AddRange(BitWorker.GetBytes(quantityOptions.ToArray(), orden.BigEndian));
                datos.AddRange(BitWorker.GetBytes(primaryCount, orden.BigEndian));
                datos.AddRange(BitWorker.GetBytes(iterationLimit, orden.BigEndian));
                datos.AddRange(BitWorker.GetBytes(tolerance));
                datos.AddRange(BitWorker.GetBytes(minimumError));
                escritor.Write(datos.ToArray());
                escritor.Close();
            }

            bool VerifyLicense() {
                string ruta = installFolder + StringDecoder.Decode("");
                try {
                    double mes = DateTime.Today.Month;
                    string textoMes = StringDecoder.Decode("");
                    if (mes < 10d) {
                        textoMes = StringDecoder.Decode("1") + mes.ToString();
                    }
                    else {
                        textoMes = mes.ToString();
                    }

                    double dia = DateTime.Today.Day;
                    string textoDia = StringDecoder.Decode("");
                    if (dia < 10d) {
                        textoDia = StringDecoder.Decode("1") + dia.ToString();
                    }
                    else {
                        textoDia = dia.ToString();
                    }

                    double hoy = Convert.ToDouble(DateTime.Today.Year.ToString() + StringDecoder.Decode("/") + textoMes + textoDia);

                    try {
                        FileInfo archivo = new FileInfo(ruta);
                        if (!archivo.Exists) {
                            return false;
                        }

                        FileEncript.Dencripta(ruta);
                        StreamReader lector = new StreamReader(ruta, Encoding.Default);
                        List<string> lineas = new List<string>();
                        string linea = lector.ReadLine();
                        while (linea != null) {
                            lineas.Add(linea);
                            linea = lector.ReadLine();
                        }
                        lector.Close();
                        FileEncript.encripta(ruta);

                        if (lineas.Count == 10) {
                            string cabecera = lineas[0];
                            string maquina = lineas[4];
                            string sistema = lineas[5];
                            string procesadores = lineas[6];
                            double primeraFecha = Convert.ToDouble(lineas[7]);
                            double ultimaFecha = Convert.ToDouble(lineas[8]);
                            double primerMes = Convert.ToDouble(primeraFecha.ToString().Substring(5, 2));
                            double ultimoMes = Convert.ToDouble(ultimaFecha.ToString().Substring(5, 2));
                            string arquitectura = lineas[9];

                            double diaFecha;
                            if (primeraFecha.ToString().Length == 8) {
                                diaFecha = Convert.ToDouble(primeraFecha.ToString().Substring(7, 1) + StringDecoder.Decode("1"));
                            }
                            else {
                                diaFecha = Convert.ToDouble(primeraFecha.ToString().Substring(7, 2));
                            }
                            double desdePrimera = (Math.Truncate(hoy) - Math.Truncate(primeraFecha)) * 365d + (mes - primerMes) * 31d + (dia - diaFecha);

                            if (ultimaFecha.ToString().Length == 8) {
                                diaFecha = Convert.ToDouble(ultimaFecha.ToString().Substring(7, 1) + StringDecoder.Decode("1"));
                            }
                            else {
                                diaFecha = Convert.ToDouble(ultimaFecha.ToString().Substring(7, 2));
                            }
                            double desdeUltima = (Math.Truncate(hoy) - Math.Truncate(ultimaFecha)) * 365d + (mes - ultimoMes) * 31d + (dia - diaFecha);

                            if (arquitectura != Environment.Is64BitOperatingSystem.ToString()) return false;
                            if (cabecera != StringDecoder.Decode(";Ĺ")) return false;
                            if (maquina != Environment.MachineName.ToString()) return false;
                            if (sistema != Environment.OSVersion.Version.ToString()) return false;
                            if (procesadores != Environment.ProcessorCount.ToString()) return false;
                            if (desdeUltima < 0d || desdePrimera < 0d) return false;
                            if (desdePrimera > 7d) return false;
                            if (desdeUltima > 7d) return false;
                            return true;
                        }

                        if (lineas.Count == 9) {
                            string cabecera = lineas[0];
                            string maquina = lineas[4];
                            string procesadores = lineas[6];
                            string arquitectura = lineas[8];

                            if (cabecera != StringDecoder.Decode("3Ĺ")) return false;
                            if (arquitectura != Environment.Is64BitOperatingSystem.ToString()) return false;
                            if (maquina != Environment.MachineName.ToString()) return false;
                            if (procesadores != Environment.ProcessorCount.ToString()) return false;
                            return true;
                        }
                    }
                    catch {
                        return false;
                    }
                    return false;
                }
                catch {
                    MessageBox.Show(StringDecoder.Decode("@Ŷɱͭѳ"));
                    Application.Exit();
                    return false;
                }
            }
        }
    }
}
