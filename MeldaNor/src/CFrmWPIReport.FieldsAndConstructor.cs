/*
 * Hosts a report window that shows one of several economic reports in a set of grids, header
 * panels and split containers. The constructor applies shared grid and chart setup, and the Load
 * handler then either runs the full first-time setup in SetAttributes or, on a workspace restore,
 * hooks the splitter handlers so saved splitter positions can be reapplied. SetAttributes loads
 * per-report column settings, visual settings and the report-type list, and FillReportTypeComboBox
 * maps the base ReportType code to a combo entry. SetControls then adjusts panel visibility for
 * the RBI currency-rate reports. Every method logs exceptions through CErrorLog with level 3
 * instead of rethrowing them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace MeldaNor
{
	public partial class CFrmWPIReport : frmUIBase
	{
		private IContainer components = null;

		private bool m_bShowChartLinkInRBIReport = false;

		private DataSet m_objDataSet = new DataSet();

		/// <summary>
		/// Name passed to CErrorLog by every handler in this class. GetWindowName returns the same
		/// text separately.
		/// </summary>
		public string m_strFormName = "CFrmWPIReport";

		private int m_nCurrentFont = 0;

		private int m_nCurrentFontMulti = 0;

		private string m_strLastUpdateTime = "";

		private int m_nSelectedRowIndex = 0;

		private string m_strSegmentId = "";

		private int m_nSegmentID = 0;

		private int m_nResultantRowNumber = 0;

		private string m_strSelectedFromDate = "";

		private string m_strSelectedToDate = "";

		private string m_strSelectedDate = "";

		private string m_strPreviousSelectedDate = "";

		private int m_nTimeStamp = 0;

		private bool m_bDataFlag = true;

		private ArrayList m_objKeyArrayList = new ArrayList();

		private ArrayList m_objArrayKeyCollection = new ArrayList();

		private ArrayList m_objArrayListMonthNames = new ArrayList();

		private int m_nMsgType = 1;

		/// <summary>
		/// Default view mode string, set before any settings are read.
		/// </summary>
		private string m_strViewType = "CompactChart";

		private bool m_bFlag = true;

		private ArrayList m_ArrayListCheck = new ArrayList();

		private ArrayList m_ArrayListCheckMultiple = new ArrayList();

		private string m_strIndexValueHeaderText = "";

		private string m_strRBITopNote = "";

		private float m_nFontSizePainting = 0f;

		private float m_nFontSizePaintingMulti = 0f;

		private DataView m_objDataViewSIAMTDLI = new DataView();

		private DataView m_objDataViewSIAMNSA = new DataView();

		private ArrayList m_ArraylistCategory = new ArrayList();

		private ArrayList m_ArraylistSegment = new ArrayList();

		private bool m_bAutoIndustryOutputCellPaintTDLI = false;

		private bool m_bAutoIndustryOutputCellPaintNSA = false;

		private string m_strCurrentMonthSIAM = "";

		private string m_strCurrentFinancialYearSIAM = "";

		private string m_strDescription = "";

		private string m_strCurrencyRateRBI = "";

		/// <summary>
		/// Also assigned to the form's Tag in SetAttributes.
		/// </summary>
		private string m_strReportTitle = "Wholesale Price Index (WPI) - Monthly";

		private bool m_bIsSeasonally = false;

		private bool m_bIsNotSeasonally = false;

		private bool m_bIsFirstGrid = false;

		private bool m_bIsSecondGrid = false;

		private bool m_bIsThirdGrid = false;

		private bool m_bIsFourthGrid = false;

		/// <summary>
		/// True for a normal open and false when SetAttributes runs during a workspace restore.
		/// </summary>
		private bool m_bShowDefault = true;

		/// <summary>
		/// Combo text that SetAttributes and FillReportTypeComboBox fall back to when no report
		/// type is given.
		/// </summary>
		private string m_strSubReport = "";

		/// <summary>
		/// Built in SetAttributes from the startup path and the user id, so it is empty until
		/// SetAttributes has run.
		/// </summary>
		private string m_strColumSettingFilePath = "";

		private string m_strFooterText = "";

		private string m_strReportType = "";

		/// <summary>
		/// Set just before the handler assigns the saved main splitter distance, so the next
		/// SplitterMoved detaches the handler instead of applying it again.
		/// </summary>
		private bool m_bSetMainSplitDistance = false;

		/// <summary>
		/// Cleared in the workspace branch of Load, next to the hook-up of the lower split
		/// container's handler.
		/// </summary>
		private bool m_bSetMiddleSplitDistance = false;

		/// <summary>
		/// Cleared in the workspace branch of Load, next to the hook-up of the upper split
		/// container's handler.
		/// </summary>
		private bool m_bSetTopSplitDistance = false;

		private bool m_bIsComingFromWorkSpace = false;

		/// <summary>
		/// Starts false and is set true at the end of Load. SplitterMoved events raised before then
		/// only record the position.
		/// </summary>
		private bool m_bIsSpliiterFromWorkSpace = false;

		private int m_nRBICurrencyRateOpCode = 0;

		private int m_nCurrentPageCount = 0;

		private int m_nResultantPageCount = 0;

		private int m_nCurrentMonth = 0;

		private int m_nCurrentYear = 0;

		private int m_nPreviousYear = 0;

		private string m_strAprToActMonth = "";

		private string m_strCurrentFinancialYear = "";

		private string m_strPreviousFinancialYear = "";

		private string m_strCurrentMonth = "";

		private string m_strPreviousMonth = "";

		private string m_strRequestDate = "";

		private string m_strMonthAgo = "";

		private string m_strYearAgo = "";

		/// <summary>
		/// Designer controls must exist before the grids and size are set, so InitializeComponent
		/// runs outside the try block.
		/// </summary>
		public CFrmWPIReport()
		{
			InitializeComponent();
			try
			{
				// m_nWidth and m_nHeight come from the base form.
				base.Size = new Size(m_nWidth, m_nHeight);
				// The seven grids share one setup, each called with false.
				SetGridProperties(m_dgvGridView, false);
				SetGridProperties(m_dgvGridViewTDLI, false);
				SetGridProperties(m_dgvGridViewNSA, false);
				SetGridProperties(m_dgvCPIFirstGridView, false);
				SetGridProperties(m_dgvCPISecondGridView, false);
				SetGridProperties(m_dgvCPIThirdGridView, false);
				SetGridProperties(m_dgvCPIFourthGridView, false);
				SetUIChartAndMarketWatchProperties(true, true, false, false);
				// Stores the main grid's starting top offset in a base-class field for later
				// layout.
				m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
				m_objWindowTitleSize = base.Size;
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "CFrmWPIReport()", ex.Message, 3);
			}
		}

		public string GetWindowName()
		{
			return "CFrmWPIReport";
		}

		/// <summary>
		/// Load has two paths. A fresh open runs SetAttributes. A workspace restore does not call
		/// it here and instead attaches splitter handlers so saved splitter distances can be
		/// reapplied. Both paths then run SetControls and clear the workspace flags so later calls
		/// take the normal route.
		/// </summary>
		private void CFrmWPIReport_Load(object sender, EventArgs e)
		{
			try
			{
				// Re-read here because the size may have changed between construction and load.
				m_objWindowTitleSize = base.Size;
				if (!base.CheckWorkSpaceLoad)
				{
					SetAttributes();
				}
				else
				{
					// Each handler is attached with its "already applied" flag cleared, so the
					// first move after load can apply the saved distance.
					m_SplitContainerCPIReport.SplitterMoved += m_SplitContainerCPIReport_SplitterMoved;
					m_bSetMainSplitDistance = false;
                    m_splitContainerCPIUpperPart.SplitterMoved += m_splitContainerCPIUpperPart_SplitterMoved;
                    m_bSetTopSplitDistance = false;
                    m_splitContainerCPILowerPart.SplitterMoved += m_splitContainerCPILowerPart_SplitterMoved;
                    m_bSetMiddleSplitDistance = false;
                    // For a maximized window, the restore size and location fall back to the
                    // defaults rather than the saved maximized bounds.
                    if (m_bMaximize)
					{
						m_objRestoreSize = m_objDefaultSize;
						m_objLocation = m_objDefaultLocation;
					}
				}
				SetControls();
				// Cleared after setup so later calls to SetAttributes take the non-workspace
				// branch.
				base.CheckWorkSpaceLoad = false;
				m_bIsComingFromWorkSpace = false;
				// Set last, so splitter events raised during Load do not try to reapply the saved
				// distance.
				m_bIsSpliiterFromWorkSpace = true;
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "CFrmWPIReport_Load()", ex.Message, 3);
			}
		}

		/// <summary>
		/// Only acts when the report is "Reserve Bank of India(RBI)" and the currency-rate combo
		/// shows one of three entries: External Commercial Borrowings, REER &amp; NEER 36-currency
		/// or REER &amp; NEER 6-currency. Any other combination returns without changing any panel.
		/// </summary>
		private void SetControls()
		{
			string text = m_TPComboBoxReportType.Text;
			if (text == null || !(text == "Reserve Bank of India(RBI)"))
			{
				return;
			}
			text = m_TPComboBoxRBICurrencyRates.Text;
			if (text != null)
			{
				if (text == "External Commercial Borrowings" || text == "REER & NEER – 36 Currency based" || text == "REER & NEER – 6 Currency based")
				{
					m_PanelUpperPart.Visible = false;
					m_PanelLowerPart.Visible = false;
					m_panelHeaderGSMSubscribers.Visible = false;
					m_PanelRBIHeader.Visible = true;
					// Swapping the z-order puts the second body panel in front of the first.
					m_PanelBody.SendToBack();
					m_PanelBody2.BringToFront();
					// The IIP header is shown only when the Header menu item is checked. When it
					// is unchecked, its visibility is left as it was.
					if (m_ToolStripMenuItemHeader.Checked)
					{
						m_PanelIIPHeader.Visible = true;
					}
					m_PanelHeaderGOI.Visible = false;
					m_PanelRBIMonthYearHeader.Visible = true;
					m_PanelRBIMonthYearHeader.BringToFront();
				}
			}
		}

		/// <summary>
		/// Records every move in the filter criteria. Once per workspace restore, it applies the
		/// saved base MainSplitterDistance and then detaches itself. Example: with a saved distance
		/// of 300 and a form height of 600, the first move after load sets the flag and the
		/// distance to 300. The next SplitterMoved sees the flag and unsubscribes.
		/// </summary>
		private void m_SplitContainerCPIReport_SplitterMoved(object sender, SplitterEventArgs e)
		{
			try
			{
				m_stFilterCriteria.m_nSplitterMainSplitterDistance = e.SplitY;
				if (m_bSetMainSplitDistance)
				{
					m_SplitContainerCPIReport.SplitterMoved -= m_SplitContainerCPIReport_SplitterMoved;
				}
				else if (m_bIsSpliiterFromWorkSpace)
				{
					// Rejects a saved distance of zero or less, or one at or beyond the form
					// height, leaving the splitter where it is.
					if (base.MainSplitterDistance > 0 && base.MainSplitterDistance < base.Height)
					{
						// The flag must be set before the assignment. Otherwise a SplitterMoved
						// raised by the assignment would take this branch again instead of
						// detaching.
						m_bSetMainSplitDistance = true;
						m_SplitContainerCPIReport.SplitterDistance = base.MainSplitterDistance;
					}
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_SplitContainerCPIReport_SplitterMoved()", ex.Message, 3);
			}
		}

		/// <summary>
		/// Performs the one-time setup for a window: labels, column settings for each report and
		/// grid, visual settings, combo contents and menu check states. Call it after the base
		/// properties such as ReportType, MonthYear and the visibility flags have been set, because
		/// the combo and menu states are read from them.
		/// </summary>
		public void SetAttributes()
		{
			try
			{
				base.Tag = m_strReportTitle;
				m_LabelWPITopNotes.Text = "India Wholesale Price Index (Base : 1993-94 = 100)";
				m_LabelCPITopNotes.Text = "India's Index of Industrial Production (Base : 1993-94 = 100)";
				m_LabelSeasonallyAdjusted.Text = "Two Digit Level Indices (NIC-1987)";
				m_LabelNotSeasonallyAdjusted.Text = "USE-BASED INDEX";
				m_RichTextBoxWPIFootNotes.TabStop = true;
				// The path uses backslash separators and a per-user folder under the application
				// startup path.
				m_strColumSettingFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\UISettings.xml";
				// Each column-info object is created and read only while it is still null. Calling
				// SetAttributes again keeps settings already loaded. Each read is keyed by a
				// report name and a grid name.
				if (m_objColumnInfoDefault == null)
				{
					m_objColumnInfoDefault = new CUIColumnInfo();
					ReadECOINDUISettings("Wholesale Price Index (WPI) - Monthly", m_dgvGridView.Name, ref m_objColumnInfoDefault);
				}
				if (m_objColumnInfoMulti == null)
				{
					m_objColumnInfoMulti = new CUIColumnInfo();
					ReadECOINDUISettings("India's Index of Industrial Production(IIP)", m_dgvGridViewTDLI.Name, ref m_objColumnInfoMulti);
				}
				if (m_objColumnInfoDefaultGDP == null)
				{
					m_objColumnInfoDefaultGDP = new CUIColumnInfo();
					ReadECOINDUISettings("Gross Domestic Products(GDP)", m_dgvGridViewTDLI.Name, ref m_objColumnInfoDefaultGDP);
				}
				if (m_objColumnInfoDefaultINCPI == null)
				{
					m_objColumnInfoDefaultINCPI = new CUIColumnInfo();
					ReadECOINDUISettings("Consumer Price Index(CPI)", m_dgvCPIFirstGridView.Name, ref m_objColumnInfoDefaultINCPI);
				}
				if (m_objColumnInfoDefaultGOI == null)
				{
					m_objColumnInfoDefaultGOI = new CUIColumnInfo();
					ReadECOINDUISettings("Indian government's finances", m_dgvGridViewTDLI.Name, ref m_objColumnInfoDefaultGOI);
				}
				if (m_objColumnInfoGOICalculatedGrid == null)
				{
					m_objColumnInfoGOICalculatedGrid = new CUIColumnInfo();
					ReadECOINDUISettings("Indian government's finances", m_dgvGridViewNSA.Name, ref m_objColumnInfoGOICalculatedGrid);
				}
				if (m_objColumnInfoGDPCalculatedGrid == null)
				{
					m_objColumnInfoGDPCalculatedGrid = new CUIColumnInfo();
					ReadECOINDUISettings("Gross Domestic Products(GDP)", m_dgvGridViewNSA.Name, ref m_objColumnInfoGDPCalculatedGrid);
				}
				if (m_objColumnInfoDefaultRBI == null)
				{
					m_objColumnInfoDefaultRBI = new CUIColumnInfo();
					ReadECOINDUISettings("Reserve Bank of India(RBI)", m_dgvGridView.Name, ref m_objColumnInfoDefaultRBI);
				}
				if (m_objColumnInfoDefaultIFMT == null)
				{
					m_objColumnInfoDefaultIFMT = new CUIColumnInfo();
					ReadECOINDUISettings("Indian Foreign Merchandise Trade", m_dgvGridViewTDLI.Name, ref m_objColumnInfoDefaultIFMT);
				}
				if (m_objColumnInfoIFMTCalculatedGrid == null)
				{
					m_objColumnInfoIFMTCalculatedGrid = new CUIColumnInfo();
					ReadECOINDUISettings("Indian Foreign Merchandise Trade", m_dgvGridViewNSA.Name, ref m_objColumnInfoIFMTCalculatedGrid);
				}
				if (m_objColumnInfoDefaultEdibleOilImport == null)
				{
					m_objColumnInfoDefaultEdibleOilImport = new CUIColumnInfo();
					ReadECOINDUISettings("Import of Edible Oils - SEA", m_dgvGridViewNSA.Name, ref m_objColumnInfoDefaultEdibleOilImport);
				}
				if (m_objColumnInfoEdibleOilImportCalculatedGrid == null)
				{
					m_objColumnInfoEdibleOilImportCalculatedGrid = new CUIColumnInfo();
					ReadECOINDUISettings("Indian Foreign Merchandise Trade", m_dgvGridViewNSA.Name, ref m_objColumnInfoEdibleOilImportCalculatedGrid);
				}
				if (m_objColumnInfoDefaultEdibleOilExport == null)
				{
					m_objColumnInfoDefaultEdibleOilExport = new CUIColumnInfo();
					ReadECOINDUISettings("Export of Oilmeals - SEA", m_dgvGridViewNSA.Name, ref m_objColumnInfoDefaultEdibleOilExport);
				}
				if (m_objColumnInfoEdibleOilExportCalculatedGrid == null)
				{
					m_objColumnInfoEdibleOilExportCalculatedGrid = new CUIColumnInfo();
					ReadECOINDUISettings("Export of Oilmeals - SEA", m_dgvGridViewNSA.Name, ref m_objColumnInfoEdibleOilExportCalculatedGrid);
				}
				if (m_objColumnInfoIndiaExportOfGemsAndJelellery == null)
				{
					m_objColumnInfoIndiaExportOfGemsAndJelellery = new CUIColumnInfo();
					ReadECOINDUISettings("India Exports of Gems & Jewellery", m_dgvGridViewTDLI.Name, ref m_objColumnInfoIndiaExportOfGemsAndJelellery);
				}
				if (m_objColumnInfoIndiaExportOfGemsAndJelelleryCumulative == null)
				{
					m_objColumnInfoIndiaExportOfGemsAndJelelleryCumulative = new CUIColumnInfo();
					ReadECOINDUISettings("India Exports of Gems & Jewellery", m_dgvGridViewNSA.Name, ref m_objColumnInfoIndiaExportOfGemsAndJelelleryCumulative);
				}
				if (m_objColumnInfoTelecomSubscribersCalculatedGrid == null)
				{
					m_objColumnInfoTelecomSubscribersCalculatedGrid = new CUIColumnInfo();
					ReadECOINDUISettings("Telecom Subscribers in India", m_dgvGridViewNSA.Name, ref m_objColumnInfoTelecomSubscribersCalculatedGrid);
				}
				if (m_objColumnInfoDefaultTelecomSubscribers == null)
				{
					m_objColumnInfoDefaultTelecomSubscribers = new CUIColumnInfo();
					ReadECOINDUISettings("Telecom Subscribers in India", m_dgvGridViewNSA.Name, ref m_objColumnInfoDefaultTelecomSubscribers);
				}
				if (m_objColumnInfoAutoIndustryOutput == null)
				{
					m_objColumnInfoAutoIndustryOutput = new CUIColumnInfo();
					ReadECOINDUISettings("Auto Industry Output(SIAM)", m_dgvGridViewTDLI.Name, ref m_objColumnInfoAutoIndustryOutput);
				}
				if (m_objColumnInfoAutoIndustryOutputCumulative == null)
				{
					m_objColumnInfoAutoIndustryOutputCumulative = new CUIColumnInfo();
					ReadECOINDUISettings("Auto Industry Output(SIAM)", m_dgvGridViewNSA.Name, ref m_objColumnInfoAutoIndustryOutputCumulative);
				}
				// A workspace restore suppresses the default layout and marks the splitter as
				// coming from the workspace.
				if (base.CheckWorkSpaceLoad)
				{
					m_bShowDefault = false;
					m_bIsComingFromWorkSpace = true;
					m_bIsSpliiterFromWorkSpace = true;
				}
				else
				{
					m_bShowDefault = true;
				}
				ContextMenuStrip = m_ContextMenuStrip;
				// The refresh timer is started before the month list and combos are filled.
				StartRefreshTimer();
				FillMonthArrayList();
				FillReportTypeComboBox();
				FillComboBoxReportType();
				CVisualSettingStructure objVisualSetting;
				// When VisualSettings is set, the workspace copy is applied. Otherwise settings
				// are read from the web store, and the same object is kept as the workspace copy.
				if (VisualSettings != null)
				{
					objVisualSetting = m_objVisualSettingWorkSpace;
					SetVisualSetting(objVisualSetting);
				}
				else
				{
					m_objVisualSetting = new CVisualSettingStructure();
					ReadWebVisualSettings(Name, ref m_objVisualSetting);
					m_objVisualSettingWorkSpace = m_objVisualSetting;
					SetVisualSetting(m_objVisualSetting);
				}
				string description = GetDescription();
				// Removes triple apostrophes and turns "~" into "^" before storing the text.
				// Example: "a'''b~c" is stored as "ab^c".
				m_stFilterCriteria.m_strDescr = description.Replace("'''", "").Replace("~", "^");
				m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
				m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
				m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
				SetScrollBars(base.ScrollBars);
				m_TxtBoxLabel.Text = m_strLabel;
				m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
				// Seeds the saved main splitter distance with the current position, so a value
				// exists even if the splitter never moves.
				m_stFilterCriteria.m_nSplitterMainSplitterDistance = m_SplitContainerCPIReport.SplitterDistance;
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, 3);
			}
		}

		/// <summary>
		/// Refills the report-type combo with 19 fixed entries and selects one from the base
		/// ReportType code. A null or empty code selects WPI Monthly. A code that matches no branch
		/// leaves the text unset.
		/// </summary>
		private void FillReportTypeComboBox()
		{
			try
			{
				m_TPComboBoxReportType.Items.Clear();
				m_TPComboBoxReportType.Items.Add("Consumer Price Index(CPI)");
				m_TPComboBoxReportType.Items.Add("Foreign Direct Investment(FDI) - Monthly");
				m_TPComboBoxReportType.Items.Add("Foreign Tourist Arrivals & Earnings");
				m_TPComboBoxReportType.Items.Add("Gross Domestic Products(GDP)");
				m_TPComboBoxReportType.Items.Add("Indian Foreign Merchandise Trade");
				m_TPComboBoxReportType.Items.Add("Indian government's finances");
				m_TPComboBoxReportType.Items.Add("India's Index of Industrial Production(IIP)");
				m_TPComboBoxReportType.Items.Add("IIP Core Industry Output");
				m_TPComboBoxReportType.Items.Add("India GSM Cell Subscribers");
				m_TPComboBoxReportType.Items.Add("Reserve Bank of India(RBI)");
				m_TPComboBoxReportType.Items.Add("Wholesale Price Index (WPI) - Monthly");
				m_TPComboBoxReportType.Items.Add("Wholesale Price Index (WPI) - Yearly");
				m_TPComboBoxReportType.Items.Add("Import of Edible Oils - SEA");
				m_TPComboBoxReportType.Items.Add("Export of Oilmeals - SEA");
				m_TPComboBoxReportType.Items.Add("Foreign Direct Investment(FDI) - Yearly");
				m_TPComboBoxReportType.Items.Add("Passengers Carried by Airlines on Domestic Route");
				m_TPComboBoxReportType.Items.Add("India Exports of Gems & Jewellery");
				m_TPComboBoxReportType.Items.Add("Telecom Subscribers in India");
				m_TPComboBoxReportType.Items.Add("Auto Industry Output(SIAM)");
				// Sorting puts the list in alphabetical order, so the order of the Add calls does
				// not affect what the user sees.
				m_TPComboBoxReportType.Sorted = true;
				if (base.ReportType != "" && base.ReportType != null)
				{
					// The first nine checks are case-insensitive substring matches and are tried
					// in order, so the earlier match wins. Example: "wpi" becomes "WPI" and takes
					// this branch. "MyExport" reaches the EXPORT branch only because it contains
					// none of the earlier keys.
					if (base.ReportType.ToUpper().Contains("WPI"))
					{
						// An empty, null or "~" MonthYear defaults to Monthly. Only the exact
						// values "Monthly" and "Yearly" are recognised, so any other value sets no
						// text.
						if (base.MonthYear != "" && base.MonthYear != null && base.MonthYear != "~")
						{
							if (base.MonthYear == "Monthly")
							{
								m_TPComboBoxReportType.Text = "Wholesale Price Index (WPI) - Monthly";
							}
							else if (base.MonthYear == "Yearly")
							{
								m_TPComboBoxReportType.Text = "Wholesale Price Index (WPI) - Yearly";
							}
						}
						else
						{
							m_TPComboBoxReportType.Text = "Wholesale Price Index (WPI) - Monthly";
						}
					}
					else if (base.ReportType.ToUpper().Contains("IIP"))
					{
						m_TPComboBoxReportType.Text = "India's Index of Industrial Production(IIP)";
					}
					else if (base.ReportType.ToUpper().Contains("GDP"))
					{
						m_TPComboBoxReportType.Text = "Gross Domestic Products(GDP)";
					}
					else if (base.ReportType.ToUpper().Contains("GOI"))
					{
						m_TPComboBoxReportType.Text = "Indian government's finances";
					}
					else if (base.ReportType.ToUpper().Contains("RBI"))
					{
						m_TPComboBoxReportType.Text = "Reserve Bank of India(RBI)";
					}
					else if (base.ReportType.ToUpper().Contains("CPI"))
					{
						m_TPComboBoxReportType.Text = "Consumer Price Index(CPI)";
					}
					else if (base.ReportType.ToUpper().Contains("IFMT"))
					{
						m_TPComboBoxReportType.Text = "Indian Foreign Merchandise Trade";
					}
					else if (base.ReportType.ToUpper().Contains("IMPORT"))
					{
						m_TPComboBoxReportType.Text = "Import of Edible Oils - SEA";
					}
					else if (base.ReportType.ToUpper().Contains("EXPORT"))
					{
						m_TPComboBoxReportType.Text = "Export of Oilmeals - SEA";
					}
					else if (base.ReportType == "FDIMonthly")
					{
						m_TPComboBoxReportType.Text = "Foreign Direct Investment(FDI) - Monthly";
					}
					else if (base.ReportType.ToUpper() == "CORE")
					{
						m_TPComboBoxReportType.Text = "IIP Core Industry Output";
					}
					else if (base.ReportType == "IGCS")
					{
						m_TPComboBoxReportType.Text = "India GSM Cell Subscribers";
					}
					else if (base.ReportType == "FTAnE")
					{
						m_TPComboBoxReportType.Text = "Foreign Tourist Arrivals & Earnings";
					}
					else if (base.ReportType == "FDI")
					{
						m_TPComboBoxReportType.Text = "Foreign Direct Investment(FDI) - Yearly";
					}
					else if (base.ReportType == "PTAD")
					{
						m_TPComboBoxReportType.Text = "Passengers Carried by Airlines on Domestic Route";
					}
					else if (base.ReportType == "IEGJ")
					{
						m_TPComboBoxReportType.Text = "India Exports of Gems & Jewellery";
					}
					else if (base.ReportType == "Telecom")
					{
						m_TPComboBoxReportType.Text = "Telecom Subscribers in India";
					}
					else if (base.ReportType == "SIAM")
					{
						m_TPComboBoxReportType.Text = "Auto Industry Output(SIAM)";
					}
				}
				else
				{
					m_TPComboBoxReportType.Text = "Wholesale Price Index (WPI) - Monthly";
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "FillReportTypeComboBox()", ex.Message, 3);
			}
		}
	}
}
