/*
 * Builds subscription key lists for FOREX, Bursa Malaysia and CBOT instruments, and runs
 * background loads of dated-column and historical end-of-day data for the terminal form. Each key
 * getter pulls a symbol list from a data-info member and derives an FT code and a byte form for
 * every symbol. It then adds a "broadcastKey~key" string to the returned list, skipping
 * duplicates. The two m_eventCall methods each start a BackgroundWorker whose DoWork handler reads
 * the user's Preferences.dat XML, builds a filter string, sends requests through
 * GetMessageFromWebServiceInterface and passes the resulting DataSets to the hash-table fill
 * methods. Each DoWork reads its default-preference flag and resets it at the start. The
 * dated-column completion handler reads the column fields that its DoWork set.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

using System.IO;
using System.Management;

using System.Xml;

using Microsoft.Win32;

using System.Configuration.Install;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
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
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;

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
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;

using TickerPlant_CMOTSNews;

using TickerPlant_CBOT;
using TickerPlant_CME;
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
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    /// <summary>
    /// This class is a form for starting the terminal application
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// This function is responsible for getting all FOREX Related Keys
        /// </summary>
        /// <param name="f_strExchange"></param>
        /// <param name="f_strInstrumentType"></param>
        /// <returns></returns>
        public List<string> Get_FOREX_Keys(string f_strExchange, string f_strInstrumentType)
        {
            // Every entry is the broadcast key and the key joined by "~". Each Add is guarded by a
            // Contains check, so an entry appears once, in first-seen order, even when two symbols
            // produce the same keys.
            List<string> l_strKeyList = new List<string>();

            // The FT code is reset to zero before each symbol and is only taken from a lookup
            // result when that result is non-zero.
            int l_nFTCode = 0;
            int l_nInstrumentType = 0;
            int l_nInstrumentSubType = 0;

            string l_strKey = "";
            string l_strBroadCastKey = "";

            // The symbol getters fill this list through a ref parameter; each entry is turned into
            // a string with ToString before use.
            ArrayList l_list_strScripInfo = new ArrayList();

            // These scrip info objects are passed to the lookup calls, and their FT code fields
            // are read back afterwards to decide whether a symbol produced a key.
            TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXScripInfo l_objLorvaDexINTLFOREXScripInfo;
            TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo l_objLorvaDexTPContributorsFOREXScripInfo;

            // An exchange name other than "FOREX" or "DOMESTIC FOREX" matches no case, and the
            // method returns an empty list.
            switch (f_strExchange)
            {
                case ("FOREX"):
                    l_nInstrumentType = TickerPlant_Common.enumInstrumentTypeIndex.INTL_FOREX;
                    // Both objects are created once per call and passed to the lookup for every
                    // symbol in the loops below.
                    l_objLorvaDexINTLFOREXScripInfo = new TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXScripInfo();
                    l_objLorvaDexTPContributorsFOREXScripInfo = new TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo();

                    string l_strDisplayScripName = "";

                    // An instrument type other than "FWD" or "SPOT" matches no case, and FOREX
                    // then returns an empty list.
                    switch (f_strInstrumentType)
                    {
                        case ("FWD"):
                            {
                                l_nInstrumentSubType = TickerPlant_INTL_FOREX.enumInstrumentSubTypeIndex.FORWARD;

                                // Forward symbols come back in stored form, which may hold a
                                // backslash separating two parts.
                                m_objIntlFOREXDataInfo.GetIntlFOREXFwdSymbol(ref l_list_strScripInfo);

                                {
                                    for (int l_nCounter = 0; l_nCounter < l_list_strScripInfo.Count; l_nCounter++)
                                    {
                                        // A stored name such as "FUSDINR\1M" becomes the display
                                        // name "USDINR 1M". TrimStart removes every leading 'F'
                                        // from the first part, and any part after the second is
                                        // dropped. A name without a backslash is used as it is.
                                        if (l_list_strScripInfo[l_nCounter].ToString().Contains("\\"))
                                        {
                                            string[] strSymbol;

                                            strSymbol = l_list_strScripInfo[l_nCounter].ToString().Split('\\');
                                            l_strDisplayScripName = strSymbol[0].TrimStart('F') + " "+ strSymbol[1];
                                        }
                                        else
                                        {
                                            l_strDisplayScripName = l_list_strScripInfo[l_nCounter].ToString();
                                        }

                                        // The subtype is set again on every pass, so each key in
                                        // this loop is built with FORWARD.
                                        l_nInstrumentSubType = TickerPlant_INTL_FOREX.enumInstrumentSubTypeIndex.FORWARD;

                                        // The display name is turned back into a lookup code:
                                        // trailing spaces are trimmed, spaces become backslashes
                                        // and "F" is prefixed. For example, "USDINR 1M" becomes
                                        // "FUSDINR\1M". A name that had no backslash, such as
                                        // "EURUSD", becomes "FEURUSD".
                                        string l_strFTCode = l_strDisplayScripName.TrimEnd(' ');
                                        l_nFTCode = 0;

                                        l_strFTCode = l_strFTCode.Replace(" ", "\\");
                                        l_strFTCode = l_strFTCode.Insert(0, "F");

                                        byte[] l_btFTCode = new byte[21];
                                        // The array that is passed on is the one GetBytes returns,
                                        // which is exactly as long as the ASCII string.
                                        l_btFTCode = Encoding.ASCII.GetBytes(l_strFTCode);

                                        // The lookup takes the code as both a string and a byte
                                        // array, and it reports its result through the reused
                                        // scrip info object.
                                        m_objIntlFOREXDataInfo.GetIntlFOREXFwdScripforQuickWatch(l_strFTCode, l_btFTCode, l_objLorvaDexINTLFOREXScripInfo);

                                        // A zero FT code is taken to mean that no scrip was found,
                                        // so the symbol adds no key.
                                        if (l_objLorvaDexINTLFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode != 0)
                                        {
                                            l_nFTCode = l_objLorvaDexINTLFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode;

                                            // CreateKey and CreateBroadcastKey write their results
                                            // into the two ref strings. Both take the same
                                            // instrument type, subtype, FT code and code bytes.
                                            TickerPlant_INTL_FOREX.CINTL_FOREXFwdTouchlineDetail.CreateKey(l_nInstrumentType, l_nInstrumentSubType, l_nFTCode, l_btFTCode, ref l_strKey);
                                            TickerPlant_INTL_FOREX.CINTL_FOREXFwdTouchlineDetail.CreateBroadcastKey(l_nInstrumentType, l_nInstrumentSubType, l_nFTCode, l_btFTCode, ref l_strBroadCastKey);

                                            // Matching on the combined string means an entry is a
                                            // duplicate only when both its broadcast key and its
                                            // key match an earlier entry.
                                            if (!l_strKeyList.Contains(l_strBroadCastKey + "~" + l_strKey))
                                            {
                                                l_strKeyList.Add(l_strBroadCastKey + "~" + l_strKey);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case ("SPOT"):
                            {
                                // The spot branch starts from a new empty list before the spot
                                // symbols are loaded into it.
                                l_list_strScripInfo = new ArrayList();
                                m_objIntlFOREXDataInfo.GetIntlFOREXSpotSymbol(ref l_list_strScripInfo);

                                for (int l_nCounter = 0; l_nCounter < l_list_strScripInfo.Count; l_nCounter++)
                                {
                                    l_strDisplayScripName = l_list_strScripInfo[l_nCounter].ToString();
                                    // Each spot symbol starts with the SPOT subtype. This undoes
                                    // the CROSS_CURRENCY_SPOT value set in the fallback branch for
                                    // an earlier symbol.
                                    l_nInstrumentSubType = TickerPlant_INTL_FOREX.enumInstrumentSubTypeIndex.SPOT;

                                    string l_strFTCode = l_strDisplayScripName.TrimEnd(' ');
                                    l_nFTCode = 0;

                                    // Spot codes get an "S" prefix, and spaces are not replaced.
                                    // For example, "EURUSD " is trimmed and becomes "SEURUSD".
                                    l_strFTCode = l_strFTCode.Insert(0, "S");

                                    byte[] l_btFTCode = new byte[21];
                                    l_btFTCode = Encoding.ASCII.GetBytes(l_strFTCode);
                                    byte[] l_btSymbol = new byte[41];
                                    l_btSymbol = Encoding.ASCII.GetBytes(l_strDisplayScripName);

                                    byte[] l_btScripCode = new byte[41];
                                    // The scrip code bytes are the plain display name without the
                                    // "S" prefix. They drive the contributor cross-currency lookup
                                    // and the fallback keys.
                                    l_btScripCode = Encoding.ASCII.GetBytes(l_strDisplayScripName);

                                    // The international spot lookup gets the unprefixed display
                                    // name as its string argument and the "S"-prefixed bytes as
                                    // its byte argument.
                                    m_objIntlFOREXDataInfo.GetIntlFOREXSpotScripforQuickWatch(l_strDisplayScripName, l_btFTCode, l_objLorvaDexINTLFOREXScripInfo);
                                    // The contributor cross-currency lookup runs for every symbol,
                                    // so its result is ready if the international lookup finds
                                    // nothing.
                                    m_objTPContributorsDataInfo.GetTPContributorCrossCurrencyScripInfo(l_btScripCode, l_objLorvaDexTPContributorsFOREXScripInfo);

                                    // An international spot match takes priority. The contributor
                                    // result is used only when the international FT code is zero.
                                    if (l_objLorvaDexINTLFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode != 0)
                                    {
                                        if (l_objLorvaDexINTLFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode != 0)
                                        {
                                            l_nFTCode = l_objLorvaDexINTLFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode;

                                            // Spot keys are built from the "S"-prefixed code
                                            // bytes.
                                            TickerPlant_INTL_FOREX.CINTL_FOREXSpotTouchlineDetail.CreateKey(l_nInstrumentType, l_nInstrumentSubType, l_nFTCode, l_btFTCode, ref l_strKey);
                                            TickerPlant_INTL_FOREX.CINTL_FOREXSpotTouchlineDetail.CreateBroadcastKey(l_nInstrumentType, l_nInstrumentSubType, l_nFTCode, l_btFTCode, ref l_strBroadCastKey);

                                            if (!l_strKeyList.Contains(l_strBroadCastKey + "~" + l_strKey))
                                            {
                                                l_strKeyList.Add(l_strBroadCastKey + "~" + l_strKey);
                                            }
                                        }
                                    }
                                    else if (l_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode != 0)
                                    {
                                        if (l_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode != 0)
                                        {
                                            l_nFTCode = l_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;

                                            // The subtype switches to the contributor
                                            // CROSS_CURRENCY_SPOT value while the instrument type
                                            // stays INTL_FOREX. Keys built here therefore combine
                                            // the international instrument type with a contributor
                                            // subtype.
                                            l_nInstrumentSubType = TickerPlant_TPContributors.enumInstrumentSubTypeIndex.CROSS_CURRENCY_SPOT;

                                            // The fallback keys use the unprefixed scrip code
                                            // bytes rather than the "S"-prefixed bytes.
                                            TickerPlant_TPContributors.CTPContributorCrossCurrencyTouchlineDetail.CreateKey(l_nInstrumentType, l_nInstrumentSubType, l_nFTCode, l_btScripCode, ref l_strKey);
                                            TickerPlant_TPContributors.CTPContributorCrossCurrencyTouchlineDetail.CreateBroadcastKey(l_nInstrumentType, l_nInstrumentSubType, l_nFTCode, l_btScripCode, ref l_strBroadCastKey);

                                            if (!l_strKeyList.Contains(l_strBroadCastKey + "~" + l_strKey))
                                            {
                                                l_strKeyList.Add(l_strBroadCastKey + "~" + l_strKey);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                    }
                    break;
                case ("DOMESTIC FOREX"):
                    // Every domestic branch builds keys under the DOMESTIC_FOREX instrument type,
                    // using the contributor touchline key builders.
                    l_nInstrumentType = TickerPlant_Common.enumInstrumentTypeIndex.DOMESTIC_FOREX;
                    // One contributor scrip info object serves as the lookup result for the
                    // forward and MIFOR passes, and also for the SPOT and TDR branches.
                    TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo l_objLorvaDexTPConributorsFOREXScripInfo = new TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo();

                    switch (f_strInstrumentType)
                    {
                        case ("FWD"):
                            {
                                l_list_strScripInfo = new ArrayList();

                                // This is New Instrument Subtype for TP Contributors i.e BFX Contributors
                                l_nInstrumentSubType = TickerPlant_TPContributors.enumInstrumentSubTypeIndex.FWD_HEDGING;
                                // Domestic forward symbols are used exactly as returned. No prefix
                                // or separator rewriting is applied, unlike the international
                                // forward branch.
                                m_objTPContributorsDataInfo.GetTPContributorFWDSymbol(ref l_list_strScripInfo);

                                for (int l_nCounter = 0; l_nCounter < l_list_strScripInfo.Count; l_nCounter++)
                                {
                                    string l_strFTCode = l_list_strScripInfo[l_nCounter].ToString();
                                    l_nFTCode = 0;
                                    
                                    byte[] l_btFTCode = new byte[41];
                                    l_btFTCode = Encoding.ASCII.GetBytes(l_strFTCode);

                                    // The lookup is keyed on the ASCII bytes of the symbol. A zero
                                    // FT code afterwards means the symbol adds no key.
                                    m_objTPContributorsDataInfo.GetTPContributorFWDScripInfo(l_btFTCode, l_objLorvaDexTPConributorsFOREXScripInfo);

                                    if (l_objLorvaDexTPConributorsFOREXScripInfo.m_objScripDetail.m_nFTCode != 0)
                                    {
                                        l_nFTCode = l_objLorvaDexTPConributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;

                                        TickerPlant_TPContributors.CTPContributorFWDTouchlineDetail.CreateKey(l_nInstrumentType, l_nInstrumentSubType, l_nFTCode, l_btFTCode, ref l_strKey);
                                        TickerPlant_TPContributors.CTPContributorFWDTouchlineDetail.CreateBroadcastKey(l_nInstrumentType, l_nInstrumentSubType, l_nFTCode, l_btFTCode, ref l_strBroadCastKey);

                                        if (!l_strKeyList.Contains(l_strBroadCastKey + "~" + l_strKey))
                                        {
                                            l_strKeyList.Add(l_strBroadCastKey + "~" + l_strKey);
                                        }
                                    }
                                }

                                // This is New Instrument Subtype for OTC/MIFOR Instruments
                                l_list_strScripInfo = new ArrayList();
                                // A fresh result object is created before the MIFOR pass, so that
                                // pass does not start from the last forward lookup's values.
                                l_objLorvaDexTPConributorsFOREXScripInfo = new TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo(); 
                                l_nInstrumentSubType = TickerPlant_TPContributors.enumInstrumentSubTypeIndex.FOREX_MIFOR;
                                // MIFOR entries are appended to the same list as the forward
                                // entries, so duplicates are removed across both passes.
                                m_objTPContributorsDataInfo.GetTPContributorFOREXMIFORSymbol(ref l_list_strScripInfo);

                                for (int l_nCounter = 0; l_nCounter < l_list_strScripInfo.Count; l_nCounter++)
                                {
                                    string l_strFTCode = l_list_strScripInfo[l_nCounter].ToString();
                                    l_nFTCode = 0;

                                    byte[] l_btFTCode = new byte[41];
                                    l_btFTCode = Encoding.ASCII.GetBytes(l_strFTCode);

                                    m_objTPContributorsDataInfo.GetTPContributorFOREXMIFORScripInfo(l_btFTCode, l_objLorvaDexTPConributorsFOREXScripInfo);

                                    if (l_objLorvaDexTPConributorsFOREXScripInfo.m_objScripDetail.m_nFTCode != 0)
                                    {
                                        // The subtype is set again here, but the key builders
                                        // below do not read it.
                                        l_nInstrumentSubType = TickerPlant_TPContributors.enumInstrumentSubTypeIndex.FOREX_MIFOR;
                                        l_nFTCode = l_objLorvaDexTPConributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;

                                        // For MIFOR, the second argument to the key builders is
                                        // the instrument type from the lookup result's message
                                        // header, not l_nInstrumentSubType. Keys in this pass can
                                        // therefore differ from one symbol to the next.
                                        TickerPlant_TPContributors.CTPContributorFOREXMIFORTouchlineDetail.CreateKey(l_nInstrumentType, l_objLorvaDexTPConributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_nFTCode, l_btFTCode, ref l_strKey);
                                        TickerPlant_TPContributors.CTPContributorFOREXMIFORTouchlineDetail.CreateBroadcastKey(l_nInstrumentType, l_objLorvaDexTPConributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_nFTCode, l_btFTCode, ref l_strBroadCastKey);

                                        if (!l_strKeyList.Contains(l_strBroadCastKey + "~" + l_strKey))
                                        {
                                            l_strKeyList.Add(l_strBroadCastKey + "~" + l_strKey);
                                        }
                                    }
                                }
                            }
                            break;
                        case ("SPOT"):
                            {
                                // The domestic spot branch runs two passes into one list: plain
                                // spot symbols with the SPOT subtype, then cross-currency symbols
                                // with CROSS_CURRENCY_SPOT.
                                l_nInstrumentSubType = TickerPlant_TPContributors.enumInstrumentSubTypeIndex.SPOT;

                                l_list_strScripInfo = new ArrayList();
                                m_objTPContributorsDataInfo.GetTPContributorSpotSymbol(ref l_list_strScripInfo);

                                for (int l_nCounter = 0; l_nCounter < l_list_strScripInfo.Count; l_nCounter++)
                                {
                                    string l_strFTCode = l_list_strScripInfo[l_nCounter].ToString();
                                    l_nFTCode = 0;

                                    byte[] l_btFTCode = new byte[41];
                                    l_btFTCode = Encoding.ASCII.GetBytes(l_strFTCode);

                                    m_objTPContributorsDataInfo.GetTPContributorSpotScripInfo(l_btFTCode, l_objLorvaDexTPConributorsFOREXScripInfo);

                                    // Only symbols whose lookup returns a non-zero FT code produce
                                    // keys.
                                    if (l_objLorvaDexTPConributorsFOREXScripInfo.m_objScripDetail.m_nFTCode != 0)
                                    {
                                        if (l_objLorvaDexTPConributorsFOREXScripInfo.m_objScripDetail.m_nFTCode != 0)
                                        {
                                            l_nFTCode = l_objLorvaDexTPConributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;

                                            TickerPlant_TPContributors.CTPContributorSpotTouchlineDetail.CreateKey(l_nInstrumentType, l_nInstrumentSubType, l_nFTCode, l_btFTCode, ref l_strKey);
                                            TickerPlant_TPContributors.CTPContributorSpotTouchlineDetail.CreateBroadcastKey(l_nInstrumentType, l_nInstrumentSubType, l_nFTCode, l_btFTCode, ref l_strBroadCastKey);

                                            if (!l_strKeyList.Contains(l_strBroadCastKey + "~" + l_strKey))
                                            {
                                                l_strKeyList.Add(l_strBroadCastKey + "~" + l_strKey);
                                            }
                                        }
                                    }
                                }

                                // The subtype is changed here, after the plain spot loop has
                                // finished, so every key from the next loop uses
                                // CROSS_CURRENCY_SPOT.
                                l_nInstrumentSubType = TickerPlant_TPContributors.enumInstrumentSubTypeIndex.CROSS_CURRENCY_SPOT;

                                l_list_strScripInfo = new ArrayList();
                                // Cross-currency symbols go into a fresh list, and their keys are
                                // deduplicated against the plain spot keys already collected.
                                m_objTPContributorsDataInfo.GetTPContributorCrossCurrencySymbol(ref l_list_strScripInfo);

                                for (int l_nCounter = 0; l_nCounter < l_list_strScripInfo.Count; l_nCounter++)
                                {
                                    string l_strFTCode = l_list_strScripInfo[l_nCounter].ToString();
                                    l_nFTCode = 0;

                                    byte[] l_btFTCode = new byte[41];
                                    l_btFTCode = Encoding.ASCII.GetBytes(l_strFTCode);

                                    m_objTPContributorsDataInfo.GetTPContributorCrossCurrencyScripInfo(l_btFTCode, l_objLorvaDexTPConributorsFOREXScripInfo);

                                    if (l_objLorvaDexTPConributorsFOREXScripInfo.m_objScripDetail.m_nFTCode != 0)
                                    {
                                        l_nFTCode = l_objLorvaDexTPConributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;

                                        TickerPlant_TPContributors.CTPContributorCrossCurrencyTouchlineDetail.CreateKey(l_nInstrumentType, l_nInstrumentSubType, l_nFTCode, l_btFTCode, ref l_strKey);
                                        TickerPlant_TPContributors.CTPContributorCrossCurrencyTouchlineDetail.CreateBroadcastKey(l_nInstrumentType, l_nInstrumentSubType, l_nFTCode, l_btFTCode, ref l_strBroadCastKey);

                                        if (!l_strKeyList.Contains(l_strBroadCastKey + "~" + l_strKey))
                                        {
                                            l_strKeyList.Add(l_strBroadCastKey + "~" + l_strKey);
                                        }
                                    }
                                }
                            }
                            break;
                        case ("TDR"):
                            // TDR has a single pass, and its keys are built with the TDR subtype
                            // and the TDR touchline key builders.
                            l_nInstrumentSubType = TickerPlant_TPContributors.enumInstrumentSubTypeIndex.TDR;

                            l_list_strScripInfo = new ArrayList();
                            m_objTPContributorsDataInfo.GetTPContributorFOREXTDRSymbol(ref l_list_strScripInfo);

                            for (int l_nCounter = 0; l_nCounter < l_list_strScripInfo.Count; l_nCounter++)
                            {
                                string l_strFTCode = l_list_strScripInfo[l_nCounter].ToString();
                                l_nFTCode = 0;

                                byte[] l_btFTCode = new byte[41];
                                l_btFTCode = Encoding.ASCII.GetBytes(l_strFTCode);

                                // The lookup and the key builders take the same ASCII bytes of the
                                // symbol as returned by the TDR symbol getter.
                                m_objTPContributorsDataInfo.GetTPContributorFOREXTDRScripInfo(l_btFTCode, l_objLorvaDexTPConributorsFOREXScripInfo);

                                if (l_objLorvaDexTPConributorsFOREXScripInfo.m_objScripDetail.m_nFTCode != 0)
                                {
                                    l_nFTCode = l_objLorvaDexTPConributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;

                                    TickerPlant_TPContributors.CTPContributorFOREXTDRTouchlineDetail.CreateKey(l_nInstrumentType, l_nInstrumentSubType, l_nFTCode, l_btFTCode, ref l_strKey);
                                    TickerPlant_TPContributors.CTPContributorFOREXTDRTouchlineDetail.CreateBroadcastKey(l_nInstrumentType, l_nInstrumentSubType, l_nFTCode, l_btFTCode, ref l_strBroadCastKey);

                                    if (!l_strKeyList.Contains(l_strBroadCastKey + "~" + l_strKey))
                                    {
                                        l_strKeyList.Add(l_strBroadCastKey + "~" + l_strKey);
                                    }
                                }
                            }
                            break;
                    }
                    break;
            }

            // The list may be empty when nothing matched or no lookup returned a non-zero FT code.
            return l_strKeyList;
        }

        /// <summary>
        /// This function is responsible for getting all BURSA Related Keys
        /// </summary>
        /// <param name="f_strExchange"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <returns></returns>
        public List<string> Get_BURSA_Keys(string f_strExchange, int f_nInstrumentType)
        {
            // Entries use the same "broadcastKey~key" format as the FOREX keys, but the keys are
            // assembled inline rather than through CreateKey calls.
            List<string> l_strKeyList = new List<string>();
            string l_strKey = "";
            string l_strBroadCastKey = "";
            ArrayList l_list_strScripInfo = new ArrayList();
            // Only the exchange "BURSAMALAYSIA" with instrument type BURSAMALAYSIA_COMMODITY
            // produces entries. Any other combination returns an empty list.
            switch (f_strExchange)
            {
                case ("BURSAMALAYSIA"):
                    {
                        // Declare the variables that are required
                        TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo l_objLorvaDexBURSAMALAYSIAScripInfo = new TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo();
                        string l_strDisplayScripName = "";

                        /// Based on the Instrument Type of the BURSAMALAYSIAKeyList call the respective DLL methods
                        switch (f_nInstrumentType)
                        {
                            case (TickerPlant_Common.enumInstrumentTypeIndex.BURSAMALAYSIA_COMMODITY):
                                 // Each returned entry carries both the stored symbol and its FT
                                 // code, as "symbol~ftcode".
                                 m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOSymbolFTCode(ref l_list_strScripInfo);
                     
                                for (int l_nCounter = 0; l_nCounter < l_list_strScripInfo.Count; l_nCounter++)
                                {
                                    string[] strSymbolFtCode;
                                    // Every entry must hold "~" followed by an integer. Index 1 of
                                    // the split, and the Convert.ToInt32 call below, both depend
                                    // on that.
                                    strSymbolFtCode = l_list_strScripInfo[l_nCounter].ToString().Split('~');

                                    if (strSymbolFtCode[0].ToString().Contains("\\"))
                                    {
                                        string[] strSymbol;
                                        strSymbol = strSymbolFtCode[0].ToString().Split('\\');
                                        // The stored symbol is normalized to a display name in the
                                        // same way as FOREX forwards. For example, "FABC\XYZ"
                                        // becomes "ABC XYZ".
                                        l_strDisplayScripName = strSymbol[0].TrimStart('F') + " " + strSymbol[1];
                                    }
                                    else
                                    {
                                        l_strDisplayScripName = strSymbolFtCode[0].ToString();
                                    }

                                    // The display name is then rebuilt into the key symbol:
                                    // trailing spaces are trimmed, spaces become backslashes and
                                    // "F" is prefixed. For example, "ABC XYZ" becomes "FABC\XYZ"
                                    // again.
                                    string l_strSymbol = l_strDisplayScripName.TrimEnd(' ');

                                    int l_nFTCode = 0;
                                    l_strSymbol = l_strSymbol.Replace(" ", "\\");
                                    l_strSymbol = l_strSymbol.Insert(0, "F");

                                    byte[] l_btSymbol = new byte[41];

                                    l_btSymbol = Encoding.ASCII.GetBytes(l_strSymbol);

                                    // The FT code is parsed from the list entry itself, so no
                                    // scrip lookup runs for Bursa symbols.
                                    l_nFTCode = System.Convert.ToInt32(strSymbolFtCode[1]);

                                    // For FT code 123 and symbol "FABC\XYZ", the broadcast key is
                                    // TP50|BURSAMALAYSIA_COMMODITY|1|123|FABC\XYZ and the key is
                                    // TP50|BURSAMALAYSIA_COMMODITY|123|FABC\XYZ. Each field is the
                                    // string form of the named value. The broadcast key alone
                                    // carries the literal 1 field.
                                    string strBroadCastKey = TickerPlant_Common.enumMessageCodeIndex.TP50 + "|" + TickerPlant_Common.enumInstrumentTypeIndex.BURSAMALAYSIA_COMMODITY + "|" + 1 + "|" + l_nFTCode + "|" + l_strSymbol;
                                    l_strKey = TickerPlant_Common.enumMessageCodeIndex.TP50 + "|" + TickerPlant_Common.enumInstrumentTypeIndex.BURSAMALAYSIA_COMMODITY + "|" + l_nFTCode + "|" + l_strSymbol; 

                                    // Two entries that normalize to the same symbol and FT code
                                    // collapse into one.
                                    if (!l_strKeyList.Contains(strBroadCastKey + "~" + l_strKey))
                                    {
                                         l_strKeyList.Add(strBroadCastKey + "~" + l_strKey);
                                    }
                                }
                                break;
                                          }
                        break;
                                      }
                    break;
                                 }
           // The list may be empty when the exchange or instrument type did not match or the
           // symbol list was empty.
           return l_strKeyList;
                            }
        /// <summary>
        /// This function is responsible for getting all CBOT Related Keys
        /// </summary>
        /// <param name="f_strExchange"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <returns></returns>
        public List<string> Get_CBOT_Keys(string f_strExchange, int f_nInstrumentType)
        {
            // The method follows the Bursa method, but uses the CBOT commodity symbol source and
            // the TP48 message code.
            List<string> l_strKeyList = new List<string>();
            string l_strKey = "";
            string l_strBroadCastKey = "";
            ArrayList l_list_strScripInfo = new ArrayList();
            // Only "CBOT" with instrument type CBOT_COMMODITY produces entries. Anything else
            // returns an empty list.
            switch (f_strExchange)
            {
                case ("CBOT"):
                    {
                        // Declare the variables that are required
                        TickerPlant_CBOT.CCBOTCommodityScripInfo l_objCBOTCommodityScripInfo = new TickerPlant_CBOT.CCBOTCommodityScripInfo();
                        string l_strDisplayScripName = "";

                        /// Based on the Instrument Type of the CBOTKeyList call the respective DLL methods
                        switch (f_nInstrumentType)
                        {
                            case (TickerPlant_Common.enumInstrumentTypeIndex.CBOT_COMMODITY):
                                 // Each entry must be "symbol~ftcode" with an integer FT code,
                                 // because the split and ToInt32 below read both parts.
                                 m_objCBOTDataInfo.GetCBOTCommoditySymbolAndFTCode(ref l_list_strScripInfo);

                                for (int l_nCounter = 0; l_nCounter < l_list_strScripInfo.Count; l_nCounter++)
                                {
                                    string[] strSymbolFtCode;
                                    strSymbolFtCode = l_list_strScripInfo[l_nCounter].ToString().Split('~');

                                    if (strSymbolFtCode[0].ToString().Contains("\\"))
                                    {
                                        string[] strSymbol;
                                        strSymbol = strSymbolFtCode[0].ToString().Split('\\');
                                        // Backslash symbols are normalized the same way here, and
                                        // TrimStart removes every leading 'F' from the first part.
                                        l_strDisplayScripName = strSymbol[0].TrimStart('F') + " " + strSymbol[1];
                                    }
                                    else
                                    {
                                        l_strDisplayScripName = strSymbolFtCode[0].ToString();
                                    }

                                    string l_strSymbol = l_strDisplayScripName.TrimEnd(' ');

                                    int l_nFTCode = 0;
                                    // The rebuilt key symbol uses backslash separators and a
                                    // single leading "F", as in the Bursa keys.
                                    l_strSymbol = l_strSymbol.Replace(" ", "\\");
                                    l_strSymbol = l_strSymbol.Insert(0, "F");

                                    l_nFTCode = System.Convert.ToInt32(strSymbolFtCode[1]);

                                    // The broadcast key has five "|" separated fields, with the
                                    // literal 1 as the third field. The key has four fields:
                                    // message code, instrument type, FT code and symbol.
                                    string strBroadCastKey = TickerPlant_Common.enumMessageCodeIndex.TP48 + "|" + TickerPlant_Common.enumInstrumentTypeIndex.CBOT_COMMODITY + "|" + 1 + "|" + l_nFTCode + "|" + l_strSymbol;
                                    l_strKey = TickerPlant_Common.enumMessageCodeIndex.TP48 + "|" + TickerPlant_Common.enumInstrumentTypeIndex.CBOT_COMMODITY + "|" + l_nFTCode + "|" + l_strSymbol;

                                    if (!l_strKeyList.Contains(strBroadCastKey + "~" + l_strKey))
                                    {
                                        l_strKeyList.Add(strBroadCastKey + "~" + l_strKey);
                                    }
                                }
                                break;
                        }
                        break;
                    }
                    break;
            }
            // The list may be empty when the exchange or instrument type did not match or the
            // symbol list was empty.
            return l_strKeyList;
                }

        /// <summary>
        /// This function is responsible for calling DatedColumn method
        /// </summary>
        private void m_eventCallDatedColumn()
        {
            {
                // A new worker is created on each call, and the field is shared with the
                // historical EOD starter, so it refers to whichever worker was started last. The
                // handlers run the dated-column load and its completion step.
                m_objBackGroundWorkerHistoricalEODAsync = new BackgroundWorker();
                m_objBackGroundWorkerHistoricalEODAsync.DoWork += new DoWorkEventHandler(m_objBackGroundWorkerColumnInfoAsync_DoWork);
                m_objBackGroundWorkerHistoricalEODAsync.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objBackGroundWorkerColumnInfoAsync_RunWorkerCompleted);
                m_objBackGroundWorkerHistoricalEODAsync.WorkerSupportsCancellation = true;
                // DoWork runs on a thread-pool thread. RunWorkerCompleted runs after DoWork
                // returns, including when DoWork returns early or throws.
                m_objBackGroundWorkerHistoricalEODAsync.RunWorkerAsync();
            }
        }

        /// <summary>
        /// This function is responsible for calling HistoricalEOD method
        /// </summary>
        private void m_eventCallHistoricalEOD()
        {
            {
              // A new worker is created on each call and stored in the same field as the
              // dated-column worker. Its handlers are the historical EOD load and its completion
              // handler.
              m_objBackGroundWorkerHistoricalEODAsync = new BackgroundWorker();
              m_objBackGroundWorkerHistoricalEODAsync.DoWork += new DoWorkEventHandler(m_objBackGroundWorkerHistoricalEODAsync_DoWork);
              m_objBackGroundWorkerHistoricalEODAsync.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objBackGroundWorkerHistoricalEODAsync_RunWorkerCompleted);
              m_objBackGroundWorkerHistoricalEODAsync.WorkerSupportsCancellation = true;
              // The worker starts at once. The EOD DoWork reads the preferences file and issues
              // one web-service request for each selected segment.
              m_objBackGroundWorkerHistoricalEODAsync.RunWorkerAsync();
            }
        }

        /// <summary>
        /// This function is responsible for doing work for worker thread (Dated column details)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objBackGroundWorkerColumnInfoAsync_DoWork(System.Object sender, DoWorkEventArgs e)
        {
            string l_strFilter = "";
            bool l_bIsDefault = false;
            bool l_boolIsDefaultPreferenceDatedColumn = false;

            // The flag is copied and then cleared, so a request to honour only the saved default
            // applies to this run and not to later runs.
            l_boolIsDefaultPreferenceDatedColumn = m_bIsDefaultPreferenceDatedColumn;
            m_bIsDefaultPreferenceDatedColumn = false;

            DataSet dsTemp = new DataSet();
            DataSet dsTemp1 = new DataSet();
            TickerPlant_UI.tagInfoFeedRequestStructure l_objInfoFeedRequest = new TickerPlant_UI.tagInfoFeedRequestStructure();

            // User id and key are sent as null. The first request targets NSE derivatives futures
            // with the dated-column message code.
            l_objInfoFeedRequest.l_btUserId = null;
            l_objInfoFeedRequest.l_btUserKey = null;
            l_objInfoFeedRequest.l_nSegmentId = (int)TickerPlant_UI.WebServiceConstant.TPSegments.NSE_DERIVATIVES_SEGMENT;
            l_objInfoFeedRequest.l_nInstrumentType = (int)TickerPlant_UI.WebServiceConstant.InstrumentTypes.NSE_FUTURE_INSTRUMENT;
            l_objInfoFeedRequest.l_nMsgCode = (short)TickerPlant_UI.WebServiceConstant.MsgCode.DATED_COLUMN_REQUEST;

            XmlDocument l_xmlDocument = new XmlDocument();
            // With a null resolver, LoadXml does not fetch external resources referenced by the
            // preferences XML.
            l_xmlDocument.XmlResolver = null;
            // The preferences path is the startup path, then a folder named after the user id,
            // then Preferences.dat. The shared field is overwritten each time.
            m_strPreferencesFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Preferences.dat";

            // When the file is missing, the run ends here. The dated-column hash tables keep their
            // earlier contents, and the completion handler still runs.
            if (!File.Exists(m_strPreferencesFile))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objBackGroundWorkerColumnInfoAsync_DoWork()", "Prefrences file does not exists", (short)enumErrorLevel.ERROR);
                return;
            }

            // The whole file is read and parsed outside any try block. Malformed XML therefore
            // ends DoWork with an exception, which BackgroundWorker passes to the completion
            // handler in e.Error.
            l_xmlDocument.LoadXml(File.ReadAllText(m_strPreferencesFile));
            if (l_xmlDocument.HasChildNodes)
            {
                XmlElement l_xmlDocumentElement = l_xmlDocument.DocumentElement;
                if (l_xmlDocumentElement.ChildNodes.Count > 0)
                {
                    // Only root children named DatedColumnInfo are used. If several exist, the
                    // last one that parses overwrites the filter and the column fields.
                    foreach (XmlNode l_xmlNode in l_xmlDocumentElement.ChildNodes)
                    {
                        switch (l_xmlNode.Name)
                        {
                            case ("DatedColumnInfo"):
                                try
                                {
                                    // Only the first child of the node is read, and only when it
                                    // is named DatedColumnInfoSetting.
                                    if (l_xmlNode.HasChildNodes == true && l_xmlNode.ChildNodes[0].Name == "DatedColumnInfoSetting")
                                    {
                                        // The filter is the numeric INSTRUMENT_SYMBOL_FILTER
                                        // value, then " = ", then five "date~column|" pairs,
                                        // ending with a trailing "|". For example, with pairs
                                        // D1~C1 to D5~C5, the filter ends in
                                        // "D1~C1|D2~C2|D3~C3|D4~C4|D5~C5|". A missing attribute
                                        // throws, and the catch below logs it before any later
                                        // field is assigned.
                                        l_strFilter = ((int)TickerPlant_UI.WebServiceConstant.enumInstrumentFilterCategory.INSTRUMENT_SYMBOL_FILTER).ToString() + " = " + l_xmlNode.ChildNodes[0].Attributes["Column1Date"].Value.ToString() + "~" + l_xmlNode.ChildNodes[0].Attributes["DatedColumn1"].Value.ToString() + "|" + l_xmlNode.ChildNodes[0].Attributes["Column2Date"].Value.ToString() + "~" + l_xmlNode.ChildNodes[0].Attributes["DatedColumn2"].Value.ToString() + "|" + l_xmlNode.ChildNodes[0].Attributes["Column3Date"].Value.ToString() + "~" + l_xmlNode.ChildNodes[0].Attributes["DatedColumn3"].Value.ToString() + "|" + l_xmlNode.ChildNodes[0].Attributes["Column4Date"].Value.ToString() + "~" + l_xmlNode.ChildNodes[0].Attributes["DatedColumn4"].Value.ToString() + "|" + l_xmlNode.ChildNodes[0].Attributes["Column5Date"].Value.ToString() + "~" + l_xmlNode.ChildNodes[0].Attributes["DatedColumn5"].Value.ToString() + "|";
                                        // The comparison is exact and case-sensitive, so only
                                        // "True" sets the default flag. "true" counts as false.
                                        l_bIsDefault = l_xmlNode.ChildNodes[0].Attributes["IsDefaultSave"].Value.Equals("True") ? true : false;

                                        // These column names are class-level fields, and the
                                        // completion handler checks them for the "Select"
                                        // placeholder.
                                        l_strColumn1 = l_xmlNode.ChildNodes[0].Attributes["DatedColumn1"].Value.ToString();
                                        l_strColumn2 = l_xmlNode.ChildNodes[0].Attributes["DatedColumn2"].Value.ToString();
                                        l_strColumn3 = l_xmlNode.ChildNodes[0].Attributes["DatedColumn3"].Value.ToString();
                                        l_strColumn4 = l_xmlNode.ChildNodes[0].Attributes["DatedColumn4"].Value.ToString();
                                        l_strColumn5 = l_xmlNode.ChildNodes[0].Attributes["DatedColumn5"].Value.ToString();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objBackGroundWorkerColumnInfoAsync_DoWork()", ex.Message, (short)enumErrorLevel.ERROR);
                                }
                                break;
                        }
                    }
                }

                // A run that asked for the saved default stops here when the saved settings are
                // not marked default. It stops before the hash tables are cleared, so they keep
                // their earlier data.
                if (l_boolIsDefaultPreferenceDatedColumn && !l_bIsDefault)
                    return;

                // All five dated-column tables are emptied before the new data is loaded, so
                // earlier rows are not mixed with the new ones.
                m_objHashHistoricalDatedColumn1.Clear();
                m_objHashHistoricalDatedColumn2.Clear();
                m_objHashHistoricalDatedColumn3.Clear();
                m_objHashHistoricalDatedColumn4.Clear();
                m_objHashHistoricalDatedColumn5.Clear();

                // The same filter bytes go into both the NSE and the MCX SX requests.
                l_objInfoFeedRequest.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);
                // When the privilege check returns 0, no request is sent and a null DataSet is
                // passed to the fill step. Otherwise the web-service call receives the DataSet by
                // ref.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_UI.WebServiceConstant.TPSegments.NSE_DERIVATIVES_SEGMENT, (int)TickerPlant_UI.WebServiceConstant.InstrumentTypes.NSE_FUTURE_INSTRUMENT) == 0)
                    dsTemp = null;
                else
                    GetMessageFromWebServiceInterface(this, l_objInfoFeedRequest, ref dsTemp);

                // The same request structure is reused for the second request. Only the segment,
                // the instrument type and the message code are set again.
                l_objInfoFeedRequest.l_nSegmentId = (int)TickerPlant_UI.WebServiceConstant.TPSegments.MCX_SX_FUTURES_SEGMENT;
                l_objInfoFeedRequest.l_nInstrumentType = (int)TickerPlant_UI.WebServiceConstant.InstrumentTypes.MCX_SX_FUTURE_INSTRUMENT;
                l_objInfoFeedRequest.l_nMsgCode = (short)TickerPlant_UI.WebServiceConstant.MsgCode.DATED_COLUMN_REQUEST;

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_UI.WebServiceConstant.TPSegments.MCX_SX_FUTURES_SEGMENT, (int)TickerPlant_UI.WebServiceConstant.InstrumentTypes.MCX_SX_FUTURE_INSTRUMENT) == 0)
                    dsTemp1 = null;
                else
                    GetMessageFromWebServiceInterface(this, l_objInfoFeedRequest, ref dsTemp1);

                // Either DataSet may be null here, depending on the two privilege checks.
                fillDataInHashTableForDatedColumn(dsTemp, dsTemp1);
            }
        }

        /// <summary>
        /// This function is responsible for doing work for worker thread (Historical_EOD)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objBackGroundWorkerHistoricalEODAsync_DoWork(System.Object sender, DoWorkEventArgs e)
        {
            // The preferences path is rebuilt in the same way as in the dated-column worker.
            XmlDocument l_xmlDocument = new XmlDocument();
            l_xmlDocument.XmlResolver = null;
            m_strPreferencesFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Preferences.dat";

            TickerPlant_UI.tagInfoFeedRequestStructure l_objInfoFeedRequest = new tagInfoFeedRequestStructure();

            DataSet dsTemp = new DataSet();
            DataSet dsTemp1 = new DataSet();
            bool l_bIsMCX = false;
            string l_strSelMCXDate = "";
            string l_strSelNSE = "";
            string l_strSelNCX = "";
            bool l_bIsDefault = false;
            ArrayList l_arrayListDataComb = new ArrayList();
            bool l_boolIsDefaultPreference = false;

            string l_strFilter = "";

            // These class-level segment flags are reset before parsing, so a missing or unreadable
            // file leaves them false.
            l_boolIsNSEFAO = false;
            l_boolIsNSECUR = false;

            // The flag is copied and then cleared, so the default-only request affects just this
            // run.
            l_boolIsDefaultPreference = m_bIsDefaultPreference;
            m_bIsDefaultPreference = false;

            // When the file is missing, the error is logged and the method goes on. The empty
            // document has no child nodes, so no segment is selected and the default flag stays
            // false.
            if (!File.Exists(m_strPreferencesFile))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objBackGroundWorkerHistoricalEODAsync_DoWork()", "Prefrences file does not exists", (short)enumErrorLevel.ERROR);
            }
            else
            {
                // Malformed XML throws here, outside any try block, and ends DoWork with the
                // exception in e.Error.
                l_xmlDocument.LoadXml(File.ReadAllText(m_strPreferencesFile));
            }

            if (l_xmlDocument.HasChildNodes)
            {
                XmlElement l_xmlDocumentElement = l_xmlDocument.DocumentElement;
                if (l_xmlDocumentElement.ChildNodes.Count > 0)
                {
                    foreach (XmlNode l_xmlNode in l_xmlDocumentElement.ChildNodes)
                    {
                        switch (l_xmlNode.Name)
                        {
                            // Only HistoricalEOD children are used. If several exist, their
                            // selected segments accumulate and the dates come from the last one
                            // that parses.
                            case ("HistoricalEOD"):
                                try
                                {
                                    if (l_xmlNode.HasChildNodes == true && l_xmlNode.ChildNodes[0].Name == "HistoricalEODSetting")
                                    {
                                        // Each selected segment adds a "segment|instrumentType"
                                        // string to the work list. NSE FAO pairs its segment with
                                        // the literal 2, which the request loop checks for again.
                                        l_boolIsNSEFAO = l_xmlNode.ChildNodes[0].Attributes["IsNSEFAO"].Value.Equals("True") ? true : false;
                                        if (l_boolIsNSEFAO)
                                        {
                                            l_arrayListDataComb.Add(((int)TickerPlant_UI.WebServiceConstant.TPSegments.NSE_DERIVATIVES_SEGMENT).ToString() + '|' + 2.ToString());
                                        }

                                        l_boolIsNSECUR = l_xmlNode.ChildNodes[0].Attributes["IsNSECUR"].Value.Equals("True") ? true : false;
                                        if (l_boolIsNSECUR)
                                        {
                                            l_arrayListDataComb.Add(((int)TickerPlant_UI.WebServiceConstant.TPSegments.NSE_CURRENCY_SEGMENT).ToString() + '|' + ((int)TickerPlant_UI.WebServiceConstant.InstrumentTypes.NSE_CUR_INSTRUMENT).ToString());
                                        }

                                        l_bIsMCX = l_xmlNode.ChildNodes[0].Attributes["IsMCX"].Value.Equals("True") ? true : false;
                                        if (l_bIsMCX)
                                        {
                                            l_arrayListDataComb.Add(((int)TickerPlant_UI.WebServiceConstant.TPSegments.MCX_BULLION).ToString() + '|' + ((int)TickerPlant_UI.WebServiceConstant.InstrumentTypes.MCX_BULLION_INSTRUMENT).ToString());
                                        }

                                        // The three dates are read whether or not their segment
                                        // was selected. A missing attribute throws, and the catch
                                        // logs it, keeping any segments added before the failure.
                                        l_strSelNSE = l_xmlNode.ChildNodes[0].Attributes["NSEFAODate"].Value;
                                        l_strSelNCX = l_xmlNode.ChildNodes[0].Attributes["NCXFAODate"].Value;
                                        l_strSelMCXDate = l_xmlNode.ChildNodes[0].Attributes["MCXDate"].Value;
                                        // Only the exact string "True" marks the saved settings as
                                        // default.
                                        l_bIsDefault = l_xmlNode.ChildNodes[0].Attributes["IsDefaultSave"].Value.Equals("True") ? true : false;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objBackGroundWorkerHistoricalEODAsync_DoWork()", ex.Message, (short)enumErrorLevel.ERROR);
                                }
                                break;
                        }
                    }
                }
            }
            // A run that asked for the saved default returns here when the settings are not marked
            // default, before any shared state is cleared.
            if (!l_bIsDefault)
            {
                if (l_boolIsDefaultPreference)
                    return;
            }

            // The EOD table and the status fields are reset first. With an empty work list, as
            // after a missing file, they are left cleared and no request is sent.
            m_objHashHistoricalEOD.Clear();
            m_strDataStatus = "";
            m_bNSEFAODataStatus = false;
            m_bNCXFAODataStatus = false;

            // Requests run one after another, in the order the segments were added: NSE FAO, then
            // NSE currency, then MCX.
            foreach (string strTemp in l_arrayListDataComb)
            {
                // Each work item splits into a segment code and an instrument type. For example,
                // the NSE FAO entry yields the derivatives segment value and 2.
                int l_segmentcode = Convert.ToInt32(strTemp.Split('|')[0]);
                int l_instrument_TYPE = Convert.ToInt32(strTemp.Split('|')[1]);

                l_objInfoFeedRequest.l_btUserId = null;
                l_objInfoFeedRequest.l_btUserKey = null;

                // The message code and the filter come from the segment. NSE currency uses the NCX
                // FAO message code and the NCX date. Each filter is the numeric
                // INSTRUMENT_SYMBOL_FILTER value, " = ", and the date string.
                switch (l_segmentcode)
                {
                    case ((int)TickerPlant_UI.WebServiceConstant.TPSegments.NSE_DERIVATIVES_SEGMENT):
                        if (l_instrument_TYPE == 2)
                        {
                            l_objInfoFeedRequest.l_nMsgCode = (short)TickerPlant_UI.WebServiceConstant.MsgCode.NSE_FAO_HISTORICAL_DATA_REQUEST;
                            l_strFilter = ((int)TickerPlant_UI.WebServiceConstant.enumInstrumentFilterCategory.INSTRUMENT_SYMBOL_FILTER).ToString() + " = " + l_strSelNSE;
                        }
                        break;
                    case ((int)TickerPlant_UI.WebServiceConstant.TPSegments.NSE_CURRENCY_SEGMENT):
                        if (l_instrument_TYPE == (int)TickerPlant_UI.WebServiceConstant.InstrumentTypes.NSE_CUR_INSTRUMENT)
                        {
                            l_objInfoFeedRequest.l_nMsgCode = (short)TickerPlant_UI.WebServiceConstant.MsgCode.NCX_FAO_HISTORICAL_DATA_REQUEST;
                            l_strFilter = ((int)TickerPlant_UI.WebServiceConstant.enumInstrumentFilterCategory.INSTRUMENT_SYMBOL_FILTER).ToString() + " = " + l_strSelNCX;
                        }
                        break;
                    case ((int)TickerPlant_UI.WebServiceConstant.TPSegments.MCX_BULLION):
                        if (l_instrument_TYPE == (int)TickerPlant_UI.WebServiceConstant.InstrumentTypes.MCX_BULLION_INSTRUMENT)
                        {
                            l_objInfoFeedRequest.l_nMsgCode = (short)TickerPlant_UI.WebServiceConstant.MsgCode.MCX_HISTORICAL_DATA_REQUEST;
                            l_strFilter = ((int)TickerPlant_UI.WebServiceConstant.enumInstrumentFilterCategory.INSTRUMENT_SYMBOL_FILTER).ToString() + " = " + l_strSelMCXDate;
                        }
                        break;

                }
                // The segment and instrument type from the work item are copied into the request,
                // together with the ASCII bytes of the filter.
                l_objInfoFeedRequest.l_nSegmentId = l_segmentcode;
                l_objInfoFeedRequest.l_nInstrumentType = l_instrument_TYPE;
                l_objInfoFeedRequest.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);

                // The same DataSet variable serves every segment, and the web-service call
                // receives it by ref. Each result is therefore passed to the fill step before the
                // next request.
                GetMessageFromWebServiceInterface(this, l_objInfoFeedRequest, ref dsTemp);
                fillDataInHashTable(dsTemp);

                // The status flags are set only when the first table of the result has rows. MCX
                // results do not set any flag.
                switch (l_segmentcode)
                {
                    case ((int)TickerPlant_UI.WebServiceConstant.TPSegments.NSE_DERIVATIVES_SEGMENT):
                        if (dsTemp != null && dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0)
                        {
                            m_bNSEFAODataStatus = true;
                        }
                        break;

                    case ((int)TickerPlant_UI.WebServiceConstant.TPSegments.NSE_CURRENCY_SEGMENT):
                        if (dsTemp != null && dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0)
                        {
                            m_bNCXFAODataStatus = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// This function is responsible for the completion of worker thread (Dated column details)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objBackGroundWorkerColumnInfoAsync_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The status text shown starts as m_strDataStatusDatedColumn.
            string l_strDataStatus = "";
            l_strDataStatus = m_strDataStatusDatedColumn;

            // When all five column fields hold "Select", the prompt replaces the status text.
            // These fields change only when DoWork parsed the setting, so after a missing file
            // they still hold values from an earlier run.
            if (l_strColumn1 == "Select" && l_strColumn2 == "Select" && l_strColumn3 == "Select" && l_strColumn4 == "Select" && l_strColumn5 == "Select")
                l_strDataStatus = "Please select any option";

            // The event (m_eventSetDataStatus_DatedColumn, backing field h) is raised only if a
            // handler is attached.
            if (h != null)
                h(l_strDataStatus);
        }
    }
}
