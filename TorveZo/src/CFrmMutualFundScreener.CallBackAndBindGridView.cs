using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.CSharp;
using System.Collections;
using TickerPlant_Common;
using System.Data;
using System.Globalization;
using System.ComponentModel;
using TickerPlant_UI;
using FennoRel;
namespace TorveZo
{
	public partial class CFrmMutualFundScreener : frmUIBaseAsync
	{
		// TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// TICKERPLANT_MF_ORDER_BY_COMBO_FIRST_ITEM: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// TICKERPLANT_MF_ORDER_BY_COMBO_SECOND_ITEM: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// TICKERPLANT_MF_ORDER_BY_COMBO_THIRD_ITEM: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// TICKERPLANT_MF_ORDER_BY_COMBO_FOURTH_ITEM: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// TICKERPLANT_MF_ORDER_BY_COMBO_FIFTH_ITEM: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// TICKERPLANT_MF_ORDER_BY_COMBO_SIXTH_ITEM: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// TICKERPLANT_MF_ORDER_BY_COMBO_SEVENTH_ITEM: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// TICKERPLANT_MF_ORDER_BY_COMBO_EIGHT_ITEM: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// TICKERPLANT_MF_ORDER_BY_COMBO_NINE_ITEM: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// TICKERPLANT_MF_ORDER_BY_COMBO_TEN_ITEM: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// TICKERPLANT_MF_ORDER_BY_COMBO_ELEVEN_ITEM: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// TICKERPLANT_MF_ORDER_BY_COMBO_TWELVE_ITEM: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// TICKERPLANT_MF_ORDER_BY_COMBO_ONE_DAY: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// TICKERPLANT_MF_ORDER_BY_COMBO_THREE_DAY: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_dgvGridView: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_TPComboBoxOrderBy: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_TPComboBoxMainSchemeCategory: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_bIsComingFromWorkSpace: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_strMainSchemeCategory: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_CategoryArrayList: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_SubAllCategoryArrayList: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_SubEquityCategoryArrayList: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_SubHybridCategoryArrayList: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_SubDebtCategoryArrayList: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_SubSolutionOrientedCategoryArrayList: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_SubOtherCategoryArrayList: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_dLatestNAVFrom: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_dLatestNAVTo: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d1WFrom: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d1WTo: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d1MFrom: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d1MTo: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d3MFrom: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d3MTo: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d6MFrom: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d6MTo: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d1YFrom: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d1YTo: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d3YFrom: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d3YTo: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d5YFrom: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d5YTo: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d10YFrom: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d10YTo: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d15YFrom: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d15YTo: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d20YFrom: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d20YTo: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d1DFrom: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d1DTo: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d3DFrom: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_d3DTo: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_dAUMFrom: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_dAUMTo: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_objDataSetFilter: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_strOrderBy: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_objDataSet: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_strMutualFundNames: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_strSchemeCategoryName: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_strPlan: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_strSchemeNameTextBox: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_strSchemeType: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_strLastUpdate: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		// m_strTitle: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
		/// <summary>
		/// Runs on the UI thread once the data set has arrived. It rebuilds the grid and the
		/// category lists and writes the last update time into the title. Any exception is
		/// logged and the loading panel is hidden.
		/// </summary>
		public override void CallBackOnMainThread()
		{
			try
			{
				// Locks the data set object itself, so code that refills it has to lock the same
				// instance for this to exclude it.
				lock (m_objDataSet)
				{
					if (this.m_objDataSet.Tables.Count > 0)
					{
						this.BindGridView();
						this.m_CategoryArrayList.Clear();
						// Tables 2 to 8 are read by fixed position. Table 2 holds parent
						// categories and 3 to 8 hold sub-category lists (all, equity, hybrid,
						// debt, solution oriented, other). Reordering the result sets would put
						// the wrong list into each combo.
						if (this.m_objDataSet.Tables[2].Columns.Contains("sParentCategory"))
						{
							for (int i = 0; i < this.m_objDataSet.Tables[2].Rows.Count; i++)
							{
								this.m_CategoryArrayList.Add(this.m_objDataSet.Tables[2].Rows[i]["sParentCategory"].ToString());
							}
						}
						this.m_SubAllCategoryArrayList.Clear();
						if (this.m_objDataSet.Tables[3].Columns.Contains("sSchemeCategoryName"))
						{
							for (int i = 0; i < this.m_objDataSet.Tables[3].Rows.Count; i++)
							{
								this.m_SubAllCategoryArrayList.Add(this.m_objDataSet.Tables[3].Rows[i]["sSchemeCategoryName"].ToString());
							}
						}
						this.m_SubEquityCategoryArrayList.Clear();
						if (this.m_objDataSet.Tables[4].Columns.Contains("sSchemeCategoryName"))
						{
							for (int i = 0; i < this.m_objDataSet.Tables[4].Rows.Count; i++)
							{
								this.m_SubEquityCategoryArrayList.Add(this.m_objDataSet.Tables[4].Rows[i]["sSchemeCategoryName"].ToString());
							}
						}
						this.m_SubHybridCategoryArrayList.Clear();
						if (this.m_objDataSet.Tables[5].Columns.Contains("sSchemeCategoryName"))
						{
							for (int i = 0; i < this.m_objDataSet.Tables[5].Rows.Count; i++)
							{
								this.m_SubHybridCategoryArrayList.Add(this.m_objDataSet.Tables[5].Rows[i]["sSchemeCategoryName"].ToString());
							}
						}
						this.m_SubDebtCategoryArrayList.Clear();
						if (this.m_objDataSet.Tables[6].Columns.Contains("sSchemeCategoryName"))
						{
							for (int i = 0; i < this.m_objDataSet.Tables[6].Rows.Count; i++)
							{
								this.m_SubDebtCategoryArrayList.Add(this.m_objDataSet.Tables[6].Rows[i]["sSchemeCategoryName"].ToString());
							}
						}
						this.m_SubSolutionOrientedCategoryArrayList.Clear();
						if (this.m_objDataSet.Tables[7].Columns.Contains("sSchemeCategoryName"))
						{
							for (int i = 0; i < this.m_objDataSet.Tables[7].Rows.Count; i++)
							{
								this.m_SubSolutionOrientedCategoryArrayList.Add(this.m_objDataSet.Tables[7].Rows[i]["sSchemeCategoryName"].ToString());
							}
						}
						this.m_SubOtherCategoryArrayList.Clear();
						if (this.m_objDataSet.Tables[8].Columns.Contains("sSchemeCategoryName"))
						{
							for (int i = 0; i < this.m_objDataSet.Tables[8].Rows.Count; i++)
							{
								this.m_SubOtherCategoryArrayList.Add(this.m_objDataSet.Tables[8].Rows[i]["sSchemeCategoryName"].ToString());
							}
						}
						// The main category combo is refilled only when it is still empty or when
						// settings come from a workspace, so a user's existing choice is kept on
						// later refreshes.
						if (this.m_TPComboBoxMainSchemeCategory.Text == "" || this.m_bIsComingFromWorkSpace)
						{
							this.FillMainSchemeCategoryComboBox();
						}
						if (this.m_objDataSet.Tables[0].Rows.Count > 0)
						{
							if (this.m_objDataSet.Tables.Count > 1)
							{
								if (this.m_objDataSet.Tables[1].Rows.Count > 0)
								{
									if (this.m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
									{
										// The timestamp is read from the first row of table 1
										// only. An empty value clears the suffix, but a missing
										// column or row keeps the previous text.
										if (this.m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
										{
											DateTime dtLastUpdate = Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString());
											// The offset is in seconds and is added to the stored
											// time. For example, an offset of -19800 moves 15:30
											// back to 10:00. The IST label is added only when the
											// offset is zero.
											dtLastUpdate = dtLastUpdate.AddSeconds((double)(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET));
											this.m_strLastUpdate = dtLastUpdate.ToString("dd-MMMM-yyyy HH:mm");
											this.m_strLastUpdate = "   LUT : " + this.m_strLastUpdate;
											if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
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
					if (this.IsTitleVisible)
					{
						this.Text = this.m_strTitle + this.m_strLastUpdate;
					}
					// Tag always keeps the bare title, even when the visible title carries the
					// last update suffix.
					this.Tag = this.m_strTitle;
					// These helper columns are hidden on every callback because rebinding the grid
					// can recreate them.
					if (this.m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
					{
						this.m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
					}
					if (this.m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
					{
						this.m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
					}
				}
				this.m_PanelFront.Visible = false;
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog("CFrmMutualFundScreener", "CallBackOnMainThread()", ex.Message, 1);
				this.m_PanelFront.Visible = false;
			}
		}
		/// <summary>
		/// Filters, sorts and pages table 0 of a copy of the data set. Filtering and sorting work
		/// on the copy's DefaultView, so the shared data set is never changed.
		/// </summary>
		private void BindGridView()
		{
			string strCategoryFilter = "";
			string strValueFilter = "";
			string strSortOrder = "";
			if (this.m_objDataSet != null)
			{
				if (this.m_objDataSet.Tables.Count != 0)
				{
					DataSet dataSet = new DataSet();
					dataSet = this.m_objDataSet.Copy();
					DataView defaultView = dataSet.Tables[0].DefaultView;
					if (this.m_bIsComingFromWorkSpace)
					{
						this.m_strSchemeCategoryName = base.MutualFundCategoryName;
						this.m_strMainSchemeCategory = this.m_strMutulFundMainCategoryName;
						this.m_strPlan = this.m_strMutulFundPlan;
					}
					// Empty selections become the sentinel "ALL", which means no restriction.
					// Scheme type and fund names instead default to "-1", so they still produce an
					// "in (-1)" clause.
					if (this.m_strSchemeCategoryName == "")
					{
						this.m_strSchemeCategoryName = "ALL";
					}
					if (this.m_strMainSchemeCategory == "")
					{
						this.m_strMainSchemeCategory = "ALL";
					}
					if (this.m_strPlan == "")
					{
						this.m_strPlan = "ALL";
					}
					if (this.m_strSchemeType == "")
					{
						this.m_strSchemeType = "-1";
					}
					if (this.m_strMutualFundNames == "")
					{
						this.m_strMutualFundNames = "-1";
					}
					if (this.m_strSchemeCategoryName != "ALL")
					{
						// The category, type, fund and plan values are placed inside "in (...)"
						// unescaped. They must already be quoted, comma-separated lists in
						// DataView expression syntax, for example 'Large Cap','Mid Cap'.
						strCategoryFilter += "SubCategory  in (" + this.m_strSchemeCategoryName + ") AND ";
					}
					if (this.m_strSchemeType != "ALL")
					{
						strCategoryFilter += "sPremiumName  in (" + this.m_strSchemeType + ") AND ";
					}
					if (this.m_strMutualFundNames != "ALL")
					{
						strCategoryFilter += "sMutualFundName in (" + this.m_strMutualFundNames + ") AND ";
					}
					if (this.m_strMainSchemeCategory != "ALL" && this.m_strMainSchemeCategory != "Select All")
					{
						// A single category is quoted here, and embedded apostrophes are doubled
						// as the DataView expression syntax requires.
						strCategoryFilter += "Category = '" + this.m_strMainSchemeCategory.Replace("'", "''") + "' AND ";
					}
					if (this.m_strPlan != "ALL" && this.m_strPlan != "Select All")
					{
						strCategoryFilter += "sPlanName in ( " + this.m_strPlan + ") AND ";
					}
					// Each bound is applied only when its config text is non-empty, not when the
					// parsed double is non-zero. A From of 0 entered by the user therefore still
					// filters. The double is formatted with the invariant culture, so the
					// expression always uses a dot decimal separator.
					if (this.m_objMFScreenerConfig.m_strLatestNAVFrom != "")
					{
						strValueFilter = strValueFilter + "nCurrentNAVValue >= " + this.m_dLatestNAVFrom.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_strLatestNAVTo != "")
					{
						strValueFilter = strValueFilter + "nCurrentNAVValue <= " + this.m_dLatestNAVTo.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_strAUMFrom != "")
					{
						strValueFilter = strValueFilter + "nAUM >= " + this.m_dAUMFrom.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_strAUMTo != "")
					{
						strValueFilter = strValueFilter + "nAUM <= " + this.m_dAUMTo.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str1DRFrom != "")
					{
						strValueFilter = strValueFilter + "n1DaysChangeValue >= " + this.m_d1DFrom.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str1DRTo != "")
					{
						strValueFilter = strValueFilter + "n1DaysChangeValue <= " + this.m_d1DTo.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str3DRFrom != "")
					{
						strValueFilter = strValueFilter + "n3DayChangeValue >= " + this.m_d3DFrom.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str3DRTo != "")
					{
						strValueFilter = strValueFilter + "n3DayChangeValue <= " + this.m_d3DTo.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str1WRFrom != "")
					{
						strValueFilter = strValueFilter + "nWeeklyChangeValue >= " + this.m_d1WFrom.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str1WRTo != "")
					{
						strValueFilter = strValueFilter + "nWeeklyChangeValue <= " + this.m_d1WTo.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str1MRFrom != "")
					{
						strValueFilter = strValueFilter + "nMonthlyChangeValue >= " + this.m_d1MFrom.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str1MRTo != "")
					{
						strValueFilter = strValueFilter + "nMonthlyChangeValue <= " + this.m_d1MTo.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str3MRFrom != "")
					{
						strValueFilter = strValueFilter + "nQuarterlyChangeValue >= " + this.m_d3MFrom.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str3MRTo != "")
					{
						strValueFilter = strValueFilter + "nQuarterlyChangeValue <= " + this.m_d3MTo.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str6MRFrom != "")
					{
						strValueFilter = strValueFilter + "nHalfYearlyChangeValue >= " + this.m_d6MFrom.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str6MRTo != "")
					{
						strValueFilter = strValueFilter + "nHalfYearlyChangeValue <= " + this.m_d6MTo.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str1YRFrom != "")
					{
						strValueFilter = strValueFilter + "nYearlyChangeValue >= " + this.m_d1YFrom.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str1YRTo != "")
					{
						strValueFilter = strValueFilter + "nYearlyChangeValue <= " + this.m_d1YTo.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str3YRFrom != "")
					{
						strValueFilter = strValueFilter + "n3YearlyChangeValue >= " + this.m_d3YFrom.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str3YRTo != "")
					{
						strValueFilter = strValueFilter + "n3YearlyChangeValue <= " + this.m_d3YTo.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str5YRFrom != "")
					{
						strValueFilter = strValueFilter + "n5YearlyChangeValue >= " + this.m_d5YFrom.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str5YRTo != "")
					{
						strValueFilter = strValueFilter + "n5YearlyChangeValue <= " + this.m_d5YTo.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str10YRFrom != "")
					{
						strValueFilter = strValueFilter + "n10YearlyChangeValue >= " + this.m_d10YFrom.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str10YRTo != "")
					{
						strValueFilter = strValueFilter + "n10YearlyChangeValue <= " + this.m_d10YTo.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str15YRFrom != "")
					{
						strValueFilter = strValueFilter + "n15YearlyChangeValue >= " + this.m_d15YFrom.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str15YRTo != "")
					{
						strValueFilter = strValueFilter + "n15YearlyChangeValue <= " + this.m_d15YTo.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str20YRFrom != "")
					{
						strValueFilter = strValueFilter + "n20YearlyChangeValue >= " + this.m_d20YFrom.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (this.m_objMFScreenerConfig.m_str20YRTo != "")
					{
						strValueFilter = strValueFilter + "n20YearlyChangeValue <= " + this.m_d20YTo.ToString(CultureInfo.InvariantCulture) + " AND ";
					}
					if (strCategoryFilter != "" || strValueFilter != "")
					{
						if (strCategoryFilter != "")
						{
							// Removes the trailing " AND " (5 characters) that each clause
							// appends. For example, "A AND B AND " becomes "A AND B".
							strCategoryFilter = strCategoryFilter.Substring(0, strCategoryFilter.Length - 5);
							// The category filter alone is applied only when fund, sub-category or
							// scheme type is restricted. A main category or plan restriction by
							// itself takes effect only together with a value filter.
							if (this.m_strMutualFundNames != "ALL" || this.m_strSchemeCategoryName != "ALL" || this.m_strSchemeType != "ALL")
							{
								defaultView.RowFilter = strCategoryFilter;
							}
						}
						if (strValueFilter != "")
						{
							strValueFilter = strValueFilter.Substring(0, strValueFilter.Length - 5);
							if (strCategoryFilter != "")
							{
								defaultView.RowFilter = strCategoryFilter + " AND " + strValueFilter;
							}
							else
							{
								defaultView.RowFilter = strValueFilter;
							}
						}
						// m_objDataSetFilter holds a snapshot of the filtered view, and then of
						// the sorted view, replacing its tables each time. The grid binds to
						// dataSet2 built below, not to this snapshot.
						this.m_objDataSetFilter.Tables.Clear();
						DataTable dataTable = new DataTable("Table4");
						dataTable = defaultView.ToTable();
						dataTable.TableName = "Table4";
						this.m_objDataSetFilter.Tables.Add(dataTable);
					}
					// The order text must match one of the combo constants exactly. An unknown
					// text leaves the view unsorted. Every numeric sort is descending and only the
					// scheme name sorts ascending.
					if (this.m_strOrderBy != "")
					{
						switch (this.m_strOrderBy)
						{
							case TICKERPLANT_MF_ORDER_BY_COMBO_FIRST_ITEM:
								strSortOrder = "sSchemeName ASC";
								break;
							case TICKERPLANT_MF_ORDER_BY_COMBO_SECOND_ITEM:
								strSortOrder = "nCurrentNAVValue DESC";
								break;
							case TICKERPLANT_MF_ORDER_BY_COMBO_ONE_DAY:
								strSortOrder = "n1DaysChangeValue DESC";
								break;
							case TICKERPLANT_MF_ORDER_BY_COMBO_THREE_DAY:
								strSortOrder = "n3DayChangeValue DESC";
								break;
							case TICKERPLANT_MF_ORDER_BY_COMBO_THIRD_ITEM:
								strSortOrder = "nWeeklyChangeValue DESC";
								break;
							case TICKERPLANT_MF_ORDER_BY_COMBO_FOURTH_ITEM:
								strSortOrder = "nMonthlyChangeValue DESC";
								break;
							case TICKERPLANT_MF_ORDER_BY_COMBO_FIFTH_ITEM:
								strSortOrder = "nQuarterlyChangeValue DESC";
								break;
							case TICKERPLANT_MF_ORDER_BY_COMBO_SIXTH_ITEM:
								strSortOrder = "nHalfYearlyChangeValue DESC";
								break;
							case TICKERPLANT_MF_ORDER_BY_COMBO_SEVENTH_ITEM:
								strSortOrder = "nYearlyChangeValue DESC";
								break;
							case TICKERPLANT_MF_ORDER_BY_COMBO_EIGHT_ITEM:
								strSortOrder = "n3YearlyChangeValue DESC";
								break;
							case TICKERPLANT_MF_ORDER_BY_COMBO_NINE_ITEM:
								strSortOrder = "n5YearlyChangeValue DESC";
								break;
							case TICKERPLANT_MF_ORDER_BY_COMBO_TEN_ITEM:
								strSortOrder = "n10YearlyChangeValue DESC";
								break;
							case TICKERPLANT_MF_ORDER_BY_COMBO_ELEVEN_ITEM:
								strSortOrder = "n15YearlyChangeValue  DESC";
								break;
							case TICKERPLANT_MF_ORDER_BY_COMBO_TWELVE_ITEM:
								strSortOrder = "n20YearlyChangeValue DESC";
								break;
						}
					}
					if (strSortOrder != "")
					{
						defaultView.Sort = strSortOrder;
						this.m_objDataSetFilter.Tables.Clear();
						DataTable dataTable2 = new DataTable("Table5");
						dataTable2 = defaultView.ToTable();
						dataTable2.TableName = "Table5";
						this.m_objDataSetFilter.Tables.Add(dataTable2);
					}
					// The grid source is cleared before paging is rebound, so the grid does not
					// keep showing rows from the previous binding.
					this.m_dgvGridView.m_dgvGridView.DataSource = null;
					if (defaultView != null)
					{
						DataSet dataSet2 = new DataSet();
						dataSet2.Tables.Add(defaultView.Table.Clone());
						for (int j = 0; j < defaultView.Count; j++)
						{
							// The name search is a case-insensitive substring match applied after
							// RowFilter, row by row, because the view filter above does not
							// include it. Imported rows keep the view's sort order.
							if (this.m_strSchemeNameTextBox == "")
							{
								dataSet2.Tables[0].ImportRow(defaultView[j].Row);
							}
							else
							{
								if (defaultView[j]["sSchemeName"].ToString().ToUpper().Contains(this.m_strSchemeNameTextBox.ToUpper()))
								{
									dataSet2.Tables[0].ImportRow(defaultView[j].Row);
								}
							}
						}
						// Page size is fixed at 50 rows per page of the paging grid.
						this.m_dgvGridView.TPNoOfRecords = 50;
						this.m_dgvGridView.TPDataSource = dataSet2.Tables[0];
					}
				}
			}
		}
		/// <summary>
		/// Fills the order-by combo in display order, which differs from the constant names (1 Day
		/// and 3 Day come before 1 Week). A saved GroupBy text is restored, otherwise the first
		/// item (scheme name) is selected. Errors are logged, not thrown.
		/// </summary>
		private void FillOrderByComboBox()
		{
			try
			{
				this.m_TPComboBoxOrderBy.Items.Clear();
				this.m_TPComboBoxOrderBy.Items.Add(TICKERPLANT_MF_ORDER_BY_COMBO_FIRST_ITEM);
				this.m_TPComboBoxOrderBy.Items.Add(TICKERPLANT_MF_ORDER_BY_COMBO_SECOND_ITEM);
				this.m_TPComboBoxOrderBy.Items.Add(TICKERPLANT_MF_ORDER_BY_COMBO_ONE_DAY);
				this.m_TPComboBoxOrderBy.Items.Add(TICKERPLANT_MF_ORDER_BY_COMBO_THREE_DAY);
				this.m_TPComboBoxOrderBy.Items.Add(TICKERPLANT_MF_ORDER_BY_COMBO_THIRD_ITEM);
				this.m_TPComboBoxOrderBy.Items.Add(TICKERPLANT_MF_ORDER_BY_COMBO_FOURTH_ITEM);
				this.m_TPComboBoxOrderBy.Items.Add(TICKERPLANT_MF_ORDER_BY_COMBO_FIFTH_ITEM);
				this.m_TPComboBoxOrderBy.Items.Add(TICKERPLANT_MF_ORDER_BY_COMBO_SIXTH_ITEM);
				this.m_TPComboBoxOrderBy.Items.Add(TICKERPLANT_MF_ORDER_BY_COMBO_SEVENTH_ITEM);
				this.m_TPComboBoxOrderBy.Items.Add(TICKERPLANT_MF_ORDER_BY_COMBO_EIGHT_ITEM);
				this.m_TPComboBoxOrderBy.Items.Add(TICKERPLANT_MF_ORDER_BY_COMBO_NINE_ITEM);
				this.m_TPComboBoxOrderBy.Items.Add(TICKERPLANT_MF_ORDER_BY_COMBO_TEN_ITEM);
				this.m_TPComboBoxOrderBy.Items.Add(TICKERPLANT_MF_ORDER_BY_COMBO_ELEVEN_ITEM);
				this.m_TPComboBoxOrderBy.Items.Add(TICKERPLANT_MF_ORDER_BY_COMBO_TWELVE_ITEM);
				if (this.GroupBy != null && this.GroupBy != "")
				{
					this.m_TPComboBoxOrderBy.Text = this.GroupBy;
				}
				else
				{
					this.m_TPComboBoxOrderBy.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog("CFrmMutualFundScreener", "FillOrderByComboBox()", ex.Message, 1);
			}
		}
	}
}
