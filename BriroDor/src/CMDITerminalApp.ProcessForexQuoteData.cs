/*
 * Opens FOREX quote windows for a batch of keys in the terminal's main window. Each key is a
 * pipe-separated string, and its first two fields choose one of seven handlers across two segment
 * families. Each handler builds a lookup key, checks that the instrument is known to the matching
 * data store, loads its touchline into the target quote form, and then sends a one-item profile
 * request through the matching control-broadcast routine. Every handler repeats the same four
 * steps, and only the types, the data store and the symbol buffer size differ. The form-closed
 * handler at the end clears the filtered market watch reference after updating the window status.
 */
using System;
using System.Windows.Forms;
using System.Data;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_INTL_FOREX;
using TickerPlant_TPContributors;
namespace BriroDor
{	
		public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        /// <summary>
        /// Returns 0 once every key has been handled, or -1 at the first key that fails a hard
        /// step. Keys handled before the failing one keep their effects, so a -1 result can still
        /// leave some quotes added to f_objFOREXQuote. f_nMsgType is not read by the method. An
        /// empty collection skips the loop and returns 0. Each element is cast to string by the
        /// foreach, so a non-string element throws InvalidCastException.
        /// </summary>
        private short ProcessFOEXQuoteData(System.Collections.ArrayList f_strArrayKeyCollection, int f_nMsgType, FrmForexQuote f_objFOREXQuote)
        {
            // Keys are handled one at a time in collection order. A later key is never reached if
            // an earlier one returns -1.
            foreach (string strKey in f_strArrayKeyCollection)
            {
                // Expected layout is segment|quoteType|FTCode|symbol. For example, a key ending in
                // "|101|ABC" gives FT code 101 and the symbol bytes for "ABC".
                string[] message = strKey.Split('|');

                // Both leading fields are parsed before the integrity check runs. A key with fewer
                // than two fields, or with non-numeric ones, throws here instead of returning -1.
                int nFOREXSegmentValue = Convert.ToInt32(message[0]);
                int nFOREXQuoteType = Convert.ToInt32(message[1]);

                // A key that fails CheckKeyIntegrity stops the whole batch, not just this key.
                if (-1 == CheckKeyIntegrity(strKey))
                {
                    return -1;
                }
                // The segment picks the data store and symbol width. The international segment
                // uses m_objIntlFOREXDataInfo with 21-byte exchange symbols. The contributor
                // segment uses m_objTPContributorsDataInfo with 41-byte composite symbols.
                switch (nFOREXSegmentValue)
                {
                    case (int)eFOREX_SEGMENTS.INTL_FOREX_SEGMENT:
                        // The inner switch has no default, so a quote type this segment does not
                        // know is skipped silently and the loop moves to the next key.
                        switch (nFOREXQuoteType)
                        {
                            // International forward quote: validate the key, look up the scrip,
                            // fill the form, then request its profile.
                            case (int)eINTL_FOREX_FORWARD_SEGMENTS.INTL_FOREX_SEGMENT_FORWARD_QUOTE:
                                {
                                    string strKeyValue = "";
                                    short s16FTCode;
                                    byte[] u8ExchangeSymbol;
                                    CTickerPlantIntlFOREXScripInfo objInfoIntlFOREXFwdScripInfo;

                                    // The key is split again so that fields 2 and 3 can be read. A
                                    // key with fewer than four fields throws
                                    // IndexOutOfRangeException here.
                                    string[] strIndices = strKey.Split('|');
                                    s16FTCode = Convert.ToInt16(strIndices[2]);
                                    // ASCII encoding turns any non-ASCII character into '?', so
                                    // the byte count always equals the character count.
                                    u8ExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(strIndices[3]);

                                    // CreateKey writes the formatted key into strKeyValue. A -1
                                    // from it is logged and ends the batch.
                                    if (-1 == CINTL_FOREXFwdTouchlineDetail.CreateKey(nFOREXSegmentValue, nFOREXQuoteType, s16FTCode, u8ExchangeSymbol, ref strKeyValue))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessDragAndDropData()", " CreateKey() Failed.", (short)1);
                                        return -1;
                                    }
                                     objInfoIntlFOREXFwdScripInfo = new CTickerPlantIntlFOREXScripInfo();

                                    // The return value is the only thing used from this lookup.
                                    // When the scrip is unknown (-1), the key is skipped without
                                    // error and neither the form nor the profile request is
                                    // touched.
                                    int nRetVal = m_objIntlFOREXDataInfo.GetIntlFOREXFwdScripInfo(s16FTCode,
                                                                                                    u8ExchangeSymbol,
                                                                                                    objInfoIntlFOREXFwdScripInfo);
                                    if (-1 != nRetVal)
                                    {
                                        // The touchline is added to the form before the profile is
                                        // requested. A failure here ends the batch without logging
                                        // at this level.
                                        if (-1 == ProcessIntlFOREXFwdTouchlineScrip(f_objFOREXQuote, s16FTCode, u8ExchangeSymbol))
                                        {
                                            return -1;
                                        }
                                        tagInfoFeedIntlFOREXFwdProfileReq tagINTLFORFwdProfile;
                                        System.Collections.ArrayList INTLFORFWDProfile_Array;

                                        // The profile request goes in an ArrayList of exactly one
                                        // entry, and the count of 1 passed to the broadcast call
                                        // below matches that.
                                        tagINTLFORFwdProfile = new tagInfoFeedIntlFOREXFwdProfileReq();
                                        INTLFORFWDProfile_Array = new System.Collections.ArrayList();

                                        tagINTLFORFwdProfile.FTCode = s16FTCode;
                                        // BlockCopy places the symbol at the start of a 21-byte
                                        // buffer and leaves the rest as zero bytes. For example,
                                        // "ABC" fills bytes 0 to 2 and leaves bytes 3 to 20 at
                                        // zero. A symbol longer than 21 bytes makes BlockCopy
                                        // throw ArgumentException.
                                        tagINTLFORFwdProfile.ExchangeSymbol = new byte[21];
                                        System.Buffer.BlockCopy(u8ExchangeSymbol, 0, tagINTLFORFwdProfile.ExchangeSymbol, 0, u8ExchangeSymbol.Length);
                                        INTLFORFWDProfile_Array.Add(tagINTLFORFwdProfile);

                                        // A broadcast failure is only logged. The quote already
                                        // added to the form stays there, and the loop goes on.
                                        if (-1 == ProcessIntlFOREXFwdCntrlBCast(INTLFORFWDProfile_Array, 1))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDragAndDropData()", "ProcessIntlFOREXFwdCntrlBCast() Failed .", (short)1);
                                        }
                                    }
                                    break;
                                }
                            // International spot quote: the same four steps as the forward case,
                            // but with the spot key builder, lookup, touchline and broadcast
                            // routines.
                            case (int)eINTL_FOREX_FORWARD_SEGMENTS.INTL_FOREX_SEGMENT_SPOT_QUOTE:
                                {
                                    string strKeyValue = "";
                                    short s16FTCode;
                                    byte[] u8ExchangeSymbol;
                                    CTickerPlantIntlFOREXScripInfo objInfoIntlFOREXSpotScripInfo;
                                    string[] strIndices = strKey.Split('|');
                                    s16FTCode = Convert.ToInt16(strIndices[2]);
                                    u8ExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(strIndices[3]);

                                    // The spot key is built by CINTL_FOREXSpotTouchlineDetail. A
                                    // failure is logged and ends the batch.
                                    if (-1 == CINTL_FOREXSpotTouchlineDetail.CreateKey(nFOREXSegmentValue, nFOREXQuoteType, s16FTCode, u8ExchangeSymbol, ref strKeyValue))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessDragAndDropData()", " CreateKey() Failed.", (short)1);
                                        return -1;
                                    }
                                    objInfoIntlFOREXSpotScripInfo = new CTickerPlantIntlFOREXScripInfo();

                                    // Spot scrips are looked up by FT code and exchange symbol
                                    // together. A -1 result skips this key quietly.
                                    int nRetVal = m_objIntlFOREXDataInfo.GetIntlFOREXSpotScripInfo(s16FTCode,
                                                                                                    u8ExchangeSymbol,
                                                                                                    objInfoIntlFOREXSpotScripInfo);
                                    if (-1 != nRetVal)
                                    {
                                        // A spot touchline failure ends the batch, and nothing is
                                        // logged here.
                                        if (-1 == ProcessIntlFOREXSpotTouchlineScrip(f_objFOREXQuote, s16FTCode, u8ExchangeSymbol))
                                        {
                                            return -1;
                                        }
                                        tagInfoFeedIntlFOREXSpotProfileReq tagINTLFORSpotProfile;
                                        System.Collections.ArrayList INTLFORSpotProfile_Array;
                                        tagINTLFORSpotProfile = new tagInfoFeedIntlFOREXSpotProfileReq();
                                        INTLFORSpotProfile_Array = new System.Collections.ArrayList();

                                        tagINTLFORSpotProfile.FTCode = s16FTCode;
                                        tagINTLFORSpotProfile.ExchangeSymbol = new byte[21];
                                        tagINTLFORSpotProfile.ExchangeSymbol = u8ExchangeSymbol;
                                        INTLFORSpotProfile_Array.Add(tagINTLFORSpotProfile);

                                        // A spot control broadcast failure is logged, and
                                        // processing continues with the next key.
                                        if (-1 == ProcessIntlFOREXSpotCntrlBCast(INTLFORSpotProfile_Array, 1))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDragAndDropData()", "ProcessIntlFOREXSpotCntrlBCast() Failed .", (short)1);
                                        }
                                    }
                                    break;
                                }
                        }
                        // Ends the international segment after its inner switch, so control never
                        // falls into the contributor segment.
                        break;
                    // Contributor segment: all five quote types read from
                    // m_objTPContributorsDataInfo and copy composite symbols into 41-byte buffers.
                    case (int)eFOREX_SEGMENTS.MIOIS_FOREX_SEGMENT:
                        switch (nFOREXQuoteType)
                        {
                            // Contributor forward quote. Unlike the international cases, a
                            // touchline failure here is logged before the batch ends.
                            case (int)eMIOIS_FOREX_FORWARD_SEGMENTS.MIOIS_FOREX_SEGMENT_FORWARD_QUOTE:
                                {
                                    string strKeyValue = "";
                                    string[] strIndices = strKey.Split('|');
                                    short s16FTCode = Convert.ToInt16(strIndices[2]);
                                    byte[] bCompositesymbol = System.Text.Encoding.ASCII.GetBytes(strIndices[3]);

                                    // The forward key comes from CTPContributorFWDTouchlineDetail.
                                    // A -1 is logged and stops the batch.
                                    if (-1 == CTPContributorFWDTouchlineDetail.CreateKey(nFOREXSegmentValue, nFOREXQuoteType, s16FTCode, bCompositesymbol, ref strKeyValue))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessDragAndDropData()", " CreateKey() Failed.", (short)1);
                                        return -1;
                                    }
                                    CTickerPlantTPContributorsFOREXScripInfo objTPContributorsFWDScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

                                    // Forward contributor scrips are found by FT code and
                                    // composite symbol. An unknown scrip skips the key.
                                    int nRetVal = m_objTPContributorsDataInfo.GetTPContributorsFWDScripInfo(s16FTCode,
                                                                                                    bCompositesymbol,
                                                                                                    objTPContributorsFWDScripInfo);
                                    if (-1 != nRetVal)
                                    {
                                        // A touchline failure is logged and returns -1, so the
                                        // profile request for this key is never sent.
                                        if (-1 == ProcessTPContributorFwdTouchlineScrip(f_objFOREXQuote, s16FTCode, bCompositesymbol))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDragAndDropData()", "ProcessTPContributorFwdTouchlineScrip() Failed .", (short)1);
                                            return -1;
                                        }
                                        tagInfoFeedTPContributorsFOREXFwdProfileReq tagTPContributorsFwdProfile;
                                        System.Collections.ArrayList TPContributorsFWDProfile_Array;

                                        tagTPContributorsFwdProfile = new tagInfoFeedTPContributorsFOREXFwdProfileReq();
                                        TPContributorsFWDProfile_Array = new System.Collections.ArrayList();

                                        tagTPContributorsFwdProfile.FTCode = s16FTCode;
                                        // The composite symbol is zero-padded to 41 bytes. For
                                        // "ABC", bytes 3 to 40 stay zero. A symbol of more than 41
                                        // bytes makes BlockCopy throw.
                                        tagTPContributorsFwdProfile.CompositeSymbol = new byte[41];
                                        System.Buffer.BlockCopy(bCompositesymbol, 0, tagTPContributorsFwdProfile.CompositeSymbol, 0, bCompositesymbol.Length);
                                        TPContributorsFWDProfile_Array.Add(tagTPContributorsFwdProfile);

                                        // A forward broadcast failure is only logged.
                                        if (-1 == ProcessTPContributorFwdCntrlBCast(TPContributorsFWDProfile_Array, 1))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDragAndDropData()", "ProcessTPContributorFwdCntrlBCast() Failed .", (short)1);
                                        }
                                    }
                                    break;
                                }
                            // Contributor spot quote, with the same steps and hard-stop rules as
                            // the contributor forward case.
                            case (int)eMIOIS_FOREX_FORWARD_SEGMENTS.MIOIS_FOREX_SEGMENT_SPOT_QUOTE:
                                {

                                    string strKeyValue = "";
                                    string[] strIndices = strKey.Split('|');
                                    short s16FTCode = Convert.ToInt16(strIndices[2]);
                                    byte[] bCompositesymbol = System.Text.Encoding.ASCII.GetBytes(strIndices[3]);

                                    if (-1 == CTPContributorSpotTouchlineDetail.CreateKey(nFOREXSegmentValue, nFOREXQuoteType, s16FTCode, bCompositesymbol, ref strKeyValue))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessDragAndDropData()", " CreateKey() Failed.", (short)1);
                                        return -1;
                                    }
                                    CTickerPlantTPContributorsFOREXScripInfo objTPContributorsSpotScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

                                    // Spot contributor lookup uses both FT code and composite
                                    // symbol. A -1 result skips this key.
                                    int nRetVal = m_objTPContributorsDataInfo.GetTPContributorsSpotScripInfo(s16FTCode,
                                                                                                                    bCompositesymbol,
                                                                                                                    objTPContributorsSpotScripInfo);
                                    if (-1 != nRetVal)
                                    {
                                        // A spot touchline failure is logged and ends the batch
                                        // before any profile request is built.
                                        if (-1 == ProcessTPContributorFOREXSpotTouchlineScrip(f_objFOREXQuote, s16FTCode, bCompositesymbol))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDragAndDropData()", "ProcessTPContributorFOREXSpotTouchlineScrip() Failed .", (short)1);
                                            return -1;
                                        }
                                        tagInfoFeedTPContributorsFOREXSpotProfileReq tagTPContributorsSpotProfile;
                                        System.Collections.ArrayList TPContributorsSpotProfile_Array;

                                        tagTPContributorsSpotProfile = new tagInfoFeedTPContributorsFOREXSpotProfileReq();
                                        TPContributorsSpotProfile_Array = new System.Collections.ArrayList();

                                        tagTPContributorsSpotProfile.FTCode = s16FTCode;
                                        // The buffer is zero-padded to 41 bytes, with the same
                                        // overflow rule as the forward case.
                                        tagTPContributorsSpotProfile.CompositeSymbol = new byte[41];
                                        System.Buffer.BlockCopy(bCompositesymbol, 0, tagTPContributorsSpotProfile.CompositeSymbol, 0, bCompositesymbol.Length);
                                        TPContributorsSpotProfile_Array.Add(tagTPContributorsSpotProfile);

                                        // A spot broadcast failure is logged without stopping the
                                        // loop.
                                        if (-1 == ProcessTPContributorFOREXSpotCntrlBCast(TPContributorsSpotProfile_Array, 1))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDragAndDropData()", "ProcessTPContributorFOREXSpotCntrlBCast() Failed .", (short)1);
                                        }
                                    }
                                    break;
                                }
                            // Cross-currency spot quote. The scrip lookup uses only the composite
                            // symbol, but the FT code parsed from the key is still passed to the
                            // touchline and stored in the profile request.
                            case (int)eMIOIS_FOREX_FORWARD_SEGMENTS.MIOIS_FOREX_SEGMENT_CROSSCURRENCY_SPOT_QUOTE:
                                {
                                    string strKeyValue = "";
                                    string[] strIndices = strKey.Split('|');
                                    short s16FTCode = Convert.ToInt16(strIndices[2]);
                                    byte[] bCompositesymbol = System.Text.Encoding.ASCII.GetBytes(strIndices[3]);

                                    // The cross-currency key is built from all four key fields. A
                                    // failure is logged and ends the batch.
                                    if (-1 == CTPContributorCrossCurrencyTouchlineDetail.CreateKey(nFOREXSegmentValue, nFOREXQuoteType, s16FTCode, bCompositesymbol, ref strKeyValue))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessDragAndDropData()", " CreateKey() Failed.", (short)1);
                                        return -1;
                                    }
                                    CTickerPlantTPContributorsFOREXScripInfo TPContributorsCrossCurrencyScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

                                    // Lookup by composite symbol alone. A -1 result skips this
                                    // key.
                                    int nRetVal = m_objTPContributorsDataInfo.GetTPContributorCrossCurrencyScripInfo(bCompositesymbol,
                                                                                                                                    TPContributorsCrossCurrencyScripInfo);
                                    if (-1 != nRetVal)
                                    {
                                        // Here a touchline failure is only logged. Execution goes
                                        // on to build and send the profile request, and the batch
                                        // is not stopped.
                                        if (-1 == ProcessTPContributorFOREXCrossCurrencyTouchlineScrip(f_objFOREXQuote, s16FTCode, bCompositesymbol))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDragAndDropData()", "ProcessTPContributorFOREXCrossCurrencyTouchlineScrip() Failed .", (short)1);
                                        }
                                        tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq tagTPContributorsCrossCurrencySpotProfile;
                                        System.Collections.ArrayList TPContributorsCrossCurrencySpotProfile_Array;

                                        tagTPContributorsCrossCurrencySpotProfile = new tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq();
                                        TPContributorsCrossCurrencySpotProfile_Array = new System.Collections.ArrayList();

                                        tagTPContributorsCrossCurrencySpotProfile.FTCode = s16FTCode;
                                        // The composite symbol is padded into 41 zero-initialised
                                        // bytes before the request is queued.
                                        tagTPContributorsCrossCurrencySpotProfile.CompositeSymbol = new byte[41];
                                        System.Buffer.BlockCopy(bCompositesymbol, 0, tagTPContributorsCrossCurrencySpotProfile.CompositeSymbol, 0, bCompositesymbol.Length);
                                        TPContributorsCrossCurrencySpotProfile_Array.Add(tagTPContributorsCrossCurrencySpotProfile);

                                        // A cross-currency broadcast failure is logged, and the
                                        // next key is processed.
                                        if (-1 == ProcessTPContributorCrossCurrencyCntrlBCast(TPContributorsCrossCurrencySpotProfile_Array, 1))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDragAndDropData()", "ProcessTPContributorCrossCurrencyCntrlBCast() Failed .", (short)1);
                                        }
                                    }
                                    break;
                                }
                            // MIOIS quote: found by composite symbol only, and a touchline failure
                            // does not block the profile request.
                            case (int)eMIOIS_FOREX_FORWARD_SEGMENTS.MIOIS_FOREX_SEGMENT_MIOIS_QUOTE:
                                {
                                    string strKeyValue = "";
                                    string[] strIndices = strKey.Split('|');
                                    short s16FTCode = Convert.ToInt16(strIndices[2]);
                                    byte[] bCompositesymbol = System.Text.Encoding.ASCII.GetBytes(strIndices[3]);

                                    // Key building is the only hard-stop step in this case besides
                                    // the integrity check. A failure here returns -1.
                                    if (-1 == CTPContributorFOREXMIOISTouchlineDetail.CreateKey(nFOREXSegmentValue, nFOREXQuoteType, s16FTCode, bCompositesymbol, ref strKeyValue))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessDragAndDropData()", " CreateKey() Failed.", (short)1);
                                        return -1;
                                    }
                                    CTickerPlantTPContributorsFOREXScripInfo TPContributorsMIOISScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

                                    // Lookup by composite symbol. An unknown symbol skips this key
                                    // without logging.
                                    int nRetVal = m_objTPContributorsDataInfo.GetTPContributorFOREXMIOISScripInfo(bCompositesymbol,
                                                                                                                    TPContributorsMIOISScripInfo);
                                    if (-1 != nRetVal)
                                    {
                                        // A touchline failure is logged, and the profile request
                                        // below is still sent for this key.
                                        if (-1 == ProcessTPContributorFOREXMIOISTouchlineScrip(f_objFOREXQuote, s16FTCode, bCompositesymbol))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDragAndDropData()", "ProcessTPContributorFOREXMIOISTouchlineScrip() Failed .", (short)1);
                                        }

                                        tagInfoFeedTPContributorsFOREXMIOISProfileReq tagTPContributorsMIOISProfile;
                                        System.Collections.ArrayList TPContributorsMIOISProfile_Array;

                                        tagTPContributorsMIOISProfile = new tagInfoFeedTPContributorsFOREXMIOISProfileReq();
                                        TPContributorsMIOISProfile_Array = new System.Collections.ArrayList();

                                        tagTPContributorsMIOISProfile.FTCode = s16FTCode;
                                        // The request carries the FT code from the key and the
                                        // symbol padded to 41 bytes.
                                        tagTPContributorsMIOISProfile.CompositeSymbol = new byte[41];
                                        System.Buffer.BlockCopy(bCompositesymbol, 0, tagTPContributorsMIOISProfile.CompositeSymbol, 0, bCompositesymbol.Length);
                                        TPContributorsMIOISProfile_Array.Add(tagTPContributorsMIOISProfile);

                                        // A MIOIS broadcast failure is logged only.
                                        if (-1 == ProcessTPContributorFOREXMIOISCntrlBCast(TPContributorsMIOISProfile_Array, 1))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDragAndDropData()", "ProcessTPContributorFOREXMIOISCntrlBCast() Failed .", (short)1);
                                        }
                                    }
                                    break;
                                }
                            // MIFOR quote: the same rules as the MIOIS case, with MIFOR-specific
                            // types and routines.
                            case (int)eMIOIS_FOREX_FORWARD_SEGMENTS.MIOIS_FOREX_SEGMENT_MIFOR_QUOTE:
                                {
                                    string strKeyValue = "";
                                    string[] strIndices = strKey.Split('|');
                                    short s16FTCode = Convert.ToInt16(strIndices[2]);
                                    byte[] bCompositesymbol = System.Text.Encoding.ASCII.GetBytes(strIndices[3]);

                                    // This failure log names the key-building class, so a MIFOR
                                    // key failure can be told apart in the log. The batch still
                                    // ends with -1.
                                    if (-1 == CTPContributorFOREXMIFORTouchlineDetail.CreateKey(nFOREXSegmentValue, nFOREXQuoteType, s16FTCode, bCompositesymbol, ref strKeyValue))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessDragAndDropData()", " CTPContributorFOREXMIFORTouchlineDetail.CreateKey() Failed.", (short)1);
                                        return -1;
                                    }
                                    CTickerPlantTPContributorsFOREXScripInfo TPContributorsMIFORScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

                                    // Lookup by composite symbol only. A -1 result skips this key.
                                    int nRetVal = m_objTPContributorsDataInfo.GetTPContributorFOREXMIFORScripInfo(bCompositesymbol,
                                                                                            TPContributorsMIFORScripInfo);
                                    if (-1 != nRetVal)
                                    {
                                        // A touchline failure is logged, and execution continues
                                        // to the profile request.
                                        if (-1 == ProcessTPContributorFOREXMIFORTouchlineScrip(f_objFOREXQuote, s16FTCode, bCompositesymbol))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDragAndDropData()", "ProcessTPContributorFOREXMIFORTouchlineScrip() Failed .", (short)1);
                                        }
                                        tagInfoFeedTPContributorsFOREXMIFORProfileReq tagTPContributorsMIORProfile;
                                        System.Collections.ArrayList TPContributorsMIFORProfile_Array;

                                        tagTPContributorsMIORProfile = new tagInfoFeedTPContributorsFOREXMIFORProfileReq();
                                        TPContributorsMIFORProfile_Array = new System.Collections.ArrayList();

                                        tagTPContributorsMIORProfile.FTCode = s16FTCode;
                                        // The composite symbol is copied into a zero-filled
                                        // 41-byte buffer. Symbols longer than 41 bytes throw.
                                        tagTPContributorsMIORProfile.CompositeSymbol = new byte[41];
                                        System.Buffer.BlockCopy(bCompositesymbol, 0, tagTPContributorsMIORProfile.CompositeSymbol, 0, bCompositesymbol.Length);
                                        TPContributorsMIFORProfile_Array.Add(tagTPContributorsMIORProfile);

                                        // A MIFOR broadcast failure is logged, and the loop
                                        // carries on.
                                        if (-1 == ProcessTPContributorFOREXMIFORCntrlBCast(TPContributorsMIFORProfile_Array, 1))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDragAndDropData()", "ProcessTPContributorFOREXMIFORCntrlBCast() Failed .", (short)1);
                                        }
                                    }
                                    break;
                                }
                        }
                        break;
                    // An unrecognised segment is logged and skipped. It does not change the
                    // method's return value.
                    default:
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessDragAndDropData()", " ProcessDragAndDropData() Failed.", (short)1);
                        break;
                }
            }
            // Reached only when no key triggered a hard failure, even if some keys were skipped or
            // had logged errors.
            return 0;
        }

        //-------Filtered MarketWatch closed-------
        private void m_objFrmFilteredMarketWatch_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The null check keeps a second close notification, or an already cleared reference,
            // from dereferencing null.
            if (m_objFrmFilteredMarketWatch != null)
            {
                // The window status is updated while the form's Name can still be read, which is
                // why it runs before the field is cleared.
                CheckAndUpdateWindowStatus(m_objFrmFilteredMarketWatch.Name);
                // Clearing the reference marks that no filtered market watch window is open any
                // more.
                m_objFrmFilteredMarketWatch = null;
            }
        }
        //-------Ends here-------		
		
	}
}
