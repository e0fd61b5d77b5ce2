using System;

namespace TickerPlant_UI
{
    public partial class CFrmIntradayBlockDeals : frmUIBaseAsync
    {
        #region Windows Form Designer generated code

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

        #endregion
        /// <summary>
        /// Resource to store the name declarations for all controllable inbuilt interface items.
        /// </summary>
        public const string TERMINAL_COLUMN_LTP_NAME = "LTP";
        public const string TERMINAL_COLUMN_PERCENT_CHANGE_NAME = "PERCENT_CHANGE";
        public const string TERMINAL_COLUMN_EXPRESSION_CHANGE_NAME = "Expression";
        /// <summary>
        /// Resource to store the inbuilt query data referenced resources names
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_AND_SPACE = " AND ";
        public const string TERMINAL_QUERY_MODULE_STRING_ZERO = "0";
        public const string TERMINAL_QUERY_MODULE_COLON_SPACE = " : ";
        public const string TERMINAL_QUERY_MODULE_PRECISION_TWO = "0.00";
        public const string TERMINAL_QUERY_MODULE_PRECISION_FOUR = "0.0000";
        public const string TERMINAL_QUERY_MODULE_DEFAULT = "-1000.00";
        public const int TERMINAL_QUERY_MODULE_NUMBER_ZERO = 0;
        public const string VOLUME_BETWEEN_10000_AND_20000 = ">=10,000 And < 20,000";
        public const string VOLUME_BETWEEN_20000_AND_50000 = ">=20,000 And < 50,000";
        public const string VOLUME_BETWEEN_50000_AND_100000 = ">=50,000 And < 1,00,000";
        public const string VOLUME_GREATER_THAN_100000 = ">=1,00,000";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelHeader;
        private FennoRel.CTickerPlantTextBoxStrikePrice m_TPTextBoxValue;
        private FennoRel.CTickerPlantLabel m_LabelValue;
        private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxVolume;
        private FennoRel.CTickerPlantLabel m_LabelVolume;
        private FennoRel.CTickerPlantLabel m_LabelExchange;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.ToolStripMenuItem m_contextMenuAlwaysOnTop;
        private System.Windows.Forms.Button m_BtnApply;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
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
        private System.Windows.Forms.Button m_BtnClear;
        private FennoRel.CTickerPlantButton m_ButtonLinkUnlink;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLinkUnlink;
        private FennoRel.CTickerPlantLabel m_LabelLTP;
        private FennoRel.CTickerPlantLabel m_LabelAnd1;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxLTP;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPComboBoxExchange;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxAndOr;
        private FennoRel.CTickerPlantButton m_BtnStart;
        private FennoRel.CTickerPlantButton m_BtnStop;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private FennoRel.CTickerPlantButton m_BtnConfig;
        private System.Windows.Forms.CheckBox m_chkSetForeColor;
        /// <summary>
        /// Object stores the request structure for the feed request.
        /// </summary>

        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Event used to send the broadcast request.
        /// </summary>
        private SendEventBCastRequest m_delSendEventBCastRequest;

        /// <summary>
        /// Flag for enable/disable LTP based filteration 
        /// </summary>
        // CASE FOR ALL
        private bool m_bAll;
        private bool m_bOnlyLTPGreater;
        private bool m_bOnlyLTPLesser;
        // case only Volume Greater
        private bool m_bOnlyVolGreater;
        private bool m_bVolLTPGreater;
        private bool m_bVolLTPLesser;
        // both LTP and Volume are selected
        private bool m_bBothLTP;
        // none is selected
        private bool m_bNone;

        private SendEventDelBCastRequest m_delSendEventDelBCastRequest;

        #region AUCTION_VARIABLES
        /// <summary>
        /// Holds the ID of the selected Segment from NEATMessageTypes.ini
        /// </summary>
        private Int32 m_nSegmentID;
        /// <summary>
        /// Holds the ID of the selected instrument from NEATMessageTypes.ini
        /// </summary>
        private Int32 m_nInstrumentType;
        /// <summary>
        /// Holds the ID of the font size
        /// </summary>
        private Int32 m_nCurrentFont;
        /// <summary>
        /// Holds the ID of the column to notified
        /// </summary>
        private Int32 m_nColumnIndex;
        /// <summary>
        /// Variable for holding the Volume
        /// </summary>
        private int m_nVolume;
        /// <summary>
        /// Variable for holding the Value
        /// </summary>
        private int m_nValue;
        /// <summary>
        /// Variable for holding the Flag
        /// </summary>
        private int m_nFlag;
        /// <summary>
        /// Variable for holding the UpTick color
        /// </summary>
        private System.Drawing.Color m_UpTickColor;
        /// <summary>
        /// Variable for holding the DownTick color
        /// </summary>
        private System.Drawing.Color m_DownTickColor;
        /// <summary>
        /// Variable for holding the RowBackColor
        /// </summary>
        private System.Drawing.Color m_RowBackColor;
        /// <summary>
        /// Variable for holding the AlternatingBackColor
        /// </summary>
        private System.Drawing.Color m_AlternatingBackColor;
        /// <summary>
        /// Variable for holding the RowForeColor
        /// </summary>
        private System.Drawing.Color m_RowForeColor;
        /// <summary>
        /// Variable for holding the AlternatingForeColor
        /// </summary>
        private System.Drawing.Color m_AlternatingForeColor;
        /// <summary>
        /// Variable for holding the UpTickOldColor
        /// </summary>
        private System.Drawing.Color m_UpTickOldColor;
        /// <summary>
        /// Variable for holding the DownTickOldColor
        /// </summary>
        private System.Drawing.Color m_DownTickOldColor;
        #endregion AUCTION_VARIABLES
        #region DELEGATES

        /// <summary>
        /// EventTracker configuration window.
        /// </summary>
        private CFrmEventTrackerConfiguration m_objFrmEventTrackerConfiguration;
        #endregion DELEGATES
        /// <summary>
        /// Filter trade volume value.
        /// </summary>
        private int m_nFilterVolume;
        /// <summary>
        /// Filter LTP less than value.
        /// </summary>
        private double m_dFilterLTPLessThan;
        /// <summary>
        /// Filter LTP more than value.
        /// </summary>
        private double m_dFilterLTPMoreThan;
        /// <summary>
        /// Member variables for CFrmIntradayBlockDeals Select Fields management.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>
        /// Initialization flag status. 
        /// </summary>
        private bool m_bInitializeFlag;
        /// <summary>
        /// Link flag active status. 
        /// </summary>
        public bool m_bIsLinkIntradayBlockDeals;

        /// <summary>
        /// Holds the request info for blockdeals Data. 
        /// </summary>
        private int m_nRequest;
        /// <summary>
        /// Variable for holding the selected row index
        /// </summary>
        private int m_nSelectedRowIndex;
        private System.Drawing.Size l_ObjRestoreSize;
        private System.Drawing.Point l_objLocation;
        private bool m_bStartStopTracker;
    }
}
