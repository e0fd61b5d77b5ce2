/*
 * Declares the time-and-sales form's designer controls, its per-instance state fields and the
 * event delegates it keeps, and overrides Dispose to release the designer container before the
 * base form cleans up. The header labels, the grid, the context menu items and the historical-date
 * pickers live here as fields. The counters, colours and flags hold the form's running state
 * between calls. Dispose is the one method, and it chains to frmUIBaseAsync.
 */
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;
using Utility;

namespace TickerPlant_UI
{
	public partial class CFrmTimeSales : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The header panel and the grid panel are separate containers, so the header area and the
        /// DataGridView inside m_panelForGrid can be sized independently.
        /// </summary>
        private System.Windows.Forms.Panel m_panelForHeader;
        private System.Windows.Forms.Panel m_panelForGrid;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.Label m_lableLTP;
        private System.Windows.Forms.Label m_labelOpenPriceValue;
        private System.Windows.Forms.Label m_labelHighPrice;
        private System.Windows.Forms.Label m_labelOpenPrice;
        private System.Windows.Forms.Label m_labelLowPrice;
        private System.Windows.Forms.Label m_labelHighPriceValue;
        private System.Windows.Forms.Label m_labelLowPriceValue;
        private System.Windows.Forms.Label m_labelLTPValue;
        private System.Windows.Forms.Label m_labelPercentChangeValue;
        private System.Windows.Forms.Label m_labelNetChangeValue;
        private System.Windows.Forms.Label m_labelPercentChange;
        private System.Windows.Forms.Label m_labelNetChange;
        private System.Windows.Forms.ToolStripMenuItem m_toolstrimMenuItemAlwaysOnTop;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.GroupBox m_groupBoxForHeader;
        private System.Windows.Forms.GroupBox m_groupBoxForHeader1;
        private System.Windows.Forms.Label m_labelTotalSellCountValue;
        private System.Windows.Forms.Label m_labelTotalBuyCountValue;
        private System.Windows.Forms.Label m_labelTotalSellCount;
        private System.Windows.Forms.Label m_labelTotalTradedVolume;
        private System.Windows.Forms.Label m_labelTotalBuyCount;
        private System.Windows.Forms.Label m_labelVolume;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        /// <summary>
        /// These controls use FennoRel types rather than plain WinForms ones. Code that assumes a
        /// stock CheckBox, Button, Label, TextBox or DateTimePicker must allow for that.
        /// </summary>
        private FennoRel.CTickerPlantCheckBox m_ChkBoxOnTickVolume;
        private FennoRel.CTickerPlantButton m_BtnApply;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private FennoRel.CTickerPlantButton m_ButtonLinkUnlink;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLinkUnlink;
        private System.Windows.Forms.Label m_labelTotalSellVolumeValue;
        private System.Windows.Forms.Label m_labelTotalBuyVolumeValue;
        private System.Windows.Forms.Label m_labelTotalSellVolume;
        private System.Windows.Forms.Label m_labelTotalBuyVolume;
        private FennoRel.CTickerPlantLabel m_LabelTickVolume;
        private FennoRel.CLorvaDexTextBoxNumeric m_TxtBoxTickVolumeValue;
        private System.Windows.Forms.Label m_labelPreviousClosePriceValue;
        private System.Windows.Forms.Label m_labelPrevClose;
        private System.Windows.Forms.GroupBox m_GroupBoxExcel;
        private FennoRel.CTickerPlantDateTimePicker m_TPDateTimePickerToDate;
        private System.Windows.Forms.Label m_LabelTo;
        private FennoRel.CTickerPlantDateTimePicker m_TPDateTimePickerFromDate;
        private System.Windows.Forms.Label m_labelStartDate;
        private System.Windows.Forms.CheckBox m_CheckBoxIsHistorical;
        private System.Windows.Forms.Button m_BtnMultipleSource;

        /// <summary>
        /// Built by its field initializer when the form object is created, before any constructor
        /// body runs, so it already holds a value on first use.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure = new tagInfoFeedRequestStructure();  
        
        int m_nCurrentFont = 0;	 
        bool m_bInitializeFlag = false;  
        /// <summary>
        /// Starts at -1, unlike the neighbouring counters, which start at 0.
        /// </summary>
        int m_nColumnIndex = -1;
        CFrmUISelectFields m_objFrmUISelectFields = null; 
       
        int m_nSegmentId = 0;
        int m_nInstrumentType = 0;
        int m_nBuyCount = 0;
        int m_nSellCount = 0;
        /// <summary>
        /// Both volume totals are double, while the buy and sell counts above are int, so they hold
        /// fractional values and do not overflow the way int would.
        /// </summary>
        double m_nBuyVolume = 0;
        double m_nSellVolume = 0;
      
        int m_nScrolColumnIndex = 0;
        /// <summary>
        /// Untyped ArrayList that starts null. Each item must be cast back to its real type when
        /// read.
        /// </summary>
        private ArrayList m_objArraylist = null;
        public bool m_bIsLinkTimeSales = false;

        /// <summary>
        /// Each field is typed by a delegate nested in CFrmTimeSales. It stays null until a handler
        /// is assigned to it.
        /// </summary>
        private CFrmTimeSales.m_objProcessMenuItemWindow m_evtProcessMenuItemWindow;
        private CFrmTimeSales.UIPictureChange m_evtUIPictureChange;
        private CFrmTimeSales.MDIChildrenZOrderChange m_evtMDIChildrenZOrderChange;
        private CFrmTimeSales.m_objDeleteTimeSellsHashTable m_evtDeleteTimeSellsHashTable;
        private CFrmTimeSales.m_objTimeSellsRaiseEventForWebService m_evtTimeSellsRaiseEventForWebService;
        private CFrmTimeSales.BcastDeleteRequest m_evtBcastDeleteRequest;
        private CFrmTimeSales.m_DelProcessTimeSalesOnDragDrop m_evtProcessTimeSalesOnDragDrop;
        private CFrmTimeSales.m_DelLinked m_evtLinked;
        private CFrmTimeSales.m_DelUnlinked m_evtUnlinked;
        private CFrmTimeSales.m_objGetCSVString m_evtGetCSVString;

        bool m_bIsFilterCollapsed = false;
        bool m_bFormMinimizeState = false;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string m_strSessionId = "";

        #region Members                
        /// <summary>
        /// Public fields, so code outside the form can read or change this value directly without
        /// any check.
        /// </summary>
        public int m_nContractInfo = 0;
        /// <summary>
        /// Stored as short, not bool, so it can hold values other than 0 and 1.
        /// </summary>
        private short m_nTickVolumeChecked = 0;
        private int m_nTickVolumeValue = 0;
        private int m_nOldVolume = 0;
        /// <summary>
        /// Declared long, unlike the int volume fields around it, so it can hold values past the
        /// int range.
        /// </summary>
        private long m_nLastBussinessTimeStamp = 0;
        private int m_nLastVolumeTick = 0;
        private double m_nOldLTP = 0;        

        /// <summary>
        /// None of these Color fields has an initializer, so each starts as Color.Empty until
        /// assigned. The Old pair stores a second copy of the up and down tick colours next to the
        /// current pair.
        /// </summary>
        Color m_UpTickColor;
        Color m_DownTickColor;
        Color m_RowBackColor;
        Color m_AlternatingBackColor;
        Color m_RowForeColor;
        Color m_AlternatingForeColor;
        Color m_UpTickOldColor;
        Color m_DownTickOldColor;
        #endregion



        #region Private Members

        /// <summary>
        /// Starts false for every new form instance.
        /// </summary>
        private bool m_bLoadWorkSpace = false;
        #endregion                    

        #region Protected Methods
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // The container is created only when the designer adds components, so it can be null.
            // The null check avoids a NullReferenceException in that case. Managed cleanup is
            // skipped when disposing is false, which is the finalizer path.
            if( disposing && ( components != null ) )
            {
                // Disposing the container also disposes every component registered in it.
                components.Dispose();
            }
            // Runs whatever the value of disposing and whether or not components was null. This
            // lets frmUIBaseAsync release its own resources, and it comes last so the base cleanup
            // follows this form's container.
            base.Dispose( disposing );
        }
        #endregion
    
    }
}
