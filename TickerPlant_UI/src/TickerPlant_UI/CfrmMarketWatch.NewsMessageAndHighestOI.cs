/*
 * Routes incoming news messages into the market watch grid and writes open-interest figures into
 * its owner-drawn cells. ProcessNewsMessage selects two kinds of message by segment id, message
 * code and, for one kind, instrument type. It splits each message's FT code list and, for every
 * code found in m_objHashTableMarketFTCode, stores the serial number, text and source label in
 * m_objHashTableNewsKey before calling ShowNewsIndicator and, for one kind, ShowNewsHeadlines with
 * that code's row list. UpdateMarketWatchOpenInterest1 copies eight call and put figures onto the
 * row's CMarketWatchDataInfo, then fills the matching m_stSubitem entries and invalidates the list
 * view so it repaints. Both methods read column positions from m_objColumnInfo, where -1 means the
 * column is not shown.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using TickerPlant_Common;

using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;

namespace TickerPlant_UI
{
	//Class to show Market Watch
	public partial class CfrmMarketWatch : System.Windows.Forms.Form, IGeneralUIWindow
	{
        /// <summary>
        /// Every path shown returns 0, so a caller cannot tell a handled message from an ignored
        /// one. The message is read through casts and copies with no try block, so a failed cast or
        /// number parse here reaches the caller.
        /// </summary>
        public Int16 ProcessNewsMessage(CGeneralMessage f_objGeneralMessage, Int16 f_nOnlineFlag)
        {
            int l_nMessageType = f_objGeneralMessage.GetSegmentId();
            int l_nInstrumentType = f_objGeneralMessage.GetInstrumentType();
            int l_nMessageCode = f_objGeneralMessage.GetMsgCode();

            // Segment 11 messages are treated as CNorviNorMsg and labelled "TickerNews"; segment 6
            // messages with code 302 are treated as CTickerPlantDJNewsMsg and labelled "DowJones".
            // Any other segment falls through to the final return.
            switch (l_nMessageType)
            {
                case 11:
                    // This branch only feeds the news indicator column, so when that column is
                    // hidden (-1) the message is dropped before any cast or parsing.
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_NEWS_INDICATOR_POS != -1)
                    {
                        switch (l_nInstrumentType)
                        {
                            // Only instrument type 1 with message code 1 is read; other
                            // combinations are ignored.
                            case 1:
                                switch (l_nMessageCode)
                                {
                                    case 1:
                                        CCommonNorviNorData l_objCCommonNorviNorData = new CCommonNorviNorData();
                                        // The cast throws InvalidCastException if a segment 11
                                        // message of this type and code is not a CNorviNorMsg.
                                        CNorviNorMsg l_objNorviNorMsg = (CNorviNorMsg)f_objGeneralMessage;

                                        // The copy gives access to the fixed byte fields, which
                                        // are then turned into strings by RemoveTrailingNullChar.
                                        l_objCCommonNorviNorData.CopyFrom(l_objNorviNorMsg);

                                        string l_strFTCode = "";
                                        string l_strNewsText = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objCCommonNorviNorData.m_btCaption);
                                        string l_strSerialNo = Convert.ToString(l_objCCommonNorviNorData.m_nSerialNo);
                                        string l_strIfDj = "TickerNews";
                                        l_strFTCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objCCommonNorviNorData.m_btFTCode);
                                        string l_strActiveFlag = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objCCommonNorviNorData.m_btActiveFlag);
                                        string l_strUpdateFlag = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objCCommonNorviNorData.m_btUpdateFlag);
                                        // An item is used only when the active flag is "Y" and the
                                        // update flag is "N", compared without case and
                                        // surrounding spaces, and only when some FT code is
                                        // present.
                                        if (l_strActiveFlag.ToUpper().Trim() == "Y" && l_strUpdateFlag.ToUpper().Trim() == "N" && l_strFTCode != "")
                                        {
                                            // The FT codes come as a comma-separated list; for
                                            // example "12,,34" yields "12", "" and "34", and the
                                            // empty entry is skipped by the next check.
                                            string[] l_arrFTCodes = l_strFTCode.Split(new char[] { ',' });
                                            foreach (string l_strFTCode1 in l_arrFTCodes)
                                            {
                                                // Convert.ToInt32 throws FormatException on a
                                                // non-numeric entry. The market table is keyed by
                                                // the integer code while the news table uses the
                                                // string code.
                                                if (l_strFTCode1 != "" && m_objHashTableMarketFTCode.Contains(Convert.ToInt32(l_strFTCode1)))
                                                {
                                                    // The array order is serial number, text, source
                                                    // label; code that reads m_objHashTableNewsKey
                                                    // depends on this order.
                                                    string[] l_arrNews = { l_strSerialNo, l_strNewsText, l_strIfDj };
                                                    // Only the latest item per FT code is kept: an
                                                    // existing entry is overwritten rather than added
                                                    // again.
                                                    if (m_objHashTableNewsKey.Contains(l_strFTCode1))
                                                    {
                                                        m_objHashTableNewsKey[l_strFTCode1] = l_arrNews;
                                                    }
                                                    else
                                                    {
                                                        m_objHashTableNewsKey.Add(l_strFTCode1, l_arrNews);
                                                    }
                                                    // Here the list stored in m_objHashTableMarketFTCode
                                                    // is passed directly, whereas the segment 6 branch
                                                    // passes copies.
                                                    ShowNewsIndicator(l_strFTCode1, (ArrayList)m_objHashTableMarketFTCode[Convert.ToInt32(l_strFTCode1)]);
                                                }
                                            }
                                        }
                                        break;

                                    default:
                                        break;
                                }
                                break;

                            default:
                                break;
                        }
                    }
                    break;

                case 6:
                    // This source can feed both the indicator and the headline columns, so it is
                    // processed if either one is visible.
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_NEWS_INDICATOR_POS != -1 || m_objColumnInfo.m_objColumnPos.MARKETWATCH_HEADLINE_POS != -1)
                    {
                        switch (l_nMessageCode)
                        {
                            case 302:
                                CCommonNewsData l_objCCommonNewsData = new CCommonNewsData();
                                // Throws InvalidCastException if a segment 6, code 302 message is
                                // not a CTickerPlantDJNewsMsg.
                                CTickerPlantDJNewsMsg l_objTickerPlantDJNewsMsg = (CTickerPlantDJNewsMsg)f_objGeneralMessage;

                                l_objCCommonNewsData.CopyFrom(l_objTickerPlantDJNewsMsg);

                                string l_strFTCode = "";
                                string l_strNewsText = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objCCommonNewsData.m_btHeadline);
                                // The serial key joins product id, service id, message date and
                                // sequence number with '|'; for example the parts "A", "B", "C"
                                // and "7" give "A|B|C|7".
                                string l_strSerialNo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objCCommonNewsData.m_btProductID) + '|'.ToString() + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objCCommonNewsData.m_btServiceID) + '|'.ToString() + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objCCommonNewsData.m_btMsgDate) + '|'.ToString() + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objCCommonNewsData.m_btMsgSequenceNo);
                                string l_strIfDj = "DowJones";
                                l_strFTCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objCCommonNewsData.m_btFTCode);
                                if (l_strFTCode != "")
                                {
                                    // This source separates FT codes with '|' rather than the
                                    // comma used for segment 11.
                                    string[] l_arrFTCodes = l_strFTCode.Split(new char[] { '|' });
                                    foreach (string l_strFTCodes in l_arrFTCodes)
                                    {
                                        // As in the other branch, empty entries are skipped and a
                                        // non-numeric entry throws FormatException from
                                        // Convert.ToInt32.
                                        if (l_strFTCodes != "" && m_objHashTableMarketFTCode.Contains(Convert.ToInt32(l_strFTCodes)))
                                        {
                                            string[] l_arrNews = { l_strSerialNo, l_strNewsText, l_strIfDj };
                                            if (m_objHashTableNewsKey.Contains(l_strFTCodes))
                                            {
                                                m_objHashTableNewsKey[l_strFTCodes] = l_arrNews;
                                            }
                                            else
                                            {
                                                m_objHashTableNewsKey.Add(l_strFTCodes, l_arrNews);
                                            }
                                            // The row list is looked up once and cloned separately
                                            // for each call, so each callee gets its own list.
                                            // ArrayList.Clone is shallow, so the row objects
                                            // inside are still shared.
                                            ArrayList l_objArrayListRowObjects = (ArrayList)m_objHashTableMarketFTCode[Convert.ToInt32(l_strFTCodes)];

                                            // Each column is checked again because the outer test
                                            // only guaranteed that at least one of them is
                                            // visible.
                                            if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_NEWS_INDICATOR_POS != -1)
                                            {
                                                ShowNewsIndicator(l_strFTCodes, (ArrayList)l_objArrayListRowObjects.Clone());
                                            }

                                            if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_HEADLINE_POS != -1)
                                            {
                                                ShowNewsHeadlines(l_strFTCodes, (ArrayList)l_objArrayListRowObjects.Clone());
                                            }
                                        }
                                    }
                                }
                                break;

                            default:
                                break;
                        }
                    }
                    break;

                default:
                    break;
            }
            return 0;
        }


        /// <summary>
        /// Strike prices arrive in hundredths and are shown with two decimals, while open interest
        /// is shown as a whole number. A zero figure is shown as an empty cell. Any exception is
        /// written to the error log and 0 is still returned, so the caller cannot tell whether the
        /// update succeeded.
        /// </summary>
        private Int16 UpdateMarketWatchOpenInterest1(long f_nHighestCEOI, long f_nHighestCESP, long f_nSecondHighestCEOI, long f_nSecondHighestCESP, long f_nHighestPEOI, long f_nHighestPESP, long f_nSecondHighestPEOI, long f_nSecondHighestPESP, string f_strKeyInfo)
        {
            try
            {
                // IndexOfKey gives -1 when the row is not in the list view. In that case the data
                // object below is still updated, but no cell is touched.
                int l_nItemplace = m_ListViewControl.Items.IndexOfKey(f_strKeyInfo);
                int l_nSubItemplace = 0;
                m_stSubitem[] l_arrBtValues1 = (m_stSubitem[])m_objMarketPictureHashforOwnerDraw[f_strKeyInfo];

                CMarketWatchDataInfo l_objMarketWatchDataInfo;
                l_objMarketWatchDataInfo = (CMarketWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo];

                // The figures are stored on the data object before any display work, so they are
                // kept even when the row is not currently listed.
                l_objMarketWatchDataInfo.m_nHighestCEOpenInterest = f_nHighestCEOI;
                l_objMarketWatchDataInfo.m_nHighestCEStrikePrice = f_nHighestCESP;
                l_objMarketWatchDataInfo.m_nSecondHighestCEOpenInterest = f_nSecondHighestCEOI;
                l_objMarketWatchDataInfo.m_nSecondHighestCEStrikePrice = f_nSecondHighestCESP;

                l_objMarketWatchDataInfo.m_nHighestPEOpenInterest = f_nHighestPEOI;
                l_objMarketWatchDataInfo.m_nHighestPEStrikePrice = f_nHighestPESP;
                l_objMarketWatchDataInfo.m_nSecondHighestPEOpenInterest = f_nSecondHighestPEOI;
                l_objMarketWatchDataInfo.m_nsecondHighestPEStrikePrice = f_nSecondHighestPESP;

                if (l_nItemplace != -1)
                { 
                    // This is read while l_nSubItemplace is still 0, so it is the row's first
                    // subitem. Its Bounds is the rectangle that every block below invalidates.
                    System.Windows.Forms.ListViewItem.ListViewSubItem objSubitem = m_ListViewControl.Items[l_nItemplace].SubItems[l_nSubItemplace];

                    // Each block runs only when its column is visible, points l_nSubItemplace at
                    // that column, and writes the owner-draw entry at that index.
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGHEST_CE_OPEN_INTEREST_POS != -1 && l_nItemplace != -1)
                    {
                        l_nSubItemplace = m_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGHEST_CE_OPEN_INTEREST_POS;
                        string l_strHighestCEOpenInterest = f_nHighestCEOI.ToString();
                        // long.ToString yields "0" only for zero, so zero open interest shows as
                        // blank; negative values are shown unchanged.
                        if (l_strHighestCEOpenInterest != "0" && l_strHighestCEOpenInterest != null)
                        {
                            l_arrBtValues1[l_nSubItemplace].text = l_strHighestCEOpenInterest;
                        }
                        else
                        {
                            l_arrBtValues1[l_nSubItemplace].text = "";
                        }
                        // value is reset to 0 for each cell this method writes.
                        l_arrBtValues1[l_nSubItemplace].value = 0;
                        m_ListViewControl.Invalidate(objSubitem.Bounds); //This is to update display...
                    }

                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGHEST_CE_STRIKE_PRICE_POS != -1 && l_nItemplace != -1)
                    {
                        l_nSubItemplace = m_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGHEST_CE_STRIKE_PRICE_POS;
                        // The long is divided by 100.00 as a double, rounded to two places and
                        // formatted as "0.00"; for example 1234550 becomes "12345.50" and 5
                        // becomes "0.05". A zero price formats as "0.00" and is shown blank.
                        string l_strHighestCEStrikePrice = Convert.ToDouble(System.Math.Round(f_nHighestCESP / 100.00, 2)).ToString("0.00");
                        if (l_strHighestCEStrikePrice != "0.00" && l_strHighestCEStrikePrice != "0" && l_strHighestCEStrikePrice != null)
                            l_arrBtValues1[l_nSubItemplace].text = l_strHighestCEStrikePrice;
                        else
                            l_arrBtValues1[l_nSubItemplace].text = "";
                        l_arrBtValues1[l_nSubItemplace].value = 0;
                        m_ListViewControl.Invalidate(objSubitem.Bounds); //This is to update display...
                    }

                    // Same handling for the second-highest call open interest, reusing the local
                    // name from the first block.
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_CE_OPEN_INTEREST_POS != -1 && l_nItemplace != -1)
                    {
                        l_nSubItemplace = m_objColumnInfo.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_CE_OPEN_INTEREST_POS;
                        string l_strHighestCEOpenInterest = f_nSecondHighestCEOI.ToString();
                        if (l_strHighestCEOpenInterest != "0" && l_strHighestCEOpenInterest != null)
                        {
                            l_arrBtValues1[l_nSubItemplace].text = l_strHighestCEOpenInterest;
                        }
                        else
                        {
                            l_arrBtValues1[l_nSubItemplace].text = "";
                        }
                        l_arrBtValues1[l_nSubItemplace].value = 0;
                        m_ListViewControl.Invalidate(objSubitem.Bounds); //This is to update display...
                    }

                    // Second-highest call strike price, scaled by 100 and blanked at zero like the
                    // first strike block.
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_CE_STRIKE_PRICE_POS != -1 && l_nItemplace != -1)
                    {
                        l_nSubItemplace = m_objColumnInfo.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_CE_STRIKE_PRICE_POS;
                        string l_strHighestCEStrikePrice = Convert.ToDouble(System.Math.Round(f_nSecondHighestCESP / 100.00, 2)).ToString("0.00");
                        if (l_strHighestCEStrikePrice != "0.00" && l_strHighestCEStrikePrice != "0" && l_strHighestCEStrikePrice != null)
                            l_arrBtValues1[l_nSubItemplace].text = l_strHighestCEStrikePrice;
                        else
                            l_arrBtValues1[l_nSubItemplace].text = "";
                        l_arrBtValues1[l_nSubItemplace].value = 0;
                        m_ListViewControl.Invalidate(objSubitem.Bounds); //This is to update display...
                    }

                    // Put-side blocks follow, in the same order as the call side: highest open
                    // interest, highest strike, then the two second-highest values.
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGHEST_PE_OPEN_INTEREST_POS != -1 && l_nItemplace != -1)
                    {
                        l_nSubItemplace = m_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGHEST_PE_OPEN_INTEREST_POS;
                        string l_strHighestCEOpenInterest = f_nHighestPEOI.ToString();
                        if (l_strHighestCEOpenInterest != "0" && l_strHighestCEOpenInterest != null)
                        {
                            l_arrBtValues1[l_nSubItemplace].text = l_strHighestCEOpenInterest;
                        }
                        else
                        {
                            l_arrBtValues1[l_nSubItemplace].text = "";
                        }
                        l_arrBtValues1[l_nSubItemplace].value = 0;
                        m_ListViewControl.Invalidate(objSubitem.Bounds); //This is to update display...
                    }

                    // Highest put strike price, divided by 100 and formatted to two decimals.
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGHEST_PE_STRIKE_PRICE_POS != -1 && l_nItemplace != -1)
                    {
                        l_nSubItemplace = m_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGHEST_PE_STRIKE_PRICE_POS;
                        string l_strHighestCEStrikePrice = Convert.ToDouble(System.Math.Round(f_nHighestPESP / 100.00, 2)).ToString("0.00");
                        if (l_strHighestCEStrikePrice != "0.00" && l_strHighestCEStrikePrice != "0" && l_strHighestCEStrikePrice != null)
                            l_arrBtValues1[l_nSubItemplace].text = l_strHighestCEStrikePrice;
                        else
                            l_arrBtValues1[l_nSubItemplace].text = "";
                        l_arrBtValues1[l_nSubItemplace].value = 0;
                        m_ListViewControl.Invalidate(objSubitem.Bounds); //This is to update display...
                    }

                    // Second-highest put open interest, blank when zero.
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_PE_OPEN_INTEREST_POS != -1 && l_nItemplace != -1)
                    {
                        l_nSubItemplace = m_objColumnInfo.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_PE_OPEN_INTEREST_POS;
                        string l_strHighestCEOpenInterest = f_nSecondHighestPEOI.ToString();
                        if (l_strHighestCEOpenInterest != "0" && l_strHighestCEOpenInterest != null)
                        {
                            l_arrBtValues1[l_nSubItemplace].text = l_strHighestCEOpenInterest;
                        }
                        else
                        {
                            l_arrBtValues1[l_nSubItemplace].text = "";
                        }
                        l_arrBtValues1[l_nSubItemplace].value = 0;
                        m_ListViewControl.Invalidate(objSubitem.Bounds); //This is to update display...
                    }

                    // Second-highest put strike price, using the same scaling and zero test as the
                    // other strike columns.
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_PE_STRIKE_PRICE_POS != -1 && l_nItemplace != -1)
                    {
                        l_nSubItemplace = m_objColumnInfo.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_PE_STRIKE_PRICE_POS;
                        string l_strHighestCEStrikePrice = Convert.ToDouble(System.Math.Round(f_nSecondHighestPESP / 100.00, 2)).ToString("0.00");
                        if (l_strHighestCEStrikePrice != "0.00" && l_strHighestCEStrikePrice != "0" && l_strHighestCEStrikePrice != null)
                            l_arrBtValues1[l_nSubItemplace].text = l_strHighestCEStrikePrice;
                        else
                            l_arrBtValues1[l_nSubItemplace].text = "";
                        l_arrBtValues1[l_nSubItemplace].value = 0;
                        m_ListViewControl.Invalidate(objSubitem.Bounds); //This is to update display...
                    }
                }
                // The method returns 0 whether or not the row was found in the list view.
                return 0;
            }
            catch (Exception ex)
            {
                // The log entry records the market watch file name, this method's name and the
                // exception message as an error-log entry.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "UpdateMarketWatchOpenInterest1()", ex.Message, Convert.ToInt16(TickerPlant_Common.LogType.ERRORLOG));
                return 0;
            }

        }

	}
}
