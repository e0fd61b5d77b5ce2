/*
 * Handles a market-watch request to open a time-and-sales window for one instrument. The handler
 * first checks the worksheet window limit. An empty key opens a blank window. Otherwise the
 * handler parses a pipe-separated key, whose first two fields are the exchange code and segment,
 * into a per-exchange detail string; several exchanges fill extra fields through scrip lookups on
 * exchange data objects, and a failed lookup ends the call with no window. It then records the
 * key's use count in a shared table, builds the window from key, contract type and detail, primes
 * it through ProcessTimeNSellsInfo, chains it into the master pump delegate, wires the frame's
 * events and shows it as an MDI child.
 */
#region Namespace Declaration
using System;
using System.Data;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.Text;
using System.Runtime.Remoting;
using System.Timers;

using VelviNor;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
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
using TorveZo;
using TordaVia;
using TickerPlant_TPContributors;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_ACE;
using TickerPlant_Insurance;
using SelveLor;
using DalvaRix;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CME;
using TickerPlant_CBOT;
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

#endregion

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        #region Private Events
		/// <summary>
		/// Builds and shows one time-and-sales child window. f_strKey is a pipe-separated
		/// instrument key: field 0 is the exchange code, field 1 the segment, and the meaning of
		/// later fields depends on the exchange branch below. The market-watch data object supplies
		/// the values the key does not carry, such as symbol bytes, contract expiry, strike and
		/// option type. Any exception from parsing, such as a non-numeric field or a key with too
		/// few fields, is caught at the end and logged, and a window is shown only if the code
		/// reaches Show without throwing.
		/// </summary>
		private void f_objfrmMarketWatch_m_eventCallTimeSales (TickerPlant_UI.CMarketWatchDataInfo f_objTickerPlantMarketWatchData, string f_strKey,int f_nContractType)
		{
			try
			{
                #region Max windows limit check
                // The limit check comes before both the blank-window path and the keyed path, so a
                // full worksheet stops either one. Only a result of -1 counts as a refusal; any
                // other value lets the method continue.
                int retValue =0;
                retValue = this.CheckMaxWindowsLimitInWorkSheet();
                if (retValue == -1)
                {
                    return;
                }               
                #endregion
                
				CFrmTimeSales f_objFrmTimeSales = null;
				// An empty key means no instrument was chosen. The window opens with placeholder
				// text and zero values, skips the key table and ProcessTimeNSellsInfo, and returns
				// right after Show, so none of the parsing below runs.
				if (f_strKey == "")
				{
                    // Process the Time and sales info.             
                    f_objFrmTimeSales = new CFrmTimeSales (" ",0," ",0,0);

                    // Each window's ProcessMessage is combined into one multicast delegate, and
                    // invoking it calls every combined handler in the order they were added. The
                    // first window creates the delegate and later windows are appended with +=.
                    if (m_objMasterDelegateToPumpData == null)
                    {
                        m_objMasterDelegateToPumpData =new CMDITerminalApp.m_objDelegateToPumpData(f_objFrmTimeSales.ProcessMessage);
                    }
                    else
                    {
                        BriroDor.CMDITerminalApp.m_objDelegateToPumpData objdelegate =new CMDITerminalApp.m_objDelegateToPumpData(f_objFrmTimeSales.ProcessMessage);
                        m_objMasterDelegateToPumpData += objdelegate;
                    }

                    f_objFrmTimeSales.StartPosition = FormStartPosition.CenterScreen;
                    this.AttachUIFormEvents(f_objFrmTimeSales);
                    // The delete-request, drag-drop, CSV-string, link and unlink events go to this
                    // frame's handlers. The keyed path further down makes the same five hookups,
                    // so a change to one set usually needs the same change in the other.
                    f_objFrmTimeSales.BcastDeleteRequestevent+=new CFrmTimeSales.BcastDeleteRequest(l_objFrmTimeSales_BcastDeleteRequestevent);
                    f_objFrmTimeSales.m_EvntProcessTimeSalesOnDragDrop+= new CFrmTimeSales.m_DelProcessTimeSalesOnDragDrop(l_objFrmTimeSales_m_EvntProcessTimeSalesOnDragDrop);

                    f_objFrmTimeSales.m_objEventGetCSVString+= new CFrmTimeSales.m_objGetCSVString(l_objFrmTimeAndSales_m_objEventGetCSVString);

                    f_objFrmTimeSales.m_eventLinked +=new CFrmTimeSales.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
                    f_objFrmTimeSales.m_eventUnlinked +=new CFrmTimeSales.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
                    
                    // MdiParent is set before Show so the window opens inside this frame and not
                    // as a separate top-level form.
                    f_objFrmTimeSales.MdiParent = this;
                    f_objFrmTimeSales.Show();
					return;
				}
				// str keeps the raw key. It is the lookup key in m_objHashTimeNSalesKeyInfo and
				// the key given to the window and to ProcessTimeNSellsInfo, while strScripInfo
				// collects the per-exchange detail text. The CCIL and NCS branches assign f_strKey
				// to str again, which leaves its value unchanged.
				string str = f_strKey;
                // Numeric fields start at -1, so a slot that a branch appends without filling
                // shows up as -1 in the detail string. For example, the ICE branches append
                // nScripIdentifier and nStrikePrice without setting them, so both of those slots
                // read -1.
                int nExchangeCode=-1,nSegment=-1,nScripCode=-1,nExpiryDate =-1,nStrikePrice=-1,nInstrumentId = -1,nOptionType =-1,nFTCode=-1,nScripIdentifier=-1,nIdentifierOfTheUnderlying=-1;
                string strUnderlyingAssetName ="";
                string strMaturityDate="";				
                string [] f_strScripInfo ={ " " };
				// Split always returns at least one element, but a key with no '|' makes the read
				// of index 1 throw, and the catch block logs it. Example: "12|3|456" gives three
				// fields, so nExchangeCode is 12 and nSegment is 3.
				f_strScripInfo =  str.Split('|');
				nExchangeCode = Convert.ToInt32(f_strScripInfo[0]);
				nSegment = Convert.ToInt32(f_strScripInfo[1]);
				strMaturityDate ="";
				strUnderlyingAssetName ="";
				// Each branch appends its fields to this builder, separated by '|'. An exchange
				// code with no case, or a segment with no case under its exchange, leaves the
				// builder empty. The window then still opens, with an empty detail string.
				StringBuilder strScripInfo=new StringBuilder();
                // shReqType is read but never assigned in this method, so the ICE and Bursa
                // Malaysia detail strings carry 0 in its slot.
                short shReqType = 0;
                // Exist status filled by the CCIL scrip lookups (ref short); the BSEINX branch stamps its time.
                short segmentType = 0;
                System.DateTime dtCommentDate;
				switch(nExchangeCode)
				{
                    // BFX and GBOT keys carry the scrip code in field 2, the underlying name in 3,
                    // maturity text in 4 and the FT code in 5. The detail reorders them. Example:
                    // for fields 2 to 5 of 101, GOLD, M1 and 7, the detail is the exchange code
                    // followed by |101|M1|7|GOLD.
                    case (int)TickerPlant_Common.CExchangeSegments.BFX:
                        switch(nSegment)
                        {
                            case (int)TickerPlant_Common.CBFXSegments.BFXFAO:
                                nScripCode = Convert.ToInt32(f_strScripInfo[2]);
                                strUnderlyingAssetName =f_strScripInfo[3];
                                nFTCode = Convert.ToInt32(f_strScripInfo[5]);
                                strMaturityDate = f_strScripInfo[4];
                                strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strMaturityDate).Append('|').Append((nFTCode).ToString()).Append('|').Append(strUnderlyingAssetName);
                                break;
                        }
                        break;
                    case (int)TickerPlant_Common.CExchangeSegments.GBOT:
                        switch(nSegment)
                        {
                            case (int)TickerPlant_Common.CGBOTSegments.GBOTFAO:
                                nScripCode = Convert.ToInt32(f_strScripInfo[2]);
                                strUnderlyingAssetName =f_strScripInfo[3];
                                nFTCode = Convert.ToInt32(f_strScripInfo[5]);
                                strMaturityDate = f_strScripInfo[4];
                                strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strMaturityDate).Append('|').Append((nFTCode).ToString()).Append('|').Append(strUnderlyingAssetName);
                                break;
                        }
                        break;
                    // ICEX takes the instrument id from key field 4 and the contract expiry from
                    // the market-watch data, not from the key. Key field 7 is parsed into
                    // nIdentifierOfTheUnderlying but does not appear in the detail string, so a
                    // non-numeric value there still throws.
                    case (int)TickerPlant_Common.CExchangeSegments.ICEX :
                        switch(nSegment)
                        {
                            case (int)TickerPlant_Common.CICEXSegments.ICEXFAO:
                                nScripCode = Convert.ToInt32(f_strScripInfo[2]);
                                strUnderlyingAssetName =f_strScripInfo[3];
                                nInstrumentId = Convert.ToInt32(f_strScripInfo[4]);
                                nFTCode = Convert.ToInt32(f_strScripInfo[5]);
                                nIdentifierOfTheUnderlying = Convert.ToInt32(f_strScripInfo[7]);
                                strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append((nInstrumentId).ToString()).Append('|').Append((nFTCode).ToString()).Append('|').Append(f_objTickerPlantMarketWatchData.m_nContractExpiry.ToString()).Append('|').Append(strUnderlyingAssetName);
                                break;
                        }
                        break;
                    case (int)TickerPlant_Common.CExchangeSegments.USE:
                        // For USE, the trades button handler runs with true before any key field
                        // past the segment is parsed. Its effect therefore takes place even if a
                        // later conversion throws and no window opens.
                        btnTrades_Click(true);
                        switch(nSegment)
                        {
                            case (int)TickerPlant_Common.CSmartExSegments.BCXFAO:
                                nScripCode = Convert.ToInt32(f_strScripInfo[2]);
                                strUnderlyingAssetName =f_strScripInfo[3];
                                nOptionType =  Convert.ToInt32(f_strScripInfo[4]);
                                // Key field 5 is read twice: once as the price appended at the end
                                // and once as the FT code in the fourth slot. Maturity text comes
                                // from field 6. Field 4 fills nOptionType, which the detail does
                                // not include.
                                int strprice1 = Convert.ToInt32(f_strScripInfo[5]);
                                nFTCode = Convert.ToInt32(f_strScripInfo[5]);
                                strMaturityDate = f_strScripInfo[6];
                                strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strMaturityDate).Append('|').Append((nFTCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(strprice1);
                                break;
                        }
                        break;
                    case (int)TickerPlant_Common.CExchangeSegments.CSE:
                        // CSE also calls the trades button handler before parsing, so its effect
                        // happens whether or not the window opens.
                        btnTrades_Click(true);
                        switch(nSegment)
                        {
                            // The SMXFAO and CSECM labels are stacked, so both run one body. It
                            // builds exchange|scrip|maturity|FT code|name|price from key fields 2
                            // to 6, with field 5 serving as both FT code and price.
                            case (int)TickerPlant_Common.CSmartExSegments.SMXFAO:
                            case (int)TickerPlant_Common.CSmartExSegments.CSECM:
                                nScripCode = Convert.ToInt32(f_strScripInfo[2]);
                                strUnderlyingAssetName =f_strScripInfo[3];
                                nOptionType =  Convert.ToInt32(f_strScripInfo[4]);
                                int strprice = Convert.ToInt32(f_strScripInfo[5]);
                                nFTCode = Convert.ToInt32(f_strScripInfo[5]);
                                strMaturityDate = f_strScripInfo[6];
                                strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strMaturityDate).Append('|').Append((nFTCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(strprice);
                                break;
                        }
                        break;
                    case (int)TickerPlant_Common.CExchangeSegments.DCE :
                        // These locals are declared at exchange-case scope and used only by the
                        // DCE branches below.
                        int nScrip, nInstrumentType, nExpiry;
                        switch(nSegment)
                        {
                            // DCE FAO keys carry five positional values in fields 2 to 6: scrip,
                            // instrument type, expiry, FT code and name. They are echoed in that
                            // same order after the exchange code.
                            case (int)TickerPlant_Common.CDCESegments.DCEFAO:
                                nScripCode = Convert.ToInt32(f_strScripInfo[2]);
                                nInstrumentType = Convert.ToInt32(f_strScripInfo[3]);
                                nExpiry = Convert.ToInt32(f_strScripInfo[4]);
                                nFTCode = Convert.ToInt32(f_strScripInfo[5]);
                                strUnderlyingAssetName = f_strScripInfo[6];
                                strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(nInstrumentType).Append('|').Append(nExpiry).Append('|').Append(nFTCode).Append('|').Append(strUnderlyingAssetName);

                                break;
                            // Every other DCE segment is treated as a plain scrip with only a code
                            // and a name, so its detail is exchange|scrip|name.
                            default:
                                nScrip = Convert.ToInt32(f_strScripInfo[2]);
                                strUnderlyingAssetName = f_strScripInfo[3];
                                strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append(nScrip).Append('|').Append(strUnderlyingAssetName);
                                break;
                        }
                        break;
                    // The NSEL detail order differs from the key order. The key holds scrip in
                    // field 2, option type in 3, expiry in 4, FT code in 5 and name in 6. The
                    // output is exchange|scrip|name|FT code|expiry|option type.
                    case (int)TickerPlant_Common.CExchangeSegments.NSELM:
                        switch(nSegment)
                        {
                            case (int)TickerPlant_Common.CNSELSegments.NSELFAO:
                                nScripCode = Convert.ToInt32(f_strScripInfo[2]);
                                nOptionType =Convert.ToInt32(f_strScripInfo[3]);
                                nFTCode = Convert.ToInt32(f_strScripInfo[5]);
                                nExpiryDate = Convert.ToInt32(f_strScripInfo[4]);
                                strUnderlyingAssetName =f_strScripInfo[6];
                                strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append((nFTCode).ToString()).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nOptionType);
                                break;
                        }
                        break;
					// Dow Jones news has no segment switch and reads nothing past field 1 of the
					// key. Every value comes from the market-watch data object, trailing null
					// characters are stripped from the byte fields, and the market type byte is
					// appended last.
					case (int)TickerPlant_Common.CExchangeSegments.DOWJONESNEWS:
					{
						nScripCode = f_objTickerPlantMarketWatchData.m_nScripCode;
						nScripIdentifier = f_objTickerPlantMarketWatchData.m_nInstrumentIdentifier;
						nIdentifierOfTheUnderlying = f_objTickerPlantMarketWatchData.m_nIdentifierOfTheUnderlying;
						nExpiryDate = f_objTickerPlantMarketWatchData.m_nContractExpiry;
						nStrikePrice = Convert.ToInt32(f_objTickerPlantMarketWatchData.m_nStrikePrice);
						strUnderlyingAssetName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbol);
						byte bytMarketType = f_objTickerPlantMarketWatchData.m_btMarketType;
						strMaturityDate=TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btOptionType);

						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append(nScripCode.ToString()).Append('|').Append(nScripIdentifier.ToString()).Append('|').Append(nIdentifierOfTheUnderlying.ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate).Append('|').Append(TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(bytMarketType));
					}
						break;
				    // COMEX, and the later branches with the same body (NYMEX, NCX, NCDEX,
				    // SPREADSYM, LME, MCX, MCDX, NMCE, NSECOM, SGX_DC, TGCLSX, BSECOM), build
				    // exchange|scrip|symbol|expiry|strike|option-type text from the data object
				    // alone. In these branches strMaturityDate holds option-type text, and that
				    // text also becomes the window's m_strMaturityDate.
				    case (int)TickerPlant_Common.CExchangeSegments.COMEX:
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CCOMEXSegments.COMEXFAO:
						nScripCode = f_objTickerPlantMarketWatchData.m_nScripCode;
						nExpiryDate = f_objTickerPlantMarketWatchData.m_nContractExpiry;
						nStrikePrice = Convert.ToInt32(f_objTickerPlantMarketWatchData.m_nStrikePrice);
						strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btOptionType);
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
						break;
					}
					break;
					case (int)TickerPlant_Common.CExchangeSegments.NYMEX:
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CNYMEXSegments.NYMEXFAO:
						nScripCode = f_objTickerPlantMarketWatchData.m_nScripCode;
						nExpiryDate = f_objTickerPlantMarketWatchData.m_nContractExpiry;
						nStrikePrice = Convert.ToInt32(f_objTickerPlantMarketWatchData.m_nStrikePrice);
						strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btOptionType);
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
						break;
					}
					break;
					case (int)TickerPlant_Common.CExchangeSegments.NCX:
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CNCXSegments.NCXFAO:
						nScripCode = f_objTickerPlantMarketWatchData.m_nScripCode;
						nExpiryDate = f_objTickerPlantMarketWatchData.m_nContractExpiry;
						nStrikePrice = Convert.ToInt32(f_objTickerPlantMarketWatchData.m_nStrikePrice);
						strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btOptionType);
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
						break;
					}
						  break;
					// For the Agriwatch spot segment the name is set to empty, so the detail is
					// the exchange code followed by a single '|'.
					case (int)TickerPlant_Common.CExchangeSegments.AGRIWATCH:
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CAgriWatchSegments.AGRIWATCHSPOT:
						strUnderlyingAssetName = "";
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append(strUnderlyingAssetName);
						break;
					}
						break;
					case (int)TickerPlant_Common.CExchangeSegments.NCDEX:
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CNCDEXSegments.NCDEXFAO:
						nScripCode = f_objTickerPlantMarketWatchData.m_nScripCode;
						nExpiryDate = f_objTickerPlantMarketWatchData.m_nContractExpiry;
						nStrikePrice = Convert.ToInt32(f_objTickerPlantMarketWatchData.m_nStrikePrice);
						strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btOptionType);
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
						break;
					}
						break;
					// Spread symbols use the same data-object layout as COMEX. Only the exchange
					// and segment values that select this branch differ.
					case (int)TickerPlant_Common.CExchangeSegments.SPREADSYM:
					switch(nSegment)
					{
						case (int)TickerPlant_Common.CSPREADSYMSegments.SPREADSYMFAO:
						nScripCode = f_objTickerPlantMarketWatchData.m_nScripCode;
						nExpiryDate = f_objTickerPlantMarketWatchData.m_nContractExpiry;
						nStrikePrice = Convert.ToInt32(f_objTickerPlantMarketWatchData.m_nStrikePrice);
						strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btOptionType);
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
						break;
					}
						break;
					case (int)TickerPlant_Common.CExchangeSegments.LME:
					switch(nSegment)
					{
					case ( int)TickerPlant_Common.CLMESegments.LMEFAO:
						nScripCode = f_objTickerPlantMarketWatchData.m_nScripCode;
						nExpiryDate = f_objTickerPlantMarketWatchData.m_nContractExpiry;
						nStrikePrice = Convert.ToInt32(f_objTickerPlantMarketWatchData.m_nStrikePrice);
						strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btOptionType);
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);;
						break;						  
					}
						break;
					case (int)TickerPlant_Common.CExchangeSegments.MCX:
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CMCXSegments.MCXFAO:
						nScripCode = f_objTickerPlantMarketWatchData.m_nScripCode;
						nExpiryDate = f_objTickerPlantMarketWatchData.m_nContractExpiry;
						nStrikePrice = Convert.ToInt32(f_objTickerPlantMarketWatchData.m_nStrikePrice);
						strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btOptionType);
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
						break;						  
					}
						break;
					// The CMOTS news spot detail is exchange|symbol, where the symbol is the data
					// object's symbol-info bytes with trailing nulls removed.
					case (int)TickerPlant_Common.CExchangeSegments.CMOTSNEWS:
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CCMOTSNEWSSegments.CMOTSNEWSSPOT:
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append(strUnderlyingAssetName);
						break;						  
					}
						break;
					case (int)TickerPlant_Common.CExchangeSegments.MCDX:
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CMCDXSegments.MCDXFAO:
						nScripCode = f_objTickerPlantMarketWatchData.m_nScripCode;
						nExpiryDate = f_objTickerPlantMarketWatchData.m_nContractExpiry;
						nStrikePrice = Convert.ToInt32(f_objTickerPlantMarketWatchData.m_nStrikePrice);
						strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btOptionType);
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
						break;						  
					}
						break;
					// MCX_SX has no segment switch. It splits the key again into the class-level
					// xmlStr array and reads name, expiry, strike and maturity from fields 3 to 6.
					// It then prefixes the segment, the data object's FT code, and its symbol
					// bytes decoded as ASCII with nulls and spaces trimmed.
					case (int)TickerPlant_Common.CExchangeSegments.MCX_SX:
					xmlStr = f_strKey.Split('|');
					strUnderlyingAssetName = xmlStr[3].ToString();
					nExpiryDate = Convert.ToInt32(xmlStr[4]);
					nStrikePrice = Convert.ToInt32(xmlStr[5]);
					strMaturityDate = xmlStr[6].ToString();
					strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nSegment).ToString()).Append('|').Append(f_objTickerPlantMarketWatchData.m_nFTCode.ToString()).Append('|').Append(System.Text.Encoding.ASCII.GetString(f_objTickerPlantMarketWatchData.m_btSymbol).Trim('\0').Trim()).Append('|').Append(strUnderlyingAssetName.Trim()).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
					break;
					case (int)TickerPlant_Common.CExchangeSegments.MCX_SE:
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CMCX_SESegments.MCX_SEFAO:
						// A new scrip-info object is created for each request, and the MCX-SE
						// lookup below fills it by reference.
						TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo f_objTickerPlantMCXSEScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo();
						xmlStr = f_strKey.Split('|');
						nScripCode = Convert.ToInt32(xmlStr[2]);
						int nInstrumentID=Convert.ToInt32(xmlStr[3]);
						nStrikePrice=Convert.ToInt32(xmlStr[5]);
						nExpiryDate = Convert.ToInt32(xmlStr[6]);
						// The three-byte array is replaced by the data object's option-type array
						// on the next line, so what reaches the lookup has whatever length that
						// array has.
						byte[] bytmodType = new byte[3];
						bytmodType = f_objTickerPlantMarketWatchData.m_btOptionType;
						strUnderlyingAssetName = xmlStr[4].ToString();
						// A lookup failure is logged and the method returns, so no window
						// opens.
						if( -1 == m_objMCXSEDataInfo.GetMCXSEScripInfo((int)nExchangeCode,nScripCode,nInstrumentID,bytmodType,nStrikePrice,nExpiryDate,ref f_objTickerPlantMCXSEScripInfo))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"f_objfrmMarketWatch_m_eventCallTimeSales()"," GetMCXSEFAOScripInfo() Failed.",(int)TickerPlant_Common.eReturnValueFromFunction.FAILURE);
							return;
						}
						// The display symbol comes from the lookup result and not from the key.
						// The remaining slots echo the scrip code, strike, expiry and name parsed
						// from key fields 2 to 6.
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append(nSegment.ToString()).Append('|').Append(f_objTickerPlantMarketWatchData.m_nFTCode.ToString()).Append('|').Append(System.Text.Encoding.ASCII.GetString(f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol).Trim('\0').Trim()).Append('|').Append(nScripCode.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(strUnderlyingAssetName);
						break;
					case (int)TickerPlant_Common.CMCX_SESegments.MCX_SEEQ:
						TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo f_objTickerPlantMCXSEEQScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo();
						xmlStr = f_strKey.Split('|');
						// nSegment is overwritten from key field 2 after the switch has already
						// chosen this branch. The lookup and the detail string therefore use the
						// key's value, not the value used for dispatch.
						nSegment = Convert.ToInt32(xmlStr[2]);
						byte[] bytinstType = System.Text.Encoding.ASCII.GetBytes(xmlStr[4]);
						short instId = System.Convert.ToInt16(xmlStr[3]);   
						// The instrument-type text from key field 4 also becomes strMaturityDate,
						// so the window's m_strMaturityDate ends up holding that series text.
						strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(bytinstType);
						if( -1 == m_objMCXSEDataInfo.GetMCXSEEQScrip(nSegment,bytinstType,instId,ref f_objTickerPlantMCXSEEQScripInfo))
						{
							return;
						}
						// EQ, BE and DR series produce a five-field detail. Any other series also
						// appends the instrument description from the lookup, which gives six
						// fields. The comparison is exact and case-sensitive, applied after
						// trailing nulls are removed.
						if((strMaturityDate == "EQ")||(strMaturityDate == "BE")||(strMaturityDate == "DR"))
						{
							strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append(nSegment.ToString()).Append('|').Append(f_objTickerPlantMarketWatchData.m_nFTCode.ToString()).Append('|').Append(System.Text.Encoding.ASCII.GetString(f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentCode).Trim('\0').Trim()).Append('|').Append(strMaturityDate);
						}
						else
						{
							strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append(nSegment.ToString()).Append('|').Append(f_objTickerPlantMarketWatchData.m_nFTCode.ToString()).Append('|').Append(System.Text.Encoding.ASCII.GetString(f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentCode).Trim('\0').Trim()).Append('|').Append(strMaturityDate).Append('|').Append(TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentDescription));
						}
						break;
					// This derivatives branch reads the scrip identifier, scrip id, instrument-id
					// text, segment and a fund identifier from key fields 2 to 6, and overwrites
					// nSegment with field 5. If the lookup fails, the method returns without
					// logging anything.
					case (int)TickerPlant_Common.CMCX_SESegments.MCX_SEDR:
						TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo f_objTickerPlantMCXSEDERScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo();
						xmlStr = f_strKey.Split('|');
						nScripIdentifier = Convert.ToInt32(xmlStr[2]);
						nSegment = Convert.ToInt32(xmlStr[5]);
						int nScripID = Convert.ToInt32(xmlStr[3]);
						byte[] bytinstrumentid = new byte[3];
						bytinstrumentid = System.Text.Encoding.ASCII.GetBytes(xmlStr[4]);
						int nidenfofund = Convert.ToInt32(xmlStr[6]);
						if( -1 == m_objMCXSEDataInfo.GetMCXSEDERScrip(nExchangeCode,nScripID,null,nSegment,nidenfofund,bytinstrumentid,ref f_objTickerPlantMCXSEDERScripInfo))
						{
							return;
						}
						// The detail mixes key values with the lookup's instrument code. Each
						// piece is trimmed so that padded numbers or texts do not carry blanks
						// into the window.
						strScripInfo.Append(((int)nExchangeCode).ToString().Trim()).Append('|').Append(nScripIdentifier.ToString().Trim()).Append('|').Append(nScripID.ToString().Trim()).Append('|').Append(nSegment.ToString().Trim()).Append('|').Append(nidenfofund.ToString().Trim()).Append('|').Append(System.Text.Encoding.ASCII.GetString(f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentCode).Trim('\0').Trim()).Append('|').Append(System.Text.Encoding.ASCII.GetString(bytinstrumentid).Trim('\0').Trim());
						break;
					}
						break;
					case (int)TickerPlant_Common.CExchangeSegments.CCIL:
					switch(nSegment)
					{
					// CCIL branches split the key again into xmlStr and pass each text field to
					// the lookups as ASCII bytes. segmentType is filled by reference and is not
					// read afterwards in this method.
					case (int)TickerPlant_Common.CCCILSegments.CCILRBINDSOM:
						TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo f_objTickerPlantCCILRBINDSOMScripInfo = new TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo();
						xmlStr = f_strKey.Split('|');
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btInstrumentShortDescription);
						nScripCode= Convert.ToInt32(xmlStr[2]);
						// Each array allocated here is replaced by the result of GetBytes a line
						// later, so every argument has exactly the length of its key text, not the
						// size allocated.
						byte  []IssuerName=new byte[101];
						
						IssuerName=System.Text.Encoding.ASCII.GetBytes(xmlStr[3]);
						byte []ISIN= new byte[5];
						
						ISIN= System.Text.Encoding.ASCII.GetBytes(xmlStr[4]);
						
                        byte[]  InstrumentID=new byte[5];
                        InstrumentID= System.Text.Encoding.ASCII.GetBytes(xmlStr[5]);
						
						
						byte []InstrumentName =new byte[21];
						
						InstrumentName= System.Text.Encoding.ASCII.GetBytes(xmlStr[6]);
						

						byte[]  ShortDescription= new byte[5];
						
						ShortDescription=System.Text.Encoding.ASCII.GetBytes(xmlStr[7]);
						
						
						byte[]  Maturity =new byte[5];
						
						Maturity=System.Text.Encoding.ASCII.GetBytes(xmlStr[8]);
						
						byte  IsinFlag;
						
						// Convert.ToChar needs key field 9 to be exactly one character, otherwise
						// it throws and the catch block logs it. The flag is passed as that
						// character's code; for example, 'Y' becomes 89.
						IsinFlag=System.Convert.ToByte(Convert.ToChar(xmlStr[9]));
						if(-1 == m_objCCILDataInfo.GetCCILRBINDSOMScrip((int)nExchangeCode,IssuerName,ISIN,  InstrumentID,  InstrumentName,  ShortDescription,
							Maturity,  IsinFlag,ref segmentType,ref f_objTickerPlantCCILRBINDSOMScripInfo ))
						{
							return ;
						}
						
						//Build a date object to take advantage of .Net classes
						DateTime dtManBaseDate = System.Convert.ToDateTime("01/01/1980");
						long   expdate=0;
                        expdate=System.Convert.ToInt64(f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nMaturityDate);
				       
                        // Maturity values from 1 up to 999,999,999 have fewer than ten digits;
                        // they are read as minutes and scaled to seconds, and larger values are
                        // used as seconds directly. Example: 1440 has floor(log10) of 3, so it
                        // becomes 86,400 seconds, exactly one day after the base date. A zero adds
                        // nothing.
                        if ((expdate != 0) && ( Math.Floor(Math.Log10(expdate)) < 9))
						{
							expdate= expdate * (60);
						}
						dtManBaseDate=dtManBaseDate.AddSeconds(expdate);
						// The date is formatted as a two-digit day, the abbreviated month name and
						// a four-digit year, then upper-cased. The month name follows the current
						// culture.
						strMaturityDate =dtManBaseDate.Date.ToString("ddMMMyyyy").ToUpper();

						// nScripIdentifier is set here, but the detail reads the FT code straight
						// from the data object.
						nScripIdentifier=f_objTickerPlantMarketWatchData.m_nFTCode ;
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append(nSegment.ToString()).Append('|').Append(f_objTickerPlantMarketWatchData.m_nFTCode.ToString()).Append('|').Append(System.Text.Encoding.ASCII.GetString(f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISIN).Trim('\0').Trim()).Append('|').Append(System.Text.Encoding.ASCII.GetString(f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument).Trim('\0').Trim()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(System.Text.Encoding.ASCII.GetString(f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription).Trim('\0').Trim()).Append('|').Append(System.Text.Encoding.ASCII.GetString(f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentDescription).Trim('\0').Trim()).Append('|').Append(strMaturityDate).Append('|').Append(System.Text.Encoding.ASCII.GetString(f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentIssueFlag).Trim('\0').Trim());
						break;
					// CCIL bond does no lookup. Its detail holds a single blank in the segment
					// slot, then the FT code, the symbol, the ISIN from key field 4 and the
					// maturity text from key field 5.
					case (int)TickerPlant_Common.CCCILSegments.CCILBOND:
						str = f_strKey;
						xmlStr = str.Split('|');
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbol);
						nScripCode= Convert.ToInt32(xmlStr[2]);
						System.Text.Encoding.ASCII.GetBytes(xmlStr[3]);
						byte[]  ISIN1= new byte[5];
						ISIN1= System.Text.Encoding.ASCII.GetBytes(xmlStr[4]);
						byte[]  Maturity1= new byte[5];
						Maturity1=System.Text.Encoding.ASCII.GetBytes(xmlStr[5]);
						
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append(" ").Append('|').Append(f_objTickerPlantMarketWatchData.m_nFTCode.ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append( System.Text.Encoding.ASCII.GetString(ISIN1).Trim('\0').Trim()).Append('|').Append(System.Text.Encoding.ASCII.GetString(Maturity1).Trim('\0').Trim());
						break;
					case (int)TickerPlant_Common.CCCILSegments.CCILCROMS:
						TickerPlant_CCIL.CTickerPlantCCILCROMSScripInfo f_objTickerPlantCCILCROMSScripInfo = new TickerPlant_CCIL.CTickerPlantCCILCROMSScripInfo();
						str = f_strKey;
						xmlStr = str.Split('|');
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btInstrumentShortDescription);
						nScripCode= Convert.ToInt32(xmlStr[2]);
						byte []issuername1 = new byte[21];
						issuername1=System.Text.Encoding.ASCII.GetBytes(xmlStr[3]);
						byte[]  moneymarket1= new byte[5];
						moneymarket1=System.Text.Encoding.ASCII.GetBytes(xmlStr[6]);
						byte[]  issuetype1= new byte[5];
						issuetype1=System.Text.Encoding.ASCII.GetBytes(xmlStr[5]);
						byte[]  isin1= new byte[5];
						isin1=System.Text.Encoding.ASCII.GetBytes(xmlStr[4]);
						if(-1 == m_objCCILDataInfo.GetCCILCROMSScrip((int)nExchangeCode,issuername1,isin1,issuetype1,moneymarket1,ref segmentType,ref f_objTickerPlantCCILCROMSScripInfo))
						{
							return;
						}
						// Unlike RBINDSOM, the CROMS maturity is added as seconds with no minute
						// scaling. The formatted date is not part of the detail string; it reaches
						// the window only through m_strMaturityDate.
						DateTime dtManBaseDate1 = System.Convert.ToDateTime("01/01/1980");
						dtManBaseDate1=dtManBaseDate1.AddSeconds(f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nMaturityDate);
						strMaturityDate =dtManBaseDate1.Date.ToString("ddMMMyyyy").ToUpper();

						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append(nSegment.ToString()).Append('|').Append(f_objTickerPlantMarketWatchData.m_nFTCode.ToString()).Append('|').Append(System.Text.Encoding.ASCII.GetString(issuername1).Trim('\0').Trim()).Append('|').Append(System.Text.Encoding.ASCII.GetString(isin1).Trim('\0').Trim()).Append('|').Append(System.Text.Encoding.ASCII.GetString(issuetype1).Trim('\0').Trim()).Append('|').Append(System.Text.Encoding.ASCII.GetString(moneymarket1));
						break;
					}
					break;
					case (int)TickerPlant_Common.CExchangeSegments.NCS:
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CNCSSegments.NCSLM:
						strUnderlyingAssetName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
						str = f_strKey;
						// The scrip code is the text after the last '|' in the key, whatever the
						// number of fields. Example: "5|1|ABC|778" yields 778. The data object's
						// scrip code is appended just before that value.
						nScripCode= Convert.ToInt32(str.Substring(str.LastIndexOf('|')+1));
						strScripInfo.Append(nExchangeCode.ToString().Trim()).Append('|').Append(nSegment.ToString().Trim()).Append('|').Append(" ").Append('|').Append(f_objTickerPlantMarketWatchData.m_nScripCode.ToString()).Append('|').Append(nScripCode.ToString().Trim()).Append('|').Append(strUnderlyingAssetName);
						break;
					}
						break;
					case (int)TickerPlant_Common.CExchangeSegments.ACE:
					switch(nSegment)
					{
					// ACE looks up by scrip code from key field 2, instrument name from field 3
					// and product from field 4. The lookup's expiry date is appended last, and the
					// same number is stored in nStrikePrice, which this branch does not append.
					case (int)TickerPlant_Common.CACESegments.ACEFAO:
						TickerPlant_ACE.CTickerPlantACEScripInfo f_objCTickerPlantACEScripInfo = new TickerPlant_ACE.CTickerPlantACEScripInfo();
						nScripCode = Convert.ToInt32(f_strScripInfo[2]);
						byte[] bytInstrumentName = System.Text.Encoding.ASCII.GetBytes(f_strScripInfo[3]);
						byte[] bytProduct = System.Text.Encoding.ASCII.GetBytes(f_strScripInfo[4]);
						if(-1 == m_objACEDataInfo.GetACEFAOScripInfo((int)nScripCode,bytProduct,bytInstrumentName,f_objCTickerPlantACEScripInfo))
						{
							return;
						}
						nStrikePrice = ((int)f_objCTickerPlantACEScripInfo.m_objScripDetail.m_nExpiryDate);
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nSegment).ToString()).Append('|').Append(TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(bytProduct)).Append('|').Append(TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(bytInstrumentName)).Append('|').Append(f_objCTickerPlantACEScripInfo.m_objScripDetail.m_nExpiryDate);
						break;
					}
						break;
					case (int)TickerPlant_Common.CExchangeSegments.NMCE:
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CNMCESegments.NMCEFAO:
						nScripCode = f_objTickerPlantMarketWatchData.m_nScripCode;
						nExpiryDate = f_objTickerPlantMarketWatchData.m_nContractExpiry;
						nStrikePrice = Convert.ToInt32(f_objTickerPlantMarketWatchData.m_nStrikePrice);
						strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btOptionType);
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
						break;						  
					}
						break;
					case (int)TickerPlant_Common.CExchangeSegments.NSECOM:
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CNSECOMSegments.NSECOMFAO:
						nScripCode = f_objTickerPlantMarketWatchData.m_nScripCode;
						nExpiryDate = f_objTickerPlantMarketWatchData.m_nContractExpiry;
						nStrikePrice = Convert.ToInt32(f_objTickerPlantMarketWatchData.m_nStrikePrice);
						strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btOptionType);
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
						break;						  
					}
						break;
					case (int)TickerPlant_Common.CExchangeSegments.SGX_DC:
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CSGX_DCSegments.SGXFAO:
						nScripCode = f_objTickerPlantMarketWatchData.m_nScripCode;
						nExpiryDate = f_objTickerPlantMarketWatchData.m_nContractExpiry;
						nStrikePrice = Convert.ToInt32(f_objTickerPlantMarketWatchData.m_nStrikePrice);
						strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (f_objTickerPlantMarketWatchData.m_btOptionType);
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
						break;						  
					}
						break;
					// BSEINX reads the expiry from key field 3 and the strike from key field 5.
					// The scrip code, symbol and option type come from the data object.
					case (int)TickerPlant_Common.CExchangeSegments.BSEINX:
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CBSEINXSegments.BSEINXFAO:
						xmlStr = f_strKey.Split('|');
						dtCommentDate = System.DateTime.Now;
						nScripCode = f_objTickerPlantMarketWatchData.m_nScripCode;
							nExpiryDate = Convert.ToInt32(xmlStr[3]);
						nStrikePrice = Convert.ToInt32(xmlStr[5]);
						strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btOptionType);
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
						break;
					}
						  break;
					case (int)TickerPlant_Common.CExchangeSegments.BSECOM:
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CBSECOMSegments.BSECOMFAO:
						nScripCode = f_objTickerPlantMarketWatchData.m_nScripCode;
						// The key is split into xmlStr here, but every value in this branch comes
						// from the data object. The split only leaves xmlStr holding this key's
						// fields.
						xmlStr = f_strKey.Split('|');
						nExpiryDate = f_objTickerPlantMarketWatchData.m_nContractExpiry;
						nStrikePrice = Convert.ToInt32(f_objTickerPlantMarketWatchData.m_nStrikePrice);
						strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btOptionType);
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
						break;						  
					}
						break;
					case (int)TickerPlant_Common.CExchangeSegments.TGCLSX:
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CTGCLSXSegments.TGCLSXSPOT:
						nScripCode = f_objTickerPlantMarketWatchData.m_nScripCode;
						nExpiryDate = f_objTickerPlantMarketWatchData.m_nContractExpiry;
						nStrikePrice = Convert.ToInt32(f_objTickerPlantMarketWatchData.m_nStrikePrice);
						strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (f_objTickerPlantMarketWatchData.m_btOptionType);
						strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
						strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
						break;						  
					}
						break;
					case (int)TickerPlant_Common.CExchangeSegments.DGCX:
						// Both DGCX scrip-info objects are created before the segment switch, so
						// each DGCX request builds both even though each segment fills only one.
						TickerPlant_DGCX.CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo = new TickerPlant_DGCX.CTickerPlantDGCXScripInfo();
						TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo f_objTickerPlantDGCXFNOScripInfo = new TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo();
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CDGCXSegments.DGCXFAO:
						
						//collect the values from the f_strKey
						nExchangeCode = Convert.ToInt32(f_strScripInfo[2]);
					    nScripIdentifier = Convert.ToInt32(f_strScripInfo[3]);
						nExpiryDate = Convert.ToInt32(f_strScripInfo[4]);
						byte[] bytProduct1 = System.Text.Encoding.ASCII.GetBytes(f_strScripInfo[6]);
						nStrikePrice = Convert.ToInt32(f_strScripInfo[5]);
						if(-1 == m_objDGCXDataInfo.GetDGCXFAOScripInfo((int)nExchangeCode,nScripIdentifier,nExpiryDate,nStrikePrice,bytProduct1,f_objTickerPlantDGCXScripInfo))
						{
							CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"f_objfrmMarketWatch_m_eventCallTimeSales()","GetDGCXFAOScripInfo() Failed.",(int)TickerPlant_Common.eReturnValueFromFunction.FAILURE);
							return;					
						}
						// After a successful lookup, an instrument of type OPTFUT makes the method
						// return without a window or a log entry. Other types produce
						// exchange|scrip identifier|symbol.
						if(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID != (int)TickerPlant_Common.CInstrumnetType.OPTFUT)
						{
							strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
							strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripIdentifier).ToString()).Append('|').Append(strUnderlyingAssetName);
						}
						else
						{
							return;
						}
						break;
					case (int)TickerPlant_Common.CDGCXSegments.DGCXFNO:
						//collect the values from the f_strKey
						nExchangeCode = Convert.ToInt32(f_strScripInfo[2]);
						byte[] bytInstrumentName1 = System.Text.Encoding.ASCII.GetBytes(f_strScripInfo[3]);
						byte[] bytProduct = System.Text.Encoding.ASCII.GetBytes(f_strScripInfo[4]);
						if(-1 == m_objDGCXDataInfo.GetDGCXFNOScripInfo((int)nExchangeCode,bytInstrumentName1,bytProduct,f_objTickerPlantDGCXFNOScripInfo))
						{
							CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"f_objfrmMarketWatch_m_eventCallTimeSales()","GetDGCXFNOScripInfo() Failed.",(int)TickerPlant_Common.eReturnValueFromFunction.FAILURE);
							return;					
						}
						if(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId != (int)TickerPlant_Common.CInstrumnetType.OPTFUT)
						{
							strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
							strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripIdentifier).ToString()).Append('|').Append(strUnderlyingAssetName);
						}
						else
						{
							return;
						}
						break;
					}
						break;
					case (int)TickerPlant_Common.CExchangeSegments.SMX:
					switch(nSegment)
					{
					case (int)TickerPlant_Common.CSMXSegments.SMXFAO:
						// SMX keys hold fields up to index 8. Field 3 fills nOptionType and field
						// 6 a second option value, and both go to the lookup along with scrip,
						// expiry and instrument bytes. When the instrument is not OPTFUT, the name
						// from field 8 is replaced by the lookup's description.
						nScripCode = Convert.ToInt32(f_strScripInfo[2]);
						nOptionType =  Convert.ToInt32(f_strScripInfo[3]);
						nFTCode = Convert.ToInt32(f_strScripInfo[4]);
						nExpiryDate  =  Convert.ToInt32(f_strScripInfo[5]);
						int nOptionYype =Convert.ToInt32(f_strScripInfo[6]);
						
						byte[] bytInstrument=new byte[3];
						bytInstrument =  System.Text.Encoding.ASCII.GetBytes(f_strScripInfo[7]);
						strUnderlyingAssetName = f_strScripInfo[8];
						TickerPlant_SMX.CTickerPlantSMXScripInfo f_objTickerPlantSMXScripInfo=new TickerPlant_SMX.CTickerPlantSMXScripInfo();
						if(-1== m_objSMXDataInfo.GetSMXFAOScripInfo(nScripCode,nOptionType,nExpiryDate,nOptionYype,bytInstrument,f_objTickerPlantSMXScripInfo))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSTimeNSellsInfo()"," GetSMXFAOScripInfo() Failed.",(int)TickerPlant_Common.eReturnValueFromFunction.FAILURE);
							return;
						}
						if(f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nInstrumentId != (int)TickerPlant_Common.CInstrumnetType.OPTFUT)
						{
							strUnderlyingAssetName =TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_btDescription);
							strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName);
						}
						else
						{
							return;
						}
						break;
					}
						break;
                    case (int)TickerPlant_Common.CExchangeSegments.ICE:
                        // All three ICE scrip-info objects are created before the switch, and each
                        // segment fills one. Every ICE segment takes its exchange code from key
                        // field 2 and its instrument name from field 3, and returns without
                        // logging if its lookup fails.
                        TickerPlant_ICE.CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo = new TickerPlant_ICE.CTickerPlantICEFutureScripInfo();
                        TickerPlant_ICE.CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo1 = new TickerPlant_ICE.CTickerPlantICEFutureScripInfo();
                        TickerPlant_ICE.CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo2 = new TickerPlant_ICE.CTickerPlantICEFutureScripInfo();
                        switch(nSegment)
                        {
                            case (int)TickerPlant_Common.CICESegments.ICEFAO:
                                {

                                    //collect the values from the f_strKey

                                    nExchangeCode = Convert.ToInt32(f_strScripInfo[2]);
                                    byte[] bytInstrumentName1 = System.Text.Encoding.ASCII.GetBytes(f_strScripInfo[3]);
                                    if (-1 == m_objICEDataInfo.GetICEFAOScripInfo((int)nExchangeCode, bytInstrumentName1,
                                        f_objTickerPlantICEFutureScripInfo))
                                    {
                                        return;
                                    }
                                    if (f_objTickerPlantICEFutureScripInfo != null)
                                    {

                                        int nSession = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
                                        nExpiryDate = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                        strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                        strUnderlyingAssetName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                        // Because shReqType, nScripIdentifier and nStrikePrice are
                                        // not assigned on this path, the detail reads
                                        // exchange|0|-1|symbol|expiry|-1|option type.
                                        strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((""+shReqType).ToString()).Append('|').Append(nScripIdentifier.ToString()).Append('|').Append(strUnderlyingAssetName.ToString()).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
                                    }
                                }
                                break;
                            case (int)TickerPlant_Common.CICESegments.ICECOM:
                                {
                                    //collect the values from the f_strKey
                                    nExchangeCode = Convert.ToInt32(f_strScripInfo[2]);
                                    byte[] bytInstrumentName2 = System.Text.Encoding.ASCII.GetBytes(f_strScripInfo[3]);
                                    if (-1 == m_objICEDataInfo.GetICECommodityScripInfo((int)nExchangeCode, bytInstrumentName2, f_objTickerPlantICEFutureScripInfo1))
                                    {
                                        return;
                                    }
                                    if (f_objTickerPlantICEFutureScripInfo1 != null)
                                    {

                                        int nSession = f_objTickerPlantICEFutureScripInfo1.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
                                        nExpiryDate = f_objTickerPlantICEFutureScripInfo1.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                        strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo1.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                        strUnderlyingAssetName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo1.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                        // This detail has the same layout as the futures segment,
                                        // filled from the commodity lookup's result object.
                                        strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((""+shReqType).ToString()).Append('|').Append(nScripIdentifier.ToString()).Append('|').Append(strUnderlyingAssetName.ToString()).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
                                    }
                                }
                              break;
                            case (int)TickerPlant_Common.CICESegments.ICEEUROPE:
                                {

                                    //collect the values from the f_strKey
                                    nExchangeCode = Convert.ToInt32(f_strScripInfo[2]);
                                    byte[] bytInstrumentName3 = System.Text.Encoding.ASCII.GetBytes(f_strScripInfo[3]);
                                    if (-1 == m_objICEDataInfo.GetICEEUROPECommodityScripInfo(nExchangeCode, bytInstrumentName3, f_objTickerPlantICEFutureScripInfo2))
                                    {
                                        return;
                                    }
                                    if (f_objTickerPlantICEFutureScripInfo2 != null)
                                    {

                                        int nSession = f_objTickerPlantICEFutureScripInfo2.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
                                        nExpiryDate = f_objTickerPlantICEFutureScripInfo2.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                        strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo2.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                        strUnderlyingAssetName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo2.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                        // The Europe segment passes nExchangeCode without a cast
                                        // but follows the same layout as the other ICE segments.
                                        strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((""+shReqType).ToString()).Append('|').Append(nScripIdentifier.ToString()).Append('|').Append(strUnderlyingAssetName.ToString()).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
                                    }
                                }
                                break;
                        }
                        break;
                    case (int)TickerPlant_Common.CExchangeSegments.BURSAMALAYSIA:
                        switch(nSegment)
                        {
                            
                            // The scrip code and option type come from key fields 2 and 3. The
                            // expiry, the option-type text and the symbol come from the data
                            // object. The strike slot is appended as -1 because this branch does
                            // not set it, and the shReqType slot reads 0.
                            case (int)TickerPlant_Common.CBURSAMALAYSIASegments.BURSAMALAYSIAFAO:
                                {
                                    nScripCode = Convert.ToInt32(f_strScripInfo[2]);
                                    nOptionType = Convert.ToInt32(f_strScripInfo[3]);
                                    nExpiryDate = f_objTickerPlantMarketWatchData.m_nContractExpiry;
                                    byte[] bytInstrumentName4 = System.Text.Encoding.ASCII.GetBytes(f_strScripInfo[5]);
                                    byte[] bytProduct4 = System.Text.Encoding.ASCII.GetBytes(f_strScripInfo[4]);
                                    strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btOptionType);
                                    strUnderlyingAssetName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbol);
                                    strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append((shReqType).ToString()).Append('|').Append((nOptionType).ToString()).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);
                                }
                                break;
                        }
                        break;
				// DJ interactive adds nothing, so its window opens with an empty detail string.
				case (int)TickerPlant_Common.CExchangeSegments.DJINTERACTIVE:
					break;
                // LIFFE has no segment switch. The FT code comes from key field 2 and the
                // instrument name from field 3; scrip code, symbol and initial expiry come from
                // the data object.
                case (int)TickerPlant_Common.CExchangeSegments.LIFFE:
                    xmlStr = f_strKey.Split('|');

                    int FTCode = Convert.ToInt32(xmlStr[2]);
                    byte[] bytInstrumentname = System.Text.Encoding.ASCII.GetBytes(xmlStr[3]);
                    nExpiryDate = f_objTickerPlantMarketWatchData.m_nContractExpiry;

                    strUnderlyingAssetName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
                    //This call is to get the Call and Put Option Expiry Date ddMMMyy format

                    nScripCode = f_objTickerPlantMarketWatchData.m_nScripCode;
                    strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btOptionType);
                    // GetExpiryDate can replace the data object's expiry by reference, and
                    // whatever it leaves in nExpiryDate goes into the detail. Its return value is
                    // not checked.
                    m_objLIFFEDataInfo.GetExpiryDate(FTCode, bytInstrumentname, ref nExpiryDate);
                    strMaturityDate = f_strKey.ToString();
                    // The maturity text becomes the key's tail after the last ':', with
                    // backslashes turned into spaces; this replaces the option-type text set just
                    // above. Example: a tail of "A\B" becomes "A B". A key with no ':' gives the
                    // whole key, because LastIndexOf returns -1 and adding 1 makes the start 0.
                    strMaturityDate = strMaturityDate.Substring(strMaturityDate.LastIndexOf(':') + 1).Replace("\\", " ");
                    strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append(FTCode.ToString()).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(strMaturityDate);

                    break;
            case (int)TickerPlant_Common.CExchangeSegments.ECOIND:
                switch (nSegment)
                {
                    // ECOIND takes only the scrip code from key field 2. Symbol, expiry, strike
                    // and option type come from the data object, in the same six-field layout as
                    // COMEX.
                    case (int)TickerPlant_Common.CECOINDSegments.ECOINDFAO:

                        byte[] bytNameOfScrip = new byte[20];
                        byte[] bytContractMonth = new byte[20];
                        bytNameOfScrip = f_objTickerPlantMarketWatchData.m_btSymbolInfo;
                        bytContractMonth = f_objTickerPlantMarketWatchData.m_btSeriesName;
                        strUnderlyingAssetName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(bytNameOfScrip);
                        nScripCode = Convert.ToInt32(f_strScripInfo[2]);
                        nExpiryDate = f_objTickerPlantMarketWatchData.m_nContractExpiry;
                        nStrikePrice = Convert.ToInt32(f_objTickerPlantMarketWatchData.m_nStrikePrice);
                        strMaturityDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btOptionType);
                        strScripInfo.Append(((int)nExchangeCode).ToString()).Append('|').Append((nScripCode).ToString()).Append('|').Append(strUnderlyingAssetName).Append('|').Append(nExpiryDate.ToString()).Append('|').Append(nStrikePrice.ToString()).Append('|').Append(strMaturityDate);

                        break;
                }
                break;
			}
				// The table counts windows opened per raw key. For a repeat key, the entry is
				// read, its m_nSameKeyCount is incremented, and the entry is written back by
				// indexer, so the update holds whether the entry type is a value or a reference
				// type. The stored detail stays the one built for the first window. A new key
				// starts at 1 with the current detail.
				if(m_objHashTimeNSalesKeyInfo.ContainsKey(str))
			{
				TickerPlant_Global.tagInfoFeedTimeNSalesKeyDetailInfo f_objtagInfoFeedTimeNSalesKeyDetailInfo=(tagInfoFeedTimeNSalesKeyDetailInfo)m_objHashTimeNSalesKeyInfo[str];
				f_objtagInfoFeedTimeNSalesKeyDetailInfo.m_nSameKeyCount=(short)(f_objtagInfoFeedTimeNSalesKeyDetailInfo.m_nSameKeyCount+1);
				m_objHashTimeNSalesKeyInfo[str]=f_objtagInfoFeedTimeNSalesKeyDetailInfo;
					

			}
			else
			{
				TickerPlant_Global.tagInfoFeedTimeNSalesKeyDetailInfo f_objTickerPlantMStructure= new tagInfoFeedTimeNSalesKeyDetailInfo();
				f_objTickerPlantMStructure.m_nSameKeyCount = 1;
				f_objTickerPlantMStructure.m_strKeyDetail = strScripInfo.ToString();
				m_objHashTimeNSalesKeyInfo.Add(str,f_objTickerPlantMStructure);
			}

				
            // As with the blank window, the last two constructor arguments are zero. The maturity
            // text is set afterwards through the window's field.
            f_objFrmTimeSales = new CFrmTimeSales(str,f_nContractType,strScripInfo.ToString(),0,0);
            f_objFrmTimeSales.m_strMaturityDate = strMaturityDate;
		   
			// ProcessTimeNSellsInfo receives the key while the window is not yet in the pump
			// delegate and not yet shown.
			ProcessTimeNSellsInfo(f_objFrmTimeSales,str);

            // Keyed windows join the same multicast delegate as blank ones, so a single invocation
            // reaches both kinds.
            if (m_objMasterDelegateToPumpData == null)
            {
                m_objMasterDelegateToPumpData =new CMDITerminalApp.m_objDelegateToPumpData(f_objFrmTimeSales.ProcessMessage);
            }
            else
            {
                BriroDor.CMDITerminalApp.m_objDelegateToPumpData objdelegate =new CMDITerminalApp.m_objDelegateToPumpData(f_objFrmTimeSales.ProcessMessage);
                m_objMasterDelegateToPumpData += objdelegate;
            }

            this.AttachUIFormEvents(f_objFrmTimeSales);
            f_objFrmTimeSales.BcastDeleteRequestevent+=new CFrmTimeSales.BcastDeleteRequest(l_objFrmTimeSales_BcastDeleteRequestevent);
			f_objFrmTimeSales.m_EvntProcessTimeSalesOnDragDrop+= new CFrmTimeSales.m_DelProcessTimeSalesOnDragDrop(l_objFrmTimeSales_m_EvntProcessTimeSalesOnDragDrop);
			f_objFrmTimeSales.m_eventLinked +=new CFrmTimeSales.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
			f_objFrmTimeSales.m_eventUnlinked +=new CFrmTimeSales.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
			f_objFrmTimeSales.m_objEventGetCSVString+= new CFrmTimeSales.m_objGetCSVString(l_objFrmTimeAndSales_m_objEventGetCSVString);
            // Position and MDI parent are set after the event hookups here, whereas the blank path
            // sets position first. Both settings come before Show, which StartPosition needs in
            // order to take effect.
            f_objFrmTimeSales.StartPosition = FormStartPosition.CenterScreen;
            f_objFrmTimeSales.MdiParent = this;
            f_objFrmTimeSales.Show();
            }
            catch(Exception ex)
            {
                 // The exception message is logged under the method-name string shown and not
                 // rethrown, so the market-watch caller returns normally.
                 CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"CFrmMarketWatch::ProcessZeroSubscriptionInfo()",ex.Message,(int)TickerPlant_Common.eReturnValueFromFunction.FAILURE);
            
            }
		}
        #endregion
    }
}
