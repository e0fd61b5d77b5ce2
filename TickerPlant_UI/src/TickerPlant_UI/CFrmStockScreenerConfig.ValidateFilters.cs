/*
 * Checks every min/max filter box on the stock screener configuration form and returns 0 when all
 * pass or -1 at the first failure. ValidateFilters runs three passes in a fixed order. First, each
 * box goes to ValidateTextBoxValue. Next, the text after the first decimal point may hold at most
 * four characters. Last, each min/max pair with both sides filled is compared as doubles. Nine
 * groups of boxes take part only while their check box is ticked, and a failed precision or range
 * check shows a message box and moves focus to the offending box.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;

using TickerPlant_Common;
namespace TickerPlant_UI
{
    public partial class CFrmStockScreenerConfig : Form
    {
        /// <summary>
        /// Returns a short status: 0 when every check passed, -1 when one check stopped the run.
        /// The value does not say which check failed; the user learns that only from any message
        /// box and from where focus lands. Apart from moving focus, this method writes nothing to
        /// the form. Callers should compare against -1 or 0 rather than treat the result as a
        /// count.
        /// </summary>
        private short ValidateFilters()
        {
            try
            {
                // nIndex and strTemp are scratch values shared by every precision block below.
                // Each block assigns both before reading them, so nothing carries over from one
                // text box to the next.
                int nIndex = 0;
                string strTemp = "";
                // First pass. Each always-present box goes to ValidateTextBoxValue in turn, and a
                // result of exactly -1 returns at once, so no later box is looked at. Any other
                // result lets the run go on. When several boxes are bad, this order decides which
                // one the user hears about first.
                if (-1 == ValidateTextBoxValue(m_txtboxLTPMin))
                {
                    return - 1;
                }
                // Max is validated only after Min has passed. If Min already returned -1, a bad
                // Max box shows up only on the next call, after Min has been corrected.
                if (-1 == ValidateTextBoxValue(m_txtboxLTPMax))
                {
                    return -1;
                }
                // Each of these calls receives the TextBox control itself, not its text. A new
                // filter box added to the form needs an entry here and, if it has a decimal limit
                // or a partner box, matching entries in the two later passes.
                if (-1 == ValidateTextBoxValue(m_txtboxMarketCapMin))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxMarketCapMax))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxNetSalesTTMMin))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxNetSalesTTMMax))
                {
                    return -1;
                }
                // The ESP, PE, PB, PS and face value pairs keep the Min-then-Max order. Each call
                // stands alone, and nothing is gathered across calls.
                if (-1 == ValidateTextBoxValue(m_txtboxESPMin))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxESPMax))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxPERatioMin))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxPERatioMax))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxPBRatioMin))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxPBRatioMax))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxPSRatioMin))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxPSRatioMax))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxFaceValueMin))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxFaceValueMax))
                {
                    return -1;
                }
                // From book value down through the YOY net profit pair, the Max box is validated
                // before the Min box, the reverse of the pairs above. When both boxes of one of
                // these pairs fail, the Max box is the one stopped on in this pass.
                if (-1 == ValidateTextBoxValue(m_txtboxBookValueMax))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxBookValueMin))
                {
                    return -1;
                }
                // Debt/equity follows the same Max-first order as book value. In the precision and
                // range passes these boxes are handled Min-first, so the first-failing box can
                // differ between passes for the same pair.
                if (-1 == ValidateTextBoxValue(m_txtboxDebtEquityRatioMax))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxDebtEquityRatioMin))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxOPMARGINMax))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxOPMARGINMin))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxNPMMax))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxNPMMin))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxRONWMax))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxRONWMin))
                {
                    return -1;
                }
                // The QOQ and YOY pairs are validated like every other always-present pair: with
                // no check box gating them, they are validated whether or not the user means to
                // filter on them.
                if (-1 == ValidateTextBoxValue(m_txtboxNetSalesQOQMax))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxNetSalesQOQMin))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxNetProfitAfterTaxQOQMax))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxNetProfitAfterTaxQOQMin))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxNetSalesYOYMax))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxNetSalesYOYMin))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxNetProfitAfterTaxYOYMax))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxNetProfitAfterTaxYOYMin))
                {
                    return -1;
                }
                // Percent change returns to Min-first order and ends the list of always-present
                // boxes; everything after it depends on a check box.
                if (-1 == ValidateTextBoxValue(m_txtboxPercentChangeMin))
                {
                    return -1;
                }
                if (-1 == ValidateTextBoxValue(m_txtboxPercentChangeMax))
                {
                    return -1;
                }

                // The nine groups from here on are validated only while their check box is ticked.
                // With the box clear, both of its text boxes are skipped in all three passes, so
                // whatever text they hold cannot make the method return -1.
                if (m_ChkIndFrgn.Checked == true)
                {
                    if (-1 == ValidateTextBoxValue(m_TxtIndFrgnMin))
                    {
                        return -1;
                    }
                    if (-1 == ValidateTextBoxValue(m_TxtIndFrgnMax))
                    {
                        return -1;
                    }
                }
                // m_ChkFrgn gates its own pair independently of m_ChkIndFrgn. Ticking one does not
                // bring the other group's boxes into the check, and any mix of ticked groups is
                // allowed.
                if (m_ChkFrgn.Checked == true)
                {
                    if (-1 == ValidateTextBoxValue(m_TxtFrgnMin))
                    {
                        return -1;
                    }
                    if (-1 == ValidateTextBoxValue(m_TxtFrgnMax))
                    {
                        return -1;
                    }
                }
                if (m_ChkInst.Checked == true)
                {
                    if (-1 == ValidateTextBoxValue(m_TxtInstMin))
                    {
                        return -1;
                    }
                    if (-1 == ValidateTextBoxValue(m_TxtInstMax))
                    {
                        return -1;
                    }
                }
                // The Corp, Gov and Public groups use the same pattern: the check box is read once
                // for the pair, then Min and Max are validated with the early return.
                if (m_ChkCorp.Checked == true)
                {
                    if (-1 == ValidateTextBoxValue(m_TxtCorpMin))
                    {
                        return -1;
                    }
                    if (-1 == ValidateTextBoxValue(m_TxtCorpMax))
                    {
                        return -1;
                    }
                }
                if (m_ChkGov.Checked == true)
                {
                    if (-1 == ValidateTextBoxValue(m_TxtGovMin))
                    {
                        return -1;
                    }
                    if (-1 == ValidateTextBoxValue(m_TxtGovMax))
                    {
                        return -1;
                    }
                }
                if (m_ChkPublic.Checked == true)
                {
                    if (-1 == ValidateTextBoxValue(m_TxtPublicMin))
                    {
                        return -1;
                    }
                    if (-1 == ValidateTextBoxValue(m_TxtPublicMax))
                    {
                        return -1;
                    }
                }
                // m_ChkCurrent is read here and again in the precision and range passes. The
                // method reads it three separate times, so it relies on the check box staying the
                // same for the whole call.
                if (m_ChkCurrent.Checked == true)
                {
                    if (-1 == ValidateTextBoxValue(m_TxtCurrentMin))
                    {
                        return -1;
                    }
                    if (-1 == ValidateTextBoxValue(m_TxtCurrentMax))
                    {
                        return -1;
                    }
                }
                // m_Chk52WHigh and m_Chk52WLow close the gated list. Once both pairs pass here,
                // the run moves on to the decimal-precision pass.
                if (m_Chk52WHigh.Checked == true)
                {
                    if (-1 == ValidateTextBoxValue(m_Txt52WHighMin))
                    {
                        return -1;
                    }
                    if (-1 == ValidateTextBoxValue(m_Txt52WHighMax))
                    {
                        return -1;
                    }
                }
                if (m_Chk52WLow.Checked == true)
                {
                    if (-1 == ValidateTextBoxValue(m_Txt52WLowMin))
                    {
                        return -1;
                    }
                    if (-1 == ValidateTextBoxValue(m_Txt52WLowMax))
                    {
                        return -1;
                    }
                }

                /////////////////////////////////////////////
                //ENSURE PRECISION OF EACH MIN MAX VALUE////
                /////////////////////////////////////////////
                nIndex = m_txtboxLTPMin.Text.IndexOf(".");
                // IndexOf returns -1 when the text has no '.', so whole numbers such as "250" and
                // empty boxes skip the check entirely. Only text with at least one '.' is
                // measured.
                if (nIndex > -1)
                {
                    // Everything after the first '.' is taken, not just digits. For "123.45678",
                    // nIndex is 3 and strTemp is "45678", five characters, which fails. "123.4567"
                    // leaves four and passes. "12." leaves an empty string and passes.
                    strTemp = m_txtboxLTPMin.Text.Substring(nIndex + 1);

                    // The test counts characters, not digits. "7.1234 " with a trailing space
                    // gives five characters after the point and is rejected, while "1.2.3" gives
                    // "2.3", three characters, and passes this pass.
                    if (strTemp.Length > 4)
                    {
                        // Every box uses the same precision message constant and the same caption.
                        // The user can tell which field is meant only from where focus lands right
                        // after the message closes.
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Focus moves to the box that failed only after the message box has been
                        // shown. Returning at once keeps the other boxes from stacking further
                        // messages in the same call.
                        m_txtboxLTPMin.Focus();
                        return -1;
                    }
                }


                // The Max box gets its own check even when Min passed. Both sides of every pair
                // are limited on their own, and nothing here compares the two.
                nIndex = m_txtboxLTPMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxLTPMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxLTPMax.Focus();
                        return -1;
                    }
                }


                // Market cap Min: "1500.12345" has nIndex 4 and five characters after the point,
                // so the message appears and focus goes to this box. "1500.1234" passes.
                nIndex = m_txtboxMarketCapMin.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxMarketCapMin.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxMarketCapMin.Focus();
                        return -1;
                    }
                }


                // Market cap Max is checked only after Min has passed; a long decimal in both
                // boxes shows one message, for Min.
                nIndex = m_txtboxMarketCapMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxMarketCapMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxMarketCapMax.Focus();
                        return -1;
                    }
                }


                // The TTM net sales pair follows the same steps; the limit of four is written out
                // in each block rather than shared, so changing it means editing every block.
                nIndex = m_txtboxNetSalesTTMMin.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxNetSalesTTMMin.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNetSalesTTMMin.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxNetSalesTTMMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxNetSalesTTMMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNetSalesTTMMax.Focus();
                        return -1;
                    }
                }


                // For the ESP Min box, "-3.14159" gives nIndex 2 and "14159", five characters, so
                // it is rejected. A leading minus sign does not affect the count because only the
                // text after the point is measured.
                nIndex = m_txtboxESPMin.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxESPMin.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxESPMin.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxESPMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxESPMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxESPMax.Focus();
                        return -1;
                    }
                }


                // In the PE ratio pair, ".5" gives nIndex 0 and strTemp "5", one character, which
                // passes. Text that starts with the point is handled the same way as "0.5".
                nIndex = m_txtboxPERatioMin.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxPERatioMin.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxPERatioMin.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxPERatioMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxPERatioMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxPERatioMax.Focus();
                        return -1;
                    }
                }


                // The PB and PS ratio blocks repeat the pattern Min then Max. Each block returns
                // on its own failure, so at most one precision message is shown per call.
                nIndex = m_txtboxPBRatioMin.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxPBRatioMin.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxPBRatioMin.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxPBRatioMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxPBRatioMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxPBRatioMax.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxPSRatioMin.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxPSRatioMin.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxPSRatioMin.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxPSRatioMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxPSRatioMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxPSRatioMax.Focus();
                        return -1;
                    }
                }

                // The face value pair: "10.00000" fails with five characters even though the extra
                // zeros add no value, because the check measures text length rather than the
                // number.
                nIndex = m_txtboxFaceValueMin.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxFaceValueMin.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxFaceValueMin.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxFaceValueMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxFaceValueMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxFaceValueMax.Focus();
                        return -1;
                    }
                }


                // In this pass book value is checked Min before Max, unlike the first pass. A pair
                // with a long decimal in both boxes therefore reports the Min box here.
                nIndex = m_txtboxBookValueMin.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxBookValueMin.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxBookValueMin.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxBookValueMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxBookValueMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxBookValueMax.Focus();
                        return -1;
                    }
                }


                // The debt/equity pair, like book value, runs Min-first here. "0.75" passes with
                // two characters, while "0.753125" fails with six.
                nIndex = m_txtboxDebtEquityRatioMin.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxDebtEquityRatioMin.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxDebtEquityRatioMin.Focus();
                        return -1;
                    }
                }

                
                nIndex = m_txtboxDebtEquityRatioMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxDebtEquityRatioMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxDebtEquityRatioMax.Focus();
                        return -1;
                    }
                }


                // The operating margin and NPM pairs are limited the same way. A value such as
                // "12.5%" would leave "5%", two characters, so it gets past this pass.
                nIndex = m_txtboxOPMARGINMin.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxOPMARGINMin.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxOPMARGINMin.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxOPMARGINMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxOPMARGINMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxOPMARGINMax.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxNPMMin.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxNPMMin.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNPMMin.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxNPMMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxNPMMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNPMMax.Focus();
                        return -1;
                    }
                }


                // The RONW pair: "18.2" passes with one character after the point, and "18.20001"
                // fails with five.
                nIndex = m_txtboxRONWMin.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxRONWMin.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxRONWMin.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxRONWMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxRONWMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxRONWMax.Focus();
                        return -1;
                    }
                }


                // The QOQ pairs follow. The limit counts characters even in a negative growth
                // figure: "-4.56789" fails with five characters after the point.
                nIndex = m_txtboxNetSalesQOQMin.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxNetSalesQOQMin.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNetSalesQOQMin.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxNetSalesQOQMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxNetSalesQOQMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNetSalesQOQMax.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxNetProfitAfterTaxQOQMin.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxNetProfitAfterTaxQOQMin.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNetProfitAfterTaxQOQMin.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxNetProfitAfterTaxQOQMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxNetProfitAfterTaxQOQMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNetProfitAfterTaxQOQMax.Focus();
                        return -1;
                    }
                }


                // The YOY pairs use the same blocks. Each failure returns -1 at once, so the
                // remaining boxes are checked only after this one is corrected and the method is
                // called again.
                nIndex = m_txtboxNetSalesYOYMin.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxNetSalesYOYMin.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNetSalesYOYMin.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxNetSalesYOYMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxNetSalesYOYMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNetSalesYOYMax.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxNetProfitAfterTaxYOYMin.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxNetProfitAfterTaxYOYMin.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNetProfitAfterTaxYOYMin.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxNetProfitAfterTaxYOYMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxNetProfitAfterTaxYOYMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNetProfitAfterTaxYOYMax.Focus();
                        return -1;
                    }
                }


                // Percent change ends the always-present boxes in this pass. "2.5" passes and
                // "2.55555" fails with five characters.
                nIndex = m_txtboxPercentChangeMin.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxPercentChangeMin.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxPercentChangeMin.Focus();
                        return -1;
                    }
                }


                nIndex = m_txtboxPercentChangeMax.Text.IndexOf(".");
                if (nIndex > -1)
                {
                    strTemp = m_txtboxPercentChangeMax.Text.Substring(nIndex + 1);

                    if (strTemp.Length > 4)
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxPercentChangeMax.Focus();
                        return -1;
                    }
                }

                // Gated precision checks start here. The check box is read again, so a group that
                // was ticked and passed the first pass is checked here under the same gate.
                if (m_ChkIndFrgn.Checked == true)
                {
                    // Inside a ticked group, the Min box is measured first. "0.12345" gives five
                    // characters and stops the run with focus on m_TxtIndFrgnMin.
                    nIndex = m_TxtIndFrgnMin.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_TxtIndFrgnMin.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtIndFrgnMin.Focus();
                            return -1;
                        }
                    }


                    nIndex = m_TxtIndFrgnMax.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_TxtIndFrgnMax.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtIndFrgnMax.Focus();
                            return -1;
                        }
                    }
                }

                // A cleared m_ChkFrgn skips both boxes, so a long decimal left in a hidden or
                // unused group never triggers the precision message.
                if (m_ChkFrgn.Checked == true)
                {
                    nIndex = m_TxtFrgnMin.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_TxtFrgnMin.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtFrgnMin.Focus();
                            return -1;
                        }
                    }


                    nIndex = m_TxtFrgnMax.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_TxtFrgnMax.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtFrgnMax.Focus();
                            return -1;
                        }
                    }
                }

                // The Inst, Corp, Gov and Public groups below repeat the gated Min-then-Max
                // precision block unchanged.
                if (m_ChkInst.Checked == true)
                {
                    nIndex = m_TxtInstMin.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_TxtInstMin.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtInstMin.Focus();
                            return -1;
                        }
                    }


                    nIndex = m_TxtInstMax.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_TxtInstMax.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtInstMax.Focus();
                            return -1;
                        }
                    }
                }

                if (m_ChkCorp.Checked == true)
                {
                    nIndex = m_TxtCorpMin.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_TxtCorpMin.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtCorpMin.Focus();
                            return -1;
                        }
                    }


                    nIndex = m_TxtCorpMax.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_TxtCorpMax.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtCorpMax.Focus();
                            return -1;
                        }
                    }
                }

                if (m_ChkGov.Checked == true)
                {
                    nIndex = m_TxtGovMin.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_TxtGovMin.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtGovMin.Focus();
                            return -1;
                        }
                    }


                    nIndex = m_TxtGovMax.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_TxtGovMax.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtGovMax.Focus();
                            return -1;
                        }
                    }
                }

                if (m_ChkPublic.Checked == true)
                {
                    nIndex = m_TxtPublicMin.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_TxtPublicMin.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtPublicMin.Focus();
                            return -1;
                        }
                    }


                    nIndex = m_TxtPublicMax.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_TxtPublicMax.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtPublicMax.Focus();
                            return -1;
                        }
                    }
                }

                // m_ChkCurrent gates its pair here as in the first pass. "45.6" passes, and
                // "45.678901" fails with six characters after the point.
                if (m_ChkCurrent.Checked == true)
                {
                    nIndex = m_TxtCurrentMin.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_TxtCurrentMin.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtCurrentMin.Focus();
                            return -1;
                        }
                    }


                    nIndex = m_TxtCurrentMax.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_TxtCurrentMax.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtCurrentMax.Focus();
                            return -1;
                        }
                    }
                }

                // The 52W high pair: with m_Chk52WHigh ticked, "1.00005" in the Min box fails and
                // focus goes to m_Txt52WHighMin.
                if (m_Chk52WHigh.Checked == true)
                {
                    nIndex = m_Txt52WHighMin.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_Txt52WHighMin.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_Txt52WHighMin.Focus();
                            return -1;
                        }
                    }


                    nIndex = m_Txt52WHighMax.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_Txt52WHighMax.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_Txt52WHighMax.Focus();
                            return -1;
                        }
                    }
                }

                // The 52W low pair is the last precision check. Once it passes, the run goes on to
                // comparing each Min with its Max.
                if (m_Chk52WLow.Checked == true)
                {
                    nIndex = m_Txt52WLowMin.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_Txt52WLowMin.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_Txt52WLowMin.Focus();
                            return -1;
                        }
                    }


                    nIndex = m_Txt52WLowMax.Text.IndexOf(".");
                    if (nIndex > -1)
                    {
                        strTemp = m_Txt52WLowMax.Text.Substring(nIndex + 1);

                        if (strTemp.Length > 4)
                        {
                            CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_Txt52WLowMax.Focus();
                            return -1;
                        }
                    }
                }

                ///////////////////////////////////////////////
                //ENSURE MIN VALUE IS LESS THAN OR EQUAL TO MAX//
                ///////////////////////////////////////////////
                if (Convert.ToString(m_txtboxLTPMin.Text).Trim() != ""  && Convert.ToString(m_txtboxLTPMax.Text).Trim() != "")
                {
                    // The comparison above runs only when both trimmed texts are non-empty. A pair
                    // with one side blank is left open-ended and never compared. The test is
                    // strict: Min "100" with Max "100" passes, while Min "100.5" with Max "100"
                    // fails.
                    if (Convert.ToDouble(m_txtboxLTPMin.Text) > Convert.ToDouble(m_txtboxLTPMax.Text))
                    {
                        // Each pair has its own range message constant, unlike the single
                        // precision message. After it closes, focus always goes to the Min box,
                        // whichever side the user typed wrong.
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_LTP_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxLTPMin.Focus();
                        return -1;
                    }
                }
                // Here the Max side is tested for blank first. The outcome is the same because &&
                // requires both sides to be non-empty.
                if (Convert.ToString(m_txtboxMarketCapMax.Text).Trim() != "" && Convert.ToString(m_txtboxMarketCapMin.Text).Trim() != "")
                {
                    if (Convert.ToDouble(m_txtboxMarketCapMin.Text) > Convert.ToDouble(m_txtboxMarketCapMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_MARKET_CAP_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxMarketCapMin.Focus();
                        return -1;
                    }
                }

                if (Convert.ToString(m_txtboxNetSalesTTMMin.Text).Trim() != "" && Convert.ToString(m_txtboxNetSalesTTMMax.Text).Trim() != "")
                {
                    // For TTM net sales, Min "5000" and Max "4999.9999" compare as 5000 >
                    // 4999.9999, so the message is shown and m_txtboxNetSalesTTMMin gets focus.
                    if (Convert.ToDouble(m_txtboxNetSalesTTMMin.Text) > Convert.ToDouble(m_txtboxNetSalesTTMMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_NET_SALES_TTM_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNetSalesTTMMin.Focus();
                        return -1;
                    }
                }

                if (Convert.ToString(m_txtboxESPMin.Text).Trim() != "" && Convert.ToString(m_txtboxESPMax.Text).Trim() != "")
                {
                    // Negative values compare numerically, not as text. Min "-2" with Max "-5"
                    // fails because -2 > -5, while Min "-5" with Max "-2" passes.
                    if (Convert.ToDouble(m_txtboxESPMin.Text) > Convert.ToDouble(m_txtboxESPMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_ESP_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxESPMin.Focus();
                        return -1;
                    }
                }

                if (Convert.ToString(m_txtboxPERatioMax.Text).Trim() != "" && Convert.ToString(m_txtboxPERatioMin.Text).Trim() != "")
                {
                    // For the PE ratio, Min "9" with Max "15" passes even though "9" sorts after
                    // "15" as text, because both are converted to double first.
                    if (Convert.ToDouble(m_txtboxPERatioMin.Text) > Convert.ToDouble(m_txtboxPERatioMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_PE_RATIO_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxPERatioMin.Focus();
                        return -1;
                    }
                }

                if (Convert.ToString(m_txtboxPBRatioMax.Text).Trim() != "" && Convert.ToString(m_txtboxPBRatioMin.Text).Trim() != "")
                {
                    // The PB and PS pairs repeat the pattern. Only Min greater than Max fails, so
                    // equal bounds describe a single allowed value and are accepted.
                    if (Convert.ToDouble(m_txtboxPBRatioMin.Text) > Convert.ToDouble(m_txtboxPBRatioMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_PB_RATIO_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxPBRatioMin.Focus();
                        return -1;
                    }
                }

                if (Convert.ToString(m_txtboxPSRatioMax.Text).Trim() != "" && Convert.ToString(m_txtboxPSRatioMin.Text).Trim() != "")
                {
                    if (Convert.ToDouble(m_txtboxPSRatioMin.Text) > Convert.ToDouble(m_txtboxPSRatioMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_PS_RATIO_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxPSRatioMin.Focus();
                        return -1;
                    }
                }

                if (Convert.ToString(m_txtboxFaceValueMin.Text).Trim() != "" && Convert.ToString(m_txtboxFaceValueMax.Text).Trim() != "")
                {
                    // For face value, Min "10.0" and Max "10" are equal as doubles and pass, even
                    // though their text differs.
                    if (Convert.ToDouble(m_txtboxFaceValueMin.Text) > Convert.ToDouble(m_txtboxFaceValueMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_FACE_VALUE_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxFaceValueMin.Focus();
                        return -1;
                    }
                }

                if (Convert.ToString(m_txtboxBookValueMin.Text).Trim() != "" && Convert.ToString(m_txtboxBookValueMax.Text).Trim() != "")
                {
                    // The book value comparison runs Min against Max like the others, so the order
                    // used in the first pass has no effect here.
                    if (Convert.ToDouble(m_txtboxBookValueMin.Text) > Convert.ToDouble(m_txtboxBookValueMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_BOOK_VALUE_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxBookValueMin.Focus();
                        return -1;
                    }
                }

                if (Convert.ToString(m_txtboxDebtEquityRatioMin.Text).Trim() != "" && Convert.ToString(m_txtboxDebtEquityRatioMax.Text).Trim() != "")
                {
                    // Debt/equity: Min "1.5" with Max "0.5" fails, and the message constant chosen
                    // is the debt/equity one, not the shared precision text.
                    if (Convert.ToDouble(m_txtboxDebtEquityRatioMin.Text) > Convert.ToDouble(m_txtboxDebtEquityRatioMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_DEBT_EQUITY_RATION_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxDebtEquityRatioMin.Focus();
                        return -1;
                    }
                }

                if (Convert.ToString(m_txtboxOPMARGINMin.Text).Trim() != "" && Convert.ToString(m_txtboxOPMARGINMax.Text).Trim() != "")
                {
                    // The operating margin and NPM pairs follow; each compares only its own Min
                    // and Max boxes, never values across different pairs.
                    if (Convert.ToDouble(m_txtboxOPMARGINMin.Text) > Convert.ToDouble(m_txtboxOPMARGINMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_OP_MARGIN_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxOPMARGINMin.Focus();
                        return -1;
                    }
                }

                if (Convert.ToString(m_txtboxNPMMin.Text).Trim() != "" && Convert.ToString(m_txtboxNPMMax.Text).Trim() != "")
                {
                    if (Convert.ToDouble(m_txtboxNPMMin.Text) > Convert.ToDouble(m_txtboxNPMMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_NPM_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNPMMin.Focus();
                        return -1;
                    }
                }

                if (Convert.ToString(m_txtboxRONWMin.Text).Trim() != "" && Convert.ToString(m_txtboxRONWMax.Text).Trim() != "")
                {
                    // RONW: Min "25" with Max "20" fails because 25 > 20, and the RONW range
                    // message is shown with focus on the Min box.
                    if (Convert.ToDouble(m_txtboxRONWMin.Text) > Convert.ToDouble(m_txtboxRONWMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_RONW_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxRONWMin.Focus();
                        return -1;
                    }
                }

                if (Convert.ToString(m_txtboxRONWMin.Text).Trim() != "" && Convert.ToString(m_txtboxRONWMax.Text).Trim() != "")
                {
                    if (Convert.ToDouble(m_txtboxRONWMin.Text) > Convert.ToDouble(m_txtboxRONWMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_RONW_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxRONWMin.Focus();
                        return -1;
                    }
                }

                if (Convert.ToString(m_txtboxNetSalesQOQMin.Text).Trim() != "" && Convert.ToString(m_txtboxNetSalesQOQMax.Text).Trim() != "")
                {
                    // The QOQ and YOY pairs each have their own message constant. A growth range
                    // such as Min "-10" with Max "30" passes.
                    if (Convert.ToDouble(m_txtboxNetSalesQOQMin.Text) > Convert.ToDouble(m_txtboxNetSalesQOQMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_NET_SALES_QOQ_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNetSalesQOQMin.Focus();
                        return -1;
                    }
                }

                if (Convert.ToString(m_txtboxNetProfitAfterTaxQOQMin.Text).Trim() != "" && Convert.ToString(m_txtboxNetProfitAfterTaxQOQMax.Text).Trim() != "")
                {
                    if (Convert.ToDouble(m_txtboxNetProfitAfterTaxQOQMin.Text) > Convert.ToDouble(m_txtboxNetProfitAfterTaxQOQMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_NET_PROFIT_AFTER_TAX_QOQ_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNetProfitAfterTaxQOQMin.Focus();
                        return -1;
                    }
                }

                if (Convert.ToString(m_txtboxNetSalesYOYMin.Text).Trim() != "" && Convert.ToString(m_txtboxNetSalesYOYMax.Text).Trim() != "")
                {
                    if (Convert.ToDouble(m_txtboxNetSalesYOYMin.Text) > Convert.ToDouble(m_txtboxNetSalesYOYMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_NET_SALES_YOY_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNetSalesYOYMin.Focus();
                        return -1;
                    }
                }

                if (Convert.ToString(m_txtboxNetProfitAfterTaxYOYMin.Text).Trim() != "" && Convert.ToString(m_txtboxNetProfitAfterTaxYOYMax.Text).Trim() != "")
                {
                    if (Convert.ToDouble(m_txtboxNetProfitAfterTaxYOYMin.Text) > Convert.ToDouble(m_txtboxNetProfitAfterTaxYOYMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_NET_PROFIT_AFTER_TAX_YOY_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxNetProfitAfterTaxYOYMin.Focus();
                        return -1;
                    }
                }

                if (Convert.ToString(m_txtboxPercentChangeMin.Text).Trim() != "" && Convert.ToString(m_txtboxPercentChangeMax.Text).Trim() != "")
                {
                    // Percent change is the last always-present pair. Min "3" with Max "-3" fails,
                    // because after conversion 3 > -3.
                    if (Convert.ToDouble(m_txtboxPercentChangeMin.Text) > Convert.ToDouble(m_txtboxPercentChangeMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_PERCENT_CHANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtboxPercentChangeMin.Focus();
                        return -1;
                    }
                }

                // In the gated range checks, the check box is tested first in the same condition.
                // With && it short-circuits, so the boxes of a cleared group are neither trimmed
                // nor converted.
                if (m_ChkIndFrgn.Checked == true && Convert.ToString(m_TxtIndFrgnMin.Text).Trim() != "" && Convert.ToString(m_TxtIndFrgnMax.Text).Trim() != "")
                {
                    if (Convert.ToDouble(m_TxtIndFrgnMin.Text) > Convert.ToDouble(m_TxtIndFrgnMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_INDFRGN_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_TxtIndFrgnMin.Focus();
                        return -1;
                    }
                }

                // m_ChkFrgn gates its pair the same way. A ticked group with only one side filled
                // still passes, because the blank side makes the whole condition false.
                if (m_ChkFrgn.Checked == true && Convert.ToString(m_TxtFrgnMin.Text).Trim() != "" && Convert.ToString(m_TxtFrgnMax.Text).Trim() != "")
                {
                    if (Convert.ToDouble(m_TxtFrgnMin.Text) > Convert.ToDouble(m_TxtFrgnMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_FRGN_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_TxtFrgnMin.Focus();
                        return -1;
                    }
                }

                if ( m_ChkInst.Checked == true && Convert.ToString(m_TxtInstMin.Text).Trim() != "" && Convert.ToString(m_TxtInstMax.Text).Trim() != "")
                {
                    if (Convert.ToDouble(m_TxtInstMin.Text) > Convert.ToDouble(m_TxtInstMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_INST_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_TxtInstMin.Focus();
                        return -1;
                    }
                }

                if ( m_ChkCorp.Checked == true && Convert.ToString(m_TxtCorpMin.Text).Trim() != "" && Convert.ToString(m_TxtCorpMax.Text).Trim() != "")
                {
                    if (Convert.ToDouble(m_TxtCorpMin.Text) > Convert.ToDouble(m_TxtCorpMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_CORP_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_TxtCorpMin.Focus();
                        return -1;
                    }
                }

                if ( m_ChkGov.Checked == true && Convert.ToString(m_TxtGovMin.Text).Trim() != "" && Convert.ToString(m_TxtGovMax.Text).Trim() != "")
                {
                    if (Convert.ToDouble(m_TxtGovMin.Text) > Convert.ToDouble(m_TxtGovMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_GOV_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_TxtGovMin.Focus();
                        return -1;
                    }
                }

                if ( m_ChkPublic.Checked == true &&  Convert.ToString(m_TxtPublicMin.Text).Trim() != "" && Convert.ToString(m_TxtPublicMax.Text).Trim() != "")
                {
                    if (Convert.ToDouble(m_TxtPublicMin.Text) > Convert.ToDouble(m_TxtPublicMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_PUBLIC_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_TxtPublicMin.Focus();
                        return -1;
                    }
                }

                if (m_ChkCurrent.Checked == true && Convert.ToString(m_TxtCurrentMin.Text).Trim() != "" && Convert.ToString(m_TxtCurrentMax.Text).Trim() != "")
                {
                    // m_ChkCurrent's pair: Min "60" with Max "40" fails, and focus goes to
                    // m_TxtCurrentMin after the current-range message.
                    if (Convert.ToDouble(m_TxtCurrentMin.Text) > Convert.ToDouble(m_TxtCurrentMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_CURRENT_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_TxtCurrentMin.Focus();
                        return -1;
                    }
                }

                // The 52W high pair is compared only while m_Chk52WHigh is ticked. Min "5" with
                // Max "5" is accepted as an exact bound.
                if (m_Chk52WHigh.Checked == true  && Convert.ToString(m_Txt52WHighMin.Text).Trim() != "" && Convert.ToString(m_Txt52WHighMax.Text).Trim() != "")
                {
                    if (Convert.ToDouble(m_Txt52WHighMin.Text) > Convert.ToDouble(m_Txt52WHighMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_52WHIGH_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_Txt52WHighMin.Focus();
                        return -1;
                    }
                }

                if (m_Chk52WLow.Checked == true  && Convert.ToString(m_Txt52WLowMin.Text).Trim() != "" && Convert.ToString(m_Txt52WLowMax.Text).Trim() != "")
                {
                    // The 52W low pair is the final check. Min "12" with Max "8" fails; once it
                    // passes, control leaves the try block and reaches the success return.
                    if (Convert.ToDouble(m_Txt52WLowMin.Text) > Convert.ToDouble(m_Txt52WLowMax.Text))
                    {
                        CTopMostMessageBox.Show(TICERPLANT_STOCK_SCREENER_INVAILD_52WLOW_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_Txt52WLowMin.Focus();
                        return -1;
                    }
                }
            }
            catch (Exception)
            {
                // Every exception ends here as -1. The exception is discarded and this method
                // shows no message of its own, so the user sees no reason for the failure unless
                // an earlier call showed one.
                return -1;
            }
            // Only reached when all three passes finished without an early return; this is the
            // only path that yields 0.
            return 0;
        }
    }
}
