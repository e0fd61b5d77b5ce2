/*
 * Holds the child controls and the state of the FOREX FEDAI report form, and releases its
 * component container when the form is disposed. InitializeComponent creates and lays out the
 * controls. A header strip carries the zoom buttons, the exchange combo box, the date picker and
 * the Apply button. Below it, nested split containers hold six grids: two stacked grids at the
 * top, and two columns of two grids underneath. Each grid sits under an 18-pixel title bar.
 */
namespace TickerPlant_UI
{
    public partial class CFrmFEDAIReport : frmUIBaseAsync
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Docked at the top of the form, this panel holds the uppercase, centred title text box;
        /// the Label item under Show/Hide starts checked.
        /// </summary>
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        /// <summary>
        /// Fills the space below the title panel and holds the header strip and the grid area, so
        /// hiding either header leaves the grids to take the freed height.
        /// </summary>
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelDataGrid;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        /// <summary>
        /// The exchange combo is a DropDownList, so the user can only pick from its items, and each
        /// change raises SelectedIndexChanged.
        /// </summary>
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExchange;
        private System.Windows.Forms.Label m_LabelExchange;
        /// <summary>
        /// The menu is created with the components container, so disposing that container also
        /// disposes the menu. Print, Print Preview, Window Option and Manage Object start hidden.
        /// Select Fields and Save Column Profile start both hidden and disabled.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        /// <summary>
        /// This button and the read-only selected-date text box start hidden; the visible date
        /// input is the date picker shown as ddMMMyyyy.
        /// </summary>
        private FennoRel.CTickerPlantButton m_TPBtnSelectDate;
        private FennoRel.CLorvaDexTextBoxCaps m_TPTextBoxSelectedDate;
        private System.Windows.Forms.Label m_LabelSelectDate;
        private System.Windows.Forms.Panel m_PanelGridViews;
        /// <summary>
        /// The only vertical splitter in the layout: it divides the lower grid area into a left
        /// column (fixing and indicative grids) and a right column (VaR and USD calculation grids),
        /// starting 466 pixels from the left.
        /// </summary>
        private System.Windows.Forms.SplitContainer m_SplitContainerGrids;
        private System.Windows.Forms.SplitContainer m_SplitContainerLeftRates;
        private System.Windows.Forms.SplitContainer m_SplitContainerRightRates;
        /// <summary>
        /// Every one of the six grids auto-sizes rows to all cells, wraps header text and uses its
        /// own header style. Each raises CellPainting, ColumnDisplayIndexChanged and
        /// ColumnWidthChanged to this form's handlers.
        /// </summary>
        private System.Windows.Forms.DataGridView m_dgvGridViewFEDAIFixingRate;
        private System.Windows.Forms.Panel m_PanelTopContainerFEDAIFixing;
        private System.Windows.Forms.Panel m_PanelTopContainerVarRates;
        private System.Windows.Forms.Panel m_PanelTopContainerIndicativeRate;
        private System.Windows.Forms.Panel m_PanelTopContainerCalculateUSD;
        private System.Windows.Forms.Panel m_PanelVarRatesCalcUSD;
        private System.Windows.Forms.Panel m_PanelFEDAIFixingInicativeRates;
        private System.Windows.Forms.Panel m_PanelFEDAIFixingRate;
        private System.Windows.Forms.Panel m_PanelIndicativeRate;
        private System.Windows.Forms.DataGridView m_dgvGridViewIndicativeRate;
        private System.Windows.Forms.Panel m_PanelVarRatesForUSD;
        private System.Windows.Forms.DataGridView m_dgvGridViewVarRateRate;
        private System.Windows.Forms.Panel m_PanelCalculationOfNET;
        private System.Windows.Forms.DataGridView m_dgvGridViewCalculateUSD;
        private System.Windows.Forms.Panel m_PanelTopContainer;
        /// <summary>
        /// Splits the upper area into the average ATM grid, with its title bar, above the mid ATM
        /// grid; its initial splitter distance is 59.
        /// </summary>
        private System.Windows.Forms.SplitContainer m_SplitContainerTopGrids;
        private System.Windows.Forms.DataGridView m_dgvGridViewAvgATMVol;
        private System.Windows.Forms.Panel m_PanelAvgATMValue;
        private System.Windows.Forms.DataGridView m_dgvGridViewMidATMVol;
        /// <summary>
        /// The outermost horizontal splitter, which puts the two ATM grids above the four rate
        /// grids; its initial distance is 147 of 330 pixels.
        /// </summary>
        private System.Windows.Forms.SplitContainer m_SplitContainerMiddleGrids;
        private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanelAvgATMValue;
        private System.Windows.Forms.Label m_LabelAvgATMValue;
        private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanelFEDAIFixingRate;
        private System.Windows.Forms.Label m_LabelFEDAIFixingRateLUT;
        private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanelVaRRateLUT;
        private System.Windows.Forms.Label m_LabelVaRRateLUT;
        private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanelIndicativeRateLUT;
        private System.Windows.Forms.Label m_LabelIndicativeRateLUT;
        private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanelCalculationForUSDLUT;
        private System.Windows.Forms.Label m_LabelCalculationForUSDLUT;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private FennoRel.CTickerPlantDateTimePicker m_DTPSelectDate;
        private FennoRel.CTickerPlantButton m_BtnApply;

        private bool m_bIsAfterProcess;
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private CUIVisualSettings m_objUIVisualSettings;
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// One font value for each of the six grids, paired by name, so the zoom buttons can size
        /// the grids independently.
        /// </summary>
        private int m_nCurrentFontVarRateRate;
        private int m_nCurrentFontCalculateUSD;
        private int m_nCurrentFontIndicativeRate;
        private int m_nCurrentFontFEDAIFixingRate;
        private int m_nCurrentFontAvgATMVol;
        private int m_nCurrentFontMidATMVol;
        private CFrmCalender m_objFrmCalenderSelectedDate;
        /// <summary>
        /// These flags, whose names match the five split containers, sit alongside the splitter
        /// handlers that each container raises.
        /// </summary>
        private bool m_bIsGetLUT;
        private bool m_bSetMainSplitDistance;
        private bool m_bSetLeftSplitDistance;
        private bool m_bSetRightSplitDistance;
        private bool m_bSetTopSplitDistance;
        private bool m_bSetMiddleSplitDistance;
        private bool m_bIsSecondRequest;
        private bool m_bIsHistoricalData;
        private bool m_bIsComingFromWorkSpace;
        private bool m_bIsSpliiterFromWorkSpace;
        /// <summary>
        /// One column-info object for each of the six grids, paired by name.
        /// </summary>
        private CUIColumnInfo m_objColumnInfoAvgATMVol;
        private CUIColumnInfo m_objColumnInfoMidATMVol;
        private CUIColumnInfo m_objColumnInfoFEDAIFixingRate;
        private CUIColumnInfo m_objColumnInfoVarRate;
        private CUIColumnInfo m_objColumnInfoIndicativeRate;
        private CUIColumnInfo m_objColumnInfoCalculateUSD;
        private System.Drawing.Size l_ObjRestoreSize;
        private System.Drawing.Point l_objLocation;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from finalization and managed objects must
            // not be touched. The null check covers a form whose InitializeComponent never ran.
            if (disposing && (components != null))
            {
                // Disposing the container releases the components added to it, which includes the
                // context menu strip.
                components.Dispose();
            }
            // This must run even when there is no container, since the base class disposes the
            // child controls and the window handle.
            base.Dispose(disposing);
        }
    }
}
