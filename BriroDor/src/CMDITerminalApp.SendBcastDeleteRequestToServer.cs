/*
 * Takes a batch of pipe-delimited instrument keys and sorts each one by its first two numeric
 * fields, a segment code and a product ID, into one of many ArrayLists. It then passes each
 * non-empty list to its own delete-broadcast handler on this form. All sorting ends before any
 * handler runs, so a key whose segment or product field fails Convert.ToInt32 throws out of the
 * method before any request is sent. The handlers are then called one at a time in a fixed order
 * that differs from the order of the switch. The first handler that returns -1 is logged and ends
 * the method with -1, and the lists after it are not sent. The form's processed and sent counters
 * are reset at the start and its total is set to the raw key count, except while
 * m_nLogOffRequestStatus is 1, when nothing is done and 0 is returned.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns 0 when every non-empty list was handled, or when the log-off guard skips the
        /// work, and returns -1 as soon as one handler returns -1. f_nControlBCastType goes
        /// unchanged to every handler except the NSE EQ indices one, which gets a literal 1. A null
        /// array throws NullReferenceException when its Length is read. An empty array sets the
        /// total to 0, fills no list, calls no handler and returns 0.
        /// </summary>
        private short SendBcastDeleteRequestToServer(string[] f_strArraryKeyCollection, short f_nControlBCastType)
        {
            // This check runs before the counters are touched. While the flag is 1, the counters
            // keep the previous batch's values and the caller gets 0, the same value a fully
            // successful run returns, so the return code alone cannot tell a skipped batch from a
            // completed one.
            if (m_nLogOffRequestStatus == 1)
                return 0;

            // Both counters restart at zero for this batch before any key is parsed. This method
            // never increments them after the reset, so their later values depend on code outside
            // this method.
            m_nBCastProcessedItems = 0;
            // Reset together with the processed counter so that both start from the same point. A
            // batch skipped by the log-off guard above never reaches this line.
            m_nBCastSentItems = 0;
            // Holds the second key field. It is declared outside the loop and overwritten for each
            // key with at least two fields, so the switch always sees the current key's product
            // ID, never a previous one.
            int nProductID = 0;
            // There is one ArrayList per feed and product, and each holds whole key strings
            // exactly as received, except for the ECOIND product 3 rewrite below. ArrayList keeps
            // duplicates, so a key listed twice in the input reaches its handler twice. A list
            // stays empty unless the switch adds to it, and the Count checks after the loop mean
            // no handler is ever called with an empty list.
            System.Collections.ArrayList BSEEQList = new System.Collections.ArrayList();
            System.Collections.ArrayList MCXFAOList = new System.Collections.ArrayList();
            System.Collections.ArrayList ICEXFAOList = new System.Collections.ArrayList();
            System.Collections.ArrayList ICEXSPOTList = new System.Collections.ArrayList();
            System.Collections.ArrayList MCXSPOTList = new System.Collections.ArrayList();
            System.Collections.ArrayList NCDEXFAOList = new System.Collections.ArrayList();
            System.Collections.ArrayList NCDEXSPOTList = new System.Collections.ArrayList();
            System.Collections.ArrayList COMEXFAOList = new System.Collections.ArrayList();
            System.Collections.ArrayList NYMEXFAOList = new System.Collections.ArrayList();
            System.Collections.ArrayList NSEEQList = new System.Collections.ArrayList();
            System.Collections.ArrayList NSEWDMList = new System.Collections.ArrayList();
            System.Collections.ArrayList NSEDEBTList = new System.Collections.ArrayList();
            System.Collections.ArrayList NSECORPBONDList = new System.Collections.ArrayList();
            System.Collections.ArrayList NSEFAOList = new System.Collections.ArrayList();
            System.Collections.ArrayList NSEFAOSPREADRepositoryList = new System.Collections.ArrayList();
            System.Collections.ArrayList NCXEXChangeFOOTERList = new System.Collections.ArrayList();
            System.Collections.ArrayList NSECOMFAOList = new System.Collections.ArrayList();
            System.Collections.ArrayList BSECOMFAOList = new System.Collections.ArrayList();
            System.Collections.ArrayList NCXIRDList = new System.Collections.ArrayList();
            System.Collections.ArrayList PreciousMetalCMDTYRepositoryList = new System.Collections.ArrayList();
            System.Collections.ArrayList IntlFOREXFWDList = new System.Collections.ArrayList();
            System.Collections.ArrayList IntlFOREXSpotList = new System.Collections.ArrayList();
            System.Collections.ArrayList LMEMetalList = new System.Collections.ArrayList();
            System.Collections.ArrayList LMEPlasticsList = new System.Collections.ArrayList();
            System.Collections.ArrayList LMESteelList = new System.Collections.ArrayList();
            System.Collections.ArrayList TPContributorFOREXFWDList = new System.Collections.ArrayList();
            System.Collections.ArrayList TPContributorFOREXSpotList = new System.Collections.ArrayList();
            System.Collections.ArrayList TPContributorCROSSCurrencyCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList TPContributorFOREXMIOISCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList TPContributorFOREXTDRCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList TPContributorFOREXMIFORCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList FIMMDACCILRBINDSOMCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList FIMMDACCILRBINDSCALLMONEYCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList FIMMDACCILCBLOCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList MCXSEFAEntityCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList MCXSEIRDCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList MCXSEDERCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList MCXSEEQCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList MCXSEDEBTCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList FIMMDACCILREPOList = new System.Collections.ArrayList();
            System.Collections.ArrayList FIMMDACCILFOREXSpotList = new System.Collections.ArrayList();
            System.Collections.ArrayList FIMMDACCILCALLList = new System.Collections.ArrayList();
            System.Collections.ArrayList MoneyMarketEntityCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList TulletFOREXFWDList = new System.Collections.ArrayList();
            System.Collections.ArrayList TulletFOREXSpotList = new System.Collections.ArrayList();
            System.Collections.ArrayList TulletMMList = new System.Collections.ArrayList();
            System.Collections.ArrayList TulletBondList = new System.Collections.ArrayList();
            System.Collections.ArrayList TulletFXOPTIONList = new System.Collections.ArrayList();
            System.Collections.ArrayList TPContributorFOREXFBILBenchmarkIndexList = new System.Collections.ArrayList();
            System.Collections.ArrayList TPContributorFOREXFIMMDABenchmarkIndexList = new System.Collections.ArrayList();
            System.Collections.ArrayList FIMMDAGlobalIndicesCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList SGXFAOList = new System.Collections.ArrayList();
            System.Collections.ArrayList GMCommodityList = new System.Collections.ArrayList();
            System.Collections.ArrayList GFSymbolCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList GFCommodityList = new System.Collections.ArrayList();
            System.Collections.ArrayList ICEFAOList = new System.Collections.ArrayList();
            // GMCommodityList, GMCommodityList1 and GMCommodityList2 are separate lists filled
            // from different segments: 47 product 5, 46 product 2 and 48 product 2. They go to
            // three different handlers, so merging them would send keys to the wrong handler.
            System.Collections.ArrayList GMCommodityList1 = new System.Collections.ArrayList();
            System.Collections.ArrayList ICEEUROPEFAOList = new System.Collections.ArrayList();
            System.Collections.ArrayList ICEEUROPEGMCommodityList = new System.Collections.ArrayList();
            System.Collections.ArrayList NMCEFAOList = new System.Collections.ArrayList();
            System.Collections.ArrayList CBOTFXIDXList = new System.Collections.ArrayList();
            System.Collections.ArrayList GMCommodityList2 = new System.Collections.ArrayList();
            System.Collections.ArrayList CMECURFAOList = new System.Collections.ArrayList();
            System.Collections.ArrayList CMECURIRDList = new System.Collections.ArrayList();
            System.Collections.ArrayList BURSAMALAYSIACOMMODITYFAOCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList BURSAMALAYSIACOMMODITYSPREADCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList BURSAMALAYSIAFINANCIALFAOCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList BURSAMALAYSIAFINANCIALSPREADCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList SMXFAOEntityRepositoryList = new System.Collections.ArrayList();
            System.Collections.ArrayList DGCXFAOList = new System.Collections.ArrayList();
            System.Collections.ArrayList DGCXFNOList = new System.Collections.ArrayList();
            System.Collections.ArrayList InsuranceEntityCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList LIFFEFAOList = new System.Collections.ArrayList();
            System.Collections.ArrayList MFDELCollectionList = new System.Collections.ArrayList();
            System.Collections.ArrayList GBOTFAOList = new System.Collections.ArrayList();
            System.Collections.ArrayList BFXFAOList = new System.Collections.ArrayList();
            // Declared among the other lists but filled only by segment 24 product 8, inside the
            // CCIL branch. It is handled near the end of the handler sequence, long after the
            // other segment 24 lists.
            System.Collections.ArrayList CROMSDELList = new System.Collections.ArrayList();
            System.Collections.ArrayList BCXFAOList = new System.Collections.ArrayList();
            System.Collections.ArrayList ECOINDWORLDDELList = new System.Collections.ArrayList();
            System.Collections.ArrayList ECOINDINDIANDELList = new System.Collections.ArrayList();
            System.Collections.ArrayList DCEEQList = new System.Collections.ArrayList();
            System.Collections.ArrayList BSEINETDELList = new System.Collections.ArrayList();
            // Filled only from segment code 10000, just as CUSTINDDELList below is filled only
            // from 10001. These two codes lie far outside the range of every other case in the
            // switch.
            System.Collections.ArrayList SpreadSymboldellist = new System.Collections.ArrayList();
            System.Collections.ArrayList CUSTINDDELList = new System.Collections.ArrayList();
            System.Collections.ArrayList CSEEQDELList = new System.Collections.ArrayList();
            System.Collections.ArrayList ACEFAOList = new System.Collections.ArrayList();
            System.Collections.ArrayList NSELSPOTList = new System.Collections.ArrayList();


            // The total is the raw input length, so null, empty, short and unrecognised keys all
            // count toward it even though the loop skips them. For example, five keys where one is
            // empty and one has segment code 99 give a total of 5, while at most three keys reach
            // a handler.
            m_nBCastTotalItemsToBeProcess = f_strArraryKeyCollection.Length;
            // Scratch variables reused across iterations: the split fields, the parsed segment
            // code and the rewritten ECOIND key. None of them is read after the loop.
            string[] strTemp = null;
            int nTemp;
            string strTemp1;
            // Every key is parsed before any handler runs. A FormatException or OverflowException
            // from Convert.ToInt32 on any key is not caught here, so it leaves the method with the
            // counters already reset and the total already set, and no delete request is sent for
            // any key in the batch.
            foreach (string strItem in f_strArraryKeyCollection)
            {
                // Null and empty entries are skipped without logging but were still counted in the
                // total above.
                if (strItem != null && strItem != "")
                {
                    // The first field is the segment code tested by the switch and the second is
                    // the product ID; any further fields stay inside the stored key untouched. For
                    // example, "4|1|X" splits into three fields, segment 4 and product 1, and the
                    // whole string "4|1|X" is what goes into the list.
                    strTemp = strItem.Split('|');
                    // A key with no pipe, such as "ABC", splits into one field and is dropped here
                    // without any parse attempt or log entry. "ABC|" splits into two fields and
                    // passes this check, so its empty second field then throws FormatException
                    // when converted.
                    if (strTemp.Length >= 2)
                    {
                        // Convert.ToInt32 accepts surrounding whitespace but not an empty field,
                        // so "|1" throws FormatException instead of being skipped. A field beyond
                        // the Int32 range, or one with letters, also throws and ends the whole
                        // method.
                        nTemp = Convert.ToInt32(strTemp[0]);
                        // Parsed for every key with two or more fields, including segment 42,
                        // whose case ignores the product ID. A non-numeric second field therefore
                        // throws even where the product would not matter.
                        nProductID = Convert.ToInt32(strTemp[1]);
                        // A segment code with no case here, or a product ID that its case does not
                        // test, matches nothing and is not logged, so the key is ignored without
                        // trace. Each key goes into at most one list.
                        switch (nTemp)
                        {
                            //BSE EQ
                            case 3:
                                // Only product 1 is kept for segment 3. Any other product ID for
                                // this segment is dropped.
                                if (nProductID == 1)
                                    BSEEQList.Add(strItem);
                                break;

                            //MCX
                            case 2:
                                // Products 1 and 2 go to separate lists with separate handlers. In
                                // the handler sequence the spot list is sent after both ICEX lists
                                // rather than right after its FAO partner.
                                if (nProductID == 1)
                                    MCXFAOList.Add(strItem);
                                else if (nProductID == 2)
                                    MCXSPOTList.Add(strItem);
                                break;

                            //ICEX
                            case 66:
                                // Both ICEX lists are sent right after the MCX FAO list and before
                                // the MCX spot list.
                                if (nProductID == 1)
                                    ICEXFAOList.Add(strItem);
                                else if (nProductID == 2)
                                    ICEXSPOTList.Add(strItem);
                                break;

                            //NCDEX
                            case 9:
                                // The NCDEX FAO and spot lists are sent one after the other, right
                                // after MCX spot.
                                if (nProductID == 1)
                                    NCDEXFAOList.Add(strItem);
                                else if (nProductID == 2)
                                    NCDEXSPOTList.Add(strItem);
                                break;

                            // Only product 1 is kept for segment 5, as with most single-product
                            // segments below.
                            case 5:
                                if (nProductID == 1)
                                    COMEXFAOList.Add(strItem);
                                break;

                            // Only product 1 is kept for segment 8, and its list is sent right
                            // after the COMEX list.
                            case 8:
                                if (nProductID == 1)
                                    NYMEXFAOList.Add(strItem);
                                break;

                            //NSE
                            case 4:
                                // Six product IDs are recognised here. Because each test checks a
                                // different value, the order of the chain does not change the
                                // result, and products 3, 7 and any other value are dropped.
                                // Product 1 keys later go to one of two handlers, depending on how
                                // many fields the first key in the list has.
                                if (nProductID == 1)
                                    NSEEQList.Add(strItem);
                                else if (nProductID == 2)
                                    NSEFAOList.Add(strItem);
                                else if (nProductID == 8)
                                    NSEFAOSPREADRepositoryList.Add(strItem);
                                else if (nProductID == 4)
                                    NSEWDMList.Add(strItem);
                                else if (nProductID == 6)
                                    NSEDEBTList.Add(strItem);
                                else if (nProductID == 5)
                                    NSECORPBONDList.Add(strItem);
                                break;

                            //NCX
                            case 35:
                                // Product 1 fills the list passed to ProcessNCXFAODelBCastRequest.
                                // Product 2 fills the IRD list, which is sent later, after the
                                // NSECOM and BSECOM lists.
                                if (nProductID == 1)
                                    NCXEXChangeFOOTERList.Add(strItem);
                                else if (nProductID == 2)
                                    NCXIRDList.Add(strItem);
                                break;

                            // Only product 1 is kept for segment 68, and its list is sent right
                            // after the NCX FAO list.
                            case 68:
                                if (nProductID == 1)
                                    NSECOMFAOList.Add(strItem);
                                break;

                            // Only product 1 is kept for segment 69; its list is handled by
                            // ProcessBSECOMDelBCastRequest.
                            case 69:
                                if (nProductID == 1)
                                    BSECOMFAOList.Add(strItem);
                                break;

                            // Only product 1 is kept for segment 13; its list is sent after the
                            // NCX IRD list.
                            case 13:
                                if (nProductID == 1)
                                    PreciousMetalCMDTYRepositoryList.Add(strItem);
                                break;

                            //International Forex
                            case 12:
                                // Product 1 goes to the forward list and product 2 to the spot
                                // list. They have separate handlers, and forward is sent first.
                                if (nProductID == 1)
                                    IntlFOREXFWDList.Add(strItem);
                                else if (nProductID == 2)
                                    IntlFOREXSpotList.Add(strItem);
                                break;

                            //LME
                            case 7:
                                // Products 1, 2 and 3 map to the metal, plastics and steel lists,
                                // which are sent in that order.
                                if (nProductID == 1)
                                    LMEMetalList.Add(strItem);
                                else if (nProductID == 2)
                                    LMEPlasticsList.Add(strItem);
                                else if (nProductID == 3)
                                    LMESteelList.Add(strItem);
                                break;

                            //TP CONTRIBUTORS
                            case 17:
                                // Product IDs here do not follow list order: 1 is spot and 2 is
                                // forward, 4 fills the MIFOR list and 6 the TDR list. The lists
                                // are sent in the order forward, spot, cross currency, MIOIS, TDR,
                                // MIFOR, so product 4 keys go out after product 6 keys.
                                if (nProductID == 2)
                                    TPContributorFOREXFWDList.Add(strItem);
                                else if (nProductID == 1)
                                    TPContributorFOREXSpotList.Add(strItem);
                                else if (nProductID == 3)
                                    TPContributorCROSSCurrencyCollectionList.Add(strItem);
                                else if (nProductID == 5)
                                    TPContributorFOREXMIOISCollectionList.Add(strItem);
                                else if (nProductID == 4)
                                    TPContributorFOREXMIFORCollectionList.Add(strItem);
                                else if (nProductID == 6)
                                    TPContributorFOREXTDRCollectionList.Add(strItem);
                                break;

                            //MCXSX
                            case 34:
                                // Products 3 and 4 fill the EQ and DER lists, but the handlers
                                // send DER before EQ. The full order is FA, IRD, DER, EQ, DEBT.
                                if (nProductID == 1)
                                    MCXSEFAEntityCollectionList.Add(strItem);
                                else if (nProductID == 2)
                                    MCXSEIRDCollectionList.Add(strItem);
                                else if (nProductID == 3)
                                    MCXSEEQCollectionList.Add(strItem);
                                else if (nProductID == 4)
                                    MCXSEDERCollectionList.Add(strItem);
                                else if (nProductID == 5)
                                    MCXSEDEBTCollectionList.Add(strItem);
                                break;

                            //Money Market
                            case 30:
                                // Only product 1 is kept for segment 30. Its list is sent after
                                // all CCIL lists except CROMS.
                                if (nProductID == 1)
                                    MoneyMarketEntityCollectionList.Add(strItem);
                                break;

                            //CCIL
                            case 24:
                                // Seven product IDs are recognised for segment 24, and products 6
                                // and above 8 are dropped. Product 8 fills CROMSDELList, which is
                                // sent near the very end. Product 5 (call) is sent after product 7
                                // (forex spot).
                                if (nProductID == 1)
                                    FIMMDACCILRBINDSOMCollectionList.Add(strItem);
                                else if (nProductID == 2)
                                    FIMMDACCILRBINDSCALLMONEYCollectionList.Add(strItem);
                                else if (nProductID == 3)
                                    FIMMDACCILCBLOCollectionList.Add(strItem);
                                else if (nProductID == 4)
                                    FIMMDACCILREPOList.Add(strItem);
                                else if (nProductID == 7)
                                    FIMMDACCILFOREXSpotList.Add(strItem);
                                else if (nProductID == 5)
                                    FIMMDACCILCALLList.Add(strItem);
                                else if (nProductID == 8)
                                    CROMSDELList.Add(strItem);
                                break;

                            //TULLETT
                            case 41:
                                // Products 1 to 5 each fill their own list, and the handlers send
                                // them in the same order as the product IDs.
                                if (nProductID == 1)
                                    TulletFOREXFWDList.Add(strItem);
                                else if (nProductID == 2)
                                    TulletFOREXSpotList.Add(strItem);
                                else if (nProductID == 3)
                                    TulletMMList.Add(strItem);
                                else if (nProductID == 4)
                                    TulletBondList.Add(strItem);
                                else if (nProductID == 5)
                                    TulletFXOPTIONList.Add(strItem);
                                break;

                            //FIMMDA BENCHMARK INDEX
                            case 26:
                                // Only product 2 is kept for segment 26, so product 1 keys are
                                // dropped. This list is later passed to
                                // ProcessFIMMDABenchmarkIndexDelBCastRequest.
                                if (nProductID == 2)
                                    TPContributorFOREXFBILBenchmarkIndexList.Add(strItem);
                                break;

                            //FBIL BENCHMARK INDEX
                            case 67:
                                // Only product 1 is kept for segment 67. This list is later passed
                                // to ProcessFBILBenchmarkIndexDelBCastRequest.
                                if (nProductID == 1)
                                    TPContributorFOREXFIMMDABenchmarkIndexList.Add(strItem);
                                break;

                            // The only case that does not test the product ID, so any segment 42
                            // key with at least two fields is kept, as long as its second field
                            // parsed as an integer.
                            case 42:
                                FIMMDAGlobalIndicesCollectionList.Add(strItem);
                                break;

                            //SGX FAO
                            case 45:
                                // Only product 1 is kept for segment 45; its list is sent right
                                // after the global indices list.
                                if (nProductID == 1)
                                    SGXFAOList.Add(strItem);
                                break;

                            //GENERALFEED
                            case 47:
                                // Products 4, 5 and 8 are kept. The handlers send them as 4, 5, 8:
                                // the RBI reference rate handler, then money markets, then
                                // commodity.
                                if (nProductID == 5)
                                    GMCommodityList.Add(strItem);
                                else if (nProductID == 4)
                                    GFSymbolCollectionList.Add(strItem);
                                else if (nProductID == 8)
                                    GFCommodityList.Add(strItem);
                                break;

                            //ICE
                            case 46:
                                // Products 1 to 4 each fill their own list, and the handlers send
                                // them in the same order as the product IDs, right after the
                                // general feed lists.
                                if (nProductID == 1)
                                    ICEFAOList.Add(strItem);
                                else if (nProductID == 2)
                                    GMCommodityList1.Add(strItem);
                                else if (nProductID == 3)
                                    ICEEUROPEFAOList.Add(strItem);
                                else if (nProductID == 4)
                                    ICEEUROPEGMCommodityList.Add(strItem);
                                break;

                            //NMCE 
                            case 15:
                                // Only product 1 is kept for segment 15; its list is sent after
                                // the four ICE lists.
                                if (nProductID == 1)
                                    NMCEFAOList.Add(strItem);
                                break;

                            //CBOT
                            case 48:
                                // Product 1 goes to the FX index list and product 2 to the third
                                // GMCommodity list, which has its own CBOT commodity handler.
                                if (nProductID == 1)
                                    CBOTFXIDXList.Add(strItem);
                                else if (nProductID == 2)
                                    GMCommodityList2.Add(strItem);
                                break;

                            //CME CUR
                            case 49:
                                // Product 1 is sent with ProcessCMECURFAODelBCastRequest and
                                // product 2 with ProcessCMECURIRDDelBcastRequest, in that order.
                                if (nProductID == 1)
                                    CMECURFAOList.Add(strItem);
                                else if (nProductID == 2)
                                    CMECURIRDList.Add(strItem);
                                break;

                            //BURSAMALAYSIA
                            case 50:
                                // The four products map to commodity FAO, commodity spread,
                                // financial FAO and financial spread lists, and the handlers send
                                // them in that order.
                                if (nProductID == 1)
                                    BURSAMALAYSIACOMMODITYFAOCollectionList.Add(strItem);
                                else if (nProductID == 2)
                                    BURSAMALAYSIACOMMODITYSPREADCollectionList.Add(strItem);
                                else if (nProductID == 3)
                                    BURSAMALAYSIAFINANCIALFAOCollectionList.Add(strItem);
                                else if (nProductID == 4)
                                    BURSAMALAYSIAFINANCIALSPREADCollectionList.Add(strItem);
                                break;

                            // Only product 1 is kept for segment 52; its list goes to
                            // ProcessSMXFAODelBCastRequest after the Bursa lists.
                            case 52:
                                if (nProductID == 1)
                                    SMXFAOEntityRepositoryList.Add(strItem);
                                break;

                            //DGCX
                            case 10:
                                // Products 1 and 2 fill two DGCX lists, and the product 1 list is
                                // sent first.
                                if (nProductID == 1)
                                    DGCXFAOList.Add(strItem);
                                else if (nProductID == 2)
                                    DGCXFNOList.Add(strItem);
                                break;

                            //INSURANCE
                            case 43:
                                // Only product 1 is kept for segment 43; its list is sent after
                                // both DGCX lists.
                                if (nProductID == 1)
                                    InsuranceEntityCollectionList.Add(strItem);
                                break;

                            //LIFFE FAO
                            case 54:
                                // Only product 1 is kept for segment 54; its list is sent after
                                // the insurance list.
                                if (nProductID == 1)
                                    LIFFEFAOList.Add(strItem);
                                break;

                            //MUTUAL FUND
                            case 28:
                                // Only product 1 is kept for segment 28; its list is handled by
                                // ProcessMFDelBCastRequest.
                                if (nProductID == 1)
                                    MFDELCollectionList.Add(strItem);
                                break;

                            //GBOT FAO
                            case 55:
                                // Only product 1 is kept for segment 55; its list is sent after
                                // the mutual fund list.
                                if (nProductID == 1)
                                    GBOTFAOList.Add(strItem);
                                break;

                            //BFX FAO
                            case 56:
                                // Only product 1 is kept for segment 56; its list is sent right
                                // before the CROMS list.
                                if (nProductID == 1)
                                    BFXFAOList.Add(strItem);
                                break;

                            //BCX FAO
                            case 36:
                                // Only product 1 is kept for segment 36; its list is sent after
                                // the CROMS list.
                                if (nProductID == 1)
                                    BCXFAOList.Add(strItem);
                                break;

                            //ECOIND
                            case 38:
                                // Product 2 goes to the world list and product 1 to the Indian
                                // list. Product 3 is also put into the Indian list, after its key
                                // is rewritten.
                                if (nProductID == 2)
                                    ECOINDWORLDDELList.Add(strItem);
                                else if (nProductID == 1)
                                    ECOINDINDIANDELList.Add(strItem);
                                else if (nProductID == 3)
                                {
                                    // String.Replace changes every occurrence of the text, not
                                    // just the start, so "38|3|ABC" becomes "38|1|ABC". The Indian
                                    // handler then sees every key in its list as product 1. This
                                    // is the only place where a list receives a string that
                                    // differs from the input key.
                                    strTemp1 = strItem.Replace("38|3|", "38|1|");
                                    ECOINDINDIANDELList.Add(strTemp1);
                                }
                                break;

                            // Only product 1 is kept for segment 57. This list is later passed to
                            // ProcessDCEFAODelBCastRequest.
                            case 57:
                                if (nProductID == 1)
                                    DCEEQList.Add(strItem);
                                break;

                            // BSE INET
                            case 64:
                                // Only product 1 is kept for segment 64. This list is later sent
                                // with ProcessBSEINXDelBCastRequest.
                                if (nProductID == 1)
                                    BSEINETDELList.Add(strItem);
                                break;

                            // Only product 1 is kept for code 10000. This list goes to
                            // ProcessSpreadSymbolDelBCastRequest.
                            case 10000:
                                if (nProductID == 1)
                                    SpreadSymboldellist.Add(strItem);
                                break;

                            // Only product 1 is kept for code 10001. This list goes to
                            // ProcessCustomIndexDelBCastRequest.
                            case 10001:
                                if (nProductID == 1)
                                    CUSTINDDELList.Add(strItem);
                                break;

                            // Only product 1 is kept for segment 59; its list is sent after the
                            // custom index list.
                            case 59:
                                if (nProductID == 1)
                                    CSEEQDELList.Add(strItem);
                                break;

                            // Only product 1 is kept for segment 60; its list is the second to
                            // last one sent.
                            case 60:
                                if (nProductID == 1)
                                    ACEFAOList.Add(strItem);
                                break;

                            // Only product 1 is kept for segment 40. Its list is the last one
                            // sent, so a failure in any earlier handler means these keys are never
                            // sent.
                            case 40:
                                if (nProductID == 1)
                                    NSELSPOTList.Add(strItem);
                                break;
                        }
                    }
                }
            }
            // From here each non-empty list is sent in the fixed order below, which differs from
            // the order of the switch. A handler that returns -1 stops the method at once, earlier
            // handlers' work is not undone here, and later lists are not sent. Any other return
            // value, including other negative numbers, is treated as success.
            if (BSEEQList.Count > 0)
            {
                if (-1 == ProcessBSEEQDelBCastRequest(BSEEQList, f_nControlBCastType))
                {
                    // Each failure branch writes a log entry with this method's name and a message
                    // text before returning -1. The log entry is the only trace left of which
                    // handler stopped the batch.
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessBSEEQDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            // Sent right after the BSE EQ list and before the two ICEX lists, even though its MCX
            // spot partner comes later.
            if (MCXFAOList.Count > 0)
            {
                if (-1 == ProcessMCXFAODelBCastRequest(MCXFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessMCXFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            // ICEX FAO goes before ICEX spot, and both go before MCX spot.
            if (ICEXFAOList.Count > 0)
            {
                if (-1 == ProcessICEXFAODelBCastRequest(ICEXFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessMCXFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            if (ICEXSPOTList.Count > 0)
            {
                if (-1 == ProcessICEXSpotDelBCastRequest(ICEXSPOTList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessICEXSpotDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            // MCX spot keys from segment 2 product 2 are sent only after both ICEX lists succeed.
            if (MCXSPOTList.Count > 0)
            {
                if (-1 == ProcessMCXSpotDelBCastRequest(MCXSPOTList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessMCXSpotDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            // The NCDEX FAO list is sent before the NCDEX spot list.
            if (NCDEXFAOList.Count > 0)
            {
                if (-1 == ProcessNCDEXFAODelBCastRequest(NCDEXFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessNCDEXFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            if (NCDEXSPOTList.Count > 0)
            {
                if (-1 == ProcessNCDEXSpotDelBCastRequest(NCDEXSPOTList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessNCDEXSpotDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            // Sent right after the NCDEX lists and before NYMEX.
            if (COMEXFAOList.Count > 0)
            {
                if (-1 == ProcessCOMEXFAODelBCastRequest(COMEXFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessCOMEXFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            // The NYMEX list is the last one sent before the NSE group.
            if (NYMEXFAOList.Count > 0)
            {
                    if (-1 == ProcessNYMEXFAODelBCastRequest(NYMEXFAOList, f_nControlBCastType))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "       ProcessNYMEXFAODelBCastRequest() Failed.", 1);
                        return (-1);
                    }
            }
            // The NSE group is sent as EQ, WDM, debt, corporate bond, FAO and then FAO spread,
            // which differs from the order of the product ID tests in the switch.
            if (NSEEQList.Count > 0)
            {
                // Only the first key chooses the handler for the whole list. More than three pipe
                // fields, such as "4|1|A|B" with four, selects the ordinary NSE EQ handler. Three
                // or fewer, such as "4|1|X", sends every key in the list to the indices handler,
                // whatever that key's own field count.
                if (((string)NSEEQList[0]).Split('|').Length > 3)
                {
                    if (-1 == ProcessNSEEQDelBCastRequest(NSEEQList, f_nControlBCastType))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "       ProcessNSEEQDelBCastRequest() Failed.", 1);
                        return (-1);
                    }
                }
                else
                {
                    // This branch passes a literal 1 instead of f_nControlBCastType, so the
                    // caller's control type never reaches the indices handler.
                    if (-1 == ProcessNSEEQIndicesDeleteBCastRequest(NSEEQList, 1))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessNSEEQIndicesDeleteBCastRequest() Failed.", 1);
                        return (-1);
                    }
                }
            }
            // Keys from segment 4 product 4 are sent right after the NSE EQ list.
            if (NSEWDMList.Count > 0)
            {
                if (-1 == ProcessNSEWDMDelBCastRequest(NSEWDMList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "       ProcessNSEWDMDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
           
            // Keys from segment 4 product 6 are sent before the product 5 list.
            if (NSEDEBTList.Count > 0)
            {
                if (-1 == ProcessNSEDEBTDelBCastRequest(NSEDEBTList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "       ProcessNSEDEBTDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            // Keys from segment 4 product 5 are sent after the debt list.
            if (NSECORPBONDList.Count > 0)
            {
                if (-1 == ProcessNSECORPBONDDelBCastRequest(NSECORPBONDList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "       ProcessNSEDEBTDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            // Keys from segment 4 product 2 are sent only after the EQ, WDM, debt and corporate
            // bond lists succeed.
            if (NSEFAOList.Count > 0)
            {
                if (-1 == ProcessNSEFAODelBCastRequest(NSEFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "       ProcessNSEFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            // Keys from segment 4 product 8 are sent last in the NSE group.
            if (NSEFAOSPREADRepositoryList.Count > 0)
            {
                if (-1 == ProcessNSEFAOSpreadDelBCastRequest(NSEFAOSPREADRepositoryList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "       ProcessNSEFAOSpreadDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            
            // Keys from segment 35 product 1 are sent here; the segment 35 product 2 list waits
            // until after NSECOM and BSECOM.
            if (NCXEXChangeFOOTERList.Count > 0)
            {
                if (-1 == ProcessNCXFAODelBCastRequest(NCXEXChangeFOOTERList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "       ProcessNCXFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //NSECOM
            if (NSECOMFAOList.Count > 0)
            {
                // Keys from segment 68 are sent between the NCX FAO and BSECOM lists.
                if (-1 == ProcessNSECOMFAODelBCastRequest(NSECOMFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "       ProcessNSECOMFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //BSECOM
            if (BSECOMFAOList.Count > 0)
            {
                if (-1 == ProcessBSECOMDelBCastRequest(BSECOMFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "       ProcessBSECOMDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //NCX IRD
            if (NCXIRDList.Count > 0)
            {
                // Segment 35 product 2 keys are separated from their NCX FAO partner by the two
                // commodity lists above.
                if (-1 == ProcessNCXIRDDelBCastRequest(NCXIRDList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "       ProcessNCXIRDDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            // Keys from segment 13 are sent before the international forex lists.
            if (PreciousMetalCMDTYRepositoryList.Count > 0)
            {
                if (-1 == ProcessPRECIOUSMETALDelBCastRequest(PreciousMetalCMDTYRepositoryList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessPRECIOUSMETALDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            // IntlFOREXFWD
            if (IntlFOREXFWDList.Count > 0)
            {
                // Keys from segment 12 product 1 are sent before its product 2 list.
                if (-1 == ProcessIntlFOREXFwdDelBCastRequest(IntlFOREXFWDList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessIntlFOREXFwdODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //IntlFOREXSPOT
            if (IntlFOREXSpotList.Count > 0)
            {
                if (-1 == ProcessIntlFOREXSpotDelBCastRequest(IntlFOREXSpotList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessIntlFOREXSpotDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //LMEMETAL
            if (LMEMetalList.Count > 0)
            {
                // The three LME lists run in the same order as the product IDs, 1, 2 and 3.
                if (-1 == ProcessLMEMetalDelBCastRequest(LMEMetalList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessLMEMetalDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //LMEMETAL  PLASTIC
            if (LMEPlasticsList.Count > 0)
            {
                if (-1 == ProcessLMEPlasticDelBCastRequest(LMEPlasticsList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessLMEPlasticDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //LME STEEL
            if (LMESteelList.Count > 0)
            {
                if (-1 == ProcessLMESteelDelBCastRequest(LMESteelList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessLMESteelDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //TPContributorFOREXFWDList
            if (TPContributorFOREXFWDList.Count > 0)
            {
                // The segment 17 lists begin with product 2, forward, before product 1, spot.
                if (-1 == ProcessTPContributorFOREXFwdDelBCastRequest(TPContributorFOREXFWDList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessTPContributorFOREXFwdDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //TPContributorFOREXSpotList
            if (TPContributorFOREXSpotList.Count > 0)
            {
                if (-1 == ProcessTPContributorFOREXSpotDelBCastRequest(TPContributorFOREXSpotList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessTPContributorFOREXSpotDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //TPContributorCROSSCurrencyCollectionList
            if (TPContributorCROSSCurrencyCollectionList.Count > 0)
            {
                // Keys from segment 17 product 3 are sent after both forex lists.
                if (-1 == ProcessTPContributorCrossCurrencyDelBCast(TPContributorCROSSCurrencyCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessTPContributorCrossCurrencyDelBCast() Failed.", 1);
                    return (-1);
                }
            }

            //TPContributorFOREXMIOISCollectionList
            if (TPContributorFOREXMIOISCollectionList.Count > 0)
            {
                // Keys from segment 17 product 5 are sent before the product 6 (TDR) and product 4
                // (MIFOR) lists.
                if (-1 == ProcessTPContributorFOREXMIOISDelBCast(TPContributorFOREXMIOISCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessTPContributorCrossCurrencyDelBCast() Failed.", 1);
                    return (-1);
                }
            }

            //TPContributorFOREXTDRCollectionList
            if (TPContributorFOREXTDRCollectionList.Count > 0)
            {
                // Keys from segment 17 product 6 are sent before product 4 even though their
                // product ID is higher.
                if (-1 == ProcessTPContributorFOREXTDRDelBCast(TPContributorFOREXTDRCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessTPContributorCrossCurrencyDelBCast() Failed.", 1);
                    return (-1);
                }
            }

            //TPContributorFOREXMIFORCollectionList
            if (TPContributorFOREXMIFORCollectionList.Count > 0)
            {
                // The last segment 17 list sent, filled from product 4.
                if (-1 == ProcessTPContributorFOREXMIFORDelBCast(TPContributorFOREXMIFORCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessTPContributorFOREXMIFORDelBCast() Failed.", 1);
                    return (-1);
                }
            }


            //FIMMDACCILRBINDSOMCollectionList
            if (FIMMDACCILRBINDSOMCollectionList.Count > 0)
            {
                // The CCIL lists are sent in three parts: SOM, call money and CBLO here; REPO,
                // forex spot and call after the MCXSX lists; and CROMS near the end.
                if (-1 == ProcessCCILRBINDSOMDelBcast(FIMMDACCILRBINDSOMCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessCCILRBINDSOMDelBcast() Failed.", 1);
                    return (-1);
                }
            }
            //FIMMDACCILRBINDSCALLMONEYCollectionList
            if (FIMMDACCILRBINDSCALLMONEYCollectionList.Count > 0)
            {
                // Keys from segment 24 product 2 are sent after the product 1 list.
                if (-1 == ProcessCCILRBINDSCALLMONEYDelBCast(FIMMDACCILRBINDSCALLMONEYCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessCCILRBINDSCALLMONEYDelBcast() Failed.", 1);
                    return (-1);
                }
            }
            //FIMMDACCILCBLOCollectionList
            if (FIMMDACCILCBLOCollectionList.Count > 0)
            {
                // Keys from segment 24 product 3 end the first group of CCIL lists.
                if (-1 == ProcessCCILCBLODelBCast(FIMMDACCILCBLOCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessCCILCBLODelBCast() Failed.", 1);
                    return (-1);
                }
            }
            //MCXSEFAEntityCollectionList
            if (MCXSEFAEntityCollectionList.Count > 0)
            {
                // The MCXSX lists run FA, IRD, DER, EQ, DEBT, that is products 1, 2, 4, 3, 5.
                if (-1 == ProcessMCXSEFADelBCastRequest(MCXSEFAEntityCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessMCXSEFADelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //MCXSEIRDCollectionList
            if (MCXSEIRDCollectionList.Count > 0)
            {
                if (-1 == ProcessMCXSEIRDDelBCastRequest(MCXSEIRDCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessMCXSEIRDDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //MCXSEDERCollectionList
            if (MCXSEDERCollectionList.Count > 0)
            {
                // Keys from segment 34 product 4 are sent before the product 3 list.
                if (-1 == ProcessMCXSEDERDelBCastRequest(MCXSEDERCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessMCXSEDERDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //MCXSEEQCollectionList
            if (MCXSEEQCollectionList.Count > 0)
            {
                // Keys from segment 34 product 3 are sent after the DER list.
                if (-1 == ProcessMCXSEEQDelBCastRequest(MCXSEEQCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessMCXSEEQDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //MCXSEDEBTCollectionList
            if (MCXSEDEBTCollectionList.Count > 0)
            {
                // Keys from segment 34 product 5 are the last MCXSX list.
                if (-1 == ProcessMCXSEDEBTDelBCastRequest(MCXSEDEBTCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessMCXSEDEBTDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //FIMMDACCILREPOList
            if (FIMMDACCILREPOList.Count > 0)
            {
                // The second CCIL group starts with segment 24 product 4.
                if (-1 == ProcessCCILREPODelBCast(FIMMDACCILREPOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessCCILREPODelBCast() Failed.", 1);
                    return (-1);
                }
            }
            //FIMMDACCILFOREXSpotList
            if (FIMMDACCILFOREXSpotList.Count > 0)
            {
                // Keys from segment 24 product 7 are sent before product 5 keys.
                if (-1 == ProcessCCILFOREXSpotDelBCast(FIMMDACCILFOREXSpotList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessCCILFOREXSpotDelBCast() Failed.", 1);
                    return (-1);
                }
            }
            //FIMMDACCILCALLList
            if (FIMMDACCILCALLList.Count > 0)
            {
                // Keys from segment 24 product 5 are the last CCIL keys sent before the money
                // market list.
                if (-1 == ProcessCCILCALLDelBCast(FIMMDACCILCALLList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessCCILCALLDelBCast() Failed.", 1);
                    return (-1);
                }
            }
            //MoneyMarketEntityCollectionList
            if (MoneyMarketEntityCollectionList.Count > 0)
            {
                // Keys from segment 30 are sent between the CCIL and Tullett lists.
                if (-1 == ProcessMoneyMarketDelBCastRequest(MoneyMarketEntityCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessMoneyMarketFADelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //TulletFOREXFWDList
            if (TulletFOREXFWDList.Count > 0)
            {
                // The five Tullett lists run in the same order as the product IDs, 1 to 5.
                if (-1 == ProcessTullettFOREXFwdDelBCastRequest(TulletFOREXFWDList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessTulletFOREXFwdDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //TulletFOREXSpotList
            if (TulletFOREXSpotList.Count > 0)
            {
                if (-1 == ProcessTullettFOREXSpotDelBCastRequest(TulletFOREXSpotList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessTullettFOREXSpotDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //TulletMMList
            if (TulletMMList.Count > 0)
            {
                if (-1 == ProcessTulletMMDelBCastRequest(TulletMMList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessTulletMMDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //TulletBondList
            if (TulletBondList.Count > 0)
            {
                if (-1 == ProcessTullettBondDelBCastRequest(TulletBondList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessTullettBondDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //TulletFXOPTIONList
            if (TulletFXOPTIONList.Count > 0)
            {
                // The last Tullett list, filled from segment 41 product 5.
                if (-1 == ProcessTulletFXOptionDelBCastRequest(TulletFXOPTIONList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessTulletFXOptionDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }



            //TPContributorFOREXFBILBenchmarkIndexList
            if (TPContributorFOREXFBILBenchmarkIndexList.Count > 0)
            {
                // The list filled from segment 26 product 2 goes to the FIMMDA handler.
                if (-1 == ProcessFIMMDABenchmarkIndexDelBCastRequest(TPContributorFOREXFBILBenchmarkIndexList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessFIMMDABenchmarkIndexDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //TPContributorFOREXFIMMDABenchmarkIndexList
            if (TPContributorFOREXFIMMDABenchmarkIndexList.Count > 0)
            {
                // The list filled from segment 67 product 1 goes to the FBIL handler, after the
                // FIMMDA one.
                if (-1 == ProcessFBILBenchmarkIndexDelBCastRequest(TPContributorFOREXFIMMDABenchmarkIndexList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessFBILBenchmarkIndexDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //FIMMDAGlobalIndicesCollectionList
            if (FIMMDAGlobalIndicesCollectionList.Count > 0)
            {
                // This list may hold segment 42 keys with any product ID, because that case never
                // tests the product.
                if (-1 == ProcessGlobalIndicesDelBCastRequest(FIMMDAGlobalIndicesCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessGlobalIndicesDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //"SGX FAO"
            if (SGXFAOList.Count > 0)
            {
                // Keys from segment 45 are sent before the general feed lists.
                if (-1 == ProcessSGXFAODelBCastRequest(SGXFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessSGXFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //General feed RBI ref rate
            if (GFSymbolCollectionList.Count > 0)
            {
                // The general feed lists run as products 4, 5, 8 of segment 47.
                if (-1 == ProcessGeneralFeedRBIRefRateDelBCastRequest(GFSymbolCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessGeneralFeedRBIRefRateDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //General feed money markets
            if (GMCommodityList.Count > 0)
            {
                // Keys from segment 47 product 5, the first of the three GMCommodity lists.
                if (-1 == ProcessGeneralFeedMoneyMarketsDelBCastRequest(GMCommodityList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessGeneralFeedMoneyMarketsDelBCastRequest() Failed.", 1);
                    return (-1);

                }
            }
            //General feed commodity
            if (GFCommodityList.Count > 0)
            {
                // Keys from segment 47 product 8, the last general feed list.
                if (-1 == ProcessGeneralFeedCmdtyDelBCastRequest(GFCommodityList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessGeneralFeedCmdtyDelBCastRequest() Failed.", 1);
                    return (-1);

                }
            }
            // ICE FAO
            if (ICEFAOList.Count > 0)
            {
                // The ICE lists run as products 1, 2, 3, 4 of segment 46.
                if (-1 == ProcessICEFAODelBCastRequest(ICEFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessICEFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            // ICE commodity
            if (GMCommodityList1.Count > 0)
            {
                // Keys from segment 46 product 2, held in the second GMCommodity list.
                if (-1 == ProcessICECommodityDelBCastRequest(GMCommodityList1, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessICECommodityDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            // ICEEUROPEFAO
            if (ICEEUROPEFAOList.Count > 0)
            {
                // Keys from segment 46 product 3.
                if (-1 == ProcessICEEUROPEFAODelBCastRequest(ICEEUROPEFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessICEEUROPEFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            // ICE Europe commodity
            if (ICEEUROPEGMCommodityList.Count > 0)
            {
                // Keys from segment 46 product 4, the last ICE list.
                if (-1 == ProcessICEEUROPECommodityDelBCastRequest(ICEEUROPEGMCommodityList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessICEEUROPECommodityDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }


            // Keys from segment 15 are sent between the ICE and CBOT lists.
            if (NMCEFAOList.Count > 0)
            {
                if (-1 == ProcessNMCEFAODelBCastRequest(NMCEFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessNMCEFAODelBCastRequest() Failed.", 1);

                    return (-1);
                }
            }
            //CBOTFXIDX

            if (CBOTFXIDXList.Count > 0)
            {
                // Keys from segment 48 product 1 are sent before the CBOT commodity list.
                if (-1 == ProcessCBOTFXIDXDelBCastRequest(CBOTFXIDXList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessCBOTFXIDXDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //CBOT commodity
            if (GMCommodityList2.Count > 0)
            {
                // Keys from segment 48 product 2, held in the third GMCommodity list.
                if (-1 == ProcessCBOTCommodityDelBCastRequest(GMCommodityList2, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessCBOTCommodityDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //CMECURFAO
            if (CMECURFAOList.Count > 0)
            {
                // Keys from segment 49 product 1 are sent before the IRD list.
                if (-1 == ProcessCMECURFAODelBCastRequest(CMECURFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessCMECURFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //CMECURIRD
            if (CMECURIRDList.Count > 0)
            {
                // Keys from segment 49 product 2.
                if (-1 == ProcessCMECURIRDDelBcastRequest(CMECURIRDList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessCMECURIRDDelBcastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //BURSAMALAYSIA CF
            if (BURSAMALAYSIACOMMODITYFAOCollectionList.Count > 0)
            {
                // The Bursa lists run as products 1 to 4 of segment 50.
                if (-1 == ProcessBURSAMALAYSIACOMMODITYFAODelBcastRequest(BURSAMALAYSIACOMMODITYFAOCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessBURSAMALAYSIACOMMODITYFAODelBcastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //BURSAMALAYSIA CS
            if (BURSAMALAYSIACOMMODITYSPREADCollectionList.Count > 0)
            {
                // Keys from segment 50 product 2.
                if (-1 == ProcessBURSAMALAYSIACOMMODITYSPREADCntrlDelBCastRequest(BURSAMALAYSIACOMMODITYSPREADCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessBURSAMALAYSIACOMMODITYSPREADCntrlDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }

            //BURSAMALAYSIA FF
            if (BURSAMALAYSIAFINANCIALFAOCollectionList.Count > 0)
            {
                // Keys from segment 50 product 3.
                if (-1 == ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCastDelRequest(BURSAMALAYSIAFINANCIALFAOCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCastDelRequest() Failed.", 1);
                    return (-1);
                }
            }

            //BURSAMALAYSIA FS
            if (BURSAMALAYSIAFINANCIALSPREADCollectionList.Count > 0)
            {
                // Keys from segment 50 product 4, the last Bursa list.
                if (-1 == ProcessBURSAMALAYSIAFINANCIALSPREADDelBCastRequest(BURSAMALAYSIAFINANCIALSPREADCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessBURSAMALAYSIAFINANCIALSPREADDelBCastRequest() Failed.", 1);
                    return (-1);
                }

            }

            // Keys from segment 52 are sent before the DGCX lists.
            if (SMXFAOEntityRepositoryList.Count > 0)
            {
                if (-1 == ProcessSMXFAODelBCastRequest(SMXFAOEntityRepositoryList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessSMXFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //DGCX FAO
            if (DGCXFAOList.Count > 0)
            {
                // Keys from segment 10 product 1 are sent before the product 2 list.
                if (-1 == ProcessDGCXFAODelBCastRequest(DGCXFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessDGCXFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //DGCX FNO

            if (DGCXFNOList.Count > 0)
            {
                // Keys from segment 10 product 2.
                if (-1 == ProcessDGCXFNODelBCastRequest(DGCXFNOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessDGCXFNODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //INSURANCE
            if (InsuranceEntityCollectionList.Count > 0)
            {
                // Keys from segment 43 are sent between the DGCX and LIFFE lists.
                if (-1 == ProcessInsuranceDelBCastRequest(InsuranceEntityCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessInsuranceDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //LIFFE
            if (LIFFEFAOList.Count > 0)
            {
                // Keys from segment 54 are sent before the mutual fund list.
                if (-1 == ProcessLIFFEFAODelBCastRequest(LIFFEFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessLIFFEFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //MFDELCollectionList
            if (MFDELCollectionList.Count > 0)
            {
                // Keys from segment 28 are sent here.
                if (-1 == ProcessMFDelBCastRequest(MFDELCollectionList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessInsuranceDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //GBOTFAOList
            if (GBOTFAOList.Count > 0)
            {
                // Keys from segment 55 are sent before the BFX list.
                if (-1 == ProcessGBOTFAODelBCastRequest(GBOTFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessGBOTFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //BFXFAOList
            if (BFXFAOList.Count > 0)
            {
                // Keys from segment 56 are sent right before the CROMS list.
                if (-1 == ProcessBFXFAODelBCastRequest(BFXFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessBFXFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //CROMSDELList
            if (CROMSDELList.Count > 0)
            {
                // Segment 24 product 8 keys are sent here, long after the rest of segment 24, so a
                // failure anywhere in between leaves them unsent.
                if (-1 == ProcessCCILCROMSDelBcast(CROMSDELList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", "ProcessCCILCROMSDelBcast() Failed.", 1);
                    return (-1);
                }
            }
            //BCXFAOList
            if (BCXFAOList.Count > 0)
            {
                // Keys from segment 36 are sent before the ECOIND lists.
                if (-1 == ProcessBCXFAODelBCastRequest(BCXFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessBCXFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //"ECOINDWORLDDELList"
            if (ECOINDWORLDDELList.Count > 0)
            {
                // The world list, product 2, is sent before the Indian list.
                if (-1 == ProcessECOINDWorldDelBCastRequest(ECOINDWORLDDELList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessECOINDWorldDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //"ECOINDINDIANDELList"
            if (ECOINDINDIANDELList.Count > 0)
            {
                // The Indian list holds product 1 keys and rewritten product 3 keys, in the order
                // they appeared in the input.
                if (-1 == ProcessECOINDIndianDelBCastRequest(ECOINDINDIANDELList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessECOINDIndianDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //"DCEEQList"
            if (DCEEQList.Count > 0)
            {
                // DCEEQList, filled from segment 57, is passed to the DCE FAO handler.
                if (-1 == ProcessDCEFAODelBCastRequest(DCEEQList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessDCEFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //BSE_ EQ INDICES
            if (BSEINETDELList.Count > 0)
            {
                // Keys from segment 64 are sent after the DCE list.
                if (-1 == ProcessBSEINXDelBCastRequest(BSEINETDELList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessBSEINXDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //Spread Symbol
            if (SpreadSymboldellist.Count > 0)
            {
                // Keys from code 10000 are sent before the code 10001 custom index list.
                if (-1 == ProcessSpreadSymbolDelBCastRequest(SpreadSymboldellist, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessBCXFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //CUSTINDDELList
            if (CUSTINDDELList.Count > 0)
            {
                // Keys from code 10001 are sent before the CSE EQ list.
                if (-1 == ProcessCustomIndexDelBCastRequest(CUSTINDDELList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessCustomIndexDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //CSEEQDELList
            if (CSEEQDELList.Count > 0)
            {
                // Keys from segment 59 are sent before the ACE FAO list.
                if (-1 == ProcessCSEEQDelBCastRequest(CSEEQDELList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessCSEEQDelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            //ACEFAO
            if (ACEFAOList.Count > 0)
            {
                // Keys from segment 60 are sent right before the final list.
                if (-1 == ProcessACEFAODelBCastRequest(ACEFAOList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessACEFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            // The segment 40 list is the last one sent.
            if (NSELSPOTList.Count > 0)
            {
                if (-1 == ProcessNSELSPOTDelBCastRequest(NSELSPOTList, f_nControlBCastType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendBcastDeleteRequestToServer()", " ProcessACEFAODelBCastRequest() Failed.", 1);
                    return (-1);
                }
            }
            // Reached only when every non-empty list was handled without a -1 result. It is also
            // the result when every key was skipped and no handler ran.
            return (0);
        }

    }


}
