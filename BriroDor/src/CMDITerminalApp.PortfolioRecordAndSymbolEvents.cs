/*
 * Handles the portfolio form's events for price alerts and symbol lookup. When the set of
 * subscribed records changes, the record handler compares the new set with a clone of the previous
 * one and works out which alert entries to drop. It then deletes them from the database or removes
 * them from the in-memory tables, depending on whether alerts are shown and whether the call is an
 * integrity check. The write handler saves the alert table and reloads it. The integrity handler
 * checks the alert profile against the subscription limit and reports a failure through its ref
 * flag. The symbol and instrument-type handlers fill caller-supplied ref arguments from the
 * matching segment's data store, choosing the store first by segment ID and then by instrument
 * type.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Security.Principal;
using System.Data.OleDb;
using System.Runtime.InteropServices;

using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_CCIL;
using TickerPlant_Global;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using NorviNor;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using SelveLor;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Events

        /// <summary>
        /// Triggers when the record cutoff process takes place
        /// </summary>
        /// <param name="f_objHashRecords">List of current records</param>
        private void m_objfrmPortfolio_m_eventProcessRecordData(Hashtable f_objHashRecords, bool f_bIsIntegrityCheck)
        {

            // Snapshot of the previous record set, used to detect records whose flag has just
            // turned false.
            Hashtable l_objClonedHashAlertRecords;

            // Cloning before the reassignment below keeps the old state; without it, old and new
            // would be the same table and no transition could be seen.
            l_objClonedHashAlertRecords = (Hashtable)m_objHashAlertRecords.Clone();
            // The incoming table is cloned, so later changes the caller makes to its own table do
            // not change the stored record set.
            m_objHashAlertRecords = (Hashtable)f_objHashRecords.Clone();

            // The delete list is rebuilt from scratch on every call.
            m_objArrayListAlertDeleteKeys.Clear();

            // An empty record set means nothing is subscribed any more, so every alert goes.
            if (f_objHashRecords.Count == 0)
            {
                //delete all existing alerts from database

                if (m_bShowAlerts)
                {
                    // Keys are copied into a separate list so ProcessAlertDelete receives a plain
                    // list, not the live key collection of m_objAlertInfoHashTable.
                    ArrayList l_objArrayList = new ArrayList();

                    // Clear all entries in portfolio table...
                    foreach (string l_objKeyIter in m_objAlertInfoHashTable.Keys)
                        l_objArrayList.Add(l_objKeyIter);

                    // ProcessAlertDelete signals failure by returning -1.
                    if (-1 == ProcessAlertDelete(l_objArrayList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        " m_objfrmPortfolio_m_eventProcessRecordData()",
                                        " ProcessAlertDelete() Failed.",
                                        TRACE_LEVEL.LEVEL1);
                        // On failure the broadcast keys and the alert data are left untouched.
                        // m_objHashAlertRecords has already been replaced by the empty set at this
                        // point.
                        return;
                    }
                    //while deleting the alerts from database,delete all the alerts from hashtable also.
                    m_objHashAlertBCastKeys.Clear();
                }

                // The in-memory alert data is cleared whether or not alerts are shown.
                m_objHashTableAlertData.Clear();
            }
            else
            {
                if (m_bShowAlerts)
                {
                    // The loops walk a clone, so the live alert table may change during the pass
                    // without breaking enumeration.
                    Hashtable l_objClonedHashTableAlertData = (Hashtable)m_objHashTableAlertData.Clone();
                    // During an integrity check the keys are only collected into
                    // m_objArrayListAlertDeleteKeys; nothing is deleted and no broadcast key is
                    // removed here.
                    if (f_bIsIntegrityCheck)
                    {

                        // The Contains check before each Add keeps the list free of duplicates.
                        // This matters when several alert entries share one m_strKey.
                        foreach (CAlertData lAlertDataIter in l_objClonedHashTableAlertData.Values)
                        {
                            // Values in m_objHashAlertRecords are cast to bool below, so every
                            // value stored there must be a bool or the cast throws.
                            if (m_objHashAlertRecords.Contains(lAlertDataIter.m_strKey) == false)
                            {
                                // Old data has expired/unsubscribed entirely...
                                if (m_objArrayListAlertDeleteKeys.Contains(lAlertDataIter.m_strKey) == false)
                                    m_objArrayListAlertDeleteKeys.Add(lAlertDataIter.m_strKey);
                            }
                            else if ((bool)m_objHashAlertRecords[lAlertDataIter.m_strKey] == false)
                            {
                                // A key is queued only on a transition. If it was absent before or
                                // was true and is now false, it is added; if it was already false,
                                // it is skipped. Example: old {A:true}, new {A:false} adds A; old
                                // {A:false}, new {A:false} adds nothing.
                                if (!l_objClonedHashAlertRecords.Contains(lAlertDataIter.m_strKey) ||
                                    (bool)l_objClonedHashAlertRecords[lAlertDataIter.m_strKey] == true)
                                {
                                    // Old data has expired, no longer valid...so just delete the scrip from client count..
                                    if (m_objArrayListAlertDeleteKeys.Contains(lAlertDataIter.m_strKey) == false)
                                        m_objArrayListAlertDeleteKeys.Add(lAlertDataIter.m_strKey);
                                }
                            }
                        }
                    }
                    else
                    {

                        // This branch applies the same two rules, but each queued key also has its
                        // m_strRefKey removed from the broadcast keys.
                        foreach (CAlertData lAlertDataIter in l_objClonedHashTableAlertData.Values)
                        {
                            // This first branch adds without a duplicate check, unlike the
                            // integrity-check loop above.
                            if (m_objHashAlertRecords.Contains(lAlertDataIter.m_strKey) == false)
                            {
                                // Old data has expired/unsubscribed entirely...
                                m_objArrayListAlertDeleteKeys.Add(lAlertDataIter.m_strKey);
                                //while deleting data from the database ,delete corresponding record from the hashtable also.
                                m_objHashAlertBCastKeys.Remove(lAlertDataIter.m_strRefKey);
                            }
                            else if ((bool)m_objHashAlertRecords[lAlertDataIter.m_strKey] == false)
                            {
                                // This uses the same transition test as in the integrity-check
                                // loop, so only a fresh change from true or absent to false queues
                                // the key.
                                if (!l_objClonedHashAlertRecords.Contains(lAlertDataIter.m_strKey) ||
                                    (bool)l_objClonedHashAlertRecords[lAlertDataIter.m_strKey] == true)
                                {
                                    // Old data has expired, no longer valid...so just delete the scrip from client count..
                                    if (m_objArrayListAlertDeleteKeys.Contains(lAlertDataIter.m_strKey) == false)
                                    {
                                        m_objArrayListAlertDeleteKeys.Add(lAlertDataIter.m_strKey);
                                        // while deleting data from the database ,delete corresponding record from the hashtable also.
                                        m_objHashAlertBCastKeys.Remove(lAlertDataIter.m_strRefKey);
                                    }
                                }
                            }
                        }

                        // With an empty list the method simply ends, and the alert data table is
                        // left as it is.
                        if (m_objArrayListAlertDeleteKeys.Count > 0)
                        {
                            // ProcessAlertInfoDelete also reports failure with -1. A failure is
                            // only logged, and the list is still cleared below.
                            if (-1 == ProcessAlertInfoDelete(m_objArrayListAlertDeleteKeys))
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                                " m_objfrmPortfolio_m_eventProcessRecordData()",
                                                " ProcessAlertDelete() Failed.",
                                                TRACE_LEVEL.LEVEL1);
                            // Clearing here means the keys are not carried over into the next
                            // call.
                            m_objArrayListAlertDeleteKeys.Clear();
                            return;
                        }
                    }
                }
                else
                {

                    // With alerts hidden, nothing is written to the database. Entries whose key
                    // left the record set are dropped from memory only, and the clone makes Remove
                    // legal inside the loop.
                    Hashtable l_objClonedHashTableAlertData = (Hashtable)m_objHashTableAlertData.Clone();
                    foreach (CAlertData lAlertDataIter in l_objClonedHashTableAlertData.Values)
                    {
                        // Removal uses m_strRefKey, while the membership test uses m_strKey.
                        if (m_objHashAlertRecords.Contains(lAlertDataIter.m_strKey) == false)
                        {
                            // Old data has expired/unsubscribed entirely...
                            m_objHashTableAlertData.Remove(lAlertDataIter.m_strRefKey);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Triggers when finished with the cutoff process once the tollerance value is reached. Main space to add code for writing data to DB
        /// after cutoff process
        /// </summary>
        private void m_objfrmPortfolio_m_eventWriteAlertData()
        {
            // The alert table is written before it is reloaded, so the reload sees the data just
            // saved.
            WriteAlertData(m_objHashTableAlertData);
            // LoadAlertData is called with true here, while the failure path of the integrity
            // check calls it with false.
            LoadAlertData(true);
        }

        /// <summary>
        /// Checks if all records in the message also are present in the user profile - Also signals when the record cutoff 
        /// process takes place
        /// </summary>
        private void m_objfrmPortfolio_m_eventCheckIntegrity(ref bool f_bStatus)
        {
            // With alerts off, f_bStatus keeps whatever value the caller passed in.
            if (!m_bShowAlerts) // If Alerts are not turned on - No need to check
                return;

            // CheckAlertProfileIntegrity returns -1 when the profile fails. The message below
            // treats this as the subscription limit being exceeded.
            if (-1 == CheckAlertProfileIntegrity())
            {
                // Only the failure path writes f_bStatus; success leaves the caller's value
                // unchanged.
                f_bStatus = false;
                // In-memory alert data is discarded and reloaded, and the profile records are
                // reloaded, before the user is warned.
                m_objHashTableAlertData.Clear();
                LoadAlertData(false);
                LoadAlertProfileRecords();
                // The message box is modal, so the log entry below is written only after the user
                // closes it.
                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.\n Reduce the number of scrips enabled for alerts",
                                "Ticker MVT™- Alerts",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME,
                                "m_objfrmPortfolio_m_eventWriteAlertData()",
                                "CheckAlertProfileIntegrity() Failed.",
                                TRACE_LEVEL.LEVEL1);
            }
            else
            {
                // On success only the profile records are reloaded; the alert data stays as it is.
                LoadAlertProfileRecords();
            }
        }

        /// <summary>
        /// To get the symbol for each sement. In portfolio heart beat tab when user select the 
        /// Segment,then for a particular segment You get the Symbol for the selected Segment or
        /// its all instruments.
        /// </summary>
        /// <param name="f_objLorvaDexPortFolioInfo">Has the Segment,instrument ID,Instrument Type,Product Type information.</param>
        /// <param name="f_strSymbolList">Return the Symbol for that particular Instrument.</param>
        private void m_objfrmPortfolio_m_eventGetSymbol(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo, ref System.Collections.ArrayList f_strSymbolList)
        {

            // The store is chosen by segment ID, then usually by instrument type. If either value
            // has no matching case, f_strSymbolList is left untouched. A -1 from a store ends the
            // method just as break does, because nothing follows the switch.
            switch (f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId)
            {
                // In this segment only FUTIDX fills the list, from the MCX F&O scrip data.
                case (int)m_nSegmentType.INDUS_MFIELDS: //case for MCX			 						
                    switch (f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                    {
                        case (short)CMCXDataInfo.m_enumInstrument.FUTIDX:
                            if (m_objMCXDataInfo.GetMCXFAOScripInfo(ref f_strSymbolList) == -1)
                                return;
                            break;
                    }
                    break;

                case (int)m_nSegmentType.MCX_SX_MFIELDS: //MCX SX				 						
                    switch (f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                    {
                        case (short)CMCXSXDataInfo.m_enumInstrument.FUTIDX:
                            // MCX-SX is the MCX-SE store; its CDS (currency futures) symbols as CMDITerminalApp.QueryModuleSymbolsAndReportProfiles.cs asks them.
                            if (m_objMCXSEDataInfo.GetMCXSESymbol((byte)enMCXSEMarketType.Currency_Futures, "", ref f_strSymbolList) == -1)
                                return;
                            break;
                    }
                    break;
                // Only the MIOIS forex and money product type is served for this segment.
                case (int)m_nSegmentType.TPCONTRIBUTORS_MFIELDS://case for "TP Contributors"							
                    switch (f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                    {

                        case (int)TickerPlant_TPContributors.CTPContributorsDataInfo.m_nForexMoneyProductType.MIOIS:
                            if (m_objTPContributorsDataInfo.GetTPContributorFOREXMIOISSymbol(ref f_strSymbolList) == -1)
                                return;
                            break;
                    }
                    break;



                case (int)m_nSegmentType.MONEYMARKET_MFIELDS://case for "Money Market"							
                    switch (f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                    {

                        case (int)m_enumMMInstrument.SPOT:
                            if (m_objMoneyMarketDataInfo.GetMoneyMarketSymbol(ref f_strSymbolList) == -1)
                                return;
                            break;
                    }
                    break;


                // Tullett has five instrument cases: forward, spot, government securities, money
                // market and FX options. Each has its own lookup.
                case (int)m_nSegmentType.TULLETTMARKETSFEED_MFIELDS://case for "Tullet"


                    switch (f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                    {
                        case (int)m_enumTulletInstrument.FORWARD:								
                            if (m_objTullettDataInfo.GetTulletFOREXFwdSymbol(ref f_strSymbolList) == -1)
                            return;
                        break;

                        case (int)m_enumTulletInstrument.SPOT:
                            if (m_objTullettDataInfo.GetTulletFOREXSpotSymbol(ref f_strSymbolList) == -1)
                                return;
                            break;

                        case (int)m_enumTulletInstrument.GOVTSEC:								
                            if (m_objTullettDataInfo.GetTulletBondSymbol(ref f_strSymbolList) == -1)
                            return;
                        break;

                        case (int)m_enumTulletInstrument.MM:
                            if (m_objTullettDataInfo.GetTulletMMSymbol(ref f_strSymbolList) == -1)
                                return;
                            break;

                        case (int)m_enumTulletInstrument.FXOPTIONS:
                            if (m_objTullettDataInfo.GetTulletFXOptionSymbol(ref f_strSymbolList) == -1)
                                return;
                            break;
                    }
                    break;

                // FIMMDA serves benchmark bonds and benchmark indices through separate lookups.
                case (int)m_nSegmentType.FIMMDADATA_MFIELDS://case for "FIMMDA"

                    switch (f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                    {

                        case (int)CFIMMDADataInfo.m_enumFIMMDAInstrument.BENCHMARKBOND:
                            if (m_objFIMMDADataInfo.GetFIMMDABenchmarkBondSymbol(ref f_strSymbolList) == -1)
                                return;
                            break;


                        case (int)CFIMMDADataInfo.m_enumFIMMDAInstrument.BENCHMARKINDEX:
                            if (m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexSymbol(ref f_strSymbolList) == -1)
                                return;
                            break;

                    }
                    break;

                // Global Indices ignores the instrument type; one call returns all its symbols.
                case (int)m_nSegmentType.GIDATA_MFIELDS://case for "Global Indices"							
                    if (m_objGlobalIndicesDataInfo.GetGlobalIndicesSymbol(ref f_strSymbolList) == -1)
                        return;
                    break;



                case (int)m_nSegmentType.GENERALFEED_MFIELDS://case for "General Feed"							
                    // The instrument name comes from a byte field with trailing null characters
                    // stripped, not from the numeric instrument type.
                    string l_strInstrumentType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btInstrument);
                    // A null name skips the lookup, so the list stays unchanged.
                    if (l_strInstrumentType != null)
                    {
                        if (m_objGeneralFeedDataInfo.GetGeneralFeedMoneyMarketsSymbol(l_strInstrumentType, ref f_strSymbolList) == -1)
                            return;
                    }
                    break;

                case (int)m_nSegmentType.RAESEGACE_MFIELDS: //case for ACE
                    switch (f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                    {
                        case (short)m_enumInstrument.SPOT:
                            // The instrument name is read from the portfolio form's instrument
                            // combo box text, not from the message header.
                            string l_strInstrumentName = m_objfrmPortfolio.m_ComboInstrumentType.Text;
                            if (m_objACEDataInfo.GetACEFAOScripInfo(l_strInstrumentName, ref f_strSymbolList) == -1)
                                return;
                            break;
                    }
                    break;

                case (int)m_nSegmentType.RAESEGNSEL_MFIELDS: //case for NSEL

                    switch (f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                    {
                        case (short)TickerPlant_NSEL.CNSELDataInfo.m_enumInstrument.SPOT:
                            // As with ACE, the NSEL spot lookup takes its instrument name from the
                            // form's combo box.
                            string l_strInstrumentName = m_objfrmPortfolio.m_ComboInstrumentType.Text;


                            if (m_objNSELDataInfo.GetNSELSPOTScripInfo(l_strInstrumentName, ref f_strSymbolList) == -1)
                                return;
                            break;
                    }
                    break;

            }//switch




        }//End of function

        /// <summary>
        /// Fills f_nInstrumentType from the Global Indices store, whatever the segment in the
        /// portfolio info.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetInstrumentType(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo, ref int f_nInstrumentType)
        {
            // The instrument identity arrives as a byte field, and trailing null characters are
            // stripped before the lookup.
            string l_strInstrumentIdentity = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btInstrumentIdentity);
            // A -1 result is ignored, so f_nInstrumentType holds whatever the lookup left in it.
            if (-1 == m_objGlobalIndicesDataInfo.GetGlobalIndicesInstrumentType(l_strInstrumentIdentity, ref f_nInstrumentType))
            {
            }
        }//Completed function m_objfrmPortfolio_m_eventGetInstrumentType


        #endregion
    }
}
