/*
 * Loads insurer codes and names from the InsurerMaster table into a DataSet and reads the table's
 * newest nLstUpdTim value. InitialiseInsurerMasterInfo empties the cached DataSet and queries
 * every row through the shared CDataLayer. It appends one row per insurer to an
 * InsurerMasterDetail table, which it creates when it reads the first row. GetInsurerMasterDataSet
 * gives callers a copy once a table exists, so it returns -1 until a load has read a row;
 * GetMaxLastUpdateTime does not use the cache.
 */
using System;
using System.Collections;
using TickerPlant_Common;
using System.Data.OleDb;
using System.Data;
namespace TickerPlant_Insurance
{
   public class CInsurerMasterInfo
   {
      private string  m_strQueryString = "";
      private OleDbDataReader m_objDataReader ;
      private CDataLayer m_objDataLayer = CDataLayer.DataLayer ;

     private Hashtable m_objInsurerDetails = new Hashtable();

      /*<summary>
        Variable to hold the Insurer Master Details
        </summary>
      */
      private DataSet      m_objDataSetInsurerMasterDetails = new DataSet();
      /*<summary>
        Reads the latest update time of the insurer master
        </summary>
        <returns> The maximum last update time, '0' if none is found.</returns>
      */
       public int GetMaxLastUpdateTime()
       {
            // Stays 0 when the reader is null, or when max() is NULL because the table is empty.
            int lastUpdateTime = 0;

            m_strQueryString = "select max(nLstUpdTim) as maxtime from InsurerMaster";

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
      /// <summary>
      /// The key is the decimal text of the FT code, so 105 becomes "105"; the method always
      /// returns 0.
      /// </summary>
      public static short CreateKey (int f_nFTCode,ref string f_strInsurerMasterKey)
      {
          f_strInsurerMasterKey = f_nFTCode.ToString ();
          return 0 ;
      }

      /// <summary>
      /// Returns 1 if m_objInsurerDetails holds the key and 0 otherwise; it does not look at the
      /// DataSet.
      /// </summary>
      private short IsKeyExist ( string f_strInsurerMasterKey )
      {
            if ( false == m_objInsurerDetails.ContainsKey(f_strInsurerMasterKey))
            {
                return 0 ;
            }
            return 1;
      }

      public short GetInsurerMasterDataSet(ref DataSet f_objDataSetInsurerMaster)
      {
            // After a reload that read no rows the table still exists with zero rows, because
            // Clear keeps tables. The count test then passes, and an empty copy is returned with
            // 0.
            if (null != m_objDataSetInsurerMasterDetails && m_objDataSetInsurerMasterDetails.Tables.Count >0 )
            {
                // Copy duplicates both structure and rows, so the caller can change its DataSet
                // without affecting this cache.
                f_objDataSetInsurerMaster = m_objDataSetInsurerMasterDetails.Copy();
                return 0 ;
            }
            return -1;
      }

      /*<summary>
        Initialising InsurerMaster . This function is for loading the Details from the database
        </summary>
        <param name="f_strFileName">Input File Name</param>
        <returns>'0' on success and '-1' on error</returns>
      */
        public short InitialiseInsurerMasterInfo (string f_strFileName)
        {
            // DataSet.Clear removes the rows from every table but keeps the tables and their
            // columns, so a reload refills the existing InsurerMasterDetail table instead of
            // adding to the old rows.
            m_objDataSetInsurerMasterDetails.Clear();

            int companyCode = 0 ;
            string companyName = "";
            string companyKey = "";

            m_strQueryString = "select  * from InsurerMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if(m_objDataReader != null)
            {
                DataTable objDataTable;

                 while (m_objDataReader.Read())
                 {
                     companyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                     companyName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsrncNam")).ToString().Trim();

                     // companyKey is built for each row but never stored; the DataTable below does
                     // not use it.
                     if ( -1 == CreateKey(companyCode,ref companyKey) )
                     {
                         CErrorLog.WriteLog(CInsuranceConstants.INSURANCE_SCRIP_INFO_FILENAME, " InitialiseInsurerMasterInfo()",
                             " CreateKey() Failed.", (short)CLogLevel.LOG_DEBUG);
                     }
                    //Check for table availability
                    if (false == m_objDataSetInsurerMasterDetails.Tables.Contains("InsurerMasterDetail"))
                    {
                        objDataTable = new DataTable();
                        objDataTable.TableName = "InsurerMasterDetail";
                        // typed as the code it holds: the insurer windows pick their default insurer by its int FT code
                        objDataTable.Columns .Add("FTCode", typeof(int));
                        objDataTable.Columns .Add("CompanyName");        
                        m_objDataSetInsurerMasterDetails.Tables.Add(objDataTable);
                    }

                    DataTable dataTab = m_objDataSetInsurerMasterDetails.Tables["InsurerMasterDetail"];
                    // Values go in column order: the int code into FTCode and the name into
                    // CompanyName, which has no explicit type and so defaults to string. Rows with
                    // duplicate codes are each added.
                    object [] o = { companyCode, companyName };                
                    dataTab.Rows.Add(o);
                 }

                 m_objDataReader.Close();
                 m_objDataReader.Dispose();

             }
            else
            {
                // A null reader gives -1 after the DataSet has already been cleared, so a failed
                // reload leaves the cache without rows.
                return (-1);
            }
            return (0);
        }
   }
}
