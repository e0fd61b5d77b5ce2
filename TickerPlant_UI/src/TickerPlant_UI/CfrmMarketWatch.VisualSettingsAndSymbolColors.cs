/*
 * Applies the choices from a visual settings form to one market watch window: fonts, colours, grid
 * lines, row spacing and the colour bands for percentage change. SetVisualSettings compares each
 * incoming colour with the window's local properties. For each colour that changed, it stores the
 * new value, builds a new brush after disposing the old one through ReleaseGdiObject, and
 * invalidates only the cells the change can alter. It finds those cells by walking the owner-draw
 * hashtable, which holds per-column state for each row key. With SetAsDefault it also copies the
 * general settings into the default properties and raises the visual-settings callback. It then
 * recomputes each row's last-traded-price direction and, through GetSybolColor, the band number of
 * the symbol cells, so the band limits must already be stored when those passes run.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using TickerPlant_Common;
using FennoRel;
using Excel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    public partial class CfrmMarketWatch : Form , IGeneralUIWindow
    {
        /// <summary>
        /// Default settings for market watches. They are written here only in the SetAsDefault
        /// branch, and only for the general colours, fonts, spacing, grid flag and row colours.
        /// </summary>
        public MarketWatchProperties m_stMarketWatchProperties;
        /// <summary>
        /// This window's own settings. SetVisualSettings compares each incoming colour against
        /// these to decide what to rebuild and repaint, then stores the new value, so they must
        /// hold what is currently drawn.
        /// </summary>
        public MarketWatchProperties m_stLocalMarketWatchProperties;
        /// <summary>
        /// Supplies the positions of the symbol, symbol info and last traded price columns. A
        /// position of -1 means the column is absent, and the matching pass in SetVisualSettings
        /// skips it.
        /// </summary>
        public CColumnInfo m_objColumnInfo;
        /// <summary>
        /// Called with the settings form after the defaults are saved. It is invoked without a null
        /// check, so a handler must be attached before SetAsDefault can be used.
        /// </summary>
        private VisualSettingsChanged m_delVisualSettingsChanged;

        /// <summary>
        /// The up and down tick brushes are rebuilt from the up and down tick colours when those
        /// change. The old brush is disposed first, so any reference to a replaced brush kept
        /// elsewhere points to a disposed object.
        /// </summary>
        public Brush m_ObjUpTickBrush;
        public Brush m_ObjDownTickBrush;
        /// <summary>
        /// Built from the window's background colour, not from a tick colour, and rebuilt only when
        /// the background colour changes.
        /// </summary>
        public Brush m_ObjNochangeTickBrush;
        /// <summary>
        /// Replaced on every SetVisualSettings call, whether the foreground colour changed or not.
        /// </summary>
        public Brush m_ObjForeColorBrush;
        /// <summary>
        /// Alternate row brushes. A change to either repaints only cells whose state value is 0.
        /// </summary>
        public Brush m_objEvenRowBrush;
        public Brush m_objOddRowBrush;
        /// <summary>
        /// Column colour brushes. A change to either refreshes the whole list at once.
        /// </summary>
        public Brush m_objColumnForeColorBrush;
        public Brush m_objColumnBackColorBrush;
        /// <summary>
        /// Font for the selected row. With ZoomSelectedRow on it is a larger bold font; with it off
        /// it is the very same object as the list font, which is why SetVisualSettings tests
        /// identity before disposing it.
        /// </summary>
        public Font m_objBigFont;
        /// <summary>
        /// Brush for the general symbol colour. The brushes numbered 1 to 6 below are built from
        /// SymbolForeColor1 to 6, the colours that GetSybolColor checks for its band numbers 1 and
        /// 6 and compares for the bands in between.
        /// </summary>
        public Brush m_objSymbolForeBrush;

        public Brush m_objSymbolForeBrush1;
        public Brush m_objSymbolForeBrush2;
        public Brush m_objSymbolForeBrush3;
        public Brush m_objSymbolForeBrush4;
        public Brush m_objSymbolForeBrush5;
        public Brush m_objSymbolForeBrush6;
        /// <summary>
        /// Copy of the form's LTPChange flag. While true, SetVisualSettings recomputes each row's
        /// last-traded-price direction.
        /// </summary>
        public bool m_bLTPChange;
        public int m_nLTPChange;
       
        /// <summary>
        /// Its image size is set to 1 pixel wide by the list font height plus the extra spacing on
        /// each settings change; for example, a 15 pixel font with spacing 4 gives 1 by 19.
        /// </summary>
        private ImageList m_ImageList;
        // repeats TickColorForBackGround of TickerPlant_UI/CfrmMarketWatch.cs: public bool TickColorForBackGround { get; set; }
        // repeats ZoomSelectedRow of TickerPlant_UI/CfrmMarketWatch.cs: public bool ZoomSelectedRow { get; set; }

        CListViewControl m_ListViewControl;
        /// <summary>
        /// Heading strip above the list. The panel's height is copied from the text box after the
        /// text box font is replaced.
        /// </summary>
        Panel m_PanelHeading;
        TextBox m_TxtBoxHeading;
        // repeats m_objMarketPictureHash of TickerPlant_UI/CfrmMarketWatch.ConstructorLoadAndInitialize.cs: public Hashtable m_objMarketPictureHash = new Hashtable();
        // repeats m_objMarketPictureHashforOwnerDraw of TickerPlant_UI/CfrmMarketWatch.ConstructorLoadAndInitialize.cs: public Hashtable m_objMarketPictureHashforOwnerDraw = new Hashtable();
        // repeats m_objMarketWatchAttribute of TickerPlant_UI/CfrmMarketWatch.ConstructorLoadAndInitialize.cs: public CMarketWatchAttribute m_objMarketWatchAttribute;
        #region "Visual Settings"
        //Sets the visual settings for the application
        public void SetVisualSettings(CFrmVisualSettings f_objFrmVisualSettings)
        {
            #region Setting graphical parameters
            // Captured before the list font changes, so the identity test still compares against
            // the old font. When zoom was off, the big font is the list font itself, so null is
            // kept and the list's font object is never disposed; a separate zoomed font is kept so
            // it can be freed before its replacement is built.
            Font l_objOldBigFont = (m_objBigFont != m_ListViewControl.Font) ? m_objBigFont : null;
            m_ListViewControl.Font = f_objFrmVisualSettings.ButtonFont;
            m_ListViewControl.BackColor = f_objFrmVisualSettings.Backcolor;
            ReleaseGdiObject(m_ObjForeColorBrush);
            m_ObjForeColorBrush = new SolidBrush(f_objFrmVisualSettings.Forecolor);
            m_ListViewControl.ForeColor = f_objFrmVisualSettings.Forecolor;
            
            m_TxtBoxHeading.BackColor = f_objFrmVisualSettings.LblBackcolor;
            m_TxtBoxHeading.ForeColor = f_objFrmVisualSettings.LblForecolor;
            m_TxtBoxHeading.Font = f_objFrmVisualSettings.LblButtonFont;

            //Resizes the height of the textbox to accomodate the new font
            m_PanelHeading.Height = m_TxtBoxHeading.Height;

            // The label settings and the band limits are stored unconditionally. Only colours that
            // back a cached brush or grid setting are compared first.
            m_stLocalMarketWatchProperties.m_ObjLblFont = f_objFrmVisualSettings.LblButtonFont;
            m_stLocalMarketWatchProperties.m_ObjLblBackColor = f_objFrmVisualSettings.LblBackcolor;
            m_stLocalMarketWatchProperties.m_ObjLblForeColor = f_objFrmVisualSettings.LblForecolor;
            // The flag is stored in the properties (a bool, as MarketWatchProperties declares it) and for drawing.
            if (f_objFrmVisualSettings.LTPChange == true)
                m_stLocalMarketWatchProperties.m_nLTPChange = true;
            else
                m_stLocalMarketWatchProperties.m_nLTPChange = false;
            m_bLTPChange = f_objFrmVisualSettings.LTPChange;
            m_stLocalMarketWatchProperties.m_ObjFont = f_objFrmVisualSettings.ButtonFont;
            m_stLocalMarketWatchProperties.m_ObjForeColor = f_objFrmVisualSettings.Forecolor;
            m_stLocalMarketWatchProperties.m_nExtraSpace = f_objFrmVisualSettings.ExtraSpacing;
            // Band limits for GetSybolColor. Band 1 is below Max1; band k, for k from 2 to 5, runs
            // from Min(k-1) up to but not including Max(k); band 6 starts at Min5 and has no upper
            // limit.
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

            // Frees the previous zoomed font. l_objOldBigFont is null when that font was shared
            // with the list.
            ReleaseGdiObject(l_objOldBigFont);
            if (ZoomSelectedRow == true)
            {
                // The zoom scale follows the extra row spacing. With a 10 pt list font, spacing of
                // 6 or more gives 13.3 pt bold, spacing 3 to 5 gives 11.5 pt bold, and spacing up
                // to 2 gives 10 pt bold.
                if (m_stLocalMarketWatchProperties.m_nExtraSpace > 5)
                {
            m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size * 1.33f, FontStyle.Bold);//Bigfont for Selecetd Row
                }
                else if (m_stLocalMarketWatchProperties.m_nExtraSpace > 2)
                {
                    m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size * 1.15f, FontStyle.Bold);//Bigfont for Selecetd Row
                }
                else
                {
                    m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size , FontStyle.Bold);//Bigfont for Selecetd Row
                }
            }
            else
            {
                // Shares the list's font object instead of copying it, and the identity test at
                // the top of the next call relies on that.
                m_objBigFont = m_ListViewControl.Font;
            }

            //Checks whether the gridline visibility has changed. if so repaints the custom listview
            if (f_objFrmVisualSettings.GridLines != m_stLocalMarketWatchProperties.m_bGridAllowed)
            {
                // Invalidate only queues a repaint for the UI thread, so the grid flag stored on
                // the next lines is already in place when the list is drawn.
                m_ListViewControl.Invalidate(true);
                m_stLocalMarketWatchProperties.m_bGridAllowed = f_objFrmVisualSettings.GridLines; //User configured value
                m_objMarketWatchAttribute.ShowGrid = f_objFrmVisualSettings.GridLines;
            }
            // Grid colour uses Color's != operator. Any difference queues a repaint of the list
            // and its child controls.
            if (f_objFrmVisualSettings.GridColor != m_stLocalMarketWatchProperties.m_objGridColor)
            {
                m_ListViewControl.Invalidate(true);
                m_stLocalMarketWatchProperties.m_objGridColor = f_objFrmVisualSettings.GridColor;//Grid Color
            }

            //Resizes the size of the image to accommodate a change in row height
            m_ImageList.ImageSize = new Size(1, f_objFrmVisualSettings.ExtraSpacing + m_ListViewControl.Font.Height);

            // Switching tick colouring to or from the background touches only cells that carry a
            // tick: state -1 or 1, or text holding a '+' or '-' character. Other cells keep their
            // pixels.
            if (TickColorForBackGround != f_objFrmVisualSettings.TickColorForBackGround)
            {
                TickColorForBackGround = f_objFrmVisualSettings.TickColorForBackGround;
                // The owner-draw hashtable maps each row key to one state entry per column. Items
                // is indexed by that same key, so every key must name a row in the list, and every
                // array must be at least as long as the list's column count; otherwise the lookup
                // fails inside the loop.
                IDictionaryEnumerator CEnum1 = m_objMarketPictureHashforOwnerDraw.GetEnumerator();

                while (CEnum1.MoveNext())
                {
                    m_stSubitem[] stSubItem = (m_stSubitem[])CEnum1.Value;

                    for (int nIndex = 0; nIndex < m_ListViewControl.Columns.Count; nIndex++)
                    {
                        if ((stSubItem[nIndex].value == -1) || (stSubItem[nIndex].value == 1))
                            m_ListViewControl.Invalidate(m_ListViewControl.Items[CEnum1.Key.ToString()].SubItems[nIndex].Bounds);
                        else
                        {
                            string temp = stSubItem[nIndex].text;
                            if ((temp != null) && (temp != ""))
                            {
                                if ((temp.Contains("+")) || (temp.Contains("-")))
                                    m_ListViewControl.Invalidate(m_ListViewControl.Items[CEnum1.Key.ToString()].SubItems[nIndex].Bounds);
                            }
                        }
                    }
                }
            }
           
            // A new down tick colour repaints cells with state -1 and, as in the other tick
            // passes, any cell whose text has a sign character.
            if (m_stLocalMarketWatchProperties.m_ObjDownTickColor != f_objFrmVisualSettings.DownTick)
            {
                m_stLocalMarketWatchProperties.m_ObjDownTickColor = f_objFrmVisualSettings.DownTick;//Down tick color
                ReleaseGdiObject(m_ObjDownTickBrush);
                m_ObjDownTickBrush = new SolidBrush(m_stLocalMarketWatchProperties.m_ObjDownTickColor);

                IDictionaryEnumerator CEnum1 = m_objMarketPictureHashforOwnerDraw.GetEnumerator();

                while (CEnum1.MoveNext())
                {
                    m_stSubitem[] stSubItem = (m_stSubitem[])CEnum1.Value;

                    for (int nIndex = 0; nIndex < m_ListViewControl.Columns.Count; nIndex++)
                    {
                        if (stSubItem[nIndex].value == -1)
                            m_ListViewControl.Invalidate(m_ListViewControl.Items[CEnum1.Key.ToString()].SubItems[nIndex].Bounds);
                        else
                        {
                            string temp = stSubItem[nIndex].text;
                            if ((temp != null) && (temp != ""))
                            {
                                if ((temp.Contains("+")) || (temp.Contains("-")))
                                    m_ListViewControl.Invalidate(m_ListViewControl.Items[CEnum1.Key.ToString()].SubItems[nIndex].Bounds);
                            }
                        }
                    }
                }
            }

            // The same pass for the up tick colour, keyed on state 1.
            if (m_stLocalMarketWatchProperties.m_ObjUpTickColor != f_objFrmVisualSettings.Uptick)
            {
                m_stLocalMarketWatchProperties.m_ObjUpTickColor = f_objFrmVisualSettings.Uptick;//Uptick color
                ReleaseGdiObject(m_ObjUpTickBrush);
                m_ObjUpTickBrush = new SolidBrush(m_stLocalMarketWatchProperties.m_ObjUpTickColor);

                IDictionaryEnumerator CEnum1 = m_objMarketPictureHashforOwnerDraw.GetEnumerator();

                while (CEnum1.MoveNext())
                {
                    m_stSubitem[] stSubItem = (m_stSubitem[])CEnum1.Value;

                    for (int nIndex = 0; nIndex < m_ListViewControl.Columns.Count; nIndex++)
                    {
                        if (stSubItem[nIndex].value == 1)
                            m_ListViewControl.Invalidate(m_ListViewControl.Items[CEnum1.Key.ToString()].SubItems[nIndex].Bounds);
                        else
                        {
                            string temp = stSubItem[nIndex].text;
                            if ((temp != null) && (temp != ""))
                            {
                                if ((temp.Contains("+")) || (temp.Contains("-")))
                                    m_ListViewControl.Invalidate(m_ListViewControl.Items[CEnum1.Key.ToString()].SubItems[nIndex].Bounds);
                            }
                        }
                    }
                }
            }

            // The background colour feeds the no-change brush, so only cells with state 0 are
            // repainted.
            if (m_stLocalMarketWatchProperties.m_ObjBackColor != f_objFrmVisualSettings.Backcolor)
            {
                m_stLocalMarketWatchProperties.m_ObjBackColor = f_objFrmVisualSettings.Backcolor;//Backcolor
                ReleaseGdiObject(m_ObjNochangeTickBrush);
                m_ObjNochangeTickBrush = new SolidBrush(m_stLocalMarketWatchProperties.m_ObjBackColor);

                IDictionaryEnumerator CEnum1 = m_objMarketPictureHashforOwnerDraw.GetEnumerator();

                while (CEnum1.MoveNext())
                {
                    m_stSubitem[] stSubItem = (m_stSubitem[])CEnum1.Value;

                    for (int nIndex = 0; nIndex < m_ListViewControl.Columns.Count; nIndex++)
                    {
                        if (stSubItem[nIndex].value == 0)
                            m_ListViewControl.Invalidate(m_ListViewControl.Items[CEnum1.Key.ToString()].SubItems[nIndex].Bounds);
                    }
                }
            }

            //Setting the alternate row colors
            if (m_stLocalMarketWatchProperties.m_objEvenRowColor != f_objFrmVisualSettings.EvenRow)
            {
                // Even and odd row colour changes, like the background change, invalidate only
                // state-0 cells.
                m_stLocalMarketWatchProperties.m_objEvenRowColor = f_objFrmVisualSettings.EvenRow;
                ReleaseGdiObject(m_objEvenRowBrush);
                m_objEvenRowBrush = new SolidBrush(m_stLocalMarketWatchProperties.m_objEvenRowColor);

                IDictionaryEnumerator CEnum1 = m_objMarketPictureHashforOwnerDraw.GetEnumerator();

                while (CEnum1.MoveNext())
                {
                    m_stSubitem[] stSubItem = (m_stSubitem[])CEnum1.Value;

                    for (int nIndex = 0; nIndex < m_ListViewControl.Columns.Count; nIndex++)
                    {
                        if (stSubItem[nIndex].value == 0)
                            m_ListViewControl.Invalidate(m_ListViewControl.Items[CEnum1.Key.ToString()].SubItems[nIndex].Bounds);
                    }
                }
                
            }

            

            if (m_stLocalMarketWatchProperties.m_objOddRowColor != f_objFrmVisualSettings.OddRow)
            {
                m_stLocalMarketWatchProperties.m_objOddRowColor = f_objFrmVisualSettings.OddRow;
                ReleaseGdiObject(m_objOddRowBrush);
                m_objOddRowBrush = new SolidBrush(m_stLocalMarketWatchProperties.m_objOddRowColor);

                IDictionaryEnumerator CEnum1 = m_objMarketPictureHashforOwnerDraw.GetEnumerator();

                while (CEnum1.MoveNext())
                {
                    m_stSubitem[] stSubItem = (m_stSubitem[])CEnum1.Value;

                    for (int nIndex = 0; nIndex < m_ListViewControl.Columns.Count; nIndex++)
                    {
                        if (stSubItem[nIndex].value == 0)
                            m_ListViewControl.Invalidate(m_ListViewControl.Items[CEnum1.Key.ToString()].SubItems[nIndex].Bounds);
                    }
                }
            }
           
            // The column and symbol colours use Refresh, which repaints the whole list immediately
            // instead of queuing cell regions.
            if (m_stLocalMarketWatchProperties.m_objColumnBackColor != f_objFrmVisualSettings.ColBackColor)
            {
                m_stLocalMarketWatchProperties.m_objColumnBackColor = f_objFrmVisualSettings.ColBackColor;
                ReleaseGdiObject(m_objColumnBackColorBrush);
                m_objColumnBackColorBrush = new SolidBrush(m_stLocalMarketWatchProperties.m_objColumnBackColor);
                m_ListViewControl.Refresh();
            }

            if (m_stLocalMarketWatchProperties.m_objColumnForeColor != f_objFrmVisualSettings.ColForeColor)
            {
                m_stLocalMarketWatchProperties.m_objColumnForeColor = f_objFrmVisualSettings.ColForeColor;
                ReleaseGdiObject(m_objColumnForeColorBrush);
                m_objColumnForeColorBrush = new SolidBrush(m_stLocalMarketWatchProperties.m_objColumnForeColor);
                m_ListViewControl.Refresh();
            }

            if (m_stLocalMarketWatchProperties.m_objSymbolForeColor != f_objFrmVisualSettings.SymbolForeColor)
            {
                m_stLocalMarketWatchProperties.m_objSymbolForeColor = f_objFrmVisualSettings.SymbolForeColor;
                ReleaseGdiObject(m_objSymbolForeBrush);
                m_objSymbolForeBrush = new SolidBrush(m_stLocalMarketWatchProperties.m_objSymbolForeColor);
                m_ListViewControl.Refresh();
            }
            m_stLocalMarketWatchProperties.m_nMin1 = f_objFrmVisualSettings.MinValue1;
            m_stLocalMarketWatchProperties.m_nMin2 = f_objFrmVisualSettings.MinValue2;
            m_stLocalMarketWatchProperties.m_nMin3 = f_objFrmVisualSettings.MinValue3;
            m_stLocalMarketWatchProperties.m_nMin4 = f_objFrmVisualSettings.MinValue4;
            m_stLocalMarketWatchProperties.m_nMin5 = f_objFrmVisualSettings.MinValue5;
            m_stLocalMarketWatchProperties.m_nMax1 = f_objFrmVisualSettings.MaxValue1;

            // A band colour change can affect any cell, so every cell of every row is invalidated
            // and the list is then refreshed at once. The same holds for bands 2 to 6 below.
            if (m_stLocalMarketWatchProperties.m_objSymbolForeColor1 != f_objFrmVisualSettings.SymbolForeColor1)
            {
                m_stLocalMarketWatchProperties.m_objSymbolForeColor1 = f_objFrmVisualSettings.SymbolForeColor1;
                ReleaseGdiObject(m_objSymbolForeBrush1);
                m_objSymbolForeBrush1 = new SolidBrush(m_stLocalMarketWatchProperties.m_objSymbolForeColor1);

                IDictionaryEnumerator CEnum1 = m_objMarketPictureHashforOwnerDraw.GetEnumerator();

                while (CEnum1.MoveNext())
                {
                    m_stSubitem[] stSubItem = (m_stSubitem[])CEnum1.Value;

                    for (int nIndex = 0; nIndex < m_ListViewControl.Columns.Count; nIndex++)
                        m_ListViewControl.Invalidate(m_ListViewControl.Items[CEnum1.Key.ToString()].SubItems[nIndex].Bounds);
                }

                m_ListViewControl.Refresh();
            }

            m_stLocalMarketWatchProperties.m_nMax2 = f_objFrmVisualSettings.MaxValue2;

            if (m_stLocalMarketWatchProperties.m_objSymbolForeColor2 != f_objFrmVisualSettings.SymbolForeColor2)
            {
                m_stLocalMarketWatchProperties.m_objSymbolForeColor2 = f_objFrmVisualSettings.SymbolForeColor2;
                ReleaseGdiObject(m_objSymbolForeBrush2);
                m_objSymbolForeBrush2 = new SolidBrush(m_stLocalMarketWatchProperties.m_objSymbolForeColor2);

                IDictionaryEnumerator CEnum1 = m_objMarketPictureHashforOwnerDraw.GetEnumerator();

                while (CEnum1.MoveNext())
                {
                    m_stSubitem[] stSubItem = (m_stSubitem[])CEnum1.Value;

                    for (int nIndex = 0; nIndex < m_ListViewControl.Columns.Count; nIndex++)
                        m_ListViewControl.Invalidate(m_ListViewControl.Items[CEnum1.Key.ToString()].SubItems[nIndex].Bounds);
                }
                m_ListViewControl.Refresh();
            }

            m_stLocalMarketWatchProperties.m_nMax3 = f_objFrmVisualSettings.MaxValue3;

            if (m_stLocalMarketWatchProperties.m_objSymbolForeColor3 != f_objFrmVisualSettings.SymbolForeColor3)
            {
                m_stLocalMarketWatchProperties.m_objSymbolForeColor3 = f_objFrmVisualSettings.SymbolForeColor3;
                ReleaseGdiObject(m_objSymbolForeBrush3);
                m_objSymbolForeBrush3 = new SolidBrush(m_stLocalMarketWatchProperties.m_objSymbolForeColor3);

                IDictionaryEnumerator CEnum1 = m_objMarketPictureHashforOwnerDraw.GetEnumerator();

                while (CEnum1.MoveNext())
                {
                    m_stSubitem[] stSubItem = (m_stSubitem[])CEnum1.Value;

                    for (int nIndex = 0; nIndex < m_ListViewControl.Columns.Count; nIndex++)
                        m_ListViewControl.Invalidate(m_ListViewControl.Items[CEnum1.Key.ToString()].SubItems[nIndex].Bounds);
                }

                m_ListViewControl.Refresh();
            }

            m_stLocalMarketWatchProperties.m_nMax4 = f_objFrmVisualSettings.MaxValue4;

            if (m_stLocalMarketWatchProperties.m_objSymbolForeColor4 != f_objFrmVisualSettings.SymbolForeColor4)
            {
                m_stLocalMarketWatchProperties.m_objSymbolForeColor4 = f_objFrmVisualSettings.SymbolForeColor4;
                ReleaseGdiObject(m_objSymbolForeBrush4);
                m_objSymbolForeBrush4 = new SolidBrush(m_stLocalMarketWatchProperties.m_objSymbolForeColor4);

                IDictionaryEnumerator CEnum1 = m_objMarketPictureHashforOwnerDraw.GetEnumerator();

                while (CEnum1.MoveNext())
                {
                    m_stSubitem[] stSubItem = (m_stSubitem[])CEnum1.Value;

                    for (int nIndex = 0; nIndex < m_ListViewControl.Columns.Count; nIndex++)
                        m_ListViewControl.Invalidate(m_ListViewControl.Items[CEnum1.Key.ToString()].SubItems[nIndex].Bounds);
                }
                m_ListViewControl.Refresh();
            }

            m_stLocalMarketWatchProperties.m_nMax5 = f_objFrmVisualSettings.MaxValue5;

            if (m_stLocalMarketWatchProperties.m_objSymbolForeColor5 != f_objFrmVisualSettings.SymbolForeColor5)
            {
                m_stLocalMarketWatchProperties.m_objSymbolForeColor5 = f_objFrmVisualSettings.SymbolForeColor5;
                ReleaseGdiObject(m_objSymbolForeBrush5);
                m_objSymbolForeBrush5 = new SolidBrush(m_stLocalMarketWatchProperties.m_objSymbolForeColor5);

                IDictionaryEnumerator CEnum1 = m_objMarketPictureHashforOwnerDraw.GetEnumerator();

                while (CEnum1.MoveNext())
                {
                    m_stSubitem[] stSubItem = (m_stSubitem[])CEnum1.Value;

                    for (int nIndex = 0; nIndex < m_ListViewControl.Columns.Count; nIndex++)
                        m_ListViewControl.Invalidate(m_ListViewControl.Items[CEnum1.Key.ToString()].SubItems[nIndex].Bounds);
                }
                m_ListViewControl.Refresh();
            }

            // Colour for band 6, which covers values at or above Min5. Unlike the other bands, it
            // has no Max limit.
            if (m_stLocalMarketWatchProperties.m_objSymbolForeColor6 != f_objFrmVisualSettings.SymbolForeColor6)
            {
                m_stLocalMarketWatchProperties.m_objSymbolForeColor6 = f_objFrmVisualSettings.SymbolForeColor6;
                ReleaseGdiObject(m_objSymbolForeBrush6);
                m_objSymbolForeBrush6 = new SolidBrush(m_stLocalMarketWatchProperties.m_objSymbolForeColor6);

                IDictionaryEnumerator CEnum1 = m_objMarketPictureHashforOwnerDraw.GetEnumerator();

                while (CEnum1.MoveNext())
                {
                    m_stSubitem[] stSubItem = (m_stSubitem[])CEnum1.Value;

                    for (int nIndex = 0; nIndex < m_ListViewControl.Columns.Count; nIndex++)
                        m_ListViewControl.Invalidate(m_ListViewControl.Items[CEnum1.Key.ToString()].SubItems[nIndex].Bounds);
                }
                m_ListViewControl.Refresh();
            }            
          
            // A final Refresh, plus Invalidate(true), which also covers child controls, repaints
            // anything the targeted passes above left alone.
            m_ListViewControl.Refresh();
            m_ListViewControl.Invalidate(true);

            

            // Saving as default copies only the general colours, fonts, spacing and grid. Band
            // limits, symbol colours, column colours and grid colour stay local. The saved
            // settings are then passed to the m_delVisualSettingsChanged callback.
            if (f_objFrmVisualSettings.SetAsDefault)
            {
                m_stMarketWatchProperties.m_ObjBackColor = f_objFrmVisualSettings.Backcolor;
                m_stMarketWatchProperties.m_ObjDownTickColor = f_objFrmVisualSettings.DownTick;
                m_stMarketWatchProperties.m_ObjUpTickColor = f_objFrmVisualSettings.Uptick;
                m_stMarketWatchProperties.m_ObjForeColor = f_objFrmVisualSettings.Forecolor;
                m_stMarketWatchProperties.m_ObjFont = f_objFrmVisualSettings.ButtonFont;
                m_stMarketWatchProperties.m_nExtraSpace = f_objFrmVisualSettings.ExtraSpacing;
                m_stMarketWatchProperties.m_bGridAllowed = f_objFrmVisualSettings.GridLines;
                m_stMarketWatchProperties.m_ObjLblBackColor = f_objFrmVisualSettings.LblBackcolor;
                m_stMarketWatchProperties.m_ObjLblForeColor = f_objFrmVisualSettings.LblForecolor;
                m_stMarketWatchProperties.m_ObjLblFont = f_objFrmVisualSettings.LblButtonFont;

                m_stMarketWatchProperties.m_objOddRowColor = f_objFrmVisualSettings.OddRow;
                m_stMarketWatchProperties.m_objEvenRowColor = f_objFrmVisualSettings.EvenRow;

                // The callback receives the form itself, so it sees every value the user chose,
                // including those not copied into the defaults.
                m_delVisualSettingsChanged.Invoke(f_objFrmVisualSettings);
               
            }
            #endregion

            #region "LTP Change"
            // Recomputed only while the LTP change flag is on. When it is off, each cell's
            // ltpChange keeps its last value.
            if (m_bLTPChange == true)
            {
                foreach (string key in m_objMarketPictureHashforOwnerDraw.Keys)
                {
                    int nIndex;
                    // IndexOfKey returns -1 for a key that has no row, and such keys are skipped.
                    // The colour passes above, by contrast, index Items by key directly.
                    nIndex = m_ListViewControl.Items.IndexOfKey((string)key);

                    if ((nIndex != -1) && (m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS != -1) && (m_ListViewControl.Items[nIndex].SubItems[m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS] != null))
                    {
                        ListViewItem.ListViewSubItem LVSI = m_ListViewControl.Items[nIndex].SubItems[m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS];
                        m_stSubitem[] stSubItemLTP = ((m_stSubitem[])m_objMarketPictureHashforOwnerDraw[key]);
                        double temp;

                        if (m_objMarketPictureHash[key] != null)
                        {
                            // The direction is the close rate minus the previous close rate. For
                            // example, 105.5 against 100 gives 5.5 and ltpChange 1; 98 against 100
                            // gives -2 and -1; equal rates give 0. A row with no market data entry
                            // gets 0 in the else branch.
                            temp = ((CMarketWatchDataInfo)m_objMarketPictureHash[key]).m_nCloseRate - ((CMarketWatchDataInfo)m_objMarketPictureHash[key]).m_nPreviousCloseRate;

                            if (temp > 0)
                                stSubItemLTP[m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS].ltpChange = 1;
                            else if (temp < 0)
                                stSubItemLTP[m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS].ltpChange = -1;
                            else
                                stSubItemLTP[m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS].ltpChange = 0;
                        }
                        else
                            stSubItemLTP[m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS].ltpChange = 0;

                        // Only the last traded price cell of the row is queued for repaint.
                        m_ListViewControl.Invalidate(LVSI.Bounds);
                    }
                }
            }
            #endregion

            #region Color Ranges for symbol and symbol_info
            // Runs on every call, whatever changed, because new band limits or colours can move a
            // row into another band.
            foreach (string key in m_objMarketPictureHashforOwnerDraw.Keys)
            {
                int nIndex;
                
                nIndex = m_ListViewControl.Items.IndexOfKey((string)key);

                if ((nIndex != -1) && (m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS != -1) && (m_ListViewControl.Items[nIndex].SubItems[m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS] != null))
                {
                    ListViewItem.ListViewSubItem LVSI = m_ListViewControl.Items[nIndex].SubItems[m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS];
                    m_stSubitem[] stSubItemSYMBOL_INFO = ((m_stSubitem[])m_objMarketPictureHashforOwnerDraw[key]);

                    // Stores the band number from the row's percent net change. Rows without
                    // market data get 0.
                    if (m_objMarketPictureHash[key] != null)
                        stSubItemSYMBOL_INFO[m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS].symbolColor = GetSybolColor(((CMarketWatchDataInfo)m_objMarketPictureHash[key]).m_nPercentNetChange);
                    else
                        stSubItemSYMBOL_INFO[m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS].symbolColor = 0;

                    m_ListViewControl.Invalidate(LVSI.Bounds);
                }

                // The symbol column gets the same band number as symbol info, computed again from
                // the same percent net change.
                if ((nIndex != -1) && (m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS != -1) && (m_ListViewControl.Items[nIndex].SubItems[m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS] != null))
                {
                    ListViewItem.ListViewSubItem LVSI = m_ListViewControl.Items[nIndex].SubItems[m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS];
                    m_stSubitem[] stSubItemSYMBOL = ((m_stSubitem[])m_objMarketPictureHashforOwnerDraw[key]);

                    if (m_objMarketPictureHash[key] != null)
                        stSubItemSYMBOL[m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS].symbolColor = GetSybolColor(((CMarketWatchDataInfo)m_objMarketPictureHash[key]).m_nPercentNetChange);
                    else
                        stSubItemSYMBOL[m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS].symbolColor = 0;

                    m_ListViewControl.Invalidate(LVSI.Bounds);
                }
            }
            #endregion
        }

        //Finds the color of the symbol_info row item(preccentage age change)
        public int GetSybolColor(double l_nPercentageNetChange)
        {
            // First gate: banding runs unless Max1 and Max4 are both -100. Any other Max1 passes
            // the first test; when Max1 is -100, the second test passes only if Max4 differs from
            // it.
            if ((m_stLocalMarketWatchProperties.m_nMax1 != -100) || ((m_stLocalMarketWatchProperties.m_nMax1 != 0) && (m_stLocalMarketWatchProperties.m_nMax4 != m_stLocalMarketWatchProperties.m_nMax1)))
            {
                // Second gate: the method returns 0 when Max1 and Min5 are both 0 and all six band
                // colours share one ARGB value. Any one of these differing lets banding run.
                if ((m_stLocalMarketWatchProperties.m_nMax1 != 0) || (m_stLocalMarketWatchProperties.m_nMin5 != 0) || (m_stLocalMarketWatchProperties.m_objSymbolForeColor1.ToArgb() != m_stLocalMarketWatchProperties.m_objSymbolForeColor2.ToArgb()) || (m_stLocalMarketWatchProperties.m_objSymbolForeColor1.ToArgb() != m_stLocalMarketWatchProperties.m_objSymbolForeColor3.ToArgb()) || (m_stLocalMarketWatchProperties.m_objSymbolForeColor1.ToArgb() != m_stLocalMarketWatchProperties.m_objSymbolForeColor4.ToArgb()) || (m_stLocalMarketWatchProperties.m_objSymbolForeColor1.ToArgb() != m_stLocalMarketWatchProperties.m_objSymbolForeColor5.ToArgb()) || (m_stLocalMarketWatchProperties.m_objSymbolForeColor1.ToArgb() != m_stLocalMarketWatchProperties.m_objSymbolForeColor6.ToArgb()))
                {
                    // Bands are tested in order and the first match wins; band 1 has no lower
                    // bound. Example with Max1 -2, Min1 -2, Max2 0, Min2 0 and Max3 2: -3 gives 1,
                    // -1 gives 2 and 0.5 gives 3.
                    if (l_nPercentageNetChange < m_stLocalMarketWatchProperties.m_nMax1)
                    {
                        // Band 1 is used only if Max1 is not 0, or if its colour differs from the
                        // general symbol colour under Color's != operator, which compares more
                        // than the ARGB value. Otherwise control falls through to the final return
                        // 0.
                        if ((m_stLocalMarketWatchProperties.m_nMax1 != 0) || (m_stLocalMarketWatchProperties.m_objSymbolForeColor1 != m_stLocalMarketWatchProperties.m_objSymbolForeColor))
                            return 1;
                    }
                    else if ((l_nPercentageNetChange >= m_stLocalMarketWatchProperties.m_nMin1) && (l_nPercentageNetChange < m_stLocalMarketWatchProperties.m_nMax2))
                    {
                        return 2;
                    }
                    else if ((l_nPercentageNetChange >= m_stLocalMarketWatchProperties.m_nMin2) && (l_nPercentageNetChange < m_stLocalMarketWatchProperties.m_nMax3))
                    {
                        return 3;
                    }
                    else if ((l_nPercentageNetChange >= m_stLocalMarketWatchProperties.m_nMin3) && (l_nPercentageNetChange < m_stLocalMarketWatchProperties.m_nMax4))
                    {
                        return 4;
                    }
                    else
                        if ((l_nPercentageNetChange >= m_stLocalMarketWatchProperties.m_nMin4) && (l_nPercentageNetChange < m_stLocalMarketWatchProperties.m_nMax5))
                        {
                            return 5;
                        }
                        else if (l_nPercentageNetChange >= m_stLocalMarketWatchProperties.m_nMin5)
                        {
                            // Band 6 works like band 1. It is used only if Min5 is not 0 or its
                            // colour differs from the general symbol colour; otherwise 0 comes
                            // from the final return.
                            if ((m_stLocalMarketWatchProperties.m_nMin5 != 0) || (m_stLocalMarketWatchProperties.m_objSymbolForeColor6 != m_stLocalMarketWatchProperties.m_objSymbolForeColor))
                                return 6;
                        }
                        else
                        {
                            // A value that passes none of the tests, such as one in a gap between
                            // one band's Max and the next band's Min, gets 0.
                            return 0;
                        }
                }
            }
            // Reached when a gate fails, or when the band 1 or band 6 test declines. 0 means the
            // cell has no band.
            return 0;
        }

        //Releases a brush or font that is about to be replaced
        private static void ReleaseGdiObject(IDisposable f_objOld)
        {
            // Accepts null for slots never filled and disposes anything else. In SetVisualSettings
            // each call is followed by the assignment of a replacement, so no field keeps the
            // disposed object.
            if (f_objOld != null)
                f_objOld.Dispose();
        }
        #endregion
    }
}
