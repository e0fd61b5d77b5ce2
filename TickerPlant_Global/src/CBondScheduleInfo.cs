/*
 * Keeps a local BondScheduleInfo table in step with a file of fixed-size bond schedule records,
 * and reads schedules back for one TPNT code. UpdateBondScheduleFileInfo parses each record and
 * deletes the row matching its TPNT code, schedule type and date. It then inserts the record and
 * tracks the file's lowest and highest update times in two fields, which GetTempMinLastUpdateTime
 * and GetTempMaxLastUpdateTime later return. GetMaxLastUpdateTime asks the table for its newest
 * update time. GetBondScheduleInfo fills a DataSet, adding a seconds offset derived from each
 * schedule date. All queries go through the data layer taken from CDataLayer.DataLayer and reuse
 * the query string and reader fields of the instance.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using System.IO;
using System.Data;
namespace TickerPlant_Global
{
    public class CBondScheduleInfo
    {

        public const string TERMINAL_FILE_NAME_BOND_SCHEDULE_INFO = "BondScheduleInfo.cs";
        CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        string m_strQueryString = "";
        OleDbDataReader m_objDataReader;
        /// <summary>
        /// Together with the minimum below, this holds the LastUpdateTime range seen by the last
        /// UpdateBondScheduleFileInfo call; both are 0 before any call and are reset at the start
        /// of each one.
        /// </summary>
        int m_nMaxTempLastUpdatetime;
        int m_nMinTempLastUpdatetime;

        public CBondScheduleInfo()
        {
        }
        /// <summary>
        /// Returns 0 when the reader is null or the table is empty, because a NULL max is skipped
        /// by the IsDBNull check.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            int nMaxLastUpdateTime = 0;
            m_strQueryString = "select max(Nlstupdtim) as maxtime from BondScheduleInfo";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    int nOrdinal = m_objDataReader.GetOrdinal("maxtime");
                    if (!m_objDataReader.IsDBNull(nOrdinal))
                        nMaxLastUpdateTime = m_objDataReader.GetInt32(nOrdinal);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMaxLastUpdateTime;
        }

        public int GetTempMaxLastUpdateTime()
        {
            return m_nMaxTempLastUpdatetime;
        }

        public int GetTempMinLastUpdateTime()
        {
            return m_nMinTempLastUpdatetime;
        }

        /// <summary>
        /// Returns 0 whenever it finishes; a failing query or file error surfaces only as an
        /// exception.
        /// </summary>
        public Int16 UpdateBondScheduleFileInfo(String f_strFileName)
        {
            m_nMaxTempLastUpdatetime = 0;
            m_nMinTempLastUpdatetime = 0;
            m_strQueryString = "";
            string strPath;
            string strFullPath;
            FileStream objFileStream;
            Object objTerminalBondScheduleInfo;
            tagTerminalBondScheduleInfo objTagTerminalBondScheduleInfo;

            // The relative path resolves against the current working directory and is created if
            // missing.
            strPath = (string)(@"MarketViewTerminalMasters");

            if (strPath != null && !Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }

            // The trailing backslash lets the file name be appended directly.
            if (!strPath.EndsWith(@"\"))
            {
                strPath += @"\";
            }

            strFullPath = (string)(strPath + f_strFileName);

            // A missing file is created empty, so the read loop runs zero times and the temp range
            // stays 0/0.
            if (!File.Exists(strFullPath))
            {
                objFileStream = new FileStream(strFullPath, FileMode.CreateNew);
                objFileStream.Close();
            }

            objFileStream = new FileStream(strFullPath,
                                           FileMode.Open,
                                           FileAccess.Read);



            byte[] Buffer = new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagTerminalBondScheduleInfo))];
            // Any read of at least one byte is parsed; on a partial final read the rest of the
            // buffer still holds the previous record's bytes.
            while (objFileStream.Read(Buffer, 0, Buffer.Length) > 0)
            {
                objTagTerminalBondScheduleInfo = new tagTerminalBondScheduleInfo();

                IntPtr p = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(objTagTerminalBondScheduleInfo));

                System.Runtime.InteropServices.Marshal.Copy(Buffer, 0, p, Marshal.SizeOf(objTagTerminalBondScheduleInfo));

                objTerminalBondScheduleInfo = System.Runtime.InteropServices.Marshal.PtrToStructure(p, objTagTerminalBondScheduleInfo.GetType());

                objTagTerminalBondScheduleInfo = (tagTerminalBondScheduleInfo)objTerminalBondScheduleInfo;

                // A minimum of 0 counts as unset. For record times 0, 500, 300: the minimum is
                // seeded to 0, then re-seeded to 500 on the second record, then lowered to 300;
                // the maximum ends at 500.
                if (m_nMinTempLastUpdatetime == 0)
                    m_nMinTempLastUpdatetime = objTagTerminalBondScheduleInfo.LastUpdateTime;
                if (objTagTerminalBondScheduleInfo.LastUpdateTime > m_nMaxTempLastUpdatetime)
                    m_nMaxTempLastUpdatetime = objTagTerminalBondScheduleInfo.LastUpdateTime;
                if (objTagTerminalBondScheduleInfo.LastUpdateTime < m_nMinTempLastUpdatetime)
                    m_nMinTempLastUpdatetime = objTagTerminalBondScheduleInfo.LastUpdateTime;
                
                // The unmanaged copy is released here, before the queries, since only the managed
                // struct is used afterwards.
                System.Runtime.InteropServices.Marshal.DestroyStructure(p, objTagTerminalBondScheduleInfo.GetType());
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(p);
                
                // Delete-then-insert replaces the row keyed by TPNT code, schedule type and
                // schedule date; the delete runs whether or not such a row exists, and ISIN is not
                // part of the key.
                m_strQueryString = "delete from  BondScheduleInfo where nTPNTCode = " + (objTagTerminalBondScheduleInfo.TPNTCode) +
                                   " AND sSchdulTyp = '" + (CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagTerminalBondScheduleInfo.ScheduleType)) +
                                   "' AND DtSchdulDt = '" + (CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(Convert.ToString(objTagTerminalBondScheduleInfo.ScheduleDate))) +
                                   "'";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                
                // Values are positional, so their order must match the table's column order; text
                // fields pass through RemoveTrailingNullCharAndHandleSingleQoute before being
                // quoted.
                m_strQueryString = "insert into BondScheduleInfo  values(" + objTagTerminalBondScheduleInfo.TPNTCode +
                                   ",'" + (CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagTerminalBondScheduleInfo.ISIN)) +
                                   "','" + (CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagTerminalBondScheduleInfo.ScheduleType)) +
                                   "','" + (CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(Convert.ToString(objTagTerminalBondScheduleInfo.ScheduleDate))) +
                                   "'," + (objTagTerminalBondScheduleInfo.ScheduleRate) +
                                   "," + (objTagTerminalBondScheduleInfo.Balance) +
                                   "," + (objTagTerminalBondScheduleInfo.LastUpdateTime) +
                                   "," + ( objTagTerminalBondScheduleInfo.UpdateFlag) +
                                   ")";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }

            objFileStream.Close();

            return 0;

        }
        /// <summary>
        /// Seconds from midnight on 1 January 1980 to the given date; for example, 2 January 1980
        /// gives 86400, and earlier dates give negative values.
        /// </summary>
        private double GetScheduleTimeStamp(DateTime f_dtScheduleDate)
        {
            double dbScheduleOffset;
            DateTime dtSettlementDate = DateTime.Parse("01/01/1980");
            dbScheduleOffset = (f_dtScheduleDate - dtSettlementDate).TotalSeconds;
            return dbScheduleOffset;
        }
       
        /// <summary>
        /// The ref argument is replaced with a new DataSet holding one table; its columns default
        /// to string, except nScheduleTimeStamp, which is typed double. If the reader is null, the
        /// table stays empty and 0 is still returned.
        /// </summary>
        public Int16 GetBondScheduleInfo(Int32 f_nTPNTCode, ref DataSet f_objScheduleInfoDataSet)
        {
            f_objScheduleInfoDataSet = new DataSet();
            DataTable objDataTable = new DataTable();
            objDataTable.Columns.Add("nTPNTCode");
            objDataTable.Columns.Add("sISIN");
            objDataTable.Columns.Add("sScheduleType");
            objDataTable.Columns.Add("dtScheduleDate");
            objDataTable.Columns.Add("nScheduleTimeStamp", System.Type.GetType("System.Double"));
            objDataTable.Columns.Add("nScheduleRate");
            objDataTable.Columns.Add("nBalance");
            objDataTable.Columns.Add("nLastUpdateTime");
            objDataTable.Columns.Add("nUpdateFlag");
            // Clone copies only the schema, so the DataSet's table is a separate, empty copy of
            // objDataTable.
            f_objScheduleInfoDataSet.Tables.Add(objDataTable.Clone());

            m_strQueryString = "select * from BondScheduleInfo where nTPNTCode =" + f_nTPNTCode;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                
                while (m_objDataReader.Read())
                {
                    DataRow objCurrentRow = f_objScheduleInfoDataSet.Tables[0].NewRow();
                    objCurrentRow["nTPNTCode"] = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPNTCode"));
                    objCurrentRow["sISIN"] = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim(); 
                    objCurrentRow["sScheduleType"] = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSchdulTyp")).ToString().Trim(); 
                    objCurrentRow["dtScheduleDate"] = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("dtSchdulDt")).ToString().Trim(); 
                    // The date text is parsed again through ConvertToDateTime so that rows whose
                    // format the default parse rejects still get a timestamp.
                    objCurrentRow["nScheduleTimeStamp"] = GetScheduleTimeStamp(ConvertToDateTime(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("dtSchdulDt")).ToString())); 
                    objCurrentRow["nScheduleRate"] = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nSchedlRt"));
                    objCurrentRow["nBalance"] = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nBalance"));
                    objCurrentRow["nLastUpdateTime"] = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    f_objScheduleInfoDataSet.Tables[0].Rows.Add(objCurrentRow);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Tries the current-culture parse first. On failure, it swaps the first two dash-separated
        /// parts and keeps only the first four characters of the third, so "25-12-2020 10:00"
        /// becomes "12-25-2020" and the time is dropped. Input with fewer than three parts throws
        /// from inside the catch.
        /// </summary>
        private DateTime ConvertToDateTime(string f_strDateTime)
        {
            try
            {
                 return  Convert.ToDateTime(f_strDateTime);

            }
            catch (Exception)
            {
                string s = f_strDateTime;
                string dateFormated;
                string[] splitArray;
                char[] split = new char[] { '-' };
                splitArray = s.Split(split);
                dateFormated = splitArray[1] + "-" + splitArray[0] + "-" + splitArray[2].Substring(0, 4);
                return Convert.ToDateTime(dateFormated);
            }

        }
    }
}
