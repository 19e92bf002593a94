namespace DormeVo
{

    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Resources;
    using System.Globalization;
    using System.ComponentModel;
    using DormeVo.Contract;
    
    
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCodeAttribute()]
    public class CodeStrings {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;

        internal CodeStrings() {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("DormeVo.CodeStrings", typeof(CodeStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }

    /// <summary>
    /// Klasse zum Auslesen von Excel-Files via ODBC
    /// </summary>
    public class Excel
    {
        private string ODBC_Treiber;
        private System.Data.Odbc.OdbcDataAdapter dataAdapter = null;
        private System.Data.Odbc.OdbcConnection connection = null;
        private System.Data.Odbc.OdbcCommand command = null;

        public Excel(string ODBC_Treiber)
        {
            this.ODBC_Treiber = ODBC_Treiber;

            dataAdapter = new System.Data.Odbc.OdbcDataAdapter();
            command = new System.Data.Odbc.OdbcCommand();
            connection = new System.Data.Odbc.OdbcConnection();

            command.Connection = connection;
            dataAdapter.SelectCommand = command;
            dataAdapter.InsertCommand = command;
        }

        /// <summary>
        /// Liest eine Excel-File aus und gibt es als DataTable zurück
        /// </summary>
        /// <param name="Dateiname">der Dateiname</param>
        /// <returns>DataTable (BEi Fehlern wird eine DatTable mit daten <b>ERROR</b> und einer Spalte <b>Error-Message</b> erzeugt)</returns>
        public System.Data.DataTable Excel2DataTable(string Dateiname)
        {
            try
            {
                connection.ConnectionString = "DRIVER={" + ODBC_Treiber + "};DBQ=" + Dateiname;
                connection.Open();

                System.Data.DataTable tableInfos = connection.GetSchema("Columns");
                string tableName = (string)tableInfos.Rows[0]["TABLE_NAME"];

                command.CommandText = "SELECT * FROM [" + tableName + "]";

                System.Data.DataTable dtResult = new System.Data.DataTable(tableName.Trim('\'').TrimEnd('$'));

                dataAdapter.Fill(dtResult);

                return dtResult;
            }
            catch (Exception ex)
            {
                var garbeRa = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                if (Dateiname != null) garbeRa.Data.Add("Dateiname", Dateiname);
                new GarbeRa.GarbeRaHandler().Handle(garbeRa);

                System.Data.DataTable errTable = new System.Data.DataTable("ERROR");
                errTable.Columns.Add("Error-Message");

                System.Data.DataRow row = errTable.NewRow();
                row[0] = ex.Message;
                errTable.Rows.Add(row);

                row = errTable.NewRow();
                row[0] = command.CommandText;
                errTable.Rows.Add(row);

                return errTable;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Schreibt eine Datatable in eine Excel-File
        /// </summary>
        /// <param name="Table">die DataTabele </param>
        /// <param name="Dateiname">der Dateiname der Excel-File</param>
        /// <returns>bool</returns>
        public bool DataTable2Excel(System.Data.DataTable Table, string Dateiname)
        {
            bool fileIsDeleted = true;
            string result = string.Empty;

            if (System.IO.File.Exists(Dateiname))
            {
                try
                {
                    System.IO.File.Delete(Dateiname);
                }
                catch (Exception ex)
                {
                    var garbeRa = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    if (Dateiname != null) garbeRa.Data.Add("Dateiname", Dateiname);
                    new GarbeRa.GarbeRaHandler().Handle(garbeRa);

                    fileIsDeleted = false;
                }
            }

            if (fileIsDeleted)
            {
                try
                {
                    connection.ConnectionString = "DRIVER={" + ODBC_Treiber + "};FIRSTROWHASNAMES=1;READONLY=FALSE;CREATE_DB="
                        + Dateiname + ";DBQ=" + Dateiname;
                    connection.Open();

                    string tableName = (Table.TableName ?? "").Replace("]", "");
                    string tableDef = "";
                    for (int i = 0; i < Table.Columns.Count; i++)
                    {
                        tableDef = tableDef + ",`" + Table.Columns[i].ColumnName.Replace("`", "") + "` " + ExcelTypen(Table.Columns[i].DataType);
                    }
                    tableDef = tableDef.Substring(1);

                    command.CommandText = "CREATE TABLE [" + tableName + "] (" + tableDef + ")";
                    command.ExecuteNonQuery();

                    string ValueList;
                    ValueList = "";
                    for (int i = 0; i < Table.Columns.Count; i++)
                    {
                        ValueList = ValueList + ",?";
                    }
                    command.CommandText = "INSERT INTO [" + tableName + "] VALUES (" + ValueList.Substring(1) + ")";

                    int lCount = 0;
                    for (int i = 0; i < Table.Rows.Count; i++)
                    {
                        command.Parameters.Clear();
                        for (int j = 0; j < Table.Columns.Count; j++)
                        {
                            command.Parameters.Add("@V" + j, Type2OdbcType(Table.Columns[j].DataType)).Value = Table.Rows[i][j];
                        }
                        lCount += command.ExecuteNonQuery();
                    }
                    result = lCount + " / " + Table.Rows.Count + " rows inserted.";
                    return true;
                }
                catch (Exception ex)
                {
                    var garbeRa = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    if (Dateiname != null) garbeRa.Data.Add("Dateiname", Dateiname);
                    new GarbeRa.GarbeRaHandler().Handle(garbeRa);
                    result = "EX:" + ex.Message + "\r\n" + command.CommandText;
                    return false;
                }
                finally
                {
                    connection.Close();
                }
            }
            else
            {
                result = "EX:Zugriff auf Datei wurde verweigert.";
                return false;

            }
        }

        private System.Data.Odbc.OdbcType Type2OdbcType(System.Type t)
        {
            switch (t.ToString())
            {
                case "System.Boolean":
                    return System.Data.Odbc.OdbcType.Bit;
                case "System.DateTime":
                    return System.Data.Odbc.OdbcType.DateTime;
                case "System.Double":
                    return System.Data.Odbc.OdbcType.Double;
                case "System.Int16":
                    return System.Data.Odbc.OdbcType.SmallInt;
                case "System.Int32":
                    return System.Data.Odbc.OdbcType.Int;
                case "System.String":
                    return System.Data.Odbc.OdbcType.VarChar;
                default:
                    return System.Data.Odbc.OdbcType.VarChar;
            }
        }

        private string ExcelTypen(Type typ)
        {
            switch (typ.ToString())
            {
                case "System.Boolean":
                    return "BIT";
                case "System.DateTime":
                    return "DATETIME";
                case "System.Double":
                    return "NUMBER";
                case "System.Decimal":
                    return "NUMBER";
                case "System.Int16":
                    return "NUMBER";
                case "System.Int32":
                    return "NUMBER";
                case "System.String":
                    return "TEXT";
                default:
                    return "TEXT";
            }
        }
    }

    public static class ExcelGenerator
    {
        public static void Export(System.Data.DataTable Table
            ,  string Dateiname)
        {
            Excel excel = new Excel("Microsoft Excel-Treiber (*.xls)");
            if (excel.DataTable2Excel(Table, Dateiname))
            {
                ResultDialog dlg = new ResultDialog();
                dlg.SetMessageText("Der Excel-Export wurde erfolgreich abgeschlossen!");
                dlg.ShowOpenFileButton(true);
                
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    OpenFile(Dateiname);
                }
                else
                    dlg.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Der Excel-Export ist fehlgeschlagen!"
                    , "Excel-Export", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        private static void OpenFile(string pFileName)
        {
            try
            {
                if (!pFileName.EndsWith(".xls"))
                    return;

                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
                info.FileName = pFileName;
                System.Diagnostics.Process.Start(info);
            }
            catch (System.Exception ex)
            {
                string fehler = "Die Anzeige der Excel-Export-Datei ist fehlgeschlagen: " + ex.Message;
                var garbeRa = new GarbeRa.GarbeRa(fehler, GarbeRa.GarbeRaLevel.Error, ex);
                if (pFileName != null) garbeRa.Data.Add("Filename", pFileName);
                new GarbeRa.GarbeRaHandler().Handle(garbeRa);
                System.Windows.Forms.MessageBox.Show(fehler
                    , "Excel-Export", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
