namespace TickerPlant_UI {
    public partial class CFrmCommodityMarketStatistics : frmUIBaseAsync {
        private const string SOLVELIA_LUT = " - LUT : ";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Label m_LabelExchange;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExchange;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTimeSales;
        private System.Windows.Forms.Label m_LabelExpiry;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExpiry;
        private System.Windows.Forms.Label m_LabelSymbol;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxSymbol;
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
        private System.Windows.Forms.Label m_labelInstrumentName;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxInstrument;
        private FennoRel.TickerPlantPagingDataGridView m_dgvGridView;
        // m_bIsFirstTime: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.WebRequestAndGridKeys.cs (this piece repeated it)
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private int m_nCurrentFont;
        private CFrmUISelectFields m_objFrmUISelectFields;
        private System.Drawing.Size l_ObjRestoreSize;
        private System.Drawing.Point l_objLocation;
        public int m_nSegmentId;
        private bool m_bOnlineDataSetFlag;
        // m_bCheckFormLoad: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.WebRequestAndGridKeys.cs (this piece repeated it)

        protected override void Dispose(bool disposing ) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
