/*
 * Handles the option calculator's Add button and rebuilds the saved rows' keys when asked. The
 * click handler checks row count and user rights per market segment, turns the chosen contract
 * into two lookup keys (one for the underlying and one for the option), and joins the option key
 * with the pricing inputs into a pipe-separated composite key. All three keys go to
 * AddRecordsInGridView. GetKeyCollection later walks the hashtables filled for each grid row and
 * builds one '~'-separated entry per row from the same parts. The two methods share the grid,
 * those hashtables and the per-row underlying flag list, so GetKeyCollection only sees rows that
 * were added before.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;

namespace TickerPlant_UI
{
    public partial class CFrmOptionCalculator : frmUIBase, IGeneralUIWindow
    {
        /// <summary>
        /// Builds the keys for the selected contract and adds a grid row. Any rejected rule (too
        /// many rows, no rights, unsupported instrument, key or validation failure) returns early
        /// and adds nothing.
        /// </summary>
        private void m_BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid holds at most 20 rows, so once 20 or more exist the user gets a message
                // and nothing is built.
                if (m_dgvGridView.RowCount >= 20)
                {
                    CTopMostMessageBox.Show(INFOFEED_VALIDATE_NO_OF_ROWS, m_strFormTitle, MessageBoxButtons.OK);
                    return;
                }
                // strKey ends up holding the underlying key and strFAOKey the option key. A branch
                // that builds neither leaves them as "", and that value is still passed on.
                byte[] btInstrumentName = null;
                byte[] btOptionType = null;
                byte[] btSeries = null;
                byte[] btDescription = null;
                byte[] btProductType = null;
                byte[] btCalcSpread = null;
                string strKey = "";
                string strFAOKey = "";
                int nFTCode = 0;
                // Instrument and OptionType are both required. If either is null or empty the
                // click is ignored with no message.
                if (((this.Instrument == null) || (this.OptionType == null)) || ((this.Instrument == "") || (this.OptionType == "")))
                {
                    return;
                }
                // After the guard above this test and the OptionType one always pass. Series can
                // still be null, which leaves btSeries null for the key builders.
                if (this.Instrument != null)
                {
                    btInstrumentName = System.Text.Encoding.ASCII.GetBytes(this.Instrument);
                }
                if (this.OptionType != null)
                {
                    btOptionType = System.Text.Encoding.ASCII.GetBytes(this.OptionType);
                }
                if (this.Series != null)
                {
                    btSeries = System.Text.Encoding.ASCII.GetBytes(this.Series);
                }
                // The byte for 'N' is passed to the NSE equity and NCDEX builders, and the short 2
                // to the MCX-SX equity builder.
                byte btMarketType = System.Convert.ToByte('N');
                short nMarketType = 2;
                int nExpiryDate = 0;
                // The expiry text becomes whole seconds since a segment-specific reference date;
                // the cast drops any fraction. For example, an expiry one day after the reference
                // date gives 86400. An empty expiry leaves 0.
                if ((this.ExpiryDate != null) && (this.ExpiryDate != ""))
                {
                    // MCX-SX and MCX count expiry seconds from 1970; every other segment counts
                    // from 1980 below.
                    if ((this.Segment == "MCX-SX") || (this.Segment == "MCX"))
                    {
                        System.DateTime dtReferenceDate = new System.DateTime(1970, 1, 1);
                        System.DateTime dtExpiryDate = System.Convert.ToDateTime(this.ExpiryDate);
                        System.TimeSpan objTimeSpan = dtExpiryDate.Subtract(dtReferenceDate);
                        nExpiryDate = (int)objTimeSpan.TotalSeconds;
                    }
                    else
                    {
                        System.DateTime dtReferenceDate = new System.DateTime(1980, 1, 1);
                        System.DateTime dtExpiryDate = System.Convert.ToDateTime(this.ExpiryDate);
                        System.TimeSpan objTimeSpan = dtExpiryDate.Subtract(dtReferenceDate);
                        nExpiryDate = (int)objTimeSpan.TotalSeconds;
                    }
                }
                // Rights checks per segment. In most cases a checked underlying box skips the
                // check, and a failed check shows INFOFEED_UNDERLYING_INPUT_PARAMETER and stops.
                if (this.Segment == "NSE")
                {
                    // For NSE with the futures box checked, the (4, 2) right is required whatever
                    // the underlying box says. Otherwise (4, 1) is checked unless the underlying
                    // box is ticked.
                    if (m_chkBoxFutures.Checked)
                    {
                        if (CUIFunctions.IsUserPrivilegesAllowed(4, 2) == 0)
                        {
                            CTopMostMessageBox.Show(INFOFEED_UNDERLYING_INPUT_PARAMETER, m_strFormTitle, MessageBoxButtons.OK);
                            return;
                        }
                    }
                    else
                    {
                        if ((!m_chkBoxUnderlying.Checked) && (CUIFunctions.IsUserPrivilegesAllowed(4, 1) == 0))
                        {
                            CTopMostMessageBox.Show(INFOFEED_UNDERLYING_INPUT_PARAMETER, m_strFormTitle, MessageBoxButtons.OK);
                            return;
                        }
                    }
                }
                if (this.Segment == "NSE-CUR")
                {
                    if ((!m_chkBoxUnderlying.Checked) && (CUIFunctions.IsUserPrivilegesAllowed(17, 1) == 0))
                    {
                        CTopMostMessageBox.Show(INFOFEED_UNDERLYING_INPUT_PARAMETER, m_strFormTitle, MessageBoxButtons.OK);
                        return;
                    }
                }
                // For MCX-SX the required right depends on the instrument: (17, 1) for OPTCUR, the
                // same pair NSE-CUR uses, and (34, 3) for anything else.
                if (this.Segment == "MCX-SX")
                {
                    if (this.Instrument == "OPTCUR")
                    {
                        if ((!m_chkBoxUnderlying.Checked) && (CUIFunctions.IsUserPrivilegesAllowed(17, 1) == 0))
                        {
                            CTopMostMessageBox.Show(INFOFEED_UNDERLYING_INPUT_PARAMETER, m_strFormTitle, MessageBoxButtons.OK);
                            return;
                        }
                    }
                    else
                    {
                        if ((!m_chkBoxUnderlying.Checked) && (CUIFunctions.IsUserPrivilegesAllowed(34, 3) == 0))
                        {
                            CTopMostMessageBox.Show(INFOFEED_UNDERLYING_INPUT_PARAMETER, m_strFormTitle, MessageBoxButtons.OK);
                            return;
                        }
                    }
                }
                // MCX only accepts OPTFUT. Any other instrument returns silently, before any key
                // is built.
                if (this.Segment == "MCX")
                {
                    if (Instrument == "OPTFUT")
                    {
                        if ((!m_chkBoxUnderlying.Checked) && CUIFunctions.IsUserPrivilegesAllowed(2, 1) == 0)
                        {
                            CTopMostMessageBox.Show(INFOFEED_UNDERLYING_INPUT_PARAMETER, m_strFormTitle, MessageBoxButtons.OK);
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                // NCDEX has the same rule: only OPTFUT continues, checked against right (9, 1).
                if (this.Segment == "NCDEX")
                {
                    if ((this.Instrument == "OPTFUT"))
                    {
                        if ((!m_chkBoxUnderlying.Checked) && CUIFunctions.IsUserPrivilegesAllowed(9, 1) == 0)
                        {
                            CTopMostMessageBox.Show(INFOFEED_UNDERLYING_INPUT_PARAMETER, m_strFormTitle, MessageBoxButtons.OK);
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                // Key building. Each segment fills strKey and strFAOKey with its own builders, and
                // a -1 from any builder stops the click.
                if (this.Segment == "NSE")
                {
                    // Outside message code 1, a MININIFTY code is swapped for the NIFTY code. This
                    // nFTCode is used only for the underlying keys below, never for the option
                    // key.
                    if ((this.MessageCode != 1) && (FTCode == FTCODE_MININIFTY))
                    {
                        nFTCode = FTCODE_NIFTY;
                    }
                    else
                    {
                        nFTCode = FTCode;
                    }
                    // With futures checked, the underlying is a futures contract on the same
                    // expiry. An OPTIDX option maps to FUTIDX and every other instrument to
                    // FUTSTK.
                    if (m_chkBoxFutures.Checked)
                    {
                        if (System.Text.Encoding.ASCII.GetString(btInstrumentName) == "OPTIDX")
                        {
                            btProductType = System.Text.Encoding.ASCII.GetBytes("FUTIDX");
                        }
                        else
                        {
                            btProductType = System.Text.Encoding.ASCII.GetBytes("FUTSTK");
                        }
                        btCalcSpread = System.Text.Encoding.ASCII.GetBytes("XX");
                        // The futures key passes strike 0 and "XX" in the option-type slot.
                        int nCreateKey = CNSEFAOTouchlineDetail.CreateKey(4, 2, nFTCode, btProductType, nExpiryDate, 0, btCalcSpread, ref strKey);
                        if (-1 == nCreateKey)
                        {
                            CErrorLog.WriteLog("CFrmOptionCalculator", "ProcessMarketWatchKey()", "CNSEEQMultipleIndicesBcast.CreateKey() Failed", 1);
                            return;
                        }
                    }
                    else if (this.MessageCode == 1)
                    {
                        // Message code 1 takes an equity touchline key built from series and
                        // market type. It uses the raw FTCode, so no MININIFTY swap applies here.
                        int nCreateKey = CNSEEQTouchlineDetail.CreateKey(4, 1, FTCode, btSeries, btMarketType, ref strKey);
                        if (-1 == nCreateKey)
                        {
                            CErrorLog.WriteLog("CFrmOptionCalculator", "m_BtnAdd_Click()", "CNSEEQTouchlineDetail.CreateKey() Failed", 1);
                            return;
                        }
                    }
                    else
                    {
                        // Any other message code takes the index broadcast key with the possibly
                        // swapped code.
                        int nCreateKey = CNSEEQMultipleIndicesBcast.CreateKey(4, 1, nFTCode, ref strKey);
                        if (-1 == nCreateKey)
                        {
                            CErrorLog.WriteLog("CFrmOptionCalculator", "ProcessMarketWatchKey()", "CNSEEQMultipleIndicesBcast.CreateKey() Failed", 1);
                            return;
                        }
                    }
                    // The NSE option key always uses the unswapped FTCode and the strike in
                    // hundredths, so 250.25 becomes 25025.
                    int nCreateKeyFAO = CNSEFAOTouchlineDetail.CreateKey(4, 2, FTCode, btInstrumentName, nExpiryDate, System.Convert.ToInt32(this.StrikePrice * 100), btOptionType, ref strFAOKey);
                    if (-1 == nCreateKeyFAO)
                    {
                        CErrorLog.WriteLog("CFrmOptionCalculator", "m_BtnAdd_Click()", "CNSEFAOTouchlineDetail.CreateKey() Failed", 1);
                        return;
                    }
                }//For NSE Seg
                else
                    if (this.Segment == "NSE-CUR")
                    {
                        // For NSE-CUR the option key is built only for message code 1, from the
                        // strike with no scaling. Convert.ToInt32 rounds to even, so 72.5 becomes
                        // 72. Other codes leave strFAOKey empty.
                        if (this.MessageCode == 1)
                        {
                            int nCreateKeyFAO = CNCXFAOTouchlineDetail.CreateKey(35, 1, FTCode, btInstrumentName, nExpiryDate, System.Convert.ToInt32(this.StrikePrice), btOptionType, ref strFAOKey);
                            if (-1 == nCreateKeyFAO)
                            {
                                CErrorLog.WriteLog("CFrmOptionCalculator", "m_BtnAdd_Click()", "CNCXFAOTouchlineDetail.CreateKey() Failed", 1);
                                return;
                            }
                        }
                        // The form field is set to a fixed ticker, which also feeds the spot key
                        // below.
                        m_strSymbolForKey = "USDINRCOMP";
                        byte[] btEncodedTicker = System.Text.Encoding.ASCII.GetBytes(m_strSymbolForKey);

                        // The underlying is either the FUTCUR futures on the option's expiry or,
                        // when futures is unchecked, the contributor spot key.
                        if (m_chkBoxFutures.Checked)
                        {
                            btProductType = System.Text.Encoding.ASCII.GetBytes("FUTCUR");
                            btCalcSpread = System.Text.Encoding.ASCII.GetBytes("XX");
                            int nCreateKey = CNCXFAOTouchlineDetail.CreateKey(35, 1, FTCode, btProductType, nExpiryDate, 0, btCalcSpread, ref strKey);
                            if (-1 == nCreateKey)
                            {
                                CErrorLog.WriteLog("CFrmOptionCalculator", "m_BtnAdd_Click()", "CNCXFAOTouchlineDetail.CreateKey() Failed", 1);
                                return;
                            }
                        }
                        else
                        {
                            // A failed spot key returns without writing to the error log.
                            int nCreateKey = CTPContributorSpotTouchlineDetail.CreateKey(17, 1, FTCode, btEncodedTicker, ref strKey);
                            if (-1 == nCreateKey)
                            {
                                return;
                            }
                        }
                    }//For NCX
                    else
                        if (this.Segment == "MCX-SX")
                        {
                            // The option keys for MCX-SX use the IdentifierOfUnderlying property
                            // as it stands, with no lookup of their own.
                            int nIdentifierOF_Underlying = IdentifierOfUnderlying;
                            if (this.Instrument == "OPTCUR")
                            {
                                // OPTCUR builds both keys only for message code 1. Other codes
                                // leave both keys empty and still reach validation and
                                // AddRecordsInGridView.
                                if (this.MessageCode == 1)
                                {
                                    int nCreateKeyFAO = CMCXSEFAOTouchlineDetail.CreateKey(34, 1, FTCode, nIdentifierOF_Underlying, btOptionType, nExpiryDate, System.Convert.ToInt32(this.StrikePrice), ref strFAOKey);
                                    if (-1 == nCreateKeyFAO)
                                    {
                                        CErrorLog.WriteLog("CFrmOptionCalculator", "m_BtnAdd_Click()", "CMCXSEFAOTouchlineDetail.CreateKey() Failed", 1);
                                        return;
                                    }
                                    m_strSymbolForKey = "USDINRCOMP";
                                    byte[] btEncodedTicker = System.Text.Encoding.ASCII.GetBytes(m_strSymbolForKey);
                                    int nCreateKey = CTPContributorSpotTouchlineDetail.CreateKey(17, 1, FTCode, btEncodedTicker, ref strKey);
                                    if (-1 == nCreateKey)
                                    {
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // For instruments other than OPTCUR, the underlying is an equity
                                // key for message code 1 or an index key otherwise. Both are built
                                // with (34, 3).
                                if (MessageCode == 1)
                                {
                                    int nCreateKey = CMCXSEEQTouchlineDetail.CreateKey(34, 3, FTCode, btSeries, nMarketType, ref strKey);
                                    if (-1 == nCreateKey)
                                    {
                                        CErrorLog.WriteLog("CFrmOptionCalculator", "m_BtnAdd_Click()", "CMCXSEEQTouchlineDetail.CreateKey() Failed", 1);
                                        return;
                                    }
                                }
                                else
                                {
                                    int nCreateKey = CMCXSXIndexInfo.CreateKey(34, 3, FTCode, ref strKey);
                                    if (-1 == nCreateKey)
                                    {
                                        CErrorLog.WriteLog("CFrmOptionCalculator", "m_BtnAdd_Click()", "CMCXSXIndexInfo.CreateKey() Failed", 1);
                                        return;
                                    }
                                }

                                // The MCX-SX derivative key passes the strike unscaled. For
                                // example, 1250.6 rounds to 1251.
                                int nCreateKeyFAO = CMCXSEDERVTouchlineDetail.CreateKey(34, 4, FTCode, nIdentifierOF_Underlying, btOptionType, nExpiryDate, System.Convert.ToInt32(this.StrikePrice), ref strFAOKey);
                                if (-1 == nCreateKeyFAO)
                                {
                                    CErrorLog.WriteLog("CFrmOptionCalculator", "m_BtnAdd_Click()", "CMCXSEFAOTouchlineDetail.CreateKey() Failed", 1);
                                    return;
                                }
                            }
                        }//For MCX_SX
                        else if (this.Segment == "MCX")
                        {
                            // The option key built after this branch uses this property value,
                            // while the futures key inside the branch uses an identifier looked up
                            // again.
                            int nIdentifierOF_Underlying = IdentifierOfUnderlying;
                            if (this.MessageCode == 1)
                            {
                                // The (2, 1) right is checked here regardless of the underlying
                                // box, so a ticked box doesn't bypass it for message code 1.
                                if (CUIFunctions.IsUserPrivilegesAllowed(2, 1) == 0)
                                {
                                    CTopMostMessageBox.Show(INFOFEED_UNDERLYING_INPUT_PARAMETER, m_strFormTitle, MessageBoxButtons.OK);
                                    return;
                                }

                                // Searches the contract lists for Description for the nearest
                                // usable expiry to put in the futures key. It starts from today's
                                // date in seconds since the 1980 reference date.
                                CLINKLIST objLinkList = new CLINKLIST();
                                System.DateTime dtReferenceDate = new System.DateTime(1980, 1, 1);
                                System.DateTime dtCurrentDate = System.DateTime.Today;
                                System.TimeSpan objnTimeSpan = dtCurrentDate.Subtract(dtReferenceDate);
                                int nCurrentDate = (int)objnTimeSpan.TotalSeconds;
                                bool blnIsOption = true;
                                CMCXDataInfo objScrip = new CMCXDataInfo();
                                objScrip.GetContractTypeRecordsWithSymbol(this.Description, blnIsOption, this.Instrument, ref objLinkList);
                                int nNoOfNodes = objLinkList.GetNoOfNodes();
                                {
                                    // The linked list is walked with GetFirstNode for the first
                                    // node and GetNextNode for the rest. Each node is treated as a
                                    // SortedList keyed by an int date.
                                    for (int index = 0; index < nNoOfNodes; index++)
                                    {
                                        SortedList<int, CTickerPlantMCXScripInfo> objSortedList;

                                        if (index == 0)
                                        {
                                            objSortedList = (SortedList<int, CTickerPlantMCXScripInfo>)objLinkList.GetFirstNode();
                                        }
                                        else
                                        {
                                            objSortedList = (SortedList<int, CTickerPlantMCXScripInfo>)objLinkList.GetNextNode();
                                        }
                                        System.Collections.ArrayList arrNotExpired = new System.Collections.ArrayList();
                                        // Keys that fail the check are gathered first and removed
                                        // afterwards, because removing them while indexing would
                                        // shift later entries. Each key is checked against
                                        // nCurrentDate together with that scrip's delivery start
                                        // date.
                                        for (int i = 0; i < objSortedList.Count; i++)
                                        {
                                            short expirydatecheckFlag = 1;
                                            // The flag starts at 1, and any value the check leaves
                                            // other than 1 marks the key for removal.
                                            CCommonFunctions.CheckForExpiry(2, nCurrentDate, objSortedList.Keys[i], objSortedList.Values[i].m_objScripDetail.m_nDeliveryStartDate, ref expirydatecheckFlag);
                                            if (expirydatecheckFlag != 1)
                                            {
                                                arrNotExpired.Add(objSortedList.Keys[i]);
                                            }
                                        }
                                        foreach (int expired in arrNotExpired)
                                        {
                                            objSortedList.Remove(expired);
                                        }
                                        // SortedList keys ascend, so Keys[0] is the earliest
                                        // remaining date. It replaces nCurrentDate, and later
                                        // nodes are then checked against it. A list emptied by the
                                        // check leaves the date unchanged.
                                        if (objSortedList.Count > 0)
                                        {
                                            nCurrentDate = objSortedList.Keys[0];
                                        }
                                    }
                                }

                                int nIdentifierOfUnderlying = 0;
                                // The underlying identifier is looked up for Description at the
                                // chosen date. A -1 logs and stops.
                                int i_nRet = objScrip.GetIdentifierOfTheUnderlying(this.Description, nCurrentDate, ref nIdentifierOfUnderlying);
                                if(-1 == i_nRet)
                                {
                                    CErrorLog.WriteLog("CFrmOptionCalculator", "GetIdentifierUnderlying()", "MCX GetIdentifierUnderlying() failed", 1);
                                    return;
                                }
                                btCalcSpread = System.Text.Encoding.ASCII.GetBytes("XX");
                                // The MCX futures key uses the looked-up identifier, the chosen
                                // date, strike 0 and "XX".
                                int nCreateKey = CMCXFAOTouchlineDetail.CreateKey(2, 1, FTCode, nIdentifierOfUnderlying, nCurrentDate, 0, btCalcSpread, ref strKey);
                                if (-1 == nCreateKey)
                                {
                                    CErrorLog.WriteLog("CFrmOptionCalculator", "ProcessMarketWatchKey()", "CNSEEQMultipleIndicesBcast.CreateKey() Failed", 1);
                                    return;
                                }
                            }
                            // The MCX option key scales strike to hundredths before converting,
                            // as NSE and NCDEX do, so 101.5 becomes 10150.
                            int nCreateKeyFAO = CMCXFAOTouchlineDetail.CreateKey(2, 1, FTCode, nIdentifierOF_Underlying, nExpiryDate, System.Convert.ToInt32(this.StrikePrice * 100), btOptionType, ref strFAOKey);
                            if (-1 == nCreateKeyFAO)
                            {
                               CErrorLog.WriteLog("CFrmOptionCalculator", "m_BtnAdd_Click()", "CMCXFAOTouchlineDetail.CreateKey() Failed", 1);
                                return;
                            }
                        }
                        else
                            if (this.Segment == "NCDEX")
                            {
                                // The futures box only adds the (9, 1) rights check here. The
                                // NCDEX underlying is always the FUTCOM key built below.
                                if (m_chkBoxFutures.Checked)
                                {
                                    if (CUIFunctions.IsUserPrivilegesAllowed(9, 1) == 0)
                                    {
                                        CTopMostMessageBox.Show(INFOFEED_UNDERLYING_INPUT_PARAMETER, m_strFormTitle, MessageBoxButtons.OK);
                                        return;
                                    }
                                }
                                // The instrument bytes are reset to "OPTFUT", the only instrument
                                // that reaches this branch.
                                btInstrumentName = System.Text.Encoding.ASCII.GetBytes("OPTFUT");
                                btDescription = System.Text.Encoding.ASCII.GetBytes(this.Description);
                                nFTCode = FTCode;
                                btCalcSpread = System.Text.Encoding.ASCII.GetBytes("XX");
                                btProductType = System.Text.Encoding.ASCII.GetBytes(("FUTCOM"));

                                CNCDEXDataInfo objNCDEXContract = new CNCDEXDataInfo();
                                CLINKLIST objLinkList = new CLINKLIST();
                                System.DateTime dtReferenceDate = new System.DateTime(1980, 1, 1);
                                System.DateTime dtCurrentDate = System.DateTime.Today;
                                System.TimeSpan objnTimeSpan = dtCurrentDate.Subtract(dtReferenceDate);
                                int nCurrentDate = (int)objnTimeSpan.TotalSeconds;
                                bool blnIsOption = true;
                                // This is the same nearest-date search as the MCX branch, using
                                // the NCDEX contract records for Description.
                                objNCDEXContract.GetContractTypeRecordsWithSymbol(this.Description, blnIsOption, ref objLinkList);
                                int nNoOfNodes = objLinkList.GetNoOfNodes();
                                {
                                    for (int index = 0; index < nNoOfNodes; index++)
                                    {
                                        SortedList<int, CTickerPlantNCDEXScripInfo> objSortedList;

                                        if (index == 0)
                                        {
                                            objSortedList = (SortedList<int, CTickerPlantNCDEXScripInfo>)objLinkList.GetFirstNode();
                                        }
                                        else
                                        {
                                            objSortedList = (SortedList<int, CTickerPlantNCDEXScripInfo>)objLinkList.GetNextNode();
                                        }
                                        ArrayList arrNotExpired = new System.Collections.ArrayList();
                                        for (int i = 0; i < objSortedList.Count; i++)
                                        {
                                            short expirydatecheckFlag = 1;

                                            // The NCDEX expiry check takes segment 9 and no
                                            // delivery start date. Otherwise the flag is handled
                                            // as in MCX.
                                            CCommonFunctions.CheckForExpiry(9, nCurrentDate, objSortedList.Keys[i], ref expirydatecheckFlag);
                                            if (expirydatecheckFlag != 1)
                                            {
                                                arrNotExpired.Add(objSortedList.Keys[i]);
                                            }
                                        }
                                        foreach (int expired in arrNotExpired)
                                        {
                                            objSortedList.Remove(expired);
                                        }
                                        if(objSortedList.Count > 0)
                                        {
                                            nCurrentDate = objSortedList.Keys[0];
                                        }
                                    }
                                }

                                // The underlying FUTCOM key carries the chosen date, strike 0,
                                // "XX", market type and description bytes.
                                int nCreateKey = CNCDEXFAOScripInfo.CreateKey(9, 1, nFTCode, btProductType, nCurrentDate, 0, btCalcSpread, btMarketType, btDescription, ref strKey);
                                if (-1 == nCreateKey)
                                {
                                   CErrorLog.WriteLog("CFrmOptionCalculator", "m_BtnAdd_Click()", "CNCDEXFAOScripInfo.CreateKey() Failed", 1);
                                    return;
                                }
                                // The NCDEX option key scales the strike to hundredths, so 99.99
                                // becomes 9999.
                                int nCreateKeyFAO = CNCDEXFAOScripInfo.CreateKey(9, 1, nFTCode, btInstrumentName, nExpiryDate, System.Convert.ToInt32(this.StrikePrice * 100), btOptionType, btMarketType, btDescription, ref strFAOKey);
                                if (-1 == nCreateKeyFAO)
                                {
                                   CErrorLog.WriteLog("CFrmOptionCalculator", "m_BtnAdd_Click()", "CNCDEXFAOScripInfo.CreateKey() Failed", 1);
                                    return;
                                }
                            }//NCDEX

                // Validation runs only after the keys are built, so a -1 discards them without
                // adding a row.
                if (-1 == ValidateEntry())
                {
                    return;
                }

                // Rate and yield text go through double and back to their shortest form, so
                // "07.50" becomes "7.5". Empty or non-numeric text throws, and the catch below
                // logs it.
                m_TxtBoxInterestRatePercent.Text = System.Convert.ToString(System.Convert.ToDouble(m_TxtBoxInterestRatePercent.Text));
                m_TxtboxDividendYieldPercent.Text = System.Convert.ToString(System.Convert.ToDouble(m_TxtboxDividendYieldPercent.Text));

                // Volatility may be empty. It is normalised only when present, so an empty value
                // goes into the composite key as "".
                if (m_TxtBoxVolatilityPercent.Text != "")
                {
                    m_TxtBoxVolatilityPercent.Text = System.Convert.ToString(System.Convert.ToDouble(m_TxtBoxVolatilityPercent.Text));
                }
                // The underlying price resets to 0 on each add and is taken from the spot box only
                // when the underlying box is ticked and the box is not empty.
                m_nUnderLyingPrice = 0;
                {
                    if (m_chkBoxUnderlying.Checked == true)
                    {
                        if (m_TxtBoxSpotPrice.Text != "")
                        {
                            m_nUnderLyingPrice = System.Convert.ToDouble(m_TxtBoxSpotPrice.Text);
                            // The price is rounded to four decimals through a formatted string, so
                            // 123.456789 becomes "123.4568" and then 123.4568.
                            string strValue = m_nUnderLyingPrice.ToString("0.0000").Trim();
                            m_nUnderLyingPrice = System.Convert.ToDouble(strValue);
                        }
                    }
                }
                // These values are saved to the form's fields before the grid row is added.
                m_strOptionTypeForKey = this.OptionType;
                m_nStrikePriceForKey = (double)(this.DisplayStrikePrice);
                m_strExpiryDateForKey = this.ExpiryDate;
                m_strVolatilityPercentForKey = m_TxtBoxVolatilityPercent.Text;
                m_strInterestRatePercentForKey = m_TxtBoxInterestRatePercent.Text;
                m_strDividendYieldPercentForKey = m_TxtboxDividendYieldPercent.Text;
                m_strSettlementDateforKey = m_TextBoxSettlementDate.Text;
                int nCalculationMethod;
                // The combo's full display names map 1 and 2. Any other text, including an empty
                // box, gives 3.
                if (m_ComboCalculationMethod.Text == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES_FULL_NAME)
                {
                    nCalculationMethod = 1;
                }
                else if (m_ComboCalculationMethod.Text == INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN_FULL_NAME)
                {
                    nCalculationMethod = 2;
                }
                else
                {
                    nCalculationMethod = 3;
                }
                
                // The composite key joins the option key, volatility, rate, yield, settlement text
                // and method number with '|'. For example: option key K, volatility 20, rate 7,
                // yield 0, settlement S and Black-Scholes give "K|20|7|0|S|1".
                string strFTCodeandFAOKeyforBcastKey = strFAOKey + '|' + m_strVolatilityPercentForKey + '|' + m_strInterestRatePercentForKey + '|' + m_strDividendYieldPercentForKey + '|' + m_strSettlementDateforKey + '|' + nCalculationMethod;
                    
                // All three keys go to the grid together. strFAOKey or strKey may be "" when a
                // segment branch built neither.
                AddRecordsInGridView(strFTCodeandFAOKeyforBcastKey, strFAOKey, strKey);

            }
            catch (Exception exception)
            {
               // Any exception, including a conversion or cast failure, is logged at level 3, and
               // no row is added or message shown.
               CErrorLog.WriteLog("CFrmOptionCalculator", "m_BtnAdd_Click()", exception.Message, 3);
            }
        }
        
        /// <summary>
        /// Appends one entry per grid row to the caller's list, without clearing it first. Each
        /// entry is rebuilt from the per-row hashtables and the grid's current cell values, and the
        /// list is then sorted.
        /// </summary>
        public void GetKeyCollection(ref System.Collections.ArrayList f_strArrLstKeyColl)
        {
            try
            {
                // Each key in the row-ID table is a grid row index. Hashtable order isn't defined,
                // so the final order comes from the sort at the end.
                System.Collections.IDictionaryEnumerator keyIterator = m_objHashTableRowIDFTCOde.GetEnumerator();
                while (keyIterator.MoveNext())
                {
                    int nRowID = System.Convert.ToInt32(keyIterator.Key);
                    // Two lookups chain here: row ID to option key, then option key to an FTCode
                    // string in the broadcast-key table.
                    string TradersFormat44Bytefeedebcastkey = (string)m_objHashTableRowIDFAOKey[keyIterator.Key];
                    string FTCode = (string)m_objHashTableEqFAOBroadCastKey[TradersFormat44Bytefeedebcastkey];
                    string strFTCodeandFAOKeyforBcastKey = "";

                    // Grid cells hold the short method names rather than the combo's full names.
                    // They map to the same 1, 2 and otherwise 3.
                    string strCalculationMethod = System.Convert.ToString(m_dgvGridView.Rows[nRowID].Cells[TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME].Value);
                    int nCalculationMethod;
                    if (strCalculationMethod == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES)
                    {
                        nCalculationMethod = 1;
                    }
                    else if (strCalculationMethod == INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN)
                    {
                        nCalculationMethod = 2;
                    }
                    else
                    {
                        nCalculationMethod = 3;
                    }
                    int nEquityForUnderlyingText = 0;
                    // The per-row flag list is indexed by row index, so it must stay aligned with
                    // the grid rows. A value of 1 means the row uses an entered underlying price.
                    nEquityForUnderlyingText = (int)m_ArrEquityForUnderLying[nRowID];
                    double lnSpotPrice = 0;
                    if (nEquityForUnderlyingText == 1)
                    {
                         // The spot price is read from the grid only when the flag is 1. Otherwise
                         // 0 is reported.
                         lnSpotPrice = System.Convert.ToDouble(m_dgvGridView.Rows[nRowID].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value);
                    }
                    // This matches the composite built in m_BtnAdd_Click, but takes the values
                    // from the row's cells, so edits made in the grid are included.
                    strFTCodeandFAOKeyforBcastKey = TradersFormat44Bytefeedebcastkey + '|' + m_dgvGridView.Rows[nRowID].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value + '|' + m_dgvGridView.Rows[nRowID].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value + '|' + m_dgvGridView.Rows[nRowID].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value + '|' + m_dgvGridView.Rows[nRowID].Cells[TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE].Value + '|' + nCalculationMethod;
                   
                    // The entry layout is row~FTCode~optionKey~composite~description~flag|spot.
                    // For example, row 3 with flag 1 and spot 101.25 ends in "~1|101.25".
                    f_strArrLstKeyColl.Add(nRowID.ToString() + '~' + FTCode + '~' + TradersFormat44Bytefeedebcastkey + '~' + strFTCodeandFAOKeyforBcastKey + '~' + m_dgvGridView.Rows[nRowID].Cells["sDescription"].Value + '~' + nEquityForUnderlyingText + '|' + lnSpotPrice);
                }
                myComparerClass myComparer = new myComparerClass();
                // The order comes from myComparerClass. On an exception the list keeps the entries
                // added so far and stays unsorted.
                f_strArrLstKeyColl.Sort(myComparer);
            }
            catch (Exception exception)
            {
               // Failures are logged at level 3 and nothing is raised to the caller.
               CErrorLog.WriteLog("CFrmOptionCalculator", "GetKeyCollection()", exception.Message, 3);
            }
        }
    }
}
