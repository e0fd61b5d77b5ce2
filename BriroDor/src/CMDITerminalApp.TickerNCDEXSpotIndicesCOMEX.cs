/*
 * Formats feed records for the ticker page. Each method turns a CCommonFeedDataInfo record into a
 * pipe-separated list of field-id=value pairs, and each handles a different record layout. Both
 * read the header time stamp as seconds counted from 1 January 1980, and both skip records that
 * show no price activity. A record that passes is written into the value of the hidden element
 * m_HdnProfileString in m_WebBrowserTicker's document. Then onclick is raised on m_BtnAppletInit.
 * The value is set before the click, so whatever handles the click sees the new string; both
 * methods return 0.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.Xml.Schema;
using TickerPlant_Common;
using TickerPlant_UI;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {

        /// <summary>
        /// Sends a message only when the last trade rate is nonzero; a record with a zero rate
        /// leaves the page unchanged. Pairs go out in a fixed order, mandatory header fields first
        /// and record fields after them, each pair after the first preceded by '|'.
        /// </summary>
        private short ShowTickerNCDEXSpotIndicesDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
	    {
		    System.Text.StringBuilder lstrMsg = new System.Text.StringBuilder();
		    // Parsing "01/01/1980" yields 1 January 1980 under any day/month order, because both
		    // parts are 01.
		    DateTime ltEpoch = DateTime.Parse("01/01/1980");
		    DateTime ltDate = ltEpoch;

		    ltDate = ltEpoch;
		    int lTimeStamp = (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
		    long lSymbol = (int)FieldIds.TEJI_F_NSESPOTIDXSYM;
		
		    // Example: a header time stamp of 86400 seconds gives 2 January 1980 00:00:00.
		    ltDate = ltEpoch.AddSeconds(lTimeStamp);
		    if(f_objTickerDataInfo.m_nLastTradeRate != 0)
		    {
			    // The first pair has no leading separator, so the string starts with the
			    // action-type id; the update flag and broadcast sequence number pairs are sent
			    // with empty values.
			    lstrMsg.Append(((int)EnumMandatoryFields.FIELD_ID_ACTION_TYPE).ToString()+"=0");
			    lstrMsg.Append('|' + ((int)EnumMandatoryFields.FIELD_ID_UPDATE_FLAG).ToString() + "=");
			    lstrMsg.Append('|' + ((int)EnumMandatoryFields.FIELD_ID_ALTERNATE_STATES).ToString() + "=0");
			    lstrMsg.Append('|' + ((int)EnumMandatoryFields.FIELD_ID_INTERNAL_SEGMENT_NO).ToString() + "=" + ((int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId));
			    lstrMsg.Append('|' + ((int)EnumMandatoryFields.FIELD_ID_MESSAGE_CATEGORY).ToString() + "=" + ((int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory));
			    lstrMsg.Append('|' + ((int)EnumMandatoryFields.FIELD_ID_INSTRUMENT_TYPE).ToString() + "=" + ((int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType));
			    lstrMsg.Append('|' + ((int)EnumMandatoryFields.FIELD_ID_TIMESTAMP).ToString() + "=" + lSymbol);
			    // The header's timestamp is a count of seconds from 1 January 1980, formatted with
			    // a 24-hour clock, so 1:00 and 13:00 print differently.
			    lstrMsg.Append('|' + ((int)EnumMandatoryFields.FIELD_ID_TIMESTAMP_IN_EPOCH).ToString() + "=" + ltDate.ToString("ddMMMyyyy HH:mm:ss"));
			    lstrMsg.Append('|' + ((int)EnumMandatoryFields.FIELD_ID_BROADCAST_SEQ_NO).ToString() + "=");
			    lstrMsg.Append('|' + ((int)EnumMandatoryFields.FIELD_ID_MSG_LENGTH).ToString() + "=" + (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
			    lstrMsg.Append('|' + ((int)FieldIds.TEJI_F_FTCODE).ToString() + "=" + f_objTickerDataInfo.m_nFTCode);

			    // The byte-array fields for instrument, symbol and market type go through
			    // CCommonFunctions.RemoveTrailingNullChar before they are appended.
			    lstrMsg.Append('|' + ((int)FieldIds.TEJI_L_INSTRUMENT).ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrument));
			    lstrMsg.Append('|' + ((int)FieldIds.TEJI_L_SYMBOL).ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
			    lstrMsg.Append('|' + ((int)FieldIds.TEJI_L_MARKET_TYPE).ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btMarketType));
			    // The last trade rate goes out under the literal field id 1301 without the
			    // divide-by-100 scaling used by the other method; the close, previous close and
			    // spot update time stamp are also sent raw.
			    lstrMsg.Append('|' + (1301).ToString() + "=" + f_objTickerDataInfo.m_nLastTradeRate);
			    lstrMsg.Append('|' + ((int)FieldIds.TEJI_F_CLOSE_RATE).ToString() + "=" + f_objTickerDataInfo.m_nCloseRate);

			    lstrMsg.Append('|' + ((int)FieldIds.TEJI_F_PREVIOUS_CLOSE_RATE).ToString() + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
			    lstrMsg.Append('|' + ((int)FieldIds.TEJI_F_SPOT_PRICE_UPDATE_TIMESTAMP).ToString() + "=" + f_objTickerDataInfo.m_nSpotPriceUpdateTimeStamp);

                // The loaded page must contain an element with id m_HdnProfileString;
                // GetElementById returns null when it does not, and this call then throws
                // NullReferenceException.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", lstrMsg.ToString());

                // Raised only after the value has been written, so the click handler receives this
                // record's string rather than the previous one.
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
		    // Returns 0 whether or not a message was sent, so callers cannot tell a skipped record
		    // from a displayed one.
		    return 0;
	    }

        /// <summary>
        /// Carries the same header pairs as the spot index method, except that update flag and
        /// broadcast sequence number are 0 rather than empty. These are followed by contract
        /// details, level-one depth, rate statistics, circuit limits, open interest and trading
        /// status.
        /// </summary>
        private short ShowTickerCOMEXFAODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            System.Text.StringBuilder lstrMsg = new System.Text.StringBuilder();
            String lstrTime;
            // This uses the same 1980 epoch; ltDate feeds only the exchange creation time field,
            // while the epoch-timestamp field takes its text from ConvertDate.
            DateTime ltEpoch = DateTime.Parse("01/01/1980");
            DateTime ltDate = ltEpoch;

            ltDate = ltEpoch;
            int lTimeStamp = (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int lSymbol = (int)FieldIds.TEJI_F_COMEXFAOSYM;

            ltDate = ltEpoch.AddSeconds(lTimeStamp);
            //includes the records having changes in last trade rate, net change or traded quantity
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nNetChange != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
            {
                lstrMsg.Append(((int)EnumMandatoryFields.FIELD_ID_ACTION_TYPE).ToString() + "=0");
                lstrMsg.Append("|" + ((int)EnumMandatoryFields.FIELD_ID_UPDATE_FLAG).ToString() + "=0");
                lstrMsg.Append("|" + ((int)EnumMandatoryFields.FIELD_ID_ALTERNATE_STATES).ToString() + "=0");
                lstrMsg.Append("|" + ((int)EnumMandatoryFields.FIELD_ID_INTERNAL_SEGMENT_NO).ToString() + "=" + (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                lstrMsg.Append("|" + ((int)EnumMandatoryFields.FIELD_ID_MESSAGE_CATEGORY).ToString() + "=" + (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                lstrMsg.Append("|" + ((int)EnumMandatoryFields.FIELD_ID_INSTRUMENT_TYPE).ToString() + "=" + (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                lstrMsg.Append("|" + ((int)EnumMandatoryFields.FIELD_ID_TIMESTAMP).ToString() + "=" + (int)lSymbol);
                // This date text comes from ConvertDate; the epoch date computed above goes out as
                // the exchange creation time.
                lstrTime = (ConvertDate((int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp)).ToString();
                lstrMsg.Append("|" + ((int)EnumMandatoryFields.FIELD_ID_TIMESTAMP_IN_EPOCH).ToString() + "=" + lstrTime);
                lstrMsg.Append("|" + ((int)EnumMandatoryFields.FIELD_ID_BROADCAST_SEQ_NO).ToString() + "=0");
                lstrMsg.Append("|" + ((int)EnumMandatoryFields.FIELD_ID_MSG_LENGTH).ToString() + "=" + (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_FTCODE).ToString() + "=" + f_objTickerDataInfo.m_nFTCode);

                lstrMsg.Append("|" + ((int)FieldIds.TEJI_L_SYMBOL).ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_L_EXCHANGE_SYMBOL).ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_L_OPTION_TYPE).ToString() + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_PRICE_MULTIPLIER).ToString() + "=" + f_objTickerDataInfo.m_nPriceMultiplier);
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_STRIKE_PRICE_MULTIPLIER).ToString() + "=" + f_objTickerDataInfo.m_nStrikePriceMultiplier);
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_CONTRACT_EXPIRY).ToString() + "=" + f_objTickerDataInfo.m_nContractExpiry);

                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_STRIKE_PRICE).ToString() + "=" + f_objTickerDataInfo.m_nStrikePrice);

                // Only the first entry of m_objBestBuySell is read, so the array must hold at
                // least one element or the indexing throws.
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_L1_BUYQTY).ToString() + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                // Buy, sell and last trade rates are integers in hundredths; casting to double,
                // dividing by 100 and rounding to two places turns 12345 into 123.45. The double
                // is appended using the current culture's number format.
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_L1_BUYRATE).ToString() + "=" + Math.Round((double)f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate / 100, 2));
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_L1_SELLQTY).ToString() + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_L1_SELLRATE).ToString() + "=" + Math.Round((double)f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate / 100, 2));

                // Percent change, weighted average, net change and the open, high, low, close and
                // circuit rates are appended as stored, without the divide-by-100 scaling.
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_PERCENT_CHANGE).ToString() + "=" + f_objTickerDataInfo.m_nPercentageChange);
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_WEIGHTED_AVG).ToString() + "=" + f_objTickerDataInfo.m_nWeightedAverage);
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_NET_CHANGE).ToString() + "=" + f_objTickerDataInfo.m_nNetChange);
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_LAST_TRADE_RATE).ToString() + "=" + Math.Round((double)(f_objTickerDataInfo.m_nLastTradeRate) / 100, 2));
                // The last trade time pair is sent with an empty value.
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_LAST_TRADE_TIME).ToString() + "=");
                // The exchange creation time is the record's header time stamp.
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_EXCHANGE_CREATION_TIME).ToString() + "=" + ltDate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_TRADED_VOLUME).ToString() + "=" + f_objTickerDataInfo.m_nTradedVolume);

                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_UPPER_CIRCUIT_RATE_LIMIT).ToString() + "=" + f_objTickerDataInfo.m_nUpperCircuitLimit);
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_LOWER_CIRCUIT_RATE_LIMIT).ToString() + "=" + f_objTickerDataInfo.m_nLowerCircuitLimit);
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_OPEN_INTEREST).ToString() + "=" + f_objTickerDataInfo.m_nOpenInterest);
                // The previous close rate goes out under the literal field id 2565 rather than a
                // FieldIds member.
                lstrMsg.Append("|" + (2565).ToString() + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_OPEN_RATE).ToString() + "=" + f_objTickerDataInfo.m_nOpenRate);
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_HIGH_RATE).ToString() + "=" + f_objTickerDataInfo.m_nHighRate);
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_LOW_RATE).ToString() + "=" + f_objTickerDataInfo.m_nLowRate);
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_CLOSE_RATE).ToString() + "=" + f_objTickerDataInfo.m_nCloseRate);

                // The record's session indicator fills the trading status field.
                lstrMsg.Append("|" + ((int)FieldIds.TEJI_F_TRADING_STATUS).ToString() + "=" + f_objTickerDataInfo.m_nSessionIndicator);

                // As in the spot index method, the page must already hold both element ids, and
                // the value is written before the click is raised.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", lstrMsg.ToString());

                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            // Returns 0 for both sent and skipped records.
            return 0;
        }
    }
}
