/*
 * Declares the child controls and a few layout values of a form built on frmUIBaseAsync, and
 * releases them when the form is disposed. The fields hold search inputs, a tab control with
 * several tab pages, a data grid, labels and rich text boxes for profile values, and context menus
 * for printing, Excel export, scroll bars and window options. Only two of the fields get a value
 * in their declaration; the reference-type fields start as null and must be created before they
 * are used. Dispose frees the shared components container before handing off to the base form.
 */
namespace SelveLor
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using System.Xml.Xsl;
    using Excel;
    using TickerPlant_BSE;
    using TickerPlant_Common;
    using TickerPlant_Global;
    using TickerPlant_UI;
    using FennoRel;

    public partial class CFrmCorporateInfo : frmUIBaseAsync
    {
        private System.Windows.Forms.GroupBox m_GrpBoxSearchCtrl;
        private System.Windows.Forms.CheckBox m_ChkBoxFilteration;
        private CLorvaDexTextBoxCaps m_TextBoxSrchSymbol;
        private Button m_BtnGO;
         private CLorvaDexTextBoxNumeric m_TxtBoxHiddenFTCode;
        private Panel m_PanelSearch;
        private CTickerPlantLabel m_LabelCompanyName;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private CTickerPlantLabel m_LabelMessage;
        private Panel m_PanelGridView;
        private Panel m_PanelCorporateInfo;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private Label m_LabelShareHoldingFootNotes;

        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private Panel m_PanelTopContainer;
        private TabControl m_TabControlCorpInfo;

        /// <summary>
        /// Starts at (0, 0): the Point(int) constructor takes x from the low 16 bits and y from the
        /// high 16 bits of its argument, so an argument of 0 makes both coordinates zero.
        /// </summary>
        private Point m_pt = new Point(0);
        /// <summary>
        /// The parameterless constructor gives a rectangle at (0, 0) with width and height 0, the
        /// same value as Rectangle.Empty.
        /// </summary>
        private Rectangle m_rect = new Rectangle();
        private TabPage m_TabPageCompanyProfile;
        private TabPage m_TabPageBoardOfDirectors;
        private TabPage m_TabPageBalanceSheet;
        private TabPage m_TabPageProfitAndLossAccount;
        private TabPage m_TabPageWorkingResults;

        private TabPage m_TabPageShareHoldingPattern;
        private Panel m_PanelHeader;
        private Label m_LabelWorkingResultsQuterFull;
        private CTickerPlantComboBox m_TPcomboBoxShareHoldingViewHistory;
        private Label m_LabelShareHoldingViewHistory;
        private Button m_btnApply;

        private CTickerPlantCheckComboBoxMVT m_TPcomboBoxViewHistory;
        private Label m_LabelUnitsInValue;
        private Label m_LabelUnitsInText;
        private CTickerPlantComboBox m_TPcomboBoxUnitsIn;
        private Label m_LabelUnitsIn;
        private Label m_LabelDecimalUpto;
        private CTickerPlantComboBox m_TPcomboBoxDecimalUpto;
        private DataGridView m_dgvGridView;
        private TickerPlant_UI.tagInfoFeedRequestStructure m_stRequestStructure;
        private TableLayoutPanel tableLayoutPanel1;
        private Label m_LabelIncorporationYear;
        private Label m_LabelChairmain;
        private Label m_LabelCompanySecretory;
        private Label m_LabelAuditors;
        private Label m_LabelListing;
        private Label m_LabelBSECode;
        private Label m_LabelNSESymbol;
        private Label m_LabelBSEGroup;
        private Label m_LabelIndexConstituentOf;
        private Label m_LabelFaceValue;
        private Label m_LabelMarketLot;
        private Label m_LabelISIN;
        private Label m_LabelRegistrarDetails;
        private Label m_LabelChairmanValue;
        private Label m_LabelCompanySecretaryValue;
        private Label m_LabelBSECodeValue;
        private Label m_LabelNSESymbolValue;
        private Label m_LabelBSEGroupValue;
        private Label m_LabelFaceValueValue;
        private Label m_LabelMarketLotValue;
        private Label m_LabelISINValue;
        private Label m_LabelRegisteredOffice;
        private RichTextBox m_RichTextBoxRegisteredOffice;
        private RichTextBox m_RichTextBoxIndexConstituentOf;
        private RichTextBox m_RichTextBoxAuditors;
        private TableLayoutPanel m_TableLayoutPanelCompanyProfile;
        private Label m_LabelIncorporationYearValue;
        private Label m_LabelListingValue;


        private RichTextBox m_RichTextBoxRegistrarDetails;

        private Panel m_PanelLabel;
        private Panel m_PanelSHPFootNotes;
        private TextBox m_TxtBoxLabel;
        private CTickerPlantLabel m_LabelStartsWith;
        private Splitter m_SplitterFootNotes;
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
        private TabPage m_TabPageRatioAnalysis;
        private CFrmCorporateInfo.m_objDelegateCorpInfoSearch x;

        private CFrmCorporateInfo.m_objDelegateCorpProcessFinanceChildWindow y;


        private CFrmUISelectFields m_objFrmUISelectFields;
        private ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Container that components can be added to for shared disposal; it can still be null when
        /// nothing was ever added, so Dispose must check it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// With no access modifier, this field and the next are private; as value types they start
        /// as a zero Size and a (0, 0) Point rather than null until something assigns them.
        /// </summary>
        Size  l_ObjRestoreSize;
        Point l_objLocation;


        /// <summary>
        /// Standard dispose pattern: disposing is true on an explicit Dispose call and false when
        /// run from a finalizer, and managed objects such as the components container are touched
        /// only in the true case because they may already be finalized otherwise.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed: the flag keeps finalizer runs away from managed objects,
            // and the null check covers a form whose container was never created, which would
            // otherwise throw a NullReferenceException.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs for both values of the flag and after the container is freed, so the base form
            // always gets to release its own resources last, whatever path led here.
            base.Dispose(disposing);
        }

    }
}
