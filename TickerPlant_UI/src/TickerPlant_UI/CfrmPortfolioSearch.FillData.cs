/************************************************************************************
Module Name	   : User Interface Header File
File Name	   : CfrmPortfolio.cs
Description    : This file is used as Header file for Portfolio functionality.
***********************************************************************************/

using System.ComponentModel;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : System.Windows.Forms.Form,IGeneralUIWindow
    {
        /// <summary>
        /// Hands one batch of portfolio records, f_objPortfolioInfo, to a display routine chosen by
        /// the pair (f_nSegmentId, f_nInstrumentType). The target list view comes from ViewType:
        /// exactly "Search" selects m_ListViewPortfolio, and any other value, null included,
        /// selects m_ListViewCreatePortfolio. For alert profiles in "Create" view, an active-item
        /// check runs afterwards. The short result is always 0, whether or not a case matched and
        /// whether or not that check failed, so a caller cannot use it to detect an unsupported
        /// segment or instrument type.
        /// </summary>
        private short FillData(int f_nSegmentId, int f_nInstrumentType, CLINKLIST f_objPortfolioInfo)
        {
            // Only the search view is emptied here, and it is emptied before the segment is
            // examined. So in "Search" view an unknown segment still leaves m_ListViewPortfolio
            // empty. This method never clears m_ListViewCreatePortfolio, so in any other view each
            // call passes records to a list that keeps whatever it already held. String == in C#
            // is ordinal and case-sensitive, so "search" or "Search " count as not-Search.
            if(ViewType == "Search")
                m_ListViewPortfolio.Items.Clear();

            #region Switch Segment
            // The outer switch matches the segment id and each inner switch matches the instrument
            // type. Segment labels are cast to int. Instrument labels are cast to short and
            // widened back to int when compared with f_nInstrumentType. A pair that matches no
            // label drops out of both switches silently: no display routine runs and control goes
            // straight to the alerts check. Each case carries its own Search/other test, so a new
            // case must repeat that test to reach the list view that matches ViewType.
            switch (f_nSegmentId)
            {
                #region BSEEQ
                // BSEEQ accepts only the EQ code from eBSEEQInstrumentCode. Any other instrument
                // type under this segment reaches no display routine, and in "Search" view the
                // list stays as cleared above.
                case (int)CGlobalVariables.eSegment.BSEEQ:
                    // None of the inner switches has a default branch, so an unlisted instrument
                    // type is ignored rather than reported. The break after each inner switch ends
                    // the segment case, and C# requires it because a case section may not fall
                    // through into the next label.
                    switch (f_nInstrumentType)
                    {
                        #region EQ
                        // Example: ViewType "Search" hands the records and the freshly cleared
                        // m_ListViewPortfolio to DisplayBSEEQScripInfo. ViewType "Create" hands
                        // the same records to the same routine with m_ListViewCreatePortfolio,
                        // which was not cleared.
                        case (short)eBSEEQInstrumentCode.EQ:
                            if(ViewType == "Search")
                                DisplayBSEEQScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayBSEEQScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion EQ
                    }
                    // Ends the BSEEQ segment case whether or not the inner switch matched, so
                    // control always proceeds to the alerts check after the outer switch.
                    break;
                #endregion BSEEQ

                #region MCXFAO
                // MCXFAO splits into two instrument types from eMCXInstrumentType, FUT_OPT and
                // SPOT, each with its own display routine. The two members must keep different
                // numeric values, because duplicate case labels in one switch do not compile.
                case (int)CGlobalVariables.eSegment.MCXFAO:
                    switch (f_nInstrumentType)
                    {
                        #region FUT_OPT
                        // FUT_OPT records go to DisplayMCXFAOScripInfo. The spot branch below uses
                        // a separate routine, so the two types are never shown through the same
                        // routine.
                        case (short)eMCXInstrumentType.FUT_OPT:
                            if(ViewType == "Search")
                                DisplayMCXFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayMCXFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FUT_OPT

                        #region SPOT
                        // Trace with MCXFAO segment, SPOT type and ViewType "Search": the search
                        // list is cleared at the top, and this branch passes the records and
                        // m_ListViewPortfolio to DisplayMCXSpotScripInfo. The alerts check is
                        // skipped because ViewType is not "Create", and 0 is returned.
                        case (short)eMCXInstrumentType.SPOT:
                            if(ViewType == "Search")
                                DisplayMCXSpotScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayMCXSpotScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion SPOT
                    }
                    break;
                #endregion MCXFAO

                #region ICEXFAO
                // ICEXFAO has the same FUT_OPT/SPOT split as MCXFAO but takes its labels from
                // eICEXInstrumentType. Equal numeric values across the two enums cause no clash,
                // because each set sits in its own inner switch.
                case (int)CGlobalVariables.eSegment.ICEXFAO:
                    switch (f_nInstrumentType)
                    {
                        #region FUT_OPT
                        // FUT_OPT under ICEXFAO goes to DisplayICEXFAOScripInfo. The label is the
                        // eICEXInstrumentType member, so a value taken from the MCX enum matches
                        // only if the two happen to share a number.
                        case (short)eICEXInstrumentType.FUT_OPT:
                            if(ViewType == "Search")
                                DisplayICEXFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayICEXFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FUT_OPT

                        #region SPOT
                        // ICEX spot records go to their own routine, DisplayICEXSpotScripInfo, not
                        // to the MCX spot routine, even where the instrument codes coincide
                        // numerically.
                        case (short)eICEXInstrumentType.SPOT:
                            if(ViewType == "Search")
                                DisplayICEXSpotScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayICEXSpotScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion SPOT
                    }
                    break;
                #endregion ICEXFAO

                #region NCDEXFAO
                // NCDEXFAO also has two branches, FUT_OPT and SPOT, here taken from eNCDEXType.
                // Other instrument values under this segment display nothing.
                case (int)CGlobalVariables.eSegment.NCDEXFAO:
                    switch (f_nInstrumentType)
                    {
                        #region FUT_OPT
                        case (short)eNCDEXType.FUT_OPT:
                            if(ViewType == "Search")
                                DisplayNCDEXFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayNCDEXFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FUT_OPT

                        #region SPOT
                        // The NCDEX spot type is routed to DisplayNCDEXSpotScripInfo with the view
                        // picked by the same Search/other rule as every other branch.
                        case (short)eNCDEXType.SPOT:
                            if(ViewType == "Search")
                                DisplayNCDEXSpotScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayNCDEXSpotScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion SPOT
                    }
                    break;
                #endregion NCDEXFAO

                #region COMEXFAO
                // COMEXFAO handles a single instrument type, FUT_OPT from eCOMEXScripsType, so any
                // other value passed with this segment id is dropped without notice.
                case (int)CGlobalVariables.eSegment.COMEXFAO:
                    switch (f_nInstrumentType)
                    {
                        #region FUT_OPT
                        case (short)eCOMEXScripsType.FUT_OPT:
                            if(ViewType == "Search")
                                DisplayCOMEXFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayCOMEXFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FUT_OPT
                    }
                    break;
                #endregion COMEXFAO

                #region NYMEXFAO
                // NYMEXFAO likewise handles only FUT_OPT, here from eNYMEXInstrumentType. Its
                // records go to DisplayNYMEXFAOScripInfo.
                case (int)CGlobalVariables.eSegment.NYMEXFAO:
                    switch (f_nInstrumentType)
                    {
                        #region FUT_OPT
                        case (short)eNYMEXInstrumentType.FUT_OPT:
                            if(ViewType == "Search")
                                DisplayNYMEXFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayNYMEXFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FUT_OPT
                    }
                    break;
                #endregion NYMEXFAO

                #region NSEEQ
                // NSEEQ holds six branches whose labels come from two enums. EQ comes from
                // eNSEEQInstrumentCode, while FUT, SPD, WDM, CORPBOND and DEBT come from
                // eNSEFAOInstrumentCode. Because they share one switch, all six short values must
                // differ, or the switch would not compile. Every one of those codes is reached
                // only when the caller passes the NSEEQ segment id.
                case (int)CGlobalVariables.eSegment.NSEEQ:
                    switch (f_nInstrumentType)
                    {
                        #region EQ
                        // EQ is the only NSEEQ branch labelled from eNSEEQInstrumentCode. Its
                        // records go to DisplayNSEEQScripInfo.
                        case (short)eNSEEQInstrumentCode.EQ:
                            if(ViewType == "Search")
                                DisplayNSEEQScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayNSEEQScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion EQ

                        #region FUT
                        // FUT is labelled from eNSEFAOInstrumentCode yet sits under the NSEEQ
                        // segment. A call with segment NSEEQ and this code therefore reaches
                        // DisplayNSEFAOScripInfo.
                        case (short)eNSEFAOInstrumentCode.FUT:
                            if(ViewType == "Search")
                                DisplayNSEFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayNSEFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FUT

                        #region SPD
                        // Spread contracts (SPD) use their own routine,
                        // DisplayNSEFAOSpreadScripInfo, separate from the FUT routine above,
                        // although both codes come from the same enum.
                        case (short)eNSEFAOInstrumentCode.SPD:
                            if(ViewType == "Search")
                                DisplayNSEFAOSpreadScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayNSEFAOSpreadScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion SPD

                        #region WDM
                        // WDM records go to DisplayNSEWDMScripInfo and are routed to whichever
                        // list view ViewType selects.
                        case (short)eNSEFAOInstrumentCode.WDM:
                            if(ViewType == "Search")
                                DisplayNSEWDMScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayNSEWDMScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion WDM

                        #region CORPBOND
                        // CORPBOND and DEBT are two separate codes with separate routines.
                        // Changing one of these branches does not affect the other.
                        case (short)eNSEFAOInstrumentCode.CORPBOND:
                            if(ViewType == "Search")
                                DisplayNSECORPBONDScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayNSECORPBONDScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion CORPBOND

                        #region DEBT
                        // DEBT is the last NSEEQ branch. Any NSEEQ instrument value other than the
                        // six listed reaches no routine.
                        case (short)eNSEFAOInstrumentCode.DEBT:
                            if(ViewType == "Search")
                                DisplayNSEDEBTScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayNSEDEBTScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion DEBT
                    }
                    break;
                #endregion NSEEQ

                #region PRECIOUSMETAL
                // PRECIOUSMETAL accepts only the SP member of ePRECIOUSMETALInstrumentType and
                // passes matching records to DisplayPRECIOUSMETALScripInfo.
                case (int)CGlobalVariables.eSegment.PRECIOUSMETAL:
                    switch (f_nInstrumentType)
                    {
                        #region Spot
                        case (short)ePRECIOUSMETALInstrumentType.SP:
                            if(ViewType == "Search")
                                DisplayPRECIOUSMETALScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayPRECIOUSMETALScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion Spot
                    }
                    break;
                #endregion PRECIOUSMETAL

                #region INTL_FOREX
                // INTERNATIONALFOREX has six branches from eINTL_FOREXInstrumentType. Forward and
                // Spot use INTL_FOREX routines, while CROSSCURRENCY, MIOIS, MIFOR and TDR use
                // TPContributors routines.
                case (int)CGlobalVariables.eSegment.INTERNATIONALFOREX:
                    switch (f_nInstrumentType)
                    {
                        #region Forward
                        // The enum member is spelled FOWARD and is used as it stands. Its records
                        // go to DisplayINTL_FOREXFwdScripInfo.
                        case (short)eINTL_FOREXInstrumentType.FOWARD:
                            if(ViewType == "Search")
                                DisplayINTL_FOREXFwdScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayINTL_FOREXFwdScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion Forward

                        #region Spot
                        // Spot under this segment goes to DisplayINTL_FOREXSpotScripInfo, the same
                        // routine the INTERNATIONALFOREX_TP block below uses for its spot type.
                        case (short)eINTL_FOREXInstrumentType.SPOT:
                        if(ViewType == "Search")
                                DisplayINTL_FOREXSpotScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayINTL_FOREXSpotScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion Spot

                        #region CrossCurrency
                        // From this branch on, the segment's remaining four types use the
                        // TPContributors family of display routines, starting with the
                        // cross-currency routine.
                        case (short)eINTL_FOREXInstrumentType.CROSSCURRENCY:
                            if(ViewType == "Search")
                                DisplayTPContributorsCrossCurrencyScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayTPContributorsCrossCurrencyScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion CrossCurrency

                        #region MIOIS
                        // MIOIS and MIFOR are distinct codes with distinct routines,
                        // DisplayTPContributorsFOREXMIOISScripInfo and
                        // DisplayTPContributorsFOREXMIFORScripInfo.
                        case (short)eINTL_FOREXInstrumentType.MIOIS:
                            if(ViewType == "Search")
                                DisplayTPContributorsFOREXMIOISScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayTPContributorsFOREXMIOISScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion MIOIS

                        #region MIFOR
                        case (short)eINTL_FOREXInstrumentType.MIFOR:
                            if(ViewType == "Search")
                                DisplayTPContributorsFOREXMIFORScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayTPContributorsFOREXMIFORScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion MIFOR

                        #region TDR
                        // TDR is the last INTERNATIONALFOREX branch. It goes to
                        // DisplayTPContributorsFOREXTDRScripInfo.
                        case (short)eINTL_FOREXInstrumentType.TDR:
                            if(ViewType == "Search")
                                DisplayTPContributorsFOREXTDRScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayTPContributorsFOREXTDRScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion TDR
                    }
                    break;
                #endregion INTL_FOREX

                #region LME
                // LME splits into metal, plastic and steel, taken from eLMEInstrumentType, with
                // one routine for each. Any other LME instrument value displays nothing.
                case (int)CGlobalVariables.eSegment.LME:
                    switch (f_nInstrumentType)
                    {
                        #region Metal
                        // LME_METAL records go to DisplayLMEMetalScripInfo. The plastic and steel
                        // branches below follow the same pattern with their own routines.
                        case (short)eLMEInstrumentType.LME_METAL:
                            if (ViewType == "Search")
                                DisplayLMEMetalScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayLMEMetalScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion Metal

                        #region Plastic
                        case (short)eLMEInstrumentType.LME_PLASTIC:
                            if (ViewType == "Search")
                                DisplayLMEPlasticScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayLMEPlasticScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion Plastic

                        #region Steel
                        case (short)eLMEInstrumentType.LME_STEEL:
                            if (ViewType == "Search")
                                DisplayLMESteelScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayLMESteelScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion Steel
                    }
                    break;
                #endregion LME

                #region INTL_FOREX_TP
                // INTERNATIONALFOREX_TP repeats the INTERNATIONALFOREX block label for label, with
                // the same enum and the same six display routines. Both segment ids therefore
                // produce identical calls for the same records and view, and an edit to one block
                // has to be mirrored in the other to keep them matching.
                case (int)CGlobalVariables.eSegment.INTERNATIONALFOREX_TP:
                    switch (f_nInstrumentType)
                    {
                        #region Forward
                        // Same FOWARD label and forward routine as the INTERNATIONALFOREX block.
                        // Only the segment id that led here differs.
                        case (short)eINTL_FOREXInstrumentType.FOWARD:
                            if(ViewType == "Search")
                                DisplayINTL_FOREXFwdScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayINTL_FOREXFwdScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion Forward

                        #region Spot
                        case (short)eINTL_FOREXInstrumentType.SPOT:
                            if(ViewType == "Search")
                                DisplayINTL_FOREXSpotScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayINTL_FOREXSpotScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion Spot

                        #region CrossCurrency
                        // From here the TP segment uses the TPContributors routines exactly as the
                        // INTERNATIONALFOREX block does, beginning with cross-currency.
                        case (short)eINTL_FOREXInstrumentType.CROSSCURRENCY:
                            if (ViewType == "Search")
                                DisplayTPContributorsCrossCurrencyScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayTPContributorsCrossCurrencyScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion CrossCurrency

                        #region MIOIS
                        case (short)eINTL_FOREXInstrumentType.MIOIS:
                            if (ViewType == "Search")
                                DisplayTPContributorsFOREXMIOISScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayTPContributorsFOREXMIOISScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion MIOIS

                        #region MIFOR
                        case (short)eINTL_FOREXInstrumentType.MIFOR:
                            if (ViewType == "Search")
                                DisplayTPContributorsFOREXMIFORScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayTPContributorsFOREXMIFORScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion MIFOR

                        #region TDR
                        case (short)eINTL_FOREXInstrumentType.TDR:
                            if (ViewType == "Search")
                                DisplayTPContributorsFOREXTDRScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayTPContributorsFOREXTDRScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion TDR
                    }
                    break;
                #endregion INTL_FOREX_TP
                #region MCXSX
                // MCXSX has five branches from eMCXSXType: SPOT, IRD, EQ, DER and DEBT. Each maps
                // to its own DisplayMCXSE routine, and the routine names use MCXSE while the
                // segment label uses MCXSX.
                case (int)CGlobalVariables.eSegment.MCXSX:
                    switch (f_nInstrumentType)
                    {
                        #region SPOT
                        // SPOT under MCXSX goes to DisplayMCXSEScripInfo. This is the one MCXSX
                        // routine without a type suffix in its name.
                        case (short)eMCXSXType.SPOT:
                            if (ViewType == "Search")
                                DisplayMCXSEScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayMCXSEScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion SPOT

                        #region IRD
                        // IRD records go to DisplayMCXSEIRDScripInfo. The NCXFAO and CME blocks
                        // have IRD branches of their own with different routines.
                        case (short)eMCXSXType.IRD:
                            if (ViewType == "Search")
                                DisplayMCXSEIRDScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayMCXSEIRDScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion IRD

                        #region EQ
                        case (short)eMCXSXType.EQ:
                            if (ViewType == "Search")
                                DisplayMCXSEEQScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayMCXSEEQScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion EQ
                        #region DER
                        // DER and DEBT have their own routines. The eMCXSXType.DEBT label is
                        // unrelated to eNSEFAOInstrumentCode.DEBT above, because the two belong to
                        // different enums in different inner switches.
                        case (short)eMCXSXType.DER:
                            if (ViewType == "Search")
                                DisplayMCXSEDERScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayMCXSEDERScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion DER
                        #region DEBT
                        case (short)eMCXSXType.DEBT:
                            if (ViewType == "Search")
                                DisplayMCXSEDEBTScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayMCXSEDEBTScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion DEBT
                    }
                    break;
                #endregion MCXSX

                #region NCXFAO

                // NCXFAO handles FUT_OPT and IRD from eNCXType. Each goes to its own NCX display
                // routine.
                case (int)CGlobalVariables.eSegment.NCXFAO:
                    switch (f_nInstrumentType)
                    {
                        #region FUT_OPT
                        case (short)eNCXType.FUT_OPT:
                            if (ViewType == "Search")
                                DisplayNCXFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayNCXFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FUT_OPT

                        #region IRD
                        // IRD under NCXFAO goes to DisplayNCXIRDScripInfo. It is the last branch,
                        // so any other NCX value is ignored.
                        case (short)eNCXType.IRD:
                            if (ViewType == "Search")
                                DisplayNCXIRDScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayNCXIRDScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion IRD
                    
                    }
                    break;
                #endregion NCXFAO

                #region CCIL
                // CCIL has seven branches from eCCILInstrumentCode: RBI_ND, RBI_MM, CBLO, REPO,
                // FOREX_SPOT, CALL and CROMS. All seven short values must differ for the switch to
                // compile.
                case (int)CGlobalVariables.eSegment.CCIL:
                    switch (f_nInstrumentType)
                    {
                        #region RBI_ND
                        // RBI_ND records go to DisplayCCILRBINDSOMScripInfo.
                        case (short)eCCILInstrumentCode.RBI_ND:
                            if(ViewType == "Search")
                                DisplayCCILRBINDSOMScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayCCILRBINDSOMScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion RBI_ND

                        #region RBI_MM
                        // RBI_MM goes to the CALLMONEY routine. CALL, further down, is a different
                        // enum member with its own routine, DisplayCCILCALLScripInfo, so the two
                        // branches are handled independently.
                        case (short)eCCILInstrumentCode.RBI_MM:
                            if(ViewType == "Search")
                                DisplayCCILRBINDSCALLMONEYScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayCCILRBINDSCALLMONEYScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion RBI_MM

                        #region CBLO
                        case (short)eCCILInstrumentCode.CBLO:
                            if(ViewType == "Search")
                                DisplayCCILCBLOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayCCILCBLOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion CBLO

                        #region REPO
                        case (short)eCCILInstrumentCode.REPO:
                            if(ViewType == "Search")
                                DisplayCCILREPOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayCCILREPOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion REPO

                        #region FOREX_SPOT
                        // FOREX_SPOT under CCIL uses a CCIL-specific spot routine, not the
                        // INTL_FOREX or Tullett spot routines.
                        case (short)eCCILInstrumentCode.FOREX_SPOT:
                            if(ViewType == "Search")
                                DisplayCCILFOREXSpotScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayCCILFOREXSpotScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FOREX_SPOT
                        #region CALL
                        case (short)eCCILInstrumentCode.CALL:
                            if (ViewType == "Search")
                                DisplayCCILCALLScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayCCILCALLScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion CALL
                        #region CROMS
                        // CROMS is the last CCIL branch. It goes to DisplayCCILCROMSScripInfo.
                        case (short)eCCILInstrumentCode.CROMS:
                            if (ViewType == "Search")
                                DisplayCCILCROMSScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayCCILCROMSScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion CROMS
                    }
                    break;
                #endregion CCIL

                #region MONEY_MARKET
                // MONEYMARKET accepts only INDIANRUPEE from eMoneyMarketInstrumentCode and passes
                // matching records to DisplayMoneyMarketScripInfo.
                case (int)CGlobalVariables.eSegment.MONEYMARKET:
                    switch (f_nInstrumentType)
                    {
                        #region INDIAN_RUPEE
                        case (short)eMoneyMarketInstrumentCode.INDIANRUPEE:
                            if(ViewType == "Search")
                                DisplayMoneyMarketScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayMoneyMarketScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion INDIAN_RUPEE
                    }
                    break;
                #endregion MONEY_MARKET

                #region TULLETT

                // TULLETTPREBON has five branches from eTulletInstruementType: FOREXFORWARD,
                // TFOREXSPOT, CORPORATEDBT, TMONEYMARKET and FXOPTION. The enum and routine names
                // are spelled inconsistently (Tullet/Tullett) and are used as they stand.
                case (int)CGlobalVariables.eSegment.TULLETTPREBON:
                    switch (f_nInstrumentType)
                    {
                        #region FOREX_FORWARD
                        case (short)eTulletInstruementType.FOREXFORWARD:
                            if (ViewType == "Search")
                                DisplayTulletFOREXFwdScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayTulletFOREXFwdScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FOREX_FORWARD

                        #region FOREX_SPOT
                        case (short)eTulletInstruementType.TFOREXSPOT:
                            if (ViewType == "Search")
                                DisplayTullettForexSpotScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayTullettForexSpotScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FOREX_SPOT

                        #region CORPORATE_DEBT
                        // CORPORATEDBT records go to DisplayTulletBONDScripInfo. The routine name
                        // does not repeat the label name, so search by routine when tracing this
                        // type.
                        case (short)eTulletInstruementType.CORPORATEDBT:
                            if (ViewType == "Search")
                                DisplayTulletBONDScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayTulletBONDScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion CORPORATE_DEBT

                        #region MONEY_MARKET
                        // TMONEYMARKET goes to DisplayTullettMMScripInfo. This is separate from
                        // both the MONEYMARKET segment and the general-feed money-market branch.
                        case (short)eTulletInstruementType.TMONEYMARKET:
                            if (ViewType == "Search")
                                DisplayTullettMMScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayTullettMMScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion MONEY_MARKET
                        #region FXOPTION
                        case (short)eTulletInstruementType.FXOPTION:
                            if (ViewType == "Search")
                                DisplayTullettFXOptionScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayTullettFXOptionScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FXOPTION
                    }
                    break;
                #endregion TULLETT

                #region FIMMDA
                // FIMMDA has two labels from eFIMMDAInstrumentCode. Any value other than those two
                // falls out of the inner switch unhandled.
                case (int)CGlobalVariables.eSegment.FIMMDA:
                    switch (f_nInstrumentType)
                    {
                        #region FIMMDA_NSE_MIBOR
                        case (short)eFIMMDAInstrumentCode.FIMMDA_NSE_MIBOR:
                            break;
                        #endregion FIMMDA_NSE_MIBOR

                        #region FIMMDA_MIBOR
                        // FIMMDA_MIBOR records go to DisplayFIMMDABenchmarkIndexScripInfo with the
                        // list view picked by ViewType.
                        case (short)eFIMMDAInstrumentCode.FIMMDA_MIBOR:
                            if (ViewType == "Search")
                                DisplayFIMMDABenchmarkIndexScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayFIMMDABenchmarkIndexScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FIMMDA_MIBOR

                    }
                    break;
                #endregion FIMMDA

                #region FBIL
                // FBIL accepts only FBILRATE from eFBILInstrumentCode and passes matching records
                // to DisplayFBILBenchmarkIndexScripInfo.
                case (int)CGlobalVariables.eSegment.FBIL:
                    switch (f_nInstrumentType)
                    {
                        #region FBIL
                        case (short)eFBILInstrumentCode.FBILRATE:
                            if(ViewType == "Search")
                                DisplayFBILBenchmarkIndexScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayFBILBenchmarkIndexScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FBIL
                    }
                    break;
                #endregion FBIL

                #region GlobalIndices
                // GLOBALINDICES is the one segment with no inner switch, so f_nInstrumentType is
                // ignored. Example: any instrument value, whether 0, 99 or negative, still reaches
                // DisplayGlobalIndicesScripInfo.
                case (int)CGlobalVariables.eSegment.GLOBALINDICES:
                    if (ViewType == "Search")
                        DisplayGlobalIndicesScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                    else
                        DisplayGlobalIndicesScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                    break;
                #endregion GlobalIndices

                #region GeneralFeed
                // GENERALFEED has three branches from eGeneralFeedInstrumentType: MONEYMARKET,
                // RBIREFRATE and COMMODITY. Each goes to its own GeneralFeed routine.
                case (int)CGlobalVariables.eSegment.GENERALFEED:
                    switch (f_nInstrumentType)
                    {
                        #region MONEYMARKET
                        case (short)eGeneralFeedInstrumentType.MONEYMARKET:
                            if (ViewType == "Search")
                                DisplayGeneralFeedMoneyMarketsScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayGeneralFeedMoneyMarketsScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion MONEYMARKET

                        #region RBIREFRATE
                        // RBIREFRATE records go to DisplayGeneralFeedRBIRefRateScripInfo.
                        case (short)eGeneralFeedInstrumentType.RBIREFRATE:
                            if (ViewType == "Search")
                                DisplayGeneralFeedRBIRefRateScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayGeneralFeedRBIRefRateScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion RBIREFRATE

                        #region COMMODITY
                        case (short)eGeneralFeedInstrumentType.COMMODITY:
                            if (ViewType == "Search")
                                DisplayGeneralFeedCommodityScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayGeneralFeedCommodityScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion COMMODITY
                    }
                    break;
                #endregion GeneralFeed

                #region SGX
                // SGX has a single branch, the FAO member of eSGXInstrumentType, even though the
                // region marker calls it FUT_OPT.
                case (int)CGlobalVariables.eSegment.SGX:
                    switch (f_nInstrumentType)
                    {
                        #region FUT_OPT
                        case (short)eSGXInstrumentType.FAO:
                            if(ViewType == "Search")
                                DisplaySGXFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplaySGXFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FUT_OPT
                    }
                    break;
                #endregion SGX

                #region DGCX
                // DGCX keeps FAO and FNO as two separate members of eDGCXInstrumentType, each with
                // its own routine. Both must hold different values.
                case (int)CGlobalVariables.eSegment.DGCX:
                    switch (f_nInstrumentType)
                    {
                        #region FAO
                        case (short)eDGCXInstrumentType.FAO:
                            if(ViewType == "Search")
                                DisplayDGCXFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayDGCXFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FAO

                        #region FNO
                        // FNO records go to DisplayDGCXFNOScripInfo, separately from the FAO
                        // branch above.
                        case (short)eDGCXInstrumentType.FNO:
                            if (ViewType == "Search")
                                DisplayDGCXFNOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayDGCXFNOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FNO
                    }
                    break;
                #endregion DGCX

                #region ICE
                // ICE has four branches from eICEInstrumentType: ICEFAO, ICECOMMODITY,
                // ICEEUROPEFAO and ICEEUROPECOMMODITY. The two Europe branches have no region
                // markers but route exactly like the others.
                case (int)CGlobalVariables.eSegment.ICE:
                    switch (f_nInstrumentType)
                    {
                        #region ICEFAO
                        case (short)eICEInstrumentType.ICEFAO:
                            if(ViewType == "Search")
                                DisplayICEFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayICEFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion ICEFAO

                        #region ICECOMMODITY
                        case (short)eICEInstrumentType.ICECOMMODITY:
                            if(ViewType == "Search")
                                DisplayICECommodityScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayICECommodityScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion ICECOMMODITY

                        // The Europe FAO type uses DisplayICEEUROPEFAOScripInfo, not the plain ICE
                        // FAO routine, even though both sit under the ICE segment id.
                        case (short)eICEInstrumentType.ICEEUROPEFAO:
                            if(ViewType == "Search")
                                DisplayICEEUROPEFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayICEEUROPEFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;

                        // The Europe commodity type likewise has its own routine, separate from
                        // ICECOMMODITY.
                        case (short)eICEInstrumentType.ICEEUROPECOMMODITY:
                            if (ViewType == "Search")
                                DisplayICEEUROPECommodityScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayICEEUROPECommodityScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                    }
                    break;
                #endregion ICE

                #region NMCE
                // NMCE handles FUT_OPT and SPOT from eNMCEInstrumentType, with the same two-branch
                // split used for MCX, ICEX and NCDEX.
                case (int)CGlobalVariables.eSegment.NMCE:
                    switch (f_nInstrumentType)
                    {
                        #region FUT_OPT
                        case (short)eNMCEInstrumentType.FUT_OPT:
                            if(ViewType == "Search")
                                DisplayNMCEFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayNMCEFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FUT_OPT

                        #region SPOT
                        case (short)eNMCEInstrumentType.SPOT:
                            if(ViewType == "Search")
                                DisplayNMCESpotScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayNMCESpotScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion SPOT
                    }
                    break;
                #endregion NMCE

                #region CBOT
                // CBOT handles CBOTFXIDX and CBOTCOMMODITY from eCBOTInstrumentType, each with its
                // own routine.
                case (int)CGlobalVariables.eSegment.CBOT:
                    switch (f_nInstrumentType)
                    {
                        #region CBOTFXIDX
                        case (short)eCBOTInstrumentType.CBOTFXIDX:
                            if(ViewType == "Search")
                                DisplayCBOTFXIDXScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayCBOTFXIDXScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion CBOTFXIDX

                        #region CBOTCOMMODITY
                        case (short)eCBOTInstrumentType.CBOTCOMMODITY:
                            if(ViewType == "Search")
                                DisplayCBOTCommodityScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayCBOTCommodityScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion CBOTCOMMODITY
                    }
                    break;
                #endregion CBOT

                #region CME
                // CME handles CMECURFAO and CMECURIRD from eCMEInstrumentType.
                case (int)CGlobalVariables.eSegment.CME:
                    switch (f_nInstrumentType)
                    {
                        #region CMECURFAO
                        case (short)eCMEInstrumentType.CMECURFAO:
                            if(ViewType == "Search")
                                DisplayCMECURFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayCMECURFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion CMECURFAO

                        #region CMECURIRD
                        // CMECURIRD records go to DisplayCMECURIRDScripInfo, separately from the
                        // CME FAO branch.
                        case (short)eCMEInstrumentType.CMECURIRD:
                            if(ViewType == "Search")
                                DisplayCMECURIRDScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayCMECURIRDScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion CMECURIRD
                    }
                    break;
                #endregion CME

                #region BURSAMALAYSIA
                // BURSAMALAYSIA has four branches from eBURSAMALAYSIAInstruementType: commodity
                // FAO, commodity spread, financial FAO and financial spread. Each goes to its own
                // routine.
                case (int)CGlobalVariables.eSegment.BURSAMALAYSIA:
                    switch (f_nInstrumentType)
                    {
                        #region COMMODITY FAO
                        case (short)eBURSAMALAYSIAInstruementType.COMMODITYFAO:
                            if(ViewType == "Search")
                                DisplayBURSAMALAYSIACOMMODITYFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayBURSAMALAYSIACOMMODITYFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion COMMODITY FAO

                        #region COMMODITY SPREAD
                        // The commodity spread type gets its own routine rather than sharing the
                        // commodity FAO one. The financial pair below is split the same way.
                        case (short)eBURSAMALAYSIAInstruementType.COMMODITYSPREAD:
                            if(ViewType == "Search")
                                DisplayBURSAMALAYSIACOMMODITYSPREADScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayBURSAMALAYSIACOMMODITYSPREADScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion COMMODITY SPREAD

                        #region FINANCIAL FAO
                        case (short)eBURSAMALAYSIAInstruementType.FINANCIALFAO:
                            if(ViewType == "Search")
                                DisplayBURSAMALAYSIAFINANCIALFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayBURSAMALAYSIAFINANCIALFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FINANCIAL FAO

                        #region FINANCIAL SPREAD
                        case (short)eBURSAMALAYSIAInstruementType.FINANCIALSPREAD:
                            if(ViewType == "Search")
                                DisplayBURSAMALAYSIAFINANCIALSPREADScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayBURSAMALAYSIAFINANCIALSPREADScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FINANCIAL SPREAD
                    }
                    break;
                #endregion BURSAMALAYSIA

                #region SMX
                // SMX handles only the FAO member of eSMXInstrumentType and passes matching
                // records to DisplaySMXFAOScripInfo.
                case (int)CGlobalVariables.eSegment.SMX:
                    switch (f_nInstrumentType)
                    {
                        #region FUT_OPT
                        case (short)eSMXInstrumentType.FAO:
                            if (ViewType == "Search")
                                DisplaySMXFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplaySMXFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FUT_OPT
                    }
                    break;
                #endregion

                #region LIFFE
                // LIFFE handles only LIFFEFAO from eLIFFEInstrumentType.
                case (int)CGlobalVariables.eSegment.LIFFE:
                    switch (f_nInstrumentType)
                    {
                        #region FUT_OPT
                        case (short)eLIFFEInstrumentType.LIFFEFAO:
                            if(ViewType == "Search")
                                DisplayLIFFEFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayLIFFEFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion
                    }
                    break;
                #endregion

                #region INSURANCE
                // INSURANCE handles a single instrument member, also named INSURANCE, from
                // eINSURANCEInstrumentType. The segment and instrument labels share a name but
                // come from different enums and are compared with different parameters.
                case (int)CGlobalVariables.eSegment.INSURANCE:
                    switch (f_nInstrumentType)
                    {
                        #region INSURANCE
                        case (short)eINSURANCEInstrumentType.INSURANCE:
                            if(ViewType == "Search")
                                DisplayInsuranceScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayInsuranceScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion INSURANCE
                    }
                    break;
                #endregion INSURANCE
                #region MUTUALFUND
                // MUTUALFUND accepts only the EOD member of eMUTUALFUNDInstrumentType and passes
                // matching records to DisplayMutualFundScripInfo.
                case (int)CGlobalVariables.eSegment.MUTUALFUND:
                    switch (f_nInstrumentType)
                    {
                        #region MUTUALFUND
                        case (short)eMUTUALFUNDInstrumentType.EOD:
                            if (ViewType == "Search")
                                DisplayMutualFundScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayMutualFundScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion MUTUALFUND
                    }
                    break;
                #endregion MUTUALFUND

                #region GBOT
                // GBOT handles only GBOTFAO from eGBOTInstrumentType.
                case (int)CGlobalVariables.eSegment.GBOT:
                    switch (f_nInstrumentType)
                    {
                        #region FUT_OPT
                        case (short)eGBOTInstrumentType.GBOTFAO:
                            if(ViewType == "Search")
                                DisplayGBOTFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayGBOTFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FUT_OPT
                    }
                    break;
                #endregion GBOT

                #region BFX
                // BFX handles only BFXFAO from eBFXInstrumentType.
                case (int)CGlobalVariables.eSegment.BFX:
                    switch (f_nInstrumentType)
                    {
                        #region FUT_OPT
                        case (short)eBFXInstrumentType.BFXFAO:
                            if(ViewType == "Search")
                                DisplayBFXFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayBFXFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FUT_OPT
                    }
                    break;
                #endregion BFX

                #region BCXFAO
                // The segment label BCXFAO and the instrument label BCXFAO come from different
                // enums, eSegment and eBCXFAOInstrumentType. One is matched against f_nSegmentId
                // and the other against f_nInstrumentType.
                case (int)CGlobalVariables.eSegment.BCXFAO:
                    switch (f_nInstrumentType)
                    {
                        #region FUT_OPT
                        case (short)eBCXFAOInstrumentType.BCXFAO:
                            if(ViewType == "Search")
                                DisplayBCXFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayBCXFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FUT_OPT
                    }
                    break;
                #endregion BCXFAO

                #region BSEINX
                // BSEINX handles only BSEINXFAO from eBSEINXInstrumentType and passes matching
                // records to DisplayBSEINXScripInfo.
                case (int)CGlobalVariables.eSegment.BSEINX:
                    switch (f_nInstrumentType)
                    {
                        #region FUT_OPT
                        case (short)eBSEINXInstrumentType.BSEINXFAO:
                            if(ViewType == "Search")
                                DisplayBSEINXScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayBSEINXScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FUT_OPT
                    }
                    break;
                #endregion BSEINX

                #region ECONOMICINDICATIOR
                // ECOIND has two branches from eECOINDInstrumentType, INDIA and ECONOMICINDICATOR,
                // each with its own routine.
                case (int)CGlobalVariables.eSegment.ECOIND:
                    switch (f_nInstrumentType)
                    {
                        #region ECOINDIndia
                        case (short)eECOINDInstrumentType.INDIA:
                            if(ViewType == "Search")
                                DisplayECOINDIndiaScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayECOINDIndiaScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion ECOINDIndia

                        // ECONOMICINDICATOR has no region marker but follows the same routing
                        // rule. Its records go to DisplayECOINDScripInfo, separately from the
                        // INDIA branch.
                        case (short)eECOINDInstrumentType.ECONOMICINDICATOR:
                            if(ViewType == "Search")
                                DisplayECOINDScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayECOINDScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                    }
                    break;
                #endregion ECONOMICINDICATIOR

                // DCE handles only DCEFAO from eDCEInstrumentType and passes matching records to
                // DisplayDCEFAOScripInfo.
                case (int)CGlobalVariables.eSegment.DCE:
                    switch (f_nInstrumentType)
                    {
                        #region FUT_OPT
                        case (short)eDCEInstrumentType.DCEFAO:
                            if(ViewType == "Search")
                                DisplayDCEFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayDCEFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FUT_OPT
                    }
                    break;
                #region SpreadSymbol
                // SPREADSYMBOL uses the same name for its segment label and its only instrument
                // label, taken from eSpreadSymbolInstrumentType. Its routine name ends in
                // SymbolInfo rather than ScripInfo.
                case (int)CGlobalVariables.eSegment.SPREADSYMBOL:
                    switch (f_nInstrumentType)
                    {
                        case (short)eSpreadSymbolInstrumentType.SPREADSYMBOL:
                            if (ViewType == "Search")
                                DisplaySpreadSymbolInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplaySpreadSymbolInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                    }
                    break;
                #endregion SpreadSymbol

                #region CustomIndexSymbol
                // CUSTOMINDEXSYMBOL has the same structure as SPREADSYMBOL: one instrument label
                // with the same name, from eCustomIndexSymbolInstrumentType, and one routine,
                // DisplayCustomIndexSymbolInfo.
                case (int)CGlobalVariables.eSegment.CUSTOMINDEXSYMBOL:
                    switch (f_nInstrumentType)
                    {
                        case (short)eCustomIndexSymbolInstrumentType.CUSTOMINDEXSYMBOL:
                            if (ViewType == "Search")
                                DisplayCustomIndexSymbolInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayCustomIndexSymbolInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                    }
                    break;
                #endregion CustomIndexSymbol

                #region CSE
                // CSE handles only CSEEQ from eCSEInstruementType and passes matching records to
                // DisplayCSEEQScripInfo.
                case (int)CGlobalVariables.eSegment.CSE:
                    switch (f_nInstrumentType)
                    {
                        case (short)eCSEInstruementType.CSEEQ:
                            if(ViewType == "Search")
                                DisplayCSEEQScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayCSEEQScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                    }
                    break;
                #endregion CSE

                #region ACEFAO
                // ACEFAO handles only the FAO member of eACEFAOInstrumentType.
                case (int)CGlobalVariables.eSegment.ACEFAO:
                    switch (f_nInstrumentType)
                    {
                        #region FAO
                        case (short)eACEFAOInstrumentType.FAO:
                            if(ViewType == "Search")
                                DisplayACEFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayACEFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FAO
                    }
                    break;
                #endregion ACEFAO

                #region NSELSPOT
                // NSELSPOT handles only NSELSPOTEQ from eNSELSPOTInstrumentCode, which is separate
                // from the NSEEQ block above.
                case (int)CGlobalVariables.eSegment.NSELSPOT:
                    switch (f_nInstrumentType)
                    {
                        #region EQ
                        case (short)eNSELSPOTInstrumentCode.NSELSPOTEQ:
                            if(ViewType == "Search")
                                DisplayNSELSPOTScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayNSELSPOTScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion EQ
                    }
                    break;
                #endregion NSELSPOT

                #region NSECOM
                // NSECOM handles only NSECOMFAO from eNSECOMInstrumentType and passes matching
                // records to DisplayNSECOMScripInfo.
                case (int)CGlobalVariables.eSegment.NSECOM:
                    switch (f_nInstrumentType)
                    {
                        #region FUT_OPT
                        case (short)eNSECOMInstrumentType.NSECOMFAO:
                            if(ViewType == "Search")
                                DisplayNSECOMScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayNSECOMScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FUT_OPT
                    }
                    break;
                #endregion NSECOM

                #region BSECOMFAO
                // The segment label is BSECOM while the instrument label is BSECOMFAO from
                // eBSECOMFAOInstrumentType. This is the last segment, and any segment id not
                // listed in this switch reaches no display routine.
                case (int)CGlobalVariables.eSegment.BSECOM:
                    switch (f_nInstrumentType)
                    {
                        #region FUT_OPT
                        case (short)eBSECOMFAOInstrumentType.BSECOMFAO:
                            if(ViewType == "Search")
                                DisplayBSECOMFAOScripInfo(f_objPortfolioInfo, m_ListViewPortfolio);
                            else
                                DisplayBSECOMFAOScripInfo(f_objPortfolioInfo, m_ListViewCreatePortfolio);
                            break;
                        #endregion FUT_OPT
                    }
                    break;
                #endregion BSECOMFAO

            }//Switch Segment
            #endregion Switch Segment

            // Runs after the dispatch no matter which branch was taken, including none. It
            // requires ViewType to be exactly "Create", so a ViewType that is neither "Search" nor
            // "Create" sends records to m_ListViewCreatePortfolio but skips this check. Example:
            // profile "Alerts" with ViewType "Edit" fills through the create-view routine and
            // never calls CheckActiveItems. Because the check comes after the switch, it always
            // runs after the display routine has been handed the create view.
            if (m_strProfileType == "Alerts" && ViewType == "Create")
            {
                // Only a return of exactly -1 counts as failure. Any other value, 0, positive or a
                // different negative, passes without a log entry. A failure neither stops the
                // method nor changes what it returns.
                if (-1 == CheckActiveItems())
                {
                    // The log entry is tagged with TERMINAL_PORTFOLIO_FILENAME and the method name
                    // "FillData()", and the en_MessageType.ERROR member is cast to short as it is
                    // passed. This entry is the only trace a failed check leaves.
                    CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "FillData()", "CheckActiveItems() Failed.", (short)en_MessageType.ERROR);
                }
            }
            // The constant 0 makes success, an unmatched segment or instrument, and a failed
            // active-item check look the same to the caller. Detecting any of those requires the
            // error log or inspecting the list views.
            return 0;
        }//void FillData()
    }
}
