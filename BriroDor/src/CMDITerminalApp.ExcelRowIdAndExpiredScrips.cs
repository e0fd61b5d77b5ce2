/*
 * Builds contract-type-prefixed Excel row ids and sends expired-scrip notices to the Excel RTD
 * clients registered under a key's system key. m_objExcelRequestCollection links each system key
 * to its client handles, and m_objMasterPumpForExcel's "MyDataStream" channel carries the message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using SelveLor;
using NorviNor;
using System.Resources;
namespace BriroDor
{
    /// <summary>
    /// Main application class
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region TPExcelRTDUtil functionalty

        /// <summary>
        /// Maps a system key to a List&lt;IntPtr&gt; of client handles, as the cast when reading it
        /// shows.
        /// </summary>
        private Hashtable m_objExcelRequestCollection = null;

        private void GenerateExcelRowId_New(int f_nContractType, ref string f_strExcelRowId)
        {
            string strExcelRowId = "";

            if (f_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.Native))
            {
                strExcelRowId = System.Convert.ToString(System.Convert.ToInt32(CCommonConstants.ContractType.Native)) + "@@";
            }
            else if (f_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.SpreadTPType))
            {
                strExcelRowId = System.Convert.ToString(System.Convert.ToInt32(CCommonConstants.ContractType.SpreadTPType)) + "@@";
            }
            else if (f_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.SpreadReuterType))
            {
                strExcelRowId = System.Convert.ToString(System.Convert.ToInt32(CCommonConstants.ContractType.SpreadReuterType)) + "@@";
            }
            f_strExcelRowId = strExcelRowId + f_strExcelRowId;
        }


        private void UpdateExpiredScripExcelData(string f_strKeyInfo)
        {
            // Both Excel RTD flags must be on, or nothing is sent.
            if (CUIFunctions.UseTPExcelRTDUtil == false)
                return;
            if (!CUIFunctions.ExportToExcelRTD)
                return;
            try
            {
                string strKeyInfo = f_strKeyInfo;

                string SystemKey = "";

                int iIndicesToRemove = 0;

                // iIndicesToRemove is filled by reference but not read afterwards.
                SystemKey = ExctractSystemkeyFromExcelKeywhiledeletion(strKeyInfo, ref iIndicesToRemove);
                if (m_objExcelRequestCollection.Contains(SystemKey))
                {
                    List<IntPtr> Clientnames = ((List<IntPtr>)m_objExcelRequestCollection[SystemKey]);
                    // The key's '|' separators become '#'; for example "A|B" becomes "A#B".
                    string strKey = strKeyInfo.Replace('|', '#');

                    StringBuilder strText = new StringBuilder();
                    strText.Append('0');
                    strText.Append("@");
                    // The trailing '|' is removed on the next line, so key "A|B" yields
                    // "0@A#B#S#Exch.=".
                    strText.Append(strKey + "#S#Exch.=" + '|');
                    strText.Replace("|", "", strText.Length - 1, 1);

                    // Only the handles registered under this system key receive the message.
                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(strText), Clientnames);
                }

            }
            catch (Exception )
            {

            }
        }
        #endregion
    }
}
