/*
 * Reads a delimited text file into a DataTable through the ODBC text driver. The driver treats the
 * file's folder as the database and the file as one of its tables. The rows are exposed through
 * Tabla, which takes the file's name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;


namespace exartimata
{
    public class CSV
    {

        public System.Data.DataTable Tabla;
        public CSV(string  fichero)
        {
            Tabla = new System.Data.DataTable();
            FileInfo Archivo = new FileInfo(fichero);


            this.Tabla.TableName = Archivo.Name;

            string patch = System.IO.Path.GetDirectoryName(fichero);
            // Dbq points the text driver at the folder, and Extensions limits which file types it
            // treats as tables.
            string conexcion = @"Driver={Microsoft Text Driver (*.txt; *.csv)};Dbq=" + @patch + @";Extensions=asc,csv,tab,txt";

            System.Data.Odbc.OdbcConnection conection = new System.Data.Odbc.OdbcConnection(conexcion);




            // The file name is quoted in brackets as the table name, with any ']' doubled so it
            // cannot end the identifier early.
            System.Data.Odbc.OdbcDataAdapter Datos = new System.Data.Odbc.OdbcDataAdapter("SELECT * FROM [" + System.IO.Path.GetFileName(fichero).Replace("]", "]]") + "]", conection);
            DataTable Tabla2 = new DataTable();
            Datos.Fill(Tabla2);
            Tabla = Tabla2;
            Tabla.TableName = Archivo.Name;
        }
    }
}
