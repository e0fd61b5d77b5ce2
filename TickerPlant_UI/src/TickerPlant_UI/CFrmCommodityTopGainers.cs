/*
 * Declares the fields of one part of a partial Windows Forms window derived from frmUIBaseAsync,
 * and overrides its Dispose method. The fields are the window's controls: a header panel with
 * option panels of labels, numeric text boxes and combo boxes, a DataGridView inside body panels,
 * and a context menu with many items. After them come private values such as segment, instrument,
 * market type and user identifiers. Because the class is partial, its other declarations can reach
 * every private field declared here. On explicit disposal, Dispose releases the designer's
 * component container first and then hands off to the base form.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TickerPlant_Global;
using FennoRel;
using ZedGraph;
using Tickerplant_SpreadSymbol;
using ZALVORIX;
using Microsoft.Office.Interop.Excel;




namespace TickerPlant_UI
{
    public partial class CFrmCommodityTopGainers : frmUIBaseAsync
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Three option panels follow one pattern: each pairs a label with a numeric text box, and
        /// the trading-type and instrument-name panels add combo boxes, each with its own label.
        /// </summary>
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_panelUpdateTime;
        private System.Windows.Forms.Label m_LabelNoofRecordsUpdatePanel;
        private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxNoOfRecordsUpdatePanel;
        private System.Windows.Forms.Panel m_panelTradingType;
        private System.Windows.Forms.Label m_LabelNoOfRecordsPanelTrading;
        private FennoRel.CLorvaDexTextBoxNumeric m_TPtextBoxNoOfRecordsPanelTrading;
        private FennoRel.CTickerPlantComboBox m_TPcomboBoxTradingTypePanelTrading;
        private System.Windows.Forms.Label m_LabelTradingTypePanelTrading;
        private System.Windows.Forms.Panel m_panelINstrumentName;
        private System.Windows.Forms.Label m_LabelNoOfRecordsPanelInst;
        private FennoRel.CLorvaDexTextBoxNumeric m_TPtextBoxNoOfRecordsPanelInst;
        private FennoRel.CTickerPlantComboBox m_TPcomboBoxTradingTypePanelInst;
        private System.Windows.Forms.Label m_LabelTradingTypePanelInst;
        private FennoRel.CTickerPlantComboBox m_TPcomboBoxInstrumentpanel;
        private System.Windows.Forms.Label m_LabelInstrumentNamePanel;
        private System.Windows.Forms.Label m_LabelExchange;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExchange;
        private System.Windows.Forms.Label m_LabelInstrument;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxInstrument;
        private System.Windows.Forms.DataGridView m_dgvGridView;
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
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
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
        // Added for Spread Symbol
        private CTickerPlantComboBox m_ComboBoxCommodity;
        /// <summary>
        /// None of these fields has an initializer, so each starts at its type's default value
        /// (false, 0, null or '\0') until code assigns it.
        /// </summary>
        private bool m_bIsFirstTime;
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private CFrmUISelectFields m_objFrmUISelectFields;
        private int m_nCurrentFont;
        private bool m_bOnlineDataSetFlag;
        private int m_nSegmentId;
        private int m_nInstrumentType;
        private string m_strInstrument;
        private int m_nFTCode;
        private int l_strInstrumentIdentifier;
        private char m_strMarketType;
        private string m_strUserID;
        private int m_nWindowsCount;
        private short m_nMarketWatch;
        /// <summary>
        /// System.Drawing.Size and Point are structs, so this field and the Point below hold
        /// copies, and later changes to a form's Size or Location do not alter them.
        /// </summary>
        private System.Drawing.Size l_ObjRestoreSize;
        // Added to save Locations
        private System.Drawing.Point l_objLocation;
        //Added for chart
        private m_objApplyChart m_delApplyChart;

        /// <summary>
        /// In this standard designer pattern, disposing is true only when the call comes through
        /// Dispose() rather than from the finalizer. Managed objects are released only in that
        /// case, because during finalization they may already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container can stay null when the form holds no container-managed
            // components, so this check avoids a NullReferenceException.
            if (disposing && components != null)
            {
                // Disposing the container also disposes every component that was added to it.
                components.Dispose();
            }

            // This call runs last and on both paths, so the base form releases its window handle
            // and child controls whether disposal is explicit or comes from the finalizer.
            base.Dispose(disposing);
        }
    }
}
