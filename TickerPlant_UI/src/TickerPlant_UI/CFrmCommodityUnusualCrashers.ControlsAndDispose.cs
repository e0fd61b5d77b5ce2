/*
 * Holds the form's control, menu item and state fields, plus the Dispose override that frees the
 * component container before handing cleanup to the base form. The fields are only declared and
 * seeded here; the panels, combo boxes, grid and context menu items are assigned and wired outside
 * this part of the class. State such as the font value, first-time flag and refresh flag is seeded
 * here, so each new form instance starts from the same defaults.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TickerPlant_Global;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using System.Drawing.Printing;

namespace TickerPlant_UI
{
	public partial class CFrmCommodityUnusualCrashers : frmUIBaseAsync
	{
		#region Private Member

		/// <summary>
		/// Disposed by Dispose when it is non-null; it has no initializer here, so it stays null
		/// unless assigned elsewhere.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel m_PanelHeader;
		private System.Windows.Forms.Panel m_PanelGrodView;
		private System.Windows.Forms.DataGridView m_dgvGridView;
		private System.Windows.Forms.Label m_LabelExchange;
		private FennoRel.CTickerPlantComboBox m_TPExchangeComboBox;
		private FennoRel.CTickerPlantComboBox m_TPInstrumentNameComboBox;
		private FennoRel.CTickerPlantComboBox m_TPInstrumentTypeComboBox;
		private FennoRel.CTickerPlantComboBox m_TPTradingTypeLMEComboBox;
		private System.Windows.Forms.Label m_LabelInstrumentName;
		private System.Windows.Forms.Label m_LabelInstrumentType;
		private System.Windows.Forms.Label m_LabelTradingTypeLME;
		/// <summary>
		/// Each ToolStripMenuItem field below it, spelled names such as Pint included, is a
		/// separate field that is only declared here.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
		/// <summary>
		/// Created with the form rather than on demand, so the visual settings kept here outlive each
		/// menu use.
		/// </summary>
		private CUIVisualSettings m_objUIVisualSettings = new CUIVisualSettings();
		private CFrmUISelectFields m_objFrmUISelectFields; // made by the Select Fields menu handler (CFrmUISelectFields has no constructor without column profiles)
		private System.Windows.Forms.Panel m_PanelHeaderLME;
		private System.Windows.Forms.Panel m_PanelHeaderMCX;
		private System.Windows.Forms.Panel m_PanelHeaderComexNymex;
		private FennoRel.CTickerPlantComboBox m_TPTradingTypeComboBox;
		private System.Windows.Forms.Label m_LabelComexTradingType;
		private System.Windows.Forms.Button m_btnZoomOut;
		private System.Windows.Forms.Button m_btnZoomIn;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
		private System.Windows.Forms.Panel m_PanelLabel;
		private System.Windows.Forms.TextBox m_TxtBoxLabel;
		private System.Windows.Forms.Panel m_PanelBody;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
		private System.Windows.Forms.ComboBox m_TPComboBoxCOMEXNYMEXReportType;
		private System.Windows.Forms.Label m_LabelCOMEXNYMEXReportType;
		private System.Windows.Forms.ComboBox m_TPComboBoxCOMEXNYMEXInstrumentType;
		private System.Windows.Forms.Label m_LabelCOMEXNYMEXInstrument;
		private System.Windows.Forms.ComboBox m_TPComboBoxReportType;
		private System.Windows.Forms.Label m_LabelMCXReportType;
		private System.Windows.Forms.ComboBox m_TPComboBoxMCXInstrumentType;
		private System.Windows.Forms.Label m_LabelMCXInstrumentType;
		private System.Windows.Forms.Label m_LabelLMEReportType;
		private System.Windows.Forms.ComboBox m_TPComboBoxLMEReportType;
		/// <summary>
		/// Starts at 8 for each new form instance, before any zoom or visual settings change it.
		/// </summary>
		private int m_nCurrentFont = 8;
		private int m_nReportByOperationCode = 0;
		/// <summary>
		/// Starts true for each new instance, so any first-time check sees true until code
		/// elsewhere clears it.
		/// </summary>
		private bool m_bIsFirstTime = true;
		/// <summary>
		/// Size and Point are value types, so these two fields are never null; they start as an
		/// empty 0 by 0 size and the point (0, 0).
		/// </summary>
		private System.Drawing.Size l_ObjRestoreSize = new System.Drawing.Size();
		private System.Drawing.Point l_objLocation = new System.Drawing.Point();
		/// <summary>
		/// Starts true for each new instance; any code reading it sees true until something sets it
		/// false.
		/// </summary>
		private bool m_bRefreshTimer = true;
		private tagInfoFeedRequestStructure m_stRequestStructure;
		/// <summary>
		/// Delegate fields of the class's nested delegate types; each is null until assigned, and
		/// invoking one while null throws a NullReferenceException.
		/// </summary>
		private CFrmCommodityUnusualCrashers.m_objApplyToMarketWatch m_delApplyToMarketWatch;
		private CFrmCommodityUnusualCrashers.m_objApplyChart m_delApplyChart;


		#endregion

		/// <summary>
		/// Standard dispose pattern: disposing is true for an explicit Dispose call and false for a
		/// finalizer call, so the component container is freed only in the first case. base.Dispose
		/// runs last on both paths, so the base form cleans up after this class's components are
		/// released.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Guards against the container never having been created, which would otherwise
				// throw a NullReferenceException during disposal.
				if( components != null )
				{
					// Disposing the container also disposes every component that was added to it.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
