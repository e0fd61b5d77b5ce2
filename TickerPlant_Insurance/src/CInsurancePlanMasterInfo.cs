using System;
using System.Collections;
using TickerPlant_Common;
using System.Data.OleDb;
using System.Data;
using System.Text;
namespace TickerPlant_Insurance
{
    /// <summary>
    /// Loads plan codes and names from the plan master into a lookup keyed by the trimmed plan
    /// code.
    /// </summary>
    public class CInsurancePlanMasterInfo
   {
      private string  m_strQueryString = "";
      private OleDbDataReader m_objDataReader ;
      private CDataLayer m_objDataLayer = CDataLayer.DataLayer ;

      private Hashtable m_objInsurancePlanDetails = new Hashtable();
      /* <summary>
        Variable to hold the Plan Master Details
        </summary>
      */
      private Hashtable  m_objInsurancePlanMasterDetails = new Hashtable();
      /*<summary>
        Variable to hold the updated Key  Details
        </summary>
      */
      private Hashtable m_objUpdatedKeyHashTable = new Hashtable() ; 
      public int GetMaxLastUpdateTime()
       {
            int lastUpdateTime = 0;

            m_strQueryString = "select max(nLstUpdTim) as maxtime from InsurancePlanMaster";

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
        This function is for loading the Plan Master Details from the database
        </summary>
        <param name="f_strFileName">FileName</param>
        <returns>'0' on success and '-1' on error</returns>
      */

        public short InitialiseInsurancePlanMasterFileInfo (string f_strFileName)
        {
            string tpPlanCode = "";
            string planName = "";

            string nPlanKey = "" ;
            m_strQueryString = "select  * from InsurancePlanMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if(m_objDataReader != null)
            {
                 while (m_objDataReader.Read())
                 {
                     tpPlanCode = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPlanCode")).ToString().Trim();
                     planName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPlanName")).ToString().Trim();                    

                     // The trimmed code goes back through its bytes so the key is built the same
                     // way as keys made from fixed-length record buffers.
                     if ( -1 == CreateKey( Encoding.ASCII.GetBytes(tpPlanCode),ref nPlanKey) )
                     {
                         CErrorLog.WriteLog(CInsuranceConstants.INSURANCE_SCRIP_INFO_FILENAME, " InitialiseInsurerMasterInfo()",
                             " CreateKey() Failed.", (short)CLogLevel.LOG_DEBUG);
                     }

                     // When codes repeat, the first row read wins and later rows are dropped
                     // without notice; entries are never removed on reload.
                     if (false == m_objInsurancePlanMasterDetails.ContainsKey(nPlanKey))
                     {
                         m_objInsurancePlanMasterDetails.Add(nPlanKey, planName);
                     }
                 }

                m_objDataReader.Close();
                m_objDataReader.Dispose(); 

             }
            else
            {
                return (-1);
            }
            return (0);
        }
      /*<summary>
        Initialising Plan Master .This function is creating the Key
        </summary>
        <param name="f_btPlanCode">Plan Code</param>
        <returns>'0' on success and '-1' on error</returns>
      */
      public static  short CreateKey (byte[] f_btPlanCode,ref string f_strInsurancePlanMasterKey)
      {
          string  tpPlanCode  = CCommonFunctions.RemoveTrailingNullChar(f_btPlanCode);
          f_strInsurancePlanMasterKey = tpPlanCode ;
          return 0 ;
      }

        /*<summary>
        This Function is checking for the existence of keys  
        </summary>
        <param name="f_strInsurancePlanMasterKey">String value holding the key</param>
        <returns>'1' if the key exists, '0' otherwise</returns>
        */
      private short IsKeyExist ( string f_strInsurancePlanMasterKey )
      {
            if ( false == m_objInsurancePlanDetails.ContainsKey(f_strInsurancePlanMasterKey))
            {
                return 0 ;
            }
            return 1;
      }

      /*<summary>
        This function returns the Plan Master details
        </summary>
        <param name="f_objHashTablePolicyName">Hashtable for the plan master</param>
        <returns>'0' on success and '-1' if no details are loaded</returns>
      */
      public short GetInsurancePlanMasterHashTable(ref Hashtable f_objHashTablePolicyName)
      {
          // An empty table is reported as -1 and leaves the caller's reference unchanged.
          if ( m_objInsurancePlanMasterDetails.Count  > 0 )
          {
              // This hands out the live table rather than a copy, so changes made by the caller
              // are seen here.
              f_objHashTablePolicyName = m_objInsurancePlanMasterDetails ;
              return 0 ;
          }
          return -1 ;

      }
    }
}
