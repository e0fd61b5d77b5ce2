/*
 * Fills a list view with rows for three market feeds, BFX, BSE-CUR and BSE-INX, taken from linked
 * lists of scrip records, and appends them after any rows the list already holds. Each method
 * walks its CLINKLIST and keeps records with a non-zero FTCode whose expiry, counted in seconds
 * from 1980-01-01, falls on or after the current time-stamp day. For each kept record it writes
 * the market, instrument, symbol, underlying, expiry, strike and option-type columns, and stores a
 * pipe-delimited key of raw fields in the row's Name. The list view passed in decides the extras:
 * PortfolioSearch rows get an integer contract-type Tag and are sorted on the expiry column, while
 * m_ListViewCreatePortfolio rows get a string Tag or, for the Alerts profile, an embedded alert
 * button. All three methods share m_nExecutedFlag: each returns at once and clears it when it is
 * 1, and the BSE-CUR and BSE-INX methods set it after a PortfolioSearch pass that leaves the list
 * empty.
 */
#region Begin_Directives

#endregion Begin_Directives

#region Using_Directives
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;



#endregion Using_Directives
namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : System.Windows.Forms.Form, IGeneralUIWindow
    {
        #region Private_Functions
        /// <summary>
        /// Appends BFX rows. A node is either a CTickerPlantBFXScripInfo contract record or, in the
        /// else branch, a CTickerPlantBFXIndexMasterInfo index record. A node of any other type
        /// makes that cast throw InvalidCastException. The method returns 0 on every path, so the
        /// result carries no status.
        /// </summary>
        private short DisplayBFXFAOScripInfo(CLINKLIST f_objLinkListBFXFAOScripInfo, CListViewControl f_objListView)
        {
            // A 1 left by an earlier empty PortfolioSearch pass in DisplayBCXFAOScripInfo or
            // DisplayBSEINXScripInfo skips this whole call and adds no rows. The flag is cleared
            // at the same time, so only one call is skipped for each time it is set.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }

            // Rows are appended after the existing items, so nIndex starts as the index the next
            // added row will get. It must go up by one after each Items.Add; otherwise the
            // SubItems, Tag and Name writes would land on the wrong row.
            int nIndex = f_objListView.Items.Count;
            // The list view's Name selects the extra behaviour below, either PortfolioSearch or
            // m_ListViewCreatePortfolio. A list with any other name gets only the plain columns
            // and the row key.
            string objListViewName = f_objListView.Name;
            // These column strings live across loop iterations. The strike and option type are
            // reset for each node before they are filled.
            string m_strInstrument = "";
            string m_StrikePrice = "";
            string m_strOptionType = "";
            string m_strUndlyingtype = "";
            // The node count is read again on each iteration. With an empty list the loop is
            // skipped, and only the final sort check runs.
            for (int nLoopIndex = 0; nLoopIndex < f_objLinkListBFXFAOScripInfo.GetNoOfNodes(); nLoopIndex++)
            {
                object objNode = f_objLinkListBFXFAOScripInfo.GetNode(nLoopIndex);
                CTickerPlantBFXScripInfo objTickerPlantBSEFAOScripInfo = new CTickerPlantBFXScripInfo();
                // The type test uses exact GetType equality, so a subclass of
                // CTickerPlantBFXScripInfo would fall into the index-master branch instead.
                if ((objNode.GetType() == objTickerPlantBSEFAOScripInfo.GetType()))
                {
                    // Both dates start at the 1980-01-01 epoch used by the feed's second counts.
                    // FirstDate becomes the contract expiry and SecondDate becomes the current
                    // time stamp.
                    DateTime FirstDate = new DateTime(1980, 1, 1);
                    DateTime SecondDate = new DateTime(1980, 1, 1);
                    string strData = "";
                    int nTimeStampData = 0;
                    string ExpiryDate = "";
                    double dStrikePrice = 0.0;
                    // When m_eventGetTimeStamp is null, nTimeStampData stays 0, so the comparison date is
                    // 1980-01-01 and no dated contract counts as expired.
                    if (m_eventGetTimeStamp != null)
                    {
                        // The handler fills nTimeStampData by reference with the current time
                        // stamp in seconds from the same epoch. It is called again for every node,
                        // not once per list.
                        m_eventGetTimeStamp(ref nTimeStampData);
                    }
                    objTickerPlantBSEFAOScripInfo = (CTickerPlantBFXScripInfo)(objNode);
                    m_StrikePrice = "";
                    m_strOptionType = "";

                    // Contract records with FTCode 0 produce no row at all, whether live or
                    // expired.
                    if (objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_nFTCode != 0)
                    {
                        // Maps the instrument id to the text of the instrument column. An id
                        // outside these four cases leaves m_strInstrument unchanged.
                        switch (objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_nInstrumentId)
                        {

                            case (int)CCommonConstants.INSTRUMENT_STATES.INSTRUMENT_STATES_BFX_FUTIDX:
                                m_strInstrument = "FUTURE";
                                break;
                            case (int)CCommonConstants.INSTRUMENT_STATES.INSTRUMENT_STATES_BFX_INDOPT:
                                m_strInstrument = "OPTION";
                                break;
                            case (int)CCommonConstants.INSTRUMENT_STATES.INSTRUMENT_STATES_BFX_FXIDX:
                                m_strInstrument = "SPOT";
                                break;
                            case (int)CCommonConstants.INSTRUMENT_STATES.INSTRUMENT_STATES_BFX_SPDIDX:
                                m_strInstrument = "SPREAD";
                                break;
                        }
                        // Expiry is the epoch plus m_nContractExpiry seconds. For example, 2678400
                        // seconds (31 days) gives 1980-02-01, which ToUpper turns into 01FEB1980
                        // for display.
                        DateTime date1 = FirstDate.AddSeconds(objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_nContractExpiry);
                        ExpiryDate = date1.ToString("ddMMMyyyy").ToUpper();
                        // The formatted text is parsed back with Convert.ToDateTime, and only its
                        // date part is used in the comparison below.
                        DateTime ExpiryDateTime = Convert.ToDateTime(ExpiryDate);
                        // Today's date comes from the time stamp. .Date drops the time of day, so
                        // a contract expiring today still counts as live for the whole day.
                        SecondDate = SecondDate.AddSeconds(nTimeStampData);
                        DateTime date2 = SecondDate.Date;
                        strData = date2.ToString();
                        if (objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_nStrikePrice != 0)
                        {
                            // BFX strikes are stored in hundredths: 7525 becomes 75.25 and is
                            // shown as 75.2500 through the fixed four-decimal format. A zero
                            // strike leaves the strike column empty.
                            dStrikePrice = Math.Round((double)(objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_nStrikePrice) / 100, 4);
                            m_StrikePrice = dStrikePrice.ToString("0.0000");
                        }

                        // XX marks a record without an option type, and the option-type column
                        // then stays blank. The raw value, XX included, still goes into the row
                        // key.
                        if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_btOptionType) != "XX")
                        {
                            m_strOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_btOptionType);
                        }
                        m_strUndlyingtype = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_btUnderlyingGroup);
                        DateTime CurrentDate = Convert.ToDateTime(strData);
                        DateTime date = SecondDate.Date;
                        // CompareTo gives a negative or zero result when today is on or before the
                        // expiry date. Only then is the contract listed as live; a positive result
                        // falls through to the spot check.
                        int nDiff = date.CompareTo(ExpiryDateTime.Date);
                        if (nDiff < 0 || nDiff == 0)
                        {
                            // Columns in order: market, instrument, symbol, underlying type,
                            // expiry, strike, option type. Index 4 is the expiry column that the
                            // search list is sorted on at the end.
                            f_objListView.Items.Add("BFX");                                   //  market
                            f_objListView.Items[nIndex].SubItems.Add(m_strInstrument);        //  instrument

                            f_objListView.Items[nIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_btDisplaySymbol));         //  Symbol

                            f_objListView.Items[nIndex].SubItems.Add(m_strUndlyingtype);      //   Underlying Type
                            f_objListView.Items[nIndex].SubItems.Add(ExpiryDate);             //  expiry date
                            f_objListView.Items[nIndex].SubItems.Add(m_StrikePrice);          //  strile price
                            f_objListView.Items[nIndex].SubItems.Add(m_strOptionType);        //  option type
                            // In the search list, the Tag records as an int the contract type
                            // chosen in m_ComboContractType, matched against the combo items NEAR,
                            // NEXT and FAR. With no selection, or another selected text, the Tag
                            // stays unset.
                            if (objListViewName == "PortfolioSearch")
                            {                               
                                if (m_ComboContractType.SelectedIndex >= 0)
                                {
                                    if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                    {
                                        f_objListView.Items[nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_NEAR);
                                    }
                                    else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                    {
                                        f_objListView.Items[nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_NEXT);
                                    }
                                    else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                    {
                                        f_objListView.Items[nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_FAR);
                                    }
                                }
                            }
                            // The row Name is a pipe-delimited key of raw feed values: segment,
                            // instrument type, caller type BSEFO, FTCode, underlying id, raw
                            // expiry seconds, raw strike and option type. It does not use the
                            // formatted display text, and the alert button below copies it.
                            f_objListView.Items[nIndex].Name = (objTickerPlantBSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId).ToString() + "|" + (objTickerPlantBSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType).ToString() + "|" + ((int)CCommonConstants.CALLER_TYPE.BSEFO).ToString() + "|" + (objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_nFTCode).ToString() + "|" + (objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier).ToString() + "|" + (objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_nContractExpiry).ToString() + "|" + (objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_nStrikePrice).ToString() + "|" + CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_btOptionType);
                            // Outside the Alerts profile, the portfolio-creation list tags the row
                            // with ContractType as a string. This differs from the int Tag used in
                            // PortfolioSearch.
                            if (objListViewName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                            {
                                f_objListView.Items[nIndex].Tag = ContractType.ToString();
                            }
                            // For the Alerts profile, each listed row gets its own alert button
                            // embedded in m_ListViewCreatePortfolio.
                            if (objListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                            {
                                // Every FlatAppearance colour and the back colour equal the list's
                                // back colour. The button therefore shows only the Alert2 image,
                                // with no visible border or hover change.
                                System.Windows.Forms.Button m_BtnSet = new System.Windows.Forms.Button();
                                m_BtnSet.Size = new System.Drawing.Size(25, 20);

                                m_BtnSet.FlatStyle = FlatStyle.Flat;
                                m_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                // The row key is copied into AccessibleName, which is the only
                                // link from the button back to the row it belongs to.
                                m_BtnSet.AccessibleName = f_objListView.Items[nIndex].Name;
                                m_BtnSet.Click += new System.EventHandler(l_BtnSet_Click);

                                // The button is placed in the MARKETWATCH_CLOSE_POS column of row
                                // nIndex, so nIndex must still point at the row just added when
                                // this runs.
                                m_ListViewCreatePortfolio.AddEmbeddedControl(m_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nIndex, System.Windows.Forms.DockStyle.None);
                            }
                            // nIndex goes up only when a row was added, which keeps it equal to
                            // Items.Count.
                            nIndex = nIndex + 1;
                        }
                        else if (objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_nInstrumentId == (int)CCommonConstants.INSTRUMENT_STATES.INSTRUMENT_STATES_BFX_SPOT)
                        {
                            m_strUndlyingtype = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_btUnderlyingGroup);
                            f_objListView.Items.Add("BFX");   //  market
                            f_objListView.Items[nIndex].SubItems.Add(m_strInstrument);           //  instrument
                            f_objListView.Items[nIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_btDisplaySymbol));         //  Symbol
                            f_objListView.Items[nIndex].SubItems.Add(m_strUndlyingtype);      //   Underlying Type
                            f_objListView.Items[nIndex].SubItems.Add("");             //  expiry date
                            f_objListView.Items[nIndex].SubItems.Add("");          //  strile price
                            f_objListView.Items[nIndex].SubItems.Add("");        //  option type
                            // Uses the same key layout as live contracts, including the raw
                            // expiry, strike and option type, even though those columns show
                            // empty.
                            f_objListView.Items[nIndex].Name = (objTickerPlantBSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId).ToString() + "|" + (objTickerPlantBSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType).ToString() + "|" + ((int)CCommonConstants.CALLER_TYPE.BSEFO).ToString() + "|" + (objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_nFTCode).ToString() + "|" + (objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier).ToString() + "|" + (objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_nContractExpiry).ToString() + "|" + (objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_nStrikePrice).ToString() + "|" + CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBSEFAOScripInfo.m_objBFXFAOScripDetail.m_btOptionType);
                            if (objListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                            {
                                System.Windows.Forms.Button m_BtnSet = new System.Windows.Forms.Button();
                                m_BtnSet.Size = new System.Drawing.Size(25, 20);

                                m_BtnSet.FlatStyle = FlatStyle.Flat;
                                m_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                m_BtnSet.AccessibleName = f_objListView.Items[nIndex].Name;
                                m_BtnSet.Click += new System.EventHandler(l_BtnSet_Click);

                                m_ListViewCreatePortfolio.AddEmbeddedControl(m_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nIndex, System.Windows.Forms.DockStyle.None);
                            }
                            // Keeps nIndex in step with the row added for the spot record.
                            nIndex = nIndex + 1;
                        }
                    }
                }
                else
                {
                    // A node that is not a contract record is taken as an index master record.
                    CTickerPlantBFXIndexMasterInfo objTickerPlantBFXIndexMasterInfo = (CTickerPlantBFXIndexMasterInfo)(objNode);
                    // Index records with FTCode 0 are skipped.
                    if (objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nFTCode != 0)
                    {
                        f_objListView.Items.Add("BFX");                                   //  market
                        // Index rows show F&O as the instrument and the index name as the symbol,
                        // with empty underlying, expiry, strike and option-type columns.
                        f_objListView.Items[nIndex].SubItems.Add("F&O");                  //  instrument
                        f_objListView.Items[nIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName));          //  Symbol
                        f_objListView.Items[nIndex].SubItems.Add("");                     //   Underlying Type
                        f_objListView.Items[nIndex].SubItems.Add("");                     //  expiry date
                        f_objListView.Items[nIndex].SubItems.Add("");                     //  strile price
                        f_objListView.Items[nIndex].SubItems.Add("");                     //  option type
                        // Index keys have only four fields: segment, instrument type, caller type
                        // BFXINDEX and FTCode. Contract keys have eight.
                        f_objListView.Items[nIndex].Name = objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + "|" + objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + "|" + ((int)CCommonConstants.CALLER_TYPE.BFXINDEX).ToString() + "|" + objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nFTCode.ToString();
                        if (objListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            System.Windows.Forms.Button m_BtnSet = new System.Windows.Forms.Button();
                            m_BtnSet.Size = new System.Drawing.Size(25, 20);

                            m_BtnSet.FlatStyle = FlatStyle.Flat;
                            m_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            m_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            m_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            m_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            m_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                            m_BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            m_BtnSet.AccessibleName = f_objListView.Items[nIndex].Name;
                            m_BtnSet.Click += new System.EventHandler(l_BtnSet_Click);

                            m_ListViewCreatePortfolio.AddEmbeddedControl(m_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nIndex, System.Windows.Forms.DockStyle.None);
                        }
                        nIndex = nIndex + 1;
                    }
                }
                   
            }
            // Only the search list is sorted, and only when it holds rows; nIndex counts the
            // earlier rows plus the new ones. An empty result here leaves m_nExecutedFlag
            // unchanged, unlike the other two methods.
            if (objListViewName == "PortfolioSearch")
            {
                if (nIndex != 0)
                {
                    // This static flag is set right before sorting on column 4, the expiry column.
                    // Because it is static, it is shared by every CListViewControl.
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    f_objListView.SortingOnColumn(4, SortOrder.Ascending);
                }
            }
            return 0;

         }
        /// <summary>
        /// Appends BSE-CUR rows from CTickerPlantBCXFAOScripInfo nodes. Nodes of any other type are
        /// skipped without error, since there is no else branch. Returns 0 on every path.
        /// </summary>
        private short DisplayBCXFAOScripInfo(CLINKLIST f_objBCXFAOScripInfo, CListViewControl f_objListView)
        {

            // Uses the same one-shot skip as DisplayBFXFAOScripInfo. This method can also set the
            // flag itself at its end.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }

            // Appends after the existing rows, with nIndex holding the index of the next row to be
            // added.
            int nIndex = f_objListView.Items.Count;
            string objListViewName = f_objListView.Name;
            for (int nLoopIndex = 0; nLoopIndex < f_objBCXFAOScripInfo.GetNoOfNodes(); nLoopIndex++)
            {
                object objNode = f_objBCXFAOScripInfo.GetNode(nLoopIndex);
                CTickerPlantBCXFAOScripInfo objTickerPlantBCXFAOScripInfo = new CTickerPlantBCXFAOScripInfo();
                // Exact type match: only CTickerPlantBCXFAOScripInfo nodes are read.
                if ((objNode.GetType() == objTickerPlantBCXFAOScripInfo.GetType()))
                {
                    DateTime FirstDate = new DateTime(1980, 1, 1);
                    DateTime SecondDate = new DateTime(1980, 1, 1);
                    string strData = "";
                    string m_OptionType = "";
                    string m_StrikePrice = "";
                    int nTimeStampData = 0;
                    string ExpiryDate = "";
                    double dStrikePrice = 0.0;
                    if (m_eventGetTimeStamp != null)
                    {
                        // Filled by reference with the current time in seconds from the 1980-01-01
                        // epoch, once per node.
                        m_eventGetTimeStamp(ref nTimeStampData);
                    }
                    objTickerPlantBCXFAOScripInfo = (CTickerPlantBCXFAOScripInfo)(objNode);
                    // The option type is resolved before the FTCode check. XX is kept as a marker
                    // here and turned into a blank column later.
                    if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btOptionType) != "XX")
                    {
                        m_OptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btOptionType);
                    }
                    else
                    {
                        m_OptionType = "XX";
                    }
                    if (objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice != 0)
                    {
                        // BSE-CUR strikes are stored in ten-thousandths: 752500 gives 75.25, shown
                        // as 75.2500. A zero strike leaves the strike column empty.
                        dStrikePrice = Math.Round((double)(objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice) / 10000, 4);
                        m_StrikePrice = dStrikePrice.ToString("0.0000");
                    }
                    // Only records with a non-zero FTCode are considered. Unlike BFX, there is no
                    // fallback for expired records, so they are dropped.
                    if (objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nFTCode != 0)
                    {
                        // Expiry is the epoch plus m_nExpiryDate seconds. For example, 86400
                        // seconds gives 1980-01-02, displayed as 02JAN1980.
                        DateTime date1 = FirstDate.AddSeconds(objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate);
                        ExpiryDate = date1.ToString("ddMMMyyyy").ToUpper();
                        DateTime ExpiryDateTime = Convert.ToDateTime(ExpiryDate);
                        SecondDate = SecondDate.AddSeconds(nTimeStampData);
                        DateTime date = SecondDate.Date;
                        strData = date.ToString();
                        DateTime CurrentDate = Convert.ToDateTime(strData);
                        // The row is kept when today is on or before the expiry date. Time of day
                        // is ignored on both sides of the comparison.
                        int nDiff = SecondDate.Date.CompareTo(ExpiryDateTime.Date);
                        if (nDiff < 0 || nDiff == 0)
                        {
                            f_objListView.Items.Add("BSE-CUR");                                   //  market
                            // Every BSE-CUR row shows F&O as the instrument and leaves the
                            // underlying-type column empty.
                            f_objListView.Items[nIndex].SubItems.Add("F&O");                  //  instrument
                            int inst = Convert.ToInt32(objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nInstrumentId);
                            f_objListView.Items[nIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol));          //  Symbol
                            f_objListView.Items[nIndex].SubItems.Add("");                     //   Underlying Type
                            f_objListView.Items[nIndex].SubItems.Add(ExpiryDate);             //  expiry date
                            f_objListView.Items[nIndex].SubItems.Add(m_StrikePrice);          //  strile price
                            // The XX test ignores surrounding whitespace. A record marked XX shows
                            // an empty option-type column.
                            if (m_OptionType.Trim() == "XX")
                            {
                                f_objListView.Items[nIndex].SubItems.Add("");        //  option type
                            }
                            else
                            {
                                f_objListView.Items[nIndex].SubItems.Add(m_OptionType);        //  option type
                            }
                            // Sets the same NEAR, NEXT or FAR int Tag from m_ComboContractType as
                            // the BFX search rows do.
                            if (objListViewName == "PortfolioSearch")
                            {
                                if (m_ComboContractType.SelectedIndex >= 0)
                                {
                                    if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                    {
                                        f_objListView.Items[nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_NEAR);
                                    }
                                    else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                    {
                                        f_objListView.Items[nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_NEXT);
                                    }
                                    else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                    {
                                        f_objListView.Items[nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_FAR);
                                    }
                                }
                            }
                            // The key fields are segment, instrument type, caller type BCXFO,
                            // FTCode, asset token, instrument type name, symbol, raw expiry
                            // seconds, raw strike and option type, with XX kept as received.
                            f_objListView.Items[nIndex].Name = (objTickerPlantBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId).ToString() + "|" + (objTickerPlantBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType).ToString() + "|" + ((int)CCommonConstants.CALLER_TYPE.BCXFO).ToString() + "|" + (objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nFTCode).ToString() + "|" + (objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nAssetToken).ToString() + "|" + CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentTypeName) + "|" + CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol) + "|" + (objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate).ToString() + "|" + (objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice).ToString() + "|" + CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btOptionType);
                            // Once the key is built, XX is blanked, and the option-type text is
                            // appended as one more subitem after the one added above.
                            if (m_OptionType == "XX")
                            {
                                m_OptionType = "";
                            }
                            f_objListView.Items[nIndex].SubItems.Add(m_OptionType);        //  option type
                            // Outside the Alerts profile, portfolio-creation rows carry
                            // ContractType as a string Tag.
                            if (objListViewName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                            {
                                f_objListView.Items[nIndex].Tag = ContractType.ToString();
                            }
                            // For the Alerts profile, each row gets a flat alert button whose
                            // AccessibleName holds the row key, placed at MARKETWATCH_CLOSE_POS on
                            // row nIndex.
                            if (objListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                            {
                                System.Windows.Forms.Button m_BtnSet = new System.Windows.Forms.Button();
                                m_BtnSet.Size = new System.Drawing.Size(25, 20);

                                m_BtnSet.FlatStyle = FlatStyle.Flat;
                                m_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                m_BtnSet.AccessibleName = f_objListView.Items[nIndex].Name;
                                m_BtnSet.Click += new System.EventHandler(l_BtnSet_Click);

                                m_ListViewCreatePortfolio.AddEmbeddedControl(m_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nIndex, System.Windows.Forms.DockStyle.None);
                            }
                            // nIndex goes up only for an added row, staying equal to Items.Count.
                            nIndex = nIndex + 1;
                        }
                    }
                }
            }
            // For the search list, an empty list after this pass toggles m_nExecutedFlag. Because
            // a 1 was cleared on entry, this normally sets it to 1. For example, a BSE-CUR search
            // with no live contracts and no earlier rows sets the flag, and the next call to any
            // of the three display methods then adds nothing and resets it to 0.
            if (objListViewName == "PortfolioSearch")
            {
                if (nIndex == 0)
                {
                    if (m_nExecutedFlag == 1)
                    {
                        m_nExecutedFlag = 0;
                        return 0;
                    }
                    else
                    {
                        m_nExecutedFlag = 1;
                    }
                }
                else
                {
                    // The static sort flag is set, then the search list is sorted ascending on
                    // column 4, the expiry column.
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    f_objListView.SortingOnColumn(4, SortOrder.Ascending);
                }
            }
            return 0;
        }
        /// <summary>
        /// Appends BSE-INX rows from CTickerPlantBSEINXScripInfo nodes; nodes of any other type are
        /// skipped. Returns 0 on every path.
        /// </summary>
        private short DisplayBSEINXScripInfo(CLINKLIST f_objBSEINXScripInfo, CListViewControl f_objListView)
        {

            // Uses the same one-shot skip shared with the other two display methods.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            // Appends after the existing rows, with nIndex holding the index of the next row to be
            // added.
            int nIndex = f_objListView.Items.Count;
            string objListViewName = f_objListView.Name;
            for (int nLoopIndex = 0; nLoopIndex < f_objBSEINXScripInfo.GetNoOfNodes(); nLoopIndex++)
            {
                object objNode = f_objBSEINXScripInfo.GetNode(nLoopIndex);
                CTickerPlantBSEINXScripInfo objTickerPlantBSEINXScripInfo = new CTickerPlantBSEINXScripInfo();
                if ((objNode.GetType() == objTickerPlantBSEINXScripInfo.GetType()))
                {
                    DateTime FirstDate = new DateTime(1980, 1, 1);
                    DateTime SecondDate = new DateTime(1980, 1, 1);
                    string strData = "";
                    string m_OptionType = "";
                    string m_StrikePrice = "";
                    int nTimeStampData = 0;
                    string ExpiryDate = "";
                    double dStrikePrice = 0.0;
                    if (m_eventGetTimeStamp != null)
                    {
                        // Filled by reference with the current time in seconds from the 1980-01-01
                        // epoch.
                        m_eventGetTimeStamp(ref nTimeStampData);
                    }
                    objTickerPlantBSEINXScripInfo = (CTickerPlantBSEINXScripInfo)(objNode);
                    // XX is kept as a marker for "no option type" and later shown as a blank
                    // column.
                    if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btOptionType) != "XX")
                    {
                        m_OptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btOptionType);
                    }
                    else
                    {
                        m_OptionType = "XX";
                    }
                    if (objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nStrikePrice != 0)
                    {
                        // The strike is in ten-thousandths, with no rounding and no fixed format:
                        // 752500 shows as 75.25 and 12345 as 1.2345, in the current culture's
                        // default number format.
                        dStrikePrice = (double)(objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nStrikePrice) / 10000;
                        m_StrikePrice = dStrikePrice.ToString();
                    }
                    // Records with FTCode 0 produce no row.
                    if (objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFTCode != 0)
                    {
                        // When m_nExpiryDate is 0, this is the epoch itself, formatted as
                        // 01JAN1980.
                        DateTime date1 = FirstDate.AddSeconds(objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nExpiryDate);
                        ExpiryDate = date1.ToString("ddMMMyyyy").ToUpper();
                        DateTime ExpiryDateTime = Convert.ToDateTime(ExpiryDate);
                        SecondDate = SecondDate.AddSeconds(nTimeStampData);
                        DateTime date = SecondDate.Date;
                        strData = date.ToString();
                        DateTime CurrentDate = Convert.ToDateTime(strData);
                        int nDiff = SecondDate.Date.CompareTo(ExpiryDateTime.Date);
                        // Records whose expiry field is 0 are kept whatever the date. Without that
                        // term, their 01JAN1980 expiry would fail the comparison for any later
                        // time stamp.
                        if (nDiff < 0 || nDiff == 0 || objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nExpiryDate == 0)
                        {
                            f_objListView.Items.Add("BSE-INX");                                   //  market

                            // Instrument and symbol come from the record's own instrument name and
                            // asset symbol, not from fixed text as in the other two methods.
                            f_objListView.Items[nIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btInstrumentName));          //  Instrument
                            f_objListView.Items[nIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol));          //  Symbol
                            f_objListView.Items[nIndex].SubItems.Add("");                     //   Underlying Type
                            // A zero expiry shows as an empty column instead of 01JAN1980.
                            if (objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nExpiryDate == 0)
                            {
                                f_objListView.Items[nIndex].SubItems.Add("");             //  expiry date
                            }
                            else
                            {
                                f_objListView.Items[nIndex].SubItems.Add(ExpiryDate);             //  expiry date
                            }
                            f_objListView.Items[nIndex].SubItems.Add(m_StrikePrice);          //  strile price
                            // The XX test ignores surrounding whitespace, and a match shows as an
                            // empty option type.
                            if (m_OptionType.Trim() == "XX")
                            {
                                f_objListView.Items[nIndex].SubItems.Add("");        //  option type
                            }
                            else
                            {
                                f_objListView.Items[nIndex].SubItems.Add(m_OptionType);        //  option type
                            }
                            // Sets the same NEAR, NEXT or FAR int Tag from m_ComboContractType as
                            // in the other methods.
                            if (objListViewName == "PortfolioSearch")
                            {
                                if (m_ComboContractType.SelectedIndex >= 0)
                                {
                                    if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                    {
                                        f_objListView.Items[nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_NEAR);
                                    }
                                    else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                    {
                                        f_objListView.Items[nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_NEXT);
                                    }
                                    else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                    {
                                        f_objListView.Items[nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_FAR);
                                    }
                                }
                            }
                            // The key fields are segment, instrument type, caller type BSEINX,
                            // contract token, asset code, FTCode, asset symbol, instrument name,
                            // raw expiry, raw strike and option type. The field order differs from
                            // the BSE-CUR key, and the third field names the feed.
                            f_objListView.Items[nIndex].Name = (objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId).ToString() + "|" + (objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType).ToString() + "|" + ((int)CCommonConstants.CALLER_TYPE.BSEINX).ToString() + "|" + (objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractTokenNo).ToString() + "|" + (objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nAssetCode).ToString() + "|" + (objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFTCode).ToString() + "|" + CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol) + "|" + CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btInstrumentName) + "|" + (objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nExpiryDate).ToString() + "|" + (objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nStrikePrice).ToString() + "|" + CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btOptionType);
                            // Once the key is built, XX is blanked, and the option-type text is
                            // appended as one more subitem.
                            if (m_OptionType == "XX")
                            {
                                m_OptionType = "";
                            }
                            f_objListView.Items[nIndex].SubItems.Add(m_OptionType);        //  option type
                            // Outside the Alerts profile, portfolio-creation rows carry
                            // ContractType as a string Tag.
                            if (objListViewName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                            {
                                f_objListView.Items[nIndex].Tag = ContractType.ToString();
                            }
                            // For the Alerts profile, each row gets a flat alert button whose
                            // AccessibleName holds the row key, embedded at MARKETWATCH_CLOSE_POS
                            // on row nIndex.
                            if (objListViewName == "m_ListViewCreatePortfolio" &&  m_strProfileType == "Alerts")
                            {
                                System.Windows.Forms.Button m_BtnSet = new System.Windows.Forms.Button();
                                m_BtnSet.Size = new System.Drawing.Size(25, 20);

                                m_BtnSet.FlatStyle = FlatStyle.Flat;
                                m_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                m_BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                m_BtnSet.AccessibleName = f_objListView.Items[nIndex].Name;
                                m_BtnSet.Click += new System.EventHandler(l_BtnSet_Click);

                                m_ListViewCreatePortfolio.AddEmbeddedControl(m_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nIndex, System.Windows.Forms.DockStyle.None);
                            }
                            // nIndex goes up only for an added row, staying equal to Items.Count.
                            nIndex = nIndex + 1;
                        }
                    }
                }
            }
            // Uses the same empty-result toggle of m_nExecutedFlag as DisplayBCXFAOScripInfo, so
            // an empty search here makes the next display call skip once.
            if (objListViewName == "PortfolioSearch")
            {
                if (nIndex == 0)
                {
                    if (m_nExecutedFlag == 1)
                    {
                        m_nExecutedFlag = 0;
                        return 0;
                    }
                    else
                    {
                        m_nExecutedFlag = 1;
                    }
                }
                else
                {
                    // The static sort flag is set, then the search list is sorted ascending on
                    // column 4, the expiry column.
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    f_objListView.SortingOnColumn(4, SortOrder.Ascending);
                }
            }
            return 0;
        }
        #endregion Private_Functions
    }
}
