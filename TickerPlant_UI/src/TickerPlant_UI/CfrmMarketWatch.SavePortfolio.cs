/*
 * Saves the market watch's current symbol list and column layout as a named portfolio file, then
 * updates the window to show that name. SavePortfolio asks for a name only when none is set or the
 * current one starts with "#": it lists the portfolio files already in the folder, shows a modal
 * name dialog, and checks the result. It collects the window's keys, writes them with
 * ColumnProfile through CUIFunctions.SaveProfileData, then clears the changed flag, disables the
 * save menu item, and refreshes the title and combo box. It returns 0 on success or when the user
 * cancels, and -1 on failure. The column-reorder handler keeps the first column in place.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Collections;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using System.Security.AccessControl;

namespace TickerPlant_UI
{
    /// <summary>
    /// Class shows the Market Watch.
    /// </summary>
    public partial class CfrmMarketWatch : Form,IGeneralUIWindow
    {
        #region SaveProfile

        /// <summary>
        /// This method Saves Portfolio
        /// </summary>
 
       public short SavePortfolio()
       {
           System.Collections.ArrayList arrProfileList = new System.Collections.ArrayList();
           string[] arrString;
           string strPfNameLocal;
           string[] strPathCollection;
           string strPfName;
           if (PortfolioName == "" || PortfolioName == null || PortfolioName.StartsWith("#"))
           {
               if (Directory.Exists(m_strPortFolioFolderPath))
               {
                   // Each file's name is cut at its first dot, so "Banks.pf" or "Banks.old.pf"
                   // both give "Banks". This list is filled only on the unnamed path, so an
                   // already named portfolio is never offered the overwrite prompt below.
                   foreach (string file in Directory.GetFiles(Path.GetDirectoryName(m_strPortFolioFolderPath), Path.GetFileName(m_strPortFolioFolderPath) + "\\*"))
                   {
                       arrString = null;
                       strPfNameLocal = "";
                       strPathCollection = file.Split('\\');
                       strPfName = strPathCollection[strPathCollection.Length - 1];
                       arrString = strPfName.Split('.');
                       strPfNameLocal = arrString[0];
                       if (strPfNameLocal != "")
                       {
                           arrProfileList.Add(strPfNameLocal);
                       }
                   }
               }

               m_objFrmProfileDetails = new CFrmProfileDetails(arrProfileList, "");
               // The dialog receives the existing names. Its save event and its m_bProfileSaved
               // flag decide whether a new name is used.
               m_objFrmProfileDetails.m_eventSaveProfileName += new CFrmProfileDetails.m_objSaveProfileName(m_objFrmProfileDetails_m_eventSaveProfileName);
               m_objFrmProfileDetails.FormClosed += new FormClosedEventHandler(m_objFrmProfileDetails_FormClosed);
               m_objFrmProfileDetails.TopMost = true;
               m_objFrmProfileDetails.ShowDialog();
               m_objFrmProfileDetails.Dispose();

               // A dialog closed without saving is treated as a cancel and returns 0, not an
               // error.
               if (m_objFrmProfileDetails.m_bProfileSaved == false)
                   return 0;

               if (m_strProfileName.Length < 2)
               {
                   CTopMostMessageBox.Show("Profile Name Can Not be Less Than 2 Characters", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                   return -1;
               }
               if (m_strProfileName == "")
               {
                   CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "SavePortfolio()", "Error while Loading Portfolio.", (short)EERROR_LEVEL.DEBUG);
                   return -1;
               }
               PortfolioName = m_strProfileName;
           }

           XmlDocument Doc = new XmlDocument();
           // The file is always named folder\name.pf, matching the names listed above.
           string strPfPath = m_strPortFolioFolderPath + "\\" + PortfolioName.ToString() + ".pf";
           DialogResult res;
           short ret;

           if (Directory.Exists(m_strPortFolioFolderPath) == false)
               Directory.CreateDirectory(m_strPortFolioFolderPath);
           System.Collections.ArrayList KeyNameCollection = new System.Collections.ArrayList();
           GetKeyCollection(KeyNameCollection);
           int iIndex = -1;


           // Message codes are added into the same key list before it is written.
           InsertMsgCode(ref KeyNameCollection);


           String tempName = PortfolioName;
           foreach (string strTemp in arrProfileList)
           {

               // The match ignores case, so "banks" counts as the existing "Banks". Answering No
               // clears the name, so the next save asks again.
               if (string.Equals(tempName, strTemp, StringComparison.OrdinalIgnoreCase))
               {
                   res = CTopMostMessageBox.Show("Do You Want to Overwrite Portfolio Profile?", "PortFolio", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                   if (res != DialogResult.No)
                       break;
                   else
                   {
                       PortfolioName = "";
                       ret = 0;
                       return ret;
                   }
               }
           }
           // An empty key list writes nothing, but the saved state below is still set.
           if (KeyNameCollection.Count > 0)
           {
               if (-1 == CUIFunctions.SaveProfileData(PortfolioName, strPfPath, ColumnProfile, KeyNameCollection))
               {
                   // The name is cleared on failure, so the next save call opens the name dialog
                   // again.
                   PortfolioName = "";
                   CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "SavePortfolio()", "CUIFunctions.SaveProfileData() Failed.", (short)EERROR_LEVEL.DEBUG);
                   return -1;
               }
           }
           // These steps run only after a save, a confirmed overwrite or an empty list, so the
           // window shows the name it was saved under.
           m_bPortfolioChanged = false;
           m_ToolStripMenuItemSavePortfolio.Enabled = false;
           m_objMarketWatchAttribute.PortFolioName = PortfolioName;

           SetMarketWatchTitle(PortfolioName);
           AddInMktWatchComboBox();

           return 0;
       }

        /// <summary>
        /// The event is triggered when the column is reordered.
        /// </summary>
        private void m_ListViewControl_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {            
            // A drag that moves the first column, or drops another column into the first position,
            // is cancelled. For example, moving header 3 to display index 0 is refused.
            if (e.Header.Index == 0 || e.NewDisplayIndex == 0)
            {
                e.Cancel = true;
            }
            // The settings are flagged as changed whenever rows exist, even if the move above was
            // cancelled. An empty list never sets the flag.
            if (m_ListViewControl.Items.Count > 0)
            {
                m_objMarketWatchAttribute.ColumnSettingsChanged = true;
            }
        }
       #endregion 

    }
}
