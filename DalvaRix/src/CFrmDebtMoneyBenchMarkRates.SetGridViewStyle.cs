/*
 * Gives selected columns of the form's grid an underlined font and a "Chart" tooltip. In every
 * segment except 67 it also sets a highlight fore color. SetGridViewStyle reads a segment id from
 * the first row of the first table in m_objDataSet. That id, together with m_strIndexName for
 * segments 67 and 26, decides which named columns of m_dgvGridView are styled. When
 * m_bIsComingFromWorkSpace is set, the font and color come from m_objVisualSettingWorkSpace;
 * otherwise they come from the painting font fields, the grid's own font style with underline
 * added, and a fixed red. Columns are looked up by name and skipped when absent, so the method
 * changes nothing visible until the grid has columns with those names.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_Common;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Security;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {
        /// <summary>
        /// Styling is only ever added. No column outside the chosen branch is reset, so a column
        /// styled by an earlier call with a different index name keeps its underline, color and
        /// tooltip. Each styled column gets a newly constructed Font object on every call.
        /// </summary>
        private void SetGridViewStyle()
        {
            // Nothing is styled when the data set is null, has no tables, or its first table has
            // no rows, because the segment id below is read from row 0. Only Tables[0] is
            // inspected; any later tables in the data set have no effect on styling.
            if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
            {
                // fontStyle is used only on the non-workspace path. It starts from the grid's
                // current font style, so bold or italic already set on the grid carries over to
                // the styled columns rather than being replaced.
                FontStyle fontStyle = this.m_dgvGridView.Font.Style;
                // FontStyle is a flags enum, so Convert.ToString lists the set flag names joined
                // by commas. For example, Bold|Underline gives "Bold, Underline" and a plain style
                // gives "Regular". The substring test therefore tells whether the Underline bit is
                // already on.
                if (!Convert.ToString(fontStyle).Contains("Underline"))
                {
                    // OR-ing in Underline keeps every existing flag. For example, Bold (1) |
                    // Underline (4) gives 5, which prints as "Bold, Underline". Since OR is
                    // idempotent, the result is the same even if the guard above were skipped.
                    fontStyle = this.m_dgvGridView.Font.Style | FontStyle.Underline;
                }
                // 0 is the fallback when the first table has no nSegmentId column. No case in the
                // switch below matches 0, so the method then returns with the grid untouched.
                int nSegmentId = 0;
                if (m_objDataSet.Tables[0].Columns.Contains("nSegmentId"))
                {
                    // Only the first row's segment id is used. The whole grid is styled as one
                    // segment even if later rows carry other ids.
                    nSegmentId = Convert.ToInt32(m_objDataSet.Tables[0].Rows[0]["nSegmentId"]);
                }
                // The segment id picks the outer branch. Segments 67 and 26 then branch again on
                // m_strIndexName, while 47 and 42 style sIndexName whatever the index name is. Any
                // other id, including the fallback 0, matches no case and leaves every column as
                // it was.
                switch (nSegmentId)
                {
                    case 67:
                        // Index names are matched exactly and case-sensitively against the string
                        // literals below. A name not listed falls out of this inner switch, so
                        // segment 67 with an unlisted name styles nothing.
                        switch (m_strIndexName)
                        {
                            // All eight index names stacked here share one target, the
                            // sCurrencyRate column, and receive identical font and tooltip
                            // treatment.
                            case "Certificate Of Deposit":
                            case "MIBOR-OIS":
                            case "MIFOR Curve":
                            case "MROR":
                            case "Forward Premia Curve":
                            case "Overnight MIBOR":
                            case "Term MIBOR":
                            case "T-Bill Rate":
                                // Contains looks the column up by its Name in the grid's column
                                // collection. When the grid has no column of that name, this
                                // branch does nothing and raises no error.
                                if (this.m_dgvGridView.Columns.Contains("sCurrencyRate"))
                                {
                                    if (this.m_dgvGridView.Columns["sCurrencyRate"] != null)
                                    {
                                        // On the workspace path the font is built entirely from
                                        // m_objVisualSettingWorkSpace. The local fontStyle and the
                                        // painting font fields are not consulted at all.
                                        if (m_bIsComingFromWorkSpace)
                                        {
                                            // The ternary forces underline onto the workspace
                                            // style. If m_nFontStyle is Italic, its text "Italic"
                                            // lacks "Underline", so Italic|Underline is used. If
                                            // it is already "Bold, Underline", it is passed
                                            // through unchanged. Either way the resulting font is
                                            // underlined.
                                            this.m_dgvGridView.Columns["sCurrencyRate"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                        }
                                        else
                                        {
                                            // The non-workspace font combines the painting font
                                            // name and size with fontStyle, which already carries
                                            // Underline. Segment 67 sets no ForeColor on either
                                            // path, so these cells keep whatever color they
                                            // inherit from the grid.
                                            this.m_dgvGridView.Columns["sCurrencyRate"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        }
                                        // The same "Chart" tooltip text is set on every column
                                        // this method styles, in every branch. It is set after the
                                        // font on both paths.
                                        this.m_dgvGridView.Columns["sCurrencyRate"].ToolTipText = "Chart";
                                    }
                                }
                                break;

                            // FC-Rupee styles up to three columns: 25D RR, 25D STR and MidRate.
                            // Each is checked and styled independently, so a missing one does not
                            // stop the others from being styled.
                            case "FC-Rupee":
                                // Column names that contain spaces, such as "25D RR", must match
                                // the grid column's Name exactly, including the space, or the
                                // column is skipped.
                                if (this.m_dgvGridView.Columns.Contains("25D RR"))
                                {
                                    if (this.m_dgvGridView.Columns["25D RR"] != null)
                                    {
                                        if (m_bIsComingFromWorkSpace)
                                        {
                                            this.m_dgvGridView.Columns["25D RR"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                        }
                                        else
                                        {
                                            this.m_dgvGridView.Columns["25D RR"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        }
                                        this.m_dgvGridView.Columns["25D RR"].ToolTipText = "Chart";
                                    }
                                }
                                // 25D STR gets the same underline-forcing workspace font or
                                // painting font as 25D RR, again without any ForeColor change.
                                if (this.m_dgvGridView.Columns.Contains("25D STR"))
                                {
                                    if (this.m_dgvGridView.Columns["25D STR"] != null)
                                    {
                                        if (m_bIsComingFromWorkSpace)
                                        {
                                            this.m_dgvGridView.Columns["25D STR"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline); ;
                                        }
                                        else
                                        {
                                            this.m_dgvGridView.Columns["25D STR"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        }
                                        this.m_dgvGridView.Columns["25D STR"].ToolTipText = "Chart";
                                    }
                                }
                                // MidRate is handled last within FC-Rupee and is styled whether or
                                // not the two 25D columns were found.
                                if (this.m_dgvGridView.Columns.Contains("MidRate"))
                                {
                                    if (this.m_dgvGridView.Columns["MidRate"] != null)
                                    {
                                        if (m_bIsComingFromWorkSpace)
                                        {
                                            this.m_dgvGridView.Columns["MidRate"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline); ;
                                        }
                                        else
                                        {
                                            this.m_dgvGridView.Columns["MidRate"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        }
                                        this.m_dgvGridView.Columns["MidRate"].ToolTipText = "Chart";
                                    }
                                }
                                // This break ends only the inner switch on m_strIndexName. The
                                // outer break that follows is still required, because C# does not
                                // allow case 67 to fall through into case 26.
                                break;

                        }
                        break;

                    // Unlike segment 67, every branch in segment 26 also sets a ForeColor: the
                    // workspace color on the workspace path and Color.Red otherwise.
                    case 26:
                        // As in segment 67, an index name missing from these labels leaves segment
                        // 26 unstyled.
                        switch (m_strIndexName)
                        {
                            // The ten yield-curve names stacked here all style only the
                            // nMaturityPeriod column.
                            case "ZCYCSA(D)":
                            case "ZCYCSA(M)":
                            case "ZCYCAN(D)":
                            case "ZCYCAN(M)":
                            case "Yield-Curves-CG-SA(D)":
                            case "Yield-Curves-CG-AN(D)":
                            case "Yield-Curves-CG-AN(M)":
                            case "Yield-Curves-CG-SA(M)":
                            case "Yield-Curves-SG-AN(M)":
                            case "Yield-Curves-SG-SA(M)":

                                if (this.m_dgvGridView.Columns.Contains("nMaturityPeriod"))
                                {
                                    if (this.m_dgvGridView.Columns["nMaturityPeriod"] != null)
                                    {
                                        if (m_bIsComingFromWorkSpace)
                                        {
                                            // On the workspace path this branch keeps the
                                            // underline-forcing font but sets no ForeColor,
                                            // matching the other single-column workspace styling
                                            // in segment 67.
                                            this.m_dgvGridView.Columns["nMaturityPeriod"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                        }
                                        else
                                        {
                                            this.m_dgvGridView.Columns["nMaturityPeriod"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        }
                                        this.m_dgvGridView.Columns["nMaturityPeriod"].ToolTipText = "Chart";
                                    }
                                }
                                break;

                            // The ten price index names stacked here style two columns, nPrice and
                            // nYield, each checked separately.
                            case "GOI Prices-Daily":
                            case "GOI Prices-Monthly":
                            case "GOI CS-Daily":
                            case "GOI CS-Monthly":
                            case "GOI PS-Daily":
                            case "GOI PS-Monthly":
                            case "SDL Prices-Daily":
                            case "SDL Prices-Monthly":
                            case "SPL Prices-Daily":
                            case "SPL Prices-Monthly":
                                // In this branch the column is indexed by name right after the
                                // Contains test, with no separate null check.
                                if (this.m_dgvGridView.Columns.Contains("nPrice"))
                                {
                                    if (m_bIsComingFromWorkSpace)
                                    {
                                        this.m_dgvGridView.Columns["nPrice"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                        // The workspace fore color replaces red only on the
                                        // workspace path. The non-workspace path below always uses
                                        // Color.Red, independent of any painting color field.
                                        this.m_dgvGridView.Columns["nPrice"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView.Columns["nPrice"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        // Red is hard-coded here. Changing the non-workspace
                                        // highlight color means editing every Color.Red assignment
                                        // in segments 26, 47 and 42.
                                        this.m_dgvGridView.Columns["nPrice"].DefaultCellStyle.ForeColor = Color.Red;
                                    }
                                    this.m_dgvGridView.Columns["nPrice"].ToolTipText = "Chart";
                                }
                                // nYield is styled whether or not nPrice was present, so a grid
                                // with only one of the two still gets that one styled.
                                if (this.m_dgvGridView.Columns.Contains("nYield"))
                                {
                                    if (m_bIsComingFromWorkSpace)
                                    {
                                        this.m_dgvGridView.Columns["nYield"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                        this.m_dgvGridView.Columns["nYield"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView.Columns["nYield"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        this.m_dgvGridView.Columns["nYield"].DefaultCellStyle.ForeColor = Color.Red;
                                    }

                                    this.m_dgvGridView.Columns["nYield"].ToolTipText = "Chart";
                                }
                                break;

                            // MIOIS and MIOCS share one target, the sTenor column, which gets the
                            // same font, color and tooltip treatment.
                            case "MIOIS":
                            case "MIOCS":
                                if (this.m_dgvGridView.Columns.Contains("sTenor"))
                                {
                                    if (m_bIsComingFromWorkSpace)
                                    {
                                        this.m_dgvGridView.Columns["sTenor"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                        this.m_dgvGridView.Columns["sTenor"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView.Columns["sTenor"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        this.m_dgvGridView.Columns["sTenor"].DefaultCellStyle.ForeColor = Color.Red;
                                    }

                                    this.m_dgvGridView.Columns["sTenor"].ToolTipText = "Chart";
                                }
                                break;

                            // MIFOR styles up to six columns. The first three are each guarded on
                            // their own, and the last three are guarded together as a group.
                            case "MIFOR":
                                if (this.m_dgvGridView.Columns.Contains("nSDAnnPercentBid"))
                                {
                                    if (m_bIsComingFromWorkSpace)
                                    {
                                        this.m_dgvGridView.Columns["nSDAnnPercentBid"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                        this.m_dgvGridView.Columns["nSDAnnPercentBid"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                    }
                                    else
                                    {

                                        this.m_dgvGridView.Columns["nSDAnnPercentBid"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        this.m_dgvGridView.Columns["nSDAnnPercentBid"].DefaultCellStyle.ForeColor = Color.Red;
                                    }

                                    this.m_dgvGridView.Columns["nSDAnnPercentBid"].ToolTipText = "Chart";
                                }

                                // nSDAnnPercentOffer is styled independently of nSDAnnPercentBid,
                                // using the same font and color choice.
                                if (this.m_dgvGridView.Columns.Contains("nSDAnnPercentOffer"))
                                {
                                    if (m_bIsComingFromWorkSpace)
                                    {
                                        this.m_dgvGridView.Columns["nSDAnnPercentOffer"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                        this.m_dgvGridView.Columns["nSDAnnPercentOffer"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                    }
                                    else
                                    {

                                        this.m_dgvGridView.Columns["nSDAnnPercentOffer"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        this.m_dgvGridView.Columns["nSDAnnPercentOffer"].DefaultCellStyle.ForeColor = Color.Red;
                                    }

                                    this.m_dgvGridView.Columns["nSDAnnPercentOffer"].ToolTipText = "Chart";
                                }

                                // nImpRsIntRtBid is the last of the individually guarded MIFOR
                                // columns.
                                if (this.m_dgvGridView.Columns.Contains("nImpRsIntRtBid"))
                                {
                                    if (m_bIsComingFromWorkSpace)
                                    {
                                        this.m_dgvGridView.Columns["nImpRsIntRtBid"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                        this.m_dgvGridView.Columns["nImpRsIntRtBid"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView.Columns["nImpRsIntRtBid"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        this.m_dgvGridView.Columns["nImpRsIntRtBid"].DefaultCellStyle.ForeColor = Color.Red;
                                    }

                                    this.m_dgvGridView.Columns["nImpRsIntRtBid"].ToolTipText = "Chart";
                                }
                                // All three columns must exist before any of them is styled. For
                                // example, if nDlrRsPaiseOffer is absent, nImpRsIntRtOffer and
                                // nDlrRsPaiseBid stay unstyled even though both are present.
                                if (this.m_dgvGridView.Columns.Contains("nImpRsIntRtOffer") && this.m_dgvGridView.Columns.Contains("nDlrRsPaiseBid") && this.m_dgvGridView.Columns.Contains("nDlrRsPaiseOffer"))
                                {
                                    if (m_bIsComingFromWorkSpace)
                                    {
                                        // Each of the three grouped columns receives its own Font
                                        // instance built from the same workspace settings.
                                        this.m_dgvGridView.Columns["nImpRsIntRtOffer"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                        this.m_dgvGridView.Columns["nImpRsIntRtOffer"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;

                                        this.m_dgvGridView.Columns["nDlrRsPaiseBid"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                        this.m_dgvGridView.Columns["nDlrRsPaiseBid"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;

                                        this.m_dgvGridView.Columns["nDlrRsPaiseOffer"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                        this.m_dgvGridView.Columns["nDlrRsPaiseOffer"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                    }
                                    else
                                    {
                                        // The non-workspace path gives all three grouped columns
                                        // the same painting font with fontStyle and red text.
                                        this.m_dgvGridView.Columns["nImpRsIntRtOffer"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        this.m_dgvGridView.Columns["nImpRsIntRtOffer"].DefaultCellStyle.ForeColor = Color.Red;

                                        this.m_dgvGridView.Columns["nDlrRsPaiseBid"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        this.m_dgvGridView.Columns["nDlrRsPaiseBid"].DefaultCellStyle.ForeColor = Color.Red;

                                        this.m_dgvGridView.Columns["nDlrRsPaiseOffer"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        this.m_dgvGridView.Columns["nDlrRsPaiseOffer"].DefaultCellStyle.ForeColor = Color.Red;
                                    }

                                    // Tooltips for the grouped columns are set only inside the
                                    // all-three guard, so they stay consistent with the font and
                                    // color changes.
                                    this.m_dgvGridView.Columns["nImpRsIntRtOffer"].ToolTipText = "Chart";
                                    this.m_dgvGridView.Columns["nDlrRsPaiseBid"].ToolTipText = "Chart";
                                    this.m_dgvGridView.Columns["nDlrRsPaiseOffer"].ToolTipText = "Chart";



                                }
                                break;

                            // MIBID-MIBOR styles the two index-rate columns, each guarded
                            // separately, so either can be present without the other.
                            case "MIBID-MIBOR":

                                if (this.m_dgvGridView.Columns.Contains("nMIBIDIndexRate"))
                                {
                                    if (m_bIsComingFromWorkSpace)
                                    {
                                        this.m_dgvGridView.Columns["nMIBIDIndexRate"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                        this.m_dgvGridView.Columns["nMIBIDIndexRate"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView.Columns["nMIBIDIndexRate"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        this.m_dgvGridView.Columns["nMIBIDIndexRate"].DefaultCellStyle.ForeColor = Color.Red;
                                    }


                                    this.m_dgvGridView.Columns["nMIBIDIndexRate"].ToolTipText = "Chart";
                                }
                                // nMIBORIndexRate gets the same treatment as nMIBIDIndexRate
                                // above.
                                if (this.m_dgvGridView.Columns.Contains("nMIBORIndexRate"))
                                {
                                    if (m_bIsComingFromWorkSpace)
                                    {
                                        this.m_dgvGridView.Columns["nMIBORIndexRate"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                        this.m_dgvGridView.Columns["nMIBORIndexRate"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView.Columns["nMIBORIndexRate"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        this.m_dgvGridView.Columns["nMIBORIndexRate"].DefaultCellStyle.ForeColor = Color.Red;
                                    }

                                    this.m_dgvGridView.Columns["nMIBORIndexRate"].ToolTipText = "Chart";
                                }
                                break;

                            // The CP and TB benchmark names style the sSortOrder column with the
                            // segment 26 font and color rules.
                            case "CP Benchmark":
                            case "TB-Benchmark-Daily":
                            case "TB-Benchmark-Monthly":

                                if (this.m_dgvGridView.Columns.Contains("sSortOrder"))
                                {
                                    if (m_bIsComingFromWorkSpace)
                                    {
                                        this.m_dgvGridView.Columns["sSortOrder"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                        this.m_dgvGridView.Columns["sSortOrder"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView.Columns["sSortOrder"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        this.m_dgvGridView.Columns["sSortOrder"].DefaultCellStyle.ForeColor = Color.Red;
                                    }

                                    this.m_dgvGridView.Columns["sSortOrder"].ToolTipText = "Chart";
                                }
                                break;

                            // The two dealt-level names style nLastTradedPrice and
                            // nLastTradeYield, each guarded on its own.
                            case "CP Dealt Level":
                            case "CD Dealt Level":
                                if (this.m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                {
                                    if (m_bIsComingFromWorkSpace)
                                    {
                                        this.m_dgvGridView.Columns["nLastTradedPrice"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                        this.m_dgvGridView.Columns["nLastTradedPrice"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                    }
                                    else
                                    {

                                        this.m_dgvGridView.Columns["nLastTradedPrice"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        this.m_dgvGridView.Columns["nLastTradedPrice"].DefaultCellStyle.ForeColor = Color.Red;
                                    }


                                    this.m_dgvGridView.Columns["nLastTradedPrice"].ToolTipText = "Chart";
                                }

                                // nLastTradeYield is styled whether or not nLastTradedPrice exists
                                // in the grid.
                                if (this.m_dgvGridView.Columns.Contains("nLastTradeYield"))
                                {
                                    if (m_bIsComingFromWorkSpace)
                                    {
                                        this.m_dgvGridView.Columns["nLastTradeYield"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                        this.m_dgvGridView.Columns["nLastTradeYield"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView.Columns["nLastTradeYield"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        this.m_dgvGridView.Columns["nLastTradeYield"].DefaultCellStyle.ForeColor = Color.Red;
                                    }

                                    this.m_dgvGridView.Columns["nLastTradeYield"].ToolTipText = "Chart";
                                }
                                
                                break;
                        }
                        // This break closes segment 26 after its inner switch, whichever
                        // index-name branch ran or none.
                        break;
                    // Segment 47 ignores m_strIndexName. For any index name it styles only the
                    // sIndexName column, with underline, fore color and tooltip.
                    case 47:
                        
                        if (this.m_dgvGridView.Columns.Contains("sIndexName"))
                        {
                            // This is the same workspace and non-workspace choice as in segment
                            // 26: workspace font and color when set, otherwise the painting font
                            // with fontStyle and red.
                            if (m_bIsComingFromWorkSpace)
                            {
                                this.m_dgvGridView.Columns["sIndexName"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                this.m_dgvGridView.Columns["sIndexName"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                            }
                            else
                            {
                                this.m_dgvGridView.Columns["sIndexName"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                this.m_dgvGridView.Columns["sIndexName"].DefaultCellStyle.ForeColor = Color.Red;
                            }

                            this.m_dgvGridView.Columns["sIndexName"].ToolTipText = "Chart";
                        }

                        break;

                    // Segment 42 repeats segment 47's styling of sIndexName exactly. Because the
                    // two are separate cases rather than stacked labels, an edit to one does not
                    // affect the other.
                    case 42:
                        if (this.m_dgvGridView.Columns.Contains("sIndexName"))
                        {
                            if (m_bIsComingFromWorkSpace)
                            {
                                this.m_dgvGridView.Columns["sIndexName"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                                this.m_dgvGridView.Columns["sIndexName"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                            }
                            else
                            {
                                this.m_dgvGridView.Columns["sIndexName"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                this.m_dgvGridView.Columns["sIndexName"].DefaultCellStyle.ForeColor = Color.Red;
                            }

                            this.m_dgvGridView.Columns["sIndexName"].ToolTipText = "Chart";
                        }
                        // Segment 42 is the last handled id. Reaching here, or matching no case,
                        // ends the method with no return value or status.
                        break;
                }
            }
        }
    }
}
