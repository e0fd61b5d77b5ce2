/*
 * Records which sheets want minute data for each system key and marks each sheet/key pair as
 * online after its portfolio info is processed. Separately, it sends a minute-data request message
 * to one Excel window through the pump's "MyDataStream" channel. The request is sent only when
 * both Excel RTD settings are on, and any send failure is ignored.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Text;
using System.Xml.Serialization;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_TPContributors;
using System.Configuration.Install;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CCIL;
using TickerPlant_ICEX;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_DCE;
using TickerPlant_ECOIND;
using TickerPlant_USE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_NYMEX;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;
using System.Collections.Generic;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        private void ProcessCompleted(string f_strUniqueKey,
            string f_strSheetIdentifierKey)
        {
                ArrayList arrSymInfos = new ArrayList();
                int nInstrumentType = 0;
                // The namespace key comes from the unique key and groups every sheet that watches
                // symbols under that system key.
                string strNamespaceKey = ExctractSystemkeyFromExcelKeywhiledeletion(f_strUniqueKey, ref nInstrumentType);
                // A new key gets a fresh list holding this sheet. A known key gets the sheet
                // appended only if absent, so repeated calls never duplicate a sheet.
                if (!m_objDailyMinuteHashTable.ContainsKey(strNamespaceKey))
                {
                    arrSymInfos.Add(f_strSheetIdentifierKey);
                    m_objDailyMinuteHashTable.Add(strNamespaceKey, arrSymInfos);
                }
                else
                {
                    arrSymInfos = (ArrayList)m_objDailyMinuteHashTable[strNamespaceKey];
                    if (!arrSymInfos.Contains(f_strSheetIdentifierKey))
                    {
                        arrSymInfos.Add(f_strSheetIdentifierKey);
                        m_objDailyMinuteHashTable[strNamespaceKey] = arrSymInfos;
                    }
                }

                ArrayList arrSymInfosList = new ArrayList();
                arrSymInfosList.Add(f_strUniqueKey);

                // Passes a one-element list, so only this unique key's portfolio info is
                // processed.
                ProcessPortfolioInfo(arrSymInfosList, f_strUniqueKey);
                // The flag key joins the parts with '|', e.g. sheet "S1" and key "K" give
                // "MINUTE_DATA|S1|K", and the pair is marked with the value 1.
                m_objIsReqOnlineHashTable["MINUTE_DATA" + '|' + f_strSheetIdentifierKey + '|' + f_strUniqueKey] = (Int16)1;
           
        }

        private void UpdateExpiredScripExcelMinuteData(int f_nFeqValue, int f_nMaxRows,
            string f_strKeyInfo, int f_nWindowHandle)
        {            
            // Both the RTD utility and RTD export must be enabled, otherwise nothing is sent.
            if (!CUIFunctions.UseTPExcelRTDUtil)
                return;

            if (!CUIFunctions.ExportToExcelRTD)
                return;
            try
            {
                string strLogString = f_strKeyInfo;
                // The message is addressed only to the window handle supplied by the caller.
                List<IntPtr> lst = new List<IntPtr>();
                lst.Add((IntPtr)f_nWindowHandle);
                // Pipes in the key become '#' because '|' separates the fields of the outgoing
                // message.
                string strSymbolName = strLogString.Replace('|', '#');
                StringBuilder strBuilderDataString = new StringBuilder();
                strBuilderDataString.Append("0");
                strBuilderDataString.Append('@');

                strBuilderDataString.Append("MINUTE_DATA#" + f_nFeqValue + '#' + f_nMaxRows + '#' + strSymbolName + '#' +'|');
                strBuilderDataString.Append("Open=" + '|');
                // Removes only the trailing pipe. With frequency 1, 100 rows and key "A|B", the
                // text becomes "0@MINUTE_DATA#1#100#A#B#|Open=".
                strBuilderDataString.Replace("|", "", strBuilderDataString.Length - 1, 1);
                m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(strBuilderDataString), lst);
            }
            catch (Exception)
            {
            }
        }

        private void SendMinuteDataToExcel(string f_strSheetIdentifierKey, string f_strKeyInfo, DataSet f_objDataSet, short f_nOnlineFlag)
        {

        }

    }
}
