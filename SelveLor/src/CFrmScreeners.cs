/*
 * Declares the controls and private state of a screener window deriving from frmUIBaseAsync, as
 * one partial piece of a class whose other code lives elsewhere. The fields describe a label
 * strip, a header with zoom buttons, a grid with a right-click menu, a footer with record
 * navigation and a counter, and a query builder made of twelve category group boxes plus an
 * expression editor. Only Dispose has behavior here. It releases the components container when
 * disposing is true, then always hands disposal on to the base form.
 */
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;
using System.Data.SqlClient;
using System.Xml.XPath;

namespace SelveLor
{
    public partial class CFrmScreeners : frmUIBaseAsync
    {
        /// <summary>
        /// Private string constants, visible only inside this class across all its partial files.
        /// Being const, their values are baked in at compile time wherever the class uses them.
        /// </summary>
        private const string SELECT_STRING = "Select";
        private const string HIDE_STRING = "Hide";
        private const string DETAILS_STRING = "Details";

        /// <summary>
        /// The label panel and its text box, plus a header panel holding the zoom-out and zoom-in
        /// buttons.
        /// </summary>
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.Panel m_PanelGridView;
        /// <summary>
        /// The grid control comes from the FennoRel library rather than System.Windows.Forms, so
        /// its behavior beyond what a Control offers is defined there.
        /// </summary>
        private FennoRel.DataGridViewControl m_dgvGridView;
        /// <summary>
        /// The context menu and its items. Scroll-bar choices (None, Horizontal, Vertical, Both)
        /// sit under one parent item. Show/hide choices for header, title and label, and the window
        /// choices (maximize, restore, minimize, close), are likewise grouped under their own
        /// parents. Manage-object groups copy and cut. Print, print preview, field selection,
        /// column-profile saving, float and Excel export stand alongside.
        /// </summary>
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
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        /// <summary>
        /// Footer controls: first, previous, next and last buttons around a counter text box,
        /// inside an unnamed group box, plus a close button.
        /// </summary>
        private System.Windows.Forms.Panel m_panelFooter;
        private System.Windows.Forms.GroupBox groupBox2;
        private FennoRel.CTickerPlantButton m_BtnLastPosition;
        private System.Windows.Forms.TextBox m_TxtBoxCounter;
        private FennoRel.CTickerPlantButton m_BtnFirstPosition;
        private FennoRel.CTickerPlantButton m_BtnPrevious;
        private FennoRel.CTickerPlantButton m_BtnNext;
        private System.Windows.Forms.Button m_btnClose;
        /// <summary>
        /// Query management controls. A combo box of query names comes with its label, and there
        /// are apply, profile-remove, back, clear and save buttons.
        /// </summary>
        private System.Windows.Forms.GroupBox m_GroupBoxCreate;
        private FennoRel.CTickerPlantButton m_BtnApply;
        private FennoRel.CTickerPlantButton m_BtnProfileRemove;
        private FennoRel.CTickerPlantComboBox m_ComboQueryName;
        private System.Windows.Forms.Label m_LabelQuery;
        private System.Windows.Forms.Button m_btnBack;
        private System.Windows.Forms.Button m_BtnClearQuery;
        private System.Windows.Forms.Button m_btnSaveQuery;
        /// <summary>
        /// Expression editor: a rich text box that holds the combined condition, with buttons for
        /// AND, OR, and opening and closing braces.
        /// </summary>
        private System.Windows.Forms.GroupBox m_GroupBoxExpession;
        private System.Windows.Forms.Button m_btnClosingBraces;
        private System.Windows.Forms.Button m_btnOpeningbraces;
        private System.Windows.Forms.Button m_btnOR;
        private System.Windows.Forms.Button m_btnAND;
        private System.Windows.Forms.RichTextBox m_RichTextBoxExpression;
        /// <summary>
        /// Outer group box for the condition pickers that follow.
        /// </summary>
        private System.Windows.Forms.GroupBox m_GroupBoxQueryBuilder;
        /// <summary>
        /// Twelve category groups follow, each declared with the same seven members in the same
        /// order. These are a group box, a Go button, To and From text boxes, an operator combo, a
        /// field combo and a plain text box. Adding a category means declaring the same seven
        /// controls to keep the pattern uniform.
        /// </summary>
        private System.Windows.Forms.GroupBox m_GroupBoxOther;
        private System.Windows.Forms.Button m_btnGoOther;
        private System.Windows.Forms.TextBox m_TextBoxOtherTo;
        private System.Windows.Forms.TextBox m_TextBoxOtherFrom;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxOtheroperator;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxOther;
        private System.Windows.Forms.TextBox m_TextBoxOther;
        private System.Windows.Forms.GroupBox m_GroupBoxValuationRatios;
        private System.Windows.Forms.Button m_btnGoValuationRatios;
        private System.Windows.Forms.TextBox m_TextBoxValuationRatiosTo;
        private System.Windows.Forms.TextBox m_TextBoxValuationRatiosFrom;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxValuationRatiosoperator;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxValuationRatios;
        private System.Windows.Forms.TextBox m_TextBoxValuationRatios;
        private System.Windows.Forms.GroupBox m_GroupBoxStatisticalRatios;
        private System.Windows.Forms.Button m_btnGoStatistivalRatios;
        private System.Windows.Forms.TextBox m_TextBoxStatisticalRatiosTo;
        private System.Windows.Forms.TextBox m_TextBoxStatisticalRatiosFrom;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxStatisticalRatiosoperator;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxStatisticalRatios;
        private System.Windows.Forms.TextBox m_TextBoxStatisticalRatios;
        private System.Windows.Forms.GroupBox m_GroupBoxSolvencyRatios;
        private System.Windows.Forms.Button m_btnGoSolvencyRatios;
        private System.Windows.Forms.TextBox m_TextBoxSolvencyRatiosTo;
        private System.Windows.Forms.TextBox m_TextBoxSolvencyRatiosFrom;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxSolvencyRatiosoperator;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxSolvencyRatios;
        private System.Windows.Forms.TextBox m_TextBoxSolvencyRatios;
        private System.Windows.Forms.GroupBox m_GroupBoxProfitabilityRatios;
        private System.Windows.Forms.Button m_btnGoProfitabilityRatios;
        private System.Windows.Forms.TextBox m_TextBoxProfitabilityRatiosTo;
        private System.Windows.Forms.TextBox m_TextBoxProfitabilityRatiosFrom;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxProfitabilityRatiosoperator;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxProfitabilityRatios;
        private System.Windows.Forms.TextBox m_TextBoxProfitabilityRatios;
        private System.Windows.Forms.GroupBox m_GroupBoxPerformanceRatios;
        private System.Windows.Forms.Button m_btnGoPerformanceRatios;
        private System.Windows.Forms.TextBox m_TextBoxPerformanceRatiosTo;
        private System.Windows.Forms.TextBox m_TextBoxPerformanceRatiosFrom;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxPerformanceRatiosoperator;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxPerformanceRatios;
        private System.Windows.Forms.TextBox m_TextBoxPerformanceRatios;
        private System.Windows.Forms.GroupBox m_GroupBoxLiquidityRatios;
        private System.Windows.Forms.Button m_btnGoLiquidityRatios;
        private System.Windows.Forms.TextBox m_TextBoxLiquidityRatiosTo;
        private System.Windows.Forms.TextBox m_TextBoxLiquidityRatiosFrom;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxLiquidityRatiosoperator;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxLiquidityRatios;
        private System.Windows.Forms.TextBox m_TextBoxLiquidityRatios;
        private System.Windows.Forms.GroupBox m_GroupBoxCoverageRatios;
        private System.Windows.Forms.Button m_btnGoCoverageRatios;
        private System.Windows.Forms.TextBox m_TextBoxCoverageRatiosTo;
        private System.Windows.Forms.TextBox m_TextBoxCoverageRatiosFrom;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxCoverageRatiosoperator;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxCoverageRatios;
        private System.Windows.Forms.TextBox m_TextBoxCoverageRatios;
        private System.Windows.Forms.GroupBox m_GroupBoxActivityRatios;
        private System.Windows.Forms.Button m_btnGoActivityRatios;
        private System.Windows.Forms.TextBox m_TextBoxActivityRatiosTo;
        private System.Windows.Forms.TextBox m_TextBoxActivityRatiosFrom;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxActivityRatiosoperator;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxActivityRatios;
        private System.Windows.Forms.TextBox m_TextBoxActivityRatios;
        private System.Windows.Forms.GroupBox m_GroupBoxCashFlow;
        private System.Windows.Forms.Button m_btnGoCashFlow;
        private System.Windows.Forms.TextBox m_TextBoxCashFlowTo;
        private System.Windows.Forms.TextBox m_TextBoxCashFlowFrom;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxCashFlowoperator;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxCashFlow;
        private System.Windows.Forms.TextBox m_TextBoxCashFlow;
        private System.Windows.Forms.GroupBox m_GroupBoxBalanceSheet;
        private System.Windows.Forms.Button m_btnGoBalanceSheet;
        private System.Windows.Forms.TextBox m_TextBoxBalanceSheetTo;
        private System.Windows.Forms.TextBox m_TextBoxBalanceSheetFrom;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxBalanceSheetoperator;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxBalanceSheet;
        private System.Windows.Forms.TextBox m_TextBoxBalanceSheet;
        private System.Windows.Forms.GroupBox m_GroupBoxIncomeStatement;
        private System.Windows.Forms.Button m_btnGoIncomeStatement;
        private System.Windows.Forms.TextBox m_TextBoxIncomeStatementTo;
        private System.Windows.Forms.TextBox m_TextBoxIncomeStatementFrom;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxIncomeStatementoperator;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxIncomeStatement;
        private System.Windows.Forms.TextBox m_TextBoxIncomeStatement;
        /// <summary>
        /// A single button whose name pairs hide and detail actions.
        /// </summary>
        private System.Windows.Forms.Button m_btnHideandDetail;
        /// <summary>
        /// Request state held for the life of the form. Its type, tagInfoFeedRequestStructure, is
        /// defined outside this file.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Reference to a CFrmUISelectFields form kept as a field, so one instance can be reused
        /// rather than tied to a single call.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Profile name string. It is null until something in the class assigns it.
        /// </summary>
        private string m_strProfileName;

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
            // disposing is true only on an explicit Dispose call, not during finalization. Only
            // then is it correct to touch other managed objects. The null check covers the case
            // where the container was never created, since the field starts as null.
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component that was added to it. This is
                // why components held there need no separate cleanup here.
                components.Dispose();
            }
            // Runs on both branches, after the container is released, so the base class's own
            // Dispose logic is never skipped. That chain ends in the Windows Forms Form and
            // Control classes, which release the window handle.
            base.Dispose(disposing);
        }
    }
}
