/*
 * Defines a Windows form that shows its data in several grids and keeps the state of its feed
 * requests, date pickers, period, currency and type selectors, and view options in the many fields
 * below. The constructor sets the window size from inherited width and height values, applies grid
 * settings to four grids, and records the main grid's vertical start and the window size before
 * setting chart and market-watch options. FillExchangeComboBox rebuilds the exchange list from the
 * user's privileges and then picks the entry to show: the form's ExchangeName first, then the
 * preferred exchange, then the first item. Exceptions raised inside the try blocks are written to
 * the error log at level 3 rather than rethrown.
 */
#region USING DIRECTIVES

using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Data;

using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using TickerPlant_Global;
using TickerPlant_UI;
using FennoRel;
// Common and the UI both hold a CGlobalVariables; the exchange list's segments are the UI's.
using CGlobalVariables = TickerPlant_UI.CGlobalVariables;

#endregion

namespace DalvaRix
{
	#region CFrmDebtMoneyBenchMarkRates

	public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
	{
		#region EVENTS

		public event GetChartTitle m_EventGetChartTitle;
		public event GetFIMMDASpreadChartTitle m_EventGetFIMMDASpreadChartTitle;

		#endregion

		#region 'GLOBAL DECLARATIONS'

		/// <summary>
		/// Request structure used when the form asks the feed for data; it is only declared here,
		/// so it holds its default value until assigned.
		/// </summary>
		private tagInfoFeedRequestStructure m_stRequestStructure;
		/// <summary>
		/// The normal-request and FIMMDA-request flags tell later response handling which kind of
		/// request is pending; both start false.
		/// </summary>
		private bool m_bIsNormalReq = false;
		private bool m_bisFIMMDAReq = false;
		private bool m_bIsShowBenchmark = false;
		/// <summary>
		/// Created empty at construction so that code using the view before any data arrives has a
		/// non-null object.
		/// </summary>
		private DataView m_objDataView = new DataView();
		private bool m_bIsNewRequest = false;
		private CFrmCalender m_objFrmCalenderFrom;
		private CFrmCalender m_objFrmCalenderTo;
		private CFrmCalender m_objFrmCalenderDateDealt;
		private string m_strCurrentYear = "";
		private CFrmUISelectFields m_objFrmUISelectFields;
		private bool m_bSetMainSplitDistance = false;
		private bool m_bIsSpliiterFromWorkSpace = false;
		public string m_strFormName = "CFrmDebtMoneyBenchMarkRates";
		private Point m_objPoint;
		private Size l_ObjRestoreSize;
		private Point l_objLocation;
		private DataSet m_objDataSet = new DataSet();
		private int m_nCurrentFont = 0;
		private string m_strLastUpdateTime = "";
		private string m_strCurrentPeriod = "";
		private bool m_bIsComingFromWorkSpace = false;
		/// <summary>
		/// Today's date as two-digit day, abbreviated month and four-digit year, upper-cased, for
		/// example "05MAR2024". It is fixed when the form is created, so it does not change if the
		/// form stays open past midnight. The month abbreviation comes from the current culture's
		/// date format.
		/// </summary>
		private string m_strCurrentDate = DateTime.Now.ToString("ddMMMyyyy").ToUpper();
		private bool m_bIsSecondRequest = false;
		private string m_strDate = "";
		private bool m_bIsDateChecked = false;
		private bool m_bIsGetLastUpdateRequest = false;
		/// <summary>
		/// Last-update-time text; the separate history, daily and monthly fields below keep one
		/// such value for each data mode so that one mode's value does not overwrite another's.
		/// </summary>
		private string m_strLUT = "";
		private DataSet m_objDataSetFillPeriodCombo = new DataSet();
		private bool m_bIsFirstCopy = false;
		/// <summary>
		/// Public so that the code opening the form can set the view type before use.
		/// </summary>
		public short m_nViewType;
		private bool m_bIsDateFirstCheck = false;
		private bool m_bIsDailyHistoricalData = false;
		private bool m_bCheckValidateDate = false;
		private string m_strSelectedFromDate = "";
		private string m_strSelectedToDate = "";
		private string m_strSelectedDateDealt = "";
		private bool m_bIsTxtBoxUpdated = false;
		private bool m_bIsBinded = false;
		private bool m_bIsHistoricalData = false;
		private string m_strLUTHistory = "";
		private string m_strLUTDaily = "";
		/// <summary>
		/// Default view mode name; it starts as the compact chart view.
		/// </summary>
		private string m_strViewType = "CompactChart";
		private bool m_bGridViewBringToFront = true;
		private int m_nMsgType = 1;
		private string m_strFontNamePainting = "Tahoma";
		/// <summary>
		/// Font settings used for painting, matching the form's Tahoma 8.25 default.
		/// </summary>
		private float m_nFontSizePainting = 8.25f;		
		private string m_strMaxDataDate = "";
		private string m_strFooterText = "";
		/// <summary>
		/// Base window title; the ampersand is part of the text, so any code that builds the title
		/// on top of it keeps it.
		/// </summary>
		private string m_strTitle = "FI&MM - BenchMark Rates ";
		private bool m_bRefreshTimer = false;
		private bool m_bIsReqByRefreshTimer = false;
		/// <summary>
		/// Bid and offer are passed to the chart as the codes "1" and "2", and the next two fields
		/// hold the matching labels shown to the user; each code must stay paired with its label.
		/// </summary>
		private string TERMINAL_BID_STRING_FOR_CHART = "1";
		private string TERMINAL_OFFER_STRING_FOR_CHART = "2";
		private string TERMINAL_BID_DISPLAY_STRING_FOR_CHART = "BID";
		private string TERMINAL_OFFER_DISPLAY_STRING_FOR_CHART = "OFFER";
		private string m_strMonth = "";
		private string m_strYear = "";
		private string m_strSelectedIndicatordate = "";
		private string m_strSelectedIndicatordateDaily = "";
		/// <summary>
		/// List of row or request keys, created empty at construction so it can be added to without
		/// a null check.
		/// </summary>
		private ArrayList m_objKeyArrayList = new ArrayList();
		private string m_strMonthlyLUD = "";
		/// <summary>
		/// Filter values taken from the date, to-date and company filter controls; empty means no
		/// value has been entered.
		/// </summary>
		private string m_strFilterDate = "";
		private string m_strToFilterDate = "";
		private string m_strFilterCompany = "";
		private int m_nFlag = 0;
		/// <summary>
		/// These two date flags start true, unlike most flags here, so their first check behaves as
		/// already enabled.
		/// </summary>
		private bool m_bFBILDateFlag = true;
		private bool m_bLIBORDateFlag = true;
		private System.ComponentModel.IContainer components = null;

		#endregion
				
		#region Controls
		private System.Windows.Forms.Panel m_PanelBody;
		private System.Windows.Forms.Panel m_PanelHeader;
		private System.Windows.Forms.Label m_LabelUpdateTimeValue;
		private System.Windows.Forms.Label m_LabelExchange;
		private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
		private FennoRel.CTickerPlantComboBox m_ComboBoxCurrency;
		private System.Windows.Forms.Label m_LabelCurrency;
		private System.Windows.Forms.Button m_btnZoomOut;
		private System.Windows.Forms.Button m_btnZoomIn;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
		private FennoRel.CTickerPlantComboBox m_TPComboBoxPeriod;
		private System.Windows.Forms.Label m_LabelPeriod;
		private FennoRel.DataGridViewControl m_dgvGridView;
		private FennoRel.DataGridViewControl m_dgvGridViewLiborMatrix;
		private System.Windows.Forms.Panel m_PanelGridView;
		private System.Windows.Forms.Panel m_PanelFIMMDAControls;
		private System.Windows.Forms.Label m_LabelTo;
		private System.Windows.Forms.Label m_LabelFrom;
		private System.Windows.Forms.Panel m_PanelFootNotes;
		private System.Windows.Forms.Panel m_PanelContainer;
		private System.Windows.Forms.RichTextBox m_RichTextBoxFootNotes;
		private FennoRel.CTickerPlantButton m_TPBtnFromDate;
		private FennoRel.CLorvaDexTextBoxCaps m_TPTextBoxFromDate;
		private FennoRel.CTickerPlantButton m_TPBtnToDate;
		private FennoRel.CLorvaDexTextBoxCaps m_TPTextBoxToDate;
		private System.Windows.Forms.Panel m_PanelLabel;
		private System.Windows.Forms.TextBox m_TxtBoxLabel;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
		private System.Windows.Forms.Splitter m_SplitterFootNotes;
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
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemView;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemViewNormal;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemViewMatrix;
		private System.Windows.Forms.Panel m_PanelFIMMDADateDealt;
		private FennoRel.CTickerPlantButton m_BtnDateDealt;
		private FennoRel.CLorvaDexTextBoxCaps m_TxtBoxDateDealt;
		private System.Windows.Forms.Label m_LabelDateDealt;
		private FennoRel.CTickerPlantButton m_BtnApply;
		private FennoRel.CTickerPlantComboBox m_TPComboBoxExchange;
		private System.Windows.Forms.Panel m_PanelFIMMDACorpBondBenchMarks;
		private System.Windows.Forms.Label m_LabelCorpBondBenchMarksMonth;
		private FennoRel.CTickerPlantButton m_BtnFIMMDACorpBenchmarkApply;
		private System.Windows.Forms.Label m_LabelCorpBondBenchMarksYear;
		private FennoRel.CTickerPlantComboBox m_ComboBoxYear;
		private FennoRel.CTickerPlantComboBox m_ComboBoxMonth;
		private System.Windows.Forms.GroupBox m_GroupBoxFIMMDAReport;
		private CTickerPlantLabel m_LabelUpdatedOnValue;
		private CTickerPlantLabel m_LabelUpdatedOn;
		private CTickerPlantLabel m_LabelFIMMDATopNote;
		private System.Windows.Forms.Panel m_PanelMultipleGridView;
		private System.Windows.Forms.SplitContainer m_SplitContainerMain;		
		private DataGridViewControl m_dgvGridViewAnnualSpreads;
		private DataGridViewControl m_dgvGridViewZeroCouponSpreads;
		private CheckBox m_chkBenchmark;
		private CTickerPlantComboBox m_TPComboBoxType;
		private Label m_labelType;
		private CTickerPlantButton m_btnDailyDate;
		private CLorvaDexTextBoxCaps m_TPTextBoxDailyDate;
		private Label m_labelDailyDate;
		private CTickerPlantComboBox m_ComboMonthlyPeriod;
		private Label m_LabelMonthlyPeriod;		
		private System.Windows.Forms.Panel m_PanelFIMDAFilter;
		private FennoRel.CTickerPlantButton m_BtnApplyFilter;
		private FennoRel.CTickerPlantButton m_BtnFromDateFilter;
		private FennoRel.CLorvaDexTextBoxCaps m_TextBoxFromFilter;
		private System.Windows.Forms.Label m_lblFromDateDealt;
		private FennoRel.CTickerPlantButton cTickerPlantButton1;
		private FennoRel.CLorvaDexTextBoxCaps cTickerPlantTextBoxCaps1;		
		private System.Windows.Forms.Label label1;
		private FennoRel.CTickerPlantComboBox m_CompanyFilterComboBox;
		private System.Windows.Forms.Label m_lblCompany;
		private System.Windows.Forms.Label label2;
		private FennoRel.CLorvaDexTextBoxCaps m_TextBoxISINFilter;
		#endregion
				
		/// <summary>
		/// InitializeComponent runs outside the try block, so a failure while building the controls
		/// reaches the caller instead of being logged.
		/// </summary>
		public CFrmDebtMoneyBenchMarkRates()
		{
			InitializeComponent();
			try
			{
				// m_nWidth and m_nHeight are not declared here; they come from the base form and
				// fix the starting size.
				this.Size = new System.Drawing.Size(m_nWidth,m_nHeight);
				// The three data grids get the same setting (true); the LIBOR matrix grid is the
				// only one set up with false.
				SetGridProperties(this.m_dgvGridView, true);
				SetGridProperties(this.m_dgvGridViewAnnualSpreads, true);
				SetGridProperties(this.m_dgvGridViewZeroCouponSpreads, true);
				SetGridProperties(this.m_dgvGridViewLiborMatrix, false);
				// Saves the main grid's top position once layout from InitializeComponent is done,
				// so later code can move the grid back to its starting place.
				m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
				// Size captured after it was set above, so it matches m_nWidth by m_nHeight.
				m_objWindowTitleSize = this.Size;
				SetUIChartAndMarketWatchProperties(true,true,false,false);
	
			}
			catch (Exception eX)
			{
				CErrorLog.WriteLog(m_strFormName,"CFrmDebtMoneyBenchMarkRates()",eX.Message,3);
			}
			
		}

		/// <summary>
		/// Returns a fixed literal, so changing the public m_strFormName field does not change this
		/// value.
		/// </summary>
		public string GetWindowName()
		{
			return "CFrmDebtMoneyBenchMarkRates"; 
		}

		/// <summary>
		/// Returns 0 when at least one exchange was added and one was selected, and -1 when the
		/// user has no matching privileges or an exception occurs.
		/// </summary>
		private short FillExchangeComboBox()
		{
			try
			{
				// Cleared first so that calling this again does not add the same entries twice.
				m_TPComboBoxExchange.Items.Clear();

				// Stays -1 unless an added entry equals m_strPreferredExchange; a later match
				// overwrites an earlier one. It is only checked against -1 and is not returned.
				short nSelectedSegment = -1;
				string	l_strExchangeName	= "";
				
				// The checks run in a fixed order, and that order sets the item order in the list:
				// BSE, NSECM, NSECY, the interbank rates, then FBIL.
				if(1 == CUIFunctions.IsUserPrivilegesAllowed((short)CGlobalVariables.BSE,(short)CGlobalVariables.EQ_TYPE))
				{
					l_strExchangeName = CCommonFunctions.GetStringForSegment(CGlobalVariables.BSE);
					m_TPComboBoxExchange.Items.Add(l_strExchangeName);
					if(0 == l_strExchangeName.CompareTo(m_strPreferredExchange)) nSelectedSegment = CGlobalVariables.BSE;
				}
				if(1 == CUIFunctions.IsUserPrivilegesAllowed((short)CGlobalVariables.NSECM,(short)CGlobalVariables.DEBT_TYPE))
				{
					l_strExchangeName = CCommonFunctions.GetStringForSegment(CGlobalVariables.NSECM);
					m_TPComboBoxExchange.Items.Add(l_strExchangeName);
					if(0 == l_strExchangeName.CompareTo(m_strPreferredExchange)) nSelectedSegment = CGlobalVariables.NSECM;
				}
				// NSECY is added on an exchange-level privilege alone, with no segment type check,
				// unlike the two entries above.
				if(1 == CUIFunctions.IsExchangePrivilegeAllowed((short)CGlobalVariables.NSECY))
				{
					l_strExchangeName = CCommonFunctions.GetStringForSegment(CGlobalVariables.NSECY);
					m_TPComboBoxExchange.Items.Add(l_strExchangeName);
					if(0 == l_strExchangeName.CompareTo(m_strPreferredExchange)) nSelectedSegment = CGlobalVariables.NSECY;
				}
				// Each interbank-rate entry needs its own FIMMDA_FEED privilege, but all of them
				// select the same FIMMDA_FEED segment, so the segment value alone does not show
				// which entry matched.
				if(1==CUIFunctions.IsUserPrivilegesAllowed((short)CGlobalVariables.FIMMDA_FEED, (short)CGlobalVariables.SIBOR))
				{
					m_TPComboBoxExchange.Items.Add("SIBOR");
					if(0 == "SIBOR".CompareTo(m_strPreferredExchange)) nSelectedSegment = CGlobalVariables.FIMMDA_FEED;
				}
				if(1==CUIFunctions.IsUserPrivilegesAllowed((short)CGlobalVariables.FIMMDA_FEED, (short)CGlobalVariables.TIBOR))
				{
					m_TPComboBoxExchange.Items.Add("TIBOR");
					if(0 == "TIBOR".CompareTo(m_strPreferredExchange)) nSelectedSegment = CGlobalVariables.FIMMDA_FEED;
				}
				if(1==CUIFunctions.IsUserPrivilegesAllowed((short)CGlobalVariables.FIMMDA_FEED, (short)CGlobalVariables.SHIBOR))
				{
					m_TPComboBoxExchange.Items.Add("SHIBOR");
					if(0 == "SHIBOR".CompareTo(m_strPreferredExchange)) nSelectedSegment = CGlobalVariables.FIMMDA_FEED;
				}
				if(1==CUIFunctions.IsUserPrivilegesAllowed((short)CGlobalVariables.FIMMDA_FEED, (short)CGlobalVariables.AUDIBOR))
				{
					m_TPComboBoxExchange.Items.Add("AUDIBOR");
					if(0 == "AUDIBOR".CompareTo(m_strPreferredExchange)) nSelectedSegment = CGlobalVariables.FIMMDA_FEED;
				}
				if(1==CUIFunctions.IsUserPrivilegesAllowed((short)CGlobalVariables.FIMMDA_FEED, (short)CGlobalVariables.EURIBOR))
				{
					m_TPComboBoxExchange.Items.Add("EURIBOR");
					if(0 == "EURIBOR".CompareTo(m_strPreferredExchange)) nSelectedSegment = CGlobalVariables.FIMMDA_FEED;
				}
				if(1==CUIFunctions.IsUserPrivilegesAllowed((short)CGlobalVariables.FIMMDA_FEED, (short)CGlobalVariables.HIBOR))
				{
					m_TPComboBoxExchange.Items.Add("HIBOR");
					if(0 == "HIBOR".CompareTo(m_strPreferredExchange)) nSelectedSegment = CGlobalVariables.FIMMDA_FEED;
				}
				// FBIL is added under the same BSE equity privilege as the first entry, and a
				// match selects the CCIL segment.
				if(1==CUIFunctions.IsUserPrivilegesAllowed((short)CGlobalVariables.BSE, (short)CGlobalVariables.EQ_TYPE))
				{
					m_TPComboBoxExchange.Items.Add("FBIL");
					if(0 == "FBIL".CompareTo(m_strPreferredExchange)) nSelectedSegment = CGlobalVariables.CCIL;
				}

				if (m_TPComboBoxExchange.Items.Count > 0)
				{
					// ExchangeName, which the form already holds, takes priority over the
					// preferred exchange; if the list does not contain it, the first item is shown
					// instead.
					if(this.ExchangeName != "" && null != this.ExchangeName)
					{
						if (m_TPComboBoxExchange.Items.Contains(this.ExchangeName))
							m_TPComboBoxExchange.Text = this.ExchangeName;
						else
							m_TPComboBoxExchange.Text = m_TPComboBoxExchange.Items[0].ToString();
					}	
					else
					{
						// No entry matched the preferred exchange, so the first privileged entry
						// is selected.
						if(-1 == nSelectedSegment)
						{
							m_TPComboBoxExchange.SelectedIndex = 0;
						}
						else
						{	
							// The preferred name is shown as it is because it is the user-facing
							// text of the combo entry that matched.
							if(0 == m_strPreferredExchange.CompareTo(""))
							{
								m_TPComboBoxExchange.SelectedIndex = 0;
							}
							else
							{   //The Exhange value from CExchSegmentMapping Table will be passed to FeedHand Server
								//The returned nSelectedSegment will have a number 
								//So accordingly we have to set the text of the combobox
								//in user friendly format, so the m_strPreferredExchange has the user-friendly name
								m_TPComboBoxExchange.Text = m_strPreferredExchange;
							}
						}
					}
				}
				else
				{
					// Nothing was added, so the combo stays empty after the clear above and the
					// caller receives -1.
					return -1;
				}
			}
			catch(Exception eX)
			{			
				CErrorLog.WriteLog(m_strFormName  ,"FillExchangeComboBox()", eX.Message, 3);
				return -1;
			}
			return 0;
		}

		#region Delegate


		#endregion
	}
	#endregion
}
