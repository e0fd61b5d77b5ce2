/*
 * Shows a paged NAV report for mutual-fund schemes in a data grid and fills the scheme-category
 * lists used by the filter combos. RaiseBaseEvent fills the shared m_objDataSet inside
 * ProcessFunctionAsync, and CallBackOnMainThread then moves the result into the controls; both
 * lock on m_objDataSet. A reply with more than six tables is treated as a category lookup. Any
 * other non-empty reply is treated as a report: table 0 holds rows, table 1 paging counters and
 * table 2 the last update time. The pagination handlers change m_nPageNumber and call
 * FormAndProcessRequest, so each page change goes through this same reply path. CreateChartKey
 * adds chart-lookup and display columns to report rows before they are bound.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml.Serialization;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;


namespace TorveZo
{
	/// <summary>
	/// will show NAV Report form 
	/// </summary>
	public partial class CFrmNAVReport : frmUIBaseAsync
	{
		#region Members

		const string LORVADEX_MF_PLAN_COMBO_FIRST_ITEM = "Select All";
		const string LORVADEX_MF_PLAN_COMBO_SECOND_ITEM = "Regular";
		const string LORVADEX_MF_PLAN_COMBO_THIRD_ITEM = "Direct";

		/// <summary>
		/// Passed to RaiseBaseEvent each time ProcessFunctionAsync runs, so whatever it holds at
		/// that moment decides what the reply contains.
		/// </summary>
		private TickerPlant_UI.tagInfoFeedRequestStructure m_stRequestStructure;
		private TickerPlant_UI.CFrmUISelectFields m_objFrmUISelectFields;
		private bool m_bFirstTimeFormLoad;
		/// <summary>
		/// Constructor sets this to true; while true, CallBackOnMainThread hides thirteen analytic
		/// columns (yield, maturity, duration, risk ratios, turnover, expenses, AUM) after each
		/// report is bound.
		/// </summary>
		public bool m_bisDefault = false;
		private Size l_ObjRestoreSize;
		private Point l_objLocation;

		public string m_strSBIMutualFundName = "SBI Mutual Fund";
		/// <summary>
		/// Filled by RaiseBaseEvent and read by CallBackOnMainThread, and also the lock object both
		/// of them and CreateChartKey use, so its tables are not read while being refilled.
		/// </summary>
		private DataSet m_objDataSet = new DataSet();
		private string m_strMutualFundName = "";
		private string m_strPlan = "";
		private string m_strMainSchemeCategory = "";
		private string m_strDetailMutualFundName = "";
		private string m_strSchemeCategoryName = "";
		private string m_strDetailSchemeCategoryName = "";
		private string m_strSchemeType = "";
		private string m_strDetailSchemeType = "";
		private string m_strSchemeName = "";
		private string m_strDetailSchemeName = "";
		/// <summary>
		/// Backing field for the SchemeName property only; nothing shown copies it to or from
		/// m_TextBoxSchemeName.
		/// </summary>
		private string m_strSchemeNameTextBox = "";
		private int m_nSchemeType = 0;
		private int m_nSchemeCategoryCode = 0;
		private DataSet m_objDataSetMutualFundDetails = new DataSet();
		private DataSet m_objDataSetSchemeType = new DataSet();
		private DataSet m_objDataSetSchemeCategory = new DataSet();
		private DataView m_objDataViewMutualFundDetails = new DataView();
		private DataView m_objDataViewSchemeType = new DataView();
		private DataView m_objDataViewSchemeCategory = new DataView();
		private DataView m_DataViewNAVReportDetails = new DataView();
		private DataView m_DataViewNAVReport = new DataView();
		private Hashtable m_HashTableMutualFundName = new Hashtable();
		private ArrayList m_objArrayList = new ArrayList();
		private ArrayList m_ArrayListCheck = new ArrayList();
		private ArrayList m_PlanArrayListCheck = new ArrayList();
		private ArrayList m_SchemeTypeArrayList = new ArrayList();
		private ArrayList m_SchemeTypeArrayListCheck = new ArrayList();
		private ArrayList m_SchemeCategoryArrayList = new ArrayList();
		private ArrayList m_SchemeCategoryArrayListCheck = new ArrayList();
		private ArrayList m_PlanArrayList = new ArrayList();
		private ArrayList m_CategoryArrayList = new ArrayList();
		/// <summary>
		/// These six lists are filled from tables 1 to 6 of a lookup reply in that order: all,
		/// equity, hybrid, debt, solution oriented and other sub-categories.
		/// </summary>
		private ArrayList m_SubAllCategoryArrayList = new ArrayList();
		private ArrayList m_SubEquityCategoryArrayList = new ArrayList();
		private ArrayList m_SubHybridCategoryArrayList = new ArrayList();
		private ArrayList m_SubDebtCategoryArrayList = new ArrayList();
		private ArrayList m_SubSolutionOrientedCategoryArrayList = new ArrayList();
		private ArrayList m_SubOtherCategoryArrayList = new ArrayList();
		/// <summary>
		/// Suffix appended to the window title and Tag; cleared at the start of each
		/// ProcessFunctionAsync and rebuilt from table 2 MaxDateTime, so a reply without that value
		/// shows no stale time.
		/// </summary>
		private string m_strLastUpdate = "";
		private int m_nCurrentFont = 0;
		private bool m_bCheckRequestNAVReportDetail = false;
		private bool m_bCheckRequestNAVReportLoad = false;
		private bool m_bCheckRequestNAVReportPortfolioDetails = false;
		private int m_nOperationCode = 0;
		private string m_strSchemeDetails = "";
		private string m_strFontNamePainting = "Tahoma";
		private float m_nFontSizePainting = 8.25F;
		private bool m_bIsComingFromWorkSpace = false;
		/// <summary>
		/// Pages are numbered from 1; m_nTotalPageCount stays 0 until a report reply supplies
		/// nTotalPageCount, so Next and Last do nothing before the first reply.
		/// </summary>
		private int m_nPageNumber = 1;
		private int m_nTotalPageCount = 0;
		private int m_nMsgType = 1;
		private string m_strViewType = "CompactChart";
		private bool m_bOnlineDataSetFlag = false;
		private bool m_bIsSortApply = false;
		private double m_nClickCount = 0;
		private string m_strSortColName = "";
		private ListSortDirection m_objSortDirection = ListSortDirection.Ascending;
		public string m_strFormName = "CFrmNAVReport";
		#endregion

		#region Properties
		/// <summary>
		/// gets or sets whether default columns are shown
		/// </summary>
		public bool isDefault
		{
			get
			{
				return this.m_bisDefault;
			}
			set
			{
				this.m_bisDefault = value;
			}
		}

		/// <summary>
		/// gets or sets scheme name text
		/// </summary>
		public string SchemeName
		{
			// Returns the stored string, not the live text of m_TextBoxSchemeName.
			get
			{
				return this.m_strSchemeNameTextBox;
			}
			set
			{
				this.m_strSchemeNameTextBox = value;
			}
		}
		#endregion Properties

		#region Constructor 
		/// <summary>
		/// constructor initialize all needs parameter
		/// </summary>
		public CFrmNAVReport()
		{
			// Must run first, because every following line reads controls that InitializeComponent
			// creates.
			this.InitializeComponent();
			this.m_bisDefault = true;
			this.Size = new System.Drawing.Size(this.m_nWidth, this.m_nHeight);
			this.SetGridProperties(this.m_dgvGridView, false);
			this.SetUIChartAndMarketWatchProperties(true, true, true, true);
			// Records the grid's starting Y position (0 in the designer layout) in the base-form
			// field.
			this.m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;
			this.m_objWindowTitleSize = this.Size;
		}
		#endregion Constructor

		#region PaginationButtonEvent
		/// <summary>
		/// This function will call on first button click
		/// </summary>
		/// <param name="f_ObjSender"></param>
		/// <param name="f_ObjEvent"></param>
		private void m_BtnFirstPosition_Click(object f_objSender, EventArgs f_objEvent)
		{
			try
			{
				// Sends no request when already on page 1, so repeated clicks cause no network
				// traffic.
				if (this.m_nPageNumber != 1)
				{
					this.m_nPageNumber = 1;
					this.FormAndProcessRequest();
				}
			}
			catch (Exception f_objException)
			{
				TickerPlant_Common.CErrorLog.WriteLog(this.m_strFormName, "m_BtnFirstPosition_Click()", f_objException.Message, (short)eUILogEnumList.LOG_FILE_ERROR);
			}
		}

		/// <summary>
		/// This function will call on previous button click
		/// </summary>
		/// <param name="f_ObjSender"></param>
		/// <param name="f_ObjEvent"></param>
		private void m_BtnPrevious_Click(object f_objSender, EventArgs f_objEvent)
		{
			try
			{
				// Page 1 is the lower bound; at 1 the click is ignored.
				if (this.m_nPageNumber > 1)
				{
					this.m_nPageNumber--;
					this.FormAndProcessRequest();
				}
			}
			catch (Exception f_objException)
			{
				TickerPlant_Common.CErrorLog.WriteLog(this.m_strFormName, "m_BtnPrevious_Click()", f_objException.Message, (short)eUILogEnumList.LOG_FILE_ERROR);
			}
		}

		/// <summary>
		/// This function will call on next button click
		/// </summary>
		/// <param name="f_ObjSender"></param>
		/// <param name="f_ObjEvent"></param>
		private void m_BtnNext_Click(object f_objSender, EventArgs f_objEvent)
		{
			try
			{
				// Advances only while below the total, e.g. page 3 of 3 stays at 3 and sends
				// nothing.
				if (this.m_nPageNumber < this.m_nTotalPageCount)
				{
					this.m_nPageNumber++;
					this.FormAndProcessRequest();
				}
			}
			catch (Exception f_objException)
			{
				TickerPlant_Common.CErrorLog.WriteLog(this.m_strFormName, "m_BtnNext_Click()", f_objException.Message, (short)eUILogEnumList.LOG_FILE_ERROR);
			}
		}

		/// <summary>
		/// This function will call on last button click
		/// </summary>
		/// <param name="f_ObjSender"></param>
		/// <param name="f_ObjEvent"></param>
		private void m_BtnLastPosition_Click(object f_objSender, EventArgs f_objEvent)
		{
			try
			{
				if (this.m_nPageNumber != this.m_nTotalPageCount)
				{
					// A page number past the total, e.g. page 5 after a reply reporting 3 pages,
					// returns without jumping; otherwise page 2 of 7 jumps straight to 7 with one
					// request.
					if (this.m_nPageNumber > this.m_nTotalPageCount)
					{
						return;
					}
					this.m_nPageNumber = this.m_nTotalPageCount;
					this.FormAndProcessRequest();
				}
			}
			catch (Exception f_objException)
			{
				TickerPlant_Common.CErrorLog.WriteLog(this.m_strFormName, "m_BtnLastPosition_Click()", f_objException.Message, (short)eUILogEnumList.LOG_FILE_ERROR);
			}
		}
		#endregion PaginationButtonEvent

		#region ProcessRequest From Network
		/// <summary>
		/// This function will if needed to request from network
		/// </summary>
		/// <param name="f_objWindow">Window Which is goes to for data processing</param>
		/// <param name="f_stInfoFeedRequestStructure">from frmUIBase</param>
		private void ProcessWebRequest(object f_objWindow, TickerPlant_UI.tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
		{
			try
			{
				// Both parameters are ignored; the work is handed to StartAsyncProcess from the
				// base form.
				this.StartAsyncProcess();
			}
			catch (Exception f_objException)
			{
			}
		}

		/// <summary>
		/// This function will dessiminate data fields from windows
		/// </summary>
		public override void ProcessFunctionAsync()
		{
			lock (this.m_objDataSet)
			{
				try
				{
					// Cleared before the request so the title falls back to no time if this reply
					// carries no MaxDateTime.
					this.m_strLastUpdate = "";
					this.RaiseBaseEvent(this, this.m_stRequestStructure, ref this.m_objDataSet);
					if (this.m_objDataSet != null)
					{
						// More than six tables marks a category lookup, which CallBackOnMainThread
						// handles as is; only report replies with at least one table get chart
						// keys added.
						if (this.m_objDataSet.Tables.Count > 6)
						{
							return;
						}
						else if (this.m_objDataSet.Tables.Count > 0)
						{
							this.CreateChartKey();
						}
					}
				}
				finally
				{
				}
			}
		}
		#endregion ProcessRequest From Network

		/// <summary>
		/// //this function will create key for chart implementation    
		/// </summary>
		/// <returns>int represent info</returns>
		private short CreateChartKey()
		{
			// Re-locks the object ProcessFunctionAsync already holds; Monitor locks are re-entrant
			// on the same thread, so this does not block. Returns 0 on every path.
			lock (this.m_objDataSet)
			{
				try
				{
					if (this.m_objDataSet.Tables.Count <= 0)
					{
						return 0;
					}
					string l_strSegment = "";
					int l_nExchangeKey = 0;
					int l_nInstrumentKey = 0;
					int l_nTPILCode = 0;
					string l_strTPILCode = "";
					string l_strTemp = "";
					string l_strTemp1 = "";
					string l_strKey = "";
					string l_strSymbol = "";
					string l_strSybolForChart = "";
					string l_strInstrument = "";
					string l_strData = "";
					string l_strTPSchemeCode = "";
					string l_strSchemeName = ""; string l_strSchemeCategory = "";
					int l_nSchemeType = 0;
					int l_nSchemeCategory = 0;
					if (this.m_objDataSet.Tables[0].Rows.Count > 0)
					{
						// Columns are added only when absent, so calling this again on the same
						// table does not fail on duplicate names.
						if (!this.m_objDataSet.Tables[0].Columns.Contains("Key"))
						{
							this.m_objDataSet.Tables[0].Columns.Add("Key");
						}
						if (!this.m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
						{
							this.m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
						}
						if (!this.m_objDataSet.Tables[0].Columns.Contains("sDTTime"))
						{
							this.m_objDataSet.Tables[0].Columns.Add(new DataColumn("sDTTime"));
						}
						for (int l_nRowIndex = 0; l_nRowIndex < this.m_objDataSet.Tables[0].Rows.Count; l_nRowIndex++)
						{
							// Locals live outside the row loop, so when a column is missing or
							// Segment is not MUTUALFUND the previous row's value carries over into
							// this row.
							if (this.m_objDataSet.Tables[0].Columns.Contains("Segment"))
							{
								l_strSegment = this.m_objDataSet.Tables[0].Rows[l_nRowIndex]["Segment"].ToString();
								if (l_strSegment == "MUTUALFUND")
								{
									l_nExchangeKey = (int)CCommonConstants.InfoFeedGlobalSegmentTypes.InfoFeedGlobalSegmentTypes_MUTUALFUND;
								}
							}
							l_nInstrumentKey = Convert.ToInt32(CCommonConstants.InfoFeedGlobalInstrumentTypes.InfoFeedGlobalInstrumentTypes_INDEX);
							if (this.m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
							{
								l_nTPILCode = Convert.ToInt32(this.m_objDataSet.Tables[0].Rows[l_nRowIndex]["TPILCode"]);
							}
							if (this.m_objDataSet.Tables[0].Columns.Contains("Instrument"))
							{
								l_strInstrument = this.m_objDataSet.Tables[0].Rows[l_nRowIndex]["Instrument"].ToString();
							}
							if (this.m_objDataSet.Tables[0].Columns.Contains("TPSchemeCode"))
							{
								l_strTPSchemeCode = this.m_objDataSet.Tables[0].Rows[l_nRowIndex]["TPSchemeCode"].ToString();
							}
							if (this.m_objDataSet.Tables[0].Columns.Contains("nSchemeType"))
							{
								l_nSchemeType = Convert.ToInt32(this.m_objDataSet.Tables[0].Rows[l_nRowIndex]["nSchemeType"]);
							}
							if (this.m_objDataSet.Tables[0].Columns.Contains("nSchemeCategory"))
							{
								l_nSchemeCategory = Convert.ToInt32(this.m_objDataSet.Tables[0].Rows[l_nRowIndex]["nSchemeCategory"]);
							}
							if (this.m_objDataSet.Tables[0].Columns.Contains("sSchemeName"))
							{
								l_strSchemeName = Convert.ToString(this.m_objDataSet.Tables[0].Rows[l_nRowIndex]["sSchemeName"]);
							}
							if (this.m_objDataSet.Tables[0].Columns.Contains("SchemeCategory"))
							{
								l_strSchemeCategory = Convert.ToString(this.m_objDataSet.Tables[0].Rows[l_nRowIndex]["SchemeCategory"]);
							}
							if (l_nExchangeKey == (int)CCommonConstants.InfoFeedGlobalSegmentTypes.InfoFeedGlobalSegmentTypes_MUTUALFUND)
							{
								l_nInstrumentKey = (int)CCommonConstants.InfoFeedGlobalInstrumentTypes.InfoFeedGlobalInstrumentTypes_INDEX; ;
								// Builds
								// segment|instrument|TPILCode|TPSchemeCode|nSchemeType|nSchemeCategory;
								// e.g. TPILCode 101, scheme code ABC, type 2 and category 5 end in
								// "|101|ABC|2|5".
								l_strKey = l_nExchangeKey + "|" + l_nInstrumentKey + "|" + l_nTPILCode + "|" + l_strTPSchemeCode + "|" + l_nSchemeType + "|" + l_nSchemeCategory;
								this.m_objDataSet.Tables[0].Rows[l_nRowIndex]["Key"] = l_strKey;
								// e.g. scheme name "Growth Fund " and category "Large Cap" give
								// "Growth Fund Large Cap Category"; only the name is trimmed.
								l_strSybolForChart = l_strSchemeName.Trim() + " " + l_strSchemeCategory + " " + "Category";
								this.m_objDataSet.Tables[0].Rows[l_nRowIndex]["SymbolForChart"] = l_strSybolForChart;
							}
							if (this.m_objDataSet.Tables[0].Columns.Contains("sDTTime"))
							{
								try
								{
									// Reformats the DateTime column as dd-MMM-yyyy into sDTTime;
									// an unparsable value or a missing DateTime column throws here
									// and leaves the cell empty.
									this.m_objDataSet.Tables[0].Rows[l_nRowIndex]["sDTTime"] = DateTime.Parse(this.m_objDataSet.Tables[0].Rows[l_nRowIndex]["DateTime"].ToString()).ToString("dd-MMM-yyyy");
								}
								catch (Exception f_objException)
								{

								}
							}
							// Every cell that converts to decimal zero, numeric or text "0",
							// becomes DBNull so the grid shows it blank; non-numeric cells throw
							// and are left unchanged.
							for (int l_nColumnIndex = 0; l_nColumnIndex < this.m_objDataSet.Tables[0].Columns.Count; l_nColumnIndex++)
							{
								try
								{
									if (Convert.ToDecimal(this.m_objDataSet.Tables[0].Rows[l_nRowIndex][l_nColumnIndex]) == 0)
									{
										this.m_objDataSet.Tables[0].Rows[l_nRowIndex][l_nColumnIndex] = System.DBNull.Value;
									}
								}
								catch (Exception fe_objException)
								{
								}
							}//end column for
						}//end row for
					}
				}
				catch (Exception f_objException)
				{
					TickerPlant_Common.CErrorLog.WriteLog(this.m_strFormName.ToString(), "CreateChartKey()", f_objException.Message, (short)eUILogEnumList.LOG_FILE_CONDITIONAL);
				}
				finally
				{
				}
			}
			return 0;
		}

		#region Visual Studio Designer Events

		/// <summary>
		/// copy object
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">event args</param>
		private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
		{
			try
			{
				// Raises the base-form copy event with this form as its argument; any failure is
				// only logged.
				this.fireEventCopyObject(this);
			}
			catch (Exception f_objException)
			{
				TickerPlant_Common.CErrorLog.WriteLog("CFrmNAVReport", "m_ToolStripMenuItemCopyObject_Click()", f_objException.Message, (short)eUILogEnumList.LOG_FILE_CONDITIONAL);
			}
		}

		/// <summary>
		/// cut object
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">event args</param>
		private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
		{
			try
			{
				// Same as copy but raises the cut event.
				this.fireEventCutObject(this);
			}
			catch (Exception f_objException)
			{
				TickerPlant_Common.CErrorLog.WriteLog("CFrmNAVReport", "m_ToolStripMenuItemCutObject_Click()", f_objException.Message, (short)eUILogEnumList.LOG_FILE_CONDITIONAL);
			}
		}

		/// <summary>
		/// call back on main thread
		/// </summary>
		public override void CallBackOnMainThread()
		{
			try
			{
				// Takes the same lock as the worker so the tables are not replaced while controls
				// are filled from them.
				lock (this.m_objDataSet)
				{
					// Cleared first so a lookup reply or a report without paging data leaves no
					// old counter text.
					this.m_TxtBoxCounter.Text = "";
					// A lookup reply is indexed up to table 6, so it must carry all seven tables.
					if (this.m_objDataSet.Tables.Count > 6)
					{
						this.m_CategoryArrayList.Clear();
						this.m_SubAllCategoryArrayList.Clear();
						this.m_SubEquityCategoryArrayList.Clear();
						this.m_SubHybridCategoryArrayList.Clear();
						this.m_SubDebtCategoryArrayList.Clear();
						this.m_SubSolutionOrientedCategoryArrayList.Clear();
						this.m_SubOtherCategoryArrayList.Clear();
						if (this.m_objDataSet.Tables[0].Columns.Contains("sParentCategory"))
						{
							for (int l_nIndex = 0; l_nIndex < this.m_objDataSet.Tables[0].Rows.Count; l_nIndex++)
							{
								// Collects one parent category per row of table 0, duplicates
								// included, in reply order.
								this.m_CategoryArrayList.Add(this.m_objDataSet.Tables[0].Rows[l_nIndex]["sParentCategory"].ToString());
							}
						}

						if (this.m_objDataSet.Tables[1].Columns.Contains("sSchemeCategoryName"))
						{
							for (int l_nIndex = 0; l_nIndex < this.m_objDataSet.Tables[1].Rows.Count; l_nIndex++)
							{
								// The sub-category lists are cleared above along with
								// m_CategoryArrayList, so a second lookup reply replaces the
								// names rather than adding duplicates.
								this.m_SubAllCategoryArrayList.Add(this.m_objDataSet.Tables[1].Rows[l_nIndex]["sSchemeCategoryName"].ToString());
							}
						}

						if (this.m_objDataSet.Tables[2].Columns.Contains("sSchemeCategoryName"))
						{
							for (int l_nIndex = 0; l_nIndex < this.m_objDataSet.Tables[2].Rows.Count; l_nIndex++)
							{
								this.m_SubEquityCategoryArrayList.Add(this.m_objDataSet.Tables[2].Rows[l_nIndex]["sSchemeCategoryName"].ToString());
							}
						}

						if (this.m_objDataSet.Tables[3].Columns.Contains("sSchemeCategoryName"))
						{
							for (int l_nIndex = 0; l_nIndex < this.m_objDataSet.Tables[3].Rows.Count; l_nIndex++)
							{
								this.m_SubHybridCategoryArrayList.Add(this.m_objDataSet.Tables[3].Rows[l_nIndex]["sSchemeCategoryName"].ToString());
							}
						}

						if (this.m_objDataSet.Tables[4].Columns.Contains("sSchemeCategoryName"))
						{
							for (int l_nIndex = 0; l_nIndex < this.m_objDataSet.Tables[4].Rows.Count; l_nIndex++)
							{
								this.m_SubDebtCategoryArrayList.Add(this.m_objDataSet.Tables[4].Rows[l_nIndex]["sSchemeCategoryName"].ToString());
							}
						}

						if (this.m_objDataSet.Tables[5].Columns.Contains("sSchemeCategoryName"))
						{
							for (int l_nIndex = 0; l_nIndex < this.m_objDataSet.Tables[5].Rows.Count; l_nIndex++)
							{
								this.m_SubSolutionOrientedCategoryArrayList.Add(this.m_objDataSet.Tables[5].Rows[l_nIndex]["sSchemeCategoryName"].ToString());
							}
						}

						if (this.m_objDataSet.Tables[6].Columns.Contains("sSchemeCategoryName"))
						{
							for (int l_nIndex = 0; l_nIndex < this.m_objDataSet.Tables[6].Rows.Count; l_nIndex++)
							{
								this.m_SubOtherCategoryArrayList.Add(this.m_objDataSet.Tables[6].Rows[l_nIndex]["sSchemeCategoryName"].ToString());
							}
						}
						// Runs only after all seven lists are rebuilt, since the combo fill reads
						// them.
						this.FillMainSchemeCategoryComboBox();
					}
					else
					{
						if (this.m_objDataSet.Tables.Count > 0)
						{
							if( this.m_objDataSet.Tables.Count > 0)
							{
								// Clearing the binding before assigning table 0 makes the grid
								// rebuild its columns from the new reply.
								this.m_dgvGridView.DataSource = null;
								this.m_dgvGridView.DataSource = this.m_objDataSet.Tables[0];
								// Hiding is by column name, so a reply lacking any of these
								// columns simply skips it.
								if (this.m_bisDefault )
								{
									for(int l_nIndex = 0; l_nIndex < this.m_dgvGridView.Columns.Count ; l_nIndex++)
									{
										switch (this.m_dgvGridView.Columns[l_nIndex].Name)
										{
											case "nYieldToMaturity":
											case "nAverageMaturity":
											case "sAverageMaturatyPeriod":
											case "nModifiedDuration":
											case "sModifiedDurationPeriod":
											case "nStandardDeviation":
											case "nSharpeRatio":
											case "nBeta":
											case "nPortfolioTurnover":
											case "sPortfolioTurnoverPeriod":
											case "nExpenseRegular":
											case "nExpenseDirect":
											case "nAUM":
												this.m_dgvGridView.Columns[l_nIndex].Visible = false;
												break;
											default:
												break;
										}
									}
								}
								if (this.m_objDataSet.Tables[0].Rows.Count > 0)
								{
									if (this.m_objDataSet.Tables.Count > 2)
									{
										if (this.m_objDataSet.Tables[2].Rows.Count > 0)
										{
											if (this.m_objDataSet.Tables[2].Columns.Contains("MaxDateTime"))
											{
												if (this.m_objDataSet.Tables[2].Rows[0]["MaxDateTime"].ToString() != "")
												{
													// Takes MaxDateTime from the first row of table 2,
													// shifts it by LORVADEX_TIME_ZONE_OFFSET seconds and
													// formats it as dd-MMMM-yyyy HH:mm; " IST" is added
													// only when that offset is zero.
													this.m_strLastUpdate = Convert.ToDateTime(this.m_objDataSet.Tables[2].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
													this.m_strLastUpdate = "   LUT : " + this.m_strLastUpdate;
													if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
													{
														this.m_strLastUpdate += " IST";
													}
												}
												else
												{
													this.m_strLastUpdate = "";
												}
											}
										}
									}
								}
							}
							if (this.m_objDataSet.Tables.Count > 1)
							{
								if (this.m_objDataSet.Tables[1].Rows.Count > 0)
								{
									// Paging values come from the first row of table 1; e.g. start
									// 51, last 100, total 240 display as "51 To 100 Of 240".
									this.m_nTotalPageCount = Convert.ToInt32(this.m_objDataSet.Tables[1].Rows[0]["nTotalPageCount"]);
									int l_nCurrentPageStartNumber = Convert.ToInt32(this.m_objDataSet.Tables[1].Rows[0]["nCurrentPageStartNumber"]);
									int l_nCurrentPageLastNumber = Convert.ToInt32(this.m_objDataSet.Tables[1].Rows[0]["nCurrentPageLastNumber"]);
									int l_nTotalCount = Convert.ToInt32(this.m_objDataSet.Tables[1].Rows[0]["nTotalRowCount"]);

									string l_strCount = Convert.ToString(l_nCurrentPageStartNumber) + " To " + Convert.ToString(l_nCurrentPageLastNumber) + " Of " + Convert.ToString(l_nTotalCount);
									this.m_TxtBoxCounter.Text = l_strCount;
								}
							}
						}
					}
					// The caption changes only while the title is shown, but Tag is always updated
					// with the same text.
					if (base.IsTitleVisible)
					{
						this.Text = "Mutual Funds - NAV Report" + this.m_strLastUpdate;
					}
					base.Tag = "Mutual Funds - NAV Report" + this.m_strLastUpdate;
				}
				// Hidden after every reply; the catch block repeats this so the panel is also
				// cleared when handling fails.
				this.m_PanelFront.Visible = false;

				// Key and SymbolForChart are chart-lookup columns added by CreateChartKey and are
				// hidden from the grid on both success and failure paths.
				if (this.m_dgvGridView.Columns.Contains("Key"))
				{
					this.m_dgvGridView.Columns["Key"].Visible = false;
				}
				if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
				{
					this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
				}
			}
			catch (Exception f_objException)
			{
				// Repeats the success-path cleanup so a failed reply still hides the front panel
				// and the helper columns before logging.
				this.m_PanelFront.Visible = false;
				if (this.m_dgvGridView.Columns.Contains("Key"))
				{
					this.m_dgvGridView.Columns["Key"].Visible = false;
				}
				if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
				{
					this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
				}
				TickerPlant_Common.CErrorLog.WriteLog(this.m_strFormName, "CallBackOnMainThread()", f_objException.Message, (short)eUILogEnumList.LOG_FILE_ERROR);
			}
		}
		#endregion Visual Studio Designer Events
    }
}
