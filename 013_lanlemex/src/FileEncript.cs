/*
 * Encrypts or decrypts text files line by line with Sofia's Dulce and Amargo, which turn a line
 * into Base64 of its TripleDES ciphertext and back. Each method demands read access to local files
 * and makes sure a TEMP folder exists beside the executable. It then writes the transformed lines
 * to the shared WorkFile, copies that file over the target and deletes it. The one-argument forms
 * replace the source in place; the two-argument forms write to the second path and leave the
 * source as it was.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace lanlemex
{
    [ComVisible(true), Serializable]
    public static class FileEncript
    {
        /// <summary>
        /// The paths are fixed from the executable's folder when the class is first used; every
        /// method shares WorkFile, so two calls running at once would write the same file.
        /// </summary>
        public static string DirP = new FileInfo(System.Windows.Forms.Application.ExecutablePath).DirectoryName;
        public static string DirT = Path.Combine(new FileInfo(System.Windows.Forms.Application.ExecutablePath).DirectoryName, "TEMP");
        public static string WorkFile = new FileInfo(System.Windows.Forms.Application.ExecutablePath).DirectoryName + "//TEMP//TEMPFILEX.bin";
        public static string WorkFileAux = new FileInfo(System.Windows.Forms.Application.ExecutablePath).DirectoryName + "//TEMP//TEMPFILEAUX.bin";

        public static void encripta(string FilePath)
        {
            
            // Demand throws a SecurityException when callers lack read permission on local files,
            // before any file is touched.
            FileIOPermission filePerm = new FileIOPermission(PermissionState.None);
            filePerm.AllLocalFiles = FileIOPermissionAccess.Read;
            filePerm.Demand();
           
            DirectoryInfo d = new DirectoryInfo(DirT);
            if (!d.Exists)
            {
                d.Create();
            }

            // The source is read with the system's default code page, while the output uses
            // StreamWriter's default UTF-8; Base64 lines are plain ASCII under both.
            StreamReader a = new System.IO.StreamReader(System.IO.File.OpenRead(FilePath), Encoding.Default);
            StreamWriter b = new System.IO.StreamWriter(System.IO.File.Create(WorkFile));

            string linea = "";
            while (null != (linea = a.ReadLine()))
            {
                string d1 = "";
                // Empty lines skip encryption, since Dulce would turn an empty string into a
                // padding-only block instead of an empty line, so blank lines survive a round
                // trip.
                if (linea != "")
                {
                    d1 = Sofia.Dulce(linea);
                }
                else
                {
                    d1 = "";
                }
                b.WriteLine(d1);
            }
            // Both streams must be closed before the source is deleted and WorkFile copied,
            // because open handles would block those calls and unflushed lines would be lost.
            a.Close();
            b.Close();
            FileInfo c = new FileInfo(((FilePath == null) ? "" : FilePath));
            c.Delete();

            FileInfo c2 = new FileInfo(WorkFile);
            // Overwriting the original path with the encrypted copy, then deleting WorkFile,
            // leaves only the encrypted file.
            c2.CopyTo(FilePath, true);
            c2.Delete();

        }
        public static void encripta(string FilePath, string FilePath2)
        {
            FileIOPermission filePerm = new FileIOPermission(PermissionState.None);
            filePerm.AllLocalFiles = FileIOPermissionAccess.Read;
            filePerm.Demand();

            DirectoryInfo d = new DirectoryInfo(DirT);
            if (!d.Exists)
            {
                d.Create();
            }

            StreamReader a = new System.IO.StreamReader(System.IO.File.OpenRead(FilePath), Encoding.Default);
            StreamWriter b = new System.IO.StreamWriter(System.IO.File.Create(WorkFile));

            string linea = "";
            while (null != (linea = a.ReadLine()))
            {
                string d1 = "";
                if (linea != "")
                {
                    d1 = Sofia.Dulce(linea);                   
                }
                else
                {                    
                    d1 = "";
                }
                b.WriteLine(d1);
            }
            a.Close();
            FileInfo c = new FileInfo(((FilePath == null) ? "" : FilePath));            
            b.Close();

            FileInfo c2 = new FileInfo(WorkFile);
            // Only FilePath2 receives the encrypted lines, replacing any existing file there.
            c2.CopyTo(FilePath2, true);
            c2.Delete();
        }
        /// <summary>
        /// A line that is not valid Base64 makes Amargo throw before its try block, which stops
        /// this method.
        /// </summary>
        public static void Decripta(string FilePath, string FilePath2)
        {
            FileIOPermission filePerm = new FileIOPermission(PermissionState.None);
            filePerm.AllLocalFiles = FileIOPermissionAccess.Read;
            filePerm.Demand();            
            DirectoryInfo d = new DirectoryInfo(DirT);
            if (!d.Exists)
            {
                d.Create();
            }

            StreamReader a = new System.IO.StreamReader(System.IO.File.OpenRead(FilePath), Encoding.Default);
            StreamWriter b = new System.IO.StreamWriter(System.IO.File.Create(WorkFile));

            string linea = "";
            while (null != (linea = a.ReadLine()))
            {
                string d1 = "";
                if (linea != "")
                {
                    d1 = Sofia.Amargo(linea);
                }
                else
                {
                    d1 = "";
                }
                b.WriteLine(d1);
            }
            a.Close();
            FileInfo c = new FileInfo((FilePath2 == null) ? "" : FilePath2);
            b.Close();

            FileInfo c2 = new FileInfo(WorkFile);
            c2.CopyTo(FilePath2, true);
            c2.Delete();

        }

        /// <summary>
        /// In-place decryption mirroring the one-argument encripta: the source is deleted and
        /// WorkFile copied over it.
        /// </summary>
        public static void Dencripta(string FilePath)
        {
            FileIOPermission filePerm = new FileIOPermission(PermissionState.None);
            filePerm.AllLocalFiles = FileIOPermissionAccess.Read;
            filePerm.Demand();

            DirectoryInfo d = new DirectoryInfo(DirT);
            if (!d.Exists)
            {
                d.Create();
            }

            StreamReader a = new System.IO.StreamReader(System.IO.File.OpenRead(FilePath), Encoding.Default);
            StreamWriter b = new System.IO.StreamWriter(System.IO.File.Create(WorkFile));

            string linea = "";
            while (null != (linea = a.ReadLine()))
            {
                string d1 = "";
                if (linea != "")
                {
                    d1 = Sofia.Amargo(linea);
                }
                else
                {
                    d1 = "";
                }
                b.WriteLine(d1);
            }
            a.Close();
            b.Close();
            FileInfo c = new FileInfo(((FilePath == null) ? "" : FilePath));            
            c.Delete();
            

            FileInfo c2 = new FileInfo(WorkFile);
            c2.CopyTo(FilePath, true);
            c2.Delete();

        }
    }
}
