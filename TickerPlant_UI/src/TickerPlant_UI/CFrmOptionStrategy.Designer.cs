using FennoRel;
namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategy : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Button m_BtnApply;
        private System.Windows.Forms.GroupBox m_GroupBoxFixed;
        private System.Windows.Forms.Panel m_PanelGridView;
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private System.Windows.Forms.Label m_labelTrend;
        private System.Windows.Forms.Label m_labelExch;
        private FennoRel.CTickerPlantComboBox m_TPComboStrategy;
        private System.Windows.Forms.Label m_labelStrategy;
        private System.Windows.Forms.Label m_labelSymbol;
        private System.Windows.Forms.Label m_labelOptType;
        private System.Windows.Forms.Button m_ButtonDisplaySymbolBox;
        private System.Windows.Forms.Label m_labelExpiry;
        private FennoRel.CTickerPlantComboBox m_TPComboOption;
        private FennoRel.CTickerPlantComboBox m_TPComboTrend;
        private FennoRel.CTickerPlantComboBox m_TPComboExchg;
        private FennoRel.CTickerPlantComboBox m_TPComboExpiry;
        private FennoRel.CTickerPlantComboBox m_TPComboSymbol;
        private System.Windows.Forms.Label label1;
        private FennoRel.CLorvaDexTextBoxNumeric m_TPComboPercentage;
        private System.Windows.Forms.GroupBox m_grpFilters;
        private FennoRel.CTickerPlantLabel m_lblMaxLoss;
        private FennoRel.CTickerPlantLabel m_lblTo1;
        private FennoRel.CLorvaDexTextBoxNumeric m_txtMaxLoss2;
        private FennoRel.CLorvaDexTextBoxNumeric m_txtMaxLoss1;
        private FennoRel.CTickerPlantLabel cTickerPlantLabel3;
        private FennoRel.CTickerPlantLabel cTickerPlantLabel4;
        private FennoRel.CTickerPlantLabel cTickerPlantLabel1;
        private FennoRel.CLorvaDexTextBoxNumeric m_txtMaxProfit2;
        private FennoRel.CLorvaDexTextBoxNumeric m_txtMaxProfit1;
        private FennoRel.CTickerPlantLabel cTickerPlantLabel2;
        private FennoRel.CTickerPlantLabel cTickerPlantLabel5;
        private FennoRel.CLorvaDexTextBoxNumeric m_txtBEP2;
        private FennoRel.CLorvaDexTextBoxNumeric m_txtBEP1;
        private FennoRel.CTickerPlantLabel m_BEP;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.NumericUpDown m_TPDelta2;
        private System.Windows.Forms.NumericUpDown m_TPDelta1;
        private System.Windows.Forms.Button m_btnReset;
        private System.Windows.Forms.Label m_lblSpot;

        private CFrmOptionStrategy.GetEventStrategyDetails qr;
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private CFrmUISelectFields m_objFrmUISelectFields;
        private int m_nCurrentFont;
        private System.Data.DataTable m_objDataTable;
        private System.Drawing.Color m_UpTickColor;
        private System.Drawing.Color m_DownTickColor;
        private System.Drawing.Color m_RowBackColor;
        private System.Drawing.Color m_AlternatingBackColor;
        private System.Drawing.Color m_RowForeColor;
        private System.Drawing.Color m_UpTickOldColor;
        private System.Drawing.Color m_DownTickOldColor;
        private bool m_bIsRunningWebServiceReq;
        private bool m_bIsProfilePanelVisible;
        private double m_nSpotPrice;
        private int m_nLotSize;
        private double m_nBreakEvenStrikePrice;
        public double m_nMaxProfitMin;
        public double m_nMaxProfitMax;
        public double m_nMaxLossMin;
        public double m_nMaxLossMax;
        public double m_nBEPMin;
        public double m_nBEPMax;
        public double m_nDeltaMin;
        public double m_nDeltaMax;
        public int m_nFilterFlag;
    }
}
