// Stands in for System.Data.OleDb with the Visual FoxPro OLE DB provider (vfpoledb), which Mono does not have
// ("OleDb is not implemented"): only the types and members that the project's files use. A connection's Data Source
// is a folder of dBASE tables (.dbf), each named after its file. On Open, and before each statement for the tables it
// names, every .dbf that is new or changed since it was last imported is read into an SQLite file kept in that folder
// (OleDbStandIn.db, through Mono's Mono.Data.Sqlite); the callers' SQL then runs there, so rows they insert or delete
// stay until the .dbf itself is replaced. OleDbStandIn.targets binds the callers to these types on non-Windows builds.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string f_strMessage) : base(f_strMessage)
        {
        }

        // SQLite's message in the provider's words where a caller reads it ("does not" for a missing table).
        internal static OleDbException From(SqliteException f_objException)
        {
            Match objMatch = Regex.Match(f_objException.Message, @"no such table: (\w+)");
            if (objMatch.Success)
                return new OleDbException("File '" + objMatch.Groups[1].Value.ToLowerInvariant() + ".dbf' does not exist.");
            return new OleDbException(f_objException.Message.Replace("SQLite error", "").Trim());
        }
    }

    public sealed class OleDbConnection : IDisposable
    {
        private const string DATABASE_FILE_NAME = "OleDbStandIn.db";
        private const string IMPORT_TABLE_NAME = "oledbstandin_import";

        private readonly string m_strConnectionString;
        private string m_strFolder;
        private Dictionary<string, string> m_dictTableFiles;
        internal SqliteConnection m_objSqliteConnection;

        public OleDbConnection(string f_strConnectionString)
        {
            m_strConnectionString = f_strConnectionString;
        }

        public ConnectionState State
        {
            get { return m_objSqliteConnection == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        public void Open()
        {
            if (m_objSqliteConnection != null)
                throw new InvalidOperationException("The connection is already open.");

            string strSource = "";
            foreach (string strPart in m_strConnectionString.Split(';'))
            {
                int nEquals = strPart.IndexOf('=');
                // Only the Data Source key is read here, and the Provider key and every other key
                // are ignored, whereas System.Data.OleDb uses the Provider key to choose the OLE
                // DB provider that opens the connection.
                if (nEquals > 0 && strPart.Substring(0, nEquals).Replace(" ", "").Equals("DataSource", StringComparison.OrdinalIgnoreCase))
                    strSource = strPart.Substring(nEquals + 1).Trim();
            }
            // A folder written the Windows way ("Masters\") is one name under Mono, as the callers' own file names
            // ("Masters\Table.dbf") are: a table's file is the folder text followed by its name.
            if (strSource.Length == 0 || !Directory.Exists(strSource.TrimEnd('\\', '/')))
                throw new OleDbException("Invalid path or file name.");
            m_strFolder = strSource.EndsWith("\\") || strSource.EndsWith("/") ? strSource : strSource + "\\";

            try
            {
                m_objSqliteConnection = new SqliteConnection("Data Source=" + m_strFolder + DATABASE_FILE_NAME + ";Default Timeout=30");
                m_objSqliteConnection.Open();
                Execute("PRAGMA case_sensitive_like=ON");
                Execute("CREATE TABLE IF NOT EXISTS " + IMPORT_TABLE_NAME + " (name TEXT PRIMARY KEY, stamp TEXT)");
                List<string> lstTables = new List<string>(ListTableFiles().Keys);
                using (SqliteCommand objCommand = new SqliteCommand("SELECT name FROM " + IMPORT_TABLE_NAME, m_objSqliteConnection))
                using (SqliteDataReader objReader = objCommand.ExecuteReader())
                {
                    while (objReader.Read())
                        lstTables.Add(objReader.GetString(0));
                }
                // A table that cannot be read fails only the statements that name it.
                foreach (string strTable in lstTables)
                {
                    try
                    {
                        ImportChangedTables(new[] { strTable });
                    }
                    catch (OleDbException)
                    {
                    }
                }
            }
            catch (SqliteException E)
            {
                Close();
                throw OleDbException.From(E);
            }
        }

        public void Close()
        {
            if (m_objSqliteConnection != null)
            {
                m_objSqliteConnection.Dispose();
                m_objSqliteConnection = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        private void Execute(string f_strSql, params object[] f_arrValues)
        {
            using (SqliteCommand objCommand = new SqliteCommand(f_strSql, m_objSqliteConnection))
            {
                foreach (object objValue in f_arrValues)
                    objCommand.Parameters.Add(new SqliteParameter { Value = objValue });
                objCommand.ExecuteNonQuery();
            }
        }

        // The table files of the folder, by lower-case table name.
        private Dictionary<string, string> ListTableFiles()
        {
            int nSlash = m_strFolder.LastIndexOf('/');
            string strDirectory = nSlash < 0 ? "." : m_strFolder.Substring(0, nSlash + 1);
            string strPrefix = m_strFolder.Substring(nSlash + 1);

            m_dictTableFiles = new Dictionary<string, string>();
            foreach (string strFile in Directory.GetFiles(strDirectory))
            {
                string strName = Path.GetFileName(strFile);
                if (strName.Length > strPrefix.Length + 4 && strName.StartsWith(strPrefix, StringComparison.OrdinalIgnoreCase) &&
                    strName.EndsWith(".dbf", StringComparison.OrdinalIgnoreCase))
                {
                    strName = strName.Substring(strPrefix.Length, strName.Length - strPrefix.Length - 4);
                    if (strName.IndexOf('\\') < 0)
                        m_dictTableFiles[strName.ToLowerInvariant()] = strFile;
                }
            }
            return m_dictTableFiles;
        }

        private string TableFile(string f_strTable)
        {
            string strFile;
            if (m_dictTableFiles.TryGetValue(f_strTable.ToLowerInvariant(), out strFile) && File.Exists(strFile))
                return strFile;
            ListTableFiles().TryGetValue(f_strTable.ToLowerInvariant(), out strFile);
            return strFile;
        }

        /// <summary>
        /// Imports each of the tables whose .dbf is new or changed since its last import (by time and size), and
        /// drops the one whose .dbf is gone. One import at a time over the folder, from any connection.
        /// </summary>
        internal void ImportChangedTables(IEnumerable<string> f_lstTables)
        {
            foreach (string strTable in f_lstTables)
            {
                string strName = strTable.ToLowerInvariant();
                string strFile = TableFile(strName);
                string strStamp = strFile == null ? null : File.GetLastWriteTimeUtc(strFile).Ticks + "/" + new FileInfo(strFile).Length;
                if (strStamp == ReadStamp(strName))
                    continue;

                Execute("BEGIN IMMEDIATE");
                try
                {
                    if (strStamp != ReadStamp(strName))
                    {
                        Execute("DROP TABLE IF EXISTS \"" + strName + "\"");
                        Execute("DELETE FROM " + IMPORT_TABLE_NAME + " WHERE name = ?", strName);
                        if (strFile != null)
                        {
                            Import(strName, strFile);
                            Execute("INSERT INTO " + IMPORT_TABLE_NAME + " VALUES (?, ?)", strName, strStamp);
                        }
                    }
                    Execute("COMMIT");
                }
                catch (Exception E)
                {
                    Execute("ROLLBACK");
                    if (E is SqliteException)
                        throw;
                    throw new OleDbException("File '" + strName + ".dbf' is not a table.");
                }
            }
        }

        private string ReadStamp(string f_strName)
        {
            using (SqliteCommand objCommand = new SqliteCommand("SELECT stamp FROM " + IMPORT_TABLE_NAME + " WHERE name = ?", m_objSqliteConnection))
            {
                objCommand.Parameters.Add(new SqliteParameter { Value = f_strName });
                return objCommand.ExecuteScalar() as string;
            }
        }

        private void Import(string f_strName, string f_strFile)
        {
            List<DbfField> lstFields = new List<DbfField>();
            List<object[]> lstRecords = DbfTable.Read(f_strFile, lstFields);

            List<string> lstColumns = new List<string>(), lstMarks = new List<string>();
            foreach (DbfField objField in lstFields)
            {
                lstColumns.Add("\"" + objField.m_strName + "\" " + objField.SqlType);
                lstMarks.Add("?");
            }
            Execute("CREATE TABLE \"" + f_strName + "\" (" + string.Join(", ", lstColumns) + ")");

            using (SqliteCommand objCommand = new SqliteCommand("INSERT INTO \"" + f_strName + "\" VALUES (" + string.Join(", ", lstMarks) + ")", m_objSqliteConnection))
            {
                foreach (DbfField objField in lstFields)
                    objCommand.Parameters.Add(new SqliteParameter());
                foreach (object[] arrValues in lstRecords)
                {
                    for (int nField = 0; nField < arrValues.Length; nField++)
                        objCommand.Parameters[nField].Value = arrValues[nField];
                    objCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// After "create table": writes the table's .dbf (with no records) and marks it imported, as the provider
        /// makes the file. varchar(n) is a C field of n, int an N of 11, any other type an F of 20.6.
        /// </summary>
        internal void WriteCreatedTable(string f_strTable)
        {
            List<DbfField> lstFields = new List<DbfField>();
            using (SqliteCommand objCommand = new SqliteCommand("PRAGMA table_info(\"" + f_strTable + "\")", m_objSqliteConnection))
            using (SqliteDataReader objReader = objCommand.ExecuteReader())
            {
                while (objReader.Read())
                {
                    string strType = objReader.GetString(2).ToUpperInvariant();
                    Match objLength = Regex.Match(strType, @"\((\d+)");
                    DbfField objField = new DbfField { m_strName = objReader.GetString(1), m_chType = 'F', m_nLength = 20, m_nDecimals = 6 };
                    if (strType.Contains("CHAR"))
                    {
                        objField.m_chType = 'C';
                        objField.m_nLength = objLength.Success ? Math.Min(254, int.Parse(objLength.Groups[1].Value)) : 254;
                        objField.m_nDecimals = 0;
                    }
                    else if (strType.Contains("INT"))
                    {
                        objField.m_chType = 'N';
                        objField.m_nLength = 11;
                        objField.m_nDecimals = 0;
                    }
                    lstFields.Add(objField);
                }
            }
            string strFile = m_strFolder + f_strTable + ".dbf";
            DbfTable.WriteEmpty(strFile, lstFields);
            ListTableFiles();
            ImportChangedTables(new[] { f_strTable });
        }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<object> m_lstValues = new List<object>();

        // The provider's parameters are positional ('?'): the name is not used.
        public void AddWithValue(string f_strName, object f_objValue)
        {
            // AddWithValue returns nothing in this stub, unlike System.Data.OleDb, where it
            // returns the OleDbParameter it adds; here only the value is kept, and it is bound by
            // the order of the calls.
            m_lstValues.Add(f_objValue);
        }
    }

    public sealed class OleDbCommand
    {
        private readonly string m_strCommandText;
        private readonly OleDbConnection m_objConnection;
        private readonly OleDbParameterCollection m_objParameters = new OleDbParameterCollection();

        public OleDbCommand(string f_strCommandText, OleDbConnection f_objConnection)
        {
            m_strCommandText = f_strCommandText;
            m_objConnection = f_objConnection;
        }

        public OleDbParameterCollection Parameters
        {
            get { return m_objParameters; }
        }

        public OleDbDataReader ExecuteReader()
        {
            if (m_objConnection == null || m_objConnection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");

            // PACK removes the records marked deleted; deleted rows are gone from SQLite already.
            if (Regex.IsMatch(m_strCommandText, @"^\s*pack\b", RegexOptions.IgnoreCase))
                return new OleDbDataReader(null, null);

            string strSql = ToSqlite(m_strCommandText);
            SqliteCommand objCommand = null;
            try
            {
                m_objConnection.ImportChangedTables(NamedTables(strSql));
                objCommand = new SqliteCommand(strSql, m_objConnection.m_objSqliteConnection);
                foreach (object objValue in m_objParameters.m_lstValues)
                    objCommand.Parameters.Add(new SqliteParameter { Value = objValue });

                if (Regex.IsMatch(strSql, @"^\s*select\b", RegexOptions.IgnoreCase))
                    return new OleDbDataReader(objCommand, objCommand.ExecuteReader());

                int nRecordsAffected = objCommand.ExecuteNonQuery();
                objCommand.Dispose();
                Match objCreate = Regex.Match(strSql, @"^\s*create\s+table\s+(\w+)", RegexOptions.IgnoreCase);
                if (objCreate.Success)
                    m_objConnection.WriteCreatedTable(objCreate.Groups[1].Value);
                return new OleDbDataReader(null, null) { m_nRecordsAffected = nRecordsAffected };
            }
            catch (SqliteException E)
            {
                if (objCommand != null)
                    objCommand.Dispose();
                throw OleDbException.From(E);
            }
        }

        public int ExecuteNonQuery()
        {
            using (OleDbDataReader objReader = ExecuteReader())
                return objReader.m_nRecordsAffected;
        }

        /// <summary>
        /// FoxPro SQL in SQLite's words, outside quoted text: a table may be named with its file ("Master.dbf"),
        /// LEN() is LENGTH(), a number may run into the keyword after it ("= 3and", ">= 0order by"), and
        /// "select top n ..." is "select ... limit n".
        /// </summary>
        private static string ToSqlite(string f_strSql)
        {
            string[] arrParts = f_strSql.Split('\'');
            for (int nPart = 0; nPart < arrParts.Length; nPart += 2)
            {
                arrParts[nPart] = Regex.Replace(arrParts[nPart], @"\b(\w+)\.dbf\b", "$1", RegexOptions.IgnoreCase);
                arrParts[nPart] = Regex.Replace(arrParts[nPart], @"\blen\s*\(", "length(", RegexOptions.IgnoreCase);
                arrParts[nPart] = Regex.Replace(arrParts[nPart], @"\b(\d+)(and|or|order|group)\b", "$1 $2", RegexOptions.IgnoreCase);
            }
            string strSql = string.Join("'", arrParts);

            Match objTop = Regex.Match(strSql, @"^\s*select\s+top\s+(\d+)\s", RegexOptions.IgnoreCase);
            if (objTop.Success)
                strSql = "select " + strSql.Substring(objTop.Length) + " limit " + objTop.Groups[1].Value;
            return strSql;
        }

        // The tables a statement reads or changes, outside quoted text.
        private static List<string> NamedTables(string f_strSql)
        {
            List<string> lstTables = new List<string>();
            string[] arrParts = f_strSql.Split('\'');
            for (int nPart = 0; nPart < arrParts.Length; nPart += 2)
            {
                foreach (Match objMatch in Regex.Matches(arrParts[nPart], @"\b(?:from|into|update|join)\s+(\w+)", RegexOptions.IgnoreCase))
                    lstTables.Add(objMatch.Groups[1].Value);
            }
            return lstTables;
        }
    }

    // An IDataReader, as the provider's reader is: the NSE masters' readers (057) take ExecuteQuery's answer as one.
    public sealed class OleDbDataReader : IDataReader
    {
        private SqliteCommand m_objCommand;
        private SqliteDataReader m_objReader;
        internal int m_nRecordsAffected = -1;

        // No command and reader: a statement that returns no rows.
        internal OleDbDataReader(SqliteCommand f_objCommand, SqliteDataReader f_objReader)
        {
            m_objCommand = f_objCommand;
            m_objReader = f_objReader;
        }

        internal int FieldCount
        {
            get { return m_objReader == null ? 0 : m_objReader.FieldCount; }
        }

        public bool Read()
        {
            try
            {
                return m_objReader != null && m_objReader.Read();
            }
            catch (SqliteException E)
            {
                throw OleDbException.From(E);
            }
        }

        public void Close()
        {
            if (m_objReader != null)
            {
                m_objReader.Dispose();
                m_objCommand.Dispose();
                m_objReader = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        // Column names come back lower-case, as from the provider.
        internal string GetName(int f_nOrdinal)
        {
            return m_objReader.GetName(f_nOrdinal).ToLowerInvariant();
        }

        public int GetOrdinal(string f_strName)
        {
            for (int nOrdinal = 0; nOrdinal < FieldCount; nOrdinal++)
            {
                if (string.Equals(GetName(nOrdinal), f_strName, StringComparison.OrdinalIgnoreCase))
                    return nOrdinal;
            }
            throw new IndexOutOfRangeException(f_strName);
        }

        public object GetValue(int f_nOrdinal)
        {
            return m_objReader.GetValue(f_nOrdinal) ?? DBNull.Value;
        }

        public bool IsDBNull(int f_nOrdinal)
        {
            return GetValue(f_nOrdinal) is DBNull;
        }

        // The numeric getters take any numeric field (N, F), as the provider's do; a null one throws.
        public int GetInt32(int f_nOrdinal)
        {
            return Convert.ToInt32(GetValue(f_nOrdinal), CultureInfo.InvariantCulture);
        }

        public short GetInt16(int f_nOrdinal)
        {
            return Convert.ToInt16(GetValue(f_nOrdinal), CultureInfo.InvariantCulture);
        }

        public double GetDouble(int f_nOrdinal)
        {
            return Convert.ToDouble(GetValue(f_nOrdinal), CultureInfo.InvariantCulture);
        }

        public string GetString(int f_nOrdinal)
        {
            object objValue = GetValue(f_nOrdinal);
            if (objValue is DBNull)
                throw new InvalidCastException("The field is null.");
            return Convert.ToString(objValue, CultureInfo.InvariantCulture);
        }

        // The rest of IDataReader, from the SQLite reader.
        int IDataReader.Depth { get { return 0; } }
        public bool IsClosed { get { return m_objReader == null; } }
        int IDataReader.RecordsAffected { get { return m_nRecordsAffected; } }
        DataTable IDataReader.GetSchemaTable() { return m_objReader.GetSchemaTable(); }
        /// <summary>
        /// NextResult always gives false here, so only a statement's first result can be read,
        /// unlike System.Data.OleDb, which moves on to the next result set when the provider
        /// returns one.
        /// </summary>
        bool IDataReader.NextResult() { return false; }
        int IDataRecord.FieldCount { get { return FieldCount; } }
        object IDataRecord.this[int f_nOrdinal] { get { return GetValue(f_nOrdinal); } }
        object IDataRecord.this[string f_strName] { get { return GetValue(GetOrdinal(f_strName)); } }
        string IDataRecord.GetName(int f_nOrdinal) { return GetName(f_nOrdinal); }
        string IDataRecord.GetDataTypeName(int f_nOrdinal) { return m_objReader.GetDataTypeName(f_nOrdinal); }
        Type IDataRecord.GetFieldType(int f_nOrdinal) { return m_objReader.GetFieldType(f_nOrdinal); }
        int IDataRecord.GetValues(object[] f_arrValues) { return m_objReader.GetValues(f_arrValues); }
        bool IDataRecord.GetBoolean(int f_nOrdinal) { return Convert.ToBoolean(GetValue(f_nOrdinal), CultureInfo.InvariantCulture); }
        byte IDataRecord.GetByte(int f_nOrdinal) { return Convert.ToByte(GetValue(f_nOrdinal), CultureInfo.InvariantCulture); }
        char IDataRecord.GetChar(int f_nOrdinal) { return Convert.ToChar(GetValue(f_nOrdinal), CultureInfo.InvariantCulture); }
        long IDataRecord.GetInt64(int f_nOrdinal) { return Convert.ToInt64(GetValue(f_nOrdinal), CultureInfo.InvariantCulture); }
        float IDataRecord.GetFloat(int f_nOrdinal) { return Convert.ToSingle(GetValue(f_nOrdinal), CultureInfo.InvariantCulture); }
        decimal IDataRecord.GetDecimal(int f_nOrdinal) { return Convert.ToDecimal(GetValue(f_nOrdinal), CultureInfo.InvariantCulture); }
        DateTime IDataRecord.GetDateTime(int f_nOrdinal) { return Convert.ToDateTime(GetValue(f_nOrdinal), CultureInfo.InvariantCulture); }
        Guid IDataRecord.GetGuid(int f_nOrdinal) { return m_objReader.GetGuid(f_nOrdinal); }
        long IDataRecord.GetBytes(int f_nOrdinal, long f_nOffset, byte[] f_arrBuffer, int f_nBufferOffset, int f_nLength) { return m_objReader.GetBytes(f_nOrdinal, f_nOffset, f_arrBuffer, f_nBufferOffset, f_nLength); }
        long IDataRecord.GetChars(int f_nOrdinal, long f_nOffset, char[] f_arrBuffer, int f_nBufferOffset, int f_nLength) { return m_objReader.GetChars(f_nOrdinal, f_nOffset, f_arrBuffer, f_nBufferOffset, f_nLength); }
        IDataReader IDataRecord.GetData(int f_nOrdinal) { return m_objReader.GetData(f_nOrdinal); }
    }

    public sealed class OleDbDataAdapter
    {
        private readonly OleDbCommand m_objSelectCommand;

        public OleDbDataAdapter(string f_strSelectCommandText, OleDbConnection f_objConnection)
        {
            m_objSelectCommand = new OleDbCommand(f_strSelectCommandText, f_objConnection);
        }

        public OleDbCommand SelectCommand
        {
            get { return m_objSelectCommand; }
        }

        // A statement that returns no rows (create table) adds no table.
        public int Fill(DataSet f_objDataSet)
        {
            DataTable objTable = new DataTable("Table");
            int nRows = Fill(objTable);
            // Each call here adds a new table named Table, so a DataSet that already holds a Table
            // makes the Add throw DuplicateNameException, whereas System.Data.OleDb's Fill puts
            // the rows into that existing table.
            if (objTable.Columns.Count > 0)
                f_objDataSet.Tables.Add(objTable);
            return nRows;
        }

        /// <summary>
        /// Adds the statement's columns (a repeated name gets 1, 2 ... after it) and rows. A column takes the type
        /// its values share, else object.
        /// </summary>
        public int Fill(DataTable f_objTable)
        {
            List<object[]> lstRows = new List<object[]>();
            using (OleDbDataReader objReader = m_objSelectCommand.ExecuteReader())
            {
                int nFields = objReader.FieldCount;
                while (objReader.Read())
                {
                    object[] arrValues = new object[nFields];
                    for (int nField = 0; nField < nFields; nField++)
                        arrValues[nField] = objReader.GetValue(nField);
                    lstRows.Add(arrValues);
                }
                for (int nField = 0; nField < nFields; nField++)
                {
                    Type objType = null;
                    foreach (object[] arrValues in lstRows)
                    {
                        if (!(arrValues[nField] is DBNull))
                            objType = objType == null || objType == arrValues[nField].GetType() ? arrValues[nField].GetType() : typeof(object);
                    }
                    string strName = objReader.GetName(nField);
                    // A name the table already has, for example from an earlier Fill of the same
                    // table, gets a suffix and a new column here, whereas System.Data.OleDb's Fill
                    // matches the existing column of that name and puts the values there.
                    for (int nSuffix = 1; f_objTable.Columns.Contains(strName); nSuffix++)
                        strName = objReader.GetName(nField) + nSuffix;
                    // A column with no rows, or with only null values, is typed string here;
                    // System.Data.OleDb takes each column's type from the provider's schema,
                    // whatever values the rows hold.
                    f_objTable.Columns.Add(strName, objType ?? typeof(string));
                }
            }
            foreach (object[] arrValues in lstRows)
                f_objTable.Rows.Add(arrValues);
            return lstRows.Count;
        }
    }
}
