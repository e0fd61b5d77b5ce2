/*
 * Validates one received binary feed message before it is processed, returning 0 to accept it and
 * -1 to reject it. The first byte can let a message through at once; otherwise nothing passes
 * until the application is marked initialised. A big-endian header is then decoded into segment,
 * instrument type and message code. Those values select the marshalled structure the message must
 * match: an exact size, one of two accepted sizes, or, for record-array messages, a range from a
 * count-derived minimum up to the full structure size. Rejections are logged through CErrorLog
 * first, while unknown segments, types and codes are either logged or passed silently and still
 * return 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using System.Configuration.Install;

using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_Global;
using VelviNor;
using NorviNor;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_NSE;          //NSE Equity
using TickerPlant_BSE;          //BSE
using TickerPlant_MCX;          //MCX  FAO
using TickerPlant_NCX;          //NCX 
using TickerPlant_BSECOM;      //BSE COMMODITY
using TickerPlant_NSECOM;      //NSE COMMODITY
using TickerPlant_MoneyMarket;  //MONEYMARKETS
using TickerPlant_MutualFund;   //MUTUALFUND
using SelveLor;
using TickerPlant_NSEL;         //NSEL
using TorveZo;         
using TickerPlant_ICEX;         //ICEX

using TickerPlant_INTL_FOREX;  //INTL FOREX

using TickerPlant_CCIL;        //CCIL

using TickerPlant_AgriWatch;    //Agri Watch 

using TickerPlant_NCDEX;       //NCDEX

using TickerPlant_Tullett;     //Tullett 

using TickerPlant_PRECIOUSMETAL;//PRECIOUS METAL 

using TickerPlant_FIMMDA;     //FIMMDA

using TickerPlant_FBIL;        //FBIL

using TickerPlant_GlobalIndices;//BSECX

using TickerPlant_Insurance;
using TordaVia;

using TickerPlant_LME;
using TickerPlant_TPContributors;

using TickerPlant_MCX_SE;         //MCX SE
using TickerPlant_COMEX;          //COMEX
using TickerPlant_NYMEX;          //NYMEX
using TickerPlant_LIFFE;          //LIFFE
using TickerPlant_SMX;            //SMX
using TickerPlant_GBOT;           //GBOT
using TickerPlant_BFX;            //BFX
using TickerPlant_USE;            //USE/USX
using TickerPlant_BSEINX;       //BSEINX
using TickerPlant_ECOIND;         //  ECOIND
using TickerPlant_GeneralFeed;    //GENERALFEED
using TickerPlant_SGX;           //SGX
using TickerPlant_DGCX;          //DGCX
using TickerPlant_ICE;           //ICE
using TickerPlant_NMCE;          //NMCE
using TickerPlant_CMOTSNews;     //CMOTSNews
using TickerPlant_CBOT;          //CBOT
using TickerPlant_CME;           //CME
using TickerPlant_BURSAMALAYSIA; //BURSAMALAYSIA
using TickerPlant_DCE;           //DALIAN COMMODITY EXCHANGE
using TickerPlant_CSE;        
using TickerPlant_ACE;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
      /// <summary>
      /// Returns 0 when f_btMessage passes the checks for its segment and message code, and -1
      /// otherwise. f_nMessageLen is the count of meaningful bytes and drives every size
      /// comparison. The array may be longer than that, but it must hold at least f_nMessageLen
      /// bytes or the copies below throw instead of returning. The caller sees only the return
      /// code. The reason for a rejection is written to the log through CErrorLog.WriteLog, with
      /// TERMINAL_FILE_NAME_MDI_TERMINAL_APP as the source and severity argument 1.
      /// </summary>
      short CheckMessageIntegrity(byte[] f_btMessage, int f_nMessageLen)
            {
            
            // The first byte is read before any length check, so an empty array throws
            // IndexOutOfRangeException here rather than being rejected with -1. Convert.ToInt32 of
            // a byte yields a value from 0 to 255.
            int nFeedIndicator = Convert.ToInt32(f_btMessage[0]);
            // Shifting right by four keeps only the high nibble, so the identifier ranges from 0
            // to 15. For example, a first byte of 0x7A (122) gives 7 and 0x6F (111) gives 6; the
            // low nibble plays no part in this method.
            int nLinkIdentifier = nFeedIndicator >> 4;
                // Messages whose identifier equals 7 are accepted immediately, with no
                // initialisation test, no header decoding and no size check. This test sits ahead
                // of the m_nAppInitialised test, so these messages pass even before start-up
                // completes; moving it below would make them fail with -1 during that window.
                if(nLinkIdentifier==7)
                {
                  return 0;
                }
                  // Shared state: while m_nAppInitialised is 0, every message other than
                  // identifier-7 ones is logged and refused. No structure decoding happens before
                  // the application marks itself ready. Any nonzero value lets validation
                  // continue.
                  if (m_nAppInitialised == 0)
                    {
                       CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()   :" ," Applicaion is not initialised ",1); 
                       return -1;
                    }
                    
                    // This check guards the header decode below. PtrToStructure reads
                    // Marshal.SizeOf(tagInfoFeedMsgHeader) bytes from a buffer of only
                    // f_nMessageLen bytes, so a shorter message would be read past the end of that
                    // allocation. A message exactly as long as the header passes this step.
                    if(f_nMessageLen < Marshal.SizeOf(typeof(tagInfoFeedMsgHeader)))
                    {
					  CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Header size . ",1); 
                      return -1;                    }
               
                    // Copies the first f_nMessageLen bytes into an array of exactly that size,
                    // which the unmanaged copy below then uses whole. Buffer.BlockCopy throws
                    // ArgumentException when f_btMessage holds fewer bytes, so an overstated
                    // length surfaces as an exception, not as -1.
                    byte[] cMessageBytes        = new byte[f_nMessageLen];
                    Buffer.BlockCopy(f_btMessage,0,cMessageBytes,0,f_nMessageLen);
                  
                    // These start at -1 but are all overwritten from the header before any switch
                    // reads them. They are declared int whatever width the header fields have, so
                    // the converted values widen into them.
                    int nMessageCode       = -1;
                    int nSegmentId         = -1;
                    int nPacketType        = -1;
                    // The unmanaged buffer is sized to the whole message, which the length check
                    // above guarantees is at least one header long. It lives only until the header
                    // has been copied out of it.
                    IntPtr MessagePtr = (IntPtr) Marshal.AllocCoTaskMem(f_nMessageLen);
                    Marshal.Copy(cMessageBytes,0,MessagePtr,f_nMessageLen);
                   
                    tagInfoFeedMsgHeader  MsgHeader;
                    MsgHeader = new tagInfoFeedMsgHeader();
                    Object thistype = Activator.CreateInstance(MsgHeader.GetType());
                    // PtrToStructure fills a managed tagInfoFeedMsgHeader from the start of the
                    // buffer, copying the field values out of unmanaged memory. The object made by
                    // Activator.CreateInstance on the line above is replaced by this result.
                    thistype =  Marshal.PtrToStructure(MessagePtr,MsgHeader.GetType());
                    MsgHeader = (tagInfoFeedMsgHeader)thistype;

                    // The buffer can be released here because MsgHeader now holds its own copy of
                    // the fields; nothing below reads MessagePtr again.
                    Marshal.FreeCoTaskMem(MessagePtr);

                    // Header fields arrive in network (big-endian) byte order and are swapped to
                    // host order; the NetworkToHostOrder overload used follows the declared width
                    // of each field. Example: a 16-bit field carrying the bytes 00 03 reads as 768
                    // on a little-endian host before the swap and as 3 after it.
                    nSegmentId              = IPAddress.NetworkToHostOrder(MsgHeader.SegmentId);
                    // InstrumentType becomes nPacketType. It is consulted by the feedNCDEX,
                    // feedNSE, feedMCXSE, feedNCX, feedTullett, feedFIMMDA, feedFBIL, feedNSECOM,
                    // feedBSECOM, feedLIFFE, feedUSE, feedBSEINX, feedECOIND and feedCSE branches
                    // and by the feedMONEYMARKETS test; other segments ignore it.
                    nPacketType             = IPAddress.NetworkToHostOrder(MsgHeader.InstrumentType);
                    // The message code selects the expected structure within a segment. The same
                    // numeric code can mean different structures in different segments, which is
                    // why the segment is switched on first.
                    nMessageCode            = IPAddress.NetworkToHostOrder(MsgHeader.MsgCode);
                    
            // The outer switch picks the feed segment. A segment with no case here leaves the
            // switch and reaches return 0, so its messages are accepted at any length and without
            // a log entry. Inside each case, nMessageCode (and for some segments nPacketType
            // first) picks one expected structure, and f_nMessageLen is compared with its
            // Marshal.SizeOf.
            switch(nSegmentId)
                    {
                      case enumSegmentCode.feedGlobal :
                           // Three global message codes are known. Any other code reaches the
                           // default, which logs it and still lets the message pass.
                           switch(nMessageCode)
                           {
                                 case enumGlobal.LBS_USER_LOGONRESPONSE:
                                   // Fixed-size message: only a length equal to
                                   // Marshal.SizeOf(tagLBSUserLogonResponse) is accepted. One byte
                                   // more or less returns -1.
                                   if(f_nMessageLen != Marshal.SizeOf(typeof(tagLBSUserLogonResponse)))
                                   {
                                     CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," LBS LogOnResponse Structure Size Mismatch <CheckMessageIntegrity  -- 1> .",1); 
                                    return -1; 
                                   }
                                 break;
                                 // This logon response ends in an array with room for 500
                                 // tagInfoFeedSegmentAllowed entries, of which only nNoOfRecord
                                 // are filled, so a valid message may be shorter than the full
                                 // structure. Validation runs in four steps: a floor for the fixed
                                 // part, the count read from the message, a floor that adds the
                                 // used records, and a ceiling at the full structure size.
                                 case enumGlobal.INFOFEED_USER_LOGONRESPONSE:
                                   // First floor: the structure size with all 500 slots removed,
                                   // that is, the fixed part alone. With assumed sizes of a
                                   // 10,100-byte structure and 20-byte slots, the floor is 10,100
                                   // - 500*20 = 100 bytes. A 99-byte message is rejected here
                                   // before the count is even read.
                                   if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedUserLogOnResponse))-(500*Marshal.SizeOf(typeof(tagInfoFeedSegmentAllowed)))))
                                        {
                                           CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," User LogOnResponse Structure Size Mismatch <CheckMessageIntegrity  -- 2>.",1); 
                                           return -1; 
                                        }
                                        
                                        // The buffer is the larger of the full structure and the
                                        // message, because PtrToStructure always reads the full
                                        // structure size while a valid message may be as short as
                                        // the fixed part. Only f_nMessageLen bytes are copied in;
                                        // the rest of the buffer is left unwritten by that copy
                                        // and carries no message data.
                                        IntPtr ptrMsg          = (IntPtr) Marshal.AllocCoTaskMem(Math.Max(Marshal.SizeOf(typeof(tagInfoFeedUserLogOnResponse)), f_nMessageLen));
                                        Marshal.Copy(f_btMessage,0,ptrMsg,f_nMessageLen);
                                        tagInfoFeedUserLogOnResponse stLogOnRes = new tagInfoFeedUserLogOnResponse();
                                        Object thistype1 = Activator.CreateInstance(stLogOnRes.GetType());
                                        thistype1 = Marshal.PtrToStructure(ptrMsg,stLogOnRes.GetType());
                                        stLogOnRes = (tagInfoFeedUserLogOnResponse)thistype1;
                                        Marshal.FreeCoTaskMem(ptrMsg);                                                       
                                        
                                        // The record count sits in the nested
                                        // UserPrivilegesResponseInfo and is still in network order
                                        // when read. The next line swaps it before any comparison
                                        // uses it.
                                        int nNoOfRecord = stLogOnRes.UserPrivilegesResponseInfo.nNoOfRecord;
										nNoOfRecord     = IPAddress.NetworkToHostOrder(nNoOfRecord);
										// A count above 500 cannot fit the 500 slots that the size
										// formula assumes, so it is rejected before it reaches the
										// arithmetic below. Keeping the count within this bound
										// also keeps the next floor at or below the ceiling, so
										// the accepted range is never empty.
										if(nNoOfRecord > 500)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," User LogOnResponse Structure Size Mismatch<No Of Records> <CheckMessageIntegrity  -- 3>.",1); 
										   return -1; 
										}
										// Second floor: the fixed part plus the used records. With
										// the assumed sizes above (a fixed part of 100 and 20-byte
										// slots) and nNoOfRecord = 3, the message must be at least
										// 100 + 3*20 = 160 bytes, so 159 fails here. A count of 0
										// leaves the first floor unchanged.
										if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedUserLogOnResponse))-(500*Marshal.SizeOf(typeof(tagInfoFeedSegmentAllowed)))+(nNoOfRecord * Marshal.SizeOf(typeof(tagInfoFeedSegmentAllowed)))))
										{
										  CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," User LogOnResponse Structure Size Mismatch <CheckMessageIntegrity  -- 4>.",1); 
										   return -1; 
										}
										// Ceiling: nothing longer than the full 500-slot structure
										// is accepted. With the assumed sizes and nNoOfRecord = 3,
										// any length from 160 to 10,100 bytes passes, so trailing
										// bytes past the used records are allowed.
										if(f_nMessageLen > Marshal.SizeOf(typeof(tagInfoFeedUserLogOnResponse)))
										{
										  CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," User LogOnResponse Structure Size Mismatch <CheckMessageIntegrity  -- 5>.",1); 
										   return -1; 
										}   
                                 break;
                                 case enumGlobal.ADMINCLIENT_MESSAGE:
                                       // The admin client message has one fixed size; any other
                                       // length is logged and refused.
                                       if (f_nMessageLen != Marshal.SizeOf(typeof(tagAdminClientMessage)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," User Admin Message Structure Size Mismatch <CheckMessageIntegrity  -- 1> .",1); 
                                            return -1; 
                                        }
                                 break;
                                 default:
                                               // An unknown global code is logged with its numeric
                                               // value, then the break leads on to return 0, so the
                                               // message is still accepted.
                                               CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (Global)  : "+ nMessageCode.ToString(),1);
                                  break;
                           }
                      break;
                     case enumSegmentCode.feedBSE:
                            // The BSE segment dispatches on message code alone; nPacketType is not
                            // consulted here.
                            switch ( nMessageCode )
                            {
                               // This code is accepted at any length. The empty case exists only
                               // so that it does not reach default and get logged as invalid.
                               case enumBSE.INFOFEED_BSEEQ_MARKET_WIDE_RESTRICTION	:
                                   break;
                               case enumBSE.INFOFEED_BSEEQ_ADDITIONALINFO :
                                   // Two layouts are accepted, the current one and the _old one,
                                   // so a sender of either size passes. The break inside the if
                                   // and the return in the else both leave the case, which is why
                                   // C# accepts the section without a trailing break.
                                   if (f_nMessageLen == Marshal.SizeOf(typeof(tagInfoFeedBSEEQAdditionalInfo)) || f_nMessageLen == Marshal.SizeOf(typeof(tagInfoFeedBSEEQAdditionalInfo_old)))
                                       break;
                                   else
                                   {
                                       CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ Additional info Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                       return -1;
                                   }
                               // Indices additional info must match
                               // tagInfoFeedBSEEQIndexAdditionalInfo exactly, and only the current
                               // layout is accepted.
                               case enumBSE.INFOFEED_BSEEQ_ADDITIONALINDICESINFO :
                                   if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBSEEQIndexAdditionalInfo)))
                                   {
                                       CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ Indices additional Info Size Mismatched <CheckMessageIntegrity  -- 7>.",1); 
                                       return -1;
                                   }
                                   break;
                               // tagInfoFeedBlockDealInfo is also the structure checked for NSE
                               // and MCXSE equity block deals below, so a change to its layout
                               // moves all three checks together.
                               case enumBSE.INFOFEED_BLOCKDEALINFO :
                                   if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBlockDealInfo)))
                                   {
                                       CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ Block deal Mismatched <CheckMessageIntegrity  -- 7>.",1); 
                                       return -1;
                                   }
                                   break;
                               // These stacked labels share one body: every market-eye variant
                               // listed must be exactly tagInfoFeedEquityEventInfo in size. The
                               // NSE and MCXSE equity market-eye lists check the same structure,
                               // so adding a variant code here only needs a new label.
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_REGULAR :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_NOOPENPRICE :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_REGULAR_NOOPENPRICE :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_CALLAUCTION :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_CALLAUCTION_NOOPENPRICE :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_REGULAR_CALLAUCTION :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_REGULAR_CALLAUCTION_NOOPENPRICE :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_REGULAR_REVISED :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_CLOSING :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_REGULAR_CLOSING :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_PREOPEN :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_REGULAR_PREOPEN :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_PREOPEN_NOOPENPRICE :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_REGULAR_PREOPEN_NOOPENPRICE :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_INTERIM :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_REGULAR_INTERIM :
                                   if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedEquityEventInfo)))
                                   {
                                       CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ Market EYE Mismatched <CheckMessageIntegrity  -- 7>.",1); 
                                       return -1;
                                   }
                                   break;
                               // The index variants share tagInfoFeedEquityIndexEventInfo, a size
                               // separate from the equity structure above. The group a code is
                               // listed in therefore decides which length it must have.
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_INDEX :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_INDEX_REGULAR :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_INDEX_INTERIM :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_INDEX_REGULAR_INTERIM :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_INDEX_CLOSING :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_INDEX_REGULAR_CLOSING :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_INDEX_CALLAUCTION :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_INDEX_REGULAR_CALLAUCTION :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_INDEX_NOOPENPRICE :
                               case enumBSE.INFOFEED_BSEEQ_MARKETEYE_INDEX_REGULAR_NOOPENPRICE :
                                   if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedEquityIndexEventInfo)))
                                   {
                                       CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ Market EYE Index Mismatched <CheckMessageIntegrity  -- 7>.",1); 
                                       return -1;
                                   }
                                   break;
                               // Three codes, the index variant among them, share the multi price
                               // analysis structure, which the NSE and MCXSE branches also check.
                               case enumBSE.INFOFEED_BSEEQ_MULTI_PA :
                               case enumBSE.INFOFEED_BSEEQ_MULTI_PA_REGULAR :
                               case enumBSE.INFOFEED_BSEEQ_MULTI_PA_INDEX :
                                   if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedEQMultiPriceAnalysisInfo)))
                                   {
                                       CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ Multi Price Analysis  Mismatched <CheckMessageIntegrity  -- 7>.",1); 
                                       return -1;
                                   }
                                   break;
                               // Same four-step variable-length check as the logon response, but
                               // with a 50-slot array of tagInfoFeedBSEIndicatorValues and the
                               // count in NoOfRecords. The braces give ptrMsg, thistype1 and
                               // nNoOfRecords their own scope, which the later
                               // INFOFEED_BSEEQ_MULTIPLEINDICES section needs because it declares
                               // the same names in this switch.
                               case enumBSE.INFOFEED_BSEEQ_INDICATORRESPONSE          :
                                   {
                                   // Floor for the fixed part: the full size minus 50 slots. With
                                   // assumed sizes of a 1,240-byte structure and 24-byte values,
                                   // the floor is 1,240 - 50*24 = 40 bytes.
                                   if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedBSEIndicatorResponseMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedBSEIndicatorValues)))))
                                        {
                                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity   -- 1 >.",1);  
                                          return -1;
                                        }
                                        // As with the logon response, the buffer covers the full
                                        // structure even when the message is shorter, because
                                        // PtrToStructure reads that many bytes.
                                        IntPtr ptrMsg          = (IntPtr) Marshal.AllocCoTaskMem(Math.Max(Marshal.SizeOf(typeof(tagInfoFeedBSEIndicatorResponseMsg)), f_nMessageLen));
                                        Marshal.Copy(f_btMessage,0,ptrMsg,f_nMessageLen);
                                        tagInfoFeedBSEIndicatorResponseMsg stMsgIndicatorResponce = new tagInfoFeedBSEIndicatorResponseMsg();
                                        Object thistype1 = Activator.CreateInstance(stMsgIndicatorResponce.GetType());
                                        thistype1 = Marshal.PtrToStructure(ptrMsg,stMsgIndicatorResponce.GetType());
                                        stMsgIndicatorResponce = (tagInfoFeedBSEIndicatorResponseMsg)thistype1;
                                        Marshal.FreeCoTaskMem(ptrMsg);
                                        // NoOfRecords is read from the marshalled copy and then
                                        // swapped from network order. Its position in the
                                        // structure comes from the struct layout.
                                        int nNoOfRecords = stMsgIndicatorResponce.NoOfRecords;
                                        nNoOfRecords = IPAddress.NetworkToHostOrder(nNoOfRecords);
										// More than 50 records cannot fit the array and are
										// refused. With the count limited to 50, the floor below
										// cannot exceed the ceiling.
										if(nNoOfRecords > 50)
										{
											 CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ IndicatorResponseMsg Structure Size Mismatch<No Of Records> <CheckMessageIntegrity  -- 2>.",1);  
											 return -1;
										}
                                        // With the assumed sizes above and 5 records, the message
                                        // must reach 40 + 5*24 = 160 bytes.
                                        if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedBSEIndicatorResponseMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedBSEIndicatorValues))) +(nNoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedBSEIndicatorValues)))))
                                        {
                                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity  -- 3>.",1); 
                                          return -1;    
                                        }
                                        // Ceiling at the full structure: with the assumed sizes
                                        // and 5 records, lengths from 160 to 1,240 bytes pass.
                                        if(f_nMessageLen > (Marshal.SizeOf(typeof(tagInfoFeedBSEIndicatorResponseMsg))))
                                        {
                                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity  -- 4>.",1); 
                                          return -1;    
                                        }
                                   }
                                   break;

                               case enumBSE.INFOFEED_BC_MARKETPICTURE:
                                    // The market picture message must be exactly one
                                    // tagInfoFeedBSEEQMarketPictureInfo.
                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBSEEQMarketPictureInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ Market Picture Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                            return -1;
                                        }
                                    break;
                               // The SENDERO market picture is checked against the No-MD picture
                               // structure. Its size differs from the one above, so these two
                               // codes are not interchangeable.
                               case enumBSE.INFOFEED_BC_SENDERO_MARKETPICTURE:
                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBSEEQNOMDMarketPictureInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ No MD Market Picture Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                            return -1;
                                        }
                                    break;
                                // Basic indices have a single fixed layout, unlike the variable
                                // multiple-indices message that follows.
                                case enumBSE.INFOFEED_BSEEQ_BASIC_INDICES:
                                     if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBSEEQIndicesInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ Indices Info Size Mismatched <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                        }
                                    break;
                                // Multiple-indices message: up to 50 tagInfoFeedBSEEQIndex slots,
                                // with the count held in the 16-bit NumberOfRecords. The same
                                // four-step range check is applied.
                                case enumBSE.INFOFEED_BSEEQ_MULTIPLEINDICES:
                                       {
                                       // Floor: the structure less its 50 index slots, i.e. the
                                       // fixed part.
                                       if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedBSEEQMultipleIndex)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedBSEEQIndex)))))
                                        {
										  CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ Multiple Index Structure Size Mismatch <CheckMessageIntegrity   -- 1 >.",1);  
                                          return -1;
										}
                                        // The buffer again covers whichever is larger, the
                                        // structure or the message, so that PtrToStructure stays
                                        // within the allocation.
                                        IntPtr ptrMsg          = (IntPtr) Marshal.AllocCoTaskMem(Math.Max(Marshal.SizeOf(typeof(tagInfoFeedBSEEQMultipleIndex)), f_nMessageLen));
																	
                                        Marshal.Copy(f_btMessage,0,ptrMsg,f_nMessageLen);

                                        tagInfoFeedBSEEQMultipleIndex stMsgIndex = new tagInfoFeedBSEEQMultipleIndex();
                                        Object thistype1 = Activator.CreateInstance(stMsgIndex.GetType());
                                        thistype1 = Marshal.PtrToStructure(ptrMsg,stMsgIndex.GetType());
                                        stMsgIndex = (tagInfoFeedBSEEQMultipleIndex)thistype1;
                                        Marshal.FreeCoTaskMem(ptrMsg);
                                        // Declared as Int16 so that the two-byte overload of
                                        // NetworkToHostOrder is chosen, matching the field. For
                                        // example, the network bytes 00 0A give 10 after the swap.
                                        Int16 nNoOfRecords = stMsgIndex.NumberOfRecords;
                                        nNoOfRecords = IPAddress.NetworkToHostOrder(nNoOfRecords);
										// Counts above 50 are rejected, just as for the 50-slot
										// indicator messages.
										if(nNoOfRecords > 50)
										{
											 CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ Multiple Index Structure Size Mismatch<No Of Records> <CheckMessageIntegrity  -- 2>.",1);  
											 return -1;
										}
                                        // The Int16 count is promoted to int in the
                                        // multiplication, so the product is computed in int. A
                                        // count of 0 accepts a message holding only the fixed
                                        // part.
                                        if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedBSEEQMultipleIndex)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedBSEEQIndex))) + (nNoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedBSEEQIndex)))))
                                        {
                                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ Multiple Index Structure Size Mismatch <CheckMessageIntegrity  -- 3>.",1); 
                                          return -1;   
                                        }
                                        // Ceiling at the full 50-slot structure.
                                        if(f_nMessageLen > (Marshal.SizeOf(typeof(tagInfoFeedBSEEQMultipleIndex))))
                                        {
                                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ Multiple Index Structure Size Mismatch <CheckMessageIntegrity  -- 4>.",1); 
                                          return -1;    
                                        }
                                       }
                                break;
                               
                               
                               // Announcements must match tagInfoFeedBSEAnnouncementMsg exactly.
                               case enumBSE.INFOFEED_BC_ANNOUNCEMENTS	:
                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBSEAnnouncementMsg)))
                                    {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ Announcements <CheckMessageIntegrity  -- 6>.",1); 
                                            return -1;
                                    }
                                    break;
                                // The real-time announcement message has its own structure, so its
                                // size is checked separately from the plain announcement.
                                case enumBSE.INFOFEED_BC_ANNOUNCEMENTS_RT	:
                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBSEAnnouncementRTMsg)))
                                    {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSE EQ Announcements <CheckMessageIntegrity  -- 6>.",1); 
                                            return -1;
                                    }
                                    break;
                               // An unknown BSE code is logged with its value and accepted.
                               default:
                                      CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (BSE)  : "+ nMessageCode.ToString(),1); 
                                      break;

                            }
                      break;
                     case enumSegmentCode.feedMCX:
                            // MCX dispatches on message code only. Its default logs unknown codes,
                            // but they still return 0.
                            switch ( nMessageCode )
                            {
                               // The touchline and the No-MD touchline use different structures,
                               // so each code has its own exact size.
                               case enumMCX.INFOFEED_TL:
                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMCXTouchline)))
                                    {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                    }
                                    break;
                                    case enumMCX.INFOFEED_NOMD_TL:
                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMCXNOMDTouchline)))
                                    {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX NO MD Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                    }
                                    break;
                             // The index message has one fixed size.
                             case enumMCX.FAO_INFOFEED_IC:
                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMCXIndex)))
                                    {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX Index Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1); 
                                            return -1;
                                    }
                                    break;
                                    // tagInfoFeedFAOBlockDealInfo is shared with the NCDEX, NSE
                                    // FAO, MCXSE and NCX block-deal checks.
                                    case enumMCX.FAO_INFOFEED_BLOCKDEALINFO :
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedFAOBlockDealInfo)))
												{
													CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX Block deal Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1); 
													return -1;
												}
                                                break;
                                   // These seventeen event-tracker labels (plain, OI and premium,
                                   // each in regular, interim and closing forms) share one body
                                   // requiring exactly tagInfoFeedFAOEventInfo. The same structure
                                   // backs the NCDEX, NSE FAO, MCXSE and NCX tracker lists.
                                   case enumMCX.INFOFEED_FAOEventTracker :   
                                   case enumMCX.INFOFEED_FAOEventTracker_REGULAR :
                                   case enumMCX.INFOFEED_FAOEventTracker_INTERIM :
                                   case enumMCX.INFOFEED_FAOEventTracker_REGULAR_INTERIM :
                                   case enumMCX.INFOFEED_FAOEventTracker_CLOSING :
                                   case enumMCX.INFOFEED_FAOEventTracker_REGULAR_CLOSING :
                                   case enumMCX.INFOFEED_FAOEventTracker_OI :
                                   case enumMCX.INFOFEED_FAOEventTracker_OI_REGULAR :
                                   case enumMCX.INFOFEED_FAOEventTracker_OI_INTERIM :
                                   case enumMCX.INFOFEED_FAOEventTracker_OI_REGULAR_INTERIM :
                                   case enumMCX.INFOFEED_FAOEventTracker_OI_CLOSING :
                                   case enumMCX.INFOFEED_FAOEventTracker_OI_REGULAR_CLOSING :
                                   case enumMCX.INFOFEED_FAOEventTracker_PREMIUM :
                                   case enumMCX.INFOFEED_FAOEventTracker_PREMIUM_REGULAR :
                                   case enumMCX.INFOFEED_FAOEventTracker_PREMIUM_INTERIM :
                                   case enumMCX.INFOFEED_FAOEventTracker_PREMIUM_REGULAR_INTERIM :
                                   case enumMCX.INFOFEED_FAOEventTracker_PREMIUM_CLOSING :
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedFAOEventInfo)))
										    	{

										    		CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX FAO Event tracker Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1); 
										    		return -1;
										    	}
                                                break;
                                   // The market-wide limit message is accepted at any length; the
                                   // case only keeps it out of the default log.
                                   case enumMCX.INFOFEED_MARKETWIDE_LIMIT :
                                                break;
                                // This section declares ptrMsg, thistype1 and nNoOfRecords without
                                // braces, so they live in the scope of the whole MCX switch. That
                                // works because no other section of this switch declares those
                                // names; another indicator-style case here would need braces
                                // around one of them.
                                case enumMCX.INDICATORRESPONSEMSG           :                              
                                        // Floor: the structure minus its 50
                                        // tagInfoFeedMCXFAOIndicatorValues slots. With assumed
                                        // sizes of a 2,060-byte structure and 40-byte values, the
                                        // floor is 60 bytes.
                                        if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedMCXFAOIndicatorResponseMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedMCXFAOIndicatorValues)))))
                                        {
                                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX FAO IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity   -- 1 >.",1);  
                                          return -1;
                                        }
                                        // The buffer covers the full structure, which
                                        // PtrToStructure reads regardless of message length.
                                        IntPtr ptrMsg          = (IntPtr) Marshal.AllocCoTaskMem(Math.Max(Marshal.SizeOf(typeof(tagInfoFeedMCXFAOIndicatorResponseMsg)), f_nMessageLen));
                                        Marshal.Copy(f_btMessage,0,ptrMsg,f_nMessageLen);
                                        tagInfoFeedMCXFAOIndicatorResponseMsg stMsgIndicatorResponce = new tagInfoFeedMCXFAOIndicatorResponseMsg();
                                        Object thistype1 = Activator.CreateInstance(stMsgIndicatorResponce.GetType());
                                        thistype1 = Marshal.PtrToStructure(ptrMsg,stMsgIndicatorResponce.GetType());
                                        stMsgIndicatorResponce = (tagInfoFeedMCXFAOIndicatorResponseMsg)thistype1;
                                        Marshal.FreeCoTaskMem(ptrMsg);
                                        // The count is swapped from network order before use.
                                        int nNoOfRecords = stMsgIndicatorResponce.NoOfRecords;
                                        nNoOfRecords = IPAddress.NetworkToHostOrder(nNoOfRecords);
										// A count above 50 is refused, so the floor computed next
										// never passes the ceiling.
										if(nNoOfRecords > 50)
										{
											 CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX FAO IndicatorResponseMsg Structure Size Mismatch<No Of Records> <CheckMessageIntegrity  -- 2>.",1);  
											 return -1;
										}
                                        // With the assumed sizes, 2 records need at least 60 +
                                        // 2*40 = 140 bytes. A count of 50 raises the floor to the
                                        // full 2,060 bytes, so then only an exact full-size
                                        // message passes.
                                        if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedMCXFAOIndicatorResponseMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedMCXFAOIndicatorValues))) + (nNoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedMCXFAOIndicatorValues)))))
                                        {
                                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX FAO IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity  -- 3>.",1);    
                                          return -1;
                                        }
                                        // Ceiling at the full structure size.
                                        if(f_nMessageLen > (Marshal.SizeOf(typeof(tagInfoFeedMCXFAOIndicatorResponseMsg))))
                                        {
                                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX FAO IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity  -- 4>.",1); 
                                          return -1;
                                        }
                                   break;
                                // MCX FAO additional info has one fixed size.
                                case enumMCX.FAO_LAYOUT_ADDITIONAL_INFO  :
                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMCXFAOAdditionalInfo)))
                                    {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX FAO Additional info Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                    }
                                    break;
                                // Index additional info has its own fixed structure.
                                case enumMCX.LAYOUT_INDEXADDITIONALINFO  :
                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMCXIndexAdditionalInfo)))
                                    {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX Index additional Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1); 
                                            return -1;
                                    }
                                    break;
                                // An unknown MCX code is logged with its value and still accepted.
                                default:
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (MCX)  : "+ nMessageCode.ToString(),1); 
                                                        break;
                            }
                      break;
                   case enumSegmentCode.feedICEX:
                            // ICEX knows three codes. Its default logs the code and accepts the
                            // message.
                            switch ( nMessageCode )
                            {
                              case enumICEX.INFOFEED_ICEX_TL:
                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedICEXTouchline)))
                                    {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," ICEX Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                    }
                                    break;
                              // The No-MD touchline has its own structure, so its size differs
                              // from the full touchline above.
                              case enumICEX.INFOFEED_ICEX_NOMD_TL: 
                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedICEXNOMDTouchline)))
                                    {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," ICEX NO MD Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                    }
                                    break;
                             // ICEX additional info has a fixed size.
                             case enumICEX.FAO_LAYOUT_ADDITIONAL_INFO  :
                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedICEXAdditionalInfo)))
                                    {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," ICEX FAO Additional info Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                    }
                                    break;
                                default:
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (MCX)  : "+ nMessageCode.ToString(),1); 
                                                        break;
                            }
                      break; 

                    // NCDEX switches on instrument type first, then on message code, so a code is
                    // recognised only under the instrument type that lists it.
                    case enumSegmentCode.feedNCDEX :
                             switch( nPacketType)
                             {
                                // The FAO instrument type has eight known groups. Unknown codes
                                // are logged by the inner default and accepted.
                                case enumNCDEX.INSTRUMENTTYPE_FAO:
                                   switch( nMessageCode )
                                   {
                                        case enumNCDEX.INFOFEED_TL_FAO:
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNCDEXFAOTouchline)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCDEX Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                        return -1;
                                                }
                                                break;
                                        // Both this FAO index code and the commodity INFOFEED_IC
                                        // below check tagInfoFeedNCDEXIndex, so they share one
                                        // size.
                                        case enumNCDEX.INFOFEED_IC_FAO:
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNCDEXIndex)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCDEX Index Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1); 
                                                        return -1;
                                                }
                                                break;
                                        // Open interest has a fixed size of its own.
                                        case enumNCDEX.FAO_INFOFEED_OPENINTEREST :
                                                  if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNCDEXOpenInterest)))
                                                  {
                                                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCDEX FAO OI Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1); 
                                                          return -1;
                                                  }
                                                  break;
                                        // This block deal uses the shared FAO block-deal
                                        // structure.
                                        case enumNCDEX.FAO_INFOFEED_BLOCKDEAL_INFO:
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedFAOBlockDealInfo)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCDEX FAO Bulk dealStructure Size Mismatch <CheckMessageIntegrity  -- 8>.",1); 
                                                        return -1;
                                                }
                                                break;
                                        // NCDEX FAO additional info has a fixed size.
                                        case enumNCDEX.FAO_LAYOUT_ADDITIONAL_INFO: 
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNCDEXFAOAdditionalInfo)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCDEX Additional FAO Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                        return -1;
                                                }
                                                break;
                                        // Index additional info has a fixed size.
                                        case enumNCDEX.LAYOUT_INDEXADDITIONALINFO   : 
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNCDEXIndexAdditionalInfo)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCDEX Index Additional Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                        return -1;
                                                }
                                                break;
                                        // All seventeen NCDEX tracker variants require the shared
                                        // event-info size.
                                        case enumNCDEX.INFOFEED_FAOEventTracker :   
                                        case enumNCDEX.INFOFEED_FAOEventTracker_REGULAR :
                                        case enumNCDEX.INFOFEED_FAOEventTracker_INTERIM :
                                        case enumNCDEX.INFOFEED_FAOEventTracker_REGULAR_INTERIM :
                                        case enumNCDEX.INFOFEED_FAOEventTracker_CLOSING :
                                        case enumNCDEX.INFOFEED_FAOEventTracker_REGULAR_CLOSING :
                                        case enumNCDEX.INFOFEED_FAOEventTracker_OI :
                                        case enumNCDEX.INFOFEED_FAOEventTracker_OI_REGULAR :
                                        case enumNCDEX.INFOFEED_FAOEventTracker_OI_INTERIM :
                                        case enumNCDEX.INFOFEED_FAOEventTracker_OI_REGULAR_INTERIM :
                                        case enumNCDEX.INFOFEED_FAOEventTracker_OI_CLOSING :
                                        case enumNCDEX.INFOFEED_FAOEventTracker_OI_REGULAR_CLOSING :
                                        case enumNCDEX.INFOFEED_FAOEventTracker_PREMIUM :
                                        case enumNCDEX.INFOFEED_FAOEventTracker_PREMIUM_REGULAR :
                                        case enumNCDEX.INFOFEED_FAOEventTracker_PREMIUM_INTERIM :
                                        case enumNCDEX.INFOFEED_FAOEventTracker_PREMIUM_REGULAR_INTERIM :
                                        case enumNCDEX.INFOFEED_FAOEventTracker_PREMIUM_CLOSING :
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedFAOEventInfo)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCDEX FAO Event Tracker Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1); 
                                                        return -1;
                                                }
                                                break;
                                        // The market-wide limit message is accepted at any length
                                        // without logging.
                                        case enumNCDEX.INFOFEED_MARKETWIDE_LIMIT :
                                                break;
                                     // An unknown NCDEX FAO code is logged and accepted.
                                     default:
                                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (NCDEX)  : "+ nMessageCode.ToString(),1); 
                                                                                       break;
                                    }
                                    break;
                                    // The commodity instrument type has no default, so an unknown
                                    // commodity code passes without a log entry.
                                    case enumNCDEX.INSTRUMENTTYPE_COMMODITY:
                                        switch( nMessageCode )
                                        {
                                             // The commodity touchline is checked against the spot
                                             // price structure.
                                             case enumNCDEX.INFOFEED_TL_COMMODITY:
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNCDEXSpotPrice)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCDEX Spot Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                        return -1;
                                                }
                                                break;
                                             case enumNCDEX.INFOFEED_IC:
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNCDEXIndex)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCDEX Index Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1); 
                                                        return -1;
                                                }
                                                break;
                                        }
                                   break;
                                   // An instrument type other than FAO or commodity is logged with
                                   // its value and accepted.
                                   default:
                                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Instrument Type (NCDEX)  : "+ nPacketType.ToString(),1); 

                                   break;
                             }
                             break;

                     case enumSegmentCode.feedCOMEX :
                            // COMEX has three codes and no default; any other code is accepted
                            // silently.
                            switch (nMessageCode)
                            {
                                case enumCOMEX.INFOFEED_TL:
                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCOMEXTouchline)))
                                    {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," COMEX Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                    }
                                break;
                                case enumCOMEX.INFOFEED_NOMD_TL: 
                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCOMEXNOMDTouchline)))
                                    {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," COMEX NOMD Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                    }
                                break;
                                // COMEX additional info has a fixed size.
                                case enumCOMEX.FAO_LAYOUT_ADDITIONAL_INFO:
                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCOMEXAdditionalInfo)))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," COMEX Additional info Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                        return -1;
                                    }
                                break;
                            }
                        break;
                    case enumSegmentCode.feedNYMEX:
                            // NYMEX has three codes and no default, so unknown codes pass without
                            // a log.
                            switch(nMessageCode)
                            {
                                case enumNYMEX.INFOFEED_TL : 
                                    if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNYMEXTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NYMEX Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                            return -1;
                                        }
                                break;
                                case enumNYMEX.INFOFEED_NOMD_TL:
                                    if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNYMEXNOMDTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NYMEX Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                            return -1;
                                        }
                                break;
								
								  // NYMEX additional info has a fixed size.
								  case enumNYMEX.FAO_LAYOUT_ADDITIONAL_INFO:
                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNYMEXAdditionalInfo)))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NYMEX Additional info Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                        return -1;
                                    }
                                break;
                            }
                            break;
                     // NSE chooses among five instrument types by nPacketType. The market data and
                     // FAO inner switches end in empty defaults, so unknown codes there pass
                     // without any log, unlike most other segments.
                     case enumSegmentCode.feedNSE :
                            switch ( nPacketType )
                            {
                              case enumNSE.INSTRUMENTTYPE_MARKETDATA:
                                    switch( nMessageCode )
                                    {
                                       // Variable-length indicator response with 50
                                       // tagInfoFeedNSEEQIndicatorValues slots, checked in the
                                       // usual four steps. Its locals are unbraced; the FAO
                                       // indicator below declares the same names, which is allowed
                                       // because that section is in a separate sibling switch
                                       // block.
                                       case enumNSE.INDICATORRESPONSEMSG :
                                              // Floor for the fixed part alone.
                                              if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedNSEEQIndicatorResponseMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedNSEEQIndicatorValues)))))
                                                {
                                                  CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE EQ IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity   -- 1 >.",1);  
                                                   return -1;
                                                }
                                                // The buffer covers the full structure even for a
                                                // short message.
                                                IntPtr ptrMsg          = (IntPtr) Marshal.AllocCoTaskMem(Math.Max(Marshal.SizeOf(typeof(tagInfoFeedNSEEQIndicatorResponseMsg)), f_nMessageLen));
                                                Marshal.Copy(f_btMessage,0,ptrMsg,f_nMessageLen);
                                                tagInfoFeedNSEEQIndicatorResponseMsg stMsgIndicatorResponce = new tagInfoFeedNSEEQIndicatorResponseMsg();
                                                Object thistype1 = Activator.CreateInstance(stMsgIndicatorResponce.GetType());
                                                thistype1 = Marshal.PtrToStructure(ptrMsg,stMsgIndicatorResponce.GetType());
                                                stMsgIndicatorResponce = (tagInfoFeedNSEEQIndicatorResponseMsg)thistype1;
                                                Marshal.FreeCoTaskMem(ptrMsg);
                                                // The count is swapped to host order before it is
                                                // compared.
                                                int nNoOfRecords = stMsgIndicatorResponce.NoOfRecords;
                                                nNoOfRecords = IPAddress.NetworkToHostOrder(nNoOfRecords);
												// More than 50 records exceed the array and are
												// refused.
												if(nNoOfRecords > 50)
												{
													CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE EQ IndicatorResponseMsg Structure Size Mismatch<No Of Records> <CheckMessageIntegrity  -- 2>.",1);  
													return -1;
												}
                                                // The floor grows by one value size per used record;
                                                // a count of 0 accepts the fixed part alone.
                                                if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedNSEEQIndicatorResponseMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedNSEEQIndicatorValues))) + (nNoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedNSEEQIndicatorValues)))))
                                                {
                                                  CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE EQ IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity  -- 3>.",1);    
                                                  return -1;
                                                }
                                                // Ceiling at the full structure size.
                                                if(f_nMessageLen > (Marshal.SizeOf(typeof(tagInfoFeedNSEEQIndicatorResponseMsg))))
                                                {
                                                  CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE EQ IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity  -- 4>.",1); 
                                                  return -1;
                                                }
                                        break;
                                        // Both the current and the _old additional-info layouts
                                        // pass. The break and the return leave the section on
                                        // either path, so no fall-through occurs.
                                        case enumNSE.LAYOUT_ADDITIONAL_INFO : 
                                                 if (f_nMessageLen == Marshal.SizeOf(typeof(tagInfoFeedNSEEQAdditionalInfo)) || f_nMessageLen == Marshal.SizeOf(typeof(tagInfoFeedNSEEQAdditionalInfo_old)))
                                                    break;
                                                else
                                                {
                                                   CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSEEQ Additional info Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                    return -1;
                                                }
                                     // Same if/else shape as above, but only one layout is
                                     // accepted.
                                     case enumNSE.LAYOUT_ADDITIONALINFO_INDICES:
                                         if (f_nMessageLen == Marshal.SizeOf(typeof(tagInfoFeedNSEEQIndexAdditionalInfo)))
                                            break;
                                         else
                                         {
                                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE EQ additional Indices Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                         }
                                         // The MD20, plain and MD5 touchlines each have distinct
                                         // structures, so each code demands its own exact size.
                                         case enumNSE.INFOFEED_MD20_TL: 
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSEEQMD20Touchline)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE MD20 Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                        return -1;
                                                }
                                        break;
                                        case enumNSE.INFOFEED_TL: 
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSEEQTouchline)))
                                        {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                return -1;
                                        }
                                        break;
                                        case enumNSE.INFOFEED_MD5_TL:
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSEEQMD5Touchline)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE MD5 Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                        return -1;
                                                }
                                            break;
                                        // The multiple indices broadcast has a fixed size, in
                                        // contrast to BSE's variable multiple-indices message.
                                        case enumNSE.INFOFEED_MULTI_INDICES:
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSEEQMultipleIndicesBcast)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE EQ Multiple Indices Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                        return -1;
                                                }
                                        break;
                                        // The NSE block deal checks the shared
                                        // tagInfoFeedBlockDealInfo.
                                        case enumNSE.INFOFEED_BLOCKDEALINFO: 
												if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBlockDealInfo)))
												{
													CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE Block deal Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
													return -1;
												}
                                                break;
                                        // These eleven labels share the equity event-info size.
                                        // Market-eye codes not listed here fall to the empty
                                        // default and pass at any length.
                                        case enumNSE.INFOFEED_MARKETEYE		:
                                        case enumNSE.INFOFEED_MARKETEYE_REGULAR:
                                        case enumNSE.INFOFEED_MARKETEYE_NOOPENPRICE: 
                                        case enumNSE.INFOFEED_MARKETEYE_REGULAR_NOOPENPRICE: 
                                        case enumNSE.INFOFEED_MARKETEYE_CALLAUCTION:  
                                        case enumNSE.INFOFEED_MARKETEYE_CALLAUCTION_NOOPENPRICE:  
                                        case enumNSE.INFOFEED_MARKETEYE_REGULAR_CALLAUCTION:
                                        case enumNSE.INFOFEED_MARKETEYE_REGULAR_CALLAUCTION_NOOPENPRICE:
										case  enumNSE.INFOFEED_MARKETEYE_REGULAR_REVISED:  
                                        case enumNSE.INFOFEED_MARKETEYE_CLOSING:
                                        case enumNSE.INFOFEED_MARKETEYE_REGULAR_CLOSING:
												if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedEquityEventInfo)))
										    	{
										    		CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE EQ Market EYE Mismatched <CheckMessageIntegrity  -- 7>.",1); 
										    		return -1;
										    	}
                                                break;
                                     // These ten labels share the index event-info size.
                                     case enumNSE.INFOFEED_MARKETEYE_INDEX		:
                                     case enumNSE.INFOFEED_MARKETEYE_INDEX_REGULAR:

                                     case enumNSE.INFOFEED_MARKETEYE_INTERIM	:
                                     case enumNSE.INFOFEED_MARKETEYE_INDEX_REGULAR_INTERIM:    

                                     case enumNSE.INFOFEED_MARKETEYE_INDEX_CLOSING:
                                     case enumNSE.INFOFEED_MARKETEYE_INDEX_REGULAR_CLOSING:
                                     case enumNSE.INFOFEED_MARKETEYE_INDEX_CALLAUCTION:
                                     case enumNSE.INFOFEED_MARKETEYE_INDEX_REGULAR_CALLAUCTION:
                                     case enumNSE.INFOFEED_MARKETEYE_INDEX_NOOPENPRICE:
                                     case enumNSE.INFOFEED_MARKETEYE_INDEX_REGULAR_NOOPENPRICE:
                                      
									if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedEquityIndexEventInfo)))
										    	{
										    		CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE EQ Market EYE Index Mismatched <CheckMessageIntegrity  -- 7>.",1); 
										    		return -1;
										    	}
                                                break;
                                        // The three multi price analysis codes share one
                                        // structure.
                                        case enumNSE.INFOFEED_MULTI_PA:
                                        case enumNSE.INFOFEED_MULTI_PA_REGULAR:
                                        case enumNSE.INFOFEED_MULTI_PA_INDEX:
												if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedEQMultiPriceAnalysisInfo)))
										    	{
										    		CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE EQ Multi Price Analysis  Mismatched <CheckMessageIntegrity  -- 7>.",1); 
										    		return -1;
										    	}
                                                break;
                                        // The circuits message is checked against
                                        // tagInfoFeedNSEEQIndexInformation.
                                        case enumNSE.INFOFEED_MCX_NSE_CIRCUITS :
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSEEQIndexInformation)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1); 
                                                return -1;
                                            }
                                        break;
                                      // The empty default accepts unknown market data codes
                                      // silently.
                                      default :
                                        break;
                                        }
                            break;
                            // The NSE FAO instrument type; its switch also ends in a silent
                            // default.
                            case enumNSE.INSTRUMENTTYPE_FAO		   : 
                                switch( nMessageCode )
                                {
                                    // The MD20, MD5 and No-MD FAO touchlines each have their own
                                    // exact sizes.
                                    case enumNSE.FAO_INFOFEED_MD20_TL:
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSEFAOMD20Touchline)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE FAO MD20 Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                        return -1;
                                                }
                                    break;
                                    case enumNSE.FAO_INFOFEED_MD5_TL:
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSEFAOMD5Touchline)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE FAO MD5 Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                        return -1;
                                                }
                                    break;
                                    case enumNSE.FAO_INFOFEED_NOMD_TL:
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSEFAOTouchline)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE FAO NOMD Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                        return -1;
                                                }
                                    break;
                                    // FAO additional info has a fixed size.
                                    case enumNSE.FAO_LAYOUT_ADDITIONAL_INFO: 
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSEFAOAdditionalInfo)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE FAO AdditionalInfo Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                        return -1;
                                                }
                                    break;
                                    // FAO open interest has a fixed size.
                                    case enumNSE.FAO_LAYOUT_OPENINTERESTINFO               :
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSEFAOOpenInterestInfo)))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE FAO OI Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                    return -1;
                                                 }
                                    break;
                                    // The FAO block deal uses the shared block-deal structure.
                                    case enumNSE.FAO_INFOFEED_BLOCKDEALINFO :
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedFAOBlockDealInfo)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE FAO Block deal Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                        return -1;
                                                }
                                    break;
                                     // All seventeen NSE FAO tracker variants require the shared
                                     // event-info size.
                                     case enumNSE.FAO_INFOFEED_EVENTTRACKER :   
                                     case enumNSE.FAO_INFOFEED_EVENTTRACKER_REGULAR :
                                     case enumNSE.FAO_INFOFEED_EVENTTRACKER_INTERIM :
                                     case enumNSE.FAO_INFOFEED_EVENTTRACKER_REGULAR_INTERIM :
                                     case enumNSE.FAO_INFOFEED_EVENTTRACKER_CLOSING :
                                     case enumNSE.FAO_INFOFEED_EVENTTRACKER_REGULAR_CLOSING :
                                     case enumNSE.FAO_INFOFEED_EVENTTRACKER_OI :
                                     case enumNSE.FAO_INFOFEED_EVENTTRACKER_OI_REGULAR :
                                     case enumNSE.FAO_INFOFEED_EVENTTRACKER_OI_INTERIM :
                                     case enumNSE.FAO_INFOFEED_EVENTTRACKER_OI_REGULAR_INTERIM :
                                     case enumNSE.FAO_INFOFEED_EVENTTRACKER_OI_CLOSING :
                                     case enumNSE.FAO_INFOFEED_EVENTTRACKER_OI_REGULAR_CLOSING :
                                     case enumNSE.FAO_INFOFEED_EVENTTRACKER_PREMIUM :
                                     case enumNSE.FAO_INFOFEED_EVENTTRACKER_PREMIUM_REGULAR :
                                     case enumNSE.FAO_INFOFEED_EVENTTRACKER_PREMIUM_INTERIM :
                                     case enumNSE.FAO_INFOFEED_EVENTTRACKER_PREMIUM_REGULAR_INTERIM :
                                     case enumNSE.FAO_INFOFEED_EVENTTRACKER_PREMIUM_CLOSING :
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedFAOEventInfo)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE FAO Event Tracker Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1); 
                                                        return -1;
                                                }
                                    break;
                                    // The spread touchline and its additional info, two lines
                                    // below, use separate spread structures.
                                    case enumNSE.FAO_INFOFEED_TL_SPREAD:
                                     if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSEFAOSpreadTouchline)))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE FAO Spread Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                return -1;
                                            }
                                    break;
                                     case enumNSE.FAO_LAYOUT_ADDITIONAL_INFO_SPREAD: 
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSEFAOSpreadAdditionalInfo)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE FAO AdditionalInfo Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                        return -1;
                                                }
                                    break;
                                    // Variable-length FAO indicator response with 50 slots of
                                    // tagInfoFeedNSEFAOIndicatorValues. The four steps match the
                                    // equity version: a floor for the fixed part, a count of at
                                    // most 50, a floor that adds the used records, and a ceiling
                                    // at the full size.
                                    case enumNSE.FAO_INDICATORRESPONSEMSG :                              
                                              // Floor for the fixed part.
                                              if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedNSEFAOIndicatorResponseMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedNSEFAOIndicatorValues)))))
                                                {
                                                  CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE FAO IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity   -- 1 >.",1);  
                                                   return -1;
                                                }
                                                // The buffer is sized for PtrToStructure's
                                                // full-structure read.
                                                IntPtr ptrMsg          = (IntPtr) Marshal.AllocCoTaskMem(Math.Max(Marshal.SizeOf(typeof(tagInfoFeedNSEFAOIndicatorResponseMsg)), f_nMessageLen));
                                                Marshal.Copy(f_btMessage,0,ptrMsg,f_nMessageLen);
                                                tagInfoFeedNSEFAOIndicatorResponseMsg stMsgIndicatorResponce = new tagInfoFeedNSEFAOIndicatorResponseMsg();
                                                Object thistype1 = Activator.CreateInstance(stMsgIndicatorResponce.GetType());
                                                thistype1 = Marshal.PtrToStructure(ptrMsg,stMsgIndicatorResponce.GetType());
                                                stMsgIndicatorResponce = (tagInfoFeedNSEFAOIndicatorResponseMsg)thistype1;
                                                Marshal.FreeCoTaskMem(ptrMsg);
                                                // The count is converted from network order.
                                                int nNoOfRecords = stMsgIndicatorResponce.NoOfRecords;
                                                nNoOfRecords = IPAddress.NetworkToHostOrder(nNoOfRecords);
												// The count is capped at the 50 slots.
												if(nNoOfRecords > 50)
												{
													 CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE FAO IndicatorResponseMsg Structure Size Mismatch<No Of Records> <CheckMessageIntegrity  -- 2>.",1);  
													 return -1;
												}
                                                // Fixed part plus the used records.
                                                if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedNSEFAOIndicatorResponseMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedNSEFAOIndicatorValues))) + (nNoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedNSEFAOIndicatorValues)))))
                                                {
                                                  CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE FAO IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity  -- 3>.",1);    
                                                   return -1;
                                              }
                                                // Ceiling at the full structure size.
                                                if(f_nMessageLen > (Marshal.SizeOf(typeof(tagInfoFeedNSEFAOIndicatorResponseMsg))))
                                                {
                                                  CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE FAO IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity  -- 4>.",1); 
                                                  return -1;
                                                }
                                        break;
                                        // An unknown FAO code is accepted silently.
                                        default :
                                        break;
                             }
                             break;
                            // WDM has two codes and no default, so other codes pass unlogged.
                            case enumNSE.INSTRUMENTTYPE_WDM:
                                switch( nMessageCode)
                                {
                                    case enumNSE.WDM_INFOFEED_TL        :
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSEWDMTouchline)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE WDM Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                        return -1;
                                                }
                                    break;
                                    case enumNSE.WDM_LAYOUT_ADDITIONAL_INFO :
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSEWDMAdditionalInfo)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE WDM Additional info Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                        return -1;
                                                }
                                    break;
                                }
                            break;
                            // DEBT has two codes and no default.
                            case enumNSE.INSTRUMENTTYPE_DEBT:
                                    switch( nMessageCode)
                                    {
                                        case enumNSE.DEBT_INFOFEED_TL :
                                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSEDEBTTouchline)))
                                                    {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE DEBT Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                            return -1;
                                                    }
                                        break;
                                        case enumNSE.LAYOUT_ADDITIONALINFO_DEBT:
                                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSEDEBTAdditionalInfo)))
                                                    {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE DEBT Additional info Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                            return -1;
                                                    }
                                        break;
                                    }
                            break;
                            // CBM checks only its touchline, against the corporate bond structure;
                            // other codes pass.
                            case enumNSE.INSTRUMENTTYPE_CBM:
                                switch( nMessageCode)
                                {
                                    case enumNSE.CBM_INFOFEED_TL :
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSECORPBONDTouchline)))
                                        {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE DEBT Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                return -1;
                                        }
                                    break;
                                }
                            break;
                            // An instrument type outside the five handled is logged with the
                            // message code and accepted.
                            default:
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (NSE)  : "+ nMessageCode.ToString(),1); 
                                    break;
                    
                         }
                         break;
                    // Precious metal validates only its touchline; other codes pass without
                    // logging.
                    case enumSegmentCode.feedPRECIOUSMETAL:
                            switch (nMessageCode)
                            {
                                case enumPRECIOUSMETAL.INFOFEED_TL: 
                                    if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedPreciousMetalTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," PRECIOUSMETAL Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                            return -1;
                                        }
                                    break;
                            }
                    break;      
                    // INTL forex validates only its touchline.
                    case enumSegmentCode.feedINTLFOREX:
                            switch (nMessageCode)
                            {
                                case enumINTL_FOREX.INFOFEED_TL: 
                                    if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedIntlFOREXTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," INTL-FOREX Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                            return -1;
                                        }
                                    break;
                            }
                    break;
                        // LME has three codes and no default.
                        case enumSegmentCode.feedLME:
                            switch (nMessageCode)
                                {
                                    case enumLME.INFOFEED_TL : 
                                        if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedLMETouchline)))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," LME Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                                return -1;
                                            }
                                    break;
                                    case enumLME.INFOFEED_NOMD_TL : 
                                        if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedLMENOMDTouchline)))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," LME NO MD Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                                return -1;
                                            }
                                    break;
                                    case enumLME.LAYOUT_ADDITIONAL_INFO :
                                        if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedLMEAdditionalInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," LME Additional Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                            return -1;
                                        }
                                    break;
                                }
                        break;
         
                    // TP contributors: two codes are accepted at any length. The three stacked
                    // codes that follow all must match the one forex touchline size, whatever
                    // their names, and other codes pass silently.
                    case enumSegmentCode.feedTPCONTRIBUTORS:
                            switch (nMessageCode)
                            {
                                 case enumTPContributors.LAYOUT_ADDITIONAL_INFO:
                                    break;
                                 case enumTPContributors.INFOFEED_MARKETWIDE_LIMIT:
                                    break;
                                 case enumTPContributors.INFOFEED_TL : 
                                 case enumTPContributors.LME_Additional_Info_Layout:
                                 case enumTPContributors.LAYOUT_INDEXADDITIONALINFO:
                                    if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," TP CONTRIBUTOR Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                            return -1;
                                        }
                                    break;
                            }
                     break;
                     // The news file message must match tagInfoFeedDJNewsMsg exactly; other codes
                     // pass.
                     case enumSegmentCode.feedDOWJONESNEWS:
                            switch (nMessageCode)
                            {
                                case enumDowJonesNews.INFOFEED_DJNEWSFILE: 
                                    if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedDJNewsMsg)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," DJ News Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                            return -1;
                                        }
                                    break;
                            }
                     break;
                 // CCIL has nine codes, each tied to its own touchline structure, and no default.
                 case enumSegmentCode.feedCCIL:
                        switch(nMessageCode)
                        {
                            case enumCCIL.INFOFEED_RBINDSOM_TL :
                                    if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCCILRBINDSOMTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," CCILRBINDSOM Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                            return -1;
                                        }
                                break;
                            case enumCCIL.INFOFEED_RBINDSCALLMONEY_TL:
                                    if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCCILRBINDSCALLMONEYTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," CCILRBINDSCALLMONEY Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                            return -1;
                                        }
                                break;
                            case enumCCIL.INFOFEED_CBLO_TL:
                                    if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCCILCBLOTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," CCILCBLO Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                            return -1;
                                        }
                                break;
                            case enumCCIL.INFOFEED_RBINDSREPO_TL:
                                    if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCCILREPOTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," CCILREPOTouchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                            return -1;
                                        }
                                break;
                                case enumCCIL.INFOFEED_RBINDSFOREX_TL:
                                    if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCCILFOREXSpotTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," CCILFOREXSpotTouchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                            return -1;
                                        }
                                break;
                                case enumCCIL.INFOFEED_CALLSUITE_TL:
                                if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCCILCALLTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," CCILCALLTouchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                            return -1;
                                        }
                                break;
                                case enumCCIL.INFOFEED_RBINDSOM_NDSOM_NOMD_TL:
                                    if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCCILRBINDSOMNOMDTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," CCIL RBI NDSOM No MD Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1);
                                            return -1;
                                        }
                                break;
                                case enumCCIL.INFOFEED_RBINDSCALLMONEY_NOMD_TL:
                                    if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCCILRBINDSCALLMONEYNOMDTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," CCILRBINDSCALLMONEY NO MD Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                            return -1;
                                        }
                                break;
                                case enumCCIL.INFOFEED_CROMS_NOMD_TL:
                                    // Two CROMS layouts are accepted. The && rejects only a length
                                    // that matches neither the current nor the Old structure.
                                    if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCCILCROMSNOMDTouchline)) && f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCCILCROMSNOMDTouchlineOld)) )
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," CCIL CROMS Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                            return -1;
                                        }
                                break;
                        }
                    break;
                    // MCXSE switches on instrument type (FAO, IRD, EQ, DERV, DEBT). The outer
                    // switch has no default, so an unlisted type is accepted unlogged.
                    case enumSegmentCode.feedMCXSE:
                        switch (nPacketType)
                        {
                            // The FAO instrument type; its default logs unknown codes before
                            // accepting them.
                            case enumMCXSE.INSTRUMENTTYPE_FAO:
                                switch (nMessageCode)
                                {
                                    case enumMCXSE.INFOFEED_NOMD_TL:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMCXSENOMDTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX SE No MD Touchline Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                            return -1;
                                        }
                                    break;
                                    case enumMCXSE.INFOFEED_TL:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMCXSETouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX SE  Touchline Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                            return -1;
                                        }
                                    break;
                                    // The block deal uses the shared FAO block-deal structure.
                                    case enumMCXSE.FAO_INFOFEED_BLOCKDEALINFO:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedFAOBlockDealInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX SE No FAO bulk deal Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                            return -1;
                                        }
                                    break;
                                    // All seventeen tracker variants require the shared event-info
                                    // size.
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_REGULAR:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_INTERIM:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_REGULAR_INTERIM:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_CLOSING:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_REGULAR_CLOSING:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_OI:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_OI_REGULAR:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_OI_INTERIM:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_OI_REGULAR_INTERIM:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_OI_CLOSING:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_OI_REGULAR_CLOSING:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_PREMIUM:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_PREMIUM_REGULAR:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_PREMIUM_INTERIM:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_PREMIUM_REGULAR_INTERIM:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_PREMIUM_CLOSING:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedFAOEventInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSE FAO Event Tracker Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1); 
                                            return -1;
                                        }
                                    break;
                                    // The market-wide limit message is accepted at any length.
                                    case enumMCXSE.INFOFEED_MARKETWIDE_LIMIT:
                                    break;
                                    case enumMCXSE.FAO_LAYOUT_ADDITIONAL_INFO:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMCXSEFAOAdditionalInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX SE FAO Additional Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                            return -1;
                                        }
                                    break;
                                    // Variable-length indicator response with 50
                                    // tagInfoFeedMCXSEFAOIndicatorValues slots. Its unbraced
                                    // locals share scope with this FAO switch only; the EQ and
                                    // DERV indicator sections below reuse the names inside their
                                    // own separate switch blocks.
                                    case enumMCXSE.FAO_INDICATORRESPONSEMSG:
                                        // Floor for the fixed part.
                                        if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedMCXSEFAOIndicatorResponseMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedMCXSEFAOIndicatorValues)))))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSEFAO IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity   -- 1 >.",1);  
                                            return -1;
                                        }
                                        // The buffer covers the full structure for PtrToStructure.
                                        IntPtr ptrMsg          = (IntPtr) Marshal.AllocCoTaskMem(Math.Max(Marshal.SizeOf(typeof(tagInfoFeedMCXSEFAOIndicatorResponseMsg)), f_nMessageLen));
                                        Marshal.Copy(f_btMessage,0,ptrMsg,f_nMessageLen);
                                        tagInfoFeedMCXSEFAOIndicatorResponseMsg stMsgIndicatorResponce = new tagInfoFeedMCXSEFAOIndicatorResponseMsg();
                                        Object thistype1 = Activator.CreateInstance(stMsgIndicatorResponce.GetType());
                                        thistype1 = Marshal.PtrToStructure(ptrMsg,stMsgIndicatorResponce.GetType());
                                        stMsgIndicatorResponce = (tagInfoFeedMCXSEFAOIndicatorResponseMsg)thistype1;
                                        Marshal.FreeCoTaskMem(ptrMsg);
                                        // The count is converted from network order.
                                        int nNoOfRecords = stMsgIndicatorResponce.NoOfRecords;
                                        nNoOfRecords = IPAddress.NetworkToHostOrder(nNoOfRecords);
                                        // Above 50 is rejected.
                                        if(nNoOfRecords > 50)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSEFAO IndicatorResponseMsg Structure Size Mismatch<No Of Records> <CheckMessageIntegrity  -- 2>.",1);  
                                            return -1;
                                        }
                                        // The floor adds the used records.
                                        if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedMCXSEFAOIndicatorResponseMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedMCXSEFAOIndicatorValues))) + (nNoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedMCXSEFAOIndicatorValues)))))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSEFAO IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity  -- 3>.",1);    
                                            return -1;
                                        }
                                        // Ceiling at the full size.
                                        if(f_nMessageLen > (Marshal.SizeOf(typeof(tagInfoFeedMCXSEFAOIndicatorResponseMsg))))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSEFAO IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity  -- 4>.",1); 
                                            return -1;
                                        }
                                    break;
                                    default:
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (MCXSE)  : "+ nMessageCode.ToString(),1); 
                                    break;
                                }
                            break;
                            // IRD: the block deal and six tracker codes are accepted at any length
                            // here, although the FAO branch size-checks the same codes.
                            case enumMCXSE.INSTRUMENTTYPE_IRD:
                                switch (nMessageCode)
                                {
                                    case enumMCXSE.FAO_INFOFEED_BLOCKDEALINFO:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_REGULAR:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_INTERIM:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_REGULAR_INTERIM:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_CLOSING:
                                    case enumMCXSE.FAO_INFOFEED_EVENTTRACKER_REGULAR_CLOSING:
                                    break;
                                    // The IRD touchline, No-MD touchline and additional info each
                                    // have exact sizes.
                                    case enumMCXSE.IRD_INFOFEED_NOMD_TL:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMCXSEIRDNOMDTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX SE IRD No MD Touchline Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                            return -1;
                                        }
                                    break;
                                    case enumMCXSE.IRD_LAYOUT_ADDITIONAL_INFO:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMCXSEIRDAdditionalInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX SE IRD Additional Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                            return -1;
                                        }
                                    break;
                                    case enumMCXSE.IRD_INFOFEED_TL:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMCXSEIRDTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCX SE IRD Touchline Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                            return -1;
                                        }
                                    break;
                                    default:
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (MCXSE)  : "+ nMessageCode.ToString(),1); 
                                    break;
                                }
                            break;
                            // The EQ instrument type; its default at the end is empty, so unknown
                            // codes pass silently.
                            case enumMCXSE.INSTRUMENTTYPE_EQ:
                                switch (nMessageCode)
                                {
                                    case enumMCXSE.EQ_INFOFEED_TL:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMCXSEEQTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSE EQ Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                        }
                                    break;
                                    // The index master is checked against
                                    // tagInfoFeedMCXSEEQIndexMaster.
                                    case enumMCXSE.EQ_INFOFEED_INDEXMASTER:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMCXSEEQIndexMaster)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE EQ Multiple Indices Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                        }
                                    break;
                                    case enumMCXSE.EQ_LAYOUT_ADDITIONAL_INFO:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMCXSEEQAdditionalInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSEEQ Additional info Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                        }
                                    break;
                                    // EQ indicator response with 50
                                    // tagInfoFeedMCXSEEQIndicatorValues slots, checked in the
                                    // usual four steps.
                                    case enumMCXSE.EQ_INDICATORRESPONSEMSG:
                                        // Floor for the fixed part.
                                        if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedMCXSEEQIndicatorResponseMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedMCXSEEQIndicatorValues)))))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSEEQ IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity   -- 1 >.",1);  
                                            return -1;
                                        }
                                        // The buffer is sized for the full-structure read.
                                        IntPtr ptrMsg          = (IntPtr) Marshal.AllocCoTaskMem(Math.Max(Marshal.SizeOf(typeof(tagInfoFeedMCXSEEQIndicatorResponseMsg)), f_nMessageLen));
                                        Marshal.Copy(f_btMessage,0,ptrMsg,f_nMessageLen);
                                        tagInfoFeedMCXSEEQIndicatorResponseMsg stMsgIndicatorResponce = new tagInfoFeedMCXSEEQIndicatorResponseMsg();
                                        Object thistype1 = Activator.CreateInstance(stMsgIndicatorResponce.GetType());
                                        thistype1 = Marshal.PtrToStructure(ptrMsg,stMsgIndicatorResponce.GetType());
                                        stMsgIndicatorResponce = (tagInfoFeedMCXSEEQIndicatorResponseMsg)thistype1;
                                        Marshal.FreeCoTaskMem(ptrMsg);
                                        // The count is converted to host order.
                                        int nNoOfRecords = stMsgIndicatorResponce.NoOfRecords;
                                        nNoOfRecords = IPAddress.NetworkToHostOrder(nNoOfRecords);
                                        // The count is capped at 50.
                                        if(nNoOfRecords > 50)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSEEQ IndicatorResponseMsg Structure Size Mismatch<No Of Records> <CheckMessageIntegrity  -- 2>.",1);  
                                            return -1;
                                        }
                                        // Fixed part plus the used records.
                                        if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedMCXSEEQIndicatorResponseMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedMCXSEEQIndicatorValues))) + (nNoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedMCXSEEQIndicatorValues)))))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSEEQ IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity  -- 3>.",1);    
                                            return -1;
                                        }
                                        // Ceiling at the full structure.
                                        if(f_nMessageLen > (Marshal.SizeOf(typeof(tagInfoFeedMCXSEEQIndicatorResponseMsg))))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSEEQ IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity  -- 4>.",1); 
                                            return -1;
                                        }
                                    break;
                                    // Indices additional info has a fixed size.
                                    case enumMCXSE.EQ_LAYOUT_ADDITIONALINFO_INDICES:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMCXSEEQIndexAdditionalInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSE EQ additional Indices Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                        }
                                    break;
                                    // The equity block deal uses tagInfoFeedBlockDealInfo, like
                                    // the BSE and NSE branches.
                                    case enumMCXSE.INFOFEED_BLOCKDEALINFO:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBlockDealInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE Block deal Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                        }
                                    break;
                                    // Seven equity market-eye codes share the equity event-info
                                    // size.
                                    case enumMCXSE.INFOFEED_MARKETEYE:
                                    case enumMCXSE.INFOFEED_MARKETEYE_REGULAR:
                                    case enumMCXSE.INFOFEED_MARKETEYE_NOOPENPRICE:
                                    case enumMCXSE.INFOFEED_MARKETEYE_REGULAR_NOOPENPRICE:
                                    case enumMCXSE.INFOFEED_MARKETEYE_CALLAUCTION:
                                    case enumMCXSE.INFOFEED_MARKETEYE_CALLAUCTION_NOOPENPRICE:
                                    case enumMCXSE.INFOFEED_MARKETEYE_REGULAR_CALLAUCTION:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedEquityEventInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE EQ Market EYE Mismatched <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                        }
                                    break;
                                    // Six index codes share the index event-info size.
                                    case enumMCXSE.INFOFEED_MARKETEYE_INDEX:
                                    case enumMCXSE.INFOFEED_MARKETEYE_INDEX_REGULAR:
                                    case enumMCXSE.INFOFEED_MARKETEYE_INTERIM:
                                    case enumMCXSE.INFOFEED_MARKETEYE_INDEX_REGULAR_INTERIM:
                                    case enumMCXSE.INFOFEED_MARKETEYE_INDEX_CLOSING:
                                    case enumMCXSE.INFOFEED_MARKETEYE_INDEX_REGULAR_CLOSING:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedEquityIndexEventInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE EQ Market EYE Index Mismatched <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                        }
                                    break;
                                    // The multi price analysis codes share one structure.
                                    case enumMCXSE.INFOFEED_MULTI_PA:
                                    case enumMCXSE.INFOFEED_MULTI_PA_REGULAR:
                                    case enumMCXSE.INFOFEED_MULTI_PA_INDEX:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedEQMultiPriceAnalysisInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSE EQ Multi Price Analysis  Mismatched <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                        }
                                    break;
                                    default:
                                    break;
                                }
                            break;
                            // DERV has two codes and no default.
                            case enumMCXSE.INSTRUMENTTYPE_DERV:
                                switch (nMessageCode)
                                {
                                    case enumMCXSE.DERV_LAYOUT_ADDITIONAL_INFO:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMCXSEDERVAdditionalInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSEDERV Additional info Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                        }
                                    break;
                                    // DERV indicator response, using the same four-step range with
                                    // tagInfoFeedMCXSEDERVIndicatorValues slots.
                                    case enumMCXSE.DERV_INDICATORRESPONSEMSG:
                                        // Floor for the fixed part.
                                        if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedMCXSEDERVIndicatorResponseMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedMCXSEDERVIndicatorValues)))))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSEDERV IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity   -- 1 >.",1);  
                                            return -1;
                                        }
                                        // The buffer covers the full structure.
                                        IntPtr ptrMsg          = (IntPtr) Marshal.AllocCoTaskMem(Math.Max(Marshal.SizeOf(typeof(tagInfoFeedMCXSEDERVIndicatorResponseMsg)), f_nMessageLen));
                                        Marshal.Copy(f_btMessage,0,ptrMsg,f_nMessageLen);
                                        tagInfoFeedMCXSEDERVIndicatorResponseMsg stMsgIndicatorResponce = new tagInfoFeedMCXSEDERVIndicatorResponseMsg();
                                        Object thistype1 = Activator.CreateInstance(stMsgIndicatorResponce.GetType());
                                        thistype1 = Marshal.PtrToStructure(ptrMsg,stMsgIndicatorResponce.GetType());
                                        stMsgIndicatorResponce = (tagInfoFeedMCXSEDERVIndicatorResponseMsg)thistype1;
                                        Marshal.FreeCoTaskMem(ptrMsg);
                                        // The count is converted from network order.
                                        int nNoOfRecords = stMsgIndicatorResponce.NoOfRecords;
                                        nNoOfRecords = IPAddress.NetworkToHostOrder(nNoOfRecords);
                                        // The count is capped at 50.
                                        if(nNoOfRecords > 50)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSEDERV IndicatorResponseMsg Structure Size Mismatch<No Of Records> <CheckMessageIntegrity  -- 2>.",1);  
                                            return -1;
                                        }
                                        // The floor adds the used records.
                                        if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedMCXSEDERVIndicatorResponseMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedMCXSEDERVIndicatorValues))) + (nNoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedMCXSEDERVIndicatorValues)))))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSEDERV IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity  -- 3>.",1);    
                                            return -1;
                                        }
                                        // Ceiling at the full structure.
                                        if(f_nMessageLen > (Marshal.SizeOf(typeof(tagInfoFeedMCXSEDERVIndicatorResponseMsg))))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSEDERV IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity  -- 4>.",1); 
                                            return -1;
                                        }
                                    break;
                                }
                            break;
                            // DEBT validates only its additional info.
                            case enumMCXSE.INSTRUMENTTYPE_DEBT:
                                switch (nMessageCode)
                                {
                                    case enumMCXSE.DEBT_LAYOUT_ADDITIONAL_INFO:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMCXSEDEBTAdditionalInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," MCXSEDEBT Additional info Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                            return -1;
                                        }
                                    break;
                                }
                            break;
                        }
                    break;
                    // NCX switches on instrument type (FAO or IRD); any other type passes without
                    // a log.
                    case enumSegmentCode.feedNCX:
                        switch (nPacketType)
                        {
                            case enumNCX.INSTRUMENTTYPE_FAO:
                                switch (nMessageCode)
                                {
                                    // Seventeen FAO tracker variants share the event-info size.
                                    case enumNCX.INFOFEED_FAOEventTracker:
                                    case enumNCX.INFOFEED_FAOEventTracker_REGULAR:
                                    case enumNCX.INFOFEED_FAOEventTracker_INTERIM:
                                    case enumNCX.INFOFEED_FAOEventTracker_REGULAR_INTERIM:
                                    case enumNCX.INFOFEED_FAOEventTracker_CLOSING:
                                    case enumNCX.INFOFEED_FAOEventTracker_REGULAR_CLOSING:
                                    case enumNCX.INFOFEED_FAOEventTracker_OI:
                                    case enumNCX.INFOFEED_FAOEventTracker_OI_REGULAR:
                                    case enumNCX.INFOFEED_FAOEventTracker_OI_INTERIM:
                                    case enumNCX.INFOFEED_FAOEventTracker_OI_REGULAR_INTERIM:
                                    case enumNCX.INFOFEED_FAOEventTracker_OI_CLOSING:
                                    case enumNCX.INFOFEED_FAOEventTracker_OI_REGULAR_CLOSING:
                                    case enumNCX.INFOFEED_FAOEventTracker_PREMIUM:
                                    case enumNCX.INFOFEED_FAOEventTracker_PREMIUM_REGULAR:
                                    case enumNCX.INFOFEED_FAOEventTracker_PREMIUM_INTERIM:
                                    case enumNCX.INFOFEED_FAOEventTracker_PREMIUM_REGULAR_INTERIM:
                                    case enumNCX.INFOFEED_FAOEventTracker_PREMIUM_CLOSING:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedFAOEventInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCX FAO Event Tracker Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1); 
                                            return -1;
                                        }
                                    break;
                                    // INFOFEED_TL_FAO is checked against the No-MD structure,
                                    // while INFOFEED_NCX_TL further down is checked against the
                                    // full touchline structure.
                                    case enumNCX.INFOFEED_TL_FAO:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNCXFAONOMDTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCX FAO No MD Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                            return -1;
                                        }
                                    break;
                                    case enumNCX.FAO_LAYOUT_ADDITIONAL_INFO:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNCXFAOAdditionalInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCX FAO Additional Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                            return -1;
                                        }
                                    break;
                                    case enumNCX.INFOFEED_NCX_TL:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNCXFAOTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCX FAO  Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                            return -1;
                                        }
                                    break;
                                    case enumNCX.FAO_INFOFEED_BLOCKDEALINFO:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedFAOBlockDealInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCX FAO  Bulk deal Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                            return -1;
                                        }
                                    break;
                                    case enumNCX.FAO_INFOFEED_OPENINTEREST:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNCXFAOOpenInterestInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCX FAO  OI Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                            return -1;
                                        }
                                    break;
                                    // The market-wide limit message is accepted at any length.
                                    case enumNCX.INFOFEED_MARKETWIDE_LIMIT:
                                    break;
                                    // NCX FAO indicator response with 50
                                    // tagInfoFeedNCXFAOIndicatorValues slots, following the same
                                    // four steps as the other indicator checks.
                                    case enumNCX.INDICATORRESPONSEMSG:
                                        // Floor for the fixed part.
                                        if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedNCXFAOIndicatorResponseMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedNCXFAOIndicatorValues)))))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCXFAO IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity   -- 1 >.",1);  
                                            return -1;
                                        }
                                        // The buffer is sized for the full-structure read.
                                        IntPtr ptrMsg          = (IntPtr) Marshal.AllocCoTaskMem(Math.Max(Marshal.SizeOf(typeof(tagInfoFeedNCXFAOIndicatorResponseMsg)), f_nMessageLen));
                                        Marshal.Copy(f_btMessage,0,ptrMsg,f_nMessageLen);
                                        tagInfoFeedNCXFAOIndicatorResponseMsg stMsgIndicatorResponce = new tagInfoFeedNCXFAOIndicatorResponseMsg();
                                        Object thistype1 = Activator.CreateInstance(stMsgIndicatorResponce.GetType());
                                        thistype1 = Marshal.PtrToStructure(ptrMsg,stMsgIndicatorResponce.GetType());
                                        stMsgIndicatorResponce = (tagInfoFeedNCXFAOIndicatorResponseMsg)thistype1;
                                        Marshal.FreeCoTaskMem(ptrMsg);
                                        // The count is converted from network order.
                                        int nNoOfRecords = stMsgIndicatorResponce.NoOfRecords;
                                        nNoOfRecords = IPAddress.NetworkToHostOrder(nNoOfRecords);
                                        // The count is capped at 50.
                                        if(nNoOfRecords > 50)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCXFAO IndicatorResponseMsg Structure Size Mismatch<No Of Records> <CheckMessageIntegrity  -- 2>.",1);  
                                            return -1;
                                        }
                                        // Fixed part plus the used records.
                                        if (f_nMessageLen < (Marshal.SizeOf(typeof(tagInfoFeedNCXFAOIndicatorResponseMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedNCXFAOIndicatorValues))) + (nNoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedNCXFAOIndicatorValues)))))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCXFAO IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity  -- 3>.",1);    
                                            return -1;
                                        }
                                        // Ceiling at the full size.
                                        if(f_nMessageLen > (Marshal.SizeOf(typeof(tagInfoFeedNCXFAOIndicatorResponseMsg))))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCXFAO IndicatorResponseMsg Structure Size Mismatch <CheckMessageIntegrity  -- 4>.",1); 
                                            return -1;
                                        }
                                    break;
                                    // An unknown FAO code is logged and accepted.
                                    default:
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (NCX) FAO  : "+ nMessageCode.ToString(),1); 
                                    break;
                                }
                            break;
                            // IRD size-checks six tracker variants, the plain, regular, interim
                            // and closing forms; the OI and premium forms reach the default.
                            case enumNCX.INSTRUMENTTYPE_IRD:
                                switch (nMessageCode)
                                {
                                    case enumNCX.INFOFEED_FAOEventTracker:
                                    case enumNCX.INFOFEED_FAOEventTracker_REGULAR:
                                    case enumNCX.INFOFEED_FAOEventTracker_INTERIM:
                                    case enumNCX.INFOFEED_FAOEventTracker_REGULAR_INTERIM:
                                    case enumNCX.INFOFEED_FAOEventTracker_CLOSING:
                                    case enumNCX.INFOFEED_FAOEventTracker_REGULAR_CLOSING:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedFAOEventInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCX IRD Event Tracker Structure Size Mismatch <CheckMessageIntegrity  -- 8 IRD>.",1); 
                                            return -1;
                                        }
                                    break;
                                    case enumNCX.IRD_INFOFEED_NOMD_TL:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNCXIRDNOMDTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCX FAO No MD Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 6>.IRD",1); 
                                            return -1;
                                        }
                                    break;
                                    case enumNCX.IRD_LAYOUT_ADDITIONAL_INFO:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNCXIRDAdditionalInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCX IRD Additional Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                            return -1;
                                        }
                                    break;
                                    case enumNCX.IRD_INFOFEED_TL:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNCXIRDTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCX FAO  Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                            return -1;
                                        }
                                    break;
                                    case enumNCX.FAO_INFOFEED_BLOCKDEALINFO:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedFAOBlockDealInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCX FAO  Bulk deal Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                            return -1;
                                        }
                                    break;
                                    // IRD open interest has its own structure, separate from the
                                    // FAO one.
                                    case enumNCX.IRD_INFOFEED_OPENINTEREST:
                                        if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNCXIRDOpenInterestInfo)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NCX FAO  OI Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                            return -1;
                                        }
                                    break;
                                    // An unknown IRD code is logged and accepted.
                                    default:
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (NCX IRD)  : "+ nMessageCode.ToString(),1); 
                                    break;
                                }
                            break;
                        }
                    break;
     // Money markets checks the touchline size only when the instrument type equals
     // INSTRUMENTTYPE_MONEYMARKETS; the same code under another type passes at any length.
     case enumSegmentCode.feedMONEYMARKETS :
            switch(nMessageCode)
            {
                case enumMONEYMARKETS.INFOFEED_TL :
                        if(nPacketType == enumMONEYMARKETS.INSTRUMENTTYPE_MONEYMARKETS)
                        {
                                if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedMoneyMarketsTouchline)))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Money Market Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1);
                                    return -1;
                                }
                        }
                break;
            }
            break;
    // Tullett switches on five instrument types. FOREX and FORWARD both check INFOFEED_TL against
    // the forex touchline, so they share one size.
    case enumSegmentCode.feedTullett :
            switch(nPacketType)
            {
               
                // The bond touchline has its own structure.
                case enumTullett.INSTRUMENTTYPE_BOND:
                             switch(nMessageCode)
                             {
                                    case enumTullett.INFOFEED_BOND_TL   :
                                            if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedTullettBondTouchline)))
                                             {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Tullett Bond Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1);
                                                return -1;
                                             }
                                 break;
                             }
                break;
                case enumTullett.INSTRUMENTTYPE_FOREX:
                            switch(nMessageCode)
                            {
                                case enumTullett.INFOFEED_TL :
                                        if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedTullettFOREXTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," TULLETT Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1);
                                            return -1;
                                        }
                                break;
                            }
                break;
                case enumTullett.INSTRUMENTTYPE_FORWARD:
                            switch(nMessageCode)
                            {
                                case enumTullett.INFOFEED_TL :
                                        if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedTullettFOREXTouchline)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," TULLETT Structure Size Mismatch <CheckMessageIntegrity  -- 2>.",1);
                                            return -1;
                                        }
                                break;
                            }
                break;
                    // The MM touchline has its own size.
                    case enumTullett.INSTRUMENTTYPE_MM:
                            switch(nMessageCode)
                            {
                                    case enumTullett.INFOFEED_MM_TL :
                                            if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedTullettMMTouchline)))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," TULLETT MM Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1);
                                                return -1;
                                            }
                            break;
                        }
                    break;
                    // The FX option touchline has its own size.
                    case enumTullett.INSTRUMENTTYPE_FXOPTION: 
                            switch(nMessageCode)
                            {
                                    case enumTullett.INFOFEED_FXOPTION_TL :
                                            if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedTullettFXOptionTouchline)))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," TULLETT FX Option Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1);
                                                return -1;
                                            }
                                            break;
                             }
                        break;

            }
           break;
    // The file message must match tagInfoFeedNorviNorMsg. On mismatch the received length is
    // appended to the log text to aid diagnosis.
    case enumSegmentCode.feedNORVINOR:
            switch(nMessageCode)
            {
                case enumNorviNor.INFOFEED_NORVINORFILE: 
                    if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNorviNorMsg)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," LorvaDex News Structure Size Mismatch <CheckMessageIntegrity  -- 7>. Msg Length-->"+f_nMessageLen.ToString(),1);
                            return -1;
                        }
                    break;
            }
        break;

       // FIMMDA uses an if rather than a switch, so any code other than INFOFEED_TL, and any other
       // instrument type, passes unchecked.
       case enumSegmentCode.feedFIMMDA:
                            switch (nPacketType)
                            {
                                  case enumFIMMDA.INSTRUMENTTYPE_FIMMDA:
                                        if (nMessageCode == enumFIMMDA.INFOFEED_TL)
                                            {
                                               if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedFIMMDATouchline)))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," FIMMDA BenchmarkIndex Structure Size Mismatch <CheckMessageIntegrity>.",1);
                                                    return -1;
                                                }
                                            }
                                  break;
                            }
        break;
        // FBIL follows the same pattern: only the benchmark index type with INFOFEED_TL is
        // size-checked.
        case enumSegmentCode.feedFBIL:
                            switch (nPacketType)
                            {
                                  case enumFBIL.INSTRUMENTTYPE_BENCHMARKINDEX:
                                        if (nMessageCode == enumFBIL.INFOFEED_TL)
                                            {
                                               if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedFBILTouchline)))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," FBIL BenchmarkIndex Structure Size Mismatch <CheckMessageIntegrity>.",1);
                                                    return -1;
                                                }
                                            }
                                  break;
                            }

        break;
        // The BSECX touchline is checked against the global indices structure.
        case enumSegmentCode.feedBSECX:
                            switch (nMessageCode)
                            {
                                  case enumBSECX.INFOFEED_TL:
                                      if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedGlobalIndicesTouchline)))
                                       {
                                           CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," GlobalIndices Structure Size Mismatch <CheckMessageIntegrity>.",1);
                                           return -1;
                                       }
                                  break;
                            }
        break;
        // The general feed logs unknown codes and accepts them.
        case enumSegmentCode.feedGENERALFEED:
                            switch (nMessageCode)
                            {
                                  case enumGeneralFeed.INFOFEED_TL:
                                      if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedGeneralFeedTouchline)))
                                       {
                                           CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," GeneralFeed Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                           return -1;
                                       }
                                  break;
                                  default:
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (GeneralFeed)  : "+ nMessageCode.ToString(),1); 
                                  break;
                            }
        break;

        // SGX validates only its touchline.
        case enumSegmentCode.feedSGX:
                            switch (nMessageCode)
                            {
                                  case enumSGX.INFOFEED_TL:
                                      if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedSGXTouchline)))
                                       {
                                           CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," SGX Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                           return -1;
                                       }
                                  break;
                            }
        break;
        // ICE validates the touchline and the additional information messages.
        case enumSegmentCode.feedICE:
           switch (nMessageCode)
            {
                    case enumICE.INFOFEED_TL : 
                        if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedICEFuturesTouchline)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," ICE Futures Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                            return -1;
                        }
                        break;
                    case enumICE.INFOFEED_ADDITIONALINFORMATION: 
                        if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedICEFuturesAdditionalInfo)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," ICE Additional info Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                            return -1;
                        }
                        break;
            }
     break;
       // NMCE validates only its touchline.
       case enumSegmentCode.feedNMCE:
            switch (nMessageCode)
            {
                    case enumNMCE.INFOFEED_TL : 
                        if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNMCETouchline)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NMCE Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                            return -1;
                        }
                        break;
                
            }
     break;
     // CBOT validates the touchline and additional info.
     case enumSegmentCode.feedCBOT:
            switch (nMessageCode)
            {
                    case enumCBOT.INFOFEED_TL : 
                        if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCBOTTouchline)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," CBOT Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                            return -1;
                        }
                        break;
                    case enumCBOT.INFOFEED_CBOT_ADDINFO: 
                        if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCBOTAdditionalInfo)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," CBOT Additional info Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                            return -1;
                        }
                        break;
            }
     break;
     // CME validates the touchline and additional info.
     case enumSegmentCode.feedCME:
            switch (nMessageCode)
            {
                    case enumCME.INFOFEED_TL : 
                        if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCMETouchline)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," CME Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                            return -1;
                        }
                        break;
                    case enumCME.INFOFEED_CME_ADDINFO: 
                        if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCMEAdditionalInfo)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," CME Additional info Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                            return -1;
                        }
                        break;
                }
            break;
        // BURSAMALAYSIA validates the touchline and wholesale additional info.
        case enumSegmentCode.feedBURSAMALAYSIA:
            switch (nMessageCode)
            {
                    case enumBURSAMALAYSIA.INFOFEED_TL : 
                        if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBURSAMALAYSIATouchline)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BURSAMALAYSIA Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                            return -1;
                        }
                        break;
                    case enumBURSAMALAYSIA.INFOFEED_WHOLESALE_ADDINFO : 
                        if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBURSAMALAYSIAAdditionalInfo)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BURSAMALAYSIA Additional info Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                            return -1;
                        }
                        break;
            }
            break;
        // The feedDCE codes are checked against the DGCX-named FAO structures, so any change to
        // those layouts alters these checks as well.
        case enumSegmentCode.feedDCE:
            switch (nMessageCode)
            {
                  case enumDCE.INFOFEED_TL:
                      if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedDGCXFAOTouchline)))
                       {
                           CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," DGCX FAO Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                           return -1;
                       }
                        break;
                    case enumDCE.INFOFEED_NOMD_TL:
                      if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedDGCXFAONOMDTouchline)))
                       {
                           CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," DGCX FAO NO MD Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                           return -1;
                       }
                        break;
                    case enumDCE.DCE_FAO_ADDITIONALINFO: 
                        if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedDGCXFAOAdditionalInfo)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," DGCX FAO Additional Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                            return -1;
                        }
                        break;
            }
            break;
        
        // NSECOM handles only the FAO instrument type; other types pass unlogged, while unknown
        // FAO codes are logged and accepted.
        case enumSegmentCode.feedNSECOM:
                 switch( nPacketType)
                             {
                                case enumNSECOM.INSTRUMENTTYPE_FAO:
                                     switch( nMessageCode )
                                        {
                                            case enumNSECOM.INFOFEED_TL_FAO:
                                                if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSECOMFAONOMDTouchline)))
                                                {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSECOM FAO No MD Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                                        return -1;
                                                }
                                                break;
                                    case enumNSECOM.FAO_LAYOUT_ADDITIONAL_INFO:
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSECOMFAOAdditionalInfo)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSECOM FAO Additional Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                                    return -1;
                                            }
                                            break;
                                    case enumNSECOM.INFOFEED_NSECOM_TL:
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSECOMFAOTouchline)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSECOM FAO  Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                                    return -1;
                                            }
                                            break;
                                     case enumNSECOM.FAO_INFOFEED_OPENINTEREST:
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSECOMFAOOpenInterestInfo)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSECOM FAO  OI Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                                    return -1;
                                            }
                                            break;
                                         default:
                                                 CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (NCX) FAO  : "+ nMessageCode.ToString(),1); 
                                         break;
                                    }
                           break;
                              
                             }
         break;
         // BSECOM handles only FAO; its touchline codes are checked against the market picture
         // structures.
         case enumSegmentCode.feedBSECOM:
                            switch (nPacketType)
                            {
                                  case enumBSECOM.INSTRUMENTTYPE_FAO:
                                      switch (nMessageCode)
                                {
                                   case enumBSECOM.FAO_LAYOUT_ADDITIONAL_INFO:
                                    if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBSECOMAdditionalInfo)))
                                    {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSECOM FAO Additional Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                            return -1;
                                    }
                                    break;
                                    case  enumBSECOM.FAO_INFOFEED_NOMD_TL:
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBSECOMNOMDMarketPictureInfo)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSECOM FAO No MD Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                                    return -1;
                                            }
                                            break;
                                    case enumBSECOM.FAO_INFOFEED_TL:
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBSECOMMarketPictureDetail)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSECOM FAO  Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                                    return -1;
                                            }
                                            break;
                                     case enumBSECOM.FAO_INFOFEED_OPENINTEREST:
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBSECOMOpenInterestDetail)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSECOM FAO  OI Structure Size Mismatch <CheckMessageIntegrity  -- 6>.",1); 
                                                    return -1;
                                            }
                                            break;
                                         default:
                                                 CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (BSECOM) FAO  : "+ nMessageCode.ToString(),1); 
                                         break;
                            }
                        break;
                    }
                    break;
                // LIFFE stacks three instrument types onto one inner switch, so futures, options
                // and index share the same touchline and additional-info sizes.
                case enumSegmentCode.feedLIFFE:
                   switch(nPacketType)
                   {
                          case enumLIFFE.INSTRUMENTTYPE_FUTURES:
                          case enumLIFFE.INSTRUMENTTYPE_OPTIONS:
                          case enumLIFFE.INSTRUMENTTYPE_INDEX:
                              switch(nMessageCode)
                              {
                                  case enumLIFFE.INFOFEED_TL:
                                      if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedLIFFETouchline)))
                                       {
                                           CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Liffe Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1); 
                                           return -1;
                                       }
                                  break;
                                  case enumLIFFE.LAYOUT_ADDITIONAL_INFO:
                                      if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedLIFFEAdditionalInfo)))
                                       {
                                           CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," LIFFE Additional info Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                           return -1;
                                       }
                                  break;
                              }
                          break;
                   }
                break;
                // SMX validates the touchline, No-MD touchline and additional info.
                case enumSegmentCode.feedSMX:
                   switch(nMessageCode)
                   {
                          case enumSMX.INFOFEED_TL:
                              if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedSMXFAOTouchline)))
                               {
                                   CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," SMX FAO Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                   return -1;
                               }
                          break;
                          case enumSMX.INFOFEED_NOMD_TL:
                              if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedSMXFAONOMDTouchline)))
                               {
                                   CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," SMX FAO NO MD Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                   return -1;
                               }
                          break;
                          case enumSMX.SMX_FAO_ADDITIONALINFO:
                              if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedSMXFAOAdditionalInfo)))
                               {
                                   CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," SMX FAO Additional Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                   return -1;
                               }
                          break;
                   }
                break;
                // GBOT validates the FAO touchline, No-MD touchline and additional info.
                case enumSegmentCode.feedGBOT:
                   switch(nMessageCode)
                   {
                          case enumGBOT.INFOFEED_FAO_TL:
                              if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedGBOTFAOTouchline)))
                               {
                                   CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," GBOT FAO Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                   return -1;
                               }
                          break;
                          case enumGBOT.INFOFEED_FAO_NOMD_TL:
                              if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedGBOTFAONOMDTouchline)))
                               {
                                   CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," GBOT FAO NO MD Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                   return -1;
                               }
                          break;
                          case enumGBOT.FAO_INFOFEED_LAYOUT_ADDITIONAL_INFO:
                              if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedGBOTFAOAdditionalInfo)))
                               {
                                   CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," GBOT FAO Additional Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                   return -1;
                               }
                          break;
                   }
                break;
                // BFX validates five codes, including the instrument master, which is checked
                // against tagInfoFeedBFXIndex.
                case enumSegmentCode.feedBFX:
                   switch(nMessageCode)
                   {
                          case enumBFX.INFOFEED_FAO_TL:
                              if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBFXFAOTouchline)))
                               {
                                   CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BFX FAO Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                   return -1;
                               }
                          break;
                          case enumBFX.INFOFEED_FAO_NOMD_TL:
                              if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBFXFAONOMDTouchline)))
                               {
                                   CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BFX FAO NO MD Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                   return -1;
                               }
                          break;
                          case enumBFX.FAO_INFOFEED_LAYOUT_ADDITIONAL_INFO:
                              if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBFXFAOAdditionalInfo)))
                               {
                                   CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BFX FAO Additional Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                   return -1;
                               }
                          break;
                         case enumBFX.INFOFEED_INSTRUMENTMASTERINFO:
                              if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBFXIndex)))
                               {
                                   CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BFX Index Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1); 
                                   return -1;
                               }
                          break;
                          case enumBFX.LAYOUT_INDEXADDITIONALINFO:
                              if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBFXIndexAdditionalInfo)))
                               {
                                   CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BFX Index additional Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1); 
                                   return -1;
                               }
                          break;
                   }
                break;
                // USE handles only the currency type, whose codes are checked against the
                // BCX-named structures; unknown codes are logged.
                case enumSegmentCode.feedUSE:
                            switch (nPacketType)
                            {
                                  case enumUSE.INSTRUMENTTYPE_CURRENCY:
                                      switch (nMessageCode)
                                {
                                    case enumUSE.INFOFEED_NOMD_TL:
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBCXFAONOMDMarketPictureInfo)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," USE No MD Touchline Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                                    return -1;
                                            }
                                            break;
                                  case enumUSE.FAO_LAYOUT_ADDITIONAL_INFO:
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBCXFAOAdditionalInfo)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," USE FAO Additional Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                                    return -1;
                                            }
                                            break;
                                    case enumUSE.INFOFEED_TL:
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBCXFAOMarketPictureInfo)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()","USE  Touchline Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                                    return -1;
                                            }
                                            break;
                                     case enumUSE.FAO_INFOFEED_OPENINTEREST:
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBCXFAOOpenInterestBroadCastInfo)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," USE FAO OI Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                    return -1;
                                            }
                                            break;
                                         default:
                                                 CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (USE)  : "+ nMessageCode.ToString(),1); 
                                         break;
                                }
                                break;
                               
                            }
                        break;  
                         // BSEINX handles only the currency type, with its own market picture
                         // structures.
                         case enumSegmentCode.feedBSEINX:
                            switch (nPacketType)
                            {
                                  case enumBSEINX.INSTRUMENTTYPE_CURRENCY:
                                      switch (nMessageCode)
                                {
                                    case enumBSEINX.INFOFEED_NOMD_TL:
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBSEINXNOMDMarketPictureInfo)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSEINX No MD Touchline Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                                    return -1;
                                            }
                                            break;
                                  case enumBSEINX.FAO_LAYOUT_ADDITIONAL_INFO:
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBSEINXAdditionalInfo)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSEINX FAO Additional Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                                    return -1;
                                            }
                                            break;
                                    case enumBSEINX.INFOFEED_TL:
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBSEINXMarketPictureInfo)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()","BSEINX  Touchline Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                                    return -1;
                                            }
                                            break;
                                     case enumBSEINX.FAO_INFOFEED_OPENINTEREST:
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedBSEINXOpenInterestBroadCastInfo)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," BSEINX FAO OI Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1); 
                                                    return -1;
                                            }
                                            break;
                                         default:
                                                 CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (USE)  : "+ nMessageCode.ToString(),1); 
                                         break;
                                }
                                break;
                               
                            }
                        break;    
                        // ECOIND has world and India instrument types, each with one day layout;
                        // unknown codes are logged.
                        case enumSegmentCode.feedECOIND:
                            switch (nPacketType)
                            {
                                case enumECOIND.INSTRUMENTTYPE_WORLD:
									switch (nMessageCode)
									{
										case enumECOIND.LAYOUT_ECON_WORLD_DAY:
											if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedECONDayTouchline)))
											{
													CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," ECOIND World Touchline Structure Size Mismatch <CheckMessageIntegrity >.",1); 
													return -1;
											}
										break;
										default:
												CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (ECOIND)  : "+ nMessageCode.ToString(),1);
										break;
									}
								break;
                                case enumECOIND.INSTRUMENTTYPE_INDIA:
									switch (nMessageCode)
									{
										case enumECOIND.LAYOUT_ECON_INDIA_DAY:
											if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedECONDayIndiaTouchline)))
											{
													CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," ECOIND INDIA Touchline Structure Size Mismatch <CheckMessageIntegrity >.",1); 
													return -1;
											}
										break;

										default:
												CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (ECOIND)  : "+ nMessageCode.ToString(),1); 
										break;
									}
								break;
                               
                            }
                        break;  
                        // CSE handles only market data, with three codes and no inner default.
                        case enumSegmentCode.feedCSE:
                            switch (nPacketType)
                            {
                                  case enumCSE.INSTRUMENTTYPE_MARKETDATA:
                                      switch (nMessageCode)
                                {
                                    case enumCSE.LAYOUT_BROADCASTINFO:
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCSEEQNOMDTouchline)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," CSE No MD Touchline Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                                    return -1;
                                            }
                                            break;
                                  case enumCSE.INFOFEED_SCRIPINDEX:
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCSEEQIndexInformation)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," CSE INDEX Touchline Structure Size Mismatch <CheckMessageIntegrity >.",1); 
                                                    return -1;
                                            }
                                            break;
                                   
                                    case enumCSE.INFOFEED_ADDITIONALINFO_INDICES:
                                            if (f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedCSEEQIndexAdditionalInfo)))
                                            {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," CSEEQ Index additional Structure Size Mismatch <CheckMessageIntegrity  -- 8>.",1); 
                                                    return -1;
                                            }
                                        break;
                            
                            }
                        break;  
                    }
                    break;
                    // NSEL validates the touchline and No-MD touchline; unknown codes are logged
                    // and accepted.
                    case enumSegmentCode.feedNSEL:
                            switch (nMessageCode)
                                {
                                    case enumNSEL.INFOFEED_TL : 
                                        if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSELTouchline)))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSEL Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                                return -1;
                                            }
                                    break;
                                    case enumNSEL.INFOFEED_NOMD_TL : 
                                        if(f_nMessageLen != Marshal.SizeOf(typeof(tagInfoFeedNSELNOMDTouchline)))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," NSEL NO MD Touchline Structure Size Mismatch <CheckMessageIntegrity  -- 7>.",1);
                                                return -1;
                                            }
                                    break;
                                    default :
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," CheckMessageIntegrity()"," Invalid Message Code (NSEL)  : "+ nMessageCode.ToString(),1); 
                                        break;
                                }
                    break;
                    }
                    // Every path that did not return -1 ends here, including unknown segments,
                    // instrument types and codes, so 0 means either validated or unrecognised.
                    return 0;
            }
           
    }
}
