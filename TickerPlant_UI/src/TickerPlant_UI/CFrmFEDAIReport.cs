/*
 * Builds the FEDAI report window, which holds six DataGridViews and a label box inside nested
 * split containers that share one colour and font scheme. The constructor sizes the form, prepares
 * each grid through SetGridProperties and records the starting geometry. The Load handler then
 * takes one of two paths: it applies default attributes through SetAttributes, or, when
 * CheckWorkSpaceLoad is set, it attaches the splitter-moved handlers instead. The visual settings
 * menu item opens a modal settings dialog seeded from FillSettingStructure, and SetVisualSetting
 * copies one settings structure onto every grid and the label. Each step writes its exceptions to
 * CErrorLog and swallows them, so the form keeps whatever was applied before the failure.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using TickerPlant_Common;
namespace TickerPlant_UI
{
#region FEDAI Report
    public partial class CFrmFEDAIReport : frmUIBaseAsync
    {
        /// <summary>
        /// Name passed as the first argument to every CErrorLog.WriteLog call in this form.
        /// GetWindowName returns the same text as a separate literal, so renaming the form means
        /// changing both.
        /// </summary>
        public string m_strFormName = "CFrmFEDAIReport";

        /// <summary>
        /// Column info for the AvgATMVol grid. The getter and setter pass straight through to
        /// m_objColumnInfoAvgATMVol with no checks.
        /// </summary>
        public CUIColumnInfo GridViewAvgATMVolColumnInfo
        {
            get
            {
                return m_objColumnInfoAvgATMVol;
            }
            set
            {
                m_objColumnInfoAvgATMVol = value;
            }
        }
        /// <summary>
        /// Column info for the MidATMVol grid, passed straight through to m_objColumnInfoMidATMVol.
        /// </summary>
        public CUIColumnInfo GridViewMidATMVolColumnInfo
        {
            get
            {
                return m_objColumnInfoMidATMVol;
            }
            set
            {
                m_objColumnInfoMidATMVol = value;
            }
        }
        /// <summary>
        /// Column info for the FEDAI fixing grid. The property name drops the word Rate, but the
        /// backing field is m_objColumnInfoFEDAIFixingRate.
        /// </summary>
        public CUIColumnInfo GridViewFEDAIFixingColumnInfo
        {
            get
            {
                return m_objColumnInfoFEDAIFixingRate;
            }
            set
            {
                m_objColumnInfoFEDAIFixingRate = value;
            }
        }
        /// <summary>
        /// Column info for the grid held in m_dgvGridViewVarRateRate, read and written through
        /// m_objColumnInfoVarRate.
        /// </summary>
        public CUIColumnInfo GridViewVarRateColumnInfo
        {
            get
            {
                return m_objColumnInfoVarRate;
            }
            set
            {
                m_objColumnInfoVarRate = value;
            }
        }
        /// <summary>
        /// Column info for the indicative rate grid, passed straight through to
        /// m_objColumnInfoIndicativeRate.
        /// </summary>
        public CUIColumnInfo GridViewIndicativeRateColumnInfo
        {
            get
            {
                return m_objColumnInfoIndicativeRate;
            }
            set
            {
                m_objColumnInfoIndicativeRate = value;
            }
        }
        /// <summary>
        /// Column info for the CalculateUSD grid, passed straight through to
        /// m_objColumnInfoCalculateUSD.
        /// </summary>
        public CUIColumnInfo GridViewCalculateUSDColumnInfo
        {
            get
            {
                return m_objColumnInfoCalculateUSD;
            }
            set
            {
                m_objColumnInfoCalculateUSD = value;
            }
        }
        #region Private Members

        /// <summary>
        /// Created together with the form, so the field holds an object from construction onward
        /// rather than null.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// These text fields start as empty strings rather than null, so string calls on them need
        /// no null check before they are first assigned.
        /// </summary>
        private string m_strLastUpdateTime = "";
        private string m_strLastTradedDate = "";
        private string m_strSelectedDate = "";
        private string m_strUserId = "";
        private string m_strColumSettingFilePath = "";

        #endregion Private Members

        /// <summary>
        /// Sets the initial size and grid preparation before the form is shown. Load runs later and
        /// may replace some of this state.
        /// </summary>
        public CFrmFEDAIReport()
        {
            // InitializeComponent has to run first, because it creates the grids, split containers
            // and label that every later line here touches.
            InitializeComponent();
            try
            {
                // The starting size comes from m_nWidth and m_nHeight.
                Size = new System.Drawing.Size(m_nWidth, m_nHeight);

                // All six grids get the same preparation with false as the second argument, so
                // they start out configured alike. A grid added to the form would need its own
                // call here.
                SetGridProperties(m_dgvGridViewVarRateRate, false);
                SetGridProperties(m_dgvGridViewIndicativeRate, false);
                SetGridProperties(m_dgvGridViewFEDAIFixingRate, false);
                SetGridProperties(m_dgvGridViewCalculateUSD, false);
                SetGridProperties(m_dgvGridViewAvgATMVol, false);
                SetGridProperties(m_dgvGridViewMidATMVol, false);

                // Records the Y position the FEDAI fixing grid has after designer layout, and
                // keeps it in m_nGridViewStartYLocation as the starting vertical position.
                m_nGridViewStartYLocation = m_dgvGridViewFEDAIFixingRate.Location.Y;

                // Snapshot of the size just applied. Load takes the snapshot again, because the
                // size can change between construction and load.
                m_objSavedWindowSize = this.Size;
                
            }
            catch (Exception e)
            {
                // Failures are logged at level 3 and not rethrown. Construction therefore
                // completes even if some grids were never prepared.
                CErrorLog.WriteLog(m_strFormName, "CFrmFEDAIReport()", e.Message, 3);
            }
        }

        /// <summary>
        /// Chooses between default attributes for a fresh window and splitter tracking for one
        /// restored from a workspace, then clears the workspace flags so they only affect this one
        /// load.
        /// </summary>
        private void CFrmFEDAIReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Taken again here, so the saved size reflects the window as it is at load time
                // rather than at construction.
                m_objSavedWindowSize = this.Size;
                // A fresh window takes its default attributes. A workspace-restored window skips
                // SetAttributes and only hooks splitter tracking.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();//Set attributes of form, only if workspace is not loaded
                }
                else
                {
                    // Each of the five split containers gets its SplitterMoved handler, paired
                    // with its m_bSet...SplitDistance flag set to false. In this method these
                    // handlers are attached only on the workspace path.
                    m_SplitContainerRightRates.SplitterMoved += new SplitterEventHandler(m_SplitContainerRightRates_SplitterMoved);
                    m_bSetRightSplitDistance = false;
                    m_SplitContainerLeftRates.SplitterMoved += new SplitterEventHandler(m_SplitContainerLeftRates_SplitterMoved);
                    m_bSetLeftSplitDistance = false;
                    m_SplitContainerTopGrids.SplitterMoved += new SplitterEventHandler(m_SplitContainerTopGrids_SplitterMoved);
                    m_bSetTopSplitDistance = false;
                    m_SplitContainerMiddleGrids.SplitterMoved += new SplitterEventHandler(m_SplitContainerMiddleGrids_SplitterMoved);
                    m_bSetMiddleSplitDistance = false;
                    m_SplitContainerGrids.SplitterMoved += new SplitterEventHandler(m_SplitContainerGrids_SplitterMoved);
                    m_bSetMainSplitDistance = false;
                    // A window saved as maximized gets the default size and location as its
                    // restore values, so leaving the maximized state places it at the defaults.
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // These resets run after either branch, so the workspace flags are consumed by
                // this single load. The left rates container ends with its second panel collapsed
                // on both paths.
                CheckWorkSpaceLoad = false;
                m_bIsComingFromWorkSpace = false;
                m_bIsSpliiterFromWorkSpace = true;
                m_SplitContainerLeftRates.Panel2Collapsed = true;
              
            }
            catch (Exception f)
            {
                // Logged and swallowed, so the window still opens even if the later resets were
                // not reached.
                CErrorLog.WriteLog(m_strFormName, "CFrmFEDAIReport_Load()", f.Message, 3);
            }

        }

        #region Helper Functions

        /// <summary>
        /// this method returns the type name of the window.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmFEDAIReport";
        }

        /// <summary>
        /// Opens the visual settings dialog, seeded with the grids' current styles. New settings
        /// come back through the IntializeNewVisualSettings event.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // FillSettingStructure reads styles from each of the six grids, so the dialog
                // opens only when all of them exist. Otherwise the click does nothing.
                if (m_dgvGridViewCalculateUSD != null && m_dgvGridViewAvgATMVol != null && m_dgvGridViewFEDAIFixingRate != null && m_dgvGridViewIndicativeRate != null && m_dgvGridViewMidATMVol != null && m_dgvGridViewVarRateRate != null)
                {
                    // A new dialog is built for every click and made a child of this form before
                    // it is filled and shown.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    // The handler is attached before ShowDialog, so settings applied from inside
                    // the modal dialog reach this form while the dialog is still open.
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    // ShowDialog blocks until the dialog closes, and only then is the dialog
                    // disposed. m_objVisualSettings still refers to that disposed dialog
                    // afterwards.
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();

                }
            }
            catch (Exception f)
            {
                // An error while building or showing the dialog is logged, and the form stays
                // usable.
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", f.Message, 3);
            }
        }
       
        /// <summary>
        /// Applies one settings structure to all six grids in a fixed order: VarRate, CalculateUSD,
        /// FEDAI fixing, indicative, AvgATMVol and MidATMVol. It then styles the label and resizes
        /// its panel. An exception partway leaves the earlier grids restyled and the rest
        /// unchanged.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Even rows use the plain row style and odd rows the alternating style. The text
                // colour is the same for both.
                m_dgvGridViewVarRateRate.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewVarRateRate.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewVarRateRate.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewVarRateRate.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewVarRateRate.GridColor = f_objVisualSettings.m_stGridColor;
                // The even colour is also the grid BackgroundColor, so the empty area below the
                // last row matches the even rows.
                m_dgvGridViewVarRateRate.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewVarRateRate.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // Header colours change only when the setting is not Color.Empty; an empty value
                // keeps the header's current colour. For example, an empty back colour with a
                // non-empty fore colour changes only the header text.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridViewVarRateRate.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridViewVarRateRate.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // Each grid gets its own Font instance built from the same name, size and style. A
                // size of zero or less makes the Font constructor throw, which jumps to the catch
                // with the earlier grids already restyled.
                Font objFontVarGrid = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewVarRateRate.Font = objFontVarGrid;

                // Same sequence as the VarRate block above, so a change to one block has to be
                // repeated in all six.
                m_dgvGridViewCalculateUSD.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewCalculateUSD.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewCalculateUSD.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewCalculateUSD.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewCalculateUSD.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewCalculateUSD.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewCalculateUSD.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridViewCalculateUSD.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridViewCalculateUSD.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                Font objFontQuotesGrid = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewCalculateUSD.Font = objFontQuotesGrid;

                // FEDAI fixing grid, styled with the same steps and values.
                m_dgvGridViewFEDAIFixingRate.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewFEDAIFixingRate.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewFEDAIFixingRate.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewFEDAIFixingRate.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewFEDAIFixingRate.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewFEDAIFixingRate.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewFEDAIFixingRate.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridViewFEDAIFixingRate.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridViewFEDAIFixingRate.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                Font objFontFEDAIGrid = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewFEDAIFixingRate.Font = objFontFEDAIGrid;


                // Indicative rate grid, styled with the same steps and values.
                m_dgvGridViewIndicativeRate.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewIndicativeRate.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewIndicativeRate.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewIndicativeRate.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewIndicativeRate.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewIndicativeRate.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewIndicativeRate.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridViewIndicativeRate.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridViewIndicativeRate.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                Font objFontIndicativeGrid = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewIndicativeRate.Font = objFontIndicativeGrid;

                // AvgATMVol grid, styled with the same steps and values.
                m_dgvGridViewAvgATMVol.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewAvgATMVol.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewAvgATMVol.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewAvgATMVol.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewAvgATMVol.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewAvgATMVol.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewAvgATMVol.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridViewAvgATMVol.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridViewAvgATMVol.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                Font objFontAvgGrid = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewAvgATMVol.Font = objFontAvgGrid;

                // MidATMVol grid, last of the six, styled with the same steps and values.
                m_dgvGridViewMidATMVol.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewMidATMVol.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewMidATMVol.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewMidATMVol.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewMidATMVol.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewMidATMVol.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewMidATMVol.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridViewMidATMVol.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridViewMidATMVol.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                Font objFontMidGrid = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewMidATMVol.Font = objFontMidGrid;

                // Label colours fall back to the market watch defaults in CUIConstants when the
                // setting is empty. The grid headers instead keep their current colour in that
                // case.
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
                // A null font name or a zero size selects Tahoma 12 bold. This also keeps a zero
                // size away from the Font constructor, which rejects it.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font objLabelFont = new Font("Tahoma", 12F, FontStyle.Bold);
                    m_TxtBoxLabel.Font = objLabelFont;

                }
                else
                {
                    Font objLabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = objLabelFont;
                }
                // The label box's height follows its new font, so the panel height is copied from
                // it after the font is set, making the panel fit the label exactly.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

            }
            catch (Exception e)
            {
                // Logged and swallowed, leaving every grid styled before the failure in its new
                // state.
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", e.Message, 3);
            }
        }

        /// <summary>
        /// Collects the current grid and label styles into one CVisualSettingStructure so the
        /// settings dialog can open with them. All grid blocks write the same fields, so the result
        /// holds one grid's values plus the label's.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            
            // Created before the try, so the caller always receives an object, filled only up to
            // the step that failed if an exception occurs.
            CVisualSettingStructure objVisualSettings = new CVisualSettingStructure();
            try
            {
                // CalculateUSD Grid Exlusive Settings
                objVisualSettings.m_stColorEvenColor = m_dgvGridViewCalculateUSD.RowsDefaultCellStyle.BackColor;
                // Each grid block writes the same fields and overwrites the one before it, so only
                // the VarRate block, last in order, survives in the result. For example, a
                // CalculateUSD even colour of White and a VarRate even colour of Gray returns
                // Gray.
                objVisualSettings.m_stColorOddColor = m_dgvGridViewCalculateUSD.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSettings.m_stColorForeColor = m_dgvGridViewCalculateUSD.RowsDefaultCellStyle.ForeColor;
                objVisualSettings.m_strFontName = m_dgvGridViewCalculateUSD.Font.Name;
                // The size is read from DefaultCellStyle.Font, while the name and style come from
                // the grid's own Font, so the three values can come from different font objects.
                objVisualSettings.m_nFontSize = m_dgvGridViewCalculateUSD.DefaultCellStyle.Font.Size;
                objVisualSettings.m_nFontStyle = m_dgvGridViewCalculateUSD.Font.Style;
                objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridViewCalculateUSD.CellBorderStyle;
                objVisualSettings.m_stGridColor = m_dgvGridViewCalculateUSD.GridColor;
                objVisualSettings.m_objColumnForeColor = m_dgvGridViewCalculateUSD.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSettings.m_objColumnBackColor = m_dgvGridViewCalculateUSD.ColumnHeadersDefaultCellStyle.BackColor;

                // FEDAIFixing Rate Grid Exlusive Settings
                objVisualSettings.m_stColorEvenColor = m_dgvGridViewFEDAIFixingRate.RowsDefaultCellStyle.BackColor;
                // Overwritten by the indicative block below, like every field in this block.
                objVisualSettings.m_stColorOddColor = m_dgvGridViewFEDAIFixingRate.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSettings.m_stColorForeColor = m_dgvGridViewFEDAIFixingRate.RowsDefaultCellStyle.ForeColor;
                objVisualSettings.m_strFontName = m_dgvGridViewFEDAIFixingRate.Font.Name;
                objVisualSettings.m_nFontSize = m_dgvGridViewFEDAIFixingRate.DefaultCellStyle.Font.Size;
                objVisualSettings.m_nFontStyle = m_dgvGridViewFEDAIFixingRate.Font.Style;
                objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridViewFEDAIFixingRate.CellBorderStyle;
                objVisualSettings.m_stGridColor = m_dgvGridViewFEDAIFixingRate.GridColor;
                objVisualSettings.m_objColumnForeColor = m_dgvGridViewFEDAIFixingRate.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSettings.m_objColumnBackColor = m_dgvGridViewFEDAIFixingRate.ColumnHeadersDefaultCellStyle.BackColor;


                // Indicative Rate Grid Exlusive Settings
                objVisualSettings.m_stColorEvenColor = m_dgvGridViewIndicativeRate.RowsDefaultCellStyle.BackColor;
                // Overwritten in turn by the AvgATMVol block.
                objVisualSettings.m_stColorOddColor = m_dgvGridViewIndicativeRate.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSettings.m_stColorForeColor = m_dgvGridViewIndicativeRate.RowsDefaultCellStyle.ForeColor;
                objVisualSettings.m_strFontName = m_dgvGridViewIndicativeRate.Font.Name;
                objVisualSettings.m_nFontSize = m_dgvGridViewIndicativeRate.DefaultCellStyle.Font.Size;
                objVisualSettings.m_nFontStyle = m_dgvGridViewIndicativeRate.Font.Style;
                objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridViewIndicativeRate.CellBorderStyle;
                objVisualSettings.m_stGridColor = m_dgvGridViewIndicativeRate.GridColor;
                objVisualSettings.m_objColumnForeColor = m_dgvGridViewIndicativeRate.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSettings.m_objColumnBackColor = m_dgvGridViewIndicativeRate.ColumnHeadersDefaultCellStyle.BackColor;


                // AvgATM Vol Grid Exlusive Settings
                objVisualSettings.m_stColorEvenColor = m_dgvGridViewAvgATMVol.RowsDefaultCellStyle.BackColor;
                // Overwritten in turn by the MidATMVol block.
                objVisualSettings.m_stColorOddColor = m_dgvGridViewAvgATMVol.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSettings.m_stColorForeColor = m_dgvGridViewAvgATMVol.RowsDefaultCellStyle.ForeColor;
                objVisualSettings.m_strFontName = m_dgvGridViewAvgATMVol.Font.Name;
                objVisualSettings.m_nFontSize = m_dgvGridViewAvgATMVol.DefaultCellStyle.Font.Size;
                objVisualSettings.m_nFontStyle = m_dgvGridViewAvgATMVol.Font.Style;
                objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridViewAvgATMVol.CellBorderStyle;
                objVisualSettings.m_stGridColor = m_dgvGridViewAvgATMVol.GridColor;
                objVisualSettings.m_objColumnForeColor = m_dgvGridViewAvgATMVol.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSettings.m_objColumnBackColor = m_dgvGridViewAvgATMVol.ColumnHeadersDefaultCellStyle.BackColor;

                // MidATM Vol Grid Exlusive Settings
                objVisualSettings.m_stColorEvenColor = m_dgvGridViewMidATMVol.RowsDefaultCellStyle.BackColor;
                // Overwritten in turn by the VarRate block.
                objVisualSettings.m_stColorOddColor = m_dgvGridViewMidATMVol.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSettings.m_stColorForeColor = m_dgvGridViewMidATMVol.RowsDefaultCellStyle.ForeColor;
                objVisualSettings.m_strFontName = m_dgvGridViewMidATMVol.Font.Name;
                objVisualSettings.m_nFontSize = m_dgvGridViewMidATMVol.DefaultCellStyle.Font.Size;
                objVisualSettings.m_nFontStyle = m_dgvGridViewMidATMVol.Font.Style;
                objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridViewMidATMVol.CellBorderStyle;
                objVisualSettings.m_stGridColor = m_dgvGridViewMidATMVol.GridColor;
                objVisualSettings.m_objColumnForeColor = m_dgvGridViewMidATMVol.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSettings.m_objColumnBackColor = m_dgvGridViewMidATMVol.ColumnHeadersDefaultCellStyle.BackColor;

                // VarRate Grid Exlusive Settings
                objVisualSettings.m_stColorEvenColor = m_dgvGridViewVarRateRate.RowsDefaultCellStyle.BackColor;
                // Last grid block, so these are the grid values the dialog receives.
                objVisualSettings.m_stColorOddColor = m_dgvGridViewVarRateRate.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSettings.m_stColorForeColor = m_dgvGridViewVarRateRate.RowsDefaultCellStyle.ForeColor;
                objVisualSettings.m_strFontName = m_dgvGridViewVarRateRate.Font.Name;
                objVisualSettings.m_nFontSize = m_dgvGridViewVarRateRate.DefaultCellStyle.Font.Size;
                objVisualSettings.m_nFontStyle = m_dgvGridViewVarRateRate.Font.Style;
                objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridViewVarRateRate.CellBorderStyle;
                objVisualSettings.m_stGridColor = m_dgvGridViewVarRateRate.GridColor;
                objVisualSettings.m_objColumnForeColor = m_dgvGridViewVarRateRate.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSettings.m_objColumnBackColor = m_dgvGridViewVarRateRate.ColumnHeadersDefaultCellStyle.BackColor;

                //Label
                objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                // The label values go to their own Lbl fields, so they sit alongside the grid
                // values rather than overwriting them. SetVisualSetting reads the same fields
                // back.
                objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            }
            catch (Exception e)
            {
                // A failure here is logged, and the partly filled structure is still returned
                // below.
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", e.Message, 3);
            }
            // Returned in the order SetVisualSetting reads it back, so the same structure can
            // round-trip through the dialog.
            return objVisualSettings;
        }
        #endregion Helper Functions

    }
        #endregion FEDAI Report

}
