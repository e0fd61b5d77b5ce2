/*
 * Declares the state of a Windows Forms report window built on frmUIBaseAsync, and releases its
 * designer container when the form is disposed. The fields fall into groups. There are panels for
 * the header, label, body and grid areas, and a context menu with print, export, scroll-bar,
 * show/hide, window and copy/cut entries. A filter bar pairs six labelled combo boxes with apply,
 * refresh, clear, delete and zoom buttons above a FennoRel grid. The rest is working state: a
 * threading timer, the feed request structure, a DataSet, the selected row, font and window-size
 * values, and several flags.
 */
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_GeneralFeed;

namespace TickerPlant_UI
{
    public partial class CFrmMandiSpotMarketReport : frmUIBaseAsync
    {
        /// <summary>
        /// Container that owns components added through it. It stays null when none were created,
        /// which is why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel     m_PanelHeader;

        private System.Windows.Forms.ContextMenuStrip    m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemScrollBarBoth;

        private System.Windows.Forms.Panel               m_PanelLabel;
        private System.Windows.Forms.Panel               m_PanelBody;
        private System.Windows.Forms.Panel               m_PanelGridView;

        private System.Windows.Forms.TextBox             m_TxtBoxLabel;

        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemExportToMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemGetQuote;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemTimeSales;

        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemLabel;

        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemRestore;

        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem   m_ToolStripMenuItemCutObject;

        private FennoRel.CTickerPlantButton m_ButtonLinkUnlink;
        private System.Windows.Forms.Button m_BtnApply;
        private System.Windows.Forms.Label m_LabelCommodity;
        private System.Windows.Forms.Label m_LabelCategory;
        private System.Windows.Forms.Label m_LabelVariety;
        private System.Windows.Forms.Label m_LabelState;
        private System.Windows.Forms.Label m_LabelMandi;
        private System.Windows.Forms.Label m_LabelMandiSource;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ComboBox m_ComboBoxCommodity;
        private System.Windows.Forms.ComboBox m_ComboBoxCategory;
        private System.Windows.Forms.ComboBox m_ComboBoxVariety;
        private System.Windows.Forms.ComboBox m_ComboBoxState;
        private System.Windows.Forms.ComboBox m_ComboBoxMandi;
        private System.Windows.Forms.ComboBox m_ComboBoxMandiSource;
        private System.Windows.Forms.Button m_btnDelete;
        private System.Windows.Forms.Button m_btnClear;
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.Button m_btnRefresh;

        /// <summary>
        /// System.Threading.Timer raises its callback on a thread-pool thread, not the UI thread.
        /// Anything that callback does to these controls must be marshalled through Invoke or
        /// BeginInvoke.
        /// </summary>
        private System.Threading.Timer     m_TimerGrid;
        /// <summary>
        /// Delegate passed to the grid timer. Keeping it in a field ties its lifetime to the form
        /// instead of leaving it only inside the timer.
        /// </summary>
        private System.Threading.TimerCallback m_TimerCallBackGrid;

        private bool m_bIsFirstTime;

        private tagInfoFeedRequestStructure m_stRequestStructure;
        public int m_nRowIndexFromMouseDown;

        private System.Windows.Forms.DataGridViewRow m_objDataGridViewRow;
        
        private System.Data.DataSet m_objDataSet;

        /// <summary>
        /// Created together with the form, so it is non-null from construction until something
        /// assigns another value.
        /// </summary>
        private CGeneralFeedDataInfo m_objGeneralFeedDataInfo = new CGeneralFeedDataInfo();

        private int m_nCounter;
        private string[] m_strInputs;

        private int m_nCurrentFont;
        CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>
        /// Size and Point are value structs, so both read as zero until assigned.
        /// </summary>
        private Size   l_ObjRestoreSize;
        private Point  l_objLocation;

        private bool m_bOnlineDataSetFlag;
        private string m_strUserID;
        /// <summary>
        /// The explicit false matches the default a bool field would get anyway.
        /// </summary>
        private bool m_bIsEqMarketStatistics=false;
        private bool m_bCheckFormLoad;

        /// <summary>
        /// Standard dispose pattern: disposing is true for an explicit Dispose call and false when
        /// run from a finalizer. In the finalizer case other managed objects may already be
        /// finalized, so they are left alone.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Both conditions are needed. On the finalizer path the container must not be touched,
            // and when no container was created there is nothing to release.
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            // Runs on both paths so the base form and its window handle are always released, even
            // when the container was skipped.
            base.Dispose( disposing );
        }
    }
}
