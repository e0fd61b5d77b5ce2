/*
 * Stores deals and market-value rows as comma-separated text. All writes go through AppendLine,
 * which adds a header line when a file is new and quotes fields that need it. All reads go through
 * ReadRecords, which splits the whole file into records, and the readers then pick each field by
 * its header name. Because of that, column order in a file does not matter, but every expected
 * name must be present. Each deal write reads the whole store first to reject a repeated ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace TickerPlant_DerivativePricer
{
    /// <summary>
    /// CSV implementation of IReadWrite. Keeps the same deal fields and outputs as DBFWriter, under
    /// &lt;folder&gt;\DealInfo\CSV: DealInfo.csv and &lt;DealID&gt;_DealMarketValue.csv, each with a
    /// header line of DBFWriter's column names and one line a deal or row. Numbers are written in
    /// the invariant culture; a field holding a comma, a quote or a line break is quoted.
    /// </summary>
    class CSVWriter : IReadWrite
    {
        /// <summary>
        /// Passed as the first argument of each CErrorLog.WriteLog call in this class.
        /// </summary>
        public const string TERMINAL_FILE_NAME_CSVWRITER = "CSVWriter.cs";

        #region : Private Varible
        private String m_strPath = "";

        /// <summary>
        /// Header names for DealInfo.csv, in the same order as the values WriteDataToFile passes to
        /// AppendLine. The reader looks fields up by these names, so renaming one here breaks
        /// reading of files already written.
        /// </summary>
        private static readonly String[] m_arrDealColumns = { "sDealID", "nRefDate", "sSaleCurr", "sPurCurr", "dSalNPAmt", "dPurNPAmt", "nIssueDate", "nMatuDate",
            "dSLIRate", "dPLIRate", "sSLCFreq", "sPLCFreq", "nPLRCode", "nRLRCode", "dPLSpread", "dRLSpread", "sDealPos", "sDealType", "dMktValue", "sRefDate", "sIssueDate", "sMatuDate" };
        #endregion

        #region : Constructor
        public CSVWriter(String f_strFolderPath)
        {
            try
            {
                // m_strPath is assigned before the folder is created. If creation fails, the error
                // is logged and later calls fail on file access with -1.
                m_strPath = f_strFolderPath + @"\DealInfo\CSV";

                if (!Directory.Exists(m_strPath))
                {
                    Directory.CreateDirectory(m_strPath);
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CSVWRITER, " CSVWriter()", ex.Message, (short)51);
            }
        }
        #endregion

        public String FileType()
        {
            return "CSV File";
        }

        #region : Write Data
        /// <summary>
        /// Appends one deal line to DealInfo.csv, writing the header first when the file is new. As
        /// in DBFWriter, a deal whose ID is already stored is not written again, the message tells
        /// the two apart, and a null deal writes nothing.
        /// </summary>
        public short WriteDataToFile(CDealInfo f_objDealInfo, ref String f_strMessage)
        {
            try
            {
                if (f_objDealInfo != null)
                {
                    CDealInfo[] l_arrDealInfo = null;
                    // Reads the whole store to check for a duplicate; a failed read stops the
                    // write with -1.
                    if (ReadDataFromFile(ref l_arrDealInfo) != 0)
                    {
                        return -1;
                    }

                    // A null ID is compared as empty, and AppendLine also writes null as an empty
                    // field, so the two count as the same ID.
                    if (l_arrDealInfo != null && Array.Exists(l_arrDealInfo, l_objDeal => l_objDeal.DealID == (f_objDealInfo.DealID ?? String.Empty)))
                    {
                        f_strMessage = "Deal ID " + f_objDealInfo.DealID + " already exits in File";
                    }
                    else
                    {
                        // Values must stay in m_arrDealColumns order because AppendLine pairs them
                        // with the header only by position. Doubles are written in round-trip form
                        // (0.1 stays 0.1) and ints in invariant form.
                        AppendLine(m_strPath + @"\DealInfo.csv", m_arrDealColumns, new object[] {
                            f_objDealInfo.DealID, f_objDealInfo.RefDate, f_objDealInfo.PayingCurrency, f_objDealInfo.ReceivingCurrency,
                            f_objDealInfo.PayingNotionalPrincipalAmt, f_objDealInfo.ReceivingNotionalPrincipalAmt, f_objDealInfo.IssueDate, f_objDealInfo.MaturityDate,
                            f_objDealInfo.PayingLegInterestRate, f_objDealInfo.ReceivingLegInterestRate, f_objDealInfo.PayingLegCouponFreq, f_objDealInfo.ReceivingLegCouponFreq,
                            f_objDealInfo.PayingLegRateCode, f_objDealInfo.ReceivingLegRateCode, f_objDealInfo.PayingLegSpread, f_objDealInfo.ReceivingLegSpread,
                            f_objDealInfo.DealPosition, f_objDealInfo.DealType, f_objDealInfo.MarketValue, f_objDealInfo.sRefDate, f_objDealInfo.sIssueDate, f_objDealInfo.sMaturityDate });
                        f_strMessage = "File Saved Successfully";
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CSVWRITER, " WriteDataToFile()", ex.Message, (short)51);
                return -1;
            }
        }

        /// <summary>
        /// Appends every row of the market-value table (the columns DBFWriter reads) to
        /// &lt;DealID&gt;_DealMarketValue.csv under DBFWriter's output column names. The deal ID is
        /// part of the file name, so it passes the same character check as in DBFWriter.
        /// </summary>
        public short WriteOutputToFile(CDealInfo f_objDealInfo, DataTable f_dtDealMarketValue)
        {
            try
            {
                // Refuses a null or empty ID, or one with characters other than letters, digits
                // and underscore, before any file name is built.
                if (!DBFWriter.IsTableNamePart(f_objDealInfo.DealID))
                {
                    return -1;
                }

                String l_strFilePath = m_strPath + "\\" + f_objDealInfo.DealID + "_DealMarketValue.csv";
                // Header names come from NewMarketValueTable so that ReadOutPutFromFile, which
                // builds the same table, finds every column by name.
                DataTable l_dtColumns = BinaryWriter.NewMarketValueTable(f_objDealInfo.DealID);
                String[] l_arrColumns = new String[l_dtColumns.Columns.Count];
                for (int l_nColumn = 0; l_nColumn < l_arrColumns.Length; l_nColumn++)
                {
                    l_arrColumns[l_nColumn] = l_dtColumns.Columns[l_nColumn].ColumnName;
                }

                // Each row is a separate AppendLine call and file append, and only the call that
                // creates the file writes the header. An empty table writes nothing, creates no
                // file and returns 0.
                foreach (DataRow l_drRow in f_dtDealMarketValue.Rows)
                {
                    // Values are converted as in BinaryWriter: source numbers are read in the
                    // current culture, coupon frequency is rounded to an int (4.0 becomes 4), and
                    // AppendLine then writes everything in invariant form.
                    AppendLine(l_strFilePath, l_arrColumns, new object[] {
                        l_drRow["dDate"].ToString(), l_drRow["sCurrency"].ToString(), l_drRow["sInstrumentType"].ToString(), l_drRow["sProductionCode"].ToString(),
                        l_drRow["sLegType"].ToString(), l_drRow["dMaturityDate"].ToString(), Convert.ToDouble(l_drRow["nFaceValue"].ToString()),
                        Convert.ToDouble(l_drRow["nCoupon"].ToString()), Convert.ToInt32(Convert.ToDouble(l_drRow["iCouponFreq"].ToString())),
                        Convert.ToDouble(l_drRow["nSpread"].ToString()), l_drRow["bIsFixed"].ToString(), Convert.ToDouble(l_drRow["dblMarketValue"].ToString()) });
                }
                return 0;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CSVWRITER, " WriteOutputToFile()", ex.Message, (short)51);
                return -1;
            }
        }
        #endregion

        #region : Read Data
        /// <summary>
        /// Loads every deal line of DealInfo.csv into a new array, in file order, reading each
        /// field by its header name. With no file or no deal, the array passed in is left as it was.
        /// </summary>
        public short ReadDataFromFile(ref CDealInfo[] f_arrDealInfo)
        {
            try
            {
                String l_strFilePath = m_strPath + @"\DealInfo.csv";
                if (!File.Exists(l_strFilePath))
                {
                    return 0;
                }

                // The first record is the header, so Count > 1 means at least one deal line. A
                // header-only file leaves the caller's array as passed.
                List<String[]> l_lstRecords = ReadRecords(l_strFilePath);
                if (l_lstRecords.Count > 1)
                {
                    List<String> l_lstHeader = new List<String>(l_lstRecords[0]);
                    CDealInfo[] l_arrDealInfo = new CDealInfo[l_lstRecords.Count - 1];
                    for (int l_nRow = 1; l_nRow < l_lstRecords.Count; l_nRow++)
                    {
                        String[] l_arrFields = l_lstRecords[l_nRow];
                        // Maps a header name to this line's field; l_arrFields is declared inside
                        // the loop, so each line gets its own. A name missing from the header
                        // gives index -1, which throws, as does a line with fewer fields than the
                        // header; either way the method returns -1.
                        Func<String, String> Field = l_strColumn => l_arrFields[l_lstHeader.IndexOf(l_strColumn)];

                        CDealInfo l_objDealInfo = new CDealInfo();
                        l_objDealInfo.DealID = Field("sDealID");
                        // Parsed with the invariant culture to match how AppendLine wrote the
                        // value. Text that does not parse, such as an empty field, throws, and the
                        // whole read returns -1.
                        l_objDealInfo.RefDate = Int32.Parse(Field("nRefDate"), CultureInfo.InvariantCulture);
                        l_objDealInfo.PayingCurrency = Field("sSaleCurr");
                        l_objDealInfo.ReceivingCurrency = Field("sPurCurr");
                        l_objDealInfo.PayingNotionalPrincipalAmt = Double.Parse(Field("dSalNPAmt"), CultureInfo.InvariantCulture);
                        l_objDealInfo.ReceivingNotionalPrincipalAmt = Double.Parse(Field("dPurNPAmt"), CultureInfo.InvariantCulture);
                        l_objDealInfo.IssueDate = Int32.Parse(Field("nIssueDate"), CultureInfo.InvariantCulture);
                        l_objDealInfo.MaturityDate = Int32.Parse(Field("nMatuDate"), CultureInfo.InvariantCulture);
                        l_objDealInfo.PayingLegInterestRate = Double.Parse(Field("dSLIRate"), CultureInfo.InvariantCulture);
                        l_objDealInfo.ReceivingLegInterestRate = Double.Parse(Field("dPLIRate"), CultureInfo.InvariantCulture);
                        l_objDealInfo.PayingLegCouponFreq = Field("sSLCFreq");
                        l_objDealInfo.ReceivingLegCouponFreq = Field("sPLCFreq");
                        l_objDealInfo.PayingLegRateCode = Int32.Parse(Field("nPLRCode"), CultureInfo.InvariantCulture);
                        l_objDealInfo.ReceivingLegRateCode = Int32.Parse(Field("nRLRCode"), CultureInfo.InvariantCulture);
                        l_objDealInfo.PayingLegSpread = Double.Parse(Field("dPLSpread"), CultureInfo.InvariantCulture);
                        l_objDealInfo.ReceivingLegSpread = Double.Parse(Field("dRLSpread"), CultureInfo.InvariantCulture);
                        l_objDealInfo.DealPosition = Field("sDealPos");
                        l_objDealInfo.DealType = Field("sDealType");
                        l_objDealInfo.MarketValue = Double.Parse(Field("dMktValue"), CultureInfo.InvariantCulture);
                        l_objDealInfo.sRefDate = Field("sRefDate");
                        l_objDealInfo.sIssueDate = Field("sIssueDate");
                        l_objDealInfo.sMaturityDate = Field("sMatuDate");
                        l_arrDealInfo[l_nRow - 1] = l_objDealInfo;
                    }
                    // The caller's array is replaced only after every line has parsed, so a
                    // failure leaves it unchanged.
                    f_arrDealInfo = l_arrDealInfo;
                }
                return 0;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CSVWRITER, " ReadDataFromFile()", ex.Message, (short)51);
                return -1;
            }
        }

        /// <summary>
        /// The deals whose reference date is f_nDate.
        /// </summary>
        public short ReadDataFromFile(ref CDealInfo[] f_arrDealInfo, int f_nDate)
        {
            // The full read fills this local, so the caller's array is not changed when the read
            // fails.
            CDealInfo[] l_arrDealInfo = null;
            if (ReadDataFromFile(ref l_arrDealInfo) != 0)
            {
                return -1;
            }
            if (l_arrDealInfo != null)
            {
                // No match yields an empty array, while an empty store leaves the caller's array
                // as passed. Example: RefDates 3, 5 and 3 with f_nDate 3 give two deals.
                f_arrDealInfo = Array.FindAll(l_arrDealInfo, l_objDeal => l_objDeal.RefDate == f_nDate);
            }
            return 0;
        }

        /// <summary>
        /// Reads the market-value rows of one deal into a table with DBFWriter's output columns.
        /// A missing file leaves the DataTable untouched and returns 0.
        /// </summary>
        public short ReadOutPutFromFile(string sDealID, ref DataTable f_dtMarketValue)
        {
            try
            {
                if (!DBFWriter.IsTableNamePart(sDealID))
                {
                    return -1;
                }

                String l_strFileName = m_strPath + "\\" + sDealID + "_DealMarketValue.csv";
                if (File.Exists(l_strFileName))
                {
                    DataTable l_dtMarketValue = BinaryWriter.NewMarketValueTable(sDealID);
                    // An empty file yields no records, so reading the header at index 0 throws and
                    // the method returns -1.
                    List<String[]> l_lstRecords = ReadRecords(l_strFileName);
                    List<String> l_lstHeader = new List<String>(l_lstRecords[0]);
                    for (int l_nRow = 1; l_nRow < l_lstRecords.Count; l_nRow++)
                    {
                        DataRow l_drRow = l_dtMarketValue.NewRow();
                        // Each column is found by name in the header and converted to its column
                        // type in the invariant culture, for example the text 4 becomes Int32 4
                        // for nCPNFreq. A column name absent from the header gives index -1 and
                        // throws.
                        foreach (DataColumn l_objColumn in l_dtMarketValue.Columns)
                        {
                            l_drRow[l_objColumn] = Convert.ChangeType(l_lstRecords[l_nRow][l_lstHeader.IndexOf(l_objColumn.ColumnName)], l_objColumn.DataType, CultureInfo.InvariantCulture);
                        }
                        l_dtMarketValue.Rows.Add(l_drRow);
                    }
                    // Assigned only after all rows load, so a failure leaves the caller's table as
                    // it was.
                    f_dtMarketValue = l_dtMarketValue;
                }
                return 0;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CSVWRITER, " ReadOutPutFromFile()", ex.Message, (short)51);
                return -1;
            }
        }
        #endregion

        #region : CSV text

        /// <summary>
        /// Appends one line of values to the file, writing the header line first when the file is new.
        /// </summary>
        private static void AppendLine(String f_strFilePath, String[] f_arrHeader, object[] f_arrValues)
        {
            StringBuilder l_sbText = new StringBuilder();
            // The existence check runs before the append, so the header goes in only when this
            // call creates the file.
            if (!File.Exists(f_strFilePath))
            {
                l_sbText.Append(String.Join(",", f_arrHeader)).Append("\r\n");
            }
            for (int l_nField = 0; l_nField < f_arrValues.Length; l_nField++)
            {
                // Doubles use the round-trip R format so they parse back to the same value. Other
                // values go through invariant conversion, and null becomes an empty field.
                String l_strValue = f_arrValues[l_nField] is Double ? ((Double)f_arrValues[l_nField]).ToString("R", CultureInfo.InvariantCulture)
                                  : Convert.ToString(f_arrValues[l_nField], CultureInfo.InvariantCulture) ?? String.Empty;
                // A value holding a comma, quote, CR or LF is wrapped in quotes, with any inner
                // quotes doubled. Example: say "hi", ok becomes "say ""hi"", ok".
                if (l_strValue.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                {
                    l_strValue = "\"" + l_strValue.Replace("\"", "\"\"") + "\"";
                }
                l_sbText.Append(l_nField > 0 ? "," : "").Append(l_strValue);
            }
            // The whole text, header included, goes out in one AppendAllText call, which creates
            // the file if needed. Every line ends with CR LF.
            File.AppendAllText(f_strFilePath, l_sbText.Append("\r\n").ToString());
        }

        /// <summary>
        /// Splits the file into records of fields; a quoted field may hold commas, doubled quotes
        /// and line breaks.
        /// </summary>
        private static List<String[]> ReadRecords(String f_strFilePath)
        {
            // Reads the whole file at once. ReadAllText detects the encoding from a byte-order
            // mark and otherwise uses UTF-8, which matches AppendAllText's output.
            String l_strText = File.ReadAllText(f_strFilePath);
            List<String[]> l_lstRecords = new List<String[]>();
            List<String> l_lstFields = new List<String>();
            StringBuilder l_sbField = new StringBuilder();
            // True while inside a quoted field; commas, CR and LF are then kept as text instead of
            // ending a field or record.
            bool l_bQuoted = false;
            for (int l_nPos = 0; l_nPos < l_strText.Length; l_nPos++)
            {
                char l_chValue = l_strText[l_nPos];
                if (l_bQuoted)
                {
                    if (l_chValue != '"')
                    {
                        l_sbField.Append(l_chValue);
                    }
                    else if (l_nPos + 1 < l_strText.Length && l_strText[l_nPos + 1] == '"')
                    {
                        // Inside quotes, a doubled quote stands for one literal quote, and
                        // skipping the second keeps it from closing the field. Example: "a,""b"""
                        // reads as a,"b".
                        l_sbField.Append('"');
                        l_nPos++;
                    }
                    else
                    {
                        // A lone quote ends the quoted part; any characters after it, up to the
                        // next comma, are still added to the same field.
                        l_bQuoted = false;
                    }
                }
                else if (l_chValue == '"')
                {
                    // A quote starts quoting even in the middle of a field, so a"b,c" reads as the
                    // single field ab,c.
                    l_bQuoted = true;
                }
                else if (l_chValue == ',')
                {
                    l_lstFields.Add(l_sbField.ToString());
                    l_sbField.Length = 0;
                }
                else if (l_chValue == '\n')
                {
                    // A record ends only at LF, so the CR of a CR LF pair is dropped by the last
                    // branch, and a final line without a line break is not added. AppendLine
                    // always ends its lines with CR LF.
                    l_lstFields.Add(l_sbField.ToString());
                    l_sbField.Length = 0;
                    l_lstRecords.Add(l_lstFields.ToArray());
                    l_lstFields.Clear();
                }
                else if (l_chValue != '\r')
                {
                    // Any other character outside quotes, except CR, joins the current field as
                    // is, spaces included.
                    l_sbField.Append(l_chValue);
                }
            }
            return l_lstRecords;
        }
        #endregion
    }
}
