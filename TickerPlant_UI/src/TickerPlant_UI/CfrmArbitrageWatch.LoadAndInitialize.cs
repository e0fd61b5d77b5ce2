/*
 * Sets up an arbitrage watch form when it loads and whenever a caller initializes it with column
 * and attribute data. Load builds the per-user folder and file paths, sizes the form, and records
 * a restore size and location. It then hooks the location and size handlers, which keep that
 * restore size and location current while neither the maximize nor the minimize flag is set. Load
 * then syncs the menu checks, link button, apply button and sort state with the form's properties.
 * InitializeMarketWatch rebuilds the list view columns, resets sorting and stores the attribute
 * object, whose PortFolioName Load later reads to build the title.
 */
#region NameSpaces
using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_Common;
using System.Xml.XPath;
using FennoRel;
using System.Drawing.Printing;
#endregion

namespace TickerPlant_UI
{
    /// <summary>
    /// Class to show Arbitrage Watch Window.
    /// Purpose: To Show Arbitrage Watch Window, get the required valueas from Terminal App and sets it to local properties by calling attribute update from Terminal App.
    /// </summary>
    public partial class CfrmArbitrageWatch : Form ,IGeneralUIWindow
    {
        /// <summary>
        /// Event Triggred while Loading the Form.
        /// </summary>
        /// <param name="sender">Sender of the Event</param>
        /// <param name="e">Events Generated</param>
        private void CfrmArbitrageWatch_Load(object sender, EventArgs e)
        {

            #region For Size
            // Both the title size and the dock size start as the form's size at load time.
            m_objWindowTitleSize = this.Size;
            m_objDockSize = this.Size;
            #endregion

            if (m_eventGetUserId != null)
            {
                // The handler fills m_strUserID by reference; with no subscriber the field keeps
                // its prior value, and the paths below are built from it either way.
                m_eventGetUserId(ref m_strUserID);
            }

            m_strColumnProfileFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserID + "\\" + "COLUMNPROFILE";
            m_strDefaultProfileFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserID + "\\" + "Default.dat";
            m_strPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserID + "\\Portfolio\\Arbitrage Watch";

            // If sizing fails the method logs and returns at once, so the size and location
            // handlers are never attached and the restore size is never tracked.
            if (SizeToFit() == -1)
            {
                CErrorLog.WriteLog(CfrmArbitrageWatch.TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "CfrmArbitrageWatch_Load()", "SizeToFit() Failed.", 3);
                return;
            }

             if (m_bLoadedFromWorkSpace)
            {
                m_bIscomingFromWorkSpace = true;
            }
            else
            {
                m_bIsRestored = true;
            }

             // A minimized form has no useful size of its own, so the restore size comes from the
             // MDI area. For example, an area of 1000 by 800 gives 450 by 160.
             if (WindowState == FormWindowState.Minimized)
             {
                 int nNewWidth, nNewHeight,nOldWidth,nOldHeight;

                 nNewWidth = CUIFunctions.MDISize.Width;

                 nOldHeight = CUIFunctions.MDISize.Height;

                 nOldWidth = Convert.ToInt32(nNewWidth * 0.45);

                 nOldHeight = Convert.ToInt32(nOldHeight * 0.2);

                 m_objRestoreSize = new Size(nOldWidth, nOldHeight);

                 this.LocationChanged += new EventHandler(CfrmArbitrageWatch_LocationChanged);
                 this.SizeChanged += new EventHandler(CfrmArbitrageWatch_SizeChanged);
                 
             }
             else
             {
                 m_objRestoreSize = this.Size;
                 m_objLocation = this.Location;
                 this.LocationChanged += new EventHandler(CfrmArbitrageWatch_LocationChanged);
                 this.SizeChanged += new EventHandler(CfrmArbitrageWatch_SizeChanged);

                 // A window reopened from a workspace with the m_bMaximize flag set has a
                 // maximized size here, so the defaults replace it as the restore size and
                 // location. The flag is cleared so this happens only once.
                 if (m_bIscomingFromWorkSpace)
                 {
                     m_bIscomingFromWorkSpace = false;
                     if (m_bMaximize)
                     {
                         m_objRestoreSize = m_objDefaultSize;
                         m_objLocation = m_objDefaultLocation;
                     }
                 }
             }

            AddInMktWatchComboBox();
            // The menu checks mirror the visibility properties as they were set before load.
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemHeading.Checked = m_bIsLabelVisible;
            m_ToolStripMenuItemColumnHearder.Checked = ColumnHeaderVisible;
            m_TxtBoxHeading.Text = m_strHeading;
            m_ToolStripMenuItemScrollBar.Checked = Scrollable;
            // Reads the attribute object, so InitializeMarketWatch must have supplied one before
            // the form loads.
            SetMarketWatchTitle(m_objMarketWatchAttribute.PortFolioName);
            m_objMarketWatchAttribute.ColumnSettingsChanged = false;
            m_ListViewControl.Focus();
            // A linked window shows the Unlink image and tooltip, and subscribers are told it is
            // linked, with this form passed. An unlinked window only shows the Link image.
            if (IsLinkArbitrageWatch)
            {
                m_ButtonLinkUnlink.BackgroundImage = (Image)TickerPlant_UI.Properties.Resources.Unlink;
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                if (m_eventLinked != null)
                {
                    m_eventLinked(this);
                }
            }
            else
            {
                m_ButtonLinkUnlink.BackgroundImage = (Image)TickerPlant_UI.Properties.Resources.Link;
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
            }

            // Apply is usable only when a profile name is present in the combo box.
            if (m_ComboBoxProfiles.Text == "")
            {
                m_buttonApply.Enabled = false;
               
            }
            else
            {
                m_buttonApply.Enabled = true;
            }

            #region ForSorting
            // -1 means no sort column; either way the list view ends up with SortColumnId.
            if (SortColumnId == -1)
            {
                m_ListViewControl.m_nSortOnColumn = -1;
            }
            else
            {
                m_ListViewControl.m_nSortOnColumn = SortColumnId;
            }
            // Only one of the two sort items is checked here, and neither is cleared, so any
            // earlier check stays.
            if (IsSortApply)
            {
                if (IsAscending)
                {
                    m_ToolStripMenuItemSortAscending.Checked = true;
                }
                else
                {
                    m_ToolStripMenuItemSortDescending.Checked = true;
                }
            }
            #endregion

            #region For Scrollability
            // The check was already set to Scrollable above. Turning it off and then on makes the
            // Checked value really change, so CheckedChanged handling runs even when it was
            // already true.
            if (Scrollable)
            {
                m_ToolStripMenuItemScrollBar.Checked = false;
                m_ToolStripMenuItemScrollBar.Checked = true;
            }
            else
            {
                m_ToolStripMenuItemScrollBar.Checked = false;
            }
            #endregion

            // Watch type 3 hides the chart menu item.
            if (m_nArbitrageWatchType == 3)
            {
                m_ToolStripMenuItemChart.Visible = false;
            }
        }


        /// <summary>
        /// Function to Add Float Check
        /// </summary>
        public void SetFloatCheck()
        {
            m_ToolStripMenuItemFloat.Checked = m_bIsFloat;
        }

        /// <summary>
        /// Event Triggred when the location is changed
        /// </summary>
        /// <param name="sender">Sender of the Event</param>
        /// <param name="e">Events Generated</param>
        private void CfrmArbitrageWatch_LocationChanged(object sender, EventArgs e)
        {

            // Only a normal-state window records its size and location, so the restore values
            // survive maximize and minimize.
            if (!m_bMaximize && !m_bMinimize)
            {
                m_objRestoreSize = this.Size;
                m_objLocation = this.Location;
            }
        }


        /// <summary>
        /// Event Triggred when the size is changed
        /// </summary>
        /// <param name="sender">Sender of the Event</param>
        /// <param name="e">Events Generated</param>
        private void CfrmArbitrageWatch_SizeChanged(object sender, EventArgs e)
        {

            // Uses the same rule as the location handler, so either event keeps the restore size
            // and location up to date.
            if (!m_bMaximize && !m_bMinimize)
            {
                m_objRestoreSize = this.Size;
                m_objLocation = this.Location;
            }
        }

    

       
        /// <summary>
        /// Methode to set the configuration selected for this MarketWatch
        /// </summary>
        /// <param name="f_strSelectedConfiguration">Name of the configuration selected</param>
        public void SetSelectedArbitrageConfiguration(string f_strSelectedConfiguration)
        {
            m_strSelectedConfiguration = f_strSelectedConfiguration;

            // An empty name clears the label. A null name is not empty, so it shows the prefix
            // with nothing after it.
            if (m_strSelectedConfiguration != "")
            {
                m_LblSelectedConfiguration.Text = "Selected Configuration: " + m_strSelectedConfiguration;
            }
            else
            {
                m_LblSelectedConfiguration.Text = "";
            }
        }

        /// <summary>
        /// Methode to intilaize marketwatch
        /// </summary>
        /// <param name="f_objColumnInfo">Columninfo for Market watch</param>
        /// <param name="f_objMarketWatchAttribute">Marketwatch Attribute</param>
        public void InitializeMarketWatch(CColumnInfo f_objColumnInfo, CArbitrageWatchAttribute f_objMarketWatchAttribute)
        {
            // Columns are rebuilt first, then sorting is reset to -1 on both the property and the
            // list view, so no old sort column index points into the new column set.
            IntializeMktWatchColumnInfo(f_objColumnInfo);

            SortColumnId = -1;
            m_ListViewControl.m_nSortOnColumn = -1;
            
            InitializeMktWatchattribute(f_objMarketWatchAttribute);
           
            m_stLocalMarketWatchProperties.m_bGridAllowed = f_objMarketWatchAttribute.ShowGrid;

            // The time, date-time and trailing-zero settings are copied from the shared UI
            // settings at init time. They are not re-read later in this code.
            m_strTimeFormat = CUIFunctions.TimeFormatInMktWatch;

            m_strDateTimeFormat = CUIFunctions.DateTimeFormatInMktWatch;

            m_bAllowTrailingZeros = CUIFunctions.AllowTrailingZeros;

            m_ListViewControl.SortedColumn = -1;

            
            // With no selected columns the header menu is unchecked and the configuration label is
            // cleared.
            if (f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns > 0)
            {
               m_ToolStripMenuItemColumnHearder.Checked = true;
            }

            else
            {
                m_ToolStripMenuItemColumnHearder.Checked = false;
                m_LblSelectedConfiguration.Text = "";
            }

            // This repeats Load's off-then-on toggle so the scrollbar handling runs after columns
            // are rebuilt.
            if (Scrollable)
            {
                m_ToolStripMenuItemScrollBar.Checked = false;
                m_ToolStripMenuItemScrollBar.Checked = true;
            }
            else
            {
                m_ToolStripMenuItemScrollBar.Checked = false;
            }
        }


        /// <summary>
        /// Methode to intilaize market watch Attribute.
        /// </summary>
        /// <param name="f_objMarketWatchAttribute">Marketwatch Attribute</param>
        private void InitializeMktWatchattribute(CArbitrageWatchAttribute f_objMarketWatchAttribute)
        {
            m_strPortfolioName = f_objMarketWatchAttribute.PortFolioName;

            m_strColumnProfileName = f_objMarketWatchAttribute.ColumnProfileName;
            m_objMarketWatchAttribute = f_objMarketWatchAttribute;
        }

     

        /// <summary>
        /// Methode to set market watch title
        /// </summary>
        /// <param name="f_strProfileName">Name of the selected Profile or SMS</param>
        public void SetMarketWatchTitle(string f_strProfileName)
        {
            string strMarketWatchTitle = "";

            // A null name leaves the title empty, so Tag, and Text if shown, become "".
            if (f_strProfileName != null)
            {
                // A name made only of blanks gives the default "Excel Watch" or "Arbitrage Watch"
                // and leaves PortFolioName unchanged. For example, "Banks" in an Excel watch gives
                // "Excel Watch - Banks" and is stored as the portfolio name.
                if (f_strProfileName.Trim().Length > 0)
                {
                    if (IsExcelWatch)
                    {
                        strMarketWatchTitle = "Excel Watch - " + f_strProfileName;
                    }
                    else
                    {
                        strMarketWatchTitle = f_strProfileName;
                    }
                    m_objMarketWatchAttribute.PortFolioName = f_strProfileName;
                }
                else
                {
                    if (IsExcelWatch)
                    {
                        strMarketWatchTitle = "Excel Watch";
                    }
                    else
                    {
                        strMarketWatchTitle = "Arbitrage Watch";
                    }
                }
            }

            // Tag always holds the title. The caption shows it only when the title is visible.
            if (m_bIsTitileVisible)
            {
                Text = strMarketWatchTitle;
                Tag = strMarketWatchTitle;
            }
            else
            {
                Tag = strMarketWatchTitle;
            }
        }

        /// <summary>
        /// Methode to Initilaize market watch ColumnInfo
        /// </summary>
        /// <param name="f_objColumnInfo">Column info for Market Watch</param>
        private void IntializeMktWatchColumnInfo(CColumnInfo f_objColumnInfo)
        {
            // Clearing first stops repeated initialization from stacking duplicate columns. The
            // form's type name, CfrmArbitrageWatch, is passed along with the column info.
            m_ListViewControl.Columns.Clear();
            m_objColumnInfo = f_objColumnInfo;
            m_ListViewControl.AddColumns(f_objColumnInfo, this.GetType().Name);
            // This clears the flag on the attribute object held at this moment, because
            // InitializeMarketWatch assigns the new attribute only after this call.
            m_objMarketWatchAttribute.ColumnSettingsChanged = false;
        }
    }
}
