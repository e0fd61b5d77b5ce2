/*
 * Reconfigures the portfolio search form's filter controls for a chosen segment and instrument
 * type. EnableDisableSearchOptions first resets state shared by every layout: the expiry list, the
 * contract check box, the three special panels, the captions that some layouts rename, and every
 * tooltip. It then branches on the segment string. Inside many segments it branches again on the
 * instrument type, or on text already in the instrument combos. Each branch chains small private
 * helpers that set Visible, Enabled, Text and Items on the same form fields, so a later call
 * overrides an earlier one and the order of calls inside a branch decides the final state. A last
 * pass empties the index and sector lists when those combos end up disabled.
 */
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Returns 0 on every path, so the result carries no status. Both arguments are compared by
        /// exact, case-sensitive string equality. An unmatched segment or instrument type gets only
        /// the common reset and the final cleanup, and keeps whatever the previous call left on the
        /// other controls. Example: segment "NSE" with type "SPREAD" runs PrepareEquityFields(true)
        /// and then ApplyIndexDerivativeLayout(false, false). The result is an instrument list of
        /// FUTIDX and FUTSTK, a hidden and disabled sector whose items are cleared at the end, and
        /// an enabled index whose items are kept.
        /// </summary>
        private short EnableDisableSearchOptions(string f_strSegmentId, string f_strInstrumentType)
        {
            // Expiry dates from the previous selection are dropped on every call. None of the
            // branches below refill this list; they only enable, disable, show or hide it.
            m_ComboExpiryDates.Items.Clear();
            m_ComboExpiryDates.Text = "";
            // Unchecked as the baseline. The futures, F&O, index-derivative and contract-combo
            // layouts set Checked back to true, so any other path leaves the box unchecked.
            m_ChkBoxContractType.Checked = false;
            // Enabled as the baseline. ApplySymbolOnlyFields (used by ADSM, Business Standard,
            // COMTREND, CMOTS, DFM and DJ) turns it off, and so does the Global IDX INDICES
            // branch.
            m_ComboInstrumentType.Enabled = true;
            // The WDM, DEBT and Tullett panels are all hidden and disabled here. Only the branch
            // that needs one shows it again: NSE WDM, NSE DEBT, or TULLETT with one of its listed
            // types. Without this reset, a panel from the previous selection would stay on screen
            // over the generic fields.
            m_NSEWDMPanel.Enabled = false;
            m_NSEWDMPanel.Visible = false;
            m_NSEDEBTPanel.Enabled = false;
            m_NSEDEBTPanel.Visible = false;
            m_TullettPanel.Enabled = false;
            m_TullettPanel.Visible = false;
            // Restores the default captions, because the CCIL CROMS layout renames both labels and
            // TULLETT renames the instrument label. Without this, "REPO Ind.:" or "Country:" would
            // remain after switching to another segment.
            m_LabelInstrument.Text = "Instrument:";
            m_LabelOptionType.Text = "Option Type:";
            // Removes every tooltip and then restores only the exchange tooltip. Each branch
            // re-adds tooltips for the controls it uses, so a control that the chosen branch does
            // not mention ends up with no tooltip.
            m_PortfoliotoolTip.RemoveAll();
            m_PortfoliotoolTip.SetToolTip(m_ComboExchange, "Exchange");

            // There is no default case. A segment not listed here changes only what the reset
            // above touched.
            switch (f_strSegmentId)
            {
                // MCX and ICEX share the commodity preparation. For F&O both keep the instrument
                // combo disabled; MCX shows the sector combo disabled while ICEX hides it.
                // Instrument types other than F&O and SPOT get only the preparation step.
                case "MCX":
                case "ICEX":
                    PrepareCommodityFields();
                    if (f_strInstrumentType == "F&O")
                        ApplyFuturesLayout(false, f_strSegmentId == "MCX");
                    else if (f_strInstrumentType == "SPOT")
                        ApplySpotLayout();
                    break;

                // BSE is configured inline and ignores the instrument type. Sector and index end
                // enabled, so the final cleanup keeps their items. The instrument, option-type and
                // expiry combos stay disabled, and the group/series text box is the editable
                // filter.
                case "BSE":
                    m_LabelGroup.Visible = true;
                    m_LabelSettlementType.Visible = false;
                    m_ComboSettlementDealType.Visible = true;
                    m_PortfoliotoolTip.SetToolTip(m_ComboSettlementDealType, "SettlementDealType");
                    m_ComboSettlementDealType.Items.Clear();
                    m_ComboSettlementDealType.Enabled = false;
                    m_LabelBookIndicator.Visible = false;
                    m_ComboBookIndicator.Visible = false;
                    m_ComboBookIndicator.Enabled = false;
                    m_ComboSector.Enabled = true;
                    m_ComboIndex.Enabled = true;
                    m_PortfoliotoolTip.SetToolTip(m_ComboIndex, "Index");
                    m_PortfoliotoolTip.SetToolTip(m_ComboSector, "Sector");
                    m_ComboExchange.Enabled = true;
                    m_ComboInstrumentType.Enabled = true;
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "InstrumentType");
                    m_ComboInstrument.Enabled = false;
                    m_ComboOptionType.Enabled = false;
                    m_TxtBoxSymbol.Enabled = true;
                    m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
                    m_LabelExpiryDate.Visible = true;
                    m_ComboExpiryDates.Visible = true;
                    m_PortfoliotoolTip.SetToolTip(m_ComboExpiryDates, "Expiry Dates");
                    m_ComboExpiryDates.Enabled = false;
                    HideTradingAndCurrency();
                    // Passing true leaves the sector enabled, which is what keeps its items after
                    // the switch.
                    ShowSector(true);
                    HideSymbolCombo();
                    m_TxtBoxGroupSeries.Visible = true;
                    // Raises the group/series box above its siblings in the z-order.
                    // ApplyContractComboLayout and ApplyFnOContractLayout raise the contract-type
                    // combo in the same way, so the last call decides which control is on top.
                    m_TxtBoxGroupSeries.BringToFront();
                    m_TxtBoxGroupSeries.Enabled = true;
                    m_PortfoliotoolTip.SetToolTip(m_TxtBoxGroupSeries, "Group/Series");
                    m_ComboContractType.Visible = false;
                    m_ChkBoxContractType.Visible = false;
                    break;

                // PrepareEquityFields(true) enables the index combo before the inner switch, and
                // FillIndexAndSectorIfNeeded reads that flag. The CORP BOND and DEBT layouts
                // disable the index again, and the final pass then empties its list. Instrument
                // types not listed below get only the preparation.
                case "NSE":
                    PrepareEquityFields(true);
                    switch (f_strInstrumentType)
                    {
                        case "F&O":
                            // F&O gets all four instrument codes and a visible, enabled sector.
                            // SPREAD below gets only the two futures codes, a hidden sector and a
                            // hidden index.
                            ApplyIndexDerivativeLayout(true, true);
                            m_ComboIndex.Visible = true;
                            m_LabelIndex.Visible = true;
                            // Runs after the layout, so the index flag set by PrepareEquityFields
                            // decides whether the index list is filled. The sector is filled only
                            // when the exchange combo reads "NSE".
                            FillIndexAndSectorIfNeeded(f_strSegmentId);
                            break;
                        case "SPREAD":
                            ApplyIndexDerivativeLayout(false, false);
                            m_ComboIndex.Visible = false;
                            m_LabelIndex.Visible = false;
                            break;
                        case "EQUITY":
                            ApplyEquityLayout(true, true);
                            FillIndexAndSectorIfNeeded(f_strSegmentId);
                            break;
                        case "WDM":
                            // WDM shows its panel and keeps the index and sector enabled. CORP
                            // BOND disables both, so both lists are emptied after the switch.
                            ApplyBondLayout(true);
                            break;
                        case "CORP BOND":
                            ApplyBondLayout(false);
                            break;
                        case "DEBT":
                            ApplyDebtLayout();
                            break;
                    }
                    break;

                // F&O and IRD share ApplyFnOContractLayout. The IRD flag additionally clears the
                // option types and enables the contract check box. Any other type gets only the
                // tooltips.
                case "NSE-CUR":
                    SetDerivativeToolTips();
                    if (f_strInstrumentType == "F&O")
                        ApplyFnOContractLayout(false);
                    else if (f_strInstrumentType == "IRD")
                        ApplyFnOContractLayout(true);
                    break;

                // These two commodity segments configure controls only for F&O. Any other type
                // gets only the tooltips.
                case "NSECOM":
                case "BSECOM":
                    SetDerivativeToolTips();
                    if (f_strInstrumentType == "F&O")
                        ApplyFnOContractLayout(false);
                    break;

                // The instrument type chooses the layout. MONEY enables the instrument combo and
                // uses the symbol combo. OIS enables the instrument combo but keeps the free-text
                // symbol box. Any other type disables the instrument combo and keeps the text box.
                case "MoneyMkt":
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
                    m_PortfoliotoolTip.SetToolTip(m_ComboSymbol, "Symbol");
                    m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrument, "Instrument");
                    m_PortfoliotoolTip.SetToolTip(m_ComboSector, "Sector");
                    if (f_strInstrumentType == "MONEY")
                        ApplyMoneyMarketLayout(true, true);
                    else if (f_strInstrumentType == "OIS")
                        ApplyMoneyMarketLayout(true, false);
                    else
                        ApplyMoneyMarketLayout(false, false);
                    break;

                case "LME":
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
                    m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrument, "Instrument");
                    m_PortfoliotoolTip.SetToolTip(m_ComboTradingType, "Trading Type");
                    m_PortfoliotoolTip.SetToolTip(m_ComboExpiryDates, "Expiry Dates");
                    m_PortfoliotoolTip.SetToolTip(m_ComboCurrencyCode, "Currency Code");
                    m_PortfoliotoolTip.SetToolTip(m_ComboSector, "Sector");
                    m_PortfoliotoolTip.SetToolTip(m_ComboOptionType, "Option Type");
                    m_LabelGroup.Visible = true;
                    m_LabelSettlementType.Visible = false;
                    // Takes the symbol entry away from the combo and shows an empty, disabled
                    // settlement combo. The text box is then shown explicitly, and HideSymbolCombo
                    // inside ApplyLmeLayout shows it again.
                    ResetSymbolAndSettlement();
                    m_TxtBoxSymbol.Visible = true;
                    m_TxtBoxSymbol.Enabled = true;
                    m_LabelExpiryDate.Visible = true;
                    m_ComboExpiryDates.Visible = true;
                    m_ComboContractType.Visible = false;
                    m_ChkBoxContractType.Visible = false;
                    // The flag is true for OPTION or TAPO and only enables the expiry combo.
                    // Whether the option-type combo is enabled is decided inside ApplyLmeLayout
                    // from the instrument combo's current text, not from this argument.
                    ApplyLmeLayout(f_strInstrumentType == "OPTION" || f_strInstrumentType == "TAPO");
                    break;

                // ADSM keeps only the exchange, the symbol text and the group/series filters
                // editable. Business Standard below does the same but also empties and hides the
                // symbol combo.
                case "ADSM":
                    m_LabelGroup.Visible = true;
                    m_LabelSettlementType.Visible = false;
                    ApplySymbolOnlyFields();
                    m_ComboContractType.Visible = false;
                    m_ChkBoxContractType.Visible = false;
                    break;

                case "Business Standard":
                    ApplySymbolOnlyFields();
                    HideSymbolCombo();
                    m_ComboContractType.Visible = false;
                    m_ChkBoxContractType.Visible = false;
                    break;

                // CCIL first builds a base layout around the symbol combo, with the book indicator
                // and sector shown but disabled. ApplyCcilLayout then adjusts it for each
                // instrument type. For a type ApplyCcilLayout does not list, this base layout is
                // the final state.
                case "CCIL":
                    m_ComboSymbol.Text = "";
                    m_ComboSymbol.Visible = true;
                    m_ComboSymbol.Enabled = true;
                    m_ComboInstrument.Enabled = false;
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
                    m_PortfoliotoolTip.SetToolTip(m_ComboSymbol, "Symbol");
                    m_TxtBoxSymbol.Visible = false;
                    m_TxtBoxSymbol.Enabled = false;
                    m_ComboOptionType.Enabled = false;
                    m_ComboContractType.Visible = false;
                    m_ChkBoxContractType.Visible = false;
                    m_LabelBookIndicator.Visible = true;
                    m_ComboBookIndicator.Visible = true;
                    m_ComboBookIndicator.Items.Clear();
                    m_ComboBookIndicator.Enabled = false;
                    m_ComboTradingType.Items.Clear();
                    m_ComboTradingType.Visible = false;
                    m_LabelTradingType.Visible = false;
                    m_LabelSector.Visible = true;
                    m_ComboSector.Visible = true;
                    m_ComboSector.Enabled = false;
                    m_TxtBoxGroupSeries.Visible = true;
                    m_TxtBoxGroupSeries.Enabled = false;
                    m_LabelSettlementType.Visible = true;
                    m_LabelExpiryDate.Visible = false;
                    m_ComboExpiryDates.Visible = false;
                    ApplyCcilLayout(f_strInstrumentType);
                    break;

                // These segments match ADSM but also hide the settlement/deal-type combo and the
                // book indicator. HideSymbolCombo runs first, and ApplySymbolOnlyFields afterwards
                // does not touch the symbol controls, so the free-text box stays as the symbol
                // input.
                case "COMTREND":
                case "CMOTS":
                case "DFM":
                case "DJ":
                    HideSymbolCombo();
                    m_ComboSettlementDealType.Visible = false;
                    m_ComboSettlementDealType.Enabled = false;
                    m_LabelBookIndicator.Visible = false;
                    m_ComboBookIndicator.Visible = false;
                    m_ComboBookIndicator.Enabled = false;
                    ApplySymbolOnlyFields();
                    m_ComboContractType.Visible = false;
                    m_ChkBoxContractType.Visible = false;
                    break;

                // FOREX and INTL.SPOT get the spot layout whatever the instrument type. The expiry
                // combo is shown, but ApplySpotLayout leaves it disabled.
                case "FOREX":
                case "INTL.SPOT":
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
                    m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
                    m_LabelGroup.Visible = true;
                    m_LabelSettlementType.Visible = false;
                    ResetSymbolAndSettlement();
                    m_LabelExpiryDate.Visible = true;
                    m_ComboExpiryDates.Visible = true;
                    ApplySpotLayout();
                    break;

                // NCDEX differs from MCX in that F&O enables the instrument combo. Its SPOT branch
                // repeats ApplySpotLayout inline, except that the currency-code combo is only
                // disabled rather than hidden.
                case "NCDEX":
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
                    m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrument, "Instrument");
                    m_PortfoliotoolTip.SetToolTip(m_ComboContractType, "Contract Type");
                    m_PortfoliotoolTip.SetToolTip(m_ComboExpiryDates, "Expiry Dates");
                    m_LabelGroup.Visible = true;
                    m_LabelSettlementType.Visible = false;
                    ResetSymbolAndSettlement();
                    m_LabelExpiryDate.Visible = true;
                    m_ComboExpiryDates.Visible = true;
                    if (f_strInstrumentType == "F&O")
                    {
                        ApplyFuturesLayout(true, true);
                    }
                    else if (f_strInstrumentType == "SPOT")
                    {
                        EnableBasicFields(false, false);
                        m_LabelTradingType.Visible = false;
                        m_ComboTradingType.Visible = false;
                        ShowSector(false);
                        m_ComboCurrencyCode.Enabled = false;
                        HideSymbolCombo();
                        m_ComboContractType.Visible = false;
                        m_ChkBoxContractType.Visible = false;
                    }
                    break;

                // The branch is chosen from the instrument combo's current text, not from
                // f_strInstrumentType. FUTURE writes "N/A" into the option type and checks the
                // contract box. Anything else enables the option type and disables the check box.
                // The segment name is passed on, so the trading types are loaded for "COMEX" or
                // "DCE", and expiry stays disabled.
                case "COMEX":
                case "DCE":
                    ResetSymbolAndSettlement();
                    m_LabelGroup.Visible = true;
                    m_LabelSettlementType.Visible = false;
                    m_ComboExchange.Enabled = true;
                    m_ComboInstrumentType.Enabled = true;
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
                    m_ComboInstrument.Enabled = true;
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrument, "Instrument");
                    m_PortfoliotoolTip.SetToolTip(m_ComboOptionType, "Option Type");
                    if (m_ComboInstrument.Text == "FUTURE")
                    {
                        m_ComboOptionType.Text = "N/A";
                        m_ComboOptionType.Enabled = false;
                        ShowContractTypeNA(false);
                        m_ChkBoxContractType.Visible = true;
                        m_ChkBoxContractType.Checked = true;
                    }
                    else
                    {
                        m_ComboOptionType.Enabled = true;
                        ShowContractTypeNA(false);
                        m_PortfoliotoolTip.SetToolTip(m_ComboContractType, "Contract Type");
                        m_ChkBoxContractType.Checked = false;
                        m_ChkBoxContractType.Enabled = false;
                    }
                    m_LabelExpiryDate.Visible = true;
                    ApplyTradingTypeLayout(f_strSegmentId, false);
                    break;

                // When the instrument combo reads FUTURE, NYMEX overwrites that combo's own text
                // with "N/A", where COMEX writes "N/A" into the option type. The instrument combo
                // is disabled here, but ApplyTradingTypeLayout re-enables it at the end of the
                // branch.
                case "NYMEX":
                    SetListedDerivativeToolTips();
                    m_PortfoliotoolTip.SetToolTip(m_ComboContractType, "Contract Type");
                    PrepareInternationalFields();
                    m_ComboInstrument.Enabled = false;
                    if (m_ComboInstrument.Text == "FUTURE")
                    {
                        m_ComboInstrument.Text = "N/A";
                        m_ComboOptionType.Enabled = false;
                        ShowContractTypeNA(false);
                        m_ChkBoxContractType.Visible = true;
                        m_ChkBoxContractType.Checked = true;
                    }
                    else
                    {
                        m_ComboOptionType.Enabled = true;
                        ShowContractTypeNA(false);
                        SetContractCheckDisabled();
                    }
                    ApplyTradingTypeLayout("NYMEX", false);
                    break;

                // For MCX-SX, F&O, EQUITY and DEBT always fill both the index and sector lists,
                // without the checks made by FillIndexAndSectorIfNeeded. Any other instrument type
                // falls back to the contract-combo layout, with its own tooltips.
                case "MCX-SX":
                    switch (f_strInstrumentType)
                    {
                        case "F&O":
                            // This reuses the NSE F&O layout but then hides the book indicator and
                            // enables the index explicitly, because no PrepareEquityFields call
                            // ran on this path.
                            ApplyIndexDerivativeLayout(true, true);
                            m_LabelBookIndicator.Visible = false;
                            m_ComboBookIndicator.Visible = false;
                            m_ComboBookIndicator.Enabled = false;
                            m_ComboIndex.Enabled = true;
                            FillIndexCombo(f_strSegmentId);
                            FillSectorCombo();
                            break;
                        case "EQUITY":
                            PrepareEquityFields(true);
                            ApplyEquityLayout(true, true);
                            FillIndexCombo(f_strSegmentId);
                            FillSectorCombo();
                            break;
                        case "DEBT":
                            PrepareEquityFields(false);
                            // DEBT disables both the index and the sector. The lists filled just
                            // below are therefore emptied again by the final cleanup.
                            ApplyEquityLayout(false, true);
                            FillIndexCombo(f_strSegmentId);
                            FillSectorCombo();
                            break;
                        default:
                            m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
                            m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
                            m_PortfoliotoolTip.SetToolTip(m_ComboInstrument, "Instrument");
                            m_PortfoliotoolTip.SetToolTip(m_ComboOptionType, "Option Type");
                            m_PortfoliotoolTip.SetToolTip(m_ComboExpiryDates, "Expiry Dates");
                            m_PortfoliotoolTip.SetToolTip(m_ComboBookIndicator, "Book Indicator");
                            m_PortfoliotoolTip.SetToolTip(m_ComboContractType, "Contract Type");
                            ApplyContractComboLayout();
                            break;
                    }
                    break;

                // The Tullett panel is shown only for the five listed instrument types; any other
                // type gets just the tooltips. The instrument combo is relabelled "Country:" and
                // given a matching tooltip, and the caption reset at the top of the method undoes
                // this on the next call.
                case "TULLETT":
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
                    m_PortfoliotoolTip.SetToolTip(m_ComboSymbol, "Symbol");
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrument, "Country");
                    m_PortfoliotoolTip.SetToolTip(m_ComboDescription, "Description");
                    m_PortfoliotoolTip.SetToolTip(m_ComboBoxProductCode, "Product Code");
                    m_PortfoliotoolTip.SetToolTip(m_ComboBoxInstrumentCodeDescr, "Instrument Code Description");
                    if (f_strInstrumentType == "FWD" || f_strInstrumentType == "SPOT" || f_strInstrumentType == "BOND"
                        || f_strInstrumentType == "MM" || f_strInstrumentType == "FX OPTION")
                    {
                        m_TullettPanel.Visible = true;
                        m_TullettPanel.Enabled = true;
                        m_LabelGroup.Visible = false;
                        m_LabelSettlementType.Visible = true;
                        m_ComboExchange.Enabled = true;
                        m_ComboInstrumentType.Enabled = true;
                        m_LabelInstrument.Text = "Country:";
                        m_ComboInstrument.Visible = true;
                        m_ComboInstrument.Enabled = true;
                        m_ComboOptionType.Enabled = false;
                        m_ComboSector.Enabled = false;
                        m_ComboIndex.Enabled = false;
                        m_TxtBoxSymbol.Enabled = false;
                        m_ComboExpiryDates.Enabled = false;
                        HideTradingAndCurrency();
                        ShowSector(false);
                        m_ComboSymbol.Enabled = true;
                        m_ComboSymbol.Visible = true;
                        m_ComboBookIndicator.Enabled = false;
                        m_TxtBoxGroupSeries.Visible = false;
                        m_TxtBoxGroupSeries.Enabled = false;
                        m_ComboContractType.Visible = false;
                        m_ChkBoxContractType.Visible = false;
                        m_ComboDescription.Enabled = true;
                        m_ComboDescription.Visible = true;
                    }
                    break;

                // FIMMDA accepts two instrument types for the bond-index layout, while FBIL below
                // accepts only Benchmark Index. Both set the same tooltips first.
                case "FIMMDA":
                    SetBondIndexToolTips();
                    if (f_strInstrumentType == "Corporate Bonds" || f_strInstrumentType == "Benchmark Index")
                        ApplyBondIndexLayout();
                    break;

                case "FBIL":
                    SetBondIndexToolTips();
                    if (f_strInstrumentType == "Benchmark Index")
                        ApplyBondIndexLayout();
                    break;

                // INDICES leaves only the exchange and the symbol combo enabled. The
                // instrument-type combo is visible but disabled, and any other instrument type
                // sets just the symbol tooltip.
                case "Global IDX":
                    m_PortfoliotoolTip.SetToolTip(m_ComboSymbol, "Symbol");
                    if (f_strInstrumentType == "INDICES")
                    {
                        m_LabelSettlementType.Visible = false;
                        m_ComboInstrument.Enabled = false;
                        m_ComboOptionType.Enabled = false;
                        m_ComboSector.Enabled = false;
                        m_ComboIndex.Enabled = false;
                        m_ComboExpiryDates.Enabled = false;
                        HideTradingAndCurrency();
                        ShowSector(false);
                        m_ComboBookIndicator.Enabled = false;
                        m_TxtBoxGroupSeries.Visible = false;
                        m_TxtBoxGroupSeries.Enabled = false;
                        m_ComboContractType.Visible = false;
                        m_ChkBoxContractType.Visible = false;
                        m_ComboExchange.Enabled = true;
                        m_ComboInstrumentType.Enabled = false;
                        m_ComboInstrumentType.Visible = true;
                        m_ComboSymbol.Enabled = true;
                        m_ComboSymbol.Visible = true;
                        m_LabelGroup.Visible = true;
                    }
                    break;

                // SGX, ICE and LIFFE share ApplyListedDerivativeLayout, passing their own name so
                // the trading-type list is loaded for that exchange. ICE sets a symbol-combo
                // tooltip where the other two set a contract-type tooltip.
                case "SGX":
                    SetListedDerivativeToolTips();
                    m_PortfoliotoolTip.SetToolTip(m_ComboContractType, "Contract Type");
                    ApplyListedDerivativeLayout("SGX");
                    break;

                case "ICE":
                    SetListedDerivativeToolTips();
                    m_PortfoliotoolTip.SetToolTip(m_ComboSymbol, "Symbol");
                    ApplyListedDerivativeLayout("ICE");
                    break;

                case "LIFFE":
                    SetListedDerivativeToolTips();
                    m_PortfoliotoolTip.SetToolTip(m_ComboContractType, "Contract Type");
                    ApplyListedDerivativeLayout("LIFFE");
                    break;

                case "NMCE":
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
                    m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrument, "Instrument");
                    m_PortfoliotoolTip.SetToolTip(m_ComboContractType, "Contract Type");
                    m_PortfoliotoolTip.SetToolTip(m_ComboExpiryDates, "Expiry Dates");
                    ApplyNmceLayout();
                    break;

                // These three exchanges share one method. Inside it, BURSAMALAYSIA differs only in
                // which tooltips are set.
                case "CBOT":
                case "CME":
                case "BURSAMALAYSIA":
                    ApplyFutureOptionLayout(f_strSegmentId);
                    break;

                // The layout is chosen from the instrument-type combo's current text. All three
                // segments pass "SMX" to SetOptionContractLayout, so GBOT and BFX load option
                // types under that key. When the text matches none of the four values, only the
                // option-type list is emptied before the disabled trading-type layout is applied.
                case "SMX":
                case "GBOT":
                case "BFX":
                    m_PortfoliotoolTip.SetToolTip(m_ComboExpiryDates, "Expiry Dates");
                    m_PortfoliotoolTip.SetToolTip(m_ComboContractType, "Contract Type");
                    m_PortfoliotoolTip.SetToolTip(m_ComboOptionType, "Option Type");
                    m_PortfoliotoolTip.SetToolTip(m_TxtBoxGroupSeries, "Group/Series");
                    m_PortfoliotoolTip.SetToolTip(m_ComboTradingType, "Trading Type");
                    m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
                    PrepareInternationalFields();
                    m_ComboInstrument.Enabled = false;
                    m_ComboOptionType.Items.Clear();
                    if (m_ComboInstrumentType.Text == "FUTURE")
                        SetFutureContractLayout();
                    else if (m_ComboInstrumentType.Text == "OPTION")
                        SetOptionContractLayout("SMX");
                    else if (m_ComboInstrumentType.Text == "SPREAD")
                        SetSpotContractLayout(true);
                    else if (m_ComboInstrumentType.Text == "SPOT")
                        SetSpotContractLayout(false);
                    ApplyDisabledTradingTypeLayout();
                    break;

                case "DGCX":
                    PrepareInternationalFields();
                    SetExchangeOptionToolTips();
                    m_ComboInstrument.Enabled = false;
                    m_ComboOptionType.Items.Clear();
                    // Each kind is accepted in two spellings, with and without a trailing period;
                    // futures are matched as "FUTURE." or "FUTURES".
                    if (m_ComboInstrumentType.Text == "FUTURE." || m_ComboInstrumentType.Text == "FUTURES")
                        SetFutureContractLayout();
                    else if (m_ComboInstrumentType.Text == "OPTION." || m_ComboInstrumentType.Text == "OPTION")
                        SetOptionContractLayout("DGCX");
                    else if (m_ComboInstrumentType.Text == "SPREAD." || m_ComboInstrumentType.Text == "SPREAD")
                        SetSpotContractLayout(true);
                    else if (m_ComboInstrumentType.Text == "SPOT." || m_ComboInstrumentType.Text == "SPOT")
                        SetSpotContractLayout(false);
                    ApplyDisabledTradingTypeLayout();
                    break;

                // For BSE-INX, EQUITY and SPOT both map to the spot contract layout with expiry
                // disabled. There is no spread case.
                case "BSE-INX":
                    PrepareInternationalFields();
                    SetExchangeOptionToolTips();
                    m_ComboInstrument.Enabled = false;
                    m_ComboOptionType.Items.Clear();
                    if (m_ComboInstrumentType.Text == "FUTURE")
                        SetFutureContractLayout();
                    else if (m_ComboInstrumentType.Text == "OPTION")
                        SetOptionContractLayout("BSE-INX");
                    else if (m_ComboInstrumentType.Text == "EQUITY" || m_ComboInstrumentType.Text == "SPOT")
                        SetSpotContractLayout(false);
                    ApplyDisabledTradingTypeLayout();
                    break;

                // BSE-CUR uses the same contract-combo layout as the MCX-SX fallback, with the
                // instrument and expiry combos enabled.
                case "BSE-CUR":
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
                    m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrument, "Instrument");
                    m_PortfoliotoolTip.SetToolTip(m_ComboOptionType, "Option Type");
                    m_PortfoliotoolTip.SetToolTip(m_ComboExpiryDates, "Expiry Dates");
                    m_PortfoliotoolTip.SetToolTip(m_ComboSector, "Sector");
                    ApplyContractComboLayout();
                    break;

                // Only the EQ instrument type is laid out. It gets a disabled sector and a
                // disabled group/series box, so sector and index are both emptied at the end.
                case "CSE":
                    PrepareEquityFields(false);
                    if (f_strInstrumentType == "EQ")
                        ApplyEquityLayout(false, false);
                    break;

                // CMDTY shows the contract-type combo empty and disabled and hides the check box.
                // The index was disabled by PrepareEquityFields(false) and the sector is disabled,
                // so both lists are cleared after the switch.
                case "CMDTY":
                    PrepareEquityFields(false);
                    m_ComboExchange.Enabled = true;
                    m_ComboInstrumentType.Enabled = true;
                    m_ComboInstrument.Enabled = false;
                    m_ComboOptionType.Enabled = false;
                    m_ComboExpiryDates.Enabled = false;
                    HideTradingAndCurrency();
                    ShowSector(false);
                    HideSymbolCombo();
                    m_TxtBoxGroupSeries.Text = "";
                    m_TxtBoxGroupSeries.Enabled = false;
                    m_TxtBoxGroupSeries.Visible = false;
                    m_ComboContractType.Items.Clear();
                    m_ComboContractType.Enabled = false;
                    m_ComboContractType.Visible = true;
                    m_ChkBoxContractType.Visible = false;
                    m_ChkBoxContractType.Checked = false;
                    break;

                case "ACE":
                    PrepareCommodityFields();
                    // The futures layout is applied for every instrument type, including SPOT and
                    // SPREAD.
                    ApplyFuturesLayout(false, true);
                    // Upper-casing the combo text makes "spot" and "Spread" match as well. These
                    // types then lose the contract check box that ApplyFuturesLayout had enabled.
                    if (m_ComboInstrumentType.Text.ToUpper() == "SPOT" || m_ComboInstrumentType.Text.ToUpper() == "SPREAD")
                    {
                        m_ComboContractType.Enabled = false;
                        m_ChkBoxContractType.Enabled = false;
                    }
                    break;

                // NSEL gets the plain spot layout whatever the instrument type.
                case "NSEL":
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
                    m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrument, "Instrument");
                    m_PortfoliotoolTip.SetToolTip(m_ComboSector, "Sector");
                    ApplySpotLayout();
                    break;
            }

            // Final cleanup that depends on the Enabled flags left by the branch above. Example:
            // NSE CORP BOND disables both combos, so both lists are emptied, while NSE EQUITY
            // leaves both enabled and both keep their items.
            if (!m_ComboIndex.Enabled)
                m_ComboIndex.Items.Clear();
            if (!m_ComboSector.Enabled)
                m_ComboSector.Items.Clear();
            return 0;
        }

        /// <summary>
        /// Hides the trading-type pair and the currency combo. The currency label is handled
        /// separately, by ShowSector and HideSector, which both hide it.
        /// </summary>
        private void HideTradingAndCurrency()
        {
            m_LabelTradingType.Visible = false;
            m_ComboTradingType.Visible = false;
            m_ComboCurrencyCode.Visible = false;
            m_ComboCurrencyCode.Enabled = false;
        }

        /// <summary>
        /// Shows the sector label and combo and hides the currency label; only the combo's Enabled
        /// state varies. Passing false keeps the combo visible, but the final cleanup in
        /// EnableDisableSearchOptions then empties its list.
        /// </summary>
        private void ShowSector(bool f_bEnabled)
        {
            m_LabelSector.Visible = true;
            m_LabelCurrencyCode.Visible = false;
            m_ComboSector.Visible = true;
            m_ComboSector.Enabled = f_bEnabled;
        }

        /// <summary>
        /// Hides the sector and the currency label together. The sector ends disabled, so its items
        /// are cleared at the end of EnableDisableSearchOptions.
        /// </summary>
        private void HideSector()
        {
            m_LabelSector.Visible = false;
            m_LabelCurrencyCode.Visible = false;
            m_ComboSector.Visible = false;
            m_ComboSector.Enabled = false;
        }

        /// <summary>
        /// Moves symbol entry from the combo to the free-text box: the combo loses its items and
        /// text and is hidden, and the text box is shown. The text box's Enabled state is not
        /// changed here, so callers set it separately.
        /// </summary>
        private void HideSymbolCombo()
        {
            m_ComboSymbol.Enabled = false;
            m_ComboSymbol.Items.Clear();
            m_ComboSymbol.Text = "";
            m_ComboSymbol.Visible = false;
            m_TxtBoxSymbol.Visible = true;
        }

        /// <summary>
        /// Replaces the group/series box and its label with the contract-type combo, emptied and
        /// showing "N/A". Callers pass true only when a contract type may be picked:
        /// SetFutureContractLayout, and ApplyNmceLayout when the instrument is FUTCOM.
        /// </summary>
        private void ShowContractTypeNA(bool f_bEnabled)
        {
            m_TxtBoxGroupSeries.Visible = false;
            m_LabelGroup.Visible = false;
            m_ComboContractType.Items.Clear();
            m_ComboContractType.Text = "N/A";
            m_ComboContractType.Enabled = f_bEnabled;
            m_ComboContractType.Visible = true;
        }

        /// <summary>
        /// Leaves the contract check box visible but unchecked and not editable, as used by the
        /// option and spot contract layouts.
        /// </summary>
        private void SetContractCheckDisabled()
        {
            m_ChkBoxContractType.Checked = false;
            m_ChkBoxContractType.Visible = true;
            m_ChkBoxContractType.Enabled = false;
        }

        /// <summary>
        /// Baseline for the spot and futures layouts: exchange, instrument type and the symbol text
        /// box are always enabled; option type, sector, index and group/series are always disabled.
        /// Example: ApplyFuturesLayout(true, …) calls this with (true, true), so both the
        /// instrument and expiry combos become editable.
        /// </summary>
        private void EnableBasicFields(bool f_bInstrumentEnabled, bool f_bExpiryEnabled)
        {
            m_ComboExchange.Enabled = true;
            m_ComboInstrumentType.Enabled = true;
            m_ComboInstrument.Enabled = f_bInstrumentEnabled;
            m_ComboOptionType.Enabled = false;
            m_ComboSector.Enabled = false;
            m_ComboIndex.Enabled = false;
            m_TxtBoxSymbol.Enabled = true;
            m_TxtBoxGroupSeries.Enabled = false;
            m_ComboExpiryDates.Enabled = f_bExpiryEnabled;
        }

        /// <summary>
        /// Spot layout, used by MCX/ICEX SPOT, FOREX, INTL.SPOT and NSEL. Only exchange, instrument
        /// type and the symbol text box remain editable; the sector is shown but disabled, and all
        /// contract controls are hidden.
        /// </summary>
        private void ApplySpotLayout()
        {
            EnableBasicFields(false, false);
            HideTradingAndCurrency();
            ShowSector(false);
            HideSymbolCombo();
            m_ComboContractType.Visible = false;
            m_ChkBoxContractType.Visible = false;
        }

        /// <summary>
        /// Expiry is always enabled, and the contract check box ends visible, checked and enabled.
        /// Callers choose the rest: MCX and ACE pass (false, true), ICEX passes (false, false), and
        /// NCDEX passes (true, true).
        /// </summary>
        private void ApplyFuturesLayout(bool f_bInstrumentEnabled, bool f_bShowSector)
        {
            EnableBasicFields(f_bInstrumentEnabled, true);
            HideTradingAndCurrency();
            if (f_bShowSector)
                ShowSector(false);
            else
                HideSector();
            HideSymbolCombo();
            ShowContractTypeNA(false);
            m_ChkBoxContractType.Visible = true;
            m_ChkBoxContractType.Checked = true;
            m_ChkBoxContractType.Enabled = true;
        }

        /// <summary>
        /// Used by the BSE-CUR and MCX-SX fallback paths. The instrument and expiry combos are
        /// enabled, and the contract-type combo is shown and raised over its siblings; its items
        /// and text are left as they are, and the check box is checked.
        /// </summary>
        private void ApplyContractComboLayout()
        {
            EnableBasicFields(true, true);
            HideTradingAndCurrency();
            ShowSector(false);
            HideSymbolCombo();
            m_ComboContractType.Visible = true;
            m_ComboContractType.BringToFront();
            m_ChkBoxContractType.Visible = true;
            m_ChkBoxContractType.Checked = true;
            m_ComboBookIndicator.Enabled = false;
        }

        /// <summary>
        /// Common commodity preparation: the symbol combo is emptied and hidden, the settlement and
        /// book-indicator controls are hidden, and the symbol text box and the shown group/series
        /// box are prepared for the futures or spot layout that follows. The group/series box stays
        /// disabled.
        /// </summary>
        private void PrepareCommodityFields()
        {
            m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
            m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
            m_PortfoliotoolTip.SetToolTip(m_ComboInstrument, "Instrument");
            m_PortfoliotoolTip.SetToolTip(m_ComboExpiryDates, "Expiry Dates");
            m_PortfoliotoolTip.SetToolTip(m_ComboSector, "Sector");
            m_ComboSymbol.Text = "";
            m_ComboSymbol.Visible = false;
            m_ComboSymbol.Enabled = false;
            m_LabelSettlementType.Visible = false;
            m_ComboSettlementDealType.Visible = false;
            m_ComboSettlementDealType.Enabled = false;
            m_LabelBookIndicator.Visible = false;
            m_ComboBookIndicator.Visible = false;
            m_ComboBookIndicator.Enabled = false;
            m_TxtBoxSymbol.Visible = true;
            m_TxtBoxSymbol.Enabled = true;
            m_LabelGroup.Visible = true;
            m_TxtBoxGroupSeries.Visible = true;
            m_TxtBoxGroupSeries.Enabled = false;
            m_LabelExpiryDate.Visible = true;
            m_ComboExpiryDates.Visible = true;
        }

        /// <summary>
        /// Only the index combo's Enabled flag depends on the argument. The settlement combo is
        /// shown empty and disabled, and the layout call that follows decides the Enabled state of
        /// the other fields.
        /// </summary>
        private void PrepareEquityFields(bool f_bIndexEnabled)
        {
            m_LabelGroup.Visible = true;
            m_LabelSettlementType.Visible = false;
            m_ComboSymbol.Text = "";
            m_ComboSymbol.Visible = false;
            m_ComboSymbol.Enabled = false;
            m_ComboSettlementDealType.Visible = true;
            m_ComboSettlementDealType.Items.Clear();
            m_ComboSettlementDealType.Enabled = false;
            m_LabelBookIndicator.Visible = false;
            m_ComboBookIndicator.Visible = false;
            m_ComboBookIndicator.Enabled = false;
            m_TxtBoxSymbol.Visible = true;
            m_TxtBoxSymbol.Enabled = true;
            m_LabelExpiryDate.Visible = true;
            m_ComboExpiryDates.Visible = true;
            m_TxtBoxGroupSeries.Visible = true;
            m_ComboIndex.Enabled = f_bIndexEnabled;
        }

        /// <summary>
        /// Shared equity layout: the option-type list is emptied and disabled, expiry is disabled,
        /// and the sector and group/series Enabled flags come from the caller. Callers: NSE EQUITY
        /// (true, true), MCX-SX EQUITY (true, true), MCX-SX DEBT (false, true) and CSE EQ (false,
        /// false).
        /// </summary>
        private void ApplyEquityLayout(bool f_bSectorEnabled, bool f_bGroupEnabled)
        {
            m_ComboExchange.Enabled = true;
            m_ComboInstrumentType.Enabled = true;
            m_ComboInstrument.Enabled = false;
            m_ComboOptionType.Items.Clear();
            m_ComboOptionType.Enabled = false;
            m_TxtBoxSymbol.Enabled = true;
            m_ComboExpiryDates.Enabled = false;
            HideTradingAndCurrency();
            ShowSector(f_bSectorEnabled);
            HideSymbolCombo();
            m_TxtBoxGroupSeries.BringToFront();
            m_TxtBoxGroupSeries.Enabled = f_bGroupEnabled;
            m_ComboContractType.Visible = false;
            m_ChkBoxContractType.Visible = false;
        }

        /// <summary>
        /// With options the instrument list has four entries, otherwise two. Example: NSE SPREAD
        /// passes (false, false), so only FUTIDX and FUTSTK are offered, and the sector is hidden
        /// and later emptied.
        /// </summary>
        private void ApplyIndexDerivativeLayout(bool f_bWithOptions, bool f_bShowSector)
        {
            m_ComboExchange.Enabled = true;
            m_ComboInstrumentType.Enabled = true;
            m_ComboInstrument.Enabled = true;
            // The instrument list is cleared first so that the codes are not appended again.
            m_ComboInstrument.Items.Clear();
            m_ComboInstrument.Items.Add("FUTIDX");
            m_ComboInstrument.Items.Add("FUTSTK");
            if (f_bWithOptions)
            {
                m_ComboInstrument.Items.Add("OPTIDX");
                m_ComboInstrument.Items.Add("OPTSTK");
            }
            m_ComboOptionType.Enabled = false;
            m_TxtBoxSymbol.Enabled = true;
            m_ComboExpiryDates.Enabled = true;
            HideTradingAndCurrency();
            if (f_bShowSector)
                ShowSector(true);
            else
                HideSector();
            HideSymbolCombo();
            // Emptied before ShowContractTypeNA hides the box, so no earlier group/series text
            // stays in the hidden control.
            m_TxtBoxGroupSeries.Text = "";
            m_TxtBoxGroupSeries.Enabled = false;
            ShowContractTypeNA(false);
            m_ChkBoxContractType.Visible = true;
            m_ChkBoxContractType.Checked = true;
        }

        /// <summary>
        /// The index is filled only when it is enabled and has no data source yet, so a second call
        /// with a bound list does not fill it again. The sector is filled whenever the exchange
        /// combo reads "NSE", regardless of the segment argument.
        /// </summary>
        private void FillIndexAndSectorIfNeeded(string f_strSegmentId)
        {
            if (m_ComboIndex.Enabled && m_ComboIndex.DataSource == null)
                FillIndexCombo(f_strSegmentId);
            if (m_ComboExchange.Text == "NSE")
                FillSectorCombo();
        }

        /// <summary>
        /// WDM (true) shows its panel, enables the index and sector, and keeps both lists.
        /// Corporate bonds (false) hide the panel and disable both, so both lists are cleared at
        /// the end of EnableDisableSearchOptions.
        /// </summary>
        private void ApplyBondLayout(bool f_bWdm)
        {
            m_NSEWDMPanel.Visible = f_bWdm;
            m_NSEWDMPanel.Enabled = f_bWdm;
            m_ComboExchange.Enabled = true;
            m_ComboInstrumentType.Enabled = true;
            m_ComboInstrument.Enabled = false;
            m_ComboOptionType.Enabled = false;
            m_ComboIndex.Enabled = f_bWdm;
            m_TxtBoxSymbol.Visible = true;
            m_TxtBoxSymbol.Enabled = true;
            m_ComboSymbol.Items.Clear();
            m_ComboSymbol.Enabled = false;
            m_ComboSymbol.Visible = false;
            m_ComboExpiryDates.Enabled = false;
            HideTradingAndCurrency();
            if (f_bWdm)
                ShowSector(true);
            else
                HideSector();
            m_TxtBoxGroupSeries.BringToFront();
            m_TxtBoxGroupSeries.Enabled = false;
            m_ComboContractType.Visible = false;
            m_ChkBoxContractType.Visible = false;
        }

        /// <summary>
        /// NSE DEBT hides almost every generic filter: expiry, sector, the symbol combo,
        /// group/series and the contract controls. It swaps the WDM panel for the DEBT panel and
        /// leaves the instrument combo enabled.
        /// </summary>
        private void ApplyDebtLayout()
        {
            m_ComboExchange.Enabled = true;
            m_ComboInstrumentType.Enabled = true;
            m_ComboInstrument.Enabled = true;
            m_ComboOptionType.Enabled = false;
            m_TxtBoxSymbol.Enabled = true;
            m_ComboSettlementDealType.Visible = false;
            m_ComboIndex.Enabled = false;
            m_LabelExpiryDate.Visible = false;
            m_ComboExpiryDates.Visible = false;
            HideTradingAndCurrency();
            HideSector();
            HideSymbolCombo();
            m_TxtBoxGroupSeries.Text = "";
            m_TxtBoxGroupSeries.Enabled = false;
            m_TxtBoxGroupSeries.Visible = false;
            m_LabelGroup.Visible = false;
            m_ComboContractType.Items.Clear();
            m_ComboContractType.Text = "N/A";
            m_ComboContractType.Enabled = false;
            m_ComboContractType.Visible = false;
            m_ChkBoxContractType.Visible = false;
            m_ChkBoxContractType.Checked = false;
            m_NSEWDMPanel.Visible = false;
            m_NSEWDMPanel.Enabled = false;
            m_NSEDEBTPanel.Enabled = true;
            m_NSEDEBTPanel.Visible = true;
        }

        /// <summary>
        /// Tooltips shared by the NSE-CUR, NSECOM and BSECOM segments. They are set before the
        /// F&amp;O check, so other instrument types still get them.
        /// </summary>
        private void SetDerivativeToolTips()
        {
            m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
            m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
            m_PortfoliotoolTip.SetToolTip(m_ComboInstrument, "Instrument");
            m_PortfoliotoolTip.SetToolTip(m_ComboContractType, "Contract Type");
            m_PortfoliotoolTip.SetToolTip(m_ComboExpiryDates, "Expiry Dates");
            m_PortfoliotoolTip.SetToolTip(m_ComboSector, "Sector");
            m_PortfoliotoolTip.SetToolTip(m_ComboOptionType, "Option Type");
        }

        /// <summary>
        /// Both modes enable the instrument and expiry combos and show the contract-type combo with
        /// a checked box. Only the interest-rate mode clears the option types and enables the check
        /// box; otherwise the check box keeps its earlier Enabled state.
        /// </summary>
        private void ApplyFnOContractLayout(bool f_bInterestRate)
        {
            m_ComboSymbol.Items.Clear();
            m_ComboExchange.Enabled = true;
            m_ComboInstrumentType.Enabled = true;
            m_ComboInstrument.Enabled = true;
            // "F&O" is appended without clearing.
            m_ComboInstrument.Items.Add("F&O");
            if (f_bInterestRate)
                m_ComboOptionType.Items.Clear();
            m_ComboOptionType.Enabled = false;
            m_ComboSector.Enabled = false;
            m_ComboIndex.Enabled = false;
            m_TxtBoxSymbol.Enabled = true;
            m_ComboExpiryDates.Enabled = true;
            HideTradingAndCurrency();
            ShowSector(false);
            HideSymbolCombo();
            m_TxtBoxGroupSeries.Visible = true;
            m_TxtBoxGroupSeries.Enabled = false;
            m_ComboContractType.Visible = true;
            m_ComboContractType.BringToFront();
            if (f_bInterestRate)
                m_ChkBoxContractType.Enabled = true;
            m_ChkBoxContractType.Visible = true;
            m_ChkBoxContractType.Checked = true;
            m_ComboBookIndicator.Enabled = false;
        }

        /// <summary>
        /// Exactly one symbol input ends visible and enabled: the combo when f_bSymbolList is true,
        /// otherwise the text box. The text box's text is cleared in both cases. Expiry,
        /// settlement, sector, index and the book indicator all end disabled.
        /// </summary>
        private void ApplyMoneyMarketLayout(bool f_bInstrumentEnabled, bool f_bSymbolList)
        {
            m_LabelGroup.Visible = false;
            m_LabelSettlementType.Visible = true;
            m_ComboExchange.Enabled = true;
            m_ComboInstrumentType.Enabled = true;
            m_ComboInstrument.Enabled = f_bInstrumentEnabled;
            if (f_bInstrumentEnabled)
                m_ComboInstrument.Items.Add("N/A");
            m_ComboOptionType.Enabled = false;
            m_ComboSettlementDealType.Enabled = false;
            m_ComboSector.Enabled = false;
            m_ComboIndex.Enabled = false;
            if (f_bSymbolList)
            {
                m_TxtBoxSymbol.Visible = false;
                m_TxtBoxSymbol.Text = "";
                m_TxtBoxSymbol.Enabled = false;
            }
            m_ComboExpiryDates.Enabled = false;
            HideTradingAndCurrency();
            ShowSector(false);
            m_ComboSymbol.Enabled = f_bSymbolList;
            m_ComboSymbol.Visible = f_bSymbolList;
            if (!f_bSymbolList)
            {
                m_TxtBoxSymbol.Enabled = true;
                m_TxtBoxSymbol.Text = "";
                m_TxtBoxSymbol.Visible = true;
            }
            m_ComboBookIndicator.Enabled = false;
            m_TxtBoxGroupSeries.Visible = true;
            m_TxtBoxGroupSeries.Enabled = false;
            m_ComboContractType.Visible = false;
            m_ChkBoxContractType.Visible = false;
        }

        /// <summary>
        /// Takes symbol entry away from the combo and shows an empty, disabled settlement combo,
        /// and hides the book indicator. The symbol text box is not shown here; callers show it
        /// afterwards, directly or through HideSymbolCombo.
        /// </summary>
        private void ResetSymbolAndSettlement()
        {
            m_ComboSymbol.Items.Clear();
            m_ComboSymbol.Text = "";
            m_ComboSymbol.Visible = false;
            m_ComboSymbol.Enabled = false;
            m_ComboSettlementDealType.Visible = true;
            m_ComboSettlementDealType.Items.Clear();
            m_ComboSettlementDealType.Enabled = false;
            m_LabelBookIndicator.Visible = false;
            m_ComboBookIndicator.Visible = false;
            m_ComboBookIndicator.Enabled = false;
        }

        /// <summary>
        /// Setting SelectedIndex to 0 on the trading-type and currency-code combos requires each to
        /// hold at least one item at that point; an empty list makes WinForms throw
        /// ArgumentOutOfRangeException. The currency label and combo take the place of the sector
        /// pair in this layout.
        /// </summary>
        private void ApplyLmeLayout(bool f_bOptionType)
        {
            m_ComboExchange.Enabled = true;
            m_ComboInstrumentType.Enabled = true;
            m_LabelTradingType.Visible = true;
            m_ComboTradingType.Visible = true;
            m_ComboInstrument.Enabled = true;
            m_TxtBoxGroupSeries.Enabled = false;
            m_ComboTradingType.Enabled = true;
            FillTradingType("LME");
            m_ComboTradingType.SelectedIndex = 0;
            // Decided from the instrument combo's current text, which may differ from the
            // instrument type passed to EnableDisableSearchOptions.
            if (m_ComboInstrument.Text == "OPTION" || m_ComboInstrument.Text == "TAPO")
            {
                m_ComboOptionType.Enabled = true;
            }
            else
            {
                m_ComboOptionType.Text = "N/A";
                m_ComboOptionType.Enabled = false;
            }
            m_ComboSector.Enabled = false;
            m_ComboIndex.Enabled = false;
            m_TxtBoxSymbol.Enabled = true;
            m_ComboExpiryDates.Enabled = f_bOptionType;
            m_ComboCurrencyCode.Visible = true;
            m_ComboCurrencyCode.Enabled = true;
            m_LabelSector.Visible = false;
            m_LabelCurrencyCode.Visible = true;
            m_ComboSector.Visible = false;
            m_ComboSector.Enabled = false;
            m_ComboCurrencyCode.SelectedIndex = 0;
            HideSymbolCombo();
        }

        /// <summary>
        /// Leaves only the exchange, the symbol text box and group/series editable, with the sector
        /// shown disabled. The Visible state of the symbol controls is not changed here.
        /// </summary>
        private void ApplySymbolOnlyFields()
        {
            m_ComboExchange.Enabled = true;
            m_ComboInstrumentType.Enabled = false;
            m_ComboInstrument.Enabled = false;
            m_ComboOptionType.Enabled = false;
            m_ComboSector.Enabled = false;
            m_ComboIndex.Enabled = false;
            m_TxtBoxSymbol.Enabled = true;
            m_TxtBoxGroupSeries.Enabled = true;
            m_ComboExpiryDates.Enabled = false;
            HideTradingAndCurrency();
            ShowSector(false);
        }

        /// <summary>
        /// Base CCIL layout: settlement and book indicator are shown but disabled, and group/series
        /// and expiry are hidden. The instrument and option-type combos are enabled only as the
        /// caller requests.
        /// </summary>
        private void SetCcilCommonFields(bool f_bInstrumentEnabled, bool f_bOptionEnabled)
        {
            m_ComboExchange.Enabled = true;
            m_ComboInstrumentType.Enabled = true;
            m_ComboInstrument.Enabled = f_bInstrumentEnabled;
            m_ComboOptionType.Enabled = f_bOptionEnabled;
            m_ComboSector.Enabled = false;
            m_ComboIndex.Enabled = false;
            m_TxtBoxGroupSeries.Enabled = false;
            m_ComboExpiryDates.Enabled = false;
            HideTradingAndCurrency();
            m_LabelSector.Visible = true;
            m_LabelCurrencyCode.Visible = false;
            m_LabelSettlementType.Visible = true;
            m_ComboSettlementDealType.Visible = true;
            m_ComboSettlementDealType.Enabled = false;
            m_LabelBookIndicator.Visible = true;
            m_ComboBookIndicator.Visible = true;
            m_ComboBookIndicator.Enabled = false;
            m_LabelGroup.Visible = false;
            m_TxtBoxGroupSeries.Visible = false;
            m_LabelExpiryDate.Visible = false;
            m_ComboExpiryDates.Visible = false;
        }

        /// <summary>
        /// Instrument types not listed here leave the base layout from the CCIL case unchanged.
        /// NDSOM and NDS CALL MONEY differ only in the book-indicator tooltip text and in call
        /// money also emptying that list.
        /// </summary>
        private void ApplyCcilLayout(string f_strInstrumentType)
        {
            switch (f_strInstrumentType)
            {
                case "NDSOM":
                case "NDS CALL MONEY":
                    SetCcilCommonFields(true, false);
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrument, "Instrument");
                    m_ComboSettlementDealType.Enabled = true;
                    m_PortfoliotoolTip.SetToolTip(m_ComboSettlementDealType, "SettlementDealType");
                    m_ComboBookIndicator.Enabled = true;
                    if (f_strInstrumentType == "NDSOM")
                    {
                        m_PortfoliotoolTip.SetToolTip(m_ComboBookIndicator, "Book Indicator");
                    }
                    else
                    {
                        m_PortfoliotoolTip.SetToolTip(m_ComboBookIndicator, "BookIndicator");
                        m_ComboBookIndicator.Items.Clear();
                    }
                    break;

                // The instrument list is emptied before the combo is disabled, so no earlier
                // entries show in the disabled control.
                case "TREPS":
                    m_ComboInstrument.Items.Clear();
                    SetCcilCommonFields(false, false);
                    break;

                // This is the CCIL instrument type FOREX, not the FOREX segment handled in
                // EnableDisableSearchOptions. Only REPO gets a settlement/deal-type tooltip; both
                // types empty the settlement list.
                case "REPO":
                case "FOREX":
                    m_ComboInstrument.Items.Clear();
                    m_ComboBookIndicator.Items.Clear();
                    SetCcilCommonFields(false, false);
                    m_ComboInstrument.Visible = true;
                    if (f_strInstrumentType == "REPO")
                        m_PortfoliotoolTip.SetToolTip(m_ComboSettlementDealType, "SettlementDealType");
                    m_ComboSettlementDealType.Items.Clear();
                    break;

                // CALL swaps the symbol text box for an empty, enabled symbol combo, so the symbol
                // is chosen from a list.
                case "CALL":
                    m_ComboInstrument.Items.Clear();
                    SetCcilCommonFields(false, false);
                    m_ComboInstrument.Visible = true;
                    m_TxtBoxSymbol.Enabled = false;
                    m_ComboSymbol.Visible = true;
                    m_ComboSymbol.Enabled = true;
                    m_PortfoliotoolTip.SetToolTip(m_ComboSymbol, "Symbol");
                    m_ComboSymbol.Items.Clear();
                    m_ComboSettlementDealType.Items.Clear();
                    m_TxtBoxSymbol.Visible = false;
                    break;

                // CROMS enables both the instrument and option-type combos and relabels them "REPO
                // Ind.:" and "Instrument:". The caption reset at the top of
                // EnableDisableSearchOptions undoes this on the next call.
                case "CROMS":
                    SetCcilCommonFields(true, true);
                    m_LabelInstrument.Text = "REPO Ind.:";
                    m_LabelOptionType.Text = "Instrument:";
                    m_PortfoliotoolTip.SetToolTip(m_ComboOptionType, "Instrument");
                    m_PortfoliotoolTip.SetToolTip(m_ComboInstrument, "REPO Ind.");
                    m_LabelBookIndicator.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Common preparation for the international exchanges: the book indicator is hidden, the
        /// group label is shown in place of the settlement label, and the exchange and instrument
        /// type are enabled.
        /// </summary>
        private void PrepareInternationalFields()
        {
            m_ComboBookIndicator.Enabled = false;
            m_ComboBookIndicator.Visible = false;
            m_LabelBookIndicator.Visible = false;
            m_LabelGroup.Visible = true;
            m_LabelSettlementType.Visible = false;
            m_ComboExchange.Enabled = true;
            m_ComboInstrumentType.Enabled = true;
        }

        /// <summary>
        /// Tooltips shared by NYMEX, SGX, ICE and LIFFE. The contract-type tooltip is set
        /// separately by each caller except ICE.
        /// </summary>
        private void SetListedDerivativeToolTips()
        {
            m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
            m_PortfoliotoolTip.SetToolTip(m_ComboOptionType, "Option Type");
            m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
            m_PortfoliotoolTip.SetToolTip(m_ComboInstrument, "Instrument");
            m_PortfoliotoolTip.SetToolTip(m_ComboTradingType, "Trading Type");
            m_PortfoliotoolTip.SetToolTip(m_ComboExpiryDates, "Expiry Dates");
        }

        /// <summary>
        /// Tooltips shared by DGCX and BSE-INX.
        /// </summary>
        private void SetExchangeOptionToolTips()
        {
            m_PortfoliotoolTip.SetToolTip(m_ComboExpiryDates, "Expiry Dates");
            m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
            m_PortfoliotoolTip.SetToolTip(m_ComboContractType, "Contract Type");
            m_PortfoliotoolTip.SetToolTip(m_ComboOptionType, "Option Type");
            m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
        }

        /// <summary>
        /// Sets SelectedIndex to 0 straight after FillTradingType, so that call must leave the
        /// trading-type combo non-empty. The method also re-enables the instrument combo, which
        /// overrides callers that disabled it earlier. COMEX, DCE and NYMEX pass false for expiry;
        /// the listed-derivative and future/option layouts pass true.
        /// </summary>
        private void ApplyTradingTypeLayout(string f_strExchange, bool f_bExpiryEnabled)
        {
            m_ComboSector.Enabled = false;
            m_ComboIndex.Enabled = false;
            m_TxtBoxSymbol.Enabled = true;
            m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
            m_TxtBoxGroupSeries.Enabled = false;
            m_ComboExpiryDates.Enabled = f_bExpiryEnabled;
            m_ComboExpiryDates.Visible = true;
            m_PortfoliotoolTip.SetToolTip(m_ComboExpiryDates, "Expiry Dates");
            m_LabelTradingType.Visible = true;
            m_ComboTradingType.Visible = true;
            FillTradingType(f_strExchange);
            m_ComboTradingType.SelectedIndex = 0;
            m_ComboInstrument.Enabled = true;
            m_PortfoliotoolTip.SetToolTip(m_ComboInstrument, "Instrument");
            m_ComboTradingType.Enabled = true;
            m_PortfoliotoolTip.SetToolTip(m_ComboTradingType, "Trading Type");
            m_ComboCurrencyCode.Visible = false;
            ShowSector(false);
            HideSymbolCombo();
        }

        /// <summary>
        /// The instrument combo is disabled here, but ApplyTradingTypeLayout re-enables it at the
        /// end, so its final state is enabled. FUTURE in the instrument combo is overwritten with
        /// "N/A" and disables the option type; any other text enables it.
        /// </summary>
        private void ApplyListedDerivativeLayout(string f_strExchange)
        {
            PrepareInternationalFields();
            m_ComboInstrument.Enabled = false;
            if (m_ComboInstrument.Text == "FUTURE")
            {
                m_ComboInstrument.Text = "N/A";
                m_ComboOptionType.Enabled = false;
            }
            else
            {
                m_ComboOptionType.Enabled = true;
            }
            ShowContractTypeNA(false);
            SetContractCheckDisabled();
            ApplyTradingTypeLayout(f_strExchange, true);
        }

        /// <summary>
        /// For CBOT and CME the option-type tooltip is set up front; for BURSAMALAYSIA it is set
        /// only when the instrument reads OPTION, and a contract-type tooltip is added instead.
        /// Instrument text other than FUTURE or OPTION skips the contract changes and goes straight
        /// to the trading-type layout, which re-enables the instrument combo.
        /// </summary>
        private void ApplyFutureOptionLayout(string f_strExchange)
        {
            bool bBursa = f_strExchange == "BURSAMALAYSIA";
            PrepareInternationalFields();
            m_ComboInstrument.Enabled = false;
            m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
            if (!bBursa)
                m_PortfoliotoolTip.SetToolTip(m_ComboOptionType, "Option Type");
            string strInstrument = m_ComboInstrument.Text;
            if (strInstrument == "FUTURE" || strInstrument == "OPTION")
            {
                if (strInstrument == "FUTURE")
                {
                    m_ComboInstrument.Text = "N/A";
                    m_ComboOptionType.Enabled = false;
                }
                else
                {
                    m_ComboOptionType.Enabled = true;
                    m_PortfoliotoolTip.SetToolTip(m_ComboOptionType, "Option Type");
                }
                ShowContractTypeNA(false);
                if (bBursa)
                    m_PortfoliotoolTip.SetToolTip(m_ComboContractType, "Contract Type");
                SetContractCheckDisabled();
            }
            ApplyTradingTypeLayout(f_strExchange, true);
        }

        /// <summary>
        /// bFutCom is read before FillInstrument runs, so it reflects the selection as it was on
        /// entry. With FUTCOM, the contract combo and check box are enabled and the box is checked;
        /// otherwise the combo shows "N/A", disabled, and the box is unchecked and disabled.
        /// FillContractType runs after ShowContractTypeNA has emptied the contract list.
        /// </summary>
        private void ApplyNmceLayout()
        {
            PrepareInternationalFields();
            bool bFutCom = m_ComboInstrument.Text == "FUTCOM";
            if (bFutCom)
                FillInstrument(m_ComboExchange.Text, m_ComboInstrumentType.Text);
            m_ComboOptionType.Enabled = false;
            ShowContractTypeNA(bFutCom);
            m_ChkBoxContractType.Checked = bFutCom;
            m_ChkBoxContractType.Visible = true;
            m_ChkBoxContractType.Enabled = bFutCom;

            m_ComboSector.Enabled = false;
            m_ComboIndex.Enabled = false;
            m_TxtBoxSymbol.Enabled = true;
            m_TxtBoxGroupSeries.Enabled = false;
            m_ComboExpiryDates.Enabled = false;
            m_ComboExpiryDates.Visible = true;
            m_LabelTradingType.Visible = false;
            m_ComboTradingType.Visible = false;
            FillContractType();
            m_ComboInstrument.Enabled = true;
            m_ComboTradingType.Enabled = false;
            m_ComboCurrencyCode.Visible = false;
            HideSector();
            HideSymbolCombo();
        }

        /// <summary>
        /// Futures layout for the SMX, GBOT, BFX, DGCX and BSE-INX segments: the instrument text
        /// becomes "N/A", the contract-type combo and check box are editable, and expiry is shown
        /// but disabled.
        /// </summary>
        private void SetFutureContractLayout()
        {
            m_ComboInstrument.Text = "N/A";
            m_ComboOptionType.Enabled = false;
            ShowContractTypeNA(true);
            m_ChkBoxContractType.Checked = true;
            m_ChkBoxContractType.Visible = true;
            m_ChkBoxContractType.Enabled = true;
            m_ComboExpiryDates.Enabled = false;
            m_ComboExpiryDates.Visible = true;
        }

        /// <summary>
        /// Setting SelectedIndex to 0 requires FillOptionType to add at least one item for the
        /// given exchange key. The callers empty the option-type list just before this method runs.
        /// </summary>
        private void SetOptionContractLayout(string f_strExchange)
        {
            m_ComboOptionType.Enabled = true;
            ShowContractTypeNA(false);
            SetContractCheckDisabled();
            FillOptionType(f_strExchange);
            m_ComboOptionType.SelectedIndex = 0;
        }

        /// <summary>
        /// Used for both SPOT (false) and SPREAD (true); only the expiry combo's Enabled state
        /// differs. The contract controls are shown as "N/A" and cannot be changed.
        /// </summary>
        private void SetSpotContractLayout(bool f_bExpiryEnabled)
        {
            m_ComboInstrument.Text = "N/A";
            m_ComboOptionType.Enabled = false;
            ShowContractTypeNA(false);
            SetContractCheckDisabled();
            m_ComboExpiryDates.Enabled = f_bExpiryEnabled;
            m_ComboExpiryDates.Visible = true;
        }

        /// <summary>
        /// Shows the trading-type pair empty and disabled. ApplyTradingTypeLayout, by contrast,
        /// fills and enables it. The instrument combo is not re-enabled here, so it stays disabled
        /// as the calling segment left it.
        /// </summary>
        private void ApplyDisabledTradingTypeLayout()
        {
            m_ComboSector.Enabled = false;
            m_ComboIndex.Enabled = false;
            m_TxtBoxSymbol.Enabled = true;
            m_TxtBoxGroupSeries.Enabled = false;
            m_LabelTradingType.Visible = true;
            m_ComboTradingType.Items.Clear();
            m_ComboTradingType.Visible = true;
            m_ComboTradingType.Enabled = false;
            m_ComboCurrencyCode.Visible = false;
            ShowSector(false);
            HideSymbolCombo();
        }

        /// <summary>
        /// Tooltips shared by FIMMDA and FBIL; they are set before the instrument-type check.
        /// </summary>
        private void SetBondIndexToolTips()
        {
            m_PortfoliotoolTip.SetToolTip(m_ComboInstrumentType, "Instrument Type");
            m_PortfoliotoolTip.SetToolTip(m_ComboIndex, "Index");
            m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
        }

        /// <summary>
        /// Bond-index layout: the index is the main filter and ends enabled and visible, so the
        /// final cleanup keeps its list. The sector is shown but disabled and is emptied. Book
        /// indicator, group/series and the contract controls are hidden.
        /// </summary>
        private void ApplyBondIndexLayout()
        {
            m_LabelBookIndicator.Visible = false;
            m_LabelIndex.Visible = true;
            m_LabelSettlementType.Visible = false;
            m_ComboInstrument.Enabled = false;
            m_ComboOptionType.Enabled = false;
            m_ComboSector.Enabled = false;
            m_ComboSymbol.Enabled = false;
            m_ComboSymbol.Visible = false;
            m_ComboExpiryDates.Enabled = false;
            HideTradingAndCurrency();
            ShowSector(false);
            m_ComboBookIndicator.Enabled = false;
            m_ComboBookIndicator.Visible = false;
            m_TxtBoxGroupSeries.Visible = false;
            m_TxtBoxGroupSeries.Enabled = false;
            m_ComboContractType.Visible = false;
            m_ChkBoxContractType.Visible = false;
            m_ComboExchange.Enabled = true;
            m_ComboInstrumentType.Enabled = true;
            m_ComboIndex.Enabled = true;
            m_ComboIndex.Visible = true;
            m_TxtBoxSymbol.Enabled = true;
            m_TxtBoxSymbol.Visible = true;
            m_LabelGroup.Visible = true;
        }
    }
}
