/*
 * Builds the instrument and symbol drop-down lists of the portfolio search form. FillInstrument
 * switches on a segment ID string and an instrument type string, clears m_ComboInstrument, then
 * fills it from fixed lists, from m_objTickerPlantSegmentAllowed, from the NSECOM and BSECOM
 * data-info objects or from the Tullett delegate, and switches Enabled and Visible on related
 * combos. For several CCIL types it calls FillPortfolioInfo and then FillSymbolCombo, which reads
 * numeric segment and instrument type values from the portfolio info header and asks event
 * handlers for symbols. FillGlobalIndicesSymbol fills the same symbol combo from the "Global IDX"
 * instrument types. Each method clears its combo before filling it, so a call replaces earlier
 * contents, and both symbol fills sort m_ComboSymbol when it has entries.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_BSE;
using TickerPlant_NSE;//Nse
using TickerPlant_NCX;//ncx
using TickerPlant_MCX_SE;//mcx_sx
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;//MCX
using TickerPlant_NCDEX;//NCDEX
using TickerPlant_CCIL;//CCIL
using TickerPlant_LME;//LME
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;//NSE COM
using TickerPlant_BSECOM;//BSE COM
using FennoRel;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;//SMX
using TickerPlant_DGCX;//DGCX
using TickerPlant_GBOT;
using TickerPlant_BFX;//BFX
using TickerPlant_USE;//USE
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;//Tullett
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;//FBIL
using TickerPlant_GlobalIndices;//Global Indices

using TickerPlant_SGX;//SGX
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;//DCE
using TickerPlant_DowJonesNews;//News
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;

using ZALVORIX;
using TorveZo;


namespace TickerPlant_UI
{	
	public partial class CfrmPortfolioSearch : System.Windows.Forms.Form,TickerPlant_UI.IGeneralUIWindow
	{
        /// <summary>
        /// Clears m_ComboInstrument and refills it for the given segment ID and instrument type
        /// strings. Both are matched against exact, case-sensitive switch labels, so a value such
        /// as "mcx" or "F&amp;O " matches no case and leaves the combo empty. Returns 0 on the
        /// normal path and also when the BURSAMALAYSIA lookup reports -1. Returns -1 only when the
        /// NSECOM or BSECOM instrument lookup fails, after logging. Some branches also change
        /// Enabled and Visible on other combos or fill the symbol combo, so a call can change more
        /// than the instrument list.
        /// </summary>
        private short FillInstrument(String f_strSegmentID, String f_strInstrumentType)
        {
            // The clear runs before the empty-ID check, so each call replaces what an earlier
            // segment left and an empty segment ID returns 0 with an empty combo. Enabled and
            // Visible are not reset here, so a branch that does not set them keeps the state the
            // previous call left.
            m_ComboInstrument.Items.Clear();
            // An empty segment ID skips both the switch and the auto-selection step at the end.
            if (f_strSegmentID != "")
            {
                switch (f_strSegmentID)
                {
                    case "MCX":
                        {
                            
                            // For MCX only F&O and SPOT add entries. Any other instrument type
                            // leaves the combo empty.
                            switch (f_strInstrumentType)
                            {


                                case "F&O":
                                    {
                                        m_ComboInstrument.Visible = true;
                                        m_ComboInstrument.Enabled = true;
                                        m_ComboInstrument.Items.Add("FUTCOM");
                                        // The three extra instruments appear only when the profile
                                        // type is exactly "Market Watch". Any other profile gets
                                        // FUTCOM alone, so the list has either four entries or
                                        // one.
                                        if (m_strProfileType == "Market Watch")
                                        {
                                            m_ComboInstrument.Items.Add("FUTIDX");
                                            m_ComboInstrument.Items.Add("OPTFUT");
                                            m_ComboInstrument.Items.Add("OPTCOM");
                                        }
                                        // FillContractType runs after the instrument list is built
                                        // and before the auto-selection at the end of the method.
                                        FillContractType();
                                        break;
                                    }
                                case "SPOT":
                                    {
                                        // SPOT shows one fixed entry in a disabled combo, so this
                                        // branch selects index 0 itself: the shared selection step
                                        // at the end acts only on an enabled combo.
                                        m_ComboInstrument.Enabled = false;
                                        m_ComboInstrument.Visible = true;
                                        m_ComboInstrument.Items.Add("COM");
                                        m_ComboInstrument.SelectedIndex = 0;
                                        break;
                                    }
                                default:
                                    {
                                        break;
                                    }
                            }
                            break;
                        }
                    // NCDEX follows the MCX pattern, but its F&O list always has the same three
                    // instruments whatever the profile type, and it has no OPTCOM.
                    case "NCDEX":
                        {
                            switch (f_strInstrumentType)
                            {


                                case "F&O":
                                    m_ComboInstrument.Visible = true;
                                    m_ComboInstrument.Enabled = true;
                                    m_ComboInstrument.Items.Add("FUTCOM");
                                    m_ComboInstrument.Items.Add("FUTIDX");
                                    m_ComboInstrument.Items.Add("OPTFUT");

                                    FillContractType();
                                    break;
                                case "SPOT":
                                    {
                                        m_ComboInstrument.Enabled = false;
                                        m_ComboInstrument.Visible = true;
                                        m_ComboInstrument.Items.Add("COM");
                                        m_ComboInstrument.SelectedIndex = 0;
                                        break;
                                    }
                                default:
                                    {
                                        break;
                                    }
                            }
                            break;
                        }
                    // NYMEX adds a fixed list for every instrument type, as COMEX, SGX, CBOT, CME,
                    // LIFFE and DCE do, and leaves Visible and Enabled unchanged. Whether index 0
                    // gets selected at the end therefore depends on the Enabled state left by an
                    // earlier call.
                    case "NYMEX":
                        {
                            m_ComboInstrument.Items.Add("FUTURE");
                            m_ComboInstrument.Items.Add("OPTION");
                            break;
                        }
                        
                    case "COMEX":
                        {
                           
                            m_ComboInstrument.Items.Add("FUTURE");
                            m_ComboInstrument.Items.Add("OPTION");
                            break;
                        }
                    
                    // For NSE the list depends on the instrument type. Types other than F&O,
                    // SPREAD and DEBT add nothing and leave the combo empty.
                    case "NSE":
                        {
                            switch (f_strInstrumentType)
                            {
                               
                                // F&O lists four instruments without setting Visible or Enabled,
                                // so the final selection depends on the state left by the previous
                                // call.
                                case "F&O":
                                {
                                    m_ComboInstrument.Items.Add("FUTIDX");
                                    m_ComboInstrument.Items.Add("FUTSTK");
                                    m_ComboInstrument.Items.Add("OPTIDX");
                                    m_ComboInstrument.Items.Add("OPTSTK");
                                    FillContractType();
                                    break;
                                }
                                // SPREAD offers only the two future instruments, with no options,
                                // and still calls FillContractType.
                                case "SPREAD":
                                {
                                    m_ComboInstrument.Items.Add("FUTIDX");
                                    m_ComboInstrument.Items.Add("FUTSTK");
                                    FillContractType();
                                    break;

                                }
                                // DEBT leaves building the list to FillNSEDEBTComboInstrument. The
                                // combo is still empty from the clear at the top when that method
                                // is called.
                                case "DEBT":
                                {
                                    FillNSEDEBTComboInstrument();
                                    break;
                                }

                                default:
                                    break;
                            }
                            break;
                        }
                    // INTL.SPOT ignores the instrument type: any type gives one disabled SPOT
                    // entry. The entry is selected here because the final step skips disabled
                    // combos.
                    case "INTL.SPOT":
                        {
                            m_ComboInstrument.Enabled = false;
                            m_ComboInstrument.Visible = true;
                            
                            m_ComboInstrument.Items.Add("SPOT");
                            m_ComboInstrument.SelectedIndex = 0;


                            break;
                        }
                    // LME METAL lists nine entries. PLASTIC and STEEL list the same first eight
                    // without INDEX. Any other type gives an empty combo, and no LME branch sets
                    // Visible or Enabled.
                    case "LME":
                        {
                            switch (f_strInstrumentType)
                            {
                                case "METAL":
                                    {
                                        m_ComboInstrument.Items.Add("FWD OUTRIGHT");
                                        m_ComboInstrument.Items.Add("FWD OFFICIAL");
                                        m_ComboInstrument.Items.Add("FWD UNOFFICIAL");
                                        m_ComboInstrument.Items.Add("OPTION");
                                        m_ComboInstrument.Items.Add("TAPO");
                                        m_ComboInstrument.Items.Add("WAREHOUSE");
                                        m_ComboInstrument.Items.Add("SPREAD 3M");

                                        m_ComboInstrument.Items.Add("SPREADS");
                                        m_ComboInstrument.Items.Add("INDEX");
                                        break;
                                    }
                                case "PLASTIC":
                                     {
                                        m_ComboInstrument.Items.Add("FWD OUTRIGHT");
                                        m_ComboInstrument.Items.Add("FWD OFFICIAL");
                                        m_ComboInstrument.Items.Add("FWD UNOFFICIAL");
                                        m_ComboInstrument.Items.Add("OPTION");
                                        m_ComboInstrument.Items.Add("TAPO");
                                        m_ComboInstrument.Items.Add("WAREHOUSE");
                                        m_ComboInstrument.Items.Add("SPREAD 3M");
                                        m_ComboInstrument.Items.Add("SPREADS");                 
                                        
                                        break;
                                    }                                  
                                case "STEEL":
                                    {
                                        m_ComboInstrument.Items.Add("FWD OUTRIGHT");
                                        m_ComboInstrument.Items.Add("FWD OFFICIAL");
                                        m_ComboInstrument.Items.Add("FWD UNOFFICIAL");
                                        m_ComboInstrument.Items.Add("OPTION");
                                        m_ComboInstrument.Items.Add("TAPO");
                                        m_ComboInstrument.Items.Add("WAREHOUSE");
                                        m_ComboInstrument.Items.Add("SPREAD 3M");
                                        m_ComboInstrument.Items.Add("SPREADS");

                                        break;
                                    }
                                default:
                                    break;
                            }
                            break;
                        }
                   
                    // MCX-SX handles CDS, IRD and F&O. Only the CDS and IRD branches force the
                    // combo visible and enabled; F&O leaves both flags as the previous call left
                    // them.
                    case "MCX-SX":
                        {
                            switch (f_strInstrumentType)
                            {
                               

                                case "CDS":
                                    m_ComboInstrument.Visible = true;
                                    m_ComboInstrument.Enabled = true;
                                    m_ComboInstrument.Items.Add("FUTCUR");
                                    m_ComboInstrument.Items.Add("OPTCUR");
                                    FillContractType();
                                    break;
                                case "IRD":
                                    {
                                        m_ComboInstrument.Visible = true;
                                        m_ComboInstrument.Enabled = true;
                                        m_ComboInstrument.Items.Add("FUTIRD");
                                        FillContractType();
                                        break;
                                    }
                                case "F&O":
                                    {
                                        m_ComboInstrument.Items.Add("FUTIDX");
                                        m_ComboInstrument.Items.Add("FUTSTK");
                                        m_ComboInstrument.Items.Add("OPTIDX");
                                        m_ComboInstrument.Items.Add("OPTSTK");
                                        FillContractType();
                                        break;
                                    }
                                default:
                                    break;
                            } 
                            break;
                        }
                    // NSE-CUR F&O offers FUTCUR and OPTCUR, and IRD offers FUTIRD and FUTIRT. Both
                    // branches show and enable the combo, so the final step selects the first
                    // entry.
                    case "NSE-CUR":
                        {
                            switch (f_strInstrumentType)
                            {
                                

                                case "F&O":
                                    {
                                        m_ComboInstrument.Visible = true;
                                        m_ComboInstrument.Enabled = true;
                                        m_ComboInstrument.Items.Add("FUTCUR");
                                        m_ComboInstrument.Items.Add("OPTCUR");
                                        FillContractType();
                                        break;
                                    }
                                case "IRD":
                                    {
                                        m_ComboInstrument.Visible = true;
                                        m_ComboInstrument.Enabled = true;
                                        m_ComboInstrument.Items.Add("FUTIRD");
                                        m_ComboInstrument.Items.Add("FUTIRT");
                                        FillContractType();
                                        break;
                                    }
                                default:
                                    break;
                            } 
                            break;
                        }
                    // The CCIL branches differ in which companion combos they turn on. NDSOM and
                    // CROMS also show the instrument type and symbol combos. TREPS, REPO, FOREX
                    // and CALL disable the instrument combo and fill the symbol combo in place of
                    // an instrument list.
                    case "CCIL":
                        {
                            switch (f_strInstrumentType)
                            {
                                

                                case "NDSOM":
                                    m_ComboInstrumentType.Enabled = true;
                                    m_ComboInstrumentType.Visible = true;
                                    m_ComboInstrument.Enabled = true;
                                    m_ComboInstrument.Visible = true;
                                    m_ComboSymbol.Enabled = true;
                                    m_ComboSymbol.Visible = true;
                                    m_ComboSettlementDealType.Enabled = true;
                                    m_ComboSettlementDealType.Visible = true;
                                    m_ComboInstrument.Items.Add("ALL");
                                    m_ComboInstrument.Items.Add("SG");
                                    m_ComboInstrument.Items.Add("CG");
                                    m_ComboInstrument.Items.Add("TB");
                                    // FillBookIndicator receives the instrument type string, not
                                    // the segment ID, and runs after the four NDSOM entries are in
                                    // place.
                                    FillBookIndicator(f_strInstrumentType);
                                    break;

                                // NDS CALL MONEY leaves the book indicator combo visible but
                                // disabled. The instrument type and symbol combos are not changed
                                // in this branch.
                                case "NDS CALL MONEY":
                                    m_ComboInstrument.Enabled = true;
                                    m_ComboInstrument.Visible = true;
                                    m_ComboSettlementDealType.Enabled = true;
                                    m_ComboSettlementDealType.Visible = true;
                                    m_ComboBookIndicator.Enabled = false;
                                    m_ComboBookIndicator.Visible = true;
                                    
                                    
                                    m_ComboInstrument.Items.Add("ALL");
                                    m_ComboInstrument.Items.Add("TERM");
                                    m_ComboInstrument.Items.Add("CALL");  
                                    m_ComboInstrument.Items.Add("NTCE");                                    
                                    break;

                                // TREPS, REPO, FOREX and CALL leave m_ComboInstrument empty and
                                // disabled, so the final auto-selection does nothing for them.
                                // They differ only in the settlement deal type combo: enabled for
                                // TREPS and REPO, disabled for CALL, and unchanged for FOREX.
                                case "TREPS":
                                    m_ComboInstrument.Enabled = false;
                                    m_ComboInstrument.Visible = true;
                                    m_ComboSettlementDealType.Enabled = true;

                                    // Each of these branches passes FillSymbolCombo a fresh empty
                                    // list, so symbols from an earlier fill cannot carry over into
                                    // it.
                                    ArrayList f_nArraySymbol1 = new System.Collections.ArrayList();
                                    // FillPortfolioInfo receives m_objLorvaDexPortFolioInfo before
                                    // FillSymbolCombo reads that object's header segment ID and
                                    // instrument type. Those two values decide how FillSymbolCombo
                                    // fills the symbol combo.
                                    FillPortfolioInfo(m_objLorvaDexPortFolioInfo);

                                    FillSymbolCombo(m_objLorvaDexPortFolioInfo, ref f_nArraySymbol1);

                                    
                                    break;
                                case "REPO":
                                    m_ComboInstrument.Enabled = false;
                                    m_ComboInstrument.Visible = true;
                                    m_ComboSettlementDealType.Enabled = true;
                                    ArrayList f_nArraySymbol2 = new System.Collections.ArrayList();
                                    FillPortfolioInfo(m_objLorvaDexPortFolioInfo);

                                    FillSymbolCombo(m_objLorvaDexPortFolioInfo, ref f_nArraySymbol2);

                                    

                                    break;

                                case "FOREX":
                                    m_ComboInstrument.Enabled = false;
                                    m_ComboInstrument.Visible = true;
                                    ArrayList f_nArraySymbol3 = new System.Collections.ArrayList();
                                    FillPortfolioInfo(m_objLorvaDexPortFolioInfo);
                                    FillSymbolCombo(m_objLorvaDexPortFolioInfo, ref f_nArraySymbol3);                                        
                                    break;

                                case "CALL":
                                    m_ComboInstrument.Enabled = false;
                                    m_ComboInstrument.Visible = true;
                                    m_ComboSettlementDealType.Enabled = false;
                                    ArrayList f_nArraySymbol4 = new System.Collections.ArrayList();
                                    FillPortfolioInfo(m_objLorvaDexPortFolioInfo);
                                    FillSymbolCombo(m_objLorvaDexPortFolioInfo, ref f_nArraySymbol4);
                                    break;

                                // CROMS shows the settlement deal type combo but disables it,
                                // lists SPECIAL and BASKET, and then calls FillOptionType with the
                                // segment ID instead of the instrument type.
                                case "CROMS":
                                    m_ComboInstrumentType.Enabled = true;
                                    m_ComboInstrumentType.Visible = true;
                                    m_ComboInstrument.Enabled = true;
                                    m_ComboInstrument.Visible = true;
                                    m_ComboSymbol.Enabled = true;
                                    m_ComboSymbol.Visible = true;
                                    m_ComboSettlementDealType.Enabled = false;
                                    m_ComboSettlementDealType.Visible = true;
                                    // The combo is already empty from the clear at the top, so
                                    // after this line it holds only the two entries added next.
                                    m_ComboInstrument.Items.Clear();
                                    m_ComboInstrument.Items.Add("SPECIAL"); 
                                    m_ComboInstrument.Items.Add("BASKET");
                                    

                                    FillOptionType(f_strSegmentID);


                                    
                                    break;
                                default:
                                    break;
                            }
                            break;
                        }
                    // Every MoneyMkt instrument type, unknown ones included, gives one N/A entry
                    // in a disabled combo. Unlike SPOT, this branch sets no index, and the final
                    // step skips disabled combos, so N/A is listed but not selected.
                    case "MoneyMkt":
                    {
                        switch (f_strInstrumentType)
                        {
                            case "MONEY":
                                m_ComboInstrument.Visible = true;
                                m_ComboInstrument.Enabled = false;
                                m_ComboInstrument.Items.Add("N/A");
                                break;
                           
                           case "OIS":
                                m_ComboInstrument.Visible = true;
                                m_ComboInstrument.Enabled = false;
                                m_ComboInstrument.Items.Add("N/A");
                                break;

                            default:                                
                                m_ComboInstrument.Visible = true;
                                m_ComboInstrument.Enabled = false;
                                m_ComboInstrument.Items.Add("N/A");
                                break;
                        }
                        break;

                    }
                    // For FWD, SPOT, FX OPTION, BOND and MM the instrument list comes from the
                    // m_delGetTullettCountry delegate, which receives the instrument type. Any
                    // other type leaves the combo empty.
                    case "TULLETT":
                        {
                            switch (f_strInstrumentType)
                            {
                                case "FWD":
                                case "SPOT":
                                case "FX OPTION":
                                case "BOND":
                                case "MM":
                                    // The list is passed by ref, so the delegate may fill it or
                                    // replace it. The code afterwards reads whatever list
                                    // f_nArraySymbol refers to.
                                    ArrayList f_nArraySymbol = new System.Collections.ArrayList();
                                    if (m_delGetTullettCountry != null)
                                        m_delGetTullettCountry(f_strInstrumentType, ref f_nArraySymbol);
                                    // Clearing again after the delegate call means only the
                                    // delegate's symbols end up listed. If m_delGetTullettCountry is null or returns
                                    // nothing, the combo stays empty and nothing is selected.
                                    m_ComboInstrument.Items.Clear();

                                    if (f_nArraySymbol.Count > 0)
                                    {
                                        // ArrayList.Sort uses the default comparer, so index 0 is
                                        // the first entry in that order. The entries must be
                                        // comparable with one another for the sort to succeed.
                                        f_nArraySymbol.Sort();
                                        m_ComboInstrument.Items.AddRange(f_nArraySymbol.ToArray());
                                        m_ComboInstrument.SelectedIndex = 0;
                                    }

                                    break;

                                default:
                                    break;
                            }
                            break;
                        }
                    case "SGX":
                        {
                            
                            m_ComboInstrument.Items.Add("FUTURE");
                            m_ComboInstrument.Items.Add("OPTION");
                            break;
                        }
                    // ICE lists only FUTURE and NMCE only FUTCOM. Neither depends on the
                    // instrument type.
                    case "ICE":
                        {
                            m_ComboInstrument.Items.Add("FUTURE");                          
                            
                            break;
                        }
                    case "NMCE":
                        {
                            m_ComboInstrument.Items.Add("FUTCOM");
                           
                            break;
                        }
                    case "CBOT":
                        {

                            m_ComboInstrument.Items.Add("FUTURE");
                            m_ComboInstrument.Items.Add("OPTION");
                            break;
                        }
                    case "CME":
                        {
                            m_ComboInstrument.Items.Add("FUTURE");
                            m_ComboInstrument.Items.Add("OPTION");
                            break;
                        }
                    // BURSAMALAYSIA is the only branch that reads its instruments from
                    // m_objTickerPlantSegmentAllowed by both segment and instrument type.
                    case "BURSAMALAYSIA":
                        {
                            // A new list is created on each call, so nodes from earlier lookups
                            // are not mixed in.
                            TickerPlant_Common.CLINKLIST nInstrument = new TickerPlant_Common.CLINKLIST();
                            // A -1 result ends the method with 0, not -1. Callers see success
                            // while the combo stays empty and no auto-selection runs.
                            if (-1 == m_objTickerPlantSegmentAllowed.GetInstrument(f_strSegmentID, f_strInstrumentType, nInstrument))
                                return 0;
                            if (nInstrument.GetNoOfNodes() > 0)
                            {
                                for (int nLoopCounter = 0; nLoopCounter < nInstrument.GetNoOfNodes(); nLoopCounter++)
                                {
                                    // Entries already in the combo are skipped, so a repeated node
                                    // is listed once. For nodes A, B, A the combo gets A and B.
                                    if (!m_ComboInstrument.Items.Contains(nInstrument.GetNode(nLoopCounter)))
                                    {
                                        // Nodes are added only for COMMODITY and FINANCIAL. For
                                        // any other instrument type the lookup still runs, but the
                                        // combo stays empty.
                                        switch (f_strInstrumentType)
                                        {
                                            case "COMMODITY":
                                                m_ComboInstrument.Items.Add(nInstrument.GetNode(nLoopCounter));
                                                break;
                                            case "FINANCIAL":
                                                m_ComboInstrument.Items.Add(nInstrument.GetNode(nLoopCounter));
                                                break;
                                        }
                                    }
                                }
                            }

                            break;
                        }
                    case "LIFFE":
                        {

                            m_ComboInstrument.Items.Add("FUTURE");
                            m_ComboInstrument.Items.Add("OPTION");
                            break;
                        }
                    // BSE-CUR F&O lists four currency and rate instruments in an enabled combo.
                    // Other types leave it empty.
                    case "BSE-CUR":
                        {
                            switch (f_strInstrumentType)
                            {
                                case "F&O":
                                    {
                                        m_ComboInstrument.Visible = true;
                                        m_ComboInstrument.Enabled = true;
                                        m_ComboInstrument.Items.Add("FUTCUR");
                                        m_ComboInstrument.Items.Add("OPTCUR");
                                        m_ComboInstrument.Items.Add("FUTIRT");
                                        m_ComboInstrument.Items.Add("FUTIRD");
                                        FillContractType();
                                        break;
                                    }
                                default:
                                    break;
                            }
                            break;
                        }
                    case "DCE":
                        {

                            m_ComboInstrument.Items.Add("FUTURE");
                            m_ComboInstrument.Items.Add("OPTION");
                            break;
                        }
                    // CMDTY adds nothing, so its combo stays empty after the clear at the top.
                    case "CMDTY":
                        {
                            break;
                        }
                    // ACE disables the instrument combo, leaves it without entries, and still
                    // calls FillContractType.
                    case "ACE":
                        {
                            m_ComboInstrument.Enabled = false;
                            FillContractType();
                            break;
                        }
                    // NSEL only disables the book indicator combo; the instrument combo stays
                    // empty.
                    case "NSEL":
                        {
                            m_ComboBookIndicator.Enabled = false;
                            break;
                        }
                    // For NSECOM F&O the instrument list comes from m_objNSECOMDataInfo. The call
                    // uses the NSECOM F&O segment ID and future instrument type constants, both
                    // converted to int.
                    case "NSECOM":
                        {
                            switch (f_strInstrumentType)
                            {
                                case "F&O":
                                    {
                                        m_ComboInstrument.Visible = true;
                                        m_ComboInstrument.Enabled = true;
                                        ArrayList nInstrument = new ArrayList();
                                        int nNSECOMFAOSegmentID = System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.InfoFeedNSECOMFAOSegmentID);
                                        int nNSECOMFAOInstrumentTypes = System.Convert.ToInt32(TickerPlant_NSECOM.NSECOMConstants.InfoFeedNSECOMFAOInstrumentTypes.InfoFeedNSECOMFAOInstrumentTypes_FUT);
                                        // Only a -1 result counts as failure; any other return
                                        // value goes on to fill the combo from the ref list.
                                        if (-1 == m_objNSECOMDataInfo.GetNSECOMInstrumentforQuickWatch(nNSECOMFAOSegmentID, nNSECOMFAOInstrumentTypes, ref nInstrument))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "GetQuickWatch()", "GetNSECOMFAOSymbolforQuickWatch() Failed .", 1);
                                            // On failure the error is logged and -1 is returned.
                                            // The combo is left empty but visible and enabled, and
                                            // FillContractType is not called.
                                            return -1;
                                        }
                                        m_ComboInstrument.Items.Clear();
                                        m_ComboInstrument.Items.AddRange(nInstrument.ToArray());
                                        // Index 0 is selected only when the lookup gave back at
                                        // least one instrument, because otherwise there is no
                                        // row 0 to select.
                                        if (m_ComboInstrument.Items.Count > 0)
                                            m_ComboInstrument.SelectedIndex = 0;
                                        // FillContractType runs after the instrument list and its
                                        // selection are set.
                                        FillContractType();
                                        break;
                                    }
                                default:
                                    break;
                            }

                            break;
                        }
                    // BSECOM follows the same steps as NSECOM, using the BSECOM F&O segment ID,
                    // the BSECOM future instrument type and m_objBSECOMDataInfo.
                    case "BSECOM":
                        {
                            switch (f_strInstrumentType)
                            {
                                case "F&O":
                                    {
                                        m_ComboInstrument.Visible = true;
                                        m_ComboInstrument.Enabled = true;
                                        ArrayList nInstrument = new ArrayList();
                                        int nBSECOMFAOSegmentId = System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.InfoFeedBSECOMFAOSegmentId);
                                        int nBSECOMFAOInstrumentTypes = System.Convert.ToInt32(TickerPlant_BSECOM.BSECOMConstants.InfoFeedBSECOMInstrumentTypes.InfoFeedBSECOMInstrumentTypes_FUT);
                                        if (-1 == m_objBSECOMDataInfo.GetBSECOMInstrumentforQuickWatch(nBSECOMFAOSegmentId, nBSECOMFAOInstrumentTypes, ref nInstrument))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "GetQuickWatch()", "GetBSECOMInstrumentforQuickWatch() Failed .", 1);
                                            return -1;
                                        }
                                        m_ComboInstrument.Items.Clear();
                                        m_ComboInstrument.Items.AddRange(nInstrument.ToArray());
                                        // Index 0 is selected only for a non-empty instrument
                                        // list, just as in the NSECOM branch.
                                        if (m_ComboInstrument.Items.Count > 0)
                                            m_ComboInstrument.SelectedIndex = 0;
                                        FillContractType();
                                        break;
                                    }
                                default:
                                    break;
                            }

                            break;
                        }

                }
                // Shared final selection: index 0 is selected only in an enabled combo that has
                // entries. The disabled single-entry branches set the index themselves. For
                // MoneyMkt the N/A entry stays unselected, and for branches that leave Enabled
                // unchanged the result follows the Enabled state from the last call.
                if (m_ComboInstrument.Enabled && m_ComboInstrument.Items.Count > 0)
                    m_ComboInstrument.SelectedIndex = 0;
            }
            // This return is reached for empty and unknown segment IDs as well as for successful
            // fills, so a 0 alone does not mean the combo has entries.
            return 0;
        }




        /// <summary>
        /// Clears m_ComboSymbol and refills it according to the header segment ID and instrument
        /// type stored in the given portfolio info object. Symbols come from m_eventCCILGetSymbol
        /// for segment 24, and from m_eventGetSymbol for segment 30 type 1 and segment 41 type 2.
        /// Every other combination leaves the combo empty.
        /// </summary>
        private short FillSymbolCombo(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo,ref ArrayList f_nArraySymbol)
		{    
			// A new empty Hashtable replaces m_objSymbolAndInfoHashTable on every call, so
			// anything an earlier fill stored there is dropped before the combo is refilled.
			m_objSymbolAndInfoHashTable = new Hashtable();
            m_ComboSymbol.Items.Clear();

                // The segment and instrument type are read as numbers from the header, not as the
                // strings FillInstrument switches on. They must be set on
                // f_objLorvaDexPortFolioInfo before this call.
                int nSegmentID = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                int nInstrumentType = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                switch (nSegmentID)
                {
                    case 24:
                        {
                            // Instrument types 1, 2, 3, 4, 5, 7 and 8 all make the same
                            // m_eventCCILGetSymbol call with the caller's list. Any other type
                            // skips the call, so f_nArraySymbol keeps whatever the caller passed
                            // in.
                            switch (nInstrumentType)
                            {
                                case 1:

                                    if (m_eventCCILGetSymbol != null)
                                        m_eventCCILGetSymbol(f_objLorvaDexPortFolioInfo, ref f_nArraySymbol);
                                    break;
                                case 2:

                                    if (m_eventCCILGetSymbol != null)
                                        m_eventCCILGetSymbol(f_objLorvaDexPortFolioInfo, ref f_nArraySymbol);
                                    break;
                                case 3:

                                    if (m_eventCCILGetSymbol != null)
                                        m_eventCCILGetSymbol(f_objLorvaDexPortFolioInfo, ref f_nArraySymbol);
                                    break;
                                case 4:

                                    if (m_eventCCILGetSymbol != null)
                                        m_eventCCILGetSymbol(f_objLorvaDexPortFolioInfo, ref f_nArraySymbol);
                                    break;
                                case 7:

                                    if (m_eventCCILGetSymbol != null)
                                        m_eventCCILGetSymbol(f_objLorvaDexPortFolioInfo, ref f_nArraySymbol);
                                    break;
                                case 5:
                                    if (m_eventCCILGetSymbol != null)
                                        m_eventCCILGetSymbol(f_objLorvaDexPortFolioInfo, ref f_nArraySymbol);
                                    break;
                                case 8:

                                    if (m_eventCCILGetSymbol != null)
                                        m_eventCCILGetSymbol(f_objLorvaDexPortFolioInfo, ref f_nArraySymbol);
                                    break;

                            }
                            // For segment 24 the placeholder is added even when m_eventCCILGetSymbol is null or
                            // returns nothing. The combo then holds just that entry.
                            m_ComboSymbol.Items.Add(" -SELECT- ");
                            // If any entry is an empty string, the entries are copied one by one
                            // with the empty ones skipped, and m_nArrSymbol is left as it was. For
                            // example, {"A", "", "B"} gives " -SELECT- ", "A", "B".
                            if (f_nArraySymbol.Contains(""))
                            {
                                for (int nLoopCnt = 0; nLoopCnt < f_nArraySymbol.Count; nLoopCnt++)
                                {
                                    String strSymbol = Convert.ToString(f_nArraySymbol[nLoopCnt]);
                                    if (strSymbol != "")
                                        m_ComboSymbol.Items.Add(strSymbol);
                                }
                            }
                            else
                            {
                                // With no empty entries, the list reference itself is kept in
                                // m_nArrSymbol and added whole. After this, m_nArrSymbol and the
                                // caller's list are the same object.
                                m_nArrSymbol = f_nArraySymbol;
                                m_ComboSymbol.Items.AddRange(m_nArrSymbol.ToArray());
                            }
                            break;
                        }
                    // Segment 30 calls m_eventGetSymbol only for instrument type 1, and segment 41
                    // only for type 2. In these branches the handler fills a new local list, and
                    // f_nArraySymbol is not filled.
                    case 30:

                        {
                            switch (nInstrumentType)
                            {
                                case 1:
                                    // The combo is filled only when m_eventGetSymbol is set. If it is not, the
                                    // combo stays empty and no selection is made.
                                    if (m_eventGetSymbol != null)
                                    {
                                        ArrayList nArylstGetSymbol = new ArrayList();
                                        m_eventGetSymbol(f_objLorvaDexPortFolioInfo, ref nArylstGetSymbol);
                                        m_ComboSymbol.Items.AddRange(nArylstGetSymbol.ToArray());

                                        // The placeholder is inserted at index 0 after the
                                        // symbols, but the Sorted step at the end reorders the
                                        // items, so its final position depends on the sort.
                                        m_ComboSymbol.Items.Insert(0, " -SELECT- ");
                                        m_ComboSymbol.SelectedIndex = 0;
                                    }
                                
                                    break;
                            }
                            break;
                        }
                    case 41:
                        {
                            switch (nInstrumentType)
                            {
                                case 2:
                                   if (m_eventGetSymbol != null)
                                   {
                                       ArrayList nArylstGetSymbol = new ArrayList();
                                       m_eventGetSymbol(f_objLorvaDexPortFolioInfo, ref nArylstGetSymbol);
                                       m_ComboSymbol.Items.AddRange(nArylstGetSymbol.ToArray());

                                       m_ComboSymbol.Items.Insert(0, " -SELECT- ");
                                       m_ComboSymbol.SelectedIndex = 0;
                                   }
                                   break;
                            }
                            break;


                        }
                    
                }

                // Sorting happens only when the combo has entries. Setting Sorted to true reorders
                // the current items, so index 0 then holds whichever item sorts first, which need
                // not be the placeholder. Sorted also stays true, so items added on later calls
                // take their sorted place.
                if (m_ComboSymbol.Items.Count > 0)
                {
                    m_ComboSymbol.Sorted = true;
                    m_ComboSymbol.SelectedIndex = 0;
                }
			// Returns 0 whether or not any symbol was found or any handler was attached.
			return 0;
		}

        /// <summary>
        /// Fills m_ComboSymbol with a placeholder plus the instrument types that
        /// m_objTickerPlantSegmentAllowed returns for "Global IDX", then sorts the combo and
        /// selects index 0.
        /// </summary>
        private short FillGlobalIndicesSymbol()
        {
            m_ComboSymbol.Items.Clear();
            CLINKLIST nInstrument_GlobalIdx = new CLINKLIST();
            // On a -1 result the method returns 0 with the combo cleared and without the
            // placeholder.
            if (-1 == m_objTickerPlantSegmentAllowed.GetInstrumentTypes("Global IDX", nInstrument_GlobalIdx))
                return 0;
            // The placeholder is added before the nodes, so on this path the combo has at least
            // one entry even when no node comes back.
            m_ComboSymbol.Items.Add(" -SELECT- ");
            if (nInstrument_GlobalIdx.GetNoOfNodes() > 0)
            {
                for (int nLoopCounter = 0; nLoopCounter < nInstrument_GlobalIdx.GetNoOfNodes(); nLoopCounter++)
                {
                    m_ComboSymbol.Items.Add(nInstrument_GlobalIdx.GetNode(nLoopCounter));
                }
            }

            // The placeholder makes this count at least 1, so once the lookup succeeds the combo
            // is always sorted and index 0 selected. After sorting, index 0 is whichever entry
            // sorts first.
            if (m_ComboSymbol.Items.Count > 0)
            {
                m_ComboSymbol.Sorted = true;
                m_ComboSymbol.SelectedIndex = 0;
            }
            // Returns 0 on both the failed-lookup path and the filled path, so callers cannot tell
            // them apart from the return value.
            return 0;
        }




    }
}
