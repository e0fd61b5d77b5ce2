/*
 * Turns pipe-separated query keys into binary add and remove requests for two query kinds, a price
 * query (with a scanner variant) and an ADX study, and sends them to the communication client
 * interface. Each add method checks a user privilege and asks m_objStrategyBCastMonitor whether
 * the key needs a request. It then takes a request number from the shared counter m_nQMIndexCode
 * or from the monitor, fills a one-record message, converts it to network form, sends it if the
 * connection is open and registers the key. The remove methods mirror this without the privilege
 * check or the counter. All four return 0 on success or skip and -1 on failure.
 */
using System;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Runtime.InteropServices;
using System.Text;

using TickerPlant_Common;
using TickerPlant_QueryModule;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_BSEINX;
using TickerPlant_TPContributors;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds and sends an add request for a price-query key. The field count of the split key
        /// picks the layout: 12 or 14 fields give a price-query message, and any other count gives
        /// a price-scanner message. Returns 0 when the request is sent, skipped or not permitted.
        /// Returns -1 after logging when the monitor, conversion, sending or registration fails, or
        /// when any parse throws.
        /// </summary>
        private short ProcessQMCntrlBCastReqPriceQuery(string f_strKey)
        {
            // Each layout parses only its own fields, so a variable it does not read keeps its
            // zero default and is also not copied into that layout's record. Examples are
            // fieldType2 in the 12/14-field layout and xpercent in the scanner layout.
            short segmentid = 0, instrumenttype = 0, contracttype = 0, studytype = 0, dataDurationPeriod = 0, period1 = 0;
            short period2 = 0, fieldtype = 0,fieldType2 = 0, querytypeindicator = 0, conditiontype = 0, Zpercent = 0;
            double zpercent = 0, xpercent = 0;
            short requestnumber = 0;
            string strKey;
            short nQueryIndCode;

            // Everything, including the numeric parsing, runs inside this try, so a malformed key
            // reaches the caller as a logged -1 rather than as an exception.
            try
            {
                // The two arguments go unchanged to the privilege check. When it returns 0, this
                // method returns 0, the same value as success, so a caller cannot tell a denied
                // request from a sent one by the return value.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14) == 0)
                {
                    return 0;
                }
                strKey = f_strKey;
                // nQueryIndCode must start at 0 because the monitor call below is skipped while
                // reconnecting. In that case it stays 0 and the request is always rebuilt and
                // resent.
                nQueryIndCode = 0;
                // While m_bIsQueryReconnectingReq is true, CheckAndAddCondInstances is not called
                // at all, so the monitor's bookkeeping for strKey is left as it is and only the
                // request is sent again.
                if (m_bIsQueryReconnectingReq == false)
                {
                    // The monitor reports through nQueryIndCode whether a request must go out. A
                    // -1 result aborts before anything is built.
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref nQueryIndCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPriceQuery()", " CheckAndAddCondInstances() Failed.", 1);
                        return (-1);
                    }
                }

                // Only a code of 0 leads to building a message. Any other value skips to the final
                // return 0 without sending or registering anything.
                if (nQueryIndCode == 0)
                {
                    // Split keeps empty entries, so "1||2" gives three fields, and the empty one
                    // later fails Convert.ToInt16 with a FormatException that the catch turns into
                    // -1. A key with fewer than 12 fields throws IndexOutOfRangeException in the
                    // else branch and also ends in -1.
                    string[] parameters = strKey.Split('|');

                    // Fields 12 and 13 of a 14-field key are not parsed; the count 14 only selects
                    // the message code further down. Both layouts share fields 0 to 7, 10 and 11.
                    if (parameters.Length == 12 || parameters.Length == 14)
                    {
                         segmentid = Convert.ToInt16(parameters[0]);
                         instrumenttype = Convert.ToInt16(parameters[1]);
                         contracttype = Convert.ToInt16(parameters[2]);
                         studytype = Convert.ToInt16(parameters[3]);
                         dataDurationPeriod = Convert.ToInt16(parameters[4]);
                         period1= Convert.ToInt16(parameters[5]);
                         period2= Convert.ToInt16(parameters[6]);
                         fieldtype = Convert.ToInt16(parameters[7]);
                         zpercent = Convert.ToDouble(parameters[8]);
                         xpercent = Convert.ToDouble(parameters[9]);
                         conditiontype = Convert.ToInt16(parameters[10]);
                         querytypeindicator = Convert.ToInt16(parameters[11]);
                    }
                    else
                    {
                        // Any count other than 12 or 14 is read as the scanner layout. Field 8 is
                        // a second field type, field 9 the percentage, and there is no
                        // x-percentage. Fields after 11 are ignored here.
                        segmentid = Convert.ToInt16(parameters[0]);
                        instrumenttype = Convert.ToInt16(parameters[1]);
                        contracttype = Convert.ToInt16(parameters[2]);
                        studytype = Convert.ToInt16(parameters[3]);
                        dataDurationPeriod = Convert.ToInt16(parameters[4]);
                        period1 = Convert.ToInt16(parameters[5]);
                        period2 = Convert.ToInt16(parameters[6]);
                        fieldtype = Convert.ToInt16(parameters[7]);
                        fieldType2 = Convert.ToInt16(parameters[8]);
                        zpercent = Convert.ToDouble(parameters[9]);
                        conditiontype = Convert.ToInt16(parameters[10]);
                        querytypeindicator = Convert.ToInt16(parameters[11]);
                    }

                    // A return of 0 means the key has no stored index, so the shared counter
                    // m_nQMIndexCode is incremented and its new value becomes the request number;
                    // a counter at 7 becomes 8, and 8 is sent. Otherwise the monitor's stored
                    // number for the key is reused, so the same query keeps its number.
                    if (m_objStrategyBCastMonitor.IsQueryIndexExist(strKey) == 0)
                    {
                        // The increment is done in short arithmetic, so at 32767 the cast wraps to
                        // -32768 in an unchecked context. ProcessQMCntrlBCastReqADX also advances
                        // this field, so price and ADX requests draw numbers from one sequence.
                        requestnumber = m_nQMIndexCode = (short)(m_nQMIndexCode + 1);
                    }
                    else
                    {
                        requestnumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }

                    // This is the same field-count test as the parse above, so the layout that was
                    // parsed and the message that is built always match.
                    if (parameters.Length == 12 || parameters.Length == 14)
                    {
                        tagInfoFeedPriceQueryCntrlBCastReqMsg objInfoFeedPriceQueryCntrlBCastReqMsg = new tagInfoFeedPriceQueryCntrlBCastReqMsg();
                        tagInfoFeedPriceQueryProfileReq objPriceQueryProfileReq = new tagInfoFeedPriceQueryProfileReq();

                        // The record array gets 50 slots because the length formula below
                        // subtracts the size of 50 records from the marshalled struct size. Only
                        // slot 0 is filled; the others keep default values.
                        objInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq = new tagInfoFeedPriceQueryProfileReq[50];
                        objInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                        objInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = segmentid;
                        objInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = instrumenttype;
                        // A 14-field key is sent with code 10350 and a 12-field key with 10224.
                        // These are the only two codes this branch can produce.
                        if (parameters.Length == 14)
                        {
                            objInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10350;
                        }
                        else
                        {
                            objInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10224;
                        }
                        // NoOfRecords must be set before MsgLength, because the length formula
                        // reads it.
                        objInfoFeedPriceQueryCntrlBCastReqMsg.NoOfRecords = 1;
                        // MsgLength counts only the records actually used: the full struct size,
                        // minus all 50 record slots, plus NoOfRecords records. With, say, a
                        // 5060-byte struct and 100-byte records, 5060 - 5000 + 1 * 100 gives 160
                        // bytes, so the header part and one record are sent and the empty slots
                        // are not.
                        objInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedPriceQueryCntrlBCastReqMsg) - 50 * Marshal.SizeOf(new tagInfoFeedPriceQueryProfileReq()) + objInfoFeedPriceQueryCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedPriceQueryProfileReq());
                        // ASCII encoding turns each character of m_strUserId into one byte and
                        // replaces any non-ASCII character with '?'. The byte array's length
                        // therefore equals the string's length.
                        objInfoFeedPriceQueryCntrlBCastReqMsg.UserId = Encoding.ASCII.GetBytes(m_strUserId);

                        objPriceQueryProfileReq.RequestedSegmentId = segmentid;
                        objPriceQueryProfileReq.RequestedInstrumentType = instrumenttype;
                        objPriceQueryProfileReq.ContractType = contracttype;
                        objPriceQueryProfileReq.StudyType = studytype;
                        objPriceQueryProfileReq.DataDurationPeriod = dataDurationPeriod;
                        objPriceQueryProfileReq.Period = period1;
                        objPriceQueryProfileReq.Period2 = period2;
                        objPriceQueryProfileReq.FieldType = fieldtype;
                        objPriceQueryProfileReq.zPercent = zpercent;
                        objPriceQueryProfileReq.Xpercent = xpercent;
                        objPriceQueryProfileReq.ConditionType = conditiontype;
                        objPriceQueryProfileReq.QueryIndicator = querytypeindicator;
                        // UniqueRequestNo carries the number chosen above, whether freshly issued
                        // from the counter or taken from the monitor.
                        objPriceQueryProfileReq.UniqueRequestNo = requestnumber;
                        objInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[0] = objPriceQueryProfileReq;


                        // The buffer is sized to MsgLength, so it holds the header part and
                        // exactly one record in network form.
                        Byte[] arr = new Byte[objInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        // arr is passed by ref, so the converter may fill or replace it. The send
                        // below reads arr.Length afterwards, so whatever array comes back decides
                        // how many bytes go out.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedPriceQueryCntrlBCastReqMsg, ref arr))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPriceQuery()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                            return (-1);
                        }
                        // The fixed value 100 is passed unchanged as the first argument of
                        // SendMessageToCommCliInterface. Unlike the third argument, it does not
                        // follow the buffer size.
                        int nMsgLength = 100;
                        // When the connection status is anything other than 1, the send is skipped
                        // without error. The method still goes on to register the key and returns
                        // 0.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nMsgLength, arr, arr.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPriceQuery()", "SendMessageToCommCliInterface() Failed.", 1);
                                return (-1);
                            }
                        }

                        // Registration runs after sending, so a send failure returns before the
                        // key is recorded. It passes the counter m_nQMIndexCode, which equals
                        // requestnumber when a new number was just issued; when a stored number
                        // was reused, the counter's current value is passed instead.
                        if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPriceQuery()", " CheckAndAddQueryIndexHash() Failed.", 1);
                            return (-1);
                        }
                    }
                    else
                    {
                        // The scanner layout follows the same build, convert, send and register
                        // sequence as above, using the scanner message and record types.
                        tagInfoFeedPriceScannerQueryCntrlBCastReqMsg objInfoFeedPriceScannerQueryCntrlBCastReqMsg = new tagInfoFeedPriceScannerQueryCntrlBCastReqMsg();
                        tagInfoFeedNPriceScannerProfileReq objPriceQueryProfileReq = new tagInfoFeedNPriceScannerProfileReq();

                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.PriceQueryProfileReq = new tagInfoFeedNPriceScannerProfileReq[50];
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = segmentid;
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = instrumenttype;
                        // A 15-field key gets code 10352. Every other count that reaches this
                        // branch, such as 13, gets 10330.
                        if (parameters.Length == 15)
                        {
                            objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10352;
                        }
                        else
                        {
                            objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10330;
                        }
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.NoOfRecords = 1;
                        // This uses the same length rule as the price-query layout, applied to the
                        // scanner record size.
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedPriceScannerQueryCntrlBCastReqMsg) - 50 * Marshal.SizeOf(new tagInfoFeedNPriceScannerProfileReq()) + objInfoFeedPriceScannerQueryCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNPriceScannerProfileReq());
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.UserId = Encoding.ASCII.GetBytes(m_strUserId);


                        objPriceQueryProfileReq.RequestedSegmentId = segmentid;
                        objPriceQueryProfileReq.RequestedInstrumentType = instrumenttype;
                        objPriceQueryProfileReq.ContractType = contracttype;
                        objPriceQueryProfileReq.StudyType = studytype;
                        objPriceQueryProfileReq.DataDuarationPeriod = dataDurationPeriod;
                        objPriceQueryProfileReq.Period1 = period1;
                        objPriceQueryProfileReq.Period2 = period2;
                        objPriceQueryProfileReq.FieldType1 = fieldtype;
                        objPriceQueryProfileReq.FieldType2 = fieldType2;
                        // The parsed percentage is a double, but this record field is a short, so
                        // the cast drops the fraction toward zero: 2.75 is sent as 2 and -1.5 as
                        // -1.
                        objPriceQueryProfileReq.Zpercent = (short)zpercent;
                        objPriceQueryProfileReq.ConditionType = conditiontype;
                        objPriceQueryProfileReq.QueryIndicator = querytypeindicator;
                        objPriceQueryProfileReq.UniqueRequestNo = requestnumber;
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.PriceQueryProfileReq[0] = objPriceQueryProfileReq;
                        Byte[] arr = new Byte[objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedPriceScannerQueryCntrlBCastReqMsg, ref arr))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPriceQuery()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                            return (-1);
                        }
                        // As in the price-query layout, 100 is passed as the first send argument
                        // and arr.Length as the byte count.
                        int nMsgLength = 100;
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nMsgLength, arr, arr.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPriceQuery()", "SendMessageToCommCliInterface() Failed.", 1);
                                return (-1);
                            }
                        }

                        // Registration again uses m_nQMIndexCode. A -1 here is returned even
                        // though the request may already have been sent above.
                        if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPriceQuery()", " CheckAndAddQueryIndexHash() Failed.", 1);
                            return (-1);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Parse errors, index errors and any exception thrown by the monitor, converter or
                // sender end here: the message text is logged and -1 is returned. Monitor calls
                // already made, such as CheckAndAddCondInstances, are not undone.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPriceQuery()", e.Message , 1);
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Builds and sends the remove request for a price-query key. It uses the same key layouts
        /// and field positions as ProcessQMCntrlBCastReqPriceQuery but the remove message codes.
        /// There is no privilege check and no counter increment; the request number always comes
        /// from the monitor. Returns 0 when the request is sent or nothing needs sending, and -1 on
        /// any failure.
        /// </summary>
        private short ProcessQMDeleteBCastReqPriceQuery(string f_strKey)
        {
            short segmentid = 0, instrumenttype = 0, contracttype = 0, studytype = 0, dataDurationPeriod = 0, period1 = 0;
            short period2 = 0, fieldtype = 0, fieldType2 = 0, querytypeindicator = 0, conditiontype = 0, Zpercent = 0;
            double zpercent = 0, xpercent = 0;
            short requestnumber = 0;
            try
            {
                string strKey = f_strKey;
                short nQueryIndCode = 0;
                // The monitor is called first and reports through nQueryIndCode whether a remove
                // request must be sent. A -1 result aborts before parsing.
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref nQueryIndCode))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPriceQuery()", " CheckAndDeleteCondInstances() Failed.", 1);
                    return (-1);
                }

                // The test here is the reverse of the add path: a code of 0 means there is nothing
                // to send, so the method returns 0. Only a nonzero code goes on to build the
                // message.
                if (nQueryIndCode == 0)
                {
                    return 0;
                }
                // The request number is fetched before parsing, so the remove request carries the
                // number the monitor holds for strKey rather than a new one.
                requestnumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);

                // Parsing is the same as in the add method. Twelve or 14 fields give the
                // price-query layout and any other count gives the scanner layout. Keys with fewer
                // than 12 fields, or with non-numeric fields, throw into the catch.
                string[] parameters = strKey.Split('|');

                if (parameters.Length == 12 || parameters.Length == 14)
                {
                    segmentid = Convert.ToInt16(parameters[0]);
                    instrumenttype = Convert.ToInt16(parameters[1]);
                    contracttype = Convert.ToInt16(parameters[2]);
                    studytype = Convert.ToInt16(parameters[3]);
                    dataDurationPeriod = Convert.ToInt16(parameters[4]);
                    period1 = Convert.ToInt16(parameters[5]);
                    period2 = Convert.ToInt16(parameters[6]);
                    fieldtype = Convert.ToInt16(parameters[7]);
                    zpercent = Convert.ToDouble(parameters[8]);
                    xpercent = Convert.ToDouble(parameters[9]);
                    conditiontype = Convert.ToInt16(parameters[10]);
                    querytypeindicator = Convert.ToInt16(parameters[11]);
                }
                else
                {
                    segmentid = Convert.ToInt16(parameters[0]);
                    instrumenttype = Convert.ToInt16(parameters[1]);
                    contracttype = Convert.ToInt16(parameters[2]);
                    studytype = Convert.ToInt16(parameters[3]);
                    dataDurationPeriod = Convert.ToInt16(parameters[4]);
                    period1 = Convert.ToInt16(parameters[5]);
                    period2 = Convert.ToInt16(parameters[6]);
                    fieldtype = Convert.ToInt16(parameters[7]);
                    fieldType2 = Convert.ToInt16(parameters[8]);
                    zpercent = Convert.ToDouble(parameters[9]);
                    conditiontype = Convert.ToInt16(parameters[10]);
                    querytypeindicator = Convert.ToInt16(parameters[11]);
                }

                if (parameters.Length == 12 || parameters.Length == 14)
                {
                    tagInfoFeedPriceQueryCntrlBCastReqMsg objInfoFeedPriceQueryCntrlBCastReqMsg = new tagInfoFeedPriceQueryCntrlBCastReqMsg();
                    tagInfoFeedPriceQueryProfileReq objPriceQueryProfileReq = new tagInfoFeedPriceQueryProfileReq();

                    objInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq = new tagInfoFeedPriceQueryProfileReq[50];
                    objInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = segmentid;
                    objInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = instrumenttype;
                    // The remove codes pair with the add codes: 10351 for a 14-field key and 10225
                    // for a 12-field key.
                    if (parameters.Length == 14)
                    {
                        objInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10351;
                    }
                    else
                    {
                        objInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10225;
                    }
                    objInfoFeedPriceQueryCntrlBCastReqMsg.NoOfRecords = 1;
                    // The length is computed as in the add path: struct size, less 50 record
                    // slots, plus one record.
                    objInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedPriceQueryCntrlBCastReqMsg) - 50 * Marshal.SizeOf(new tagInfoFeedPriceQueryProfileReq()) + objInfoFeedPriceQueryCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedPriceQueryProfileReq());
                    objInfoFeedPriceQueryCntrlBCastReqMsg.UserId = Encoding.ASCII.GetBytes(m_strUserId);

                    objPriceQueryProfileReq.RequestedSegmentId = segmentid;
                    objPriceQueryProfileReq.RequestedInstrumentType = instrumenttype;
                    objPriceQueryProfileReq.ContractType = contracttype;
                    objPriceQueryProfileReq.StudyType = studytype;
                    objPriceQueryProfileReq.ConditionType = conditiontype;
                    objPriceQueryProfileReq.DataDurationPeriod = dataDurationPeriod;
                    objPriceQueryProfileReq.Period = period1;
                    objPriceQueryProfileReq.Period2 = period2;
                    objPriceQueryProfileReq.FieldType = fieldtype;
                    objPriceQueryProfileReq.zPercent = zpercent;
                    objPriceQueryProfileReq.Xpercent = xpercent;
                    objPriceQueryProfileReq.QueryIndicator = querytypeindicator;
                    objPriceQueryProfileReq.UniqueRequestNo = requestnumber;
                    objInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[0] = objPriceQueryProfileReq;

                    Byte[] arr = new Byte[objInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedPriceQueryCntrlBCastReqMsg, ref arr))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPriceQuery()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                        return (-1);
                    }
                    int nMsgLength = 100;
                    // When the connection is not open, the remove request is not sent and the
                    // method still returns 0.
                    if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(nMsgLength, arr, arr.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPriceQuery()", "SendMessageToCommCliInterface() Failed.", 1);
                            return (-1);
                        }
                    }
                }
                else
                {
                    tagInfoFeedPriceScannerQueryCntrlBCastReqMsg objInfoFeedPriceScannerQueryCntrlBCastReqMsg = new tagInfoFeedPriceScannerQueryCntrlBCastReqMsg();
                    tagInfoFeedNPriceScannerProfileReq objPriceQueryProfileReq = new tagInfoFeedNPriceScannerProfileReq();

                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg.PriceQueryProfileReq = new tagInfoFeedNPriceScannerProfileReq[50];
                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = segmentid;
                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = instrumenttype;
                    // A 15-field key gets remove code 10353; any other count in this branch gets
                    // 10331.
                    if (parameters.Length == 15)
                    {
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10353;
                    }
                    else
                    {
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10331;
                    }
                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg.NoOfRecords = 1;
                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedPriceScannerQueryCntrlBCastReqMsg) - 50 * Marshal.SizeOf(new tagInfoFeedNPriceScannerProfileReq()) + objInfoFeedPriceScannerQueryCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNPriceScannerProfileReq());
                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg.UserId = Encoding.ASCII.GetBytes(m_strUserId);


                    objPriceQueryProfileReq.RequestedSegmentId = segmentid;
                    objPriceQueryProfileReq.RequestedInstrumentType = instrumenttype;
                    objPriceQueryProfileReq.ContractType = contracttype;
                    objPriceQueryProfileReq.StudyType = studytype;
                    objPriceQueryProfileReq.DataDuarationPeriod = dataDurationPeriod;
                    objPriceQueryProfileReq.Period1 = period1;
                    objPriceQueryProfileReq.Period2 = period2;
                    objPriceQueryProfileReq.FieldType1 = fieldtype;
                    objPriceQueryProfileReq.FieldType2 = fieldType2;
                    // As in the add path, the cast truncates the percentage toward zero, so 3.9
                    // becomes 3.
                    objPriceQueryProfileReq.Zpercent = (short)zpercent;
                    objPriceQueryProfileReq.ConditionType = conditiontype;
                    objPriceQueryProfileReq.QueryIndicator = querytypeindicator;
                    objPriceQueryProfileReq.UniqueRequestNo = requestnumber;
                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg.PriceQueryProfileReq[0] = objPriceQueryProfileReq;
                    Byte[] arr = new Byte[objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedPriceScannerQueryCntrlBCastReqMsg, ref arr))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPriceQuery()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                        return (-1);
                    }
                    int nMsgLength = 100;
                    if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(nMsgLength, arr, arr.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPriceQuery()", "SendMessageToCommCliInterface() Failed.", 1);
                            return (-1);
                        }
                    }
                    // This branch, unlike the price-query remove branch, ends by calling
                    // CheckAndAddQueryIndexHash with strKey and the counter m_nQMIndexCode, and it
                    // returns -1 if that call fails.
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPriceQuery()", " CheckAndAddQueryIndexHash() Failed.", 1);
                        return (-1);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including index or format errors from a short or malformed key,
                // is logged under this method's name and turned into -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPriceQuery()", e.Message, 1);
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Builds and sends an ADX add request from a 13-field key. The flow matches the
        /// price-query add method: privilege check, monitor check unless reconnecting, and a
        /// request number from the shared counter or the monitor. It then builds a one-record
        /// message with code 10220, converts it, sends it if the connection is open and registers
        /// the key. Returns 0 on success, skip or denied privilege, and -1 on failure.
        /// </summary>
        private short ProcessQMCntrlBCastReqADX(string f_strKey)
        {
            short segmentid = 0, instrumenttype = 0, contracttype = 0, studytype = 0, dataDurationPeriod = 0, period1 = 0;
            short period2 = 0, movingAvgType = 0, measureType = 0, querytypeindicator = 0;
            double measureValue = 0 , zpercent = 0;
            // noOfBars starts at 1 but is always overwritten by field 12 before it is used,
            // because reaching the message build requires that field to parse.
            short requestnumber = 0, noOfBars = 1;


            try
            {
                // The privilege arguments are the same as in the price-query add path, and a
                // denied user again gets 0, not -1.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14) == 0)
                {
                    return 0;
                }
                string strKey = f_strKey;
                short nQueryIndCode = 0;
                // As with price queries, a reconnect skips the monitor call, leaving nQueryIndCode
                // at 0 so the request is always resent.
                if (m_bIsQueryReconnectingReq == false)
                {
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref nQueryIndCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqADX()", " CheckAndAddCondInstances() Failed.", 1);
                        return (-1);
                    }
                }
                if (nQueryIndCode == 0)
                {
                    // Unlike the price-query key, there is no field-count check. Fields 0 to 12
                    // are read by position, a key with fewer than 13 fields throws into the catch,
                    // and fields after 12 are ignored.
                    string[] parameters = strKey.Split('|');

                    segmentid = Convert.ToInt16(parameters[0]);
                    instrumenttype = Convert.ToInt16(parameters[1]);
                    contracttype = Convert.ToInt16(parameters[2]);
                    studytype = Convert.ToInt16(parameters[3]);
                    dataDurationPeriod = Convert.ToInt16(parameters[4]);
                    // In this layout field 5 is the moving-average type, so the two periods move
                    // to fields 6 and 7, one position later than in the price-query key.
                    movingAvgType = Convert.ToInt16(parameters[5]);
                    period1 = Convert.ToInt16(parameters[6]);
                    period2 = Convert.ToInt16(parameters[7]);
                    measureValue = Convert.ToDouble(parameters[8]);
                    zpercent = Convert.ToDouble(parameters[9]);
                    // Field 10 is parsed into measureType, which is then sent in the record's
                    // ConditionType.
                    measureType = Convert.ToInt16(parameters[10]);
                    querytypeindicator = Convert.ToInt16(parameters[11]);
                    noOfBars = Convert.ToInt16(parameters[12]);

                    // A new key takes the next value of the shared counter; for example, 12
                    // becomes 13 and 13 is sent. A known key reuses the monitor's stored number.
                    if(m_objStrategyBCastMonitor.IsQueryIndexExist(strKey) == 0)
                    {
                        requestnumber = m_nQMIndexCode = (short)(m_nQMIndexCode + 1);
                    }
                    else
                    {
                        requestnumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }
                    tagInfoFeedADXCntrlBCastReqMsg objInfoFeedADXCntrlBCastReqMsg = new tagInfoFeedADXCntrlBCastReqMsg();
                    tagInfoFeedADXProfileReq objADXProfileReq = new tagInfoFeedADXProfileReq();

                    objInfoFeedADXCntrlBCastReqMsg.ADXProfileReq = new tagInfoFeedADXProfileReq[50];
                    objInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = segmentid;
                    objInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = instrumenttype;
                    // ADX add requests always use code 10220; there is no variant selection as in
                    // the price-query layouts.
                    objInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10220;
                    objInfoFeedADXCntrlBCastReqMsg.NoOfRecords = 1;
                    // MsgLength counts the header part plus one ADX record, which leaves out the
                    // 49 unused slots of the 50-slot array. NoOfRecords is set just above because
                    // the formula reads it.
                    objInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedADXCntrlBCastReqMsg) - 50 * Marshal.SizeOf(new tagInfoFeedADXProfileReq()) + objInfoFeedADXCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedADXProfileReq());
                    objInfoFeedADXCntrlBCastReqMsg.UserId = Encoding.ASCII.GetBytes(m_strUserId);

                    objADXProfileReq.QueryIndicator = querytypeindicator;
                    objADXProfileReq.RequestedSegmentId = segmentid;
                    objADXProfileReq.RequestedInstrumentType = instrumenttype;
                    objADXProfileReq.ContractType = contracttype;
                    objADXProfileReq.StudyType = studytype;
                    objADXProfileReq.MovingAvgType = movingAvgType;
                    objADXProfileReq.DataDurationPeriod = dataDurationPeriod;
                    objADXProfileReq.Period = period1;
                    // period2 from field 7 goes to ADXPeriod, while period1 from field 6 goes to
                    // the general Period.
                    objADXProfileReq.ADXPeriod = period2;
                    // The measure value and the percentage stay doubles in this record; unlike the
                    // scanner record, nothing is truncated.
                    objADXProfileReq.ADXValue = measureValue;
                    objADXProfileReq.zPercent = zpercent;
                    objADXProfileReq.ConditionType = measureType;
                    objADXProfileReq.UniqueRequestNo = requestnumber;
                    objADXProfileReq.NoOfBars = noOfBars;
                    objInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[0] = objADXProfileReq;


                    Byte[] arr = new Byte[objInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                    // As before, the converter receives arr by ref, and the send uses whatever
                    // length arr has afterwards.
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedADXCntrlBCastReqMsg, ref arr))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqADX()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                        return (-1);
                    }
                    int nMsgLength = 100;
                    // A closed connection skips only the send; registration still runs and the
                    // method returns 0.
                    if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(nMsgLength, arr, arr.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqADX()", "SendMessageToCommCliInterface() Failed.", 1);
                            return (-1);
                        }
                    }
                    // Registration passes the counter m_nQMIndexCode, which equals requestnumber
                    // only when a fresh number was issued above.
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqADX()", " CheckAndAddQueryIndexHash() Failed.", 1);
                        return (-1);
                    }
                }
            }
            catch (Exception e)
            {
                // Index, format and overflow errors from parsing, along with exceptions thrown by
                // the monitor, converter or sender, are logged here and returned as -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqADX()", e.Message, 1);
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Builds and sends the ADX remove request, code 10221, for a key in the same 13-field
        /// layout as ProcessQMCntrlBCastReqADX. It has no privilege check, takes the request number
        /// from the monitor and does not register the key afterwards. Returns 0 when the request is
        /// sent or when the monitor reports nothing to send, and -1 on failure.
        /// </summary>
        private short ProcessQMDeleteBCastReqADX(string f_strKey)
        {
            short segmentid = 0, instrumenttype = 0, contracttype = 0, studytype = 0, dataDurationPeriod = 0, period1 = 0;
            short period2 = 0, movingAvgType = 0, measureType = 0, querytypeindicator = 0;
            double measureValue = 0 , zpercent = 0;
            short requestnumber = 0, noOfBars = 1;


            try
            {
                string strKey = f_strKey;
                short nQueryIndCode = 0;
                // The monitor is called before anything else, and the code it returns decides
                // below whether a request goes out.
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref nQueryIndCode))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqADX()", " CheckAndDeleteCondInstances() Failed.", 1);
                    return (-1);
                }
                // A code of 0 means no remove request is needed, so the method returns 0 without
                // parsing the key. Even a malformed key returns 0 on this path.
                if (nQueryIndCode == 0)
                {
                    return 0;
                }
                // The stored number is read before parsing, so the remove request repeats the
                // number the monitor holds for strKey.
                requestnumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);

                string[] parameters = strKey.Split('|');

                // This is the same positional parse as in the add method. A key shorter than 13
                // fields throws into the catch after the monitor call above has already been made.
                segmentid = Convert.ToInt16(parameters[0]);
                instrumenttype = Convert.ToInt16(parameters[1]);
                contracttype = Convert.ToInt16(parameters[2]);
                studytype = Convert.ToInt16(parameters[3]);
                dataDurationPeriod = Convert.ToInt16(parameters[4]);
                movingAvgType = Convert.ToInt16(parameters[5]);
                period1 = Convert.ToInt16(parameters[6]);
                period2 = Convert.ToInt16(parameters[7]);
                measureValue = Convert.ToDouble(parameters[8]);
                zpercent = Convert.ToDouble(parameters[9]);
                measureType = Convert.ToInt16(parameters[10]);
                querytypeindicator = Convert.ToInt16(parameters[11]);
                noOfBars = Convert.ToInt16(parameters[12]);


                tagInfoFeedADXCntrlBCastReqMsg objInfoFeedADXCntrlBCastReqMsg = new tagInfoFeedADXCntrlBCastReqMsg();
                tagInfoFeedADXProfileReq objADXProfileReq = new tagInfoFeedADXProfileReq();

                objInfoFeedADXCntrlBCastReqMsg.ADXProfileReq = new tagInfoFeedADXProfileReq[50];
                objInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                objInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = segmentid;
                objInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = instrumenttype;
                // Remove code 10221 pairs with the add code 10220.
                objInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10221;
                objInfoFeedADXCntrlBCastReqMsg.NoOfRecords = 1;
                objInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedADXCntrlBCastReqMsg) - 50 * Marshal.SizeOf(new tagInfoFeedADXProfileReq()) + objInfoFeedADXCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedADXProfileReq());
                objInfoFeedADXCntrlBCastReqMsg.UserId = Encoding.ASCII.GetBytes(m_strUserId);

                objADXProfileReq.QueryIndicator = querytypeindicator;
                objADXProfileReq.RequestedSegmentId = segmentid;
                objADXProfileReq.RequestedInstrumentType = instrumenttype;
                objADXProfileReq.ContractType = contracttype;
                objADXProfileReq.StudyType = studytype;
                objADXProfileReq.MovingAvgType = movingAvgType;
                objADXProfileReq.DataDurationPeriod = dataDurationPeriod;
                objADXProfileReq.Period = period1;
                objADXProfileReq.ADXPeriod = period2;
                objADXProfileReq.ADXValue = measureValue;
                objADXProfileReq.zPercent = zpercent;
                objADXProfileReq.ConditionType = measureType;
                objADXProfileReq.UniqueRequestNo = requestnumber;
                objADXProfileReq.NoOfBars = noOfBars;
                objInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[0] = objADXProfileReq;

                Byte[] arr = new Byte[objInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedADXCntrlBCastReqMsg, ref arr))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqADX()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                    return (-1);
                }
                int nMsgLength = 100;
                // With the connection closed, nothing is sent and the method still returns 0. This
                // method has no registration step after the send.
                if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                {
                    if (-1 == SendMessageToCommCliInterface(nMsgLength, arr, arr.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqADX()", "SendMessageToCommCliInterface() Failed.", 1);
                        return (-1);
                    }
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqADX()", e.Message, 1);
                return (-1);
            }
            return 0;
        }
    }
}
