/*
 * Stores deals and their market-value rows as binary records in a folder of its own, and
 * implements IReadWrite the same way DBFWriter and CSVWriter do. The constructor fixes the folder
 * and creates it when absent. Every other method opens its file, works on it and closes it inside
 * a using block, so no stream is held between calls. Writing a deal first reads all stored deals
 * back through ReadDataFromFile to reject a repeated ID, and the date-filtered read builds on that
 * same full read. Records carry no field names or record lengths, so the write order in the two
 * write methods must match the read order field for field.
 */
using System;
using System.Data;
using System.IO;

namespace TickerPlant_DerivativePricer
{
    /// <summary>
    /// Binary-format implementation of IReadWrite. Keeps the same deal fields and outputs as
    /// DBFWriter, under &lt;folder&gt;\DealInfo\Binary: DealInfo.dat holds one record a deal, and
    /// &lt;DealID&gt;_DealMarketValue.dat the market-value rows of that deal. A record is its
    /// fields one after another in DealInfo.dbf's column order (strings length-prefixed).
    /// </summary>
    class BinaryWriter : IReadWrite
    {
        /// <summary>
        /// Passed as the first argument of each CErrorLog.WriteLog call in this class.
        /// </summary>
        public const string TERMINAL_FILE_NAME_BINARYWRITER = "BinaryWriter.cs";

        #region : Private Varible
        /// <summary>
        /// Folder that holds DealInfo.dat and every &lt;DealID&gt;_DealMarketValue.dat. Only the
        /// constructor sets it; afterwards it is only read.
        /// </summary>
        private String m_strPath = "";
        #endregion

        #region : Constructor
        public BinaryWriter(String f_strFolderPath)
        {
            // m_strPath is assigned before the folder is created. If creation fails, the error is
            // logged and the object is still built, so later calls fail on file access and return
            // -1.
            try
            {
                m_strPath = f_strFolderPath + @"\DealInfo\Binary";

                // CreateDirectory also builds any missing parent folders, so the DealInfo folder
                // need not exist beforehand.
                if (!Directory.Exists(m_strPath))
                {
                    Directory.CreateDirectory(m_strPath);
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BINARYWRITER, " BinaryWriter()", ex.Message, (short)51);
            }
        }
        #endregion

        /// <summary>
        /// Display name of this store; the DBF and CSV stores return "DBF File" and "CSV File".
        /// </summary>
        public String FileType()
        {
            return "Binary File";
        }

        #region : Write Data
        /// <summary>
        /// Appends one deal to DealInfo.dat. As in DBFWriter, a deal whose ID is already stored is
        /// not written again, the message tells the two apart, and a null deal writes nothing.
        /// </summary>
        public short WriteDataToFile(CDealInfo f_objDealInfo, ref String f_strMessage)
        {
            try
            {
                if (f_objDealInfo != null)
                {
                    CDealInfo[] l_arrDealInfo = null;
                    // A failed read returns -1 before anything is written, so a store that cannot
                    // be read is never appended to.
                    if (ReadDataFromFile(ref l_arrDealInfo) != 0)
                    {
                        return -1;
                    }

                    // The ID is compared after null becomes empty, which is also how it is stored
                    // below, so a null ID collides with a stored empty one. Example: with stored
                    // IDs A1 and B2, a new deal A1 gets the duplicate message and nothing is
                    // written.
                    if (l_arrDealInfo != null && Array.Exists(l_arrDealInfo, l_objDeal => l_objDeal.DealID == (f_objDealInfo.DealID ?? String.Empty)))
                    {
                        f_strMessage = "Deal ID " + f_objDealInfo.DealID + " already exits in File";
                    }
                    else
                    {
                        // FileMode.Append creates DealInfo.dat when it is missing and starts
                        // writing at its end. The fully qualified name is needed because, inside
                        // this namespace, a bare BinaryWriter resolves to this class.
                        using (System.IO.BinaryWriter l_objWriter = new System.IO.BinaryWriter(new FileStream(m_strPath + @"\DealInfo.dat", FileMode.Append, FileAccess.Write)))
                        {
                            // Strings go out as a 7-bit encoded length prefix followed by UTF-8
                            // bytes, ints as 4 bytes and doubles as 8 bytes. Null strings become
                            // empty because BinaryWriter.Write(string) rejects null.
                            l_objWriter.Write(f_objDealInfo.DealID ?? String.Empty);
                            // RefDate, IssueDate and MaturityDate are ints, so they use the
                            // Write(int) overload and are read back with ReadInt32. Changing a
                            // property's type changes the record layout and breaks reading of
                            // existing files.
                            l_objWriter.Write(f_objDealInfo.RefDate);
                            l_objWriter.Write(f_objDealInfo.PayingCurrency ?? String.Empty);
                            l_objWriter.Write(f_objDealInfo.ReceivingCurrency ?? String.Empty);
                            l_objWriter.Write(f_objDealInfo.PayingNotionalPrincipalAmt);
                            l_objWriter.Write(f_objDealInfo.ReceivingNotionalPrincipalAmt);
                            l_objWriter.Write(f_objDealInfo.IssueDate);
                            l_objWriter.Write(f_objDealInfo.MaturityDate);
                            l_objWriter.Write(f_objDealInfo.PayingLegInterestRate);
                            l_objWriter.Write(f_objDealInfo.ReceivingLegInterestRate);
                            l_objWriter.Write(f_objDealInfo.PayingLegCouponFreq ?? String.Empty);
                            l_objWriter.Write(f_objDealInfo.ReceivingLegCouponFreq ?? String.Empty);
                            l_objWriter.Write(f_objDealInfo.PayingLegRateCode);
                            l_objWriter.Write(f_objDealInfo.ReceivingLegRateCode);
                            l_objWriter.Write(f_objDealInfo.PayingLegSpread);
                            l_objWriter.Write(f_objDealInfo.ReceivingLegSpread);
                            l_objWriter.Write(f_objDealInfo.DealPosition ?? String.Empty);
                            l_objWriter.Write(f_objDealInfo.DealType ?? String.Empty);
                            l_objWriter.Write(f_objDealInfo.MarketValue);
                            l_objWriter.Write(f_objDealInfo.sRefDate ?? String.Empty);
                            l_objWriter.Write(f_objDealInfo.sIssueDate ?? String.Empty);
                            l_objWriter.Write(f_objDealInfo.sMaturityDate ?? String.Empty);
                        }
                        // The message is set only on the saved and duplicate paths; for a null
                        // deal it keeps whatever the caller passed in.
                        f_strMessage = "File Saved Successfully";
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BINARYWRITER, " WriteDataToFile()", ex.Message, (short)51);
                return -1;
            }
        }

        /// <summary>
        /// Appends every row of the market-value table (the columns DBFWriter reads) to
        /// &lt;DealID&gt;_DealMarketValue.dat. The deal ID is part of the file name, so it passes the
        /// same character check as in DBFWriter. An empty table writes nothing and returns 0.
        /// </summary>
        public short WriteOutputToFile(CDealInfo f_objDealInfo, DataTable f_dtDealMarketValue)
        {
            try
            {
                // Refuses the ID with -1 before any file is touched. Example: D_12 passes, while
                // D-12 and D 12 are refused.
                if (!DBFWriter.IsTableNamePart(f_objDealInfo.DealID))
                {
                    return -1;
                }

                // Checking the count first keeps an empty table from creating an empty file, which
                // FileMode.Append would otherwise do.
                if (f_dtDealMarketValue.Rows.Count > 0)
                {
                    using (System.IO.BinaryWriter l_objWriter = new System.IO.BinaryWriter(new FileStream(m_strPath + "\\" + f_objDealInfo.DealID + "_DealMarketValue.dat", FileMode.Append, FileAccess.Write)))
                    {
                        // The input columns carry the pricing names (sInstrumentType,
                        // sProductionCode, dMaturityDate, iCouponFreq, bIsFixed, dblMarketValue),
                        // but fields are stored in NewMarketValueTable's order. A row missing any
                        // of these columns throws, and the method returns -1.
                        foreach (DataRow l_drRow in f_dtDealMarketValue.Rows)
                        {
                            // Text columns are stored as whatever ToString gives for the value, so
                            // a date or flag keeps the text form of the current culture.
                            l_objWriter.Write(l_drRow["dDate"].ToString());
                            l_objWriter.Write(l_drRow["sCurrency"].ToString());
                            l_objWriter.Write(l_drRow["sInstrumentType"].ToString());
                            l_objWriter.Write(l_drRow["sProductionCode"].ToString());
                            l_objWriter.Write(l_drRow["sLegType"].ToString());
                            l_objWriter.Write(l_drRow["dMaturityDate"].ToString());
                            l_objWriter.Write(Convert.ToDouble(l_drRow["nFaceValue"].ToString()));
                            l_objWriter.Write(Convert.ToDouble(l_drRow["nCoupon"].ToString()));
                            // Coupon frequency is parsed as a double and then made an int, so 4
                            // and 4.0 both store 4. Convert.ToInt32 rounds halves to even, so 2.5
                            // stores 2.
                            l_objWriter.Write(Convert.ToInt32(Convert.ToDouble(l_drRow["iCouponFreq"].ToString())));
                            l_objWriter.Write(Convert.ToDouble(l_drRow["nSpread"].ToString()));
                            l_objWriter.Write(l_drRow["bIsFixed"].ToString());
                            l_objWriter.Write(Convert.ToDouble(l_drRow["dblMarketValue"].ToString()));
                        }
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BINARYWRITER, " WriteOutputToFile()", ex.Message, (short)51);
                return -1;
            }
        }
        #endregion

        #region : Read Data
        /// <summary>
        /// Loads every deal of DealInfo.dat into a new array, in the order they were saved. With no
        /// file or no deal, the array the caller passed in is left as it was.
        /// </summary>
        public short ReadDataFromFile(ref CDealInfo[] f_arrDealInfo)
        {
            try
            {
                // The path is rebuilt on every call and nothing is cached, so each call sees the
                // file as it is on disk now.
                String l_strFilePath = m_strPath + @"\DealInfo.dat";
                if (!File.Exists(l_strFilePath))
                {
                    return 0;
                }

                System.Collections.Generic.List<CDealInfo> l_lstDealInfo = new System.Collections.Generic.List<CDealInfo>();
                using (BinaryReader l_objReader = new BinaryReader(new FileStream(l_strFilePath, FileMode.Open, FileAccess.Read)))
                {
                    // Reads whole records until the stream is exhausted. A file that ends in the
                    // middle of a record makes a Read call throw EndOfStreamException, and the
                    // method returns -1 without touching the caller's array.
                    while (l_objReader.BaseStream.Position < l_objReader.BaseStream.Length)
                    {
                        CDealInfo l_objDealInfo = new CDealInfo();
                        // Reads must follow WriteDataToFile's write order exactly. For example,
                        // reading MaturityDate before IssueDate would silently swap the two dates.
                        l_objDealInfo.DealID = l_objReader.ReadString();
                        l_objDealInfo.RefDate = l_objReader.ReadInt32();
                        l_objDealInfo.PayingCurrency = l_objReader.ReadString();
                        l_objDealInfo.ReceivingCurrency = l_objReader.ReadString();
                        l_objDealInfo.PayingNotionalPrincipalAmt = l_objReader.ReadDouble();
                        l_objDealInfo.ReceivingNotionalPrincipalAmt = l_objReader.ReadDouble();
                        l_objDealInfo.IssueDate = l_objReader.ReadInt32();
                        l_objDealInfo.MaturityDate = l_objReader.ReadInt32();
                        l_objDealInfo.PayingLegInterestRate = l_objReader.ReadDouble();
                        l_objDealInfo.ReceivingLegInterestRate = l_objReader.ReadDouble();
                        l_objDealInfo.PayingLegCouponFreq = l_objReader.ReadString();
                        l_objDealInfo.ReceivingLegCouponFreq = l_objReader.ReadString();
                        l_objDealInfo.PayingLegRateCode = l_objReader.ReadInt32();
                        l_objDealInfo.ReceivingLegRateCode = l_objReader.ReadInt32();
                        l_objDealInfo.PayingLegSpread = l_objReader.ReadDouble();
                        l_objDealInfo.ReceivingLegSpread = l_objReader.ReadDouble();
                        l_objDealInfo.DealPosition = l_objReader.ReadString();
                        l_objDealInfo.DealType = l_objReader.ReadString();
                        l_objDealInfo.MarketValue = l_objReader.ReadDouble();
                        l_objDealInfo.sRefDate = l_objReader.ReadString();
                        l_objDealInfo.sIssueDate = l_objReader.ReadString();
                        l_objDealInfo.sMaturityDate = l_objReader.ReadString();
                        l_lstDealInfo.Add(l_objDealInfo);
                    }
                }

                // The caller's array is replaced only when at least one deal was read; an empty
                // file leaves it as passed, null included.
                if (l_lstDealInfo.Count > 0)
                {
                    f_arrDealInfo = l_lstDealInfo.ToArray();
                }
                return 0;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BINARYWRITER, " ReadDataFromFile()", ex.Message, (short)51);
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
            // With no deals stored, the caller's array is untouched; with deals but no match, it
            // becomes an empty array. Example: stored RefDates 7, 9 and 7 with f_nDate 7 give a
            // two-deal array in file order.
            if (l_arrDealInfo != null)
            {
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
                // Uses the same check as WriteOutputToFile, so reads and writes agree on which IDs
                // can have a file.
                if (!DBFWriter.IsTableNamePart(sDealID))
                {
                    return -1;
                }

                String l_strFileName = m_strPath + "\\" + sDealID + "_DealMarketValue.dat";
                if (File.Exists(l_strFileName))
                {
                    // The table is filled completely before being handed back, so a read that
                    // fails partway leaves the caller's table unchanged.
                    DataTable l_dtMarketValue = NewMarketValueTable(sDealID);
                    using (BinaryReader l_objReader = new BinaryReader(new FileStream(l_strFileName, FileMode.Open, FileAccess.Read)))
                    {
                        while (l_objReader.BaseStream.Position < l_objReader.BaseStream.Length)
                        {
                            // C# evaluates arguments left to right, so the twelve reads run in
                            // written order and land in NewMarketValueTable's column order. Coupon
                            // frequency is the one Int32 field.
                            l_dtMarketValue.Rows.Add(l_objReader.ReadString(), l_objReader.ReadString(), l_objReader.ReadString(), l_objReader.ReadString(),
                                l_objReader.ReadString(), l_objReader.ReadString(), l_objReader.ReadDouble(), l_objReader.ReadDouble(),
                                l_objReader.ReadInt32(), l_objReader.ReadDouble(), l_objReader.ReadString(), l_objReader.ReadDouble());
                        }
                    }
                    f_dtMarketValue = l_dtMarketValue;
                }
                return 0;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BINARYWRITER, " ReadOutPutFromFile()", ex.Message, (short)51);
                return -1;
            }
        }

        /// <summary>
        /// An empty table with the columns of DBFWriter's &lt;DealID&gt;_DealMarketValue table, which
        /// CSVWriter reads into as well.
        /// </summary>
        internal static DataTable NewMarketValueTable(String f_strDealID)
        {
            // The table is named after the deal, for example D12 gives D12_DealMarketValue, the
            // same name DBFWriter uses for its table.
            DataTable l_dtMarketValue = new DataTable(f_strDealID + "_DealMarketValue");
            // Columns follow the order in which WriteOutputToFile writes fields, because
            // ReadOutPutFromFile adds rows by position. CSVWriter matches these columns by name
            // instead.
            foreach (String l_strColumn in new String[] { "dDate", "sCurrency", "sInstType", "sProdCode", "sLegType", "dMatuDate" })
            {
                l_dtMarketValue.Columns.Add(l_strColumn, typeof(String));
            }
            l_dtMarketValue.Columns.Add("nFaceValue", typeof(Double));
            l_dtMarketValue.Columns.Add("nCoupon", typeof(Double));
            l_dtMarketValue.Columns.Add("nCPNFreq", typeof(Int32));
            l_dtMarketValue.Columns.Add("nSpread", typeof(Double));
            l_dtMarketValue.Columns.Add("sIsFixed", typeof(String));
            l_dtMarketValue.Columns.Add("dMktValue", typeof(Double));
            return l_dtMarketValue;
        }
        #endregion
    }
}
