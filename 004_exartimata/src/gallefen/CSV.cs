/*
 * Loads a delimited text file into a DataTable over ODBC. The constructor builds a connection
 * string from decoded text around the file's directory, queries the file by its name as a table,
 * and keeps the filled result in Tabla under the file's name.
 */
namespace gallefen
{
    using System.Data;
    using System.Data.Odbc;
    using System.IO;

    public class CSV
    {
        public DataTable Tabla;
        public CSV(string path)
        {
            this.Tabla = new DataTable();
            var fileInfo = new FileInfo(path);

            this.Tabla.TableName = fileInfo.Name;
            string directory = Path.GetDirectoryName(path);
            // The connection is pointed at the file's folder, not at the file itself; the file is
            // then chosen by name in the query.
            var connection = new OdbcConnection(StringDecoder.Decode(
                        SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(
                                    QuaternaryStringDecoder.Decode("Driver={Microsoft Text Driver (*.txt; *.csv)};Dbq=")
                                )
                            )
                        )+ directory + StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode(
                                                    "\\;Extensions=asc,csv,tab,txt"
                                               )
                                          )
                    )
                    )
            );

            // The file name is wrapped in square brackets so that its dot and any spaces are read
            // as part of one identifier.
            var adapter = new OdbcDataAdapter(StringDecoder.Decode(
                        SecondaryStringDecoder.Decode(
                            TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("Select * from "))
                        )
                    )
                    + "[" + Path.GetFileName(path) + "]"
                    ,
                    connection
                );

            var table = new DataTable();
            // Fill opens the closed connection for the query and closes it again afterwards.
            adapter.Fill(table);
            this.Tabla = table;
            // The name is set again because the filled table replaces the one named earlier.
            this.Tabla.TableName = fileInfo.Name;
        }
    }
}
