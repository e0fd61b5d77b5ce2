using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmIntradayHistory : frmUIBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        // components: declared once, in TickerPlant_UI/CFrmIntradayHistory.InitializeComponent.Designer.cs (this piece repeated it)

        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.Label m_LadelSelectProfile;
        private FennoRel.CTickerPlantCheckBox m_TPChkBoxAllScrips;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxSelectProfile;
        private System.Windows.Forms.Panel m_PanelScripsDaysDetails;
        private FennoRel.CTickerPlantCheckBox m_TPChkBoxSelectDays;
        private FennoRel.CTickerPlantCheckBox m_TPChkBoxSevenDaysData;
        private System.Windows.Forms.Label m_LabelFromDate;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxToDate;
        private System.Windows.Forms.Label m_LabelToDate;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxFromDate;
        private System.Windows.Forms.Button m_ButtonExport;
        private System.Windows.Forms.Label m_LabelFromTime;
        private System.Windows.Forms.Label m_LabelToTime;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxTimeFrom;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxToTimeFormat;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxToTime;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxFromTimeFormat;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_ColumnSelect;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_ColumnDelay;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_ColumnSort;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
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
        private CFrmIntradayHistory.m_objGetProfileData m_delegateGetProfileData;
        private CFrmIntradayHistory.m_objGetTimeStamp m_delegateGetTimeStamp;
        private CFrmIntradayHistory.m_objEnableIntraDayHistoryToolStrip m_delegateEnableIntraDayHistoryToolStrip;
        private System.Collections.ArrayList m_objArrayCommonTouchLineProfileData;
        private System.Collections.ArrayList m_objArrayPrevilagedList;
        private System.Collections.ArrayList m_objArrayGridViewDataList;
        private System.Drawing.Size l_ObjRestoreSize;
        private System.Drawing.Point l_objLocation;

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
    }
}
