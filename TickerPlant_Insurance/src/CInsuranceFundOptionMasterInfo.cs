/*
 * Caches the fund option master table in memory as a Hashtable that maps each fund option code to
 * its name, and reads the table's newest nLstUpdTim value.
 * InitialiseInsuranceFundOptionMasterFileInfo queries every row through the shared CDataLayer,
 * turns each code into a key with CreateKey and stores the name.
 * GetInsuranceFundOptionMasterHashTable hands that table out, so it returns -1 until a load has
 * added at least one row. GetMaxLastUpdateTime runs its own query and touches no cached state.
 */
using System;
using System.Collections;
using TickerPlant_Common;
using System.Data.OleDb;
using System.Data;
using System.Text;

namespace TickerPlant_Insurance
{
   public class CInsuranceFundOptionMasterInfo
   {
      private string  m_strQueryString = "";

      /// <summary>
      /// Every query method reuses the query text and reader fields, and each call overwrites what
      /// the previous call left in them.
      /// </summary>
      private OleDbDataReader m_objDataReader ;
      private CDataLayer m_objDataLayer = CDataLayer.DataLayer ;
        /*<summary>
        Variable to hold the Fund Option Master Details
        </summary>
      */
       private Hashtable m_objInsuranceFundOptionMasterDetails = new Hashtable();

      /// <summary>
      /// Returns 0 both when the query yields no reader and when max() comes back NULL, as it does
      /// for an empty table, so callers cannot tell these cases apart.
      /// </summary>
      public int GetMaxLastUpdateTime()
      {
            int lastUpdateTime = 0;

            m_strQueryString = "select max(nLstUpdTim) as maxtime from InsuranceFundOptionMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if(m_objDataReader != null)
            {
                 while (m_objDataReader.Read())
                 {
                     if (false == m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                     {
                         lastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                     }
                 }

                 m_objDataReader.Close();
                 m_objDataReader.Dispose();
            }

            return lastUpdateTime;
       }
       
      /*<summary>
        Initialising Fund Option Master . This function is for loading the Details of FundOption from the database
        </summary>
        <param name="f_strFileName">Input File Name</param>
        <returns>'0' on success and '-1' on error</returns>
      */

        public short InitialiseInsuranceFundOptionMasterFileInfo (string f_strFileName)
        {
            string tpFundOptionCode = "";
            string FundOptionName = "";
            // The key variable is passed by ref to CreateKey on every row, so it holds the current
            // row's key when the ContainsKey check runs.
            string nFundOptionKey = "" ;            

            m_strQueryString = "select  * from InsuranceFundOptionMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if(m_objDataReader != null)
            {
                 while (m_objDataReader.Read())
                 {
                     // Codes and names are trimmed before use, so a padded code such as 'EQ  '
                     // produces the same key as 'EQ'.
                     tpFundOptionCode = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFundOpCod")).ToString().Trim();
                     FundOptionName =  m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFundOpNam")).ToString().Trim();                    

                     if ( -1 == CreateKey( Encoding.ASCII.GetBytes(tpFundOptionCode),ref nFundOptionKey) )
                     {
                         CErrorLog.WriteLog(CInsuranceConstants.INSURANCE_FUNDOPTION_MASTER_INFO_FILENAME, " InitialiseInsuranceFundOptionMasterFileInfo()",
                             " CreateKey() Failed.", (short)CLogLevel.LOG_DEBUG);
                     }

                     // The first row for a key wins and later rows with the same code are skipped.
                     // The Hashtable is not cleared here, so a second load keeps the old entries
                     // and only adds codes not seen before.
                     if (false == m_objInsuranceFundOptionMasterDetails.ContainsKey(nFundOptionKey))
                     {
                         m_objInsuranceFundOptionMasterDetails.Add(nFundOptionKey, FundOptionName);
                     }
                 }

                m_objDataReader.Close();
                m_objDataReader.Dispose(); 

             }
            else
            {
                // A null reader is reported as -1. A query that returns no rows still gives 0 with
                // nothing added.
                return (-1);
            }
            
            return (0);
        }    

      /*<summary>
        Initialising FundOption Master .This function is Creating the Key
        </summary>
        <param name="f_btFundOptionCode">FundOption Code</param>
        <returns>'0' on success and '-1' on error</returns>
      */
      public static  short CreateKey (byte[] f_btFundOptionCode,ref string f_strInsuranceFundOptionMasterKey)
      {
          string  tpFundOptionCode  = CCommonFunctions.RemoveTrailingNullChar(f_btFundOptionCode);
          f_strInsuranceFundOptionMasterKey = tpFundOptionCode ;

          return 0 ;
      }

      /*<summary>
        This function returns the FundOption Master details
        </summary>
        <param name="f_objHashTableInsuranceFundOptionMaster">object of hashtable</param>
        <returns>'0' on success and '-1' if no details are loaded</returns>
      */
      public short GetInsuranceFundOptionMasterHashTable(ref Hashtable f_objHashTableInsuranceFundOptionMaster)
      {
          if ( m_objInsuranceFundOptionMasterDetails.Count  > 0 )
          {
              // The caller receives this same Hashtable object, not a copy, so any change the
              // caller makes also changes this cache.
              f_objHashTableInsuranceFundOptionMaster = m_objInsuranceFundOptionMasterDetails ;
              return 0 ;
          }
          return -1 ;

      }
   }
}
