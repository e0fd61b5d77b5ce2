/*
 * Applies visual settings chosen in a settings dialog to the get-quotes list view, and handles the
 * form's context-menu, title, float, label, symbol-search and keyboard commands. The settings
 * handler builds one font and picks ordered arrays of row names from the exchange and segment ids
 * at the front of m_strKeyInfo. It walks each chosen array and gives alternate rows that are
 * present the even or odd back colour. It then stores the settings, closes the dialog, may write
 * them to XML, and resizes columns. The minimize, maximize and restore handlers share the flags
 * m_bMinimize, m_bMaximize and m_bCheckWorkSpaceLoad. A symbol chosen in the search panel passes a
 * privilege check before EventAdd is raised, and FormAndProcessRequest fills m_stRequestStructure
 * before starting an asynchronous call.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmGetQuotes : frmUIBaseAsync, IGeneralUIWindow
    {
        private void m_objVisualSettings_IntializeNewVisualSettings(CVisualSettingStructure f_objVisualSettings, Boolean f_bSave)
        {
            // The form-level row colours are assigned before the empty-list check, so they change
            // even when the list is empty and the method returns early.
            this.EvenRow = f_objVisualSettings.m_stColorEvenColor;
            this.OddRow = f_objVisualSettings.m_stColorOddColor;
            this.m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
            this.m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
            this.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.ColumnHeaderForeColor = f_objVisualSettings.m_objColumnForeColor;
            this.ColumnHeaderBackColor = f_objVisualSettings.m_objColumnBackColor;
            // One Font instance is shared by every sub-item restyled below. Font does not overload
            // != and this instance is new on each call, so the Font tests in the loops compare
            // references. In practice a present row is therefore restyled even when its back
            // colour already matches.
            Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            // Row restyling happens only when the list has items. An empty list goes to the
            // warning in the else branch instead.
            if (m_ListViewGetQuotes.Items.Count > 0)
            {
                m_ListViewGetQuotes.Font = objFont;
                m_ListViewGetQuotes.ForeColor = this.ForeColor;
                m_ListViewGetQuotes.BackColor = f_objVisualSettings.m_stColorOddColor;

                // m_strKeyInfo is pipe-delimited, with the exchange id in field 0 and the segment
                // id in field 1. A non-numeric field makes Convert.ToInt32 throw FormatException.
                // A key without a second field throws IndexOutOfRangeException. The CCIL test
                // below also reads field 9.
                string[] strArray  = m_strKeyInfo.Split('|');
                Int32 l_nExchangeId = Convert.ToInt32(strArray[0].ToString());
                Int32 l_nSegmentId = Convert.ToInt32(strArray[1].ToString());

                // For BSE, the counter i1 counts only rows that exist in the list. When a name is
                // missing, the counter is stepped back so the next present row takes the same
                // parity. Example: names A, B (missing), C. A gets i1=1 (odd). B gets i1=2, but it
                // is missing, so i1 returns to 1. C then gets i1=2 (even). The rows A and C
                // alternate odd and even.
                if (l_nExchangeId == (Int32)WebServiceConstant.Exchange.EXCHANGE_BSE)
                {
                    Int32 i1 = 0;
                    foreach (string s1 in m_strArrayBSEEquityGroup)
                    {
                        i1 = i1 + 1;
                        if (i1 % 2 == 0)
                        {
                            // Items[string] looks the row up by its key (Name) and yields null
                            // when no row has that key.
                            if (m_ListViewGetQuotes.Items[s1] != null)
                            {
                                // The row's own back colour and font are checked, and when they
                                // differ every sub-item is restyled, including column 2.
                                if ((m_ListViewGetQuotes.Items[s1].BackColor != this.EvenRow) || (m_ListViewGetQuotes.Items[s1].Font != objFont))
                                {
                                    for (int j = 0; j < m_ListViewGetQuotes.Items[s1].SubItems.Count; j++)
                                    {
                                        m_ListViewGetQuotes.Items[s1].SubItems[j].BackColor = this.EvenRow;
                                        m_ListViewGetQuotes.Items[s1].SubItems[j].ForeColor = this.ForeColor;
                                        m_ListViewGetQuotes.Items[s1].SubItems[j].Font = objFont;
                                    }
                                }
                            }
                            else
                            {
                                i1 = i1 - 1;
                            }
                        }
                        else
                        {
                            if (m_ListViewGetQuotes.Items[s1] != null)
                            {
                                if ((m_ListViewGetQuotes.Items[s1].BackColor != this.OddRow) || (m_ListViewGetQuotes.Items[s1].Font != objFont))
                                {
                                    for (int j = 0; j < m_ListViewGetQuotes.Items[s1].SubItems.Count; j++)
                                    {
                                        m_ListViewGetQuotes.Items[s1].SubItems[j].BackColor = this.OddRow;
                                        m_ListViewGetQuotes.Items[s1].SubItems[j].ForeColor = this.ForeColor;
                                        m_ListViewGetQuotes.Items[s1].SubItems[j].Font = objFont;
                                    }
                                }
                            }
                            else
                            {
                                i1 = i1 - 1;
                            }
                        }
                    }
                }
                // NSE futures and options segments use the NSE equity name array with the same
                // step-back parity rule. The exchange blocks are separate if statements, not
                // else-if, so a key that meets several conditions is restyled by each matching
                // block in turn, and the last one wins.
                if ((l_nExchangeId == (Int32)WebServiceConstant.Exchange.EXCHANGE_NSE) && ((l_nSegmentId == (Int32)WebServiceConstant.NSE_Segment.INSTRUMENTTYPE_FUTIDX) || (l_nSegmentId == (Int32)WebServiceConstant.NSE_Segment.INSTRUMENTTYPE_FUTSTK) || (l_nSegmentId == (Int32)WebServiceConstant.NSE_Segment.INSTRUMENTTYPE_OPTIDX) || (l_nSegmentId == (Int32)WebServiceConstant.NSE_Segment.INSTRUMENTTYPE_OPTSTK)))
                {
                    Int32 i2 = 0;
                    foreach (string s2 in m_strArrayNSEEquityGroup)
                    {
                        i2 = i2 + 1;
                        if (i2 % 2 == 0)
                        {
                            if (m_ListViewGetQuotes.Items[s2] != null)
                            {
                                if ((m_ListViewGetQuotes.Items[s2].BackColor != this.EvenRow) || (m_ListViewGetQuotes.Items[s2].Font != objFont))
                                {
                                    for (int j = 0; j < m_ListViewGetQuotes.Items[s2].SubItems.Count; j++)
                                    {
                                        m_ListViewGetQuotes.Items[s2].SubItems[j].BackColor = this.EvenRow;
                                        m_ListViewGetQuotes.Items[s2].SubItems[j].ForeColor = this.ForeColor;
                                        m_ListViewGetQuotes.Items[s2].SubItems[j].Font = objFont;
                                    }
                                }
                            }
                            else
                            {
                                i2 = i2 - 1;
                            }
                        }
                        else
                        {
                            if (m_ListViewGetQuotes.Items[s2] != null)
                            {
                                if ((m_ListViewGetQuotes.Items[s2].BackColor != this.OddRow) || (m_ListViewGetQuotes.Items[s2].Font != objFont))
                                {
                                    for (int j = 0; j < m_ListViewGetQuotes.Items[s2].SubItems.Count; j++)
                                    {
                                        m_ListViewGetQuotes.Items[s2].SubItems[j].BackColor = this.OddRow;
                                        m_ListViewGetQuotes.Items[s2].SubItems[j].ForeColor = this.ForeColor;
                                        m_ListViewGetQuotes.Items[s2].SubItems[j].Font = objFont;
                                    }
                                }
                            }
                            else
                            {
                                i2 = i2 - 1;
                            }
                        }
                    }
                }
                // The condition lists exchange ids and also reads the form field m_nSegmentId. The
                // parsed l_nSegmentId is not used here.
                if ((l_nExchangeId == 2) || (l_nExchangeId == 34) || (l_nExchangeId == 15) || (l_nExchangeId == 48) || (l_nExchangeId == 49) || (l_nExchangeId == 50) || (l_nExchangeId == 52) || (l_nExchangeId == 10) || (l_nExchangeId == 54) || (l_nExchangeId == 55) || (l_nExchangeId == 56) || (m_nSegmentId == 7) || (l_nExchangeId == 36) || (l_nExchangeId == 5) || (l_nExchangeId == 8) || (l_nExchangeId == 57) || (l_nExchangeId == 64))
                {
                    // In this block a missing name does not step the counter back, so parity
                    // follows the position in m_strArrayMCXCommodityGroup, not the count of rows
                    // present. Even rows are restyled only when their colour or font differs. Odd
                    // rows are restyled whenever they exist.
                    Int32 i3 = 0;
                    foreach (string s3 in m_strArrayMCXCommodityGroup)
                    {
                        i3 = i3 + 1;
                        if (i3 % 2 == 0)
                        {
                            if ((m_ListViewGetQuotes.Items[s3] != null) && ((m_ListViewGetQuotes.Items[s3].BackColor != this.EvenRow) || (m_ListViewGetQuotes.Items[s3].Font != objFont)))
                            {
                                for (int j = 0; j < m_ListViewGetQuotes.Items[s3].SubItems.Count; j++)
                                {
                                    // Sub-item 2 is skipped, so whatever colours and font that
                                    // column already has are kept.
                                    if (j != 2)
                                    {
                                        m_ListViewGetQuotes.Items[s3].SubItems[j].BackColor = this.EvenRow;
                                        m_ListViewGetQuotes.Items[s3].SubItems[j].Font = objFont;
                                        m_ListViewGetQuotes.Items[s3].SubItems[j].ForeColor = this.ForeColor;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (m_ListViewGetQuotes.Items[s3] != null)
                            {
                                for (int j = 0; j < m_ListViewGetQuotes.Items[s3].SubItems.Count; j++)
                                {
                                    if (j != 2)
                                    {
                                        m_ListViewGetQuotes.Items[s3].SubItems[j].BackColor = this.OddRow;
                                        m_ListViewGetQuotes.Items[s3].SubItems[j].Font = objFont;
                                        m_ListViewGetQuotes.Items[s3].SubItems[j].ForeColor = this.ForeColor;
                                    }
                                }
                            }
                        }
                    }
                }

                // The commodity name array is used for the listed exchange ids, NSE segment 2, and
                // two more ids. Two named rows get a split layout, and every other row follows the
                // position-based parity rule with column 2 skipped.
                if ((l_nExchangeId == 9) || (l_nExchangeId == 35) || (l_nExchangeId == 68) || (l_nExchangeId == 69) || ((l_nExchangeId == (Int32)WebServiceConstant.Exchange.EXCHANGE_NSE) && (l_nSegmentId == 2)) || (l_nExchangeId == 45) || (l_nExchangeId == 46))
                {
                    Int32 i4 = 0;
                    foreach (string s4 in m_strArrayCommodityGroup)
                    {
                        i4 = i4 + 1;
                        if (i4 % 2 == 0)
                        {
                            if ((m_ListViewGetQuotes.Items[s4] != null) && ((m_ListViewGetQuotes.Items[s4].BackColor != this.EvenRow) || (m_ListViewGetQuotes.Items[s4].Font != objFont)))
                            {
                                // The "Turnover(Crs.)" row is handled specially only when it falls
                                // on an even position. Columns 0 and 1 get the even colour and
                                // fore colour. Columns 3 and 4 get TERMINAL_GETQUOTE_GRAY. Column
                                // 2 is untouched. The row needs at least five sub-items, or the
                                // index 4 access throws ArgumentOutOfRangeException.
                                if (m_ListViewGetQuotes.Items[s4].Name == "Turnover(Crs.)")
                                {
                                    m_ListViewGetQuotes.Items[s4].SubItems[0].BackColor = this.EvenRow;
                                    m_ListViewGetQuotes.Items[s4].SubItems[1].BackColor = this.EvenRow;
                                    m_ListViewGetQuotes.Items[s4].SubItems[3].BackColor = CUIConstants.TERMINAL_GETQUOTE_GRAY;
                                    m_ListViewGetQuotes.Items[s4].SubItems[4].BackColor = CUIConstants.TERMINAL_GETQUOTE_GRAY;
                                    m_ListViewGetQuotes.Items[s4].SubItems[0].Font = objFont;
                                    m_ListViewGetQuotes.Items[s4].SubItems[1].Font = objFont;
                                    m_ListViewGetQuotes.Items[s4].SubItems[3].Font = objFont;
                                    m_ListViewGetQuotes.Items[s4].SubItems[4].Font = objFont;
                                    m_ListViewGetQuotes.Items[s4].SubItems[0].ForeColor = this.ForeColor;
                                    m_ListViewGetQuotes.Items[s4].SubItems[1].ForeColor = this.ForeColor;
                                }
                                else
                                {
                                    // Generic even row in the commodity group: every sub-item
                                    // except column 2 takes the even colour, the font and the fore
                                    // colour.
                                    for (int j = 0; j < m_ListViewGetQuotes.Items[s4].SubItems.Count; j++)
                                    {
                                        if (j != 2)
                                        {
                                            m_ListViewGetQuotes.Items[s4].SubItems[j].BackColor = this.EvenRow;
                                            m_ListViewGetQuotes.Items[s4].SubItems[j].Font = objFont;
                                            m_ListViewGetQuotes.Items[s4].SubItems[j].ForeColor = this.ForeColor;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (m_ListViewGetQuotes.Items[s4] != null)
                            {
                                // The "Open Interest Info" row is handled specially only on an odd
                                // position. Columns 0 and 1 turn gray, columns 3 and 4 take the
                                // odd colour, and no fore colour is changed. At least five
                                // sub-items are required.
                                if (m_ListViewGetQuotes.Items[s4].Name == "Open Interest Info")
                                {
                                    m_ListViewGetQuotes.Items[s4].SubItems[0].BackColor = CUIConstants.TERMINAL_GETQUOTE_GRAY;
                                    m_ListViewGetQuotes.Items[s4].SubItems[1].BackColor = CUIConstants.TERMINAL_GETQUOTE_GRAY;
                                    m_ListViewGetQuotes.Items[s4].SubItems[3].BackColor = this.OddRow;
                                    m_ListViewGetQuotes.Items[s4].SubItems[4].BackColor = this.OddRow;
                                    m_ListViewGetQuotes.Items[s4].SubItems[0].Font = objFont;
                                    m_ListViewGetQuotes.Items[s4].SubItems[1].Font = objFont;
                                    m_ListViewGetQuotes.Items[s4].SubItems[3].Font = objFont;
                                    m_ListViewGetQuotes.Items[s4].SubItems[4].Font = objFont;
                                }
                                else
                                {
                                    // Generic odd row in the commodity group. It is restyled
                                    // whenever it exists, with no test of its current colour or
                                    // font.
                                    for (int j = 0; j < m_ListViewGetQuotes.Items[s4].SubItems.Count; j++)
                                    {
                                        if (j != 2)
                                        {
                                            m_ListViewGetQuotes.Items[s4].SubItems[j].BackColor = this.OddRow;
                                            m_ListViewGetQuotes.Items[s4].SubItems[j].Font = objFont;
                                            m_ListViewGetQuotes.Items[s4].SubItems[j].ForeColor = this.ForeColor;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // CCIL uses the instrument name array for segment 1 when field 9 of the key equals
                // "Y", and for the listed segments. The short-circuit && reads strArray[9] only
                // after the exchange is CCIL and the segment is 1, so other keys need not have ten
                // fields.
                if ((l_nExchangeId == (Int32)WebServiceConstant.Exchange.EXCHANGE_CCIL) && (((l_nSegmentId == 1) && (strArray[9] == "Y")) || (l_nSegmentId == (Int32)WebServiceConstant.CCIL_Segment.SEGMENTID_T_BILLS_51) || (l_nSegmentId == (Int32)WebServiceConstant.CCIL_Segment.SEGMENTID_G_SEC_174) || (l_nSegmentId == (Int32)WebServiceConstant.CCIL_Segment.SEGMENTID_G_SEC_260) || (l_nSegmentId == (Int32)WebServiceConstant.CCIL_Segment.SEGMENTID_SDL_181) || (l_nSegmentId == (Int32)WebServiceConstant.CCIL_Segment.SEGMENTID_T_BILLS_204))) 
                {
                    Int32 i5 = 0;
                    foreach (string s5 in m_strArrayCCILInstrumentGroup)
                    {
                        i5 = i5 + 1;
                        if (i5 % 2 == 0)
                        {
                            if ((m_ListViewGetQuotes.Items[s5] != null) && ((m_ListViewGetQuotes.Items[s5].BackColor != this.EvenRow) || (m_ListViewGetQuotes.Items[s5].Font != objFont)))
                            {
                                // Both parities in the CCIL blocks restyle every sub-item, column
                                // 2 included, and parity follows the array position because
                                // missing names do not step the counter back.
                                for (int j = 0; j < m_ListViewGetQuotes.Items[s5].SubItems.Count; j++)
                                {
                                    m_ListViewGetQuotes.Items[s5].SubItems[j].BackColor = this.EvenRow;
                                    m_ListViewGetQuotes.Items[s5].SubItems[j].ForeColor = this.ForeColor;
                                    m_ListViewGetQuotes.Items[s5].SubItems[j].Font = objFont;
                                }
                            }
                        }
                        else
                        {
                            if (m_ListViewGetQuotes.Items[s5] != null)
                            {
                                if ((m_ListViewGetQuotes.Items[s5].BackColor != this.OddRow) || (m_ListViewGetQuotes.Items[s5].Font != objFont))
                                {
                                    for (int j = 0; j < m_ListViewGetQuotes.Items[s5].SubItems.Count; j++)
                                    {
                                        m_ListViewGetQuotes.Items[s5].SubItems[j].BackColor = this.OddRow;
                                        m_ListViewGetQuotes.Items[s5].SubItems[j].ForeColor = this.ForeColor;
                                        m_ListViewGetQuotes.Items[s5].SubItems[j].Font = objFont;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Any other CCIL segment falls back to m_strArrayCCILGroup under the same
                    // colouring rule.
                    if (l_nExchangeId == (Int32)WebServiceConstant.Exchange.EXCHANGE_CCIL)
                    {
                        Int32 i5 = 0;
                        foreach (string s5 in m_strArrayCCILGroup)
                        {
                            i5 = i5 + 1;
                            if (i5 % 2 == 0)
                            {
                                if ((m_ListViewGetQuotes.Items[s5] != null) && ((m_ListViewGetQuotes.Items[s5].BackColor != this.EvenRow) || (m_ListViewGetQuotes.Items[s5].Font != objFont)))
                                {
                                    for (int j = 0; j < m_ListViewGetQuotes.Items[s5].SubItems.Count; j++)
                                    {
                                        m_ListViewGetQuotes.Items[s5].SubItems[j].BackColor = this.EvenRow;
                                        m_ListViewGetQuotes.Items[s5].SubItems[j].ForeColor = this.ForeColor;
                                        m_ListViewGetQuotes.Items[s5].SubItems[j].Font = objFont;
                                    }
                                }
                            }
                            else
                            {
                                if (m_ListViewGetQuotes.Items[s5] != null)
                                {
                                    if ((m_ListViewGetQuotes.Items[s5].BackColor != this.OddRow) || (m_ListViewGetQuotes.Items[s5].Font != objFont))
                                    {
                                        for (int j = 0; j < m_ListViewGetQuotes.Items[s5].SubItems.Count; j++)
                                        {
                                            m_ListViewGetQuotes.Items[s5].SubItems[j].BackColor = this.OddRow;
                                            m_ListViewGetQuotes.Items[s5].SubItems[j].ForeColor = this.ForeColor;
                                            m_ListViewGetQuotes.Items[s5].SubItems[j].Font = objFont;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The listed exchange ids use the FOREX name array. Otherwise the else branch
                // below styles FIMMDA rows from their own array, so one key never gets both.
                if ((l_nExchangeId == 12) || (l_nExchangeId == 17) || (l_nExchangeId == 13) || (l_nExchangeId == 30) || (l_nExchangeId == 47) || (l_nExchangeId == 43) || (l_nExchangeId == 28))
                {
                    Int32 i6 = 0;
                    foreach (string s6 in m_strArrayFOREXGroup)
                    {
                        i6 = i6 + 1;
                        if (i6 % 2 == 0)
                        {
                            if ((m_ListViewGetQuotes.Items[s6] != null) && ((m_ListViewGetQuotes.Items[s6].BackColor != this.EvenRow) || (m_ListViewGetQuotes.Items[s6].Font != objFont)))
                            {
                                for (int j = 0; j < m_ListViewGetQuotes.Items[s6].SubItems.Count; j++)
                                {
                                    m_ListViewGetQuotes.Items[s6].SubItems[j].BackColor = this.EvenRow;
                                    m_ListViewGetQuotes.Items[s6].SubItems[j].ForeColor = this.ForeColor;
                                    m_ListViewGetQuotes.Items[s6].SubItems[j].Font = objFont;
                                }
                            }
                        }
                        else
                        {
                            if (m_ListViewGetQuotes.Items[s6] != null)
                            {
                                if ((m_ListViewGetQuotes.Items[s6].BackColor != this.OddRow) || (m_ListViewGetQuotes.Items[s6].Font != objFont))
                                {
                                    for (int j = 0; j < m_ListViewGetQuotes.Items[s6].SubItems.Count; j++)
                                    {
                                        m_ListViewGetQuotes.Items[s6].SubItems[j].BackColor = this.OddRow;
                                        m_ListViewGetQuotes.Items[s6].SubItems[j].ForeColor = this.ForeColor;
                                        m_ListViewGetQuotes.Items[s6].SubItems[j].Font = objFont;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // FIMMDA rows follow the same rule as FOREX rows: all sub-items,
                    // position-based parity, and odd rows checked before restyling.
                    if (l_nExchangeId == (Int32)WebServiceConstant.Exchange.EXCHANGE_FIMMDA)
                    {
                        Int32 i6 = 0;
                        foreach (string s6 in m_strArrayFIMMDAGroup)
                        {
                            i6 = i6 + 1;
                            if (i6 % 2 == 0)
                            {
                                if ((m_ListViewGetQuotes.Items[s6] != null) && ((m_ListViewGetQuotes.Items[s6].BackColor != this.EvenRow) || (m_ListViewGetQuotes.Items[s6].Font != objFont)))
                                {
                                    for (int j = 0; j < m_ListViewGetQuotes.Items[s6].SubItems.Count; j++)
                                    {
                                        m_ListViewGetQuotes.Items[s6].SubItems[j].BackColor = this.EvenRow;
                                        m_ListViewGetQuotes.Items[s6].SubItems[j].ForeColor = this.ForeColor;
                                        m_ListViewGetQuotes.Items[s6].SubItems[j].Font = objFont;
                                    }
                                }
                            }
                            else
                            {
                                if (m_ListViewGetQuotes.Items[s6] != null)
                                {
                                    if ((m_ListViewGetQuotes.Items[s6].BackColor != this.OddRow) || (m_ListViewGetQuotes.Items[s6].Font != objFont))
                                    {
                                        for (int j = 0; j < m_ListViewGetQuotes.Items[s6].SubItems.Count; j++)
                                        {
                                            m_ListViewGetQuotes.Items[s6].SubItems[j].BackColor = this.OddRow;
                                            m_ListViewGetQuotes.Items[s6].SubItems[j].ForeColor = this.ForeColor;
                                            m_ListViewGetQuotes.Items[s6].SubItems[j].Font = objFont;
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                // TULLETT rows follow the MCX pattern. Column 2 is skipped, even rows are restyled
                // only when different, and odd rows are restyled whenever present.
                if (l_nExchangeId == (Int32)WebServiceConstant.Exchange.EXCHANGE_TULLETT)
                {
                    Int32 i7 = 0;
                    foreach (string s7 in m_strArrayTULLETTGroup)
                    {
                        i7 = i7 + 1;
                        if (i7 % 2 == 0)
                        {
                            if ((m_ListViewGetQuotes.Items[s7] != null) && ((m_ListViewGetQuotes.Items[s7].BackColor != this.EvenRow) || (m_ListViewGetQuotes.Items[s7].Font != objFont)))
                            {
                                for (int j = 0; j < m_ListViewGetQuotes.Items[s7].SubItems.Count; j++)
                                {
                                    if (j != 2)
                                    {
                                        m_ListViewGetQuotes.Items[s7].SubItems[j].BackColor = this.EvenRow;
                                        m_ListViewGetQuotes.Items[s7].SubItems[j].Font = objFont;
                                        m_ListViewGetQuotes.Items[s7].SubItems[j].ForeColor = this.ForeColor;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (m_ListViewGetQuotes.Items[s7] != null)
                            {
                                for (int j = 0; j < m_ListViewGetQuotes.Items[s7].SubItems.Count; j++)
                                {
                                    if (j != 2)
                                    {
                                        m_ListViewGetQuotes.Items[s7].SubItems[j].BackColor = this.OddRow;
                                        m_ListViewGetQuotes.Items[s7].SubItems[j].Font = objFont;
                                        m_ListViewGetQuotes.Items[s7].SubItems[j].ForeColor = this.ForeColor;
                                    }
                                }
                            }
                        }
                    }
                }
                // Only "OI Open" is tested. "OI High" and "OI Low" are assumed to exist whenever
                // it does. Only sub-item 1 of the three rows gets the new font, and their colours
                // are left as set above.
                if (m_ListViewGetQuotes.Items["OI Open"] != null)
                {
                    m_ListViewGetQuotes.Items["OI Open"].SubItems[1].Font = objFont;
                    m_ListViewGetQuotes.Items["OI High"].SubItems[1].Font = objFont;
                    m_ListViewGetQuotes.Items["OI Low"].SubItems[1].Font = objFont;
                }

                // The heading text box is styled from its own label colour and font fields in the
                // settings, separate from the list font.
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            }
            else
            {
                // The warning has only an OK button. An OK result returns before the settings are
                // stored or the dialog is closed. Any other result falls through to the steps
                // below.
                m_objDialogResult = (System.Windows.Forms.DialogResult)CTopMostMessageBox.Show("Please Select a Scrip from QuickWatch", "Get Quotes", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (m_objDialogResult == DialogResult.OK)
                {
                    return;
                }
            }
            // The settings are kept on the form as the workspace copy, and the dialog is closed
            // here, not by its caller.
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            m_objVisualSettings.Close();
            // Only when f_bSave is true are the settings written to XML, keyed by this form's
            // Name.
            if (f_bSave)
            {
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }

            // With exactly two columns, column 0 is sized to its content and column 1 copies that
            // width. With more than two, columns 2, 3 and 4 are also sized to content, so at least
            // five columns are expected. With three or four columns, the first missing index
            // throws ArgumentOutOfRangeException and the catch ends the resizing silently.
            try
            {
                if (m_ListViewGetQuotes.Columns.Count > 0 && m_ListViewGetQuotes.Columns.Count == 2)
                {
                    m_ListViewGetQuotes.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);

                    m_ListViewGetQuotes.Columns[1].Width = m_ListViewGetQuotes.Columns[0].Width;
                }
                if (m_ListViewGetQuotes.Columns.Count > 0 && m_ListViewGetQuotes.Columns.Count > 2)
                {
                    m_ListViewGetQuotes.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);

                    m_ListViewGetQuotes.Columns[1].Width = m_ListViewGetQuotes.Columns[0].Width;

                    m_ListViewGetQuotes.AutoResizeColumn(2, ColumnHeaderAutoResizeStyle.ColumnContent);

                    m_ListViewGetQuotes.AutoResizeColumn(3, ColumnHeaderAutoResizeStyle.ColumnContent);

                    m_ListViewGetQuotes.AutoResizeColumn(4, ColumnHeaderAutoResizeStyle.ColumnContent);
                }
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Showing the heading moves the symbol-search list down by the label's height, and hiding
        /// it moves the list back up by the same amount. The list returns to its start only if the
        /// label height does not change between the two. The panel is also told the current label
        /// height, or 0 when hidden.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemLabel.Checked)
            {
                m_TxtBoxLabel.Visible = true;
                m_bIsLabelVisible = true;
                m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Location = new Point(
                        m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Location.X,
                        m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Location.Y + m_TxtBoxLabel.Height);
                m_objLorvaDexPanelSymblSearch.LabelHeight_ParentForm = m_TxtBoxLabel.Height;
            }
            else
            {
                m_TxtBoxLabel.Visible = false;
                m_bIsLabelVisible = false;
                m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Location = new Point(
                        m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Location.X,
                        m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Location.Y - m_TxtBoxLabel.Height);
                m_objLorvaDexPanelSymblSearch.LabelHeight_ParentForm = 0;
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // The heading text is mirrored into m_strLabel on every edit.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking selects the whole heading only while it still holds the upper-case
            // placeholder text. The comparison is case-sensitive after Trim, so a lower-case
            // variant is not selected.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
        }

        private void m_ListViewGetQuotes_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Every sub-item whose text is not exactly one space is forced to the list view's own
            // colours and font. A sub-item whose text is a single space keeps the per-item colours
            // set in the settings handler, such as the gray cells.
            if (e.SubItem.Text != " ")
            {
                e.SubItem.BackColor = m_ListViewGetQuotes.BackColor; ;
                e.SubItem.ForeColor = m_ListViewGetQuotes.ForeColor;
                e.SubItem.Font = m_ListViewGetQuotes.Font;
            }
        }

        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the title turns the control box back on. It shows "<exchange><symbol>" when
            // both strings are non-empty (m_strExchange "X" and m_strSymbol "Y" give "<X><Y>") and
            // a prompt otherwise.
            if (m_ToolStripMenuItemTitle.Checked)
            {
                this.ControlBox = true;

                if (m_strExchange != "" && m_strSymbol != "")
                {
                    this.Text = "<"+m_strExchange +"><"+ m_strSymbol+">";
                }
                else
                {
                    this.Text = "GetQuote : Please Select a Scrip from QuickWatch to view GetQuotes";
                }

                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;
            }

            // The size is reset to CurrentSize, which the context menu's Opening handler captured.
            // This undoes any size change caused by showing or hiding the title bar and control
            // box.
            this.Size = this.CurrentSize;
        }

        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {
                // The docked location is saved before MdiParent is cleared, so unchecking Float
                // can put the window back at the same spot. FloatChildWindow receives the new
                // floating state after the flag is set.
                this.CurrentLocation = this.Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                // The saved location is applied before FloatChildWindow(false) runs.
                this.Location = this.CurrentLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Disable Visual Settings if no item added to get quotes applet
            if (m_ListViewGetQuotes.Items.Count > 0)
            {
                // Visual Settings is offered only when rows exist, which matches the empty-list
                // warning in the settings handler.
                this.m_ToolStripMenuItemVisualSettings.Enabled = true;
            }
            else
            {
                this.m_ToolStripMenuItemVisualSettings.Enabled = false;
            }
            // The size captured here is what the title toggle restores after the menu closes.
            CurrentSize = this.Size;
            if (this.IsLinkGetQuotes)
            {
                // The menu text names the action a click will take. It shows "Unlink" while linked
                // and "Link" while unlinked, and the click handler flips the state.
                this.m_ToolStripMenuItemLinkUnlink.Text = "Unlink";
            }
            else
            {
                if (!this.IsLinkGetQuotes)
                {
                    this.m_ToolStripMenuItemLinkUnlink.Text = "Link";
                }
            }
        }
        private void m_ToolStripMenuItemCopyObject_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The form passes itself to the copy event. Any exception is logged at level 1
                // rather than shown.
                fireEventCopyObject(this);
            }
            catch (Exception E)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmGetQuotes", "m_ToolStripMenuItemCopyObject_Click()", E.Message, 1);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, System.EventArgs e)
        {
            try
            {
                //Send msg to WorkSpace (fireEventCutObject) about cut object
                fireEventCutObject(this);
            }
            catch (Exception E)
            {
                // Failures raised by the cut event are logged the same way as copy failures.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmGetQuotes", "m_ToolStripMenuItemCutObject_Click()", E.Message, 1);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            // The form is closed directly, with no state saved in this handler.
            this.Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Clearing m_bMaximize means a later Restore takes the non-maximized path, which only
            // resets WindowState.
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            //set maximize flag to false
            m_bMaximize = false;
            // Because m_bMaximize is cleared just above, each click takes this path. It clears the
            // minimize flag, marks the window maximized, and calls Maximise(this).
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// handles ContextMenu's Restore Event for gain same old size of FrmGetQuotes window.
        /// </summary>
        /// <param name="sender">handle by default</param>
        /// <param name="e">handle by default</param>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            //check workspace set value flag
            if (m_bCheckWorkSpaceLoad)
            {
                // Right after a workspace load, Restore applies the default size and location
                // once. It then clears the flag so later restores use the minimize and maximize
                // flags.
                this.Size = this.m_objDefaultSize;
                this.Location = this.m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // When the window is not maximized, Restore acts only if it was minimized, by
                // returning WindowState to Normal.
                if (!m_bMaximize)
                {
                    // Restoring from minimized while not maximized returns the window to its
                    // previous normal size.
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        this.WindowState = FormWindowState.Normal;
                    }
                }
                else
                {
                    // When the window is maximized, the saved m_objRestoreSize and m_objLocation
                    // are reapplied and both flags are cleared.
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        /// <summary>
        /// if IsLinkGetQuotes==false then link FrmQuickWatch with FrmGetQuotes
        /// if IsLinkGetQuotes==true then unlink FrmQuickWatch with FrmGetQuotes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_ToolStripMenuItemLinkUnlink_Click(object sender, System.EventArgs e)
        {
            // The flag flips before the event is raised, so subscribers see the new link state. No
            // event is raised when there are no subscribers, but the flag still changes.
            if (!IsLinkGetQuotes)
            {
                IsLinkGetQuotes = true;
                if (EventLinkGetQuotes != null)
                {
                    EventLinkGetQuotes(this);
                }
            }
            else if (IsLinkGetQuotes)
            {
                IsLinkGetQuotes = false;
                if (EventUnLinkGetQuotes != null)
                {
                    EventUnLinkGetQuotes(this);
                }
            }
        }

        private void m_ToolStripMenuItemSymbolSearch_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemSymbolSearch.Checked)
            {
                // Showing search shows the panel, puts the "Symbol Search" text in the box and
                // focuses it. Hiding clears the text and hides the box, the result list and both
                // panels.
                m_objLorvaDexPanelSymblSearch.Visible = true;
                m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Visible = true;
                m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Text = "Symbol Search";
                m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Focus();

                m_PanelSymbolSrch.Visible = true;
                IsSymblSrchPanelVisible = true;
            }
            else
            {
                m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Text = "";
                m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Visible = false;
                m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false;
                m_objLorvaDexPanelSymblSearch.Visible = false;
                m_PanelSymbolSrch.Visible = false;
                IsSymblSrchPanelVisible = false;
            }
        }

        /// <summary>
        /// connected to event m_EventDataProcess of the symbol search panel
        /// Add Symbol to FrmGetQuotes window.
        /// </summary>
        /// <param name="f_strKey"></param>
        /// <param name="f_strSymbol"></param>
        private void m_objLorvaDexPanelSymblSearch_m_EventDataProcess(string f_strKey, string f_strSymbol)
        {
            // The key is ignored when it is empty or has no pipe. A key such as "|" still passes
            // this test and makes Convert.ToInt32 throw FormatException on the empty field.
            Int32 l_nExchange = 0;
            Int32 l_nSegment = 0;
            if (f_strKey == "" || f_strKey.Contains("|") == false)
            {
                return;
            }
            string[] l_strFeedKeyParam = f_strKey.Split('|');
            l_nExchange = System.Convert.ToInt32(l_strFeedKeyParam[0].ToString());
            l_nSegment = System.Convert.ToInt32(l_strFeedKeyParam[1].ToString());

            // A result of 0 from the privilege check for this exchange and segment stops the add,
            // with no message. f_strSymbol is not used here.
            if( CUIFunctions.IsUserPrivilegesAllowed(l_nExchange, l_nSegment) == 0){
                return;
            }
 
            if (EventAdd != null)
            {
                EventAdd(this, f_strKey); //fired to FrmWorkSpace's EventAdd
            }
        }

        //connected to event KeyDown.
        private void CFrmGetQuotes_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+F3 flips the Symbol Search menu check. The CheckedChanged handler above then
            // shows or hides the search panel.
            if (e.Control && e.KeyCode == Keys.F3)
            {
                m_ToolStripMenuItemSymbolSearch.Checked = !m_ToolStripMenuItemSymbolSearch.Checked;
            }
        }

        private void FormAndProcessRequest()
        {
            // A fresh request structure is built on each call and stored in m_stRequestStructure,
            // where later async steps can reach it. The user id and key are left null.
            m_stRequestStructure = new tagInfoFeedRequestStructure();
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;
            // The message code asks for open-interest quotes. Segment and instrument type are
            // fixed to NSE and FUTIDX whatever exchange the key holds.
            m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_GET_QUOTE_OI);
            m_stRequestStructure.l_nSegmentId = (Int32)WebServiceConstant.Segment.NSE;
            m_stRequestStructure.l_nInstrumentType = (Int32)WebServiceConstant.eInstrumentType.INSTRUMENTTYPE_FUTIDX; 
            // The filter is the raw key string as ASCII bytes. Any non-ASCII character becomes '?'
            // in the encoded bytes.
            m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(m_strKeyInfo);
            ProcessWebRequest(this, m_stRequestStructure);
        }

        /// <summary>
        /// Process web request asynchronously
        /// </summary>
        /// <param name="f_objWindow">Window form background</param>
        /// <param name="f_stInfoFeedRequestStructure">Message and request structure</param>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            // f_objWindow and f_stInfoFeedRequestStructure are not passed to the delegate. The
            // request stays reachable only through the m_stRequestStructure field.
            try
            {
                // The delegate is kept in a field. BeginInvoke runs BeforeProcessFunctionAsync on
                // a thread-pool thread with null state, and CallbackWhenAsyncCallDone is called on
                // a thread-pool thread, not the UI thread, when it finishes.
                m_DeleGateExecuteFunctionAsync1 = new ExecuteFunctionAsync(BeforeProcessFunctionAsync);
                m_DeleGateExecuteFunctionAsync1.BeginInvoke(new AsyncCallback(CallbackWhenAsyncCallDone), null); 
            }
            catch (Exception E)
            {
                // Only exceptions thrown while starting the call are caught here. Failures inside
                // the async work do not reach this catch.
                CErrorLog.WriteLog(frmUIBase.m_strFormName, "ProcessWebRequest()", E.Message, 1);
            }
        }
    }
}
