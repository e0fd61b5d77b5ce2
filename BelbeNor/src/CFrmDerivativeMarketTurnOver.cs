/*
 * Shows a derivatives market turnover table for one of up to two privilege-gated segments in a
 * restylable grid and keeps it current by polling. Load, Apply, the refresh timer and a return to
 * visibility all reach FormAndProcessRequest, which packs the combo's segment and the last-seen
 * timestamp into m_stRequestStructure and starts the base async cycle. ProcessFunctionAsync fills
 * m_objDataSet and blanks zero cells; CallBackOnMainThread binds table 0, reads the next timestamp
 * and the last-update time from table 1, and restarts the 90-second timer that the tick handler
 * stopped. Column layout and colors come from saved profiles and can be changed through the Select
 * Fields and Visual Settings dialogs, whose callbacks rewrite the grid and the shared
 * m_objColumnInfo and m_objVisualSettingWorkSpace. The rest of the context menu covers printing,
 * export, scroll bars, showing or hiding the header, caption and label, and floating or resizing
 * the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;


namespace BelbeNor
{
    public partial class CFrmDerivativeMarketTurnOver : frmUIBaseAsync
    {
        /// <summary>
        /// Combo texts that m_BtnApply_Click matches to pick segment and instrument ids; any other
        /// text leaves the previous ids in place.
        /// </summary>
        private const string TICKERPLANT_EXCHANGE_NSE_DERIVATIVE = "NSE";       
        private const string TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE = "MCXSE";
        /// <summary>
        /// Grid whose columns UpdateColumnProfileInGridView builds from m_objColumnInfo and binds
        /// by column name to table 0 of m_objDataSet.
        /// </summary>
        private FennoRel.DataGridViewControl	m_dgvGridView;
        private System.Windows.Forms.Panel                  m_PanelHeader;
        private System.Windows.Forms.Panel                  m_PanelDataGrid;
        private ContextMenuStrip                            m_ContextMenuStrip;
        private ToolStripMenuItem                           m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem                           m_ToolStripMenuItemPint;
        private ToolStripMenuItem                           m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem                           m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem                           m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem                           m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.Button                 m_btnZoomOut;
        private System.Windows.Forms.Button                 m_btnZoomIn;
        private ToolStripMenuItem                           m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem                           m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem                           m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem                           m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem                           m_ToolStripMenuItemScrollBarBoth;
        
        private System.Windows.Forms.Panel                  m_PanelLabel;
        private System.Windows.Forms.TextBox                m_TxtBoxLabel;
        private System.Windows.Forms.Panel                  m_PanelBody;
        private ToolStripMenuItem                           m_ToolStripMenuItemExportToMarketWatch;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        private ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private IContainer components = null;
        
        private System.Object    m_nLockVar = new object();
        /// <summary>
        /// True only while SetAttributes runs its initial setup.
        /// </summary>
        private bool             m_bIsFirstTime = false;
        public string            m_strFormName = "CFrmDerivativeMarketTurnOver";
        /// <summary>
        /// Result of the latest request, filled through ProcessFunctionAsync and read by
        /// CallBackOnMainThread under a lock on the same object. Table 0 holds the grid rows, and
        /// table 1, when present, holds MaxTimeStamp and MaxDateTime. Apply replaces it with an
        /// empty DataSet before asking again.
        /// </summary>
        public DataSet           m_objDataSet = new DataSet();
        private System.Windows.Forms.Label m_LabelExchange;
        private CTickerPlantComboBox m_TPComboBoxExchange;
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Rebuilt by every FormAndProcessRequest call and handed to RaiseBaseEvent by
        /// ProcessFunctionAsync, so the request built last is the one that is sent.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Whole-number grid font size, kept in step by SetVisualSetting, the visual settings
        /// callback and the zoom buttons; CellPainting uses it for the bold first row.
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// Suffix of the form "   LUT : &lt;time&gt;" built by CallBackOnMainThread and appended to
        /// the caption, to the Tag used for printing and to the Excel heading; empty when table 1
        /// has no MaxDateTime value.
        /// </summary>
        private string m_strLastUpdateTime = "";
        
        //Variable used for incremental purpose
        private long m_nLastUpdateTime = -1;
        
        private Button m_BtnApply;
        /// <summary>
        /// Set by m_BtnApply_Click from the combo text; FormAndProcessRequest derives its own
        /// segment id from the text instead of reading these.
        /// </summary>
        private int m_nSegmentId = 0;
        private int m_nInstrumentId = 0;
        /// <summary>
        /// Sizes the form from the base m_nWidth and m_nHeight, applies the shared grid styling,
        /// and records the grid's top Y and the window size for later layout. Any failure is only
        /// logged, leaving a partly set up form.
        /// </summary>
        public CFrmDerivativeMarketTurnOver()
        {
            try
            {
                InitializeComponent();

                //set window size
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);

                // set grid property
                SetGridProperties(m_dgvGridView, false);

                //Set Grid Starting Y location
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                               
                // This first size is what the caption toggle returns to until the context menu
                // opens and captures a newer one.
                m_objWindowTitleSize = this.Size;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver","CFrmDerivativeMarketTurnOver()",Ex.Message,1);
            }
        }

        /// <summary>
        /// On a fresh open, SetAttributes loads profiles and settings. On a workspace load, a
        /// maximized window takes the default size and location as the bounds it returns to, and
        /// the saved exchange is selected only if the combo already lists it ("~" counts as none).
        /// The workspace flag is then cleared and Apply runs, so the load finishes by issuing a
        /// full request from timestamp -1.
        /// </summary>
        private void CFrmDerivativeMarketTurnOver_Load(object sender, EventArgs e)
        {
            try
            {
                m_objWindowTitleSize = this.Size;
                if (false == CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                if (CheckWorkSpaceLoad)
                {
                    if (ExchangeName != "" && ExchangeName != null && ExchangeName != "~")
                    {
                        if (m_TPComboBoxExchange.Items.Contains(ExchangeName))
                        {
                            m_TPComboBoxExchange.Text = ExchangeName;
                        }
                    }
                }
                CheckWorkSpaceLoad = false;
                // Apply resets the dataset and timestamp and requests data for whichever exchange
                // the combo now shows.
                m_BtnApply_Click(null,null);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver","CFrmDerivativeMarketTurnOver_Load()",Ex.Message,1);
            }
        }

        /// <summary>
        /// Set Attributes
        /// </summary>

        public void SetAttributes()
        {
            // Initial setup for a window that is not restored from a workspace. The order matters:
            // the column profile is read before columns are built, the timer handler is hooked
            // before any request can finish and restart the timer, the menu checks are set from
            // the saved flags (firing their CheckedChanged handlers when a value changes, which
            // shows or hides the header, caption and label), the combo is filled before
            // FormAndProcessRequest reads its text, and scroll bars are applied last.
            try
            {
                m_bIsFirstTime = true;
                this.Tag = "Derivatives - Market TurnOver";

                // The column profile is read only once; a profile already set on the form is kept.
                if (null == m_objColumnInfo)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }

                UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip						= m_ContextMenuStrip;
                
                // start timer
                StartRefreshTimer();
                
                m_ToolStripMenuItemHeader.Checked		= m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked		= m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked		= m_bIsFloatWindow;

                m_TxtBoxLabel.Text						= m_strLabel;
                m_ToolStripMenuItemLabel.Checked		= m_bIsLabelVisible;
            
                // Set visual setting if workspace is loaded
                if (null != VisualSettings)
                {
                    //This condition will return true if Visual Setting is also mention in Work Space
                    CVisualSettingStructure objVisualSettings = m_objVisualSettingWorkSpace;
                    // Applies the workspace copy; SetVisualSetting fills in label defaults for
                    // empty colors or a missing font.
                    SetVisualSetting(objVisualSettings);
                }
                else
                {
                    //Variable members also should be initialized.
                    //Ex. CVisualSettingStructure member variable also needs to be initialized.
                    m_objVisualSetting = new CVisualSettingStructure();
                    // Reads the saved settings for this form name and shares the same object as
                    // the workspace copy, so later label LostFocus and zoom changes work on it.
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // Fills the exchange combo and selects an entry, which the request below reads as
                // its segment.
                FillExchangeComboBox();
                
                FormAndProcessRequest();

                // ScrollBars holds the saved choice; SetScrollBars applies it to the grid and
                // ticks the matching menu item.
                SetScrollBars(ScrollBars);
                m_bIsFirstTime = false;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver","SetAttributes()",Ex.Message,1);
            }
        }

        //Written to get default exchange and it's segmentid which will be open by default.
        private Int16 FillExchangeComboBox()
        {
            // Adds one combo entry per allowed derivative privilege, at most two, then picks the
            // selection: a non-empty ExchangeName wins, then a preferred exchange that matched an
            // added entry, otherwise the first entry. Returns -1 when no entry was added or on
            // error, and 0 otherwise. Example: with both privileges allowed and
            // m_strPreferredExchange equal to the second entry's name, nSegmentId becomes
            // tp_sc_fno and the combo text is set to that name.
            try
            {
                Int16 nSegmentId = -1;
                string strSegmentName = "";
                //If NSE Futures and Options privilege is allowed then
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((short) TPPrivilegeEnum.tp_seg_derivative,(short) TPPrivilegeEnum.tp_sub_seg_derivative))
                {
                    strSegmentName = CCommonFunctions.GetStringForSegment((int)TPPrivilegeEnum.tp_seg_derivative);
                    m_TPComboBoxExchange.Items.Add(strSegmentName);
                    // Records the segment when this entry is the preferred exchange, so the
                    // preferred name can be selected below.
                    if (0 == strSegmentName.CompareTo(m_strPreferredExchange))
                    {
                        nSegmentId = (int)TPPrivilegeEnum.tp_seg_derivative;
                    }
                }
                //If BSE Futures and Options privilege is allowed then
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((short) TPPrivilegeEnum.tp_sc_fno,(short) TPPrivilegeEnum.tp_sub_sc_fno))
                {
                    strSegmentName = CCommonFunctions.GetStringForSegment((int)TPPrivilegeEnum.tp_sc_fno);
                    m_TPComboBoxExchange.Items.Add(strSegmentName);
                    if (0 == strSegmentName.CompareTo(m_strPreferredExchange))
                    {
                        nSegmentId = (int)TPPrivilegeEnum.tp_sc_fno;
                    }
                }
                //Check wether number of exchange count is zero or less than zero.
                if (m_TPComboBoxExchange.Items.Count <= 0)
                {
                    return -1;
                }
                // A name carried on the form, such as one from a workspace, takes priority over
                // the preferred exchange.
                if (ExchangeName != "" && ExchangeName != null)
                {
                    m_TPComboBoxExchange.Text = ExchangeName;
                }
                else
                {
                    if (nSegmentId == -1)
                    {
                        // No preferred exchange matched an added entry, so the first entry is
                        // selected.
                        m_TPComboBoxExchange.SelectedIndex = 0;
                    }
                    else
                    {
                        if (0 == m_strPreferredExchange.CompareTo(""))
                        {
                            m_TPComboBoxExchange.SelectedIndex = 0;
                        }
                        else
                        {
                            // The preferred name matched an added entry, so setting Text selects
                            // it.
                            m_TPComboBoxExchange.Text = m_strPreferredExchange;
                        }
                    }
                }
                return 0;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmNewListing", "FillExchangeComboBox()", Ex.Message, 1);
                return -1;
            }
        }

        /// <summary>
        /// This method is used for create and process wer request. According to Exchange name selected segment id and 
        /// instrument id will be set.
        /// </summary>

        private void m_BtnApply_Click(object sender,EventArgs e)
        {
            // Switches the window to the exchange now shown in the combo. Replacing m_objDataSet
            // and setting m_nLastUpdateTime to -1 makes the next filter ask from -1 instead of
            // from the previous exchange's last timestamp. Enter on the form and Load also call
            // this with null arguments.
            try
            {
                m_objDataSet			= new DataSet();
                m_nLastUpdateTime		= -1;
                m_strExchangeName	= m_TPComboBoxExchange.Text;
                m_stFilterCriteria.m_strSegmentName = m_strExchangeName;
                
                switch (m_strExchangeName)
                {
                    case TICKERPLANT_EXCHANGE_NSE_DERIVATIVE:
                        m_nSegmentId		= (int)TPPrivilegeEnum.tp_seg_derivative;
                        m_nInstrumentId	= (int)TPInstrumentTypeEnum.tp_type_all_nse;
                        break;
                    case TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE:
                        m_nSegmentId	= (int)TPPrivilegeEnum.tp_sc_fno;
                        m_nInstrumentId = (int)TPInstrumentTypeEnum.tp_type_all_bse;
                        break;
                }

                // FormAndProcessRequest rereads the combo text itself, so the selection takes
                // effect even though the ids above are not passed in.
                FormAndProcessRequest();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", Ex.Message, 3);
            }
        }

        public string GetWindowName()
        {
            return "CFrmDerivativeMarketTurnOver";
        }

        /// <summary>
        /// Creation of visual settings form
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // Opens the visual settings dialog modally, seeded by FillSettingStructure with the
            // grid's current look. Choices come back through
            // m_objVisualSettings_SetNewVisualSettings, and the dialog is disposed once ShowDialog
            // returns.
            try
            {
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_ToolStripMenuItemVisualSettings_Click()", Ex.Message, 1);
            }
        }		

        /// <summary>
        /// Applies a saved settings structure during setup. Grid colors, border style and font are
        /// set directly. Label colors fall back to the CUIConstants defaults when empty, the label
        /// font falls back to Tahoma 12 bold when the name is null or the size is 0, and header
        /// colors change only when set. m_nCurrentFont takes the rounded font size, so 9.75 becomes
        /// 10.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);
                m_dgvGridView.RowsDefaultCellStyle.BackColor				= f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor		= f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor				= f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor		= f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor										= f_objVisualSettings.m_stGridColor;
                // The grid background uses the even-row color, so the empty area below the last
                // row matches the rows.
                m_dgvGridView.BackgroundColor								= f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle								= f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;
                
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    // Fallback label font: Tahoma, size 12, style value 1, which is
                    // FontStyle.Bold.
                    Font objFont1 = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = objFont1;
                }
                else
                {
                    Font objFont1 = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = objFont1;
                }

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The label panel is resized to the text box height, which follows the label font
                // just set.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "SetVisualSetting()", ex.Message, 1);
            }
        }  

        /// <summary>
        /// Captures the grid's and label's current colors and fonts into a new structure that seeds
        /// the visual settings dialog. The cell font size comes from DefaultCellStyle, which the
        /// zoom buttons change, while the font name and style come from the grid font. On an error
        /// the partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure stVisualSetting = new CVisualSettingStructure();
            try
            {
                //Filling stVisualSetting Sructure
                stVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                stVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                stVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                stVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
                stVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                stVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                stVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                stVisualSetting.m_stGridColor = m_dgvGridView.GridColor;
                stVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                stVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                stVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                stVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;

                stVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                stVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                stVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

              }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "FillSettingStructure()", Ex.Message, 1);
            }
            return stVisualSetting;
        }

        /// <summary>
        /// Callback from the visual settings dialog. Unlike SetVisualSetting it applies every value
        /// without fallbacks, and it sets the font on the grid, its default cell style and the
        /// header style so that any zoomed font is replaced. It stores the structure as the
        /// workspace copy, closes the dialog, and writes to the XML settings only when f_bSave is
        /// true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, Boolean f_bSave)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;

                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // Label LostFocus restores colors from this copy, and the zoom buttons update its
                // font size.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closing here lets ShowDialog return in m_ToolStripMenuItemVisualSettings_Click,
                // which then disposes the dialog.
                m_objVisualSettings.Close();

                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }

                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_objVisualSettings_SetNewVisualSettings()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from the first m_nNoOfSelectedColumns entries of the profile.
        /// Names and display names are stored as ASCII byte arrays; the decoded name becomes both
        /// the column name and the DataPropertyName, so a column shows data only when table 0 has a
        /// column with exactly that name. With AutoGenerateColumns off, table columns that are not
        /// in the profile are not shown.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // When sorting is off, each added column is made unsortable; Columns[i] is the
                    // column just added because the collection was cleared first.
                    if (false == m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "UpdateColumnProfileInGridView()", Ex.Message, 1);
            }
        }
        
        /// <summary>
        /// Snapshots the grid's current column order and widths into m_objColumnInfo, loads this
        /// form's default profile, and opens the field picker modally with both. The chosen profile
        /// comes back through m_objFrmUISelectFields_m_eventApplySelectFields while the dialog is
        /// open.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender,System.EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
                CUIColumnInfo objDefaultColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref objDefaultColumnInfo, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch(Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_MenuItemSelectFields_Click()", Ex.Message, 1);
            }
        }
        
        /// <summary>
        /// Saves the grid's current column order and widths as this form's profile and confirms
        /// with a message box; InitializeComponent creates this menu item hidden.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender,EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo= objColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT\x2122", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver","m_MenuItemSaveColumnProfile_Click()",Ex.Message,1);
            }
        }
        
        /// <summary>
        /// Applies a profile returned by the field picker. The columns are rebuilt and rebound to
        /// table 0 when data has arrived, and the helper columns Key, SymbolForChart and
        /// SeriesForChart are hidden whenever the new profile includes them, with or without data.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if(m_objDataSet.Tables.Count>0)
                {
                    m_dgvGridView.DataSource	= m_objDataSet.Tables[0];
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        //Hidden the Key Column
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }

                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        //Hidden the SymbolForChart Column
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }

                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                    {
                        //Hidden the SeriesForChart Column
                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }                    
                }
                else
                {
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        //Hidden the Key Column
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        //Hidden the SymbolForChart Column
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                    {
                        //Hidden the SeriesForChart Column
                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_objFrmUISelectFields_m_eventApplySelectFields()", Ex.Message, 1);
            }
        }  			
        
        /// <summary>
        /// Export to excel
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exports the grid through the base helper, passing a heading made from the page path
            // followed by the last-update suffix.
            try
            {
                string strPrintTag = "Derivatives >>Market TurnOver";
                OpenExcelForCsvvString(m_dgvGridView, this, "Derivatives - Market TurnOver", strPrintTag + " >>" + m_strLastUpdateTime, "");
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "exportToExcelToolStripMenuItem_Click()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Print preview takes its title and tag from Tag, which CallBackOnMainThread keeps as the
        /// page name plus the last-update suffix.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                string strPrintTag = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strPrintTag);
                PrintPreview();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_ToolStripMenuItemPrintPreview_Click()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Printing uses the same Tag-based title as the preview.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                string strPrintTag = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strPrintTag);
                Print();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_ToolStripMenuItemPint_Click()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Hooks the tick handler and sets a 90,000 ms (90 second) interval without starting the
        /// timer; CallBackOnMainThread and the visibility handler start it.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = 90000;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "StartRefreshTimer()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Stops the timer before requesting so that ticks do not pile up while a request is in
        /// flight. CallBackOnMainThread restarts it once the result is shown, which leaves about 90
        /// seconds between the end of one refresh and the start of the next.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_objRefreshTimer_Tick()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Builds a new request from the current state and starts it. The segment id comes from the
        /// combo text through GetSegmentIdForString; the instrument type is set only for the two
        /// derivative segments and otherwise keeps the new structure's default. The filter carries
        /// m_nLastUpdateTime, so each request after the first carries the MaxTimeStamp from the
        /// previous response.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string strSegment = "";
                int nSegmentId = 0;
                
                m_stRequestStructure						= new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId				= null;
                m_stRequestStructure.l_btUserKey			= null;
                strSegment								    = m_TPComboBoxExchange.Text;
                nSegmentId									= CUIFunctions.GetSegmentIdForString(strSegment);
                m_stRequestStructure.l_nSegmentId			= nSegmentId;
                if (nSegmentId == (int)TPPrivilegeEnum.tp_seg_derivative)
                {
                    m_stRequestStructure.l_nInstrumentType = (int)TPInstrumentTypeEnum.tp_type_all_nse;
                }
                else if (nSegmentId == (int)TPPrivilegeEnum.tp_sc_fno)
                {
                    m_stRequestStructure.l_nInstrumentType = (int)TPInstrumentTypeEnum.tp_type_all_bse;
                }
                m_stRequestStructure.l_nMsgCode				= Convert.ToInt16(WebServiceConstant.MsgCode.GetDerivativesMarketTurnOver);

                // The filter has the form "|<LastUpdateTime field id>=<m_nLastUpdateTime>|", so
                // the first request after Apply ends in "=-1|".
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes('|'.ToString()		// '|' separator
                                                                                                    + (int)TPDataFieldIdEnum.tp_dt_LastUpdateTime
                                                                                                    + "=" + m_nLastUpdateTime                                                                    
                                                                                                    + '|'.ToString());	    // '|' separator
                
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "FormAndProcessRequest()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Only starts the base async processing; the arguments are not read here, because
        /// ProcessFunctionAsync takes the request from m_stRequestStructure.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "ProcessWebRequest()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Stops polling once the window is closed, so no later tick starts a request.
        /// </summary>
        public void CFrmDerivativeMarketTurnOver_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "CFrmDerivativeMarketTurnOver_FormClosed()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Floating saves the docked location and then detaches the form from its MDI parent;
        /// unchecking puts that location back before FloatChildWindow re-docks it.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    m_objDockLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_ToolStripMenuItemFloat_CheckedChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Shows or hides the caption and control box and records the choice. The form is then
        /// reset to m_objWindowTitleSize, which the context menu captures as it opens, so the
        /// window returns to the size it had when the menu was opened.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    this.ControlBox = true;
                    Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                this.Size = m_objWindowTitleSize;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_ToolStripMenuItemTitle_CheckedChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Shows or hides the header strip holding the zoom buttons, exchange combo and Apply, and
        /// records the choice in m_bIsHeaderVisible, which SetAttributes reads back.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_ToolStripMenuItemHeader_CheckedChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control, including
        /// Enter typed in the heading box. Escape closes the form; Ctrl with either the numpad or
        /// the main-row plus or minus zooms; Enter reruns Apply, which resets to a full request.
        /// </summary>
        private void CFrmDerivativeMarketTurnOver_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    m_BtnApply_Click(null,null);
                }

            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "CFrmDerivativeMarketTurnOver_KeyDown()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Grows the cell and header fonts by 2 points while the rounded current size is at most
        /// 20, so the largest result is 22: 20 becomes 22, while 21 or 22 stays as it is. The
        /// workspace settings copy takes the new size, so later reads of it see the zoom.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The size is read from the cell style on each click, so a font set elsewhere is
                // picked up before stepping.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_btnZoomIn_Click()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Shrinks the fonts by 2 points while the rounded size is at least 10, so the smallest
        /// result is 8: 10 becomes 8, while 9 stays as it is.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }

            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_btnZoomOut_Click()", Ex.Message, 1);
            }
        }
        
        /// <summary>
        /// Runs as the context menu opens and also on a right click in the grid. It captures the
        /// current size for the caption toggle, and it enables Export Excel only when the reports
        /// privilege is granted (a return of 0 means denied), the grid has rows and the global
        /// ExportToExcel switch is on.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                m_objWindowTitleSize = this.Size;

                if (0 == CUIFunctions.IsUserPrivilegesAllowed((int)TPPrivilegeEnum.tp_env_AUX, (int)TPPrivilegeEnum.tp_subenv_aux_reports))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (m_dgvGridView.RowCount == 0)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        if (CUIFunctions.ExportToExcel)
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_ContextMenuStrip_Opening()", ex.Message, 1);
            }
        }
       
        /// <summary>
        /// Stores the new width in the profile entry at the column's display index; this relies on
        /// m_objColumnInfo being in display order, which the display-index handler maintains by
        /// rebuilding it from the grid.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_dgvGridView_ColumnWidthChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Clicking the header strip, like clicking the grid, brings this child window in front of
        /// its siblings.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_PanelHeader_MouseUp()", ex.Message, 1);
            }
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_dgvGridView_MouseUp()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Applies a scroll bar choice to the grid, stores it in ScrollBars where SetAttributes
        /// reads it back, and clears all four items before checking the matching one, so only one
        /// stays ticked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;

                foreach (ToolStripMenuItem item in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    item.Checked = false;
                }

                ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "SetScrollBars()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Rebuilds m_objColumnInfo from the grid after a column is dragged, so its entries follow
        /// display order again.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_dgvGridView_ColumnDisplayIndexChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Shows or hides the heading panel and records the choice in m_bIsLabelVisible.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked == true)
                {
                    m_PanelLabel.Visible = true;
                    m_bIsLabelVisible = true;
                }
                else
                {
                    m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_ToolStripMenuItemLabel_CheckedChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Keeps m_strLabel in step with the heading text so that SetAttributes can restore it; the
        /// box turns input into upper case.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_TxtBoxLabel_TextChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Enter asks the body panel for focus, taking the cursor off the heading. Any other key
        /// first clears the placeholder "ENTER HEADING HERE", so typing replaces it; the comparison
        /// is in upper case because the box forces upper-case text.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyData == Keys.Enter)
                {
                    m_PanelBody.Focus();
                }
                else
                {
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_TxtBoxLabel_KeyDown()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Clicking the heading selects the placeholder for overwriting and switches to menu colors
        /// while editing; LostFocus puts the saved colors back.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.SelectAll();

                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_TxtBoxLabel_MouseDown()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Restores the heading colors from m_objVisualSettingWorkSpace; if that is still null the
        /// error is logged and the editing colors remain.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_TxtBoxLabel_LostFocus()", Ex.Message, 1);
            }
        }

        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {

        }		

        /// <summary>
        /// A right click refreshes the menu's enabled items and selects the cell under the pointer,
        /// so the clicked cell counts as selected for the menu action; header hits, which report
        /// index -1, are ignored.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo info = m_dgvGridView.HitTest(e.X, e.Y);
                    if (info.RowIndex >= 0 && info.ColumnIndex >= 0)
                    {
                        m_dgvGridView[info.ColumnIndex, info.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_dgvGridView_MouseDown()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Only moves made with the left button held are passed on to the base grid handler
        /// m_DgvControl_MouseMove.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_dgvGridView_MouseMove()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimizes the window and records that state, clearing the maximized flag, so that
        /// Restore takes its re-maximize path.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;

            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }

            m_bMaximize = false;
        }

        /// <summary>
        /// Clears any minimized flag, marks the window maximized and enlarges it through Maximise.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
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
        /// The first restore after a workspace load returns the window to its default size and
        /// location. Otherwise a minimized window that is not flagged as maximized is maximized
        /// again, and a maximized one returns to m_objRestoreSize and m_objLocation with both flags
        /// cleared.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (m_bMaximize == false)
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize == true)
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
        /// Raises the shared copy-object event with this form; the Manage Object menu that holds
        /// this item is created hidden.
        /// </summary>
        private void m_MenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_MenuItemCopyObject_Click()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Raises the shared cut-object event with this form.
        /// </summary>
        private void m_ToolStripMenuItemCutObjet_Click(object sender, EventArgs e)
        {
            fireEventCutObject(this);
        }
#region "Process Update Async"

        /// <summary>
        /// Passes the current request to RaiseBaseEvent, which receives m_objDataSet by reference,
        /// and then blanks zero cells before the data is shown. The lock is taken on the same
        /// dataset object that CallBackOnMainThread locks.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                SetZeroToBlank();
            }
        }

        /// <summary>
        /// Shows a finished result by rebinding table 0, taking MaxTimeStamp from table 1 as the
        /// timestamp for the next request, and building the last-update suffix for the caption and
        /// Tag. The timer is restarted at the end, and also after an error, so polling continues.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                if (m_objDataSet != null)
                {
                    lock (m_objDataSet)
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            // Clearing the binding first makes the grid drop the old table before
                            // the new one is attached.
                            m_dgvGridView.DataSource = null;
                            m_strLastUpdateTime = "";

                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                                    {
                                        // This value goes into the next request's filter in place
                                        // of -1.
                                        m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                    }

                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                        {
                                            // Shifts by TICKERPLANT_TIME_ZONE_OFFSET seconds and
                                            // formats as two-digit day, full month name, year and
                                            // 24-hour time; for example, an offset of 3600 turns
                                            // 14:30 into 15:30.
                                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                            // With no offset the time is marked IST; with an
                                            // offset, no zone is added.
                                            if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                            {
                                                m_strLastUpdateTime += " IST";
                                            }
                                        }
                                        else
                                        {
                                            m_strLastUpdateTime = "";
                                        }
                                    }
                                }
                            }
                        }

                        if (IsTitleVisible)
                        {
                            Text = "Derivatives - Market TurnOver" + m_strLastUpdateTime;
                        }

                        // Tag is updated even when the caption is hidden, so printing still
                        // carries the suffix.
                        this.Tag = "Derivatives - Market TurnOver" + m_strLastUpdateTime;
                    }
                    
                    m_objRefreshTimer.Start();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "CallBackOnMainThread()", Ex.Message, 1);
                m_objRefreshTimer.Start();
            }
        }     
#endregion

        /// <summary>
        /// Replaces every cell of table 0 whose string form is exactly "0" with DBNull, so zero
        /// values show blank. An integer 0 becomes blank, while "0.00" or "-0" is left as it is. A
        /// cell that cannot take DBNull, such as one in a column that disallows nulls, throws and
        /// is skipped by the per-cell catch.
        /// </summary>
        private void SetZeroToBlank()
        {
            if (m_objDataSet != null)
            {
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                        {
                            for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                            {
                                try
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]) == "0")
                                    {
                                        m_objDataSet.Tables[0].Rows[i][j] = DBNull.Value;
                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each painted data cell, restyles the first row's cell in the same column in light
        /// blue bold at m_nCurrentFont, so row 0 stands out; the style is set again on every paint.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    if (m_dgvGridView.Rows.Count > 0)
                    {
                        m_dgvGridView.Rows[0].Cells[e.ColumnIndex].Style.ForeColor = Color.LightBlue;
                        m_dgvGridView.Rows[0].Cells[e.ColumnIndex].Style.Font = new Font(m_dgvGridView.Font.FontFamily, m_nCurrentFont, m_dgvGridView.Font.Style | FontStyle.Bold);
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketTurnOver", "m_dgvGridView_CellPainting()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Showing the window requests fresh data and restarts polling, and hiding it stops the
        /// timer. While m_bIsFormLoad is set, the request is skipped, since Load already issues one
        /// through Apply; the flag is cleared on every change, so only that first pass is skipped.
        /// Exceptions here are not logged.
        /// </summary>
        private void CFrmDerivativeMarketTurnOver_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (Visible)
                {
                    if (!m_bIsFormLoad)
                    {
                        FormAndProcessRequest();
                        m_objRefreshTimer.Start();
                    }
                }
                else
                {
                    m_objRefreshTimer.Stop();
                }

                m_bIsFormLoad = false;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Each key typed in the grid is passed to SearchSymbolInGrid along with the "sSymbol"
        /// column name; exceptions are not logged.
        /// </summary>
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, "sSymbol");
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Disposes the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The heading panel docks at the top above the body panel, which stacks
        /// the 32-pixel header strip (zoom buttons, exchange combo, Apply) over a grid that fills
        /// the rest. The combo is a DropDownList, so its Text can only take one of the added items;
        /// Load checks Items.Contains before setting it. Chart, Export To MarketWatch, Get Quote,
        /// Time &amp;&amp; Sales, Window Option, Manage Object and Save Column Profile are created
        /// hidden, and the Header, Title and Label toggles start checked while Float starts
        /// unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmDerivativeMarketTurnOver));
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelDataGrid = new System.Windows.Forms.Panel();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportToMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemGetQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTimeAndSales = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelDataGrid.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(892, 180);
            this.m_dgvGridView.TabIndex = 7;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(892, 32);
            this.m_PanelHeader.TabIndex = 15;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(227, 5);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(49, 23);
            this.m_BtnApply.TabIndex = 22;
            this.m_BtnApply.Text = " Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(121, 6);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxExchange.TabIndex = 21;
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Location = new System.Drawing.Point(67, 10);
            this.m_LabelExchange.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(54, 13);
            this.m_LabelExchange.TabIndex = 20;
            this.m_LabelExchange.Text = "Exchange";
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 13;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 5);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 12;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_PanelDataGrid
            // 
            this.m_PanelDataGrid.Controls.Add(this.m_dgvGridView);
            this.m_PanelDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelDataGrid.Location = new System.Drawing.Point(0, 32);
            this.m_PanelDataGrid.Name = "m_PanelDataGrid";
            this.m_PanelDataGrid.Size = new System.Drawing.Size(892, 180);
            this.m_PanelDataGrid.TabIndex = 16;
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemExportToMarketWatch,
            this.m_ToolStripMenuItemGetQuote,
            this.m_ToolStripMenuItemTimeAndSales,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(201, 334);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_MenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemTitle.Text = "Title";
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Visible = false;
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Visible = false;
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.H)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Visible = false;
            // 
            // m_ToolStripMenuItemTimeAndSales
            // 
            this.m_ToolStripMenuItemTimeAndSales.Name = "m_ToolStripMenuItemTimeAndSales";
            this.m_ToolStripMenuItemTimeAndSales.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.m_ToolStripMenuItemTimeAndSales.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemTimeAndSales.Text = "Time && Sales";
            this.m_ToolStripMenuItemTimeAndSales.Visible = false;
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_MenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObjet_Click);
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(892, 27);
            this.m_PanelLabel.TabIndex = 17;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(892, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelDataGrid);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(892, 212);
            this.m_PanelBody.TabIndex = 18;
            // 
            // CFrmDerivativeMarketTurnOver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 239);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmDerivativeMarketTurnOver";
            this.Text = "Derivatives - Market TurnOver";
            this.Load += new System.EventHandler(this.CFrmDerivativeMarketTurnOver_Load);
            this.VisibleChanged += new System.EventHandler(this.CFrmDerivativeMarketTurnOver_VisibleChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmDerivativeMarketTurnOver_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmDerivativeMarketTurnOver_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelDataGrid.ResumeLayout(false);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
