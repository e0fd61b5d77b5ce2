/*
 * Event handlers and helpers for a portfolio form that pairs a search list (m_ListViewPortfolio)
 * with a create list (m_ListViewCreatePortfolio), where the user builds a named profile of scrip
 * codes and saves it under the chosen exchange. Adding goes through AddData, which reads the
 * focused list's selection, stores a CMessageContract per scrip code in m_dicCheckedOutCreateData,
 * appends a create-list row and primes the data store. RemoveData, RemoveAllData and SaveProfile
 * work on that same map, so the map and the create list must change together. Live results arrive
 * through FillLiveDataForPortfolio, which counts them in m_nOldCount, a counter that the add
 * limits read. m_PortfolioMode decides which path the add and remove buttons take. Profile file
 * work runs under m_readFileLock and then the watch control's live-data lock.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Data.Sql;
using System.Threading;
using TickerPlant_Global;

using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_ECOIND;

using TickerPlant_NSECOM;
using TickerPlant_BSECOM;


using TickerPlant_TPContributors;
using FennoRel;
using TickerPlant_GeneralFeed;
namespace TickerPlant_UI
{
    public partial class FrmCompSharePortfolio : Form, IGeneralUIWindow
    {
        #region Private Variables
        /// <summary>
        /// Set by the mouse and column-click handlers to whichever list the user last worked in.
        /// </summary>
        private CListView CurrentListview;
        private int currentListView = -1;
        private int currentItem = -1;
        private int currentSubItem = 0;
        private string sLastComboItem=string.Empty;
        private ColumnHeader SortingColumn=null;
        /// <summary>
        /// Column type chosen by the last click. It is DE_PORTFOLIO for the code, symbol, group and
        /// company columns, plus index weight in the search list. It is DEPORTFOLIOLIVEFEED after a
        /// plain click in the search list.
        /// </summary>
        private EListViewColumnEntryType m_CurrentColumn = EListViewColumnEntryType.DEFAULT;            
        /// <summary>
        /// Static slot that IsPortfolioAlreadyOpen fills with the first open instance. It is shared
        /// by every instance and reset on each check.
        /// </summary>
        private static FrmCompSharePortfolio m_Portfolio;
        private CGLobalVariables ObjGlobalVariables = null;
        /// <summary>
        /// Static lock shared by all instances. SaveProfile and m_BtnProfileRemove_Click take it
        /// before CPortfolioWatchControl.m_bGetLiveDataForPortfolioLock. Keeping that order in any
        /// new code stops two threads from holding the two locks in opposite order.
        /// </summary>
        private static Object m_readFileLock = new Object();
      
        #endregion

        #region FRMPortfolio Functions

        #region Private Functions

        private void CfrmPortfolioSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The contract carries only the MESSAGEDATA_LASTSAVEDPROFILE type. It is written
            // through the watch control's profile read/write only when an Escape key started the
            // close, because those handlers set m_CloseFrmClicked first. A click on m_BtnClose or
            // the window's close box leaves the flag false and skips the write.
            CMessageContract objReadFileData = new CMessageContract();
            objReadFileData.m_MessageType = EnumMessageData.MESSAGEDATA_LASTSAVEDPROFILE;
            if(m_CloseFrmClicked)
            ObjGlobalVariables.m_refCPortfolioWatchControl.Readwrite_ProfileReadwrite("MessageData", EnumProtocolType.PROTOCOL_RWFILE,ref objReadFileData);
            // This is set before the unsaved-changes check, so it stays true even when the user
            // answers Yes and the close is cancelled.
            CPortfolioWatchControl.FormCloseInMonitor = true;
            // A prompt appears only when the create list holds more than
            // PortfolioMsgFields.nFirstRecord rows and the form is in edit mode. Answering Yes
            // cancels this close and runs a save, so the form stays open and the user has to
            // close it again.
            if (m_ListViewCreatePortfolio.Items.Count > PortfolioMsgFields.nFirstRecord && m_PortfolioMode == EPortfolioModes.MODE_EDIT)
            {
                // The form is brought forward and restored from a minimized state so the prompt
                // appears over a visible form.
                this.Activate();
                this.WindowState = FormWindowState.Normal;
                DialogResult res = MessageBox.Show("Profile " + m_ComboProfile.Text + " is not saved." + '\n' + "Do you want to save?", "Question", MessageBoxButtons.YesNo);
                if (res == DialogResult.Yes)
                {
                    e.Cancel = true;
                    m_BtnSave.PerformClick();
                }
            }
            // The flag is cleared on every path, a cancelled close included, so a later close not
            // started by Escape does not write the profile record.
            m_CloseFrmClicked = false;
        }

        /// <summary>
        /// Puts strString into the index combo as its scope entry and runs a search for it. The
        /// combo is expected to hold one item per name of EIndexClass, with its last slot kept for
        /// the scope string.
        /// </summary>
        private void InitializeScope(string strString)
        {
            try
            {
                Scope = strString;
                m_ComboIndex.Select();
                EIndexClass enIndex = new EIndexClass();
                // Worked example with an enum of 6 names: 5 items means the scope slot is missing,
                // so the string is appended as the sixth item. 6 items means the slot exists, so
                // item 5 is overwritten. Any other count leaves the items alone, but the combo
                // text is still set below.
                if (m_ComboIndex.Items.Count == (Enum.GetNames(enIndex.GetType()).Length - 1))
                {
                    m_ComboIndex.Items.Add(strString);
                }
                else
                {
                    if (m_ComboIndex.Items.Count == Enum.GetNames(enIndex.GetType()).Length)
                    {
                        m_ComboIndex.Items[Enum.GetNames(enIndex.GetType()).Length - 1] = strString;
                    }
                }
                
                // m_bIsFormLoaded is cleared while the combo text is set, so any handler that
                // tests the flag returns early. The flag is restored before OnSearchClick starts.
                m_bIsFormLoaded = false;
                m_ComboIndex.Text = strString;
                m_bIsFormLoaded = true;
                OnSearchClick();
                
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("ButtonClick()", ex);
            }
        }

        /// <summary>
        /// Addes PortFolioData to m_dicCheckedOutCreateData and registered it for Live updates, 
        /// Called when add button is clicked in Create groupbox
        /// </summary>
        private void AddData()
        {
            try
            {

                CMessageContract objMessageContract1 = new CMessageContract();
                // count is the row total before any add. Items[count] is therefore the first row
                // this call appends, and the closing SelectedItem(count) selects it.
                int count = m_ListViewCreatePortfolio.Items.Count;
                objMessageContract1.m_led_ScripHandlingType = ELargeScripDataHandlingMode.LSDHM_COMPLETEDATAONREQUEST;
                // The cast needs the focused control to be a CListView. For any other focused
                // control it throws, and the outer catch logs the exception.
                CListView active = (CListView)this.ActiveControl;
                int nIndex = active.BaseIndex;
                int[] nIndexes = null;
                // A non-negative BaseIndex means one focused row is used. A negative one falls
                // back to all selected indices of the focused list.
                if (nIndex < 0 || nIndex > int.MaxValue)
                {
                    nIndexes = active.SelectedIndices;
                }
                else
                {
                    nIndexes = new int[] { nIndex };

                }
                // With no row chosen, the user is told and nothing in the map or list changes.
                if (nIndexes.Length == 0)
                {
                   
                    MessageBox.Show("Please select a scrip.");
                    return;
                }
                
                foreach (int i in nIndexes)
                {
                    // Entries of -1 are skipped. Adding stops once the create list holds MaxLimit
                    // rows, even if more rows are selected.
                    if (i != -1)
                    {
                        if (m_ListViewCreatePortfolio.Items.Count >= MaxLimit)
                            break;
                        // A scrip code already in the map is skipped, so this path never adds the
                        // same code twice.
                        if (m_dicCheckedOutCreateData.ContainsKey(active.Items[i].SubItems[PortfolioMsgFields.nScripMFSCode].Text) == false)
                        {
                            objMessageContract1.m_ltpForm = FormMessageType.SUBSEQUENTSTANDARDDATA;
                            // The update fields ask for the live rates, quantities, order counts,
                            // cash-in values and exchange-specific implied fields. The record
                            // fields ask only for code, symbol, group and company name, the four
                            // values the create list shows.
                            objMessageContract1.m_UpdatedRecords.SpecificFields = new int[] {
                                                                                                SFCommonMessageFields.cmfOpenRateMFile   ,
                                                                                                  SFCommonMessageFields.cmfHighRateMFile   ,
                                                                                                  SFCommonMessageFields.cmfLowRateMFile    ,
                                                                                                  SFCommonMessageFields.cmfCloseRateMFile  ,
                                                                                                  SFCommonMessageFields.cmfAverageRateMFile    ,
                                                                                                  SFCommonMessageFields.cmfBestBuyRateMFile    ,
                                                                                                  SFCommonMessageFields.cmfBestSellRateMFile   ,
                                                                                                  SFCommonMessageFields.cmfMaximumBuyRateMFile ,
                                                        SFCommonMessageFields.cmfMinimumSellRateMFile,
                                                        SFCommonMessageFields.cmfSequenceNumber,
                                                        SFCommonMessageFields.cmfNetChangeIndicator,

                                                          SFCommonMessageFields.cmfNetChangeMFile  ,
                                                          SFCommonMessageFields.cmfNetChangePerMFile   ,
                                                          SFCommonMessageFields.cmfTradingStatus   ,

                                                        ECommonMessageFields.cmfTradedQuantity  ,
                                                          ECommonMessageFields.cmfLastTradedPrice  ,
                                                          SFCommonMessageFields.cmfTotalNumberOfBuyOrders  ,
                                                          SFCommonMessageFields.cmfTotalNumberOfSellOrders ,
                                                          SFCommonMessageFields.cmfBuyQuantity  ,
                                                          SFCommonMessageFields.cmfSellQuantity   ,
                                                          SFCommonMessageFields.cmfBuyOrderVolume   ,
                                                          SFCommonMessageFields.cmfSellOrderVolume   ,

                                                          SFCommonMessageFields.cmfImpliedBuyRate ,                                                         
                                                          SFCommonMessageFields.cmfImpliedSellRate,
                                                          //BSEBM FIELDS
                                                          SFCommonMessageFields.bmfImpliedSellOrderQty,                                                        
                                                         SFCommonMessageFields.bmfImpliedBuyOrderQty,
                                                          SFCommonMessageFields.bmfImpliedSellRate,
                                                          SFCommonMessageFields.bmfImpliedBuyRate,
                                                          
                                                          //NSE FIELDS
                                                          SFCommonMessageFields.nmfImpliedSellOrderQty,                                                        
                                                         SFCommonMessageFields.nmfImpliedBuyOrderQty,
                                                          SFCommonMessageFields.nmfImpliedSellRate,
                                                          SFCommonMessageFields.nmfImpliedBuyRate,

                                                          //USE FIELDS
                                                          SFCommonMessageFields.ufImpliedSellOrderQty,                                                        
                                                         SFCommonMessageFields.ufImpliedBuyOrderQty,
                                                          SFCommonMessageFields.ufImpliedSellRate,
                                                          SFCommonMessageFields.ufImpliedBuyRate,

                                                          SFCommonMessageFields.bmfEntryCondition,
                                                   
                                          
                                                   SFCommonMessageFields.cmfSNetCashInAmount,
                                                SFCommonMessageFields.cmfSNetCashInAmount,
                                                SFCommonMessageFields.cmfSDayCashInValue  ,

                                                SFCommonMessageFields.cmfSMTDQuantity,
                                                SFCommonMessageFields.cmfSMTDCashInAmount  ,
                                                SFCommonMessageFields.cmfSMTDValue,
                                                SFCommonMessageFields.cmfSYTDQuantity,
                                                SFCommonMessageFields.cmfSYTDCashInAmount,
                                                SFCommonMessageFields.cmfSYTDValue,
                                                SFCommonMessageFields.cmfSLTDQuantity,
                                                SFCommonMessageFields.cmfSLTDCashInAmount  ,
                                                SFCommonMessageFields.cmfSLTDValue,


                                                SFCommonMessageFields.nmfTempSuspendReason,
                                                 SFCommonMessageFields.nmfMarketType,

                                                                                            SFCommonMessageFields.nmfNetTurnover,
                                                                                            SFCommonMessageFields.nmfMarketLot ,
                                                                                            SFCommonMessageFields.nmfHighPriceRange  ,
                                                                                             SFCommonMessageFields.nmfLowPriceRange   ,
                                                                                              
                                   };
                                objMessageContract1.m_RecordData.SpecificFields  = new int[] {
                                                                                                                        ECommonMessageFields.cmfScripCode,
                                                                                                                      ECommonMessageFields.cmfSymbol,
                                                                                                                        ECommonMessageFields.cmfGroup,
                                                                                                                        ECommonMessageFields.cmfCompanyName,
                                }; 
                                objMessageContract1.m_RecordData.SetMessageLength(true);
                                // The key is claimed with the contract before the contract is
                                // filled in. The code therefore counts as present in ContainsKey
                                // even if a later step exits early.
                                m_dicCheckedOutCreateData[active.Items[i].SubItems[PortfolioMsgFields.nScripMFSCode].Text] = objMessageContract1;
                                // Any claimed code moves the form into edit mode, and FormClosing
                                // then asks about saving.
                                m_PortfolioMode = EPortfolioModes.MODE_EDIT;
                                string key = active.Items[i].SubItems[PortfolioMsgFields.nScripMFSCode].Text;
                                // With m_Bhavcopyflag set, the loop ends here, after the key is
                                // claimed but before the row is built or the store is primed.
                                if (m_Bhavcopyflag == true)
                                {
                                    break;
                                }
                                objMessageContract1.m_nLayerNo = CCommonFuncs.GetInstrumentLayerFromScripCode(key);
                                objMessageContract1.m_nMarketSegmentID = m_refControl.GetExchCodefromScripCode(key, m_IexchCode);

                                // m_ltpForm was set to SUBSEQUENTSTANDARDDATA above, so every
                                // segment from IN_NSE through IN_NSX gets layer 3 in place of the
                                // layer read from the code.
                                if (objMessageContract1.m_nMarketSegmentID >= (int)IN_EXCHANGE.IN_NSE && objMessageContract1.m_nMarketSegmentID <= (int)IN_EXCHANGE.IN_NSX)
                                {
                                    if (objMessageContract1.m_ltpForm == FormMessageType.SUBSEQUENTSTANDARDDATA)
                                    {
                                        objMessageContract1.m_nLayerNo = 3;
                                    }
                                }

                                // The unique id packs segment and layer into one number: segment 5
                                // on layer 3 gives 5 + 3 * 100 = 305. Two pairs map to different
                                // ids only while segment ids stay below 100.
                                objMessageContract1.m_nUniqueId = objMessageContract1.m_nMarketSegmentID + (objMessageContract1.m_nLayerNo * 100);

                                // The quoted code is the index combo text, a space and itemNumber.
                                // For example, combo text IDX with itemNumber 4 gives "IDX 4".
                                // itemNumber only grows in CreateRegularData.
                                objMessageContract1.m_qnScripCode = m_ComboIndex.Text + " " + itemNumber;
                                objMessageContract1.m_RecordData.ItemValue(true, ECommonMessageFields.cmfScripCode, objMessageContract1.m_qnScripCode);
                                objMessageContract1.m_RecordData.SetMFSData(ECommonMessageFields.cmfScripCode, objMessageContract1.m_qnScripCode,false);
                                // The row is added with the scrip code as its Name key and the
                                // symbol as its text. RemoveCreateRowByCode can therefore find it
                                // by Name.
                                m_ListViewCreatePortfolio.Items.Add(active.Items[i].SubItems[PortfolioMsgFields.nScripMFSCode].Text, active.Items[i].SubItems[PortfolioMsgFields.nSymbolMFSCode].Text, m_ListViewCreatePortfolio.ImageIndex);
                                m_ListViewCreatePortfolio.Items[count].SubItems.Add(active.Items[i].SubItems[PortfolioMsgFields.nGroupSeriesMFSCode].Text);
                                m_ListViewCreatePortfolio.Items[count].SubItems.Add(active.Items[i].SubItems[PortfolioMsgFields.nCompanyNameMFSCode].Text);

                                // The contract is stored under the row's scrip code, the same key
                                // that RemoveData removes.
                                m_dicCheckedOutCreateData[key] = objMessageContract1;

                                //Updating Recent Viewd ScripList

                                string strMessage = string.Empty;
                                try
                                {
                                    // The record is mapped to alternate codes and the gateway's
                                    // code table is updated. The exchange feed is then synced for
                                    // the mapped code, so the store lookup that follows uses the
                                    // mapped code rather than the raw one.
                                    CAlternateCodes objAlternateCodes=m_refControl.AlternateCode_Updating_MapData(objMessageContract1.m_RecordData, 0, ref strMessage);
                                    m_refControl.m_refCPortfolioDataGateway.m_refCAlternateCodes.Update(objAlternateCodes);
                                    m_refControl.Read_ExchangeFeedSync(objAlternateCodes.m_QResultScripCode,objMessageContract1.m_RecordData);
                                    CDataEntry refDataEntry = ObjGlobalVariables.m_refControl.DataGateway.m_refCDataStore.GetDataEntry(objAlternateCodes.m_QResultScripCode);
                                    // When the store has no entry, one is taken from m_refControl.
                                    // Its raw buffer is converted to standard order so a message
                                    // can be built from it, the entry is filled from that message
                                    // and stored, and the buffer is put back into little-endian
                                    // order.
                                    if (refDataEntry == null)
                                    {
                                        refDataEntry = m_refControl[objAlternateCodes.m_QResultScripCode];
                                        CCommonFuncs.ConvertToStandardData(refDataEntry.m_RawDataBuffer);
                                       refDataEntry.UpdateDataByMessage(CMessageContractProcessor.GetNewMessageContract(refDataEntry.m_RawDataBuffer));
                                       ObjGlobalVariables.m_refControl.DataGateway.m_refCDataStore.AddEntry(refDataEntry);
                                       CCommonFuncs.ConvertToLittleEndianData(refDataEntry.m_RawDataBuffer);
                                    }

                                    //Symbol is Blank so not able to subscribe
                                    if (refDataEntry.m_RecordData.ItemValue(ECommonMessageFields.cmfSymbol) == "")
                                    {
                                        // The rest of this pass is skipped, but the row and map
                                        // entry added above stay in place.
                                        continue;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure while priming the store is logged and the loop
                                    // moves to the next index. The row already added is kept.
                                    ObjGlobalVariables.m_refCLogger.OnManageException("CfrmPortfolioSearch.AddData-" + ex.ToString());
                                }
                            }
                        }
                    }
                // After the loop, the create-list selection moves to the first row this call
                // appended, and the even-row colouring is redone.
                m_ListViewCreatePortfolio.SelectedIndices.Clear();
                m_ListViewCreatePortfolio.SelectedItem(count);
                ChangeColorforEvenRowCreate();
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("ButtonClick()", ex);
            }
        }

        /// <summary>
        /// Removes data from m_dicCheckedOutCreateData, called when remove button is clicked in Create group box
        /// </summary>
        private void RemoveData()
        {
            try
            {
                // count is the row total before any removal. At the end it only decides whether
                // another row gets selected.
                int count = m_ListViewCreatePortfolio.Items.Count;
                CMessageContract objMessageContract1 = new CMessageContract();
                objMessageContract1.m_led_ScripHandlingType = ELargeScripDataHandlingMode.LSDHM_COMPLETEDATAONREQUEST;
                // As in AddData, the indices come from the focused CListView: its BaseIndex when
                // non-negative, otherwise all selected indices. The cast throws for any other
                // focused control, and the outer catch logs it.
                CListView active = (CListView)this.ActiveControl;
                int nIndex = active.BaseIndex;
                int[] nIndexes = null;
                if (nIndex < 0 || nIndex > int.MaxValue)
                {
                    nIndexes = active.SelectedIndices;
                }
                else
                {
                    nIndexes = new int[] { nIndex };
                }
                if (nIndexes.Length == 0)
                {
                    MessageBox.Show("Please select a scrip.");
                    return;
                }
                foreach (int i in nIndexes)
                {
                    if (i != -1)
                    {
                        // Only codes present in the map are removed. A selected row whose code is
                        // not in the map stays in the list.
                        if (m_dicCheckedOutCreateData.ContainsKey(active.Items[i].SubItems[PortfolioMsgFields.nScripMFSCode].Text))
                        {
                            objMessageContract1.m_ltpForm = FormMessageType.SUBSEQUENTSTANDARDDATA;
                            objMessageContract1.m_UpdatedRecords.SpecificFields = new int[] { 
                                ECommonMessageFields.cmfTradedQuantity  ,
                                ECommonMessageFields.cmfLastTradedPrice  
                            };
                            objMessageContract1.m_RecordData.SpecificFields = new int[] { 
                                ECommonMessageFields.cmfScripCode 
                            };

                            string key = active.Items[i].SubItems[PortfolioMsgFields.nScripMFSCode].Text;
                            objMessageContract1.m_nLayerNo = CCommonFuncs.GetInstrumentLayerFromScripCode(key);
                            objMessageContract1.m_nMarketSegmentID = m_refControl.GetExchCodefromScripCode(key, m_IexchCode);

                            if (objMessageContract1.m_nMarketSegmentID >= (int)IN_EXCHANGE.IN_NSE && objMessageContract1.m_nMarketSegmentID <= (int)IN_EXCHANGE.IN_NSX)
                            {
                                if (objMessageContract1.m_ltpForm == FormMessageType.SUBSEQUENTSTANDARDDATA)
                                {
                                    objMessageContract1.m_nLayerNo = 3;
                                }
                            }

                            objMessageContract1.m_nUniqueId = objMessageContract1.m_nMarketSegmentID + (objMessageContract1.m_nLayerNo * 100);
                            // The scrip code key, the only key AddData stores, is removed here.
                            m_dicCheckedOutCreateData.Remove(active.Items[i].SubItems[PortfolioMsgFields.nScripMFSCode].Text);

                            // Any removal puts the form in edit mode, so closing will prompt for a
                            // save.
                            m_PortfolioMode = EPortfolioModes.MODE_EDIT;
                            // Removing by index shifts every row after it up by one. The indexes
                            // in nIndexes were taken before any removal. An index from the search
                            // list is not a create-list position, so that row is found by its code.
                            if (object.ReferenceEquals(active, m_ListViewCreatePortfolio))
                                m_ListViewCreatePortfolio.Items.RemoveAt(i);
                            else
                                RemoveCreateRowByCode(key);
                        }
                    }
                }
                // If the list had more than one row before removal, the row above BaseIndex is
                // selected. A list that had one row gets no new selection.
                if (count > 1)
                {
                    m_ListViewCreatePortfolio.SelectedItem(nIndex - 1);
                }
                ChangeColorforEvenRowCreate();
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("AddData()", ex);
            }
        }

        /// <summary>
        /// Removes the first create-list row whose Name or scrip-code subitem equals strCode, then
        /// stops. Rows added by AddData match by Name. The subitem test covers rows built without a
        /// Name, such as those from CreateRegularData. With no match the list is unchanged.
        /// </summary>
        private void RemoveCreateRowByCode(string strCode)
        {
            for (int n = 0; n < m_ListViewCreatePortfolio.Items.Count; n++)
            {
                if (m_ListViewCreatePortfolio.Items[n].Name == strCode || m_ListViewCreatePortfolio.Items[n].SubItems[PortfolioMsgFields.nScripMFSCode].Text == strCode)
                {
                    m_ListViewCreatePortfolio.Items.RemoveAt(n);
                    return;
                }
            }
        }

        /// <summary>
        /// Removes all the data from m_dicCheckedOutCreateData, called when remove all button is clicked in create group box
        /// </summary>
        private void RemoveAllData()
        {
            try
            {
                // The list and the map are cleared together only when rows exist; an empty list
                // leaves the map as it is. Edit mode is set either way.
                if (m_ListViewCreatePortfolio.Items.Count > 0)
                {
                    m_ListViewCreatePortfolio.Items.Clear();
                    m_dicCheckedOutCreateData.Clear();
                }
                m_PortfolioMode = EPortfolioModes.MODE_EDIT;
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("RemoveAllData()", ex);
            }
        }

        private void m_ListViewCreatePortfolio_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                CurrentListview = m_ListViewCreatePortfolio;

                ListViewCreateDuplicateItem();

                // Without Ctrl+A, the first selected item is passed to SelectedItem. After Ctrl+A
                // has set m_flagSelectAllItem, the first item of the list is passed instead. Both
                // loops stop after one item, and an empty collection passes nothing.
                if (!m_flagSelectAllItem)
                {
                    foreach (ListViewItem item in m_ListViewCreatePortfolio.SelectedItems)
                    {

                        m_ListViewCreatePortfolio.SelectedItem(item.Index);
                        break;
                    }
                }
                else
                {
                    foreach (ListViewItem item in m_ListViewCreatePortfolio.Items)
                    {
                        m_ListViewCreatePortfolio.SelectedItem(item.Index);
                        break;
                    }
                }
                
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("Listview2_MouseDown()", ex);
            }
        }
        
        private void ButtonClick()
        {
            // Adding while the create option is checked has no count check here. Otherwise the add
            // runs only while received results plus added records stay below MaxLimit. With
            // m_nOldCount 40, nCountAddedRecords 9 and MaxLimit 50, the sum 49 passes; with 41 the
            // sum 50 does not.
            if (rbFromCreate.Checked)
            {
                AddData();
            }
            else
            {
                if (m_nOldCount + nCountAddedRecords < MaxLimit)
                {
                    AddData();
                }
            }
        }

        private void CfrmPortfolioSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A only records the request in m_flagSelectAllItem. The flag is true when the
            // create list has rows, and the mouse-down handler acts on it later.
            if ((e.KeyCode == Keys.A) && (e.Control))
            {
                if (m_ListViewCreatePortfolio.Items.Count != 0)
                {
                    m_flagSelectAllItem = true;
                }
                else
                {
                    m_flagSelectAllItem = false;
                }
            }
        }

        private void m_ListViewCreatePortfolio_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                // Row colours are recomputed when a drag starts in the create list.
                ChangeColorforEvenRowCreate();
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("Listview3_ItemDrag()", ex);
            }
        }

        private void StartsSymbolValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Assigns the column type when a column of the search list is clicked
        /// </summary>
        /// <param name="e"></param>
        private void ListColumnClick(ColumnClickEventArgs e)
        {
            CListView Lview = null;
            try
            {
                // Inside lock(this), a click on the code, symbol, group, company or index-weight
                // column sets the column type to DE_PORTFOLIO. Any other column leaves
                // m_CurrentColumn as it was.
                lock (this)
                {
                    Lview = m_ListViewPortfolio;
                    if (e.Column == PortfolioMsgFields.nScripMFSCode || e.Column == PortfolioMsgFields.nSymbolMFSCode || e.Column == PortfolioMsgFields.nGroupSeriesMFSCode ||
                        e.Column == PortfolioMsgFields.nCompanyNameMFSCode || e.Column == PortfolioMsgFields.nIndexWeightMFSCode )
                    {
                        m_CurrentColumn = EListViewColumnEntryType.DE_PORTFOLIO;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("LColumnClick()", ex);
            }
            finally
            {
                Lview.m_tpMessageTable.SLock.ReleaseReaderLock();
            }
        }
        
        #region Highlighting and Regular
        private void CreateRegularData(CMessageContract raw)
        {
            try
            {
                // Builds a create-list row from a received contract. The scrip code is the row
                // text and also the key tested against the map. itemNumber goes up once per row,
                // giving AddData's quoted codes a rising suffix.
                string ScripCode = raw.m_RecordData.ItemValue(ECommonMessageFields.cmfScripCode);
                m_PortfolioMode = EPortfolioModes.MODE_EDIT;

                ListViewItem temp = m_ListViewCreatePortfolio.Items.Add(ScripCode, m_ListViewCreatePortfolio.ImageIndex);

                itemNumber++;

                // Spread instruments show the index combo text in the symbol column instead of the
                // record's own symbol.
                if (raw.m_nLayerNo == (int)ETPInstruments.INSTRUMENTLAYER_SPREADNEW)
                {
                    temp.SubItems.Insert(PortfolioMsgFields.nSymbolMFSCode, new ListViewItem.ListViewSubItem(temp, m_ComboIndex.Text));
                }
                else
                {
                    temp.SubItems.Insert(PortfolioMsgFields.nSymbolMFSCode, new ListViewItem.ListViewSubItem(temp, raw.m_RecordData.ItemValue(ECommonMessageFields.cmfSymbol)));
                }

                // Subitems go in at the PortfolioMsgFields positions, the same positions that the
                // add, remove and duplicate checks read back.
                temp.SubItems.Insert(PortfolioMsgFields.nGroupSeriesMFSCode, new ListViewItem.ListViewSubItem(temp, raw.m_RecordData.ItemValue(ECommonMessageFields.cmfGroup)));

                temp.SubItems.Insert(PortfolioMsgFields.nCompanyNameMFSCode, new ListViewItem.ListViewSubItem(temp, raw.m_RecordData.ItemValue(ECommonMessageFields.cmfCompanyName)));


                //ADD THE RECORD TO OUR Hashtable
                if (m_dicCheckedOutCreateData.ContainsKey(ScripCode) == false)
                {
                        m_dicCheckedOutCreateData[raw.m_RecordData.ItemValue(EMessageReceiveTypes.MRT_ALLDATA, ECommonMessageFields.cmfScripCode, EItemValueFlags.IVF_NONE)] = raw;
                }

                m_bDataChanged = true;
                ChangeColorforEvenRowCreate();
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("CreateRegularData()", ex);
            }
        }
        #endregion

        /// <summary>
        /// Used to update m_dicPortfolioData, called when portfolio_live event is fired
        /// </summary>
        private void FillLiveDataForPortfolio(CMessageContract ptrMessageContract)
        {
            // The lock serializes callers of this method. A hidden form drops the message without
            // counting it.
            lock (m_bFillLiveDataForPortfolioLock)
            {
                if (Visible)
                {
                    // Update number of records
                    m_nOldCount++;
                    // m_nOldCount counts received results and also feeds the add limits in
                    // ButtonClick and m_BtnAddAll_Click.
                    m_LblRecordsValue.Text = m_nOldCount.ToString();

                    // The received code is taken off the pending map of the current mode. In edit
                    // mode neither map changes.
                    if (m_PortfolioMode == EPortfolioModes.MODE_SEARCH)
                    {
                        m_dicPortfolioData.Remove(ptrMessageContract.m_qsScripCode);
                    }
                    else if (m_PortfolioMode == EPortfolioModes.MODE_CREATE)
                    {
                        m_dicCreatePortfolioData.Remove(ptrMessageContract.m_qsScripCode);
                    }

                    // Only messages whose segment equals the control's current exchange type get a
                    // row in the search list. The others are still counted.
                    if (ptrMessageContract.m_nMarketSegmentID == (int)m_refControl.m_ExchangeTypes.Name)
                    {

                        m_ListViewPortfolio.AddListViewItemFromMsg(ptrMessageContract, m_ListViewPortfolio.BaseIndex);
                    }                    
                    m_bDataChanged = true;
                }
            }
        }

        #endregion

        #region Public Methods
        #endregion

        #region FrmPortfolio Event Handlers

        private void Portfolio_Load(object sender, EventArgs e)
        {
            try
            {
                this.CenterToParent();
                CCommonFuncs.SetFormIcon(this);
                IntialiseControls();
                LoadData();
                // After LoadData fills the search list, a map from index to item is built from its
                // rows and handed to the list. Every row must be a CListViewItem, or the cast
                // throws and the remaining load steps are skipped.
                Dictionary<int, TickerPlant_UI.CListView.CListViewItem> dicTemp = new Dictionary<int, TickerPlant_UI.CListView.CListViewItem>();
                ListViewItem ptrItem;
                for (int nIndex = 0; nIndex < m_ListViewPortfolio.Items.Count; nIndex++)
                {
                    ptrItem = m_ListViewPortfolio.Items[nIndex];
                    dicTemp.Add(nIndex, (TickerPlant_UI.CListView.CListViewItem)ptrItem);
                }
                m_ListViewPortfolio.m_dictListViewItem = dicTemp;
                CreatePortfolioData();
                // CanClose is set false and the main form's connect buttons are disabled while
                // this form is open. FormClosed enables them again.
                CanClose = false;
                ((TAPComContainer)ObjGlobalVariables.m_refComFunc.m_refMainForm).DisableConnectButtons();
                // Any change of the gateway's active layer closes this form through
                // DataGateway_ActiveLayerChanged.
                m_refControl.DataGateway.ActiveLayerChanged += DataGateway_ActiveLayerChanged;
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("Portfolio_Load()", ex);
            }
        }

        void DataGateway_ActiveLayerChanged(object sender, EventArgs e)
        {
            // This closes the form through the normal path, so FormClosing and FormClosed run as
            // they do for a user close.
            this.Close();
        }

        private void CfrmPortfolioSearch_Activated(object sender,EventArgs e)
        {
            // A reload happens at most once for each setting of _bReloadIfModified, and only when
            // the search list has rows and data has changed. Each of those paths clears the flag.
            // In search mode the DEFAULT and GLOBAL profiles, compared without case, clear the
            // flag without searching.
            if (_bReloadIfModified)
            {
                if (m_ListViewPortfolio.Items.Count > 0)
                {
                    if (m_bDataChanged)
                    {
                        if (m_PortfolioMode == EPortfolioModes.MODE_SEARCH)
                        {
                            if (m_ComboProfile.Text.ToUpper() == "DEFAULT" || m_ComboProfile.Text.ToUpper() == "GLOBAL")
                            {
                                _bReloadIfModified = false;
                            }
                            else
                            {
                                _bReloadIfModified = false;
                                OnSearchClick();
                            }
                        }
                        else
                        {
                            _bReloadIfModified = false;
                            OnSearchClick();
                        }
                    }
                }
            }
 
        }

        private void CfrmPortfolioSearch_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Undoes the connect-button disabling done in Portfolio_Load, then unregisters events.
            // An exception in the first step skips UnRegisterEvents and is only logged.
            try
            {
                ((TAPComContainer)ObjGlobalVariables.m_refComFunc.m_refMainForm).EnableConnectButtons();
               
                UnRegisterEvents();
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("Portfolio_FormClosed()", ex);
            }
        }
        #endregion

        #endregion

        private void m_TxtBoxGroupSeries_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter starts a search, and Handled stops the text box from processing the key any
            // further.
            if (e.KeyChar == EventArgValues.nPressedEnter)
            {
                OnSearchClick();
                e.Handled = true;
            }
        }

        private void m_TxtBoxSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape sets the flag that makes FormClosing write the last-saved-profile record. For
            // Enter, this KeyDown runs before the KeyPress handler, so the symbol box is updated
            // before OnSearchClick starts.
            if (e.KeyCode == Keys.Escape)
            {
                // The flag is set before Close runs, so FormClosing sees m_CloseFrmClicked
                // set by this key.
                m_CloseFrmClicked = true;
                this.Close();
            }
            else
            if (e.KeyCode == Keys.Enter)
            {
                UpdateSymbolTextBox();
            }
            else
            if (e.KeyCode == Keys.Tab)
            {
                UpdateSymbolTextBox();
            }
        }


        private void m_ListViewPortfolio_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+A sets m_flagSelectAllItem when the list has rows. Return checks that a row
                // is chosen and then hands off to the double-click handler. Any other key
                // recolours the rows.
                if ((e.KeyCode == Keys.A) && (e.Control))
                {
                    if (m_ListViewPortfolio.Items.Count != 0)
                    {
                        m_flagSelectAllItem = true;
                    }
                    else
                    {
                        m_flagSelectAllItem = false;
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    CListView active = (CListView)this.ActiveControl;
                    int nIndex = active.BaseIndex;
                    int[] nIndexes = null;
                    if (nIndex < 0 || nIndex > int.MaxValue)
                    {
                        nIndexes = active.SelectedIndices;
                    }
                    else
                    {
                        nIndexes = new int[] { nIndex };
                    }
                    if (nIndexes.Length == 0)
                    {
                        MessageBox.Show("Please select a scrip.");
                        return;
                    }
                    MouseEventArgs ptrMouseEventArgs = new MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0,-3412396,565, 0);
                    m_ListViewPortfolio_MouseDoubleClick(null, ptrMouseEventArgs);
                }
                else
                {
                    ChangeColorforEvenRowPortfolio();
                }
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("Listview1_KeyDown()", ex);
            }
        }
        
        private void m_BtnPortFolioSearch_Click(object sender, EventArgs e)
        {
            // The symbol filter is emptied before the search, so a button search ignores text
            // typed earlier.
            m_TxtBoxSymbol.Text = "";
            OnSearchClick();
        }

 
        private void m_ComboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void m_TxtBoxGroupSeries_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // As in the symbol box, the flag is set before Close runs.
                m_CloseFrmClicked = true;
                this.Close();
            }
            else
            if (e.KeyCode == Keys.Enter)
            {
                UpdateSymbolTextBox();
            }
            else
            if (e.KeyCode == Keys.Tab)
            {
                UpdateSymbolTextBox();
            }
        }


        private void m_TxtBoxSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == EventArgValues.nPressedEnter)
            {
                OnSearchClick();
                e.Handled = true;
            }
        }



        private void m_ComboIndex_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes through FormClosing with m_CloseFrmClicked set, as the text boxes do.
            if (e.KeyCode == Keys.Escape)
            {
                m_CloseFrmClicked = true;
                this.Close();
            }
        }

        private void m_ComboSector_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void m_ComboSector_KeyDown(object sender, KeyEventArgs e)
        {
            // Same Escape handling as the index combo.
            if (e.KeyCode == Keys.Escape)
            {
                m_CloseFrmClicked = true;
                this.Close();
            }
        }

        #region ListView1 Events

        private void m_ListViewPortfolio_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // With no focused row, a negative X, or a scrip that has no assigned feed type, the
            // handler ends before anything changes.
            if (m_ListViewPortfolio.BaseIndex == -1)
                return;
            if (e.X < 0)
                return;

            if (CUserDefaultSettings.GetAssignedFeedTypeFromScripCode(m_ListViewPortfolio.Items[m_ListViewPortfolio.BaseIndex].Text) == TPContributorsTypes.NO_CONTRIBUTORS)
            {
                MessageBox.Show("Feed Type is not assigned for the selected scrip.");
                return;
            }

            // ListViewPortfolioDuplicateItem runs after those guards, and BaseIndex is checked
            // again before any branch.
            ListViewPortfolioDuplicateItem();
            if (m_ListViewPortfolio.BaseIndex >= 0)
            {

               
                if (e.X < 40 || ((e.X < 60 )))
                {
                    // X below 60 builds the graph string from the code, "<CH0>" and the symbol;
                    // code C1 with symbol S1 gives "C1<CH0>S1". The scrip is selected on the
                    // control and the popup position sent before the graph is displayed.
                    string str = m_ListViewPortfolio.Items[m_ListViewPortfolio.BaseIndex].Text + "<CH" +0+ ">" + m_ListViewPortfolio.Items[m_ListViewPortfolio.BaseIndex].SubItems[PortfolioMsgFields.nSymbolMFSCode].Text;
                    m_refControl.OnScripSelected(m_ListViewPortfolio.Items[m_ListViewPortfolio.BaseIndex].Text);
                    m_refControl.SendPopUpPosToMainForm();
                    ObjGlobalVariables.m_refCMoreGraphControl.CallAnotherGraph();
                    ObjGlobalVariables.m_refCMoreGraphControl.display(str);
                }
                else if (e.X >= 64 && e.X <= 88)
                {
                    // X from 64 to 88 does the same with "<CH4>". X from 60 to 63 matches no
                    // branch, and X equal to 88 lands here rather than in the next branch.
                    string str = m_ListViewPortfolio.Items[m_ListViewPortfolio.BaseIndex].Text + "<CH" + 4 + ">" + m_ListViewPortfolio.Items[m_ListViewPortfolio.BaseIndex].SubItems[PortfolioMsgFields.nSymbolMFSCode].Text;
                    m_refControl.OnScripSelected(m_ListViewPortfolio.Items[m_ListViewPortfolio.BaseIndex].Text);
                    m_refControl.SendPopUpPosToMainForm();
                    ObjGlobalVariables.m_refCMoreGraphControl.CallAnotherGraph();
                    ObjGlobalVariables.m_refCMoreGraphControl.display(str);
                 }
                else if (e.X >= 88 && e.X <= 120)
                       {

                               // This runs only when the exchange text is BSECM. The exchange
                               // index is set, the base date set to now, the market-cap and base
                               // controls hidden and the symbol box cleared, all before the
                               // duplicate check.
                               if (m_ComboExchange.Text == "BSECM")
                               {
                                   m_ComboExchange.SelectedIndex = 29;
                                   m_dtBaseDate.Value = DateTime.Now;
                                   m_LabelMCapOn.Visible = false;
                                   m_ComboBoxMCapOn.Visible = false;
                                   m_TxtBoxBaseCapMkt.Visible = false;
                                   m_LabelBaseCapMkt.Visible = false;
                                   m_ChkBoxAllowUserInpuMCap.Visible = false;
                                   m_TxtBoxBaseIdx.Visible = false;
                                   m_LabelBaseIdx.Visible = false;
                                   m_LabelBaseDate.Visible = false;
                                   m_dtBaseDate.Visible = false;
                                   m_LabelTargetExchange.Visible = false;
                                   m_ComboBoxTargetExchange.Visible = false;
                                   m_TxtBoxSymbol.Clear();

                                   bool bAlreadyAdded = false;
                                   foreach (KeyValuePair<int, TickerPlant_UI.CListView.CListViewItem> item in m_ListViewCreatePortfolio.m_dictListViewItem)
                                   {
                                               // strValue collects the focused row's cells column
                                               // by column. Only strValue[0], the row text, takes
                                               // part in the comparison.
                                               string[] strValue = null;
                                               strValue = new string[5];
                                               int index = 0;
                                               for (int i = 0; i < m_ListViewPortfolio.Columns.Count; i++)
                                               {
                                                       strValue[index] = m_ListViewPortfolio.Items[m_ListViewPortfolio.BaseIndex].SubItems[i].Text;
                                                       ++index;
                                               }

                                               // Every create-list entry is compared, and the
                                               // loop stops at the first match. An empty map adds
                                               // nothing.
                                               if (item.Value.SubItems[PortfolioMsgFields.nScripMFSCode].Text == strValue[0])
                                               {
                                                       bAlreadyAdded = true;
                                                       break;
                                               }
                                   }
                                   // A duplicate is reported to the user. Otherwise
                                   // AddFromDoubleClick runs only if the create map already holds
                                   // at least one entry.
                                   if (bAlreadyAdded)
                                   {
                                          MessageBox.Show("Already added the item in create list");
                                   }
                                   else if (m_ListViewCreatePortfolio.m_dictListViewItem.Count > 0)
                                   {
                                          AddFromDoubleClick();
                                   }
                                      
                             }
                       }
                else if (e.X >= 120 && e.X <= 145)
                    {

                            if (m_ComboExchange.Text == "BSECM")
                            {
                                m_ComboExchange.SelectedIndex = 29;
                                m_dtBaseDate.Value = DateTime.Now;
                                m_LabelMCapOn.Visible = false;
                                m_ComboBoxMCapOn.Visible = false;
                                m_TxtBoxBaseCapMkt.Visible = false;
                                m_LabelBaseCapMkt.Visible = false;
                                m_ChkBoxAllowUserInpuMCap.Visible = false;
                                m_TxtBoxBaseIdx.Visible = false;
                                m_LabelBaseIdx.Visible = false;
                                m_LabelBaseDate.Visible = false;
                                m_dtBaseDate.Visible = false;
                                m_LabelTargetExchange.Visible = false;
                                m_ComboBoxTargetExchange.Visible = false;
                                m_TxtBoxSymbol.Clear();
                                


                                 // This branch compares the row text directly and stays silent
                                 // when the code is already present.
                                 string Code1 = m_ListViewPortfolio.Items[m_ListViewPortfolio.BaseIndex].Text;
                                 int count7 = m_ListViewCreatePortfolio.m_dictListViewItem.Count;
                                 // The selected code is added only when no entry of a non-empty
                                 // map already holds it.
                                 bool bAlreadyAdded = false;
                                 foreach (KeyValuePair<int, TickerPlant_UI.CListView.CListViewItem> item in m_ListViewCreatePortfolio.m_dictListViewItem)
                                 {
                                            if (item.Value.SubItems[PortfolioMsgFields.nScripMFSCode].Text == Code1)
                                            {
                                                    bAlreadyAdded = true;
                                                    break;
                                            }
                                 }
                                 if (!bAlreadyAdded && count7 > 0)
                                 {
                                            AddFromDoubleClick();
                                  
                                            
                                         }
                            }
                    }
            }
        }


        private void m_ListViewPortfolio_MouseClick(object sender, MouseEventArgs e)
        {
            // Any click makes the search list current, sets the column type to DEPORTFOLIOLIVEFEED
            // and runs the duplicate-item step. The scrip is announced only on a left click with a
            // focused row and X below 40.
            CurrentListview = m_ListViewPortfolio;
            m_CurrentColumn = EListViewColumnEntryType.DEPORTFOLIOLIVEFEED;

            ListViewPortfolioDuplicateItem();

            //For getting index of selected rows
            if (m_ListViewPortfolio.BaseIndex < 0)
                return;

            if (e.Button.ToString() == "Left")
            {
                if (e.X < 40 || ((e.X < 70 && e.X > 152)))
                {
                    string str = m_ListViewPortfolio.Items[m_ListViewPortfolio.BaseIndex].Text + "<CH" + 0 + ">" + m_ListViewPortfolio.Items[m_ListViewPortfolio.BaseIndex].SubItems[PortfolioMsgFields.nSymbolMFSCode].Text;
                    m_refControl.OnScripSelected(m_ListViewPortfolio.Items[m_ListViewPortfolio.BaseIndex].Text);
                    m_refControl.SendPopUpPosToMainForm();
                }
             }
        }
        #endregion

        #region ListView2 Events


        private void m_ListViewCreatePortfolio_MouseClick(object sender, MouseEventArgs e)
        {
            // The search list's selection handler is called directly first, then the column type
            // and the duplicate-item step. Without a focused row nothing else happens.
            m_ListViewPortfolio_SelectedIndexChanged(null, null);
            
             m_CurrentColumn = EListViewColumnEntryType.DE_PORTFOLIO;
              ListViewCreateDuplicateItem();
            
            if (m_ListViewCreatePortfolio.BaseIndex < 0)
            {
                return;
            }


            if (e.Button.ToString() == "Left")
            {
                // A left click with X below 152 resets the filter controls: exchange text BSECM,
                // empty index and sector, base date now, and the market-cap and base controls
                // hidden.
                if (e.X < 152)
                {
                    string Key = m_ListViewCreatePortfolio.Items[m_ListViewCreatePortfolio.BaseIndex].Text + "<CH" + 0;

                            string str = Key;
                        m_ComboExchange.Text = "BSECM";

                        m_ComboIndex.Text = "";
                        m_ComboSector.Text = "";
                        m_dtBaseDate.Value = DateTime.Now;
                        m_LabelMCapOn.Visible = false;
                        m_ComboBoxMCapOn.Visible = false;
                        m_TxtBoxBaseCapMkt.Visible = false;
                        m_LabelBaseCapMkt.Visible = false;
                        m_ChkBoxAllowUserInpuMCap.Visible = false;
                        m_TxtBoxBaseIdx.Visible = false;
                        m_LabelBaseIdx.Visible = false;
                        m_LabelBaseDate.Visible = false;
                        m_dtBaseDate.Visible = false;
                        m_LabelTargetExchange.Visible = false;
                        m_ComboBoxTargetExchange.Visible = false;
                }
                else if (e.X >= 64 && e.X <= 88)
                {
                    string str = m_ListViewPortfolio.Items[m_ListViewPortfolio.BaseIndex].Text + "<CH" + 4 + ">" + m_ListViewPortfolio.Items[m_ListViewPortfolio.BaseIndex].SubItems[PortfolioMsgFields.nSymbolMFSCode].Text;
                    m_refControl.OnScripSelected(m_ListViewPortfolio.Items[m_ListViewPortfolio.BaseIndex].Text);
                    m_refControl.SendPopUpPosToMainForm();
                    ObjGlobalVariables.m_refCMoreGraphControl.CallAnotherGraph();
                    ObjGlobalVariables.m_refCMoreGraphControl.display(str);
                }

                else if (e.X >= 88 && e.X <= 120)
                {

                    if (m_ComboExchange.Text == "BSECM")
                    {
                        m_ComboExchange.SelectedIndex = 29;
                        m_dtBaseDate.Value = DateTime.Now;
                        m_LabelMCapOn.Visible = false;
                        m_ComboBoxMCapOn.Visible = false;
                        m_TxtBoxBaseCapMkt.Visible = false;
                        m_LabelBaseCapMkt.Visible = false;
                        m_ChkBoxAllowUserInpuMCap.Visible = false;
                        m_TxtBoxBaseIdx.Visible = false;
                        m_LabelBaseIdx.Visible = false;
                        m_LabelBaseDate.Visible = false;
                        m_dtBaseDate.Visible = false;
                        m_LabelTargetExchange.Visible = false;
                        m_ComboBoxTargetExchange.Visible = false;
                        m_TxtBoxSymbol.Clear();

                        foreach (KeyValuePair<int, TickerPlant_UI.CListView.CListViewItem> item in m_ListViewCreatePortfolio.m_dictListViewItem)
                        {
                            string[] strValue = null;
                            strValue = new string[5];
                            int index = 0;
                            for (int i = 0; i < m_ListViewPortfolio.Columns.Count; i++)
                            {
                                strValue[index] = m_ListViewPortfolio.Items[m_ListViewPortfolio.BaseIndex].SubItems[i].Text;
                                ++index;
                            }

                            if (item.Value.SubItems[PortfolioMsgFields.nScripMFSCode].Text != strValue[0])
                            {
                                AddFromDoubleClick();
                            }
                            else if (item.Value.SubItems[PortfolioMsgFields.nScripMFSCode].Text == strValue[0])
                            {
                            }
                            break;
                        }

                    }
                }
                else if (e.X >= 120 && e.X <= 145)
                {

                    if (m_ComboExchange.Text == "BSECM")
                    {
                        m_ComboExchange.SelectedIndex = 29;
                        m_dtBaseDate.Value = DateTime.Now;
                        m_LabelMCapOn.Visible = false;
                        m_ComboBoxMCapOn.Visible = false;
                        m_TxtBoxBaseCapMkt.Visible = false;
                        m_LabelBaseCapMkt.Visible = false;
                        m_ChkBoxAllowUserInpuMCap.Visible = false;
                        m_TxtBoxBaseIdx.Visible = false;
                        m_LabelBaseIdx.Visible = false;
                        m_LabelBaseDate.Visible = false;
                        m_dtBaseDate.Visible = false;
                        m_LabelTargetExchange.Visible = false;
                        m_ComboBoxTargetExchange.Visible = false;
                        m_TxtBoxSymbol.Clear();



                        string Code1 = m_ListViewPortfolio.Items[m_ListViewPortfolio.BaseIndex].Text;
                        int count7 = m_ListViewCreatePortfolio.m_dictListViewItem.Count;
                        int IndexToBeChecked = count7 - 2;

                        int Intvalue7 = 0;

                        while (Intvalue7 <= count7 - 1)
                            foreach (KeyValuePair<int, TickerPlant_UI.CListView.CListViewItem> item in m_ListViewCreatePortfolio.m_dictListViewItem)
                            {
                                if (item.Value.SubItems[PortfolioMsgFields.nScripMFSCode].Text == Code1)
                                {
                                }
                                else if (Intvalue7 == IndexToBeChecked)
                                {
                                    AddFromDoubleClick();
                                }
                                Intvalue7 = Intvalue7 + 1;


                            }
                    }
                    }
            }
        }

 
        #endregion

        #region Right Click Events

        private void m_ListViewPortfolio_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }

        private void m_ListViewCreatePortfolio_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion
        #region ColumnHeaderClick

        private void m_ListViewCreatePortfolio_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The selection handler is detached before SelectedIndices is cleared, so clearing
            // does not call it. It is attached again at the end of the known-column path.
            m_ListViewCreatePortfolio.SelectedIndexChanged -=new EventHandler(m_ListViewCreatePortfolio_SelectedIndexChanged);
            CurrentListview = m_ListViewCreatePortfolio;
            m_ListViewCreatePortfolio.SelectedIndices.Clear();

            // Assigning Column type here while Sorting
            if (e.Column == PortfolioMsgFields.nScripMFSCode || e.Column == PortfolioMsgFields.nSymbolMFSCode || e.Column == PortfolioMsgFields.nGroupSeriesMFSCode ||
                e.Column == PortfolioMsgFields.nCompanyNameMFSCode )
            {
                m_CurrentColumn = EListViewColumnEntryType.DE_PORTFOLIO;
            }
            else
            {
                return;
            }

            m_ListViewCreatePortfolio.SelectedIndexChanged += m_ListViewCreatePortfolio_SelectedIndexChanged;
            ChangeColorforEvenRowCreate();
        }
        #endregion

        private void m_ListViewPortfolio_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Search-list column clicks go through ListColumnClick; the create list has its own
            // column handler.
            ListColumnClick(e);
        }

         void LaunchInstanceFramework_LaunchingCompleted(object sender, EventArgs e)
         {

         }

        private void m_BtnProfileRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // The lock order matches SaveProfile: the static file lock first, then the watch
                // control's live-data lock.
                lock (m_readFileLock)
                {
                    lock (CPortfolioWatchControl.m_bGetLiveDataForPortfolioLock)
                    {
                        string profile = m_ComboProfile.Text;
                        // DEFAULT and GLOBAL, compared without case, are refused. Other names are
                        // removed through CCommonFuncs.RemoveProfile under the exchange text. On
                        // success the profile name is blanked, and once the form is loaded
                        // m_ComboProfile_TextChanged then disables the create controls.
                        if (profile.ToUpper() == "DEFAULT" || profile.ToUpper() == "GLOBAL")
                        {
                            MessageBox.Show("Default and Global file can not be deleted.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }


                        string nexchangecode = m_ComboExchange.Text;
                        if (CCommonFuncs.RemoveProfile(nexchangecode, profile))
                        {

                            m_ComboProfile.Text = string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("m_BtnProfileRemove_Click()", ex);
                MessageBox.Show("Profile could not be removed.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

     
        #region Create Button Events
        private void m_ComboProfile_TextChanged(object sender, EventArgs e)
        {
            // This is skipped while m_bIsFormLoaded is false, so text set during loading leaves
            // the buttons alone. An empty name disables the result group, the create list and all
            // add, remove and save buttons; any other name enables them.
            if (m_bIsFormLoaded == false)
                return;
            if (m_ComboProfile.Text == "")
            {
                m_GroupBoxResults.Enabled = false;
                m_ListViewCreatePortfolio.Enabled = false;
                m_BtnAdd.Enabled = false;
                m_BtnRemove.Enabled = false;
                m_BtnAddAll.Enabled = false;
                m_BtnRemoveAll.Enabled = false;
                m_BtnSave.Enabled = false;

            }
            else
            {
                m_GroupBoxResults.Enabled = true;
                m_ListViewCreatePortfolio.Enabled = true;
                m_BtnAdd.Enabled = true;
                m_BtnRemove.Enabled = true;
                m_BtnAddAll.Enabled = true;
                m_BtnRemoveAll.Enabled = true;
                m_BtnSave.Enabled = true;
            }
        }

        private bool m_bUpdated;
        private void m_ComboProfile_TextUpdate(object sender, EventArgs e)
        {
            try
            {
                if (m_bIsFormLoaded == false)
                    return;

                // Text longer than m_nMaxProfileLength brings a warning and moves the caret to
                // that length. The button states are not touched on this pass, and the text stays
                // as typed.
                if ((m_ComboProfile.Text.Length > ObjGlobalVariables.m_refComFunc.m_nMaxProfileLength))
                {
                    MessageBox.Show("Your input has exceeded the maximum length of " + Convert.ToString(ObjGlobalVariables.m_refComFunc.m_nMaxProfileLength) + " characters", " Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_ComboProfile.SelectionStart = ObjGlobalVariables.m_refComFunc.m_nMaxProfileLength;

                    return;
                }

                if (m_ComboProfile.Text == "")
                {
                    m_GroupBoxResults.Enabled = false;
                    m_ListViewCreatePortfolio.Enabled = false;
                    m_BtnAdd.Enabled = false;
                    m_BtnRemove.Enabled = false;
                    m_BtnAddAll.Enabled = false;
                    m_BtnRemoveAll.Enabled = false;
                    m_BtnSave.Enabled = false;

                    return;
                }
                m_GroupBoxResults.Enabled = true;
                m_ListViewCreatePortfolio.Enabled = true;
                m_BtnAdd.Enabled = true;
                m_BtnRemove.Enabled = true;
                m_BtnAddAll.Enabled = true;
                m_BtnRemoveAll.Enabled = true;
                m_BtnSave.Enabled = true;
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException(" Whencomboprofiletext Update", ex);
            }
        }

        private void m_ComboProfile_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // KeyPress runs before the pressed character reaches the text, so this check sees
                // the old length. It warns only once the text is already over the limit, and it
                // does not block the key.
                if ((m_ComboProfile.Text.Length > ObjGlobalVariables.m_refComFunc.m_nMaxProfileLength))
                {
                    MessageBox.Show("Your input has exceeded the maximum length of " + Convert.ToString(ObjGlobalVariables.m_refComFunc.m_nMaxProfileLength) + " characters", " Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_ComboProfile.SelectionStart = ObjGlobalVariables.m_refComFunc.m_nMaxProfileLength;
                }
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException(" Whencomboprofilet Keypress", ex);
            }
        }

        private void m_ComboProfile_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the combo with an empty name warns the user and puts focus back on it.
                if (m_ComboProfile.Text == "")
                {
                    MessageBox.Show("Please enter the Profile" + " Name.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_ComboProfile.Focus();
                }
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException(" When WhencomboProfileleave", ex);
            }
        }
        #endregion

        #region Data Display

        #endregion

        private void m_ComboBoxTargetExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        #region FrmCreatePortfolio Events

        private void m_BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                
                // Any add disables profile removal.
                m_BtnProfileRemove.Enabled = false;
                if (m_PortfolioMode == EPortfolioModes.MODE_SEARCH)
                {
                    ButtonClick();
                }
                else
                {
                    // Outside search mode, adds run while the map holds fewer than MaxLimit codes
                    // and singleFlag is 0. Once the map reaches MaxLimit, singleFlag becomes 1 and
                    // blocks adds until m_BtnRemove_Click resets it. With MaxLimit 50, an add at
                    // 49 entries can reach 50 and set the flag.
                    if (m_dicCheckedOutCreateData.Count < MaxLimit && singleFlag == 0)
                    {
                        AddData();
                        
                    }
                    if (m_dicCheckedOutCreateData.Count >= MaxLimit && singleFlag == 0)
                    {
                        singleFlag = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException(" When add button is clicked.", ex);
            }
        }

     
        private void m_BtnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Removal runs only outside search mode and clears singleFlag so adds can resume.
                // Rows are recoloured in every mode.
                if (m_PortfolioMode != EPortfolioModes.MODE_SEARCH)
                {
                    RemoveData();
                    singleFlag = 0;
                }
                ChangeColorforEvenRowCreate();
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("Remove Button is clicked.", ex);
            }
        }

        private void m_BtnAddAll_Click(object sender, EventArgs e)
        {
            try
            {

                // More selected rows than MaxLimit brings the common limit message, and nothing is
                // added.
                int iSelectedCount = m_ListViewPortfolio.SelectedIndices.Count;
                m_BtnProfileRemove.Enabled = false;
                int iMaxLimit = MaxLimit;
                if (iSelectedCount > iMaxLimit)
                {
                    CCommonFuncs.CommonMessageBox(ETPMessageType.ETPMT_TYPE2, 50);
                    return;
                }

                // iMaxCount leaves room for MaxLimit more rows within 99. MaxLimit 50 gives 49, so
                // search-mode adds run only while m_nOldCount is at most 49.
                int iMaxCount = 99 - iMaxLimit;
                if (m_PortfolioMode == EPortfolioModes.MODE_SEARCH)
                {
                    if (m_nOldCount > iMaxCount)
                    {
                        CCommonFuncs.CommonMessageBox(ETPMessageType.ETPMT_TYPE2, 50);
                        return;
                    }
                    // Search mode calls AddData once per pass from 0 through ItemIndex, and each
                    // pass uses the focused list's current selection. The pass with i equal to 999
                    // is the last, capping the loop at 1000 calls. After m_nOldCount passes
                    // iMaxCount, each pass shows the message and sets m_nOldCount to
                    // m_PortfolioMax.
                    for (int i = 0; i <= m_ListViewPortfolio.ItemIndex; i++)
                    {
                        if (m_nOldCount <= iMaxCount)
                        {
                            AddData();
                        }
                        else
                        {
                            CCommonFuncs.CommonMessageBox(ETPMessageType.ETPMT_TYPE2, 50);
                            m_nOldCount = m_PortfolioMax;
                        }
                        if (i == 999)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Create mode selects each search row in turn and adds it. When the map holds
                    // iMaxLimit codes, it shows the message and stops.
                    m_ListViewCreatePortfolio.SelectedIndices.Clear();
                    if (m_dicCheckedOutCreateData.Count >= iMaxLimit)
                    {
                        CCommonFuncs.CommonMessageBox(ETPMessageType.ETPMT_TYPE2, 50);
                        return;
                    }
                    foreach (ListViewItem item in m_ListViewPortfolio.Items)
                    {
                        m_ListViewPortfolio.SelectedItem(item.Index);
                        if (m_dicCheckedOutCreateData.Count < iMaxLimit)
                        {
                            AddData();
                        }
                        else
                        {
                            CCommonFuncs.CommonMessageBox(ETPMessageType.ETPMT_TYPE2, 50);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("Add All Button is Clicked.", ex);
            }
        }

        private void m_BtnRemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Remove-all also disables profile removal, and the lists are cleared only outside
                // search mode.
                m_BtnProfileRemove.Enabled = false;
                if (m_PortfolioMode != EPortfolioModes.MODE_SEARCH)
                {
                    RemoveAllData();
                }
                // After the clear, the select-all flag is set only when exactly one map entry
                // remains, and cleared otherwise.
                if (m_dicCheckedOutCreateData.Count == 1)
                {
                    m_flagSelectAllItem = true;
                }
                else
                {
                    m_flagSelectAllItem = false;
                }
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("Remove All Button is clicked.", ex);
            }
        }

        #endregion

        private static FrmCompSharePortfolio GetPortfolio
        {
            get
            {
                return m_Portfolio;
            }
            set
            {
                m_Portfolio = value;
            }
        }

        /// <summary>
        /// Clears the static slot, then stores the first open form of this type found in
        /// Application.OpenForms and returns true. When none is open it returns false and leaves
        /// the slot null.
        /// </summary>
        public static bool IsPortfolioAlreadyOpen()
        {
            GetPortfolio = null;
            foreach (Form ptrForm in Application.OpenForms)
            {
                if (ptrForm is FrmCompSharePortfolio)
                {
                    GetPortfolio = (FrmCompSharePortfolio)ptrForm;
                    return true;
                }
            }
            return false;
        }



        private void m_ListViewCreatePortfolio_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Key handling matches the search list, except that Return hands off to the create
                // list's click handler. The synthetic event there has button None, so that
                // handler's left-click branches do not run.
                if ((e.KeyCode == Keys.A) && (e.Control))
                {
                    if (m_ListViewCreatePortfolio.Items.Count != 0)
                    {
                        m_flagSelectAllItem = true;
                    }
                    else
                    {
                        m_flagSelectAllItem = false;
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    CListView active = (CListView)this.ActiveControl;
                    int nIndex = active.BaseIndex;
                    int[] nIndexes = null;
                    if (nIndex < 0 || nIndex > int.MaxValue)
                    {
                        nIndexes = active.SelectedIndices;
                    }
                    else
                    {
                        nIndexes = new int[] { nIndex };
                    }
                    if (nIndexes.Length == 0)
                    {
                        MessageBox.Show("Please select a scrip.");
                        return;
                    }
                    MouseEventArgs ptrMouseEventArgs = new MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, -3412396, 565, 0);
                    m_ListViewCreatePortfolio_MouseClick(null, ptrMouseEventArgs);
                }
                else
                {
                    ChangeColorforEvenRowCreate();
                }
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("Listview1_KeyDown()", ex);
            }
        }

        private void m_dtBaseDate_ValueChanged(object sender, EventArgs e)
        {

        }

        private void m_TxtBoxMCapOn_TextChanged(object sender, EventArgs e)
        {

        }

        private void m_TxtBoxBaseCapMkt_TextChanged(object sender, EventArgs e)
        {

        }

        private void m_TxtBoxBaseIdx_TextChanged(object sender, EventArgs e)
        {

        }

        private void m_ChkBoxAllowUserInpuMCap_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the base market-cap box is enabled. Its value is reset to 0 unless the
            // create option has entries or the search option has portfolio data. When unchecked,
            // the box is always disabled and set to 0.
            if (m_ChkBoxAllowUserInpuMCap.Checked == true)
            {
                m_ChkBoxAllowUserInpuMCap.Capture = false;

                m_TxtBoxBaseCapMkt.Enabled = true;
                if ((m_rbCreateNew.Checked == true) && ((m_dicCheckedOutCreateData.Count > 0)))
                {
                }
                else if ((m_rbSearchNew.Checked == true) && ((m_dicPortfolioData.Count > 0)))
                {
                }
                else
                {
                    m_TxtBoxBaseCapMkt.Text = "0";
                }
            }
            else
            {
                m_TxtBoxBaseCapMkt.Enabled = false;
                m_TxtBoxBaseCapMkt.Text = "0";
            }
        }

        private void m_BtnSave_Click(object sender, EventArgs e)
        {
            // The save runs on the UI thread, because SaveProfile reads controls and shows
            // messages. Saves are serialized by the locks in SaveProfile.
            SaveProfile();
            
        }

        private void SaveProfile()
        {
            try
            {
                // The lock order matches m_BtnProfileRemove_Click: the static file lock first,
                // then the watch control's live-data lock.
                lock (m_readFileLock)
                {
                    lock (CPortfolioWatchControl.m_bGetLiveDataForPortfolioLock)
                    {
                        // An empty profile name stops the save and puts focus back on the combo.
                        if (m_ComboProfile.Text == "")
                        {
                            MessageBox.Show("Please enter the Profile" + " Name.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            m_ComboProfile.Focus();
                            return;
                        }


                        string fileToSave = string.Empty;
                        string nexchangecode = m_ComboExchange.Text;
                        string profile = m_ComboProfile.Text;

                        // A map above MaxLimit is refused; a map with exactly MaxLimit codes is
                        // still saved.
                        if (m_dicCheckedOutCreateData.Count > MaxLimit)
                        {
                            CCommonFuncs.CommonMessageBox(ETPMessageType.ETPMT_TYPE2, 50);
                            return;
                        }

                        // The map is saved under the exchange text and profile name with an empty
                        // file name. A successful save sets edit mode.
                        if (CCommonFuncs.SaveProfile(nexchangecode, profile, m_dicCheckedOutCreateData, fileToSave))
                        {
                            m_PortfolioMode = EPortfolioModes.MODE_EDIT;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("SaveProfile()", ex);
            }
        }
        
        private void rbSearchNew_MouseClick(object sender, MouseEventArgs e)
        {
            rbCreateNew.Cursor = Cursors.Hand;
            rbSearchNew.Cursor = Cursors.Hand;
        }

        private void m_TxtBoxBaseCapMkt_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            // GetFormattedText gets the key by reference along with the current text. Its result
            // becomes Handled, and a true result drops the key. Any character the helper changes
            // is written back to the event.
            e.Handled = CommonFunctions.GetFormattedText(1, ref keyChar, m_TxtBoxBaseCapMkt.Text);
            e.KeyChar = keyChar;
        }

        private void BaseIdx_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            // Same as the base market-cap box, but with argument 2 and the base index text.
            e.Handled = CommonFunctions.GetFormattedText(2, ref keyChar, m_TxtBoxBaseIdx.Text);
            e.KeyChar = keyChar;
        }

        private void m_TxtBoxBaseIdx_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            // Same handling as BaseIdx_KeyPress, with the same argument and text.
            e.Handled = CommonFunctions.GetFormattedText(2, ref keyChar, m_TxtBoxBaseIdx.Text);
            e.KeyChar = keyChar;
        }

        private void m_butMarketWatchPortfolio_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast needs the focused control to be a CListView. With no rows or no focused
                // row nothing is read; otherwise the first four cells of the focused row are read.
                CListView ptrActiveListView = (CListView)this.ActiveControl;
                if (ptrActiveListView == null)
                    return;
                string[] strValues;
                if ((ptrActiveListView.Items.Count == 0) || (ptrActiveListView.BaseIndex == -1))
                {
                    //do nothing
                }
                else
                {
                    strValues = new string[] {
                                                       ((ListView.ListViewItemCollection)ptrActiveListView.Items)[ptrActiveListView.BaseIndex].SubItems[ 0 ].Text,
                                                       ((ListView.ListViewItemCollection)ptrActiveListView.Items)[ptrActiveListView.BaseIndex].SubItems[ 1 ].Text,
                                                       ((ListView.ListViewItemCollection)ptrActiveListView.Items)[ptrActiveListView.BaseIndex].SubItems[ 2].Text,                                                                                                      
                                                       ((ListView.ListViewItemCollection)ptrActiveListView.Items)[ptrActiveListView.BaseIndex].SubItems[ 3 ].Text,
                                                      
                                            };
                }
            }
            catch (Exception ex)
            {
                ObjGlobalVariables.m_refComFunc.m_RefFuncWriteXmlException("m_butMarketWatchPortfolio_Click()", ex);
            }

        }

        private void m_ComboBoxMCapOn_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #region Variables

        #region double click events
        private UInt64 m_QScripCode;
        string m_dbcExchange;
        string m_dbcGroupSeries;
        string m_dbcScripSymbol;
        #endregion

        #region SortingVariables
        private bool m_bSort = false;
        private int m_nSortDisplay = 0;
        private bool _Toggling = false;
        private bool _Toggling2 = false;
        private ListViewItem temp2 = null;
        private int listsearch = 0;
        /// <summary>
        /// ButtonClick adds this to m_nOldCount and compares the sum with MaxLimit.
        /// </summary>
        private ushort nCountAddedRecords;
        /// <summary>
        /// Suffix for the quoted codes AddData builds; CreateRegularData increments it once per row
        /// it creates.
        /// </summary>
        private int itemNumber;
        #endregion
        #endregion
    }
}
