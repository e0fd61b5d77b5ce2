/*
 * Holds the state of a Windows Forms window built on frmUIBaseAsync for debt and money market
 * statistics: filter controls, a paging grid, a context menu and layout panels. Filters cover
 * exchange, instrument type, issue type, issuer name, sector, symbol and a from/to date range, and
 * there is an apply button. The class is partial, so the code that creates and wires these
 * controls sits in its other parts. Nothing runs in this part; it only declares fields.
 */
#region NameSpaces
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
#endregion NameSpaces
namespace DalvaRix
{
    public partial class CFrmDebtMoneyMarketStastics : frmUIBaseAsync
    {
        /// <summary>
        /// Grid column names for face value, ISIN and rating. A lookup by column name only matches
        /// when the spelling agrees exactly with these strings.
        /// </summary>
        private const string COLUMN_NAME_FACE_VALUE = "sFaceValue";
        private const string COLUMN_NAME_ISIN_NO = "sISINNO";
        private const string COLUMN_NAME_RATING = "sRating";
        private CTickerPlantLabel m_LabelMessage;
        private Panel m_PanelHeader;
        private CTickerPlantComboBox m_TPComboBoxExchange;
        private CTickerPlantComboBox m_TPComboBoxInstrumentType;
        private Label m_LabelInstrumentType;
        /// <summary>
        /// The grid is the paging variant from the TickerPlant UI library, not a plain
        /// DataGridView.
        /// </summary>
        private TickerPlantPagingDataGridView m_dgvGridView;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreView;
        private ToolStripMenuItem m_ToolStripMenuItemPrint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectFields;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        /// <summary>
        /// Parent item for four choices that line up with the WinForms ScrollBars values None,
        /// Horizontal, Vertical and Both.
        /// </summary>
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private Panel m_PanelLabel;
        private TextBox m_TxtBoxLabel;
        private Panel m_PanelBody;
        private Panel m_PanelGridView;
        private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatcht;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        private ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        /// <summary>
        /// Parent item for toggling the header, title, float and label areas.
        /// </summary>
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        /// <summary>
        /// Parent item for close, minimize, maximize and restore.
        /// </summary>
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        /// <summary>
        /// Parent item for copy and cut.
        /// </summary>
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private CTickerPlantButton m_ButtonApplyNSEWDM;
        /// <summary>
        /// The from and to pickers, declared here and further down, give the date range used as a
        /// filter.
        /// </summary>
        private CTickerPlantDateTimePicker m_DateTimePickerFromDate;
        private Label m_LabelDate;
        private Panel m_PanelNSEWDM;
        private Label m_LabelIssueType;
        private Label m_LabelIssuerName;
        /// <summary>
        /// Issuer name, issuer type, sector and symbol all use the check combo type, while exchange
        /// and instrument type use a single-choice combo.
        /// </summary>
        private CTickerPlantCheckComboBoxMVT m_TPComboBoxIssuerName;
        private CTickerPlantCheckComboBoxMVT m_TPComboBoxIssuerType;
        private Label m_LabelExchange;
        private Label m_LabelSector;
        private CTickerPlantCheckComboBoxMVT m_TPSectorComboBox;
        private Label m_LabelToDate;
        private CTickerPlantDateTimePicker m_DateTimePickerToDate;
        private CTickerPlantCheckComboBoxMVT m_TPComboboxSymbol;
        private Label m_LabelSymbol;
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private CUIVisualSettings m_objUIVisualSettings;
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// A Size and a Point stored as fields, separate from the form's own Size and Location.
        /// </summary>
        private Size l_ObjRestoreSize;
        private Point l_objLocation;
        private CFrmDebtMoneyMarketStastics.OpenCorporateBondDetail j;
    }
}
