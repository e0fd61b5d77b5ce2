/*
 * Gives chosen columns of the report grids an underlined font, a fore colour and the tooltip text
 * "Chart", picking the columns from the loaded data and the current index name. SetGridViewStyle
 * does nothing until the first table of m_objDataSet has at least one row. It then styles a fixed
 * set of currency columns in m_dgvGridViewLiborMatrix when m_nViewType is 2. Next it reads
 * nSegmentId from the first data row and switches on that id, and within two segments on
 * m_strIndexName, to choose columns of m_dgvGridView. The flag m_bIsComingFromWorkSpace decides
 * whether fonts and colours come from m_objVisualSettingWorkSpace or from the painting font fields
 * and Color.Red. The method styles only those m_dgvGridView columns present at call time and
 * indexes the matrix columns directly, so it has to run after both grids have their columns.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using TickerPlant_UI;
using FennoRel;
using TickerPlant_Global;


namespace DalvaRix
{
    public partial class CFrmDebtMoneyLIBORReport : frmUIBaseAsync
    {

        /// <summary>
        /// Styles columns by replacing each chosen column's DefaultCellStyle.Font and, outside the
        /// segment 67 branches and the yield-curve group, its ForeColor. It sets ToolTipText only
        /// on columns of m_dgvGridView. A cell whose own Style sets a font or colour keeps that
        /// value, because DataGridView style inheritance ranks the cell style above the column
        /// default. Running it again builds new Font objects with the same settings, so repeated
        /// calls give the same look.
        /// </summary>
        private void SetGridViewStyle()
        {
            // A null data set, a data set with no tables, or a first table with zero rows leaves
            // every column as it was. The segment id below is read from Rows[0], so this check is
            // what keeps that index in range.
            if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
            {
                // objFontStyle is the style for the painting path: the main grid's current font
                // style with Underline added. For example, a grid font of Bold formats as "Bold",
                // which lacks "Underline", so the style becomes Bold | Underline. Regular (value
                // 0) becomes Underline alone, and Italic | Underline formats as "Italic,
                // Underline" and is kept as it is.
                FontStyle objFontStyle = m_dgvGridView.Font.Style;
                // The test works on the text form of the enum, which relies on FontStyle being a
                // flags enum whose combined names are joined with commas.
                if (!Convert.ToString(objFontStyle).Contains("Underline"))
                    objFontStyle |= System.Drawing.FontStyle.Underline;

                // View type 2 is the only case that touches m_dgvGridViewLiborMatrix. The ten
                // currency columns from USD to SEK are each indexed by name with no existence
                // check, so each must already be a column of that grid. They always get the
                // workspace settings, whatever m_bIsComingFromWorkSpace holds, and they get no
                // tooltip.
                if (m_nViewType == 2)
                {
                    // Every font built from m_objVisualSettingWorkSpace follows one rule: its
                    // stored name and size, plus its stored style with Underline added when the
                    // style text lacks it. A stored style of Bold gives Bold | Underline, and a
                    // stored Underline stays Underline. The same expression recurs for every
                    // column below that takes workspace settings.
                    m_dgvGridViewLiborMatrix.Columns["USD"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                        m_objVisualSettingWorkSpace.m_nFontSize,
                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);

                    // ForeColor holds a Color struct, so the column keeps a copy. Later changes to
                    // m_objVisualSettingWorkSpace show up only after this method runs again.
                    m_dgvGridViewLiborMatrix.Columns["USD"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;

                    // GBP

                    m_dgvGridViewLiborMatrix.Columns["GBP"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                        m_objVisualSettingWorkSpace.m_nFontSize,
                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);

                    m_dgvGridViewLiborMatrix.Columns["GBP"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;

                    // CAD

                    m_dgvGridViewLiborMatrix.Columns["CAD"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                        m_objVisualSettingWorkSpace.m_nFontSize,
                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);

                    m_dgvGridViewLiborMatrix.Columns["CAD"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;

                    // EUR

                    m_dgvGridViewLiborMatrix.Columns["EUR"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                        m_objVisualSettingWorkSpace.m_nFontSize,
                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);

                    m_dgvGridViewLiborMatrix.Columns["EUR"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;

                    // JPY

                    m_dgvGridViewLiborMatrix.Columns["JPY"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                        m_objVisualSettingWorkSpace.m_nFontSize,
                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);

                    m_dgvGridViewLiborMatrix.Columns["JPY"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;

                    // AUD

                    m_dgvGridViewLiborMatrix.Columns["AUD"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                        m_objVisualSettingWorkSpace.m_nFontSize,
                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);

                    m_dgvGridViewLiborMatrix.Columns["AUD"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;

                    // CHF

                    m_dgvGridViewLiborMatrix.Columns["CHF"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                        m_objVisualSettingWorkSpace.m_nFontSize,
                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);

                    m_dgvGridViewLiborMatrix.Columns["CHF"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;

                    // DKK

                    m_dgvGridViewLiborMatrix.Columns["DKK"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                        m_objVisualSettingWorkSpace.m_nFontSize,
                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);

                    m_dgvGridViewLiborMatrix.Columns["DKK"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;

                    // NZD

                    m_dgvGridViewLiborMatrix.Columns["NZD"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                        m_objVisualSettingWorkSpace.m_nFontSize,
                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);

                    m_dgvGridViewLiborMatrix.Columns["NZD"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;

                    // SEK

                    m_dgvGridViewLiborMatrix.Columns["SEK"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                        m_objVisualSettingWorkSpace.m_nFontSize,
                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);

                    // The ten currency columns are styled one at a time with no shared state
                    // between them, so a currency can be added or removed without touching the
                    // others. Any column named here still has to exist in the matrix grid.
                    m_dgvGridViewLiborMatrix.Columns["SEK"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                }



                // Zero is the fallback when the first table has no nSegmentId column. No case
                // below is 0, so such data gets only the matrix styling above, if any.
                int nSegmentId = 0;

                // Only the first row is read, so the segment of Rows[0] decides the styling for
                // the whole table. A DBNull in that cell makes Convert.ToInt32 throw
                // InvalidCastException, and a non-numeric string makes it throw FormatException.
                // Either exception leaves the method after the matrix columns are already styled.
                if (m_objDataSet.Tables[0].Columns.Contains("nSegmentId"))
                    nSegmentId = Convert.ToInt32(m_objDataSet.Tables[0].Rows[0]["nSegmentId"]);

                // Four segment ids have branches: 67, 26, 47 and 42. Any other id matches nothing
                // and leaves m_dgvGridView unchanged. Within 67 and 26, a second switch on
                // m_strIndexName picks the columns.
                switch (nSegmentId)
                {
                    // Segment 67 changes only font and tooltip, never ForeColor, so these columns
                    // keep whatever colour the grid already gives them.
                    case 67: 
                        {
                            // String cases compare exactly and case-sensitively. A name that
                            // differs in spacing or case, or a null m_strIndexName, falls to
                            // default and styles nothing.
                            switch (m_strIndexName)
                            {
                                // These eight index names share one rule: only the sCurrencyRate
                                // column is styled.
                                case "Certificate Of Deposit":
                                case "MIBOR-OIS":
                                case "MIFOR Curve":
                                case "MROR":
                                case "Forward Premia Curve":
                                case "Overnight MIBOR":
                                case "Term MIBOR":
                                case "T-Bill Rate":
                                    {
                                        // Contains looks the column up by name, and the null check
                                        // below guards the indexer as well. If the column is
                                        // absent, it gets no font and no tooltip.
                                        if (m_dgvGridView.Columns.Contains("sCurrencyRate"))
                                        {
                                            if (m_dgvGridView.Columns["sCurrencyRate"] != null)
                                            {
                                                // The workspace path uses the workspace font with
                                                // Underline forced on. Otherwise the painting font
                                                // name and size are combined with objFontStyle from
                                                // the top of the method, so the column is underlined
                                                // on both paths.
                                                if (m_bIsComingFromWorkSpace)
                                                    m_dgvGridView.Columns["sCurrencyRate"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                                else
                                                    m_dgvGridView.Columns["sCurrencyRate"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);

                                                // The tooltip is set after the if/else, so it is
                                                // applied whichever font path ran.
                                                m_dgvGridView.Columns["sCurrencyRate"].ToolTipText = "Chart";
                                            }
                                        }
                                    }
                                    // This break leaves only the inner switch on the index name;
                                    // control then reaches the break that ends segment 67.
                                    break;
                                // FC-Rupee styles up to three columns: 25D RR, 25D STR and
                                // MidRate. Each is checked on its own, so any subset that is
                                // present gets styled and the rest are skipped.
                                case "FC-Rupee":
                                    {
                                        if (m_dgvGridView.Columns.Contains("25D RR"))
                                        {
                                            if (m_dgvGridView.Columns["25D RR"] != null)
                                            {
                                                if (m_bIsComingFromWorkSpace)
                                                    m_dgvGridView.Columns["25D RR"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                                else
                                                    m_dgvGridView.Columns["25D RR"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);


                                                m_dgvGridView.Columns["25D RR"].ToolTipText = "Chart";
                                            }
                                        }

                                        // Column names containing a space, such as this one, are
                                        // matched by DataGridView column name exactly as written,
                                        // space included.
                                        if (m_dgvGridView.Columns.Contains("25D STR"))
                                        {
                                            if (m_dgvGridView.Columns["25D STR"] != null)
                                            {
                                                if (m_bIsComingFromWorkSpace)
                                                    m_dgvGridView.Columns["25D STR"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                                else
                                                    m_dgvGridView.Columns["25D STR"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);


                                                m_dgvGridView.Columns["25D STR"].ToolTipText = "Chart";
                                            }
                                        }

                                        // MidRate follows the same font-and-tooltip pattern as the
                                        // two volatility-style columns above, again with no colour
                                        // change.
                                        if (m_dgvGridView.Columns.Contains("MidRate"))
                                        {
                                            if (m_dgvGridView.Columns["MidRate"] != null)
                                            {
                                                if (m_bIsComingFromWorkSpace)
                                                    m_dgvGridView.Columns["MidRate"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                                else
                                                    m_dgvGridView.Columns["MidRate"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);

                                                m_dgvGridView.Columns["MidRate"].ToolTipText = "Chart";
                                            }
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    // In segment 26, every branch except the yield-curve group sets ForeColor as
                    // well as the font: the workspace colour on the workspace path, and Color.Red
                    // otherwise.
                    case 26:
                        {
                            switch (m_strIndexName)
                            {
                                // The ten yield-curve names style only nMaturityPeriod, with font
                                // and tooltip but no colour change, as in the segment 67 branches.
                                case "Yield-Curves-CG-SA(D)":
                                case "Yield-Curves-CG-AN(D)":
                                case "Yield-Curves-CG-AN(M)":
                                case "Yield-Curves-CG-SA(M)":
                                case "Yield-Curves-SG-AN(M)":
                                case "Yield-Curves-SG-SA(M)":
                                case "ZCYCSA(D)":
                                case "ZCYCSA(M)":
                                case "ZCYCAN(D)":
                                case "ZCYCAN(M)":
                                    {
                                        if (m_dgvGridView.Columns.Contains("nMaturityPeriod"))
                                        {
                                            if (m_dgvGridView.Columns["nMaturityPeriod"] != null)
                                            {
                                                // As in segment 67, both font choices carry
                                                // Underline: the workspace style through the ternary
                                                // and the painting style through objFontStyle.
                                                if (m_bIsComingFromWorkSpace)
                                                    m_dgvGridView.Columns["nMaturityPeriod"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                                else
                                                    m_dgvGridView.Columns["nMaturityPeriod"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);

                                                m_dgvGridView.Columns["nMaturityPeriod"].ToolTipText = "Chart";
                                            }
                                        }
                                    }
                                    break;
                                // The ten price names style nPrice and nYield. From here on, each
                                // block checks only Contains, not a null result, before using the
                                // indexer.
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
                                    {
                                        if (m_dgvGridView.Columns.Contains("nPrice"))
                                        {
                                            // On the workspace path, font and colour both come
                                            // from m_objVisualSettingWorkSpace. On the painting
                                            // path, the font uses objFontStyle and the colour is
                                            // fixed at Color.Red, so workspace colour settings
                                            // have no effect there.
                                            if (m_bIsComingFromWorkSpace)
                                            {
                                                m_dgvGridView.Columns["nPrice"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                                m_dgvGridView.Columns["nPrice"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                            }
                                            else
                                            {
                                                m_dgvGridView.Columns["nPrice"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);
                                                // Color.Red is written out at each painting-path
                                                // assignment, so changing that colour means editing
                                                // every such line in segments 26, 47 and 42.
                                                m_dgvGridView.Columns["nPrice"].DefaultCellStyle.ForeColor = Color.Red;
                                            }

                                            // Set after the if/else so the tooltip appears
                                            // whichever path ran.
                                            m_dgvGridView.Columns["nPrice"].ToolTipText = "Chart";
                                        }

                                        // nYield is styled even when nPrice is missing, and the
                                        // other way round, because the two checks are independent.
                                        if (m_dgvGridView.Columns.Contains("nYield"))
                                        {
                                            if (m_bIsComingFromWorkSpace)
                                            {
                                                m_dgvGridView.Columns["nYield"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                                m_dgvGridView.Columns["nYield"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                            }
                                            else
                                            {
                                                m_dgvGridView.Columns["nYield"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);
                                                m_dgvGridView.Columns["nYield"].DefaultCellStyle.ForeColor = Color.Red;
                                            }

                                            m_dgvGridView.Columns["nYield"].ToolTipText = "Chart";
                                        }
                                    }
                                    break;
                                // MIOIS and MIOCS style the sTenor column only, with the same
                                // workspace-or-red colour rule.
                                case "MIOIS":
                                case "MIOCS":
                                    {
                                        if (m_dgvGridView.Columns.Contains("sTenor"))
                                        {
                                            if (m_bIsComingFromWorkSpace)
                                            {
                                                m_dgvGridView.Columns["sTenor"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                                m_dgvGridView.Columns["sTenor"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                            }
                                            else
                                            {
                                                m_dgvGridView.Columns["sTenor"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);
                                                m_dgvGridView.Columns["sTenor"].DefaultCellStyle.ForeColor = Color.Red;
                                            }

                                            m_dgvGridView.Columns["sTenor"].ToolTipText = "Chart";
                                        }
                                    }
                                    break;
                                // MIFOR styles six columns: three on separate checks and the last
                                // three as one group.
                                case "MIFOR":
                                    {
                                        if (m_dgvGridView.Columns.Contains("nSDAnnPercentBid"))
                                        {
                                            if (m_bIsComingFromWorkSpace)
                                            {
                                                m_dgvGridView.Columns["nSDAnnPercentBid"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                                m_dgvGridView.Columns["nSDAnnPercentBid"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                               
                                            }
                                            else
                                            {
                                                m_dgvGridView.Columns["nSDAnnPercentBid"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);
                                                 m_dgvGridView.Columns["nSDAnnPercentBid"].DefaultCellStyle.ForeColor = Color.Red;
                                            }

                                            m_dgvGridView.Columns["nSDAnnPercentBid"].ToolTipText = "Chart";
                                        }

                                        // The offer column is handled independently of the bid
                                        // column above, so a grid with only one of them still gets
                                        // that one styled.
                                        if (m_dgvGridView.Columns.Contains("nSDAnnPercentOffer"))
                                        {
                                            if (m_bIsComingFromWorkSpace)
                                            {
                                                m_dgvGridView.Columns["nSDAnnPercentOffer"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);

                                                m_dgvGridView.Columns["nSDAnnPercentOffer"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                               
                                            }
                                            else
                                            {
                                                m_dgvGridView.Columns["nSDAnnPercentOffer"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);
                                                m_dgvGridView.Columns["nSDAnnPercentOffer"].DefaultCellStyle.ForeColor = Color.Red;
                                            }

                                            m_dgvGridView.Columns["nSDAnnPercentOffer"].ToolTipText = "Chart";
                                        }

                                        // nImpRsIntRtBid is checked on its own. Its offer
                                        // counterpart belongs to the grouped check that follows.
                                        if (m_dgvGridView.Columns.Contains("nImpRsIntRtBid"))
                                        {
                                            if (m_bIsComingFromWorkSpace)
                                            {
                                                m_dgvGridView.Columns["nImpRsIntRtBid"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                                m_dgvGridView.Columns["nImpRsIntRtBid"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                                
                                            }
                                            else
                                            {
                                                m_dgvGridView.Columns["nImpRsIntRtBid"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);
                                                m_dgvGridView.Columns["nImpRsIntRtBid"].DefaultCellStyle.ForeColor = Color.Red;
                                            }

                                            m_dgvGridView.Columns["nImpRsIntRtBid"].ToolTipText = "Chart";
                                        }

                                        // The last three columns form an all-or-nothing group. If
                                        // any of nImpRsIntRtOffer, nDlrRsPaiseBid or
                                        // nDlrRsPaiseOffer is missing, none of the three is styled
                                        // or given a tooltip. For example, a grid that has both
                                        // paise columns but no nImpRsIntRtOffer leaves both paise
                                        // columns plain. The unchecked indexers inside depend on
                                        // this combined test.
                                        if (m_dgvGridView.Columns.Contains("nImpRsIntRtOffer") && m_dgvGridView.Columns.Contains("nDlrRsPaiseBid") && m_dgvGridView.Columns.Contains("nDlrRsPaiseOffer"))
                                        {
                                            if (m_bIsComingFromWorkSpace)
                                            {
                                                m_dgvGridView.Columns["nImpRsIntRtOffer"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                                m_dgvGridView.Columns["nImpRsIntRtOffer"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;

                                                m_dgvGridView.Columns["nDlrRsPaiseBid"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                                m_dgvGridView.Columns["nDlrRsPaiseBid"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;

                                                m_dgvGridView.Columns["nDlrRsPaiseOffer"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                                m_dgvGridView.Columns["nDlrRsPaiseOffer"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                            }
                                            else
                                            {
                                                // On the painting path, each of the three gets its
                                                // own new Font built from objFontStyle, and each is
                                                // coloured Color.Red.
                                                m_dgvGridView.Columns["nImpRsIntRtOffer"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);
                                                m_dgvGridView.Columns["nImpRsIntRtOffer"].DefaultCellStyle.ForeColor = Color.Red;

                                                m_dgvGridView.Columns["nDlrRsPaiseBid"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);
                                                m_dgvGridView.Columns["nDlrRsPaiseBid"].DefaultCellStyle.ForeColor = Color.Red;

                                                m_dgvGridView.Columns["nDlrRsPaiseOffer"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);
                                                m_dgvGridView.Columns["nDlrRsPaiseOffer"].DefaultCellStyle.ForeColor = Color.Red;


                                            }
                                            // The group's tooltips follow the if/else inside the
                                            // combined test, so they are set only when all three
                                            // columns exist.
                                            m_dgvGridView.Columns["nImpRsIntRtOffer"].ToolTipText = "Chart";
                                            m_dgvGridView.Columns["nDlrRsPaiseBid"].ToolTipText = "Chart";
                                            m_dgvGridView.Columns["nDlrRsPaiseOffer"].ToolTipText = "Chart";
                                        }
                                     }
                                    break;
                                // MIBID-MIBOR styles two columns. The nMIBORIndexRate block sits
                                // after the braces of the nMIBIDIndexRate block but before this
                                // case's break. It therefore runs only for this index name,
                                // whether or not nMIBIDIndexRate exists.
                                case "MIBID-MIBOR":
                                     {
                                         if (m_dgvGridView.Columns.Contains("nMIBIDIndexRate"))
                                        {
                                            if (m_bIsComingFromWorkSpace)
                                            {
                                                m_dgvGridView.Columns["nMIBIDIndexRate"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                                m_dgvGridView.Columns["nMIBIDIndexRate"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                               
                                            }
                                            else
                                            {
                                                m_dgvGridView.Columns["nMIBIDIndexRate"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);
                                                m_dgvGridView.Columns["nMIBIDIndexRate"].DefaultCellStyle.ForeColor = Color.Red;
                                            }

                                            m_dgvGridView.Columns["nMIBIDIndexRate"].ToolTipText = "Chart";
                                        }
                                    }

                                     // This check stands outside the braced block above yet is
                                     // still part of the MIBID-MIBOR case, so it follows the same
                                     // workspace-or-red rule.
                                     if (m_dgvGridView.Columns.Contains("nMIBORIndexRate"))
                                     {
                                         if (m_bIsComingFromWorkSpace)
                                         {
                                             m_dgvGridView.Columns["nMIBORIndexRate"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                     m_objVisualSettingWorkSpace.m_nFontSize,
                                                     Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                     m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                             m_dgvGridView.Columns["nMIBORIndexRate"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;

                                         }
                                         else
                                         {
                                             m_dgvGridView.Columns["nMIBORIndexRate"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);
                                             m_dgvGridView.Columns["nMIBORIndexRate"].DefaultCellStyle.ForeColor = Color.Red;
                                         }

                                         m_dgvGridView.Columns["nMIBORIndexRate"].ToolTipText = "Chart";
                                     }
                                    break;
                                // The three benchmark names style only sSortOrder.
                                case "CP Benchmark":
                                case "TB-Benchmark-Daily":
                                case "TB-Benchmark-Monthly":
                                    {
                                        if (m_dgvGridView.Columns.Contains("sSortOrder"))
                                        {
                                            if (m_bIsComingFromWorkSpace)
                                            {
                                                m_dgvGridView.Columns["sSortOrder"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                                m_dgvGridView.Columns["sSortOrder"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                               
                                            }
                                            else
                                            {
                                                m_dgvGridView.Columns["sSortOrder"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);
                                                m_dgvGridView.Columns["sSortOrder"].DefaultCellStyle.ForeColor = Color.Red;
                                            }

                                            m_dgvGridView.Columns["sSortOrder"].ToolTipText = "Chart";
                                        }
                                    }
                                    break;
                                // The two dealt-level names style nLastTradedPrice and
                                // nLastTradeYield, each on its own existence check.
                                case "CP Dealt Level":
                                case "CD Dealt Level":
                                    {
                                        if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                        {
                                            if (m_bIsComingFromWorkSpace)
                                            {
                                                m_dgvGridView.Columns["nLastTradedPrice"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                                m_dgvGridView.Columns["nLastTradedPrice"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                                
                                            }
                                            else
                                            {
                                                m_dgvGridView.Columns["nLastTradedPrice"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);
                                                m_dgvGridView.Columns["nLastTradedPrice"].DefaultCellStyle.ForeColor = Color.Red;
                                            }

                                            m_dgvGridView.Columns["nLastTradedPrice"].ToolTipText = "Chart";
                                        }

                                        // nLastTradeYield gets the same treatment whether or not
                                        // nLastTradedPrice was found above.
                                        if (m_dgvGridView.Columns.Contains("nLastTradeYield"))
                                        {
                                            if (m_bIsComingFromWorkSpace)
                                            {
                                                m_dgvGridView.Columns["nLastTradeYield"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                                m_dgvGridView.Columns["nLastTradeYield"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                            }
                                            else
                                            {
                                                m_dgvGridView.Columns["nLastTradeYield"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);
                                                m_dgvGridView.Columns["nLastTradeYield"].DefaultCellStyle.ForeColor = Color.Red;
                                            }

                                            m_dgvGridView.Columns["nLastTradeYield"].ToolTipText = "Chart";
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    // Segments 47 and 42 have no switch on the index name. Whatever m_strIndexName
                    // holds, the sIndexName column is styled when present, using the same
                    // workspace-or-red colour rule as segment 26.
                    case 47:

                        if (m_dgvGridView.Columns.Contains("sIndexName"))
                        {
                            if (m_bIsComingFromWorkSpace)
                            {
                                m_dgvGridView.Columns["sIndexName"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                m_dgvGridView.Columns["sIndexName"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                                
                            }
                            else
                            {
                                // The painting path here also uses objFontStyle, so the index-name
                                // column is underlined on both paths.
                                m_dgvGridView.Columns["sIndexName"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);
                                m_dgvGridView.Columns["sIndexName"].DefaultCellStyle.ForeColor = Color.Red;
                            }

                            m_dgvGridView.Columns["sIndexName"].ToolTipText = "Chart";
                        }

                        break;
                    // Segment 42 repeats the segment 47 styling of sIndexName line for line. A
                    // change to one branch has to be copied to the other to keep the two segments
                    // alike.
                    case 42:

                        if (m_dgvGridView.Columns.Contains("sIndexName"))
                        {
                            if (m_bIsComingFromWorkSpace)
                            {
                                m_dgvGridView.Columns["sIndexName"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                                        m_objVisualSettingWorkSpace.m_nFontSize,
                                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ?
                                        m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                m_dgvGridView.Columns["sIndexName"].DefaultCellStyle.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                               
                            }
                            else
                            {
                                m_dgvGridView.Columns["sIndexName"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, objFontStyle);
                                m_dgvGridView.Columns["sIndexName"].DefaultCellStyle.ForeColor = Color.Red;
                            }

                            m_dgvGridView.Columns["sIndexName"].ToolTipText = "Chart";
                        }
                        // The outer switch has no default case, so any other segment id passes
                        // through with m_dgvGridView unchanged.
                        break;
                    
                }
            }
        }
    }

}
