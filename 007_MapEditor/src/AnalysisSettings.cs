/*
 * Holds the options for an analysis session, such as colors, data source, flags, thresholds, units
 * and return periods, and stores part of them in a binary settings file. The parameterless
 * constructor sets defaults and then calls LoadSettings, so values read from the file replace
 * those defaults. If loading throws, fields already assigned keep their loaded values and the rest
 * keep their defaults. SaveSettings writes fields in the same order LoadSettings reads them, so
 * the two must change together. Many short-named properties are aliases over the same backing
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using Brisato;
using basesclimatologicas;
using MathLib;
using lanlemex;

namespace MapEditor 
{
    public class AnalysisSettings
    {
        public bool IsReady = true;
        public string Label;
        public FuenteDatos DataSource;
        public List<Serie> Series; //Lista de series que se pueden tratar en el contexto de una sesión
        public string Description;
        public int? StartYear;
        public int? EndYear;
        public SistemaReferencia ReferenceSystem; //Sistema de referencia que se está utilizando
        public Unidades Units; //Unidades de medida que se están utilizando
        public double Threshold;
        public double Offset = 0;
        public int DecimalPlaces;
        public BasesDatos Database;
        /// <summary>
        /// Twenty-nine flags: the constructor sets all of them true, and LoadSettings replaces the
        /// whole array with one read from 29 bytes.
        /// </summary>
        public bool[] ValidityFlags = new bool[29];
        public int SmoothingWindow = 5;
        /// <summary>
        /// Only index 0 is enabled by the constructor; these flags are not part of the saved or
        /// loaded record.
        /// </summary>
        public bool[] EnabledStatistics = new bool[11];
        /// <summary>
        /// Forces a full collection and waits for finalizers, then passes -1 for both sizes so
        /// Windows trims the process working set.
        /// </summary>
        private static void ReleaseMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
        }
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int SetProcessWorkingSetSize(IntPtr process, int minimumSize, int maximumSize);
        public Estaciones Stations;
        /// <summary>
        /// Directory of the running executable; the constructor builds SettingsFilePath from it.
        /// </summary>
        public string ApplicationDirectory = new FileInfo(Application.ExecutablePath).DirectoryName;
        public string SettingsFilePath= Localizer.cfy("");
        public Color BackgroundColor = Color.White; public Color HighlightColor = Color.Yellow;
        public double Epsilon = 0.0005, Resolution = 4E-06;
        public List<string> StationNames;
        public List<string> VariableNames;
        public List<int> StationCodes;
        public double Tolerance;
        public bool IsEnabled; public int Option = 4;
        public int[] MonthlyThresholds; public List<double> ReturnPeriods;
        public Estacion EstacionActual;

        // Names the forms use for the fields above
        public bool nb { get { return IsEnabled; } set { IsEnabled = value; } }
        public Estaciones mw { get { return Stations; } set { Stations = value; } }
        public Estaciones Model { get { return Stations; } set { Stations = value; } }
        public int? mo { get { return StartYear; } set { StartYear = value; } }
        public int? mp { get { return EndYear; } set { EndYear = value; } }
        public bool[] FitParameter { get { return ValidityFlags; } set { ValidityFlags = value; } }
        /// <summary>
        /// Option is the backing field for nc, Precision, Decimals, DecimalDigits and SampleSize,
        /// so setting any one of them changes what all five return.
        /// </summary>
        public int nc { get { return Option; } set { Option = value; } }
        public int Precision { get { return Option; } set { Option = value; } }
        public int Decimals { get { return Option; } set { Option = value; } }
        public int DecimalDigits { get { return Option; } set { Option = value; } }
        public int SampleSize { get { return Option; } set { Option = value; } }
        public Unidades mr { get { return Units; } set { Units = value; } }
        public List<double> ng { get { return ReturnPeriods; } set { ReturnPeriods = value; } }
        public int[] nf { get { return MonthlyThresholds; } set { MonthlyThresholds = value; } }
        /// <summary>
        /// Joins with a backslash, e.g. Label "A" and Description "B" give "A\B"; a null part
        /// concatenates as an empty string.
        /// </summary>
        public string BasePath { get { return Label + "\\" + Description; } }

        public AnalysisSettings()
        {
            // The path must be set here, before LoadSettings below opens it.
            SettingsFilePath = ApplicationDirectory + Localizer.cfy("");
            for (int i = 0; i < 29; i++) ValidityFlags[i] = true;
            Series = new List<Serie>();
            Database = BasesDatos.AccessOffline;
            IsReady = true;
            EnabledStatistics[0] = true; for (int i = 1; i < 11; i++) EnabledStatistics[i] = false;
            // Twelve ints of 80; LoadSettings reads this array back as 48 bytes (12 × 4).
            MonthlyThresholds = new int[12]; for (int i = 0; i < 12; i++) MonthlyThresholds[i] = 80;
            ReturnPeriods = new List<double>();
            // Eleven default return periods, from 2 up to 10000.
            ReturnPeriods.Add(2); ReturnPeriods.Add(5); ReturnPeriods.Add(10); ReturnPeriods.Add(20); ReturnPeriods.Add(25); ReturnPeriods.Add(50);
            ReturnPeriods.Add(100); ReturnPeriods.Add(500); ReturnPeriods.Add(1000); ReturnPeriods.Add(2000); ReturnPeriods.Add(10000);
            // A missing or short file makes LoadSettings throw, and the exception is swallowed
            // here, so construction still succeeds.
            try
            {
                LoadSettings();
            }
            catch { }
        }
        /// <summary>
        /// Only Series is created here; field initializers still apply, but the loops and list
        /// defaults of the other constructor are skipped and no file is read. The name argument is
        /// not used.
        /// </summary>
        public AnalysisSettings(string name) //Se creó este sobrecargado del constructor, para comparar lentitud vs al otro
        {
            Series = new List<Serie>();
        }
        public void LoadSettings()
        {
            FileInfo fi = new FileInfo(SettingsFilePath);
            // FileMode.Open throws when the file does not exist, which ends the load before any
            // field is assigned.
            FileStream fs = new FileStream(SettingsFilePath, FileMode.Open);
            BinaryReader br = new BinaryReader(fs);
            BackgroundColor = Color.FromArgb(br.ReadInt32());
            HighlightColor = Color.FromArgb(br.ReadInt32());
            DataSource = (FuenteDatos)br.ReadInt32();
            ValidityFlags = BitWorker.ToBoolean(br.ReadBytes(29), orden.LittleEndian);
            SmoothingWindow = br.ReadInt32();
            Epsilon = br.ReadDouble();
            Resolution = br.ReadDouble();
            ReferenceSystem = (SistemaReferencia)br.ReadInt32();
            Units = (Unidades)br.ReadInt32();
            DataSource = (FuenteDatos)br.ReadInt32();
            DecimalPlaces = br.ReadInt32();
            Database = (BasesDatos)br.ReadInt32();
            Option = br.ReadInt32();
            // 48 bytes become 12 monthly ints.
            MonthlyThresholds = BitWorker.ToInt32(br.ReadBytes(48), orden.LittleEndian);
            // The count comes first, so the read length depends on it: for k = 11, 88 bytes are
            // read and turned into 11 doubles.
            int k = br.ReadInt32(); //Número de periodos de retorno en la vez anterior
            ReturnPeriods= BitWorker.ToDouble(br.ReadBytes(8 * k), orden.LittleEndian).ToList();
            br.Close();
        }
       
        public void SaveSettings()
        {
            FileInfo fi = new FileInfo(SettingsFilePath);
            // OpenOrCreate does not truncate, so if an older file was longer, its trailing bytes
            // stay after the new record; LoadSettings stops after the return periods and does not
            // read them.
            FileStream fs = new FileStream(SettingsFilePath, FileMode.OpenOrCreate);
            BinaryWriter bw = new BinaryWriter(fs);
            List<byte> by = new List<byte>();
            by.AddRange(BitWorker.GetBytes(BackgroundColor.ToArgb(), orden.LittleEndian));
            by.AddRange(BitWorker.GetBytes(HighlightColor.ToArgb(), orden.LittleEndian));
            by.AddRange(BitWorker.GetBytes((int)DataSource, orden.LittleEndian));
            by.AddRange(BitWorker.GetBytes(ValidityFlags));
            by.AddRange(BitWorker.GetBytes(SmoothingWindow));
            by.AddRange(BitWorker.GetBytes(Epsilon));
            by.AddRange(BitWorker.GetBytes(Resolution));
            by.AddRange(BitWorker.GetBytes((int)ReferenceSystem));
            by.AddRange(BitWorker.GetBytes((int)Units));
            by.AddRange(BitWorker.GetBytes((int)DataSource));
            by.AddRange(BitWorker.GetBytes(DecimalPlaces));
            by.AddRange(BitWorker.GetBytes((int)Database));
            by.AddRange(BitWorker.GetBytes(Option));
            by.AddRange(BitWorker.GetBytes(MonthlyThresholds));
            by.AddRange(BitWorker.GetBytes(ReturnPeriods.Count));
            by.AddRange(BitWorker.GetBytes(ReturnPeriods.ToArray(), orden.LittleEndian));
            // The whole record is built in memory first and then written in one call.
            bw.Write(by.ToArray());
            bw.Close();
        }
        private byte[] ToBytes(string text)
        {
            // Copies the UTF-16 code units byte for byte, two bytes per char, in memory order,
            // with no encoding step.
            byte[] bytes = new byte[text.Length * 2];
            Buffer.BlockCopy(text.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }
        /// <summary>
        /// Inverse of ToBytes: each pair of bytes becomes one char again.
        /// </summary>
        private string ToString(byte[] bytes)
        {
            char[] chars = new char[bytes.Length / 2];
            Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }
    }


}
