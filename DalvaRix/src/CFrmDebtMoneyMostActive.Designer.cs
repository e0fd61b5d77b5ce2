namespace DalvaRix
{
    public partial class CFrmDebtMoneyMostActive : TickerPlant_UI.frmUIBaseAsync
    {
        private const string COLUMN_NAME_FACE_VALUE = "sFaceValue";
        private const string COLUMN_NAME_ISIN_NO = "sISINNO";
        private const string COLUMN_NAME_RATING = "sRating";

        private FennoRel.CTickerPlantLabel m_LabelMessage;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Label m_LabelExchange;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExchange;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxInstrumentType;
        private System.Windows.Forms.Label m_LabelInstrumentType;
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreView;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectFields;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelCCILPriceYield;
        private System.Windows.Forms.RadioButton m_RadioButtonByYield;
        private System.Windows.Forms.RadioButton m_RadioButtonByPrice;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatcht;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        private System.Windows.Forms.Panel m_PanelCCILInstName;
        private FennoRel.CTickerPlantComboBox m_TPComboBookIndicator;
        private System.Windows.Forms.Label m_LabelBookIndicator;
        private FennoRel.CTickerPlantComboBox m_TPComboInstrumentName;
        private System.Windows.Forms.Label m_LabelIntrumentName;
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
        private System.Windows.Forms.Panel m_PanelNSEWDM;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxIssuerName;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxIssuerType;
        private FennoRel.CTickerPlantButton m_ButtonApplyNSEWDM;
        private System.Windows.Forms.Label m_LabelIssuerName;
        private System.Windows.Forms.Label m_LabelIssueType;
        private System.Windows.Forms.Panel m_PanelCCILREPO;
        private FennoRel.CTickerPlantComboBox m_ComboCCILREPO;
        private System.Windows.Forms.Label m_lblCCILREPO;
        private System.Windows.Forms.Label m_LabelSector;
        private FennoRel.CTickerPlantComboBox m_TPSectorComboBox;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemBondSensitivity;
        private System.Windows.Forms.RadioButton m_RadioButtonByAll;

        private TickerPlant_UI.tagInfoFeedRequestStructure m_stRequestStructure;
        private TickerPlant_UI.CUIVisualSettings m_objUIVisualSettings;
        private TickerPlant_UI.CFrmUISelectFields m_objFrmUISelectFields;
        private System.Drawing.Size l_ObjRestoreSize;
        private System.Drawing.Point l_objLocation;
        private CFrmDebtMoneyMostActive.OpenCorporateBondDetail m_OpenCorporateBondDetail;
        private CFrmDebtMoneyMostActive.GetFIMMDAChartTitle m_GetFIMMDAChartTitle;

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

        #region Windows Form Designer generated code
        #endregion
    }
}
