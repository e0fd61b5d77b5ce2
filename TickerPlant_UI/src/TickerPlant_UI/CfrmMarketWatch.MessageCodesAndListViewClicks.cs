/*
 * Rewrites market-watch row keys and handles list view clicks and size queries. InsertContractType
 * adds each row's contract type to its key as "type@@key", taking the type from the row's Tag.
 * InsertMsgCode accepts keys with or without that prefix, strips it, and looks up a message code
 * from the segment, the instrument type and the first Tag field. It splices the code in as the
 * third pipe field, then restores the prefix. Both methods replace the caller's list through the
 * ref parameter, and the click handlers build drag text from the selected row's owner-drawn cells.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;

using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_Global;
using FennoRel;
using TickerPlant_Common;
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
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using ZALVORIX;
using System.Drawing.Drawing2D;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class CfrmMarketWatch : Form, IGeneralUIWindow
    {
        public short InsertMsgCode(ref ArrayList f_objArrayKeyCollection)
        {
            try
            {
                ArrayList m_ArrayKeyTemp = new ArrayList();
                string strSegmentId = "", strInstrumentType = "";
                foreach (string key in f_objArrayKeyCollection)
                {
                    // Empty keys are dropped from the output entirely, not copied.
                    if (key == "")
                        continue;
                    int nContractType = 0;
                    string strKey = key;
                    // Blank placeholder rows are passed through unchanged, without parsing or a
                    // code lookup.
                    if (key.StartsWith("Blank"))
                    {
                        m_ArrayKeyTemp.Add(key);
                        continue;
                    }
                    // A non-numeric text before "@@" makes Convert.ToInt32 throw, which goes to
                    // the outer catch and abandons the whole rewrite.
                    if (key.Contains("@@".ToString()))
                    {
                        nContractType = Convert.ToInt32(key.Split(new string[] { "@@" }, StringSplitOptions.None)[0].ToString());
                        strKey = (key.Split(new string[] { "@@" }, StringSplitOptions.None)[1].ToString());
                    }

                    // A key with fewer than two pipe fields makes strTemp[1] throw, which also
                    // lands in the outer catch.
                    string[] strTemp = (string[])strKey.Split(new Char[] { '|' });
                    int nMsgCode = 0;
                    strSegmentId = strTemp[0];
                    strInstrumentType = strTemp[1];
                    string temp = "";

                    try
                    {
                        // The row is looked up by the key without its prefix, and the first colon
                        // field of its Tag is passed as the third argument. A missing row or Tag
                        // throws here and is only logged, so nMsgCode stays 0 and the key gets "0"
                        // as its code.
                        CUIFunctions.GetMsgCode(Convert.ToInt32(strSegmentId), Convert.ToInt32(strInstrumentType),
                        Convert.ToInt32(m_ListViewControl.Items[strKey].Tag.ToString().Split(new char[] { ':' })[0].ToString()),
                        ref nMsgCode);

                    }
                    catch (Exception ex)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH,
                                "GetMsgCode()"
                                , ex.Message
                                , (short)enumOMLogLevel.OM_LOG_ERROR);
                    }
                    // The two Remove calls drop the segment and the instrument type. "1|2|ABC"
                    // becomes "2|ABC" and then "ABC", which the next line rebuilds with the code
                    // inserted.
                    temp = strKey.Remove(0, strKey.IndexOf('|') + 1);
                    temp = temp.Remove(0, temp.IndexOf('|') + 1);
                    temp = strSegmentId + "|" + strInstrumentType + "|" + "" + nMsgCode.ToString() + "|" + temp;
                    // The prefix is restored only for a positive contract type, so an input like
                    // "0@@..." loses its prefix.
                    if (nContractType > 0)
                        temp = nContractType.ToString() + "@@" + temp;
                    m_ArrayKeyTemp.Add(temp);

                }
                // The caller's list is swapped only after every key succeeds, so an exception
                // midway leaves the original list untouched.
                f_objArrayKeyCollection = m_ArrayKeyTemp;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH,
                        "InsertMsgCode()"
                        , ex.Message
                        , (short)enumOMLogLevel.OM_LOG_ERROR);
            }
            return (short)enumOMErrorCodes.OM_ERROR_SUCCESS;
        }

        public short InsertContractType(ref ArrayList f_objArrayKeyCollection)
        {

            ArrayList m_ArrayKeyTemp = new ArrayList();
            foreach (string key in f_objArrayKeyCollection)
            {
                string strKeyTemp;
                strKeyTemp = key;
                if (m_ListViewControl.Items[key] == null || m_ListViewControl.Items[key].Tag == null)
                {
                    m_ArrayKeyTemp.Add(strKeyTemp);
                    continue;
                }
                int length = m_ListViewControl.Items[key].Tag.ToString().Split(new char[] { ':' }).Length;
                if (length > 1)
                {
                    strKeyTemp = m_ListViewControl.Items[key].Tag.ToString().Split(new char[] { ':' })[1].ToString() + "@@" + key;
                }
                m_ArrayKeyTemp.Add(strKeyTemp);
            }
            f_objArrayKeyCollection = m_ArrayKeyTemp;
            return (short)enumOMErrorCodes.OM_ERROR_SUCCESS;
        }

        private void m_ListViewControl_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            this.BringToFront();
            // Column names must parse as integers or this throws, and clicks on columns named 142
            // to 146 are ignored.
            if (System.Convert.ToInt32(m_ListViewControl.Columns[e.Column].Name) >= 142
                && System.Convert.ToInt32(m_ListViewControl.Columns[e.Column].Name) <= 146)
                return;
            // The portfolio is marked changed only when there are at least two rows.
            if (m_ListViewControl.Items.Count > 1)
            {
                this.m_bPortfolioChanged = true;
            }
            m_ListViewControl.Invalidate(true);
        }

        private void m_ListViewControl_Click(object sender, EventArgs e)
        {
            if (0 >= m_ListViewControl.SelectedIndices.Count)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH,
                        "m_ListViewControl_Click()"
                        , "No selected Items in List View ."
                        , (short)enumOMLogLevel.OM_LOG_ERROR);
                return;
            }
            // The drag text is cleared first, so a Blank row or an early return leaves it empty
            // rather than holding the previous row's text.
            m_ListViewControl.m_strDragItemPicture = "";
            ListViewItem objListViewItemSelected;
            // The selected index is mapped to its item through the virtual-mode table, and the
            // item's name then keys the owner-draw cell array.
            objListViewItemSelected = (ListViewItem)m_objMarketPictureHashforVirtualMode[m_ListViewControl.SelectedIndices[0]];
            if (objListViewItemSelected.Name.StartsWith("Blank"))
                return;
            m_stSubitem[] objMarketWatchArray;
            objMarketWatchArray = (m_stSubitem[])m_objMarketPictureHashforOwnerDraw[objListViewItemSelected.Name];
            // Each visible column's cell text is appended followed by six spaces. The cell array
            // must have at least as many entries as there are columns.
            for (int i = 0; i < m_ListViewControl.Columns.Count; i++)
            {
                m_ListViewControl.m_strDragItemPicture = m_ListViewControl.m_strDragItemPicture + objMarketWatchArray[i].text + "      ";
            }
        }
        public int GetListViewHeight()
        {
            return m_ListViewControl.ClientRectangle.Height;
        }
        public int GetListViewHeaderHeight()
        {
            return m_ListViewControl.GetHeaderHeight();
        }
        public int GetListViewRowHeight()
        {
            // With no rows there is no item rectangle to measure, so the image list's image height
            // is returned instead.
            if (0 == m_ListViewControl.Items.Count)
                return m_ImageList.ImageSize.Height;
            return m_ListViewControl.GetItemRect(0).Height;
        }

        /// <summary>
        /// Each of these forwards the sender and arguments unchanged to the matching menu click
        /// handler.
        /// </summary>
        public void OpenExcel(object sender, EventArgs e)
        {
            m_MenuItemExcel_Click(sender, e);
        }
        public void OpenChart(object sender, EventArgs e)
        {
            m_MenuItemChart_Click(sender, e);
        }

        public void OpenTimeNSales(object sender, EventArgs e)
        {
            m_MenuItemTimeSales_Click(sender, e);
        }

        public void OpenAlert(object sender, EventArgs e)
        {
            m_MenuItemMWAlert_Click(sender, e);
        }

        private void m_ListViewControl_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
           
        }
    }
}
