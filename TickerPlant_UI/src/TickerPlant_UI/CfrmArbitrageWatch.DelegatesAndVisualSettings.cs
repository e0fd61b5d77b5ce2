/*
 * Declares the delegate types the arbitrage watch form uses for broadcast deletes, settings
 * propagation, linking, charts and symbol and expiry lookups, and applies visual settings to the
 * form. SetVisualSettings copies the values from a CFrmVisualSettingsArbitrageWatch into the list
 * view, the heading box and m_stLocalMarketWatchProperties. It rebuilds the brush for each colour
 * that changed and invalidates the cells that colour affects. It then recomputes the symbolColor
 * band of the symbol columns in m_objMarketPictureHashforOwnerDraw through GetSybolColor.
 * GetSybolColor reads the band bounds and colours that SetVisualSettings has just stored, so those
 * must be assigned first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CfrmArbitrageWatch : System.Windows.Forms.Form, IGeneralUIWindow
    {
        #region Events
        /// <summary>
        /// Delegate for a broadcast delete request of the given keys
        /// </summary>
        public delegate void BcastDeleteRequest(string[] f_strArrayKeyCollection,                                       
                                                short f_nControlBCastType);

        /// <summary>
        /// This is invoked whenever user changes the visual settings [Like font, forecolor, backcolor] so that any 
        /// other instance of this object can change the settings accordingly
        /// </summary>
        /// <param name="f_objFrmVisualSetting">
        /// This is an argument passed when user changes the visual settings
        /// </param>
        public delegate void VisualSettingsChanged(object f_objFrmVisualSetting);
        /// <summary>
        /// Delegate for pic change event
        /// </summary>        
        public delegate void UIPictureChange(object f_objWindow);
        // Raised when screen linked
        public delegate void m_DelLinked(Form m_objForm);
        // Raised when screen unlinked
        public delegate void m_DelUnlinked(Form m_objForm);
        //Raised when row double clicked
        public delegate void m_DelArbitrageRowDoubleClick(Hashtable f_objCustomChartHashtable, string f_strCustomFormula, Hashtable f_objKeyAndContractType, Hashtable f_objInstrumentTypeHashtable);

        /// <summary>
        /// This is the tooltip control, which needs to be initialized once for the 
        /// process, and has to be used in all the windows, so that there will be only one
        /// tooltip showing at any instant of time.
        /// </summary>
        private static ExToolTip m_tip = new ExToolTip();
        #endregion

        #region MultiThreading Delegate Method
        /// <summary>
        /// These delegates take the window as object, so a handler must cast it back to the
        /// concrete form type before using it; a wrong cast throws InvalidCastException.
        /// </summary>
        public delegate void MDIChildrenZOrderChange(object f_objMarketWatch);
        public delegate void MaximizeWindow(object f_objWindow);
        public delegate void m_objFloatWindow(object f_objWindow);
        public delegate void m_objUnFloatWindow(object f_objWindow);
        public delegate void m_objProcessMenuItemSaveWorkSpace(object f_objthis);
        /// <summary>
        /// The profile name is passed together with the window object, so one handler can apply a
        /// named profile to whichever watch window is passed in.
        /// </summary>
        public delegate void m_objApplyProfile(string f_strProfileName, object f_objMarketWatch);
        //delegate method for Arbitrage  watch
        public delegate void m_objArbitrageWatchConfiguration(CArbitrageWatchAttribute f_objMarketWatchAttribute, string f_strSelectedConfiguration, CColumnInfo f_objColumnInfo, object f_objfrmArbitrageWatch, short f_nArbitrageWatchType);
        //delegate method for Arbitrage watch visual setting
        public delegate void m_objArbitrageWatchVisualSettingsProcess(CfrmArbitrageWatch f_objFrmArbitrageWatch);
        /// <summary>
        /// Carries the chart hashtables, key, custom formula and instrument type together with the
        /// form itself, so the handler can reach back to the requesting window.
        /// </summary>
        public delegate void m_objCallArbitrageCustomChart(Hashtable f_objCustomChartHashtable, string f_strkey, string f_strCustomFormula, int f_nInstrumentType, Hashtable f_objKeyAndContractType, Hashtable f_objInstrumentTypeHashtable, CfrmArbitrageWatch f_objCfrmArbitrageWatch);
        /// <summary>
        /// Selects a chart by key, contract type, message type, title and view type; every argument
        /// is passed by value and nothing is returned to the caller.
        /// </summary>
        public delegate void m_objCallSelectChart(string f_strKey, int f_nContractType, int f_nMessageType, string f_strChartTitle, string f_strViewType);
        /// <summary>
        /// The result comes back through the ref parameter: the caller passes a string variable and
        /// reads the user id from it after the invocation returns.
        /// </summary>
        public delegate void m_objGetUserId(ref string f_strUserId);
        /// <summary>
        /// Expiry dates come back through the ref ArrayList, which the handler may fill or replace,
        /// so the caller should read its variable again after the call rather than keep an earlier
        /// reference.
        /// </summary>
        public delegate void m_objGetMCXSEExpiryDate(string f_nInstrumentName, string f_strSymbol, string f_strOptionType, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates);
        /// <summary>
        /// Same parameter shape as the previous delegate, so both expiry lookups are invoked and
        /// read back the same way.
        /// </summary>
        public delegate void m_objGetNCXExpiryDate(string f_nInstrumentName, string f_strSymbol, string f_strOptionType, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates);
        /// <summary>
        /// The symbol for the given FT code and underlying identifier is returned through the ref
        /// string.
        /// </summary>
        public delegate void m_objGetMCXSymbol(int f_nFTCode, int f_nIdentifierOfTheUnderlying, ref string f_strSymbol);
        /// <summary>
        /// Takes a segment id, instrument type and requested FT code instead; the symbol again
        /// comes back through the ref string.
        /// </summary>
        public delegate void m_objGetNCXSymbol(int f_nSegmentId, int f_nInstrumentType, int f_nFTCodeRequested, ref string f_strSymbol);
        /// <summary>
        /// Reverse of the symbol lookup: the symbol goes in by value and the underlying identifier
        /// comes back through the ref int.
        /// </summary>
        public delegate void m_objGetMCXIdentifierOfTheUnderlying(int f_nFTCode, ref int f_nIdentifierOfTheUnderlying, string f_strSymbol);
        #endregion Multithreading Delegate Method
        
        /// <summary>
        /// This method is used to change the color information for m_objSymbolForeBrush color
        /// </summary>
        /// <param name="f_objFrmVisualSettings">
        /// Visualsetting Information
        /// </param>
        public void SetVisualSettings(CFrmVisualSettingsArbitrageWatch f_objFrmVisualSettings)
        {
            #region Setting loaded form visual settings to this
            // The font is set first because m_objBigFont and the image list height below are
            // derived from m_ListViewControl.Font; moving this line after them would size the rows
            // and the zoom font from the old font.
            this.m_ListViewControl.Font = f_objFrmVisualSettings.ButtonFont;
            this.m_ListViewControl.BackColor = f_objFrmVisualSettings.Backcolor;
            // The foreground brush is rebuilt on every call, unlike the tick, row and column
            // brushes further down, which are only replaced when their colour differs from the
            // stored one.
            m_ObjForeColorBrush = new SolidBrush(f_objFrmVisualSettings.Forecolor);
            this.m_ListViewControl.ForeColor = f_objFrmVisualSettings.Forecolor;
            //Heading text of the control
            m_TxtBoxHeading.BackColor = f_objFrmVisualSettings.LblBackcolor;
            m_TxtBoxHeading.ForeColor = f_objFrmVisualSettings.LblForecolor;
            // The heading font can change the text box height, so the panel height is copied from
            // the text box right after the font is applied.
            m_TxtBoxHeading.Font = f_objFrmVisualSettings.LblButtonFont;
            //Set the height of the heading text box.
            m_PanelHeading.Height = m_TxtBoxHeading.Height;
            // Mirrors the heading settings into m_stLocalMarketWatchProperties, the window's own
            // copy of the applied settings; the colour blocks below compare against this struct to
            // detect what changed.
            m_stLocalMarketWatchProperties.m_ObjLblFont = f_objFrmVisualSettings.LblButtonFont;
            m_stLocalMarketWatchProperties.m_ObjLblBackColor = f_objFrmVisualSettings.LblBackcolor;
            m_stLocalMarketWatchProperties.m_ObjLblForeColor = f_objFrmVisualSettings.LblForecolor;

            // LTPChange is kept both in the struct and in m_bLTPChange, so both must be updated
            // together.
            m_stLocalMarketWatchProperties.m_nLTPChange = f_objFrmVisualSettings.LTPChange;
            m_bLTPChange = f_objFrmVisualSettings.LTPChange;
            m_stLocalMarketWatchProperties.m_ObjFont = f_objFrmVisualSettings.ButtonFont;
            m_stLocalMarketWatchProperties.m_ObjForeColor = f_objFrmVisualSettings.Forecolor;
            // Extra spacing drives both the zoom font size chosen below and the image list height
            // that sets the row height.
            m_stLocalMarketWatchProperties.m_nExtraSpace = f_objFrmVisualSettings.ExtraSpacing;
            // Band bounds for GetSybolColor are copied before any colour block runs, so the
            // recolouring at the end of this method always sees the new Min and Max values.
            m_stLocalMarketWatchProperties.m_nMax1 = f_objFrmVisualSettings.MaxValue1;
            m_stLocalMarketWatchProperties.m_nMax2 = f_objFrmVisualSettings.MaxValue2;
            m_stLocalMarketWatchProperties.m_nMax3 = f_objFrmVisualSettings.MaxValue3;
            m_stLocalMarketWatchProperties.m_nMax4 = f_objFrmVisualSettings.MaxValue4;
            m_stLocalMarketWatchProperties.m_nMax5 = f_objFrmVisualSettings.MaxValue5;
            m_stLocalMarketWatchProperties.m_nMin1 = f_objFrmVisualSettings.MinValue1;
            m_stLocalMarketWatchProperties.m_nMin2 = f_objFrmVisualSettings.MinValue2;
            m_stLocalMarketWatchProperties.m_nMin3 = f_objFrmVisualSettings.MinValue3;
            m_stLocalMarketWatchProperties.m_nMin4 = f_objFrmVisualSettings.MinValue4;
            m_stLocalMarketWatchProperties.m_nMin5 = f_objFrmVisualSettings.MinValue5;

            // With zoom on, m_objBigFont is a bold copy of the list font scaled by extra spacing:
            // for a 10 pt font, spacing 6 gives 13.3 pt, spacing 3 gives 11.5 pt, and spacing 2 or
            // less keeps 10 pt.
            if (ZoomSelectedRow == true)
            {
                // The thresholds are strict: spacing 5 falls into the 1.15 branch, not this one.
                if (m_stLocalMarketWatchProperties.m_nExtraSpace > 5)
                {
                    m_objBigFont = new Font(m_ListViewControl.Font.FontFamily,
                        m_ListViewControl.Font.Size * 1.33F, FontStyle.Bold);
                }
                else if (m_stLocalMarketWatchProperties.m_nExtraSpace > 2)
                {
                    m_objBigFont = new Font(m_ListViewControl.Font.FontFamily,
                        m_ListViewControl.Font.Size * 1.15F, FontStyle.Bold);
                }
                else
                {
                    // A factor of 1.0 keeps the size but still makes the font bold, so zoomed rows
                    // differ from the rest even with little spacing.
                    m_objBigFont = new Font(m_ListViewControl.Font.FontFamily,
                        m_ListViewControl.Font.Size * 1.0F, FontStyle.Bold);
                }
            }
            else
            {
                // With zoom off, the big font is the list view's own font object, neither enlarged
                // nor bold.
                m_objBigFont = m_ListViewControl.Font;
            }

            #endregion

            #region Giving nes in the visual settings for bring about changes in grid lines and grid color
            // The grid flag is written only when it differs from the stored value. Invalidate only
            // queues a repaint, so storing the new flag right after it still takes effect before
            // the control paints.
            if ((f_objFrmVisualSettings.GridLines != m_stLocalMarketWatchProperties.m_bGridAllowed))
            {
                m_ListViewControl.Invalidate(true);
                m_stLocalMarketWatchProperties.m_bGridAllowed = f_objFrmVisualSettings.GridLines;
                // ShowGrid on m_objMarketWatchAttribute is kept in step with the grid flag, while
                // the grid colour below is stored only in the struct.
                m_objMarketWatchAttribute.ShowGrid = f_objFrmVisualSettings.GridLines;
            }
            if ((f_objFrmVisualSettings.GridColor != m_stLocalMarketWatchProperties.m_objGridColor))
            {
                m_ListViewControl.Invalidate(true);
                m_stLocalMarketWatchProperties.m_objGridColor = f_objFrmVisualSettings.GridColor;
            }
            #endregion

            #region Image List
            // A list view sizes its rows to at least its image height, so this 1-pixel-wide image
            // list sets the row height; for example, Font.Height 16 plus spacing 4 gives 20-pixel
            // rows.
            m_ImageList.ImageSize = new Size(1, (f_objFrmVisualSettings.ExtraSpacing + this.m_ListViewControl.Font.Height));
            #endregion Image List

            #region Color Related Updations
            // When the tick background setting changes, this walks
            // m_objMarketPictureHashforOwnerDraw, whose keys are list item keys and whose values
            // are m_stSubitem arrays indexed by column, and repaints only the cells that depend on
            // it. Each array must hold at least Columns.Count entries, since every column index is
            // read.
            if ((TickColorForBackGround != f_objFrmVisualSettings.TickColorForBackGround))
            {
                TickColorForBackGround = f_objFrmVisualSettings.TickColorForBackGround;
                IDictionaryEnumerator l_objHashtableReader = m_objMarketPictureHashforOwnerDraw.GetEnumerator();
                m_stSubitem[] l_stArray;
                int i;
                String l_objColumnDisplayString;
                while (l_objHashtableReader.MoveNext())
                {
                    l_stArray = (m_stSubitem[])l_objHashtableReader.Value;
                    for (i = 0; i < m_ListViewControl.Columns.Count; i++)
                    {
                        // Cells with value -1 or 1 are both repainted here, whereas the down-tick
                        // block repaints only -1 cells and the up-tick block only 1 cells.
                        if ((((l_stArray[i].value == -1) || (l_stArray[i].value == 1))))
                        {
                            m_ListViewControl.Invalidate(m_ListViewControl.Items[l_objHashtableReader.Key.ToString()].SubItems[i].Bounds);
                        }
                        else
                        {
                            // Other cells are repainted only if their text carries a sign, for
                            // example "+0.45" or "-12". Null and empty text are checked first, so
                            // Contains is never called on null.
                            l_objColumnDisplayString = (l_stArray[i].text);
                            if (l_objColumnDisplayString != null)
                            {
                                if (l_objColumnDisplayString != "")
                                {
                                    if ((l_objColumnDisplayString.Contains("+") || (l_objColumnDisplayString.Contains("-"))))
                                    {
                                        m_ListViewControl.Invalidate(m_ListViewControl.Items[l_objHashtableReader.Key.ToString()].SubItems[i].Bounds);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region DownTick Color
            // A new down-tick colour rebuilds m_ObjDownTickBrush and repaints value -1 cells plus
            // any cell whose text contains + or -.
            if ((m_stLocalMarketWatchProperties.m_ObjDownTickColor != f_objFrmVisualSettings.DownTick))
            {
                m_stLocalMarketWatchProperties.m_ObjDownTickColor = f_objFrmVisualSettings.DownTick;
                m_ObjDownTickBrush = new SolidBrush(m_stLocalMarketWatchProperties.m_ObjDownTickColor);
                IDictionaryEnumerator l_objHashtableReader = m_objMarketPictureHashforOwnerDraw.GetEnumerator();
                m_stSubitem[] l_stArray;
                int i;
                while (l_objHashtableReader.MoveNext())
                {
                    l_stArray = (m_stSubitem[])l_objHashtableReader.Value;
                    for (i = 0; i < m_ListViewControl.Columns.Count; i++)
                    {
                        if ((l_stArray[i].value == -1))
                        {
                            m_ListViewControl.Invalidate(m_ListViewControl.Items[l_objHashtableReader.Key.ToString()].SubItems[i].Bounds);
                        }
                        else
                        {
                            String l_objColumnDisplayString = (l_stArray[i].text);
                            if (l_objColumnDisplayString != null)
                            {
                                if (l_objColumnDisplayString != "")
                                {
                                    if ((l_objColumnDisplayString.Contains("+") || (l_objColumnDisplayString.Contains("-"))))
                                    {
                                        m_ListViewControl.Invalidate(m_ListViewControl.Items[l_objHashtableReader.Key.ToString()].SubItems[i].Bounds);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region UpTick Color
            // Mirrors the down-tick block for the up-tick colour, repainting value 1 cells and
            // cells with signed text.
            if ((m_stLocalMarketWatchProperties.m_ObjUpTickColor != f_objFrmVisualSettings.Uptick))
            {
                m_stLocalMarketWatchProperties.m_ObjUpTickColor = f_objFrmVisualSettings.Uptick;
                m_ObjUpTickBrush = new SolidBrush(m_stLocalMarketWatchProperties.m_ObjUpTickColor);
                IDictionaryEnumerator l_objHashtableReader = m_objMarketPictureHashforOwnerDraw.GetEnumerator();
                m_stSubitem[] l_stArray;
                int i;
                String l_objColumnDisplayString;
                while (l_objHashtableReader.MoveNext())
                {
                    l_stArray = (m_stSubitem[])l_objHashtableReader.Value;

                    for (i = 0; i < m_ListViewControl.Columns.Count; i++)
                    {
                        if ((l_stArray[i].value == 1))
                        {
                            m_ListViewControl.Invalidate(m_ListViewControl.Items[l_objHashtableReader.Key.ToString()].SubItems[i].Bounds);
                        }
                        else
                        {
                            l_objColumnDisplayString = (l_stArray[i].text);
                            if (l_objColumnDisplayString != null)
                            {
                                if (l_objColumnDisplayString != "")
                                {
                                    if ((l_objColumnDisplayString.Contains("+") || (l_objColumnDisplayString.Contains("-"))))
                                    {
                                        m_ListViewControl.Invalidate(m_ListViewControl.Items[l_objHashtableReader.Key.ToString()].SubItems[i].Bounds);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region No Change Color
            // The no-change brush is built from the list back colour, so a back colour change
            // repaints only value 0 cells. Keys with no matching list item are skipped by the null
            // check.
            if ((m_stLocalMarketWatchProperties.m_ObjBackColor != f_objFrmVisualSettings.Backcolor))
            {
                m_stLocalMarketWatchProperties.m_ObjBackColor = f_objFrmVisualSettings.Backcolor;
                m_ObjNochangeTickBrush = new SolidBrush(m_stLocalMarketWatchProperties.m_ObjBackColor);
                IDictionaryEnumerator l_objHashtableReader = m_objMarketPictureHashforOwnerDraw.GetEnumerator();
                m_stSubitem[] l_stArray;
                int i;
                while (l_objHashtableReader.MoveNext())
                {
                    l_stArray = (m_stSubitem[])l_objHashtableReader.Value;
                    for (i = 0; i < m_ListViewControl.Columns.Count; i++)
                    {
                        if ((l_stArray[i].value == 0 && m_ListViewControl.Items[l_objHashtableReader.Key.ToString()] != null))
                        {
                            m_ListViewControl.Invalidate(m_ListViewControl.Items[l_objHashtableReader.Key.ToString()].SubItems[i].Bounds);
                        }
                    }
                }
            }
            #endregion

            #region EvenRow Color
            // Even and odd row brushes are rebuilt the same way and, as in the no-change block,
            // only value 0 cells with an existing list item are repainted.
            if ((m_stLocalMarketWatchProperties.m_objEvenRowColor != f_objFrmVisualSettings.EvenRow))
            {
                m_stLocalMarketWatchProperties.m_objEvenRowColor = f_objFrmVisualSettings.EvenRow;
                m_objEvenRowBrush = new SolidBrush(m_stLocalMarketWatchProperties.m_objEvenRowColor);
                IDictionaryEnumerator l_objHashtableReader = m_objMarketPictureHashforOwnerDraw.GetEnumerator();
                m_stSubitem[] l_stArray;
                int i;
                while (l_objHashtableReader.MoveNext())
                {
                    l_stArray = (m_stSubitem[])l_objHashtableReader.Value;
                    for (i = 0; i < m_ListViewControl.Columns.Count; i++)
                    {
                        if ((l_stArray[i].value == 0 && m_ListViewControl.Items[l_objHashtableReader.Key.ToString()] != null))
                        {
                            m_ListViewControl.Invalidate(m_ListViewControl.Items[l_objHashtableReader.Key.ToString()].SubItems[i].Bounds);
                        }
                    }
                }
            }
            #endregion

            #region OddRow Color
            // Odd rows follow the same rule as the even-row block above.
            if ((m_stLocalMarketWatchProperties.m_objOddRowColor != f_objFrmVisualSettings.OddRow))
            {
                m_stLocalMarketWatchProperties.m_objOddRowColor = f_objFrmVisualSettings.OddRow;
                m_objOddRowBrush = new SolidBrush(m_stLocalMarketWatchProperties.m_objOddRowColor);
                IDictionaryEnumerator l_objHashtableReader = m_objMarketPictureHashforOwnerDraw.GetEnumerator();
                m_stSubitem[] l_stArray;
                int i;
                while (l_objHashtableReader.MoveNext())
                {
                    l_stArray = (m_stSubitem[])l_objHashtableReader.Value;
                    for (i = 0; i < m_ListViewControl.Columns.Count; i++)
                    {
                        if ((l_stArray[i].value == 0 && m_ListViewControl.Items[l_objHashtableReader.Key.ToString()] != null))
                        {
                            m_ListViewControl.Invalidate(m_ListViewControl.Items[l_objHashtableReader.Key.ToString()].SubItems[i].Bounds);
                        }
                    }
                }
            }
            #endregion

            #region Column BackColor
            // Column back and fore colours and the plain symbol colour are applied with Refresh,
            // which repaints the whole list view at once instead of invalidating single cells.
            if ((m_stLocalMarketWatchProperties.m_objColumnBackColor != f_objFrmVisualSettings.ColBackColor))
            {
                m_stLocalMarketWatchProperties.m_objColumnBackColor = f_objFrmVisualSettings.ColBackColor;
                m_objColumnBackColorBrush = new SolidBrush(m_stLocalMarketWatchProperties.m_objColumnBackColor);
                this.m_ListViewControl.Refresh();
            }
            #endregion

            #region Column Fore Color
            if ((m_stLocalMarketWatchProperties.m_objColumnForeColor != f_objFrmVisualSettings.ColForeColor))
            {
                m_stLocalMarketWatchProperties.m_objColumnForeColor = f_objFrmVisualSettings.ColForeColor;
                m_objColumnForeColorBrush = new SolidBrush(m_stLocalMarketWatchProperties.m_objColumnForeColor);
                this.m_ListViewControl.Refresh();
            }
            #endregion

            #region Symbol Fore Color
            // The plain symbol colour is separate from the six band colours below; GetSybolColor
            // compares bands 1 and 6 against it.
            if ((m_stLocalMarketWatchProperties.m_objSymbolForeColor != f_objFrmVisualSettings.SymbolForeColor))
            {
                m_stLocalMarketWatchProperties.m_objSymbolForeColor = f_objFrmVisualSettings.SymbolForeColor;
                m_objSymbolForeBrush = new SolidBrush(m_stLocalMarketWatchProperties.m_objSymbolForeColor);
                this.m_ListViewControl.Refresh();
            }
            #endregion

            #region Percentage Symbol Color
            // These band bounds must be in place before the symbol colour pass at the end, because
            // GetSybolColor reads them from m_stLocalMarketWatchProperties and not from the
            // settings form.
            m_stLocalMarketWatchProperties.m_nMin1 = f_objFrmVisualSettings.MinValue1;
            m_stLocalMarketWatchProperties.m_nMin2 = f_objFrmVisualSettings.MinValue2;
            m_stLocalMarketWatchProperties.m_nMin3 = f_objFrmVisualSettings.MinValue3;
            m_stLocalMarketWatchProperties.m_nMin4 = f_objFrmVisualSettings.MinValue4;
            m_stLocalMarketWatchProperties.m_nMin5 = f_objFrmVisualSettings.MinValue5;
            m_stLocalMarketWatchProperties.m_nMax1 = f_objFrmVisualSettings.MaxValue1;


            //Symbol Color1
            if ((m_stLocalMarketWatchProperties.m_objSymbolForeColor1
                != f_objFrmVisualSettings.SymbolForeColor1))
            {
                // A change to any of the six band colours replaces that band's brush and
                // invalidates every cell of every row listed in
                // m_objMarketPictureHashforOwnerDraw. The list view is then refreshed so the
                // repaint happens immediately.
                m_stLocalMarketWatchProperties.m_objSymbolForeColor1 = f_objFrmVisualSettings.SymbolForeColor1;
                m_objSymbolForeBrush1 = new SolidBrush(m_stLocalMarketWatchProperties.m_objSymbolForeColor1);

                IDictionaryEnumerator l_objHashtableReader = m_objMarketPictureHashforOwnerDraw.GetEnumerator();
                m_stSubitem[] l_stArray;
                int i;

                while (l_objHashtableReader.MoveNext())
                {
                    l_stArray = (m_stSubitem[])l_objHashtableReader.Value;

                    for (i = 0; i < m_ListViewControl.Columns.Count; i++)
                    {
                        m_ListViewControl.Invalidate(m_ListViewControl.Items[l_objHashtableReader.Key.ToString()].SubItems[i].Bounds);
                    }
                }
                this.m_ListViewControl.Refresh();
            }
            m_stLocalMarketWatchProperties.m_nMax2 = f_objFrmVisualSettings.MaxValue2;

            //Symbol Color2
            if ((m_stLocalMarketWatchProperties.m_objSymbolForeColor2
                != f_objFrmVisualSettings.SymbolForeColor2))
            {
                m_stLocalMarketWatchProperties.m_objSymbolForeColor2 = f_objFrmVisualSettings.SymbolForeColor2;
                m_objSymbolForeBrush2 = new SolidBrush(m_stLocalMarketWatchProperties.m_objSymbolForeColor2);
                IDictionaryEnumerator l_objHashtableReader = m_objMarketPictureHashforOwnerDraw.GetEnumerator();
                m_stSubitem[] l_stArray;
                int i;

                while (l_objHashtableReader.MoveNext())
                {
                    l_stArray = (m_stSubitem[])l_objHashtableReader.Value;

                    for (i = 0; i < m_ListViewControl.Columns.Count; i++)
                    {
                        m_ListViewControl.Invalidate(m_ListViewControl.Items[l_objHashtableReader.Key.ToString()].SubItems[i].Bounds);
                    }
                }
                this.m_ListViewControl.Refresh();
            }
            m_stLocalMarketWatchProperties.m_nMax3 = f_objFrmVisualSettings.MaxValue3;

            //Symbol Color3
            if ((m_stLocalMarketWatchProperties.m_objSymbolForeColor3
                != f_objFrmVisualSettings.SymbolForeColor3))
            {
                m_stLocalMarketWatchProperties.m_objSymbolForeColor3 = f_objFrmVisualSettings.SymbolForeColor3;
                m_objSymbolForeBrush3 = new SolidBrush(m_stLocalMarketWatchProperties.m_objSymbolForeColor3);
                IDictionaryEnumerator l_objHashtableReader = m_objMarketPictureHashforOwnerDraw.GetEnumerator();
                m_stSubitem[] l_stArray;
                int i;

                while (l_objHashtableReader.MoveNext())
                {
                    l_stArray = (m_stSubitem[])l_objHashtableReader.Value;

                    for (i = 0; i < m_ListViewControl.Columns.Count; i++)
                    {
                        m_ListViewControl.Invalidate(m_ListViewControl.Items[l_objHashtableReader.Key.ToString()].SubItems[i].Bounds);
                    }
                }
                this.m_ListViewControl.Refresh();
            }
            m_stLocalMarketWatchProperties.m_nMax4 = f_objFrmVisualSettings.MaxValue4;

            //Symbol Color4
            if ((m_stLocalMarketWatchProperties.m_objSymbolForeColor4
                != f_objFrmVisualSettings.SymbolForeColor4))
            {
                m_stLocalMarketWatchProperties.m_objSymbolForeColor4 = f_objFrmVisualSettings.SymbolForeColor4;
                m_objSymbolForeBrush4 = new SolidBrush(m_stLocalMarketWatchProperties.m_objSymbolForeColor4);
                IDictionaryEnumerator l_objHashtableReader = m_objMarketPictureHashforOwnerDraw.GetEnumerator();
                m_stSubitem[] l_stArray;
                int i;

                while (l_objHashtableReader.MoveNext())
                {
                    l_stArray = (m_stSubitem[])l_objHashtableReader.Value;

                    for (i = 0; i < m_ListViewControl.Columns.Count; i++)
                    {
                        m_ListViewControl.Invalidate(m_ListViewControl.Items[l_objHashtableReader.Key.ToString()].SubItems[i].Bounds);
                    }
                }
                this.m_ListViewControl.Refresh();
            }
            m_stLocalMarketWatchProperties.m_nMax5 = f_objFrmVisualSettings.MaxValue5;

            //Symbol Color5
            if ((m_stLocalMarketWatchProperties.m_objSymbolForeColor5
                != f_objFrmVisualSettings.SymbolForeColor5))
            {
                m_stLocalMarketWatchProperties.m_objSymbolForeColor5 = f_objFrmVisualSettings.SymbolForeColor5;
                m_objSymbolForeBrush5 = new SolidBrush(m_stLocalMarketWatchProperties.m_objSymbolForeColor5);
                IDictionaryEnumerator l_objHashtableReader = m_objMarketPictureHashforOwnerDraw.GetEnumerator();
                m_stSubitem[] l_stArray;
                int i;

                while (l_objHashtableReader.MoveNext())
                {
                    l_stArray = (m_stSubitem[])l_objHashtableReader.Value;

                    for (i = 0; i < m_ListViewControl.Columns.Count; i++)
                    {
                        m_ListViewControl.Invalidate(m_ListViewControl.Items[l_objHashtableReader.Key.ToString()].SubItems[i].Bounds);
                    }
                }
                this.m_ListViewControl.Refresh();
            }

            // Band 6 has a colour but no Max6 bound: GetSybolColor uses only Min5 as its lower
            // limit for it.
            if ((m_stLocalMarketWatchProperties.m_objSymbolForeColor6
                != f_objFrmVisualSettings.SymbolForeColor6))
            {
                m_stLocalMarketWatchProperties.m_objSymbolForeColor6 = f_objFrmVisualSettings.SymbolForeColor6;
                m_objSymbolForeBrush6 = new SolidBrush(m_stLocalMarketWatchProperties.m_objSymbolForeColor6);
                IDictionaryEnumerator l_objHashtableReader = m_objMarketPictureHashforOwnerDraw.GetEnumerator();
                m_stSubitem[] l_stArray;
                int i;

                while (l_objHashtableReader.MoveNext())
                {
                    l_stArray = (m_stSubitem[])l_objHashtableReader.Value;

                    for (i = 0; i < m_ListViewControl.Columns.Count; i++)
                    {
                        m_ListViewControl.Invalidate(m_ListViewControl.Items[l_objHashtableReader.Key.ToString()].SubItems[i].Bounds);
                    }
                }
                this.m_ListViewControl.Refresh();
            }

            // Refresh paints now with the old symbolColor values; the loop below recomputes them
            // and invalidates those cells again, so they repaint with the new bands.
            this.m_ListViewControl.Refresh();

            this.m_ListViewControl.Invalidate(true);

            int l_nIndex;
            ListViewItem.ListViewSubItem l_objListViewSubItem;
            m_stSubitem[] l_stSubitemArray;
            ListViewItem.ListViewSubItem l_objListViewSubItem1;
            m_stSubitem[] l_stSubitemArray1;

            // For each row key this finds the list item index; an index of -1 means the key has no
            // item, and the row is skipped.
            foreach (String l_strKey in m_objMarketPictureHashforOwnerDraw.Keys)
            {
                l_nIndex = this.m_ListViewControl.Items.IndexOfKey(l_strKey);
                // A column position of -1 means that column is not shown, so the symbol info
                // column and the symbol column are each handled only when present.
                if ((m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS != -1))
                {
                    if ((l_nIndex != -1) && ((this.m_ListViewControl.Items[l_nIndex].SubItems[
                        m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS] != null)))
                    {
                        l_objListViewSubItem = this.m_ListViewControl.Items[l_nIndex].SubItems[
                            m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS];

                      
                        // The array is fetched from the hashtable and its element is written in
                        // place, so the stored array changes without a write-back.
                        l_stSubitemArray = (m_stSubitem[])m_objMarketPictureHashforOwnerDraw[l_strKey];
                        if (m_objMarketPictureHash[l_strKey] != null)
                        {
                            // The band comes from the row's percent net change in
                            // m_objMarketPictureHash; for example, with Max1 at -2 and band 1
                            // active, a row at -3 gets symbolColor 1.
                            l_stSubitemArray[m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS].symbolColor =
                                GetSybolColor(((CMarketWatchDataInfo)m_objMarketPictureHash[l_strKey]).m_nPercentNetChange);
                        }
                        else
                        {
                            // A key with no market data gets 0, the same value GetSybolColor
                            // returns when no band applies.
                            l_stSubitemArray[m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS].symbolColor = 0;
                        }

                        this.m_ListViewControl.Invalidate(l_objListViewSubItem.Bounds);
                    }
                }
                // The same steps run for the symbol column, so both columns of a row carry the
                // same band.
                if ((m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS != -1))
                {
                    if ((l_nIndex != -1) && ((this.m_ListViewControl.Items[l_nIndex].SubItems[
                        m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS] != null)))
                    {
                        l_objListViewSubItem1 = this.m_ListViewControl.Items[l_nIndex].SubItems[
                            m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS];
                      
                        l_stSubitemArray1 = (m_stSubitem[])m_objMarketPictureHashforOwnerDraw[l_strKey];
                        if (m_objMarketPictureHash[l_strKey] != null)
                        {                            
                            l_stSubitemArray1[m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS].symbolColor =
                                GetSybolColor(((CMarketWatchDataInfo)m_objMarketPictureHash[l_strKey]).m_nPercentNetChange);
                        }
                        else
                        {
                            l_stSubitemArray1[m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS].symbolColor = 0;
                        }
                        this.m_ListViewControl.Invalidate(l_objListViewSubItem1.Bounds);
                    }
                }    
            }
            #endregion
        }

        /// <summary>
        /// Maps a percent net change to band 1 to 6, or to 0 for no band colour, using the Min and
        /// Max bounds and symbol colours held in m_stLocalMarketWatchProperties, so
        /// SetVisualSettings must have stored them first.
        /// </summary>
        public int GetSybolColor(double l_nPercentageNetChange)
        {
            // The outer test fails only when Max1 and Max4 both equal -100.00; that turns banding
            // off and the method returns 0.
            if ((m_stLocalMarketWatchProperties.m_nMax1 != -100.00) || (m_stLocalMarketWatchProperties.m_nMax1 != 0.00 && m_stLocalMarketWatchProperties.m_nMax4 != m_stLocalMarketWatchProperties.m_nMax1))
            {
                // Banding is also off when Max1 and Min5 are both 0 and all six symbol colours
                // have the same ARGB value; ToArgb compares only the colour value, not the colour
                // name.
                if ((m_stLocalMarketWatchProperties.m_nMax1 != 0.00 ||
               m_stLocalMarketWatchProperties.m_nMin5 != 0.00 ||
               m_stLocalMarketWatchProperties.m_objSymbolForeColor1.ToArgb() != m_stLocalMarketWatchProperties.m_objSymbolForeColor2.ToArgb() ||
               m_stLocalMarketWatchProperties.m_objSymbolForeColor1.ToArgb() != m_stLocalMarketWatchProperties.m_objSymbolForeColor3.ToArgb() ||
               m_stLocalMarketWatchProperties.m_objSymbolForeColor1.ToArgb() != m_stLocalMarketWatchProperties.m_objSymbolForeColor4.ToArgb() ||
               m_stLocalMarketWatchProperties.m_objSymbolForeColor1.ToArgb() != m_stLocalMarketWatchProperties.m_objSymbolForeColor5.ToArgb() ||
               m_stLocalMarketWatchProperties.m_objSymbolForeColor1.ToArgb() != m_stLocalMarketWatchProperties.m_objSymbolForeColor6.ToArgb()))
                {
                    // Bands are tested in order and the first match wins. Band 1 has only an upper
                    // bound: with Max1 at -2, a change of -3 returns 1.
                    if (l_nPercentageNetChange < m_stLocalMarketWatchProperties.m_nMax1)
                    {
                        // Band 1 still returns nothing when Max1 is 0 and its colour equals the
                        // base symbol colour; control then leaves the chain and the final return
                        // gives 0.
                        if (m_stLocalMarketWatchProperties.m_nMax1 != 0.00 ||
                            m_stLocalMarketWatchProperties.m_objSymbolForeColor1 != m_stLocalMarketWatchProperties.m_objSymbolForeColor)
                        {
                            return 1;
                        }
                    }
                    else if (l_nPercentageNetChange >= m_stLocalMarketWatchProperties.m_nMin1 &&
                             l_nPercentageNetChange < m_stLocalMarketWatchProperties.m_nMax2)
                    {
                        // Bands 2 to 5 each run from the previous band's Min up to the next Max;
                        // for example, Min1 -2 and Max2 -0.5 put -1 in band 2. With rising bounds,
                        // a value that falls in a gap between bounds reaches the last else and
                        // gets 0.
                        return 2;
                    }
                    else if (l_nPercentageNetChange >= m_stLocalMarketWatchProperties.m_nMin2 &&
                             l_nPercentageNetChange < m_stLocalMarketWatchProperties.m_nMax3)
                    {
                        return 3;
                    }
                    else if (l_nPercentageNetChange >= m_stLocalMarketWatchProperties.m_nMin3 &&
                             l_nPercentageNetChange < m_stLocalMarketWatchProperties.m_nMax4)
                    {
                        return 4;
                    }
                    else if (l_nPercentageNetChange >= m_stLocalMarketWatchProperties.m_nMin4 &&
                             l_nPercentageNetChange < m_stLocalMarketWatchProperties.m_nMax5)
                    {
                        return 5;
                    }
                    else if (l_nPercentageNetChange >= m_stLocalMarketWatchProperties.m_nMin5)
                    {
                        // Band 6 has only a lower bound, Min5. As with band 1, it is suppressed to
                        // 0 when Min5 is 0 and its colour matches the base symbol colour.
                        if (m_stLocalMarketWatchProperties.m_nMin5 != 0.00 ||
                            m_stLocalMarketWatchProperties.m_objSymbolForeColor6 != m_stLocalMarketWatchProperties.m_objSymbolForeColor)
                        {
                            return 6;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            // Reached when banding is off or when band 1 or band 6 is suppressed.
            return 0;
        }
    }
}
