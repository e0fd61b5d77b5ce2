/*
 * Applies a visual-settings structure to the get-quotes window and captures the window's current
 * look back into one. SetVisualSetting stores fonts and row, tick and header colours on the form,
 * and gives the label textbox either the settings or defaults. Only when the list holds rows, it
 * repaints them in alternating stripes by walking per-segment arrays of item keys. The arrays
 * painted are chosen from the first two '|'-separated fields of m_strKeyInfo, m_nSegmentId and the
 * m_strInstrument prefix, and several blocks can match at once. FillSettingStructure reads the
 * live controls, so its result can be fed back to SetVisualSetting.
 */
#region NameSpaces

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Services;
using System.Data.SqlClient;

#endregion
namespace TickerPlant_UI
{
    #region GetQuotes Class

    public partial class CFrmGetQuotes : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Functions

        /// <summary>
        /// This Function is used to set the Visual Settings
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // One Font object is built here and reused for the list view and for every repainted
            // subitem, so the later tests of the form Font != l_Font compare against this very
            // instance. The size comes from m_nFontSize as a float in points, and the style flags
            // come from m_nFontStyle.
            Font l_Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                    // The font is applied to the whole list before any row is touched, so it takes
                    // effect even when the list is empty and the repaint below is skipped.
                    m_ListViewGetQuotes.Font = l_Font;
            // EvenRow and OddRow are kept on the form and read again by every stripe loop below,
            // so they must be assigned before the repaint starts.
            EvenRow=f_objVisualSettings.m_stColorEvenColor; ;
            OddRow=f_objVisualSettings.m_stColorOddColor;
            // This is the form's own ForeColor; the repaint reads it back as the text colour of
            // each painted subitem, and the list view's ForeColor is copied from it further down.
            ForeColor=f_objVisualSettings.m_stColorForeColor;
            // The up-tick and down-tick colours are only stored; nothing in this method paints
            // with them, and FillSettingStructure hands them back unchanged.
            m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
            m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
            // Only the column-header colour properties are set here; this method draws nothing
            // with them.
            ColumnHeaderBackColor = f_objVisualSettings.m_objColumnBackColor;
            ColumnHeaderForeColor=f_objVisualSettings.m_objColumnForeColor;
            // Color.IsEmpty is true only for the default Color value, not for black or a
            // transparent colour, so any colour actually assigned in the settings is used and only
            // an unset one falls back to the market-watch default.
            if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
            {
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;

            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }


            // The label text colour follows the same rule as its back colour: even black is taken
            // from the settings, and only the empty default value is replaced by the constant.
            if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            // A custom label font needs both a non-null name and a non-zero size. An empty name
            // string still passes this test and is handed to the Font constructor as is.
            if (f_objVisualSettings.m_strLblFontName != null && f_objVisualSettings.m_nLblFontSize != 0f)
            {
                // The style is taken from m_nLblFontStyle as it stands, so a zero value yields a
                // regular font.
                Font l_LblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = l_LblFont;
            }
            else
            {
                // The fallback label font is 12-point Tahoma; the string "1" is converted and cast
                // to FontStyle, which gives FontStyle.Bold.
                Font obj = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = obj;
            }
            // Rows are repainted only when the list already holds items. With an empty list, only
            // the stored colours and fonts change and no row is touched.
            if (m_ListViewGetQuotes.Items.Count > 0)
            {
                      m_ListViewGetQuotes.Font = l_Font;
                      // The list's text colour comes from the form's ForeColor, and its back
                      // colour comes from the odd-row colour, so space outside the rows shows the
                      // odd stripe.
                      m_ListViewGetQuotes.ForeColor = this.ForeColor;
                      m_ListViewGetQuotes.BackColor= f_objVisualSettings.m_stColorOddColor;
                      int nCount;
                      // m_strKeyInfo is a '|'-separated record. Field 0 is read as the broadcast
                      // type and field 1 as the key type, and the block under the CCIL region also
                      // reads field 9. It must hold at least two leading numeric fields, or the
                      // indexing or Convert.ToInt32 throws. For example, "24|1|..." gives
                      // broadcast type 24 and key type 1.
                      string[] strArray = m_strKeyInfo.Split('|');
                      int l_nKeyInfoBroadcastType = Convert.ToInt32(strArray[0].ToString());
                      // The key type narrows several of the blocks below. Broadcast type 4 is
                      // split by key types 1, 4 or 5, then 2, then 6, and broadcast types 24 and
                      // 34 are split by key type as well.
                      int l_nKeyInfoType = Convert.ToInt32(strArray[1].ToString());
                      //New Code For Fixed Colors in GetQuotes
                      #region MCX - Commodity

                      #region ICEX
                      if (l_nKeyInfoBroadcastType == 66)
                      {
                          // Broadcast type 66 paints m_strArrayICEXGroup. nCount is the 1-based
                          // position in that array and picks the stripe: positions 1, 3, 5 get
                          // OddRow and positions 2, 4, 6 get EvenRow. In this block a key with no
                          // matching item still uses up its position, so with keys A, B, C and B
                          // absent, A is odd and C is odd too.
                          nCount = 0;

                          // Each string is looked up through the ListView item-collection indexer
                          // by key, which matches an item's Name and returns null when no item has
                          // that key; hence the null test before every access.
                          foreach (string l_strVal in m_strArrayICEXGroup)
                          {

                              // The increment comes before the parity test, so the first key is
                              // position 1 and takes the odd colour.
                              nCount++;
                              //colors the even row alternately
                              if (nCount % 2 == 0)
                              {

                                  if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                  {
                                      // An even row is repainted only when the item's back colour
                                      // differs from EvenRow or its font is not the same Font
                                      // object as l_Font. The test reads the item's BackColor and
                                      // Font, while the loop below paints the individual subitems.
                                      if (m_ListViewGetQuotes.Items[l_strVal].BackColor != this.EvenRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                      {
                                          for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                          {
                                              // Subitem index 2, the third column, is never
                                              // recoloured or given a font here, so whatever it
                                              // was given elsewhere is kept. An item with only two
                                              // subitems ends the loop before reaching it.
                                              if (nCntIdx == 2)
                                              {
                                                  continue;
                                              }
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = EvenRow;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                          }

                                      }
                                  }

                              }
                              //colors the odd row alternately
                              else
                              {
                                  // Odd rows in this block skip the colour-and-font check used for
                                  // even rows, so every present odd item is rewritten on each
                                  // call.
                                  if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                  {
                                      for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                      {
                                          if (nCntIdx == 2)
                                          {
                                              continue;
                                          }
                                          m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = OddRow;
                                          m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                          m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;

                                      }

                                  }
                              }

                          }
                      }
                      #endregion

                      #region BSE Equity
                      // Broadcast type 3 paints m_strArrayBSEEquityGroup over every column, unlike
                      // the block above, which leaves column 2 alone.
                      if (l_nKeyInfoBroadcastType == 3)
                      {
                          // In this block a missing key steps nCount back, so stripes alternate
                          // over the rows actually present. With keys A, B, C and B absent, A is
                          // position 1 (odd), B takes position 2 and is undone to 1, and C becomes
                          // position 2 (even).
                          nCount = 0;
                          foreach (string l_strVal in m_strArrayBSEEquityGroup)
                          {

                              nCount++;

                              if (nCount % 2 == 0)
                              {
                                  if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                  {
                                      // Both parities in this block use the same skip test: the
                                      // row is left alone only when its colour already matches and
                                      // it already holds l_Font itself.
                                      if (m_ListViewGetQuotes.Items[l_strVal].BackColor != EvenRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                      {
                                          for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                          {
                                              // Back colour, text colour and font are set on each
                                              // subitem, so the whole row takes the stripe and not
                                              // only its first cell.
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = EvenRow;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                          }

                                      }
                                  }
                                  else
                                  {
                                      // Undoing the increment makes the next present key reuse
                                      // this even position.
                                      nCount--;
                                  }

                              }

                              else
                              {
                                  if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                  {
                                      if (m_ListViewGetQuotes.Items[l_strVal].BackColor != OddRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                      {
                                          for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                          {
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = OddRow;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                          }

                                      }
                                  }
                                  else
                                  {
                                      // The same correction applies to a missing odd-position key:
                                      // the next present key takes the odd colour instead.
                                      nCount--;
                                  }

                              }
                          }

                      }
                      #endregion

                      #region NSE Equity
                      //NSE Equity  Segment,NSE F & o
                      if ((l_nKeyInfoBroadcastType == 4 && (l_nKeyInfoType == 1 || l_nKeyInfoType == 4 || l_nKeyInfoType == 5) || l_nKeyInfoBroadcastType == 59))
                      {
                          // This block runs for broadcast type 4 with key type 1, 4 or 5, and for
                          // broadcast type 59 with any key type. The grouping makes the 59 test
                          // independent of the key type.
                          nCount = 0;
                          // m_strArrayNSEEquityGroup is shared with the two blocks that follow, so
                          // all three stripe the same set of rows in the same way.
                          foreach (string l_strVal in m_strArrayNSEEquityGroup)
                          {

                              nCount++;

                              if (nCount % 2 == 0)
                              {
                                  if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                  {
                                      if (m_ListViewGetQuotes.Items[l_strVal].BackColor != EvenRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                      {
                                          for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                          {
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = EvenRow;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                          }

                                      }
                                  }
                                  else
                                  {
                                      // A missing key gives its position back here as well, so
                                      // gaps do not break the alternation.
                                      nCount--;
                                  }

                              }

                              else
                              {
                                  if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                  {
                                      if (m_ListViewGetQuotes.Items[l_strVal].BackColor != OddRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                      {
                                          for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                          {
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = OddRow;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                          }

                                      }
                                  }
                                  else
                                  {
                                      nCount--;
                                  }

                              }
                          }

                      }
                      #endregion

                      #region CDS FOREX
                      // Broadcast type 64 is handled here only when m_strInstrument does not start
                      // with FUT or OPT. The FUT and OPT case is taken up by the block under the
                      // Commodity Derivative region, which tests m_nSegmentId == 64 rather than
                      // the broadcast type.
                      if (l_nKeyInfoBroadcastType == 64 && !(m_strInstrument.StartsWith("FUT") || m_strInstrument.StartsWith("OPT")))
                      {
                          nCount = 0;
                          // Rows come from m_strArrayNSEEquityGroup, the same array the equity
                          // block uses, with the same even/odd and missing-key handling.
                          foreach (string l_strVal in m_strArrayNSEEquityGroup)
                          {

                              nCount++;

                              if (nCount % 2 == 0)
                              {
                                  if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                  {
                                      if (m_ListViewGetQuotes.Items[l_strVal].BackColor != EvenRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                      {
                                          for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                          {
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = EvenRow;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                          }

                                      }
                                  }
                                  else
                                  {
                                      nCount--;
                                  }

                              }

                              else
                              {
                                  if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                  {
                                      if (m_ListViewGetQuotes.Items[l_strVal].BackColor != OddRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                      {
                                          for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                          {
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = OddRow;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                          }

                                      }
                                  }
                                  else
                                  {
                                      nCount--;
                                  }

                              }
                          }

                      }
                      #endregion

                      #region NSE Equity Derivative
                      // Broadcast type 34 with key type 3 comes here. Broadcast type 34 with any
                      // other key type falls to the commodity-derivative test below, so for type
                      // 34 the two blocks exclude each other.
                      if (l_nKeyInfoBroadcastType == 34 && l_nKeyInfoType == 3)
                      {
                          nCount = 0;
                          foreach (string l_strVal in m_strArrayNSEEquityGroup)
                          {

                              nCount++;
                                    // The stripe rule is as before: a present item at an even
                                    // position gets EvenRow, one at an odd position gets OddRow,
                                    // and a missing key gives its position back.
                                    if (nCount % 2 == 0)
                                    {
                                        if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                        {
                                            if (m_ListViewGetQuotes.Items[l_strVal].BackColor != EvenRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                            {
                                                for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                                {
                                                    m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = EvenRow;
                                                    m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                                    m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                                }

                                            }
                                        }
                                        else
                                        {
                                            nCount--;
                                        }

                                    }

                                    else
                                    {
                                        if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                        {
                                            if (m_ListViewGetQuotes.Items[l_strVal].BackColor != OddRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                            {
                                                for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                                {
                                                    m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = OddRow;
                                                    m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                                    m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                                }

                                            }
                                        }
                                        else
                                        {
                                            nCount--;
                                        }

                                    }
                                }

                      }

                      #endregion

                      #region Commodity Derivative

                      // This test mixes broadcast-type checks with m_nSegmentId checks, so it may
                      // be true when an earlier block has already run. Broadcast type 46 also
                      // matches the next block, and broadcast type 4 with key type 6 comes here
                      // while key type 2 goes to the next block. Segment 64 is taken only for FUT
                      // or OPT instruments, the complement of the CDS FOREX block.
                      if (l_nKeyInfoBroadcastType == 2 || (l_nKeyInfoBroadcastType == 34 && l_nKeyInfoType != 3) || (l_nKeyInfoBroadcastType == 4 && l_nKeyInfoType == 6) || l_nKeyInfoBroadcastType == 15 || l_nKeyInfoBroadcastType == 48
                          || l_nKeyInfoBroadcastType == 49 || l_nKeyInfoBroadcastType == 5 || l_nKeyInfoBroadcastType == 46 || l_nKeyInfoBroadcastType == 8 || l_nKeyInfoBroadcastType == 50 || l_nKeyInfoBroadcastType == 52 || l_nKeyInfoBroadcastType == 10 || l_nKeyInfoBroadcastType == 54 || m_nSegmentId == 55 || m_nSegmentId == 56 || m_nSegmentId == 7 || m_nSegmentId == 36 || m_nSegmentId == 57 || m_nSegmentId==60 || (m_nSegmentId == 64 && (m_strInstrument.StartsWith("FUT") || m_strInstrument.StartsWith("OPT"))))
                      {
                          // m_strArrayMCXCommodityGroup is striped by plain position, as in the
                          // first block: a missing key still uses its slot, and column 2 is never
                          // touched.
                          nCount = 0;
                          foreach (string l_strVal in m_strArrayMCXCommodityGroup)
                          {
                              nCount++;
                              if (nCount % 2 == 0)
                              {
                                  if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                  {
                                      // Even rows are checked before painting, while odd rows
                                      // below are always rewritten.
                                      if (m_ListViewGetQuotes.Items[l_strVal].BackColor != EvenRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                      {
                                          for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                          {
                                              if (nCntIdx == 2)
                                              {
                                                  continue;
                                              }
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = EvenRow;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                          }

                                      }
                                  }

                              }
                              //colors the odd row alternately
                              else
                              {
                                  if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                  {
                                      for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                      {
                                          if (nCntIdx == 2)
                                          {
                                              continue;
                                          }
                                          m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = OddRow;
                                          m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                          m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;

                                      }

                                  }
                              }

                          }
                      }

                      // Broadcast types 9, 35, 45, 46, 68 and 69, and type 4 with key type 2,
                      // paint m_strArrayCommodityGroup. Two rows get a cell-by-cell layout instead
                      // of a plain stripe: "Contracts Traded" at an even position and "Open
                      // Interest Info" at an odd one.
                      if (l_nKeyInfoBroadcastType == 9 || l_nKeyInfoBroadcastType == 35 || (l_nKeyInfoBroadcastType == 4 && l_nKeyInfoType == 2) || l_nKeyInfoBroadcastType == 45 || l_nKeyInfoBroadcastType == 46 || l_nKeyInfoBroadcastType == 68 || l_nKeyInfoBroadcastType == 69)
                      {
                          // nCount is never stepped back in this block, so each key fixes the
                          // stripe of its own position whether or not its item exists.
                          nCount = 0;
                          foreach (string l_strVal in m_strArrayCommodityGroup)
                          {

                              nCount++;

                              //colors the even row alternately
                              if (nCount % 2 == 0)
                              {
                                  if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                  {
                                      if (m_ListViewGetQuotes.Items[l_strVal].BackColor != EvenRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                      {
                                          // The item's Name is tested, so the special layout
                                          // applies only when the row found has exactly this name
                                          // and stands at an even position.
                                          if (m_ListViewGetQuotes.Items[l_strVal].Name == "Contracts Traded")
                                          {
                                              // The loop walks the fixed indexes 0 to 4 regardless
                                              // of SubItems.Count, so the row must have at least
                                              // five subitems or the indexer throws. Cells 0 and 1
                                              // take EvenRow and the current text colour, cells 3
                                              // and 4 take the gray constant and keep their text
                                              // colour, and cell 2 gets no colour and no font.
                                              for (int nCntIdx = 0; nCntIdx < 5; )
                                              {
                                                  #region Contracts Traded Row

                                                  if (nCntIdx == 0)
                                                  {
                                                      m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = EvenRow;
                                                      m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                                  }
                                                  else if (nCntIdx == 1)
                                                  {
                                                      m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = EvenRow;
                                                      m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                                  }
                                                  else if (nCntIdx == 3)
                                                  {
                                                      m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = CUIConstants.TERMINAL_GETQUOTE_GRAY;
                                                  }
                                                  else if (nCntIdx == 4)
                                                  {
                                                      m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = CUIConstants.TERMINAL_GETQUOTE_GRAY;
                                                  }
                                                  // Every cell except index 2 gets l_Font, including
                                                  // the gray cells 3 and 4.
                                                  if (nCntIdx != 2)
                                                  {
                                                      m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                                  }
                                                  nCntIdx++;
                                                  #endregion
                                              }

                                          }
                                          else
                                          {
                                              // Any other even-position row is striped normally,
                                              // with column 2 left alone.
                                              for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                              {
                                                  if (nCntIdx == 2)
                                                  {
                                                      continue;
                                                  }
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = EvenRow;
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                              }
                                          }
                                      }
                                  }
                              }
                              else
                              {
                                  if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                  {
                                      // Odd positions are repainted without the colour-and-font
                                      // check. "Open Interest Info" reverses the Contracts Traded
                                      // layout: cells 0 and 1 are gray, cells 3 and 4 take OddRow,
                                      // the text colour is untouched, and again five subitems are
                                      // assumed.
                                      if (m_ListViewGetQuotes.Items[l_strVal].Name == "Open Interest Info")
                                      {

                                          for (int nCntIdx = 0; nCntIdx < 5; )
                                          {
                                              #region Change Row Color
                                              if (nCntIdx == 0)
                                              {
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = CUIConstants.TERMINAL_GETQUOTE_GRAY;
                                              }
                                              else if (nCntIdx == 1)
                                              {
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = CUIConstants.TERMINAL_GETQUOTE_GRAY;
                                              }
                                              else if (nCntIdx == 3)
                                              {
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = OddRow;
                                              }
                                              else if (nCntIdx == 4)
                                              {
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = OddRow;
                                              }
                                              if (nCntIdx != 2)
                                              {
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                              }
                                              nCntIdx++;
                                              #endregion
                                          } 
                                          // For segment 4 with instrument type 2, and only when an
                                          // "OI Open" item exists, the value cell at index 1 of
                                          // the OI Open, OI High and OI Low rows gets the new
                                          // font. OI High and OI Low are not null-checked, so they
                                          // are expected whenever OI Open is present.
                                          if ((m_nSegmentId == 4 && m_nInstrumentType == 2) && m_ListViewGetQuotes.Items["OI Open"] !=null )
                                          {
                                              m_ListViewGetQuotes.Items["OI Open"].SubItems[1].Font = l_Font;
                                              m_ListViewGetQuotes.Items["OI High"].SubItems[1].Font = l_Font;
                                              m_ListViewGetQuotes.Items["OI Low"].SubItems[1].Font = l_Font;

                                          }

                                      }

                                      else
                                      {
                                          // All other odd rows take OddRow, l_Font and the text
                                          // colour on every column except index 2.
                                          for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                          {
                                              if (nCntIdx == 2)
                                              {
                                                  continue;
                                              }
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = OddRow;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;

                                          }

                                      }
                                  }
                              }

                          }

                      }

                      #endregion

                      #region CCIL
                      // Broadcast type 24 chooses between two arrays:
                      // m_strArrayCCILInstrumentGroup for the key types tested next, and
                      // m_strArrayCCILGroup otherwise.
                      if (l_nKeyInfoBroadcastType == 24)
                      {
                          // By operator precedence this reads as (key type 1 and field 9 equal to
                          // "Y") or key type 2, 3, 4, 5 or 8, since the broadcast-type test is
                          // already known to be true. For key type 1, strArray[9] is read, so the
                          // key info must then have at least ten fields. Example: "24|3|..." goes
                          // to the instrument group without reading field 9, while key type 1 with
                          // field 9 "N" goes to the general group.
                          if (((l_nKeyInfoBroadcastType == 24) && l_nKeyInfoType == 1 && strArray[9] == "Y" || (l_nKeyInfoType == 4 || l_nKeyInfoType == 5 || l_nKeyInfoType == 3 || l_nKeyInfoType == 2 || l_nKeyInfoType == 8)))
                          {
                              // Both CCIL arrays are striped by plain position, with the
                              // colour-and-font check on both parities; a missing key still
                              // consumes its slot.
                              nCount = 0;
                              foreach (string l_strVal in m_strArrayCCILInstrumentGroup)
                              {

                                  nCount++;
                                  //colors the even row alternately
                                  if (nCount % 2 == 0)
                                  {

                                      if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                      {
                                          if (m_ListViewGetQuotes.Items[l_strVal].BackColor != EvenRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                          {
                                              for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                              {
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = EvenRow;
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                              }

                                          }
                                      }

                                  }
                                  //colors the odd row alternately
                                  else
                                  {
                                      if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                      {
                                          if (m_ListViewGetQuotes.Items[l_strVal].BackColor != OddRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                          {
                                              for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                              {
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = OddRow;
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                              }

                                          }
                                      }

                                  }
                              }
                          }
                          else
                          {
                              nCount = 0;
                              // The general group covers the remaining key types, for example key
                              // type 1 without "Y", or key type 6 or 7.
                              foreach (string l_strVal in m_strArrayCCILGroup)
                              {
                                  nCount++;
                                  //colors the even row alternately
                                  if (nCount % 2 == 0)
                                  {

                                      if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                      {
                                          if (m_ListViewGetQuotes.Items[l_strVal].BackColor != EvenRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                          {
                                              for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                              {
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = EvenRow;
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                              }

                                          }
                                      }

                                  }
                                  //colors the odd row alternately
                                  else
                                  {
                                      if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                      {
                                          if (m_ListViewGetQuotes.Items[l_strVal].BackColor != OddRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                          {
                                              for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                              {
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = OddRow;
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                                  m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                              }

                                          }
                                      }

                                  }
                              }

                          }
                      }
                      #endregion
                      
                      #region CDS,IRD and INR
                      // Broadcast types 12, 13, 17, 28, 30, 43 and 47 share m_strArrayFOREXGroup,
                      // striped over every column with the check on both parities.
                      if (l_nKeyInfoBroadcastType == 12 || l_nKeyInfoBroadcastType == 17 ||l_nKeyInfoBroadcastType == 13 || l_nKeyInfoBroadcastType == 30 || l_nKeyInfoBroadcastType == 47 || l_nKeyInfoBroadcastType == 43 || l_nKeyInfoBroadcastType == 28)
                      {
                         
                          // nCount is shared by every block and reset at the start of each one, so
                          // a block that runs after another does not inherit its count and always
                          // starts at position 1.
                          nCount = 0;
                          foreach (string l_strVal in m_strArrayFOREXGroup)
                          {

                              nCount++;
                              //colors the even row alternately
                              if (nCount % 2 == 0)
                              {

                                  if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                  {
                                      if (m_ListViewGetQuotes.Items[l_strVal].BackColor != EvenRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                      {
                                          for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                          {
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = EvenRow;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                          }

                                      }
                                  }

                              }
                              //colors the odd row alternately
                              else
                              {
                                  if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                  {
                                      if (m_ListViewGetQuotes.Items[l_strVal].BackColor != OddRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                      {
                                          for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                          {
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = OddRow;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                          }

                                      }
                                  }

                              }

                          }
                      }

                      #endregion

                      #region FIMMDA
                      // Broadcast type 26 stripes m_strArrayFIMMDAGroup. No position is given back
                      // for missing keys, so with keys A, B, C and B absent, both A and C show the
                      // odd colour.
                      if (l_nKeyInfoBroadcastType == 26)
                      {
                          nCount = 0;
                          foreach (string l_strVal in m_strArrayFIMMDAGroup)
                          {

                              nCount++;
                              //colors the even row alternately
                              if (nCount % 2 == 0)
                              {

                                  if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                  {
                                      if (m_ListViewGetQuotes.Items[l_strVal].BackColor != EvenRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                      {
                                          for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                          {
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = EvenRow;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                          }

                                      }
                                  }

                              }
                              //colors the odd row alternately
                              else
                              {
                                  if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                  {
                                      if (m_ListViewGetQuotes.Items[l_strVal].BackColor != OddRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                      {
                                          for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                          {
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = OddRow;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                          }

                                      }
                                  }

                              }

                          }
                      }
                      #endregion

                      #region TULLETT
                      // Broadcast type 41 stripes m_strArrayTULLETTGroup, skipping column 2 on
                      // both parities. The odd case folds the null test into its else-if, so a
                      // missing key at an odd position simply falls through.
                      if (l_nKeyInfoBroadcastType == 41)
                      {
                          nCount = 0;
                          foreach (string l_strVal in m_strArrayTULLETTGroup)
                          {

                              nCount++;
                              //colors the even row alternately
                              if (nCount % 2 == 0)
                              {
                                  if (m_ListViewGetQuotes.Items[l_strVal] != null)
                                  {
                                      if (m_ListViewGetQuotes.Items[l_strVal].BackColor != EvenRow || m_ListViewGetQuotes.Items[l_strVal].Font != l_Font)
                                      {
                                          for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                          {
                                              if (nCntIdx == 2)
                                              {
                                                  continue;
                                              }
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = EvenRow;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                              m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;
                                          }

                                      }
                                  }

                              }
                              //colors the odd row alternately
                              else if (m_ListViewGetQuotes.Items[l_strVal] != null)
                              {
                                  // Odd rows are rewritten unconditionally, as in the first block.
                                  for (int nCntIdx = 0; nCntIdx < m_ListViewGetQuotes.Items[l_strVal].SubItems.Count; nCntIdx++)
                                  {
                                      if (nCntIdx == 2)
                                      {
                                          continue;
                                      }
                                      m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].BackColor = OddRow;
                                      m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].Font = l_Font;
                                      m_ListViewGetQuotes.Items[l_strVal].SubItems[nCntIdx].ForeColor = ForeColor;

                                  }

                              }
                          }
                      }
                      #endregion

                      // When the list has rows, the label is set again straight from the settings,
                      // after the rows are painted. An empty colour is skipped, so the defaults
                      // chosen at the top of the method stay in that case.
                      if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                          m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;

                      if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                          m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;

                      // The label font is rebuilt as a new Font object only from a named,
                      // non-zero-size setting. Without one, the label keeps the font picked at the
                      // top of the method, which may be the Tahoma default.
                      if (f_objVisualSettings.m_strLblFontName != null && f_objVisualSettings.m_nLblFontSize != 0f)
                      {
                          m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                      }
                      #endregion
                  }

        }

        /// <summary>
        /// Fills the structure
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // A fresh structure is built from what is shown now, so values chosen as defaults
            // inside SetVisualSetting, such as the label colours or the Tahoma label font, come
            // back as explicit settings. Passing the result to SetVisualSetting reproduces the
            // current look, with the list-view font split into name, size and style and rebuilt
            // there.
            CVisualSettingStructure objStruct = new CVisualSettingStructure();
            objStruct.m_strFontName = this.m_ListViewGetQuotes.Font.Name;
            objStruct.m_nFontSize = this.m_ListViewGetQuotes.Font.Size;
            objStruct.m_nFontStyle = this.m_ListViewGetQuotes.Font.Style;
            objStruct.m_stColorForeColor = this.m_ForeColor;
            objStruct.m_stColorEvenColor = this.EvenRow;
            objStruct.m_stColorOddColor = this.OddRow;
            // The tick colours round-trip untouched, since SetVisualSetting only stores them.
            objStruct.m_stColorDownTick = m_DownTickColor;
            objStruct.m_stColorUpTick = m_UpTickColor;
            // The label colours are read from the textbox itself, so after SetVisualSetting they
            // hold either the setting or the market-watch default that replaced an empty one.
            objStruct.m_stLblBackColor =m_TxtBoxLabel.BackColor;
            objStruct.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            // Name, size and style come from the label's current font, so a name and a non-zero
            // size are saved, and the next SetVisualSetting call uses them instead of the Tahoma
            // fallback.
            objStruct.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            objStruct.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            objStruct.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            // The header colours come from the same form properties SetVisualSetting assigns,
            // which closes the round trip.
            objStruct.m_objColumnBackColor = this.ColumnHeaderBackColor;
            objStruct.m_objColumnForeColor = this.ColumnHeaderForeColor;
            return objStruct;
        }

        #endregion

    }

    #endregion
}
