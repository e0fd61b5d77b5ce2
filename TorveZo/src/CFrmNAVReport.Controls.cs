/*
 * Declares the fields that hold the NAV report window's controls. These are a context menu of
 * preview, export, column, scroll-bar, show/hide, window and object items; header and body panels
 * with filter labels and selector boxes; the data grid; zoom buttons; a label text box with an
 * apply button; and a footer with record navigation buttons and a counter.
 * FillMainSchemeCategoryComboBox reads and writes several of these fields directly.
 */
namespace TorveZo
{
    /// <summary>
    /// The controls of the NAV report window. CFrmNAVReport.Designer.cs declared them beside another version of the
    /// designer (its InitializeComponent wires nine handlers that no piece has, and its Dispose repeats CFrmNAVReport.MenuItemEventsAndDispose.cs's),
    /// so that file stays out of the build and its declarations stand here for CFrmNAVReport.InitializeComponent.Designer.cs, the designer
    /// the pieces fit.
    /// </summary>
    partial class CFrmNAVReport
    {
        /// <summary>
        /// Starts as null, so anything that disposes it has to allow for it never having been
        /// assigned.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Label m_LabelMutualFundName;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.Label m_LabelSubSchemeCategory;
        private System.Windows.Forms.Label m_LabelSchemeType;
        private System.Windows.Forms.Label m_LabelSchemeName;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        /// <summary>
        /// FillMainSchemeCategoryComboBox calls this button's click handler directly, with null
        /// sender and arguments, at the end of a workspace restore, so the handler runs without the
        /// button being pressed.
        /// </summary>
        private FennoRel.CTickerPlantButton m_BtnApply;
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
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        /// <summary>
        /// Declared with the same check-list type as the scheme category, type and plan selectors,
        /// unlike the main scheme category box further down, which uses CTickerPlantComboBox
        /// instead.
        /// </summary>
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPComboBoxMutualFundName;
        private System.Windows.Forms.Panel m_panelFooter;
        private System.Windows.Forms.GroupBox groupBox2;
        private FennoRel.CTickerPlantButton m_BtnLastPosition;
        private System.Windows.Forms.TextBox m_TxtBoxCounter;
        private FennoRel.CTickerPlantButton m_BtnFirstPosition;
        private FennoRel.CTickerPlantButton m_BtnPrevious;
        private FennoRel.CTickerPlantButton m_BtnNext;
        /// <summary>
        /// FillMainSchemeCategoryComboBox appends CTPCheckComboBoxItemMVT entries here, gives each
        /// one the item count at the moment it is added as its index, and ticks entries by that
        /// position. It never clears this list.
        /// </summary>
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPCheckComboBoxSchemeCategory;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPCheckComboBoxSchemeType;
        private System.Windows.Forms.TextBox m_TextBoxSchemeName;
        private System.Windows.Forms.Label m_LabelPlan;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPCheckComboBoxPlan;
        /// <summary>
        /// Cleared and refilled on every fill call. During a workspace restore its Text is written
        /// twice, once before and once after the sub-category list is rebuilt, and the apply
        /// handler runs after the second write.
        /// </summary>
        private FennoRel.CTickerPlantComboBox m_TPComboBoxMainSchemeCategory;
        private System.Windows.Forms.Label m_LabelMainSchemeCategory;
    }
}
