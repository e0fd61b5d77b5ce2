/*
 * Builds the mutual fund screener's filter, grid and context-menu behaviour. SetAttributes is the
 * setup path: it loads the column profile and visual settings, reads fund names, scheme types and
 * categories, and fills the combo boxes. It then calls m_BtnApply_Click with null arguments to
 * issue the first request. Apply copies the combo selections and the numeric range strings of
 * m_objMFScreenerConfig into fields and m_stFilterCriteria, then calls FormAndProcessRequest.
 * m_bIsComingFromWorkSpace, set during setup, decides whether Apply overwrites the plan and
 * category criteria. m_objVisualSettingWorkSpace receives zoom font sizes and supplies label
 * colours.
 */
using System;
using System.Collections;
using System.Drawing;
using TickerPlant_Common;
using TickerPlant_UI;
using System.Windows.Forms;

namespace TorveZo
{
	public partial class CFrmMutualFundScreener : frmUIBaseAsync
	{
		#region Private Method

		/// <summary>
		/// Returns 0 on every path, including after a logged exception, so callers cannot tell
		/// success from failure. With a null dataset the combo ends up holding only the plain "ALL"
		/// string added first. A dataset with no tables also returns early with just that item.
		/// </summary>
		private short FillSchemeTypeComboBox()
		{
			try
			{
				m_TPComboBoxSchemeType.Items.Clear();
				m_TPComboBoxSchemeType.Items.Add("ALL");				
				if (m_objDataSetSchemeType != null)
				{
					if (m_objDataSetSchemeType.Tables.Count <= 0)
					{
						return 0;
					}
					string strLabelName = "";
					// The list is cleared again so the "ALL" added above is replaced by the first
					// entry added here, rather than appearing twice.
					m_TPComboBoxSchemeType.Items.Clear();
					FennoRel.CTPCheckComboBoxItemMVT objTPCheckComboBoxItemMVT;
					//First Item Should be ALL
					objTPCheckComboBoxItemMVT = new FennoRel.CTPCheckComboBoxItemMVT("ALL", m_TPComboBoxSchemeType.Items.Count);
					objTPCheckComboBoxItemMVT.Tag = "ALL";
					m_TPComboBoxSchemeType.Items.Add(objTPCheckComboBoxItemMVT.Tag);

					// Rows whose SchemeTypeName column is "ALL" are skipped so the leading ALL
					// entry stays unique. The text added for every other row comes from column
					// index 1, and only the Tag string goes into the combo.
					for (int nIndex = 0; nIndex <= m_objDataSetSchemeType.Tables[0].Rows.Count - 1; nIndex++)
					{
						if (Convert.ToString(m_objDataSetSchemeType.Tables[0].Rows[nIndex]["SchemeTypeName"]) != "ALL")
						{
							string strScheme = Convert.ToString(m_objDataSetSchemeType.Tables[0].Rows[nIndex][1]);
							strLabelName = strScheme;
							objTPCheckComboBoxItemMVT = new FennoRel.CTPCheckComboBoxItemMVT(strLabelName, m_TPComboBoxSchemeType.Items.Count);
							objTPCheckComboBoxItemMVT.Tag = strScheme; 
							m_TPComboBoxSchemeType.Items.Add(objTPCheckComboBoxItemMVT.Tag);
						}
					}
					// Refreshes the cached fund-name selection from the current ItemCheck value
					// while the scheme types are being rebuilt.
					m_strMutualFundNames = ItemCheck;
					if (m_TPComboBoxSchemeType.Items.Count > 0)
					{
						// Select first item in Schemetype if MutualFundSchemeName is not changed by the user
						// Select all when MutualFundSchemeName is changed by the user or mutualsundname is setup via workspace
						if (MutualFundSchemeName != "" && MutualFundSchemeName != null)
						{
						}
						else
						{
							// Only item 0 ("ALL") is checked, and only when MutualFundSchemeName
							// is null or empty. When a scheme name is already set, nothing is
							// checked here.
							m_TPComboBoxSchemeType.SetItemChecked(0, true);
						}
					}
				}
			}			
			catch(Exception exc)
			{
				CErrorLog.WriteLog("CFrmMutualFundScreener", "FillSchemeTypeComboBox()", exc.Message, eLogType.CARE_FOR_ATTENTION);                
			}
			return 0;
		}
		/// <summary>
		/// This function triggers once Apply button is clicked
		/// </summary>
		/// <remarks></remarks>
		private void m_BtnApply_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Snapshots the current selections of the check-combo boxes and the order-by text
				// before they are copied into m_stFilterCriteria further down.
				m_strSchemeType = ItemCheckSchemeType;
				m_strSchemeCategoryName = ItemCheckCategory;
				m_strMutualFundNames = ItemCheck;
				m_strOrderBy = m_TPComboBoxOrderBy.Text;

				//Set Defaults
				m_dLatestNAVFrom = 0;
				m_dLatestNAVTo = 0;

				// Each return-range bound is reset to 0 first, so a bound whose config string is
				// empty stays at 0 instead of keeping the value from the previous Apply.
				m_d1DFrom = 0;
				m_d1DTo = 0;
				m_d3DFrom = 0;
				m_d3DTo = 0;
				m_d1WFrom = 0;
				m_d1WTo = 0;
				m_d1MFrom = 0;
				m_d1MTo = 0;
				m_d3MFrom = 0;
				m_d3MTo = 0;
				m_d6MFrom = 0;
				m_d6MTo = 0;
				m_d1YFrom = 0;
				m_d1YTo = 0;
				m_d3YFrom = 0;
				m_d3YTo = 0;
				m_d5YFrom = 0;
				m_d5YTo = 0;
				m_d10YFrom = 0;
				m_d10YTo = 0;
				m_d15YFrom = 0;
				m_d15YTo = 0;
				m_d20YFrom = 0;
				m_d20YTo = 0;

				// Convert.ToInt32 on a null SelectedValue yields 0. Both scheme-type fields
				// receive the same number.
				m_nSchemeType = Convert.ToInt32(m_TPComboBoxSchemeType.SelectedValue);
				m_nMFSchemeType = Convert.ToInt32(m_TPComboBoxSchemeType.SelectedValue);
				m_stFilterCriteria.m_strMutulFundSchemeName = m_strSchemeType;
				m_stFilterCriteria.m_strMutulFundCategoryName = m_strSchemeCategoryName;
				m_stFilterCriteria.m_strMutulFundName = m_strMutualFundNames;
				m_stFilterCriteria.m_strGroupBy = m_strOrderBy;
				// A pending config in m_objMFScreenerConfigTemp, when present, replaces the active
				// config before its range strings are read.
				if (m_objMFScreenerConfigTemp != null)
				{
					m_objMFScreenerConfig = m_objMFScreenerConfigTemp;
				}

				if (m_objMFScreenerConfig.m_strLatestNAVFrom != "")
				{
					m_dLatestNAVFrom = Convert.ToDouble(m_objMFScreenerConfig.m_strLatestNAVFrom);
					m_objMFScreenerConfig.m_strLatestNAVFrom = Convert.ToString(m_dLatestNAVFrom);
				}
				if (m_objMFScreenerConfig.m_strLatestNAVTo != "")
				{
					m_dLatestNAVTo = Convert.ToDouble(m_objMFScreenerConfig.m_strLatestNAVTo);
					m_objMFScreenerConfig.m_strLatestNAVTo = Convert.ToString(m_dLatestNAVTo);
				}
				if (m_objMFScreenerConfig.m_strAUMFrom != "")
				{
					m_dAUMFrom = Convert.ToDouble(m_objMFScreenerConfig.m_strAUMFrom);
					m_objMFScreenerConfig.m_strAUMFrom = Convert.ToString(m_dAUMFrom);
				}
				if (m_objMFScreenerConfig.m_strAUMTo != "")
				{
					m_dAUMTo = Convert.ToDouble(m_objMFScreenerConfig.m_strAUMTo);
					m_objMFScreenerConfig.m_strAUMTo = Convert.ToString(m_dAUMTo);
				}
				if (m_objMFScreenerConfig.m_str1DRFrom != "")
				{
					m_d1DFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str1DRFrom);
					m_objMFScreenerConfig.m_str1DRFrom = Convert.ToString(m_d1DFrom);
				}
				if (m_objMFScreenerConfig.m_str1DRTo != "")
				{
					m_d1DTo = Convert.ToDouble(m_objMFScreenerConfig.m_str1DRTo);
					m_objMFScreenerConfig.m_str1DRTo = Convert.ToString(m_d1DTo);
				}
				if (m_objMFScreenerConfig.m_str3DRFrom != "")
				{
					m_d3DFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str3DRFrom);
					m_objMFScreenerConfig.m_str3DRFrom = Convert.ToString(m_d3DFrom);
				}
				if (m_objMFScreenerConfig.m_str3DRTo != "")
				{
					m_d3DTo = Convert.ToDouble(m_objMFScreenerConfig.m_str3DRTo);
					m_objMFScreenerConfig.m_str3DRTo = Convert.ToString(m_d3DTo);
				}
				if (m_objMFScreenerConfig.m_str1WRFrom != "")
				{
					m_d1WFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str1WRFrom);
					m_objMFScreenerConfig.m_str1WRFrom = Convert.ToString(m_d1WFrom);
				}
				if (m_objMFScreenerConfig.m_str1WRTo != "")
				{
					m_d1WTo = Convert.ToDouble(m_objMFScreenerConfig.m_str1WRTo);
					m_objMFScreenerConfig.m_str1WRTo = Convert.ToString(m_d1WTo);
				}
				if (m_objMFScreenerConfig.m_str1MRFrom != "")
				{
					m_d1MFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str1MRFrom);
					m_objMFScreenerConfig.m_str1MRFrom = Convert.ToString(m_d1MFrom);
				}
				if (m_objMFScreenerConfig.m_str1MRTo != "")
				{
					m_d1MTo = Convert.ToDouble(m_objMFScreenerConfig.m_str1MRTo);
					m_objMFScreenerConfig.m_str1MRTo = Convert.ToString(m_d1MTo);
				}
				if (m_objMFScreenerConfig.m_str3MRFrom != "")
				{
					m_d3MFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str3MRFrom);
					m_objMFScreenerConfig.m_str3MRFrom = Convert.ToString(m_d3MFrom);
				}
				if (m_objMFScreenerConfig.m_str3MRTo != "")
				{
					m_d3MTo = Convert.ToDouble(m_objMFScreenerConfig.m_str3MRTo);
					m_objMFScreenerConfig.m_str3MRTo = Convert.ToString(m_d3MTo);           
				}
				if (m_objMFScreenerConfig.m_str6MRFrom != "")
				{
					m_d6MFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str6MRFrom);
					m_objMFScreenerConfig.m_str6MRFrom = Convert.ToString(m_d6MFrom);
				}
				if (m_objMFScreenerConfig.m_str6MRTo != "")
				{
					m_d6MTo = Convert.ToDouble(m_objMFScreenerConfig.m_str6MRTo);
					m_objMFScreenerConfig.m_str6MRTo = Convert.ToString(m_d6MTo);
				}
				if (m_objMFScreenerConfig.m_str1YRFrom != "")
				{
					m_d1YFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str1YRFrom);
					m_objMFScreenerConfig.m_str1YRFrom = Convert.ToString(m_d1YFrom);
				}
				if (m_objMFScreenerConfig.m_str1YRTo != "")
				{
					m_d1YTo = Convert.ToDouble(m_objMFScreenerConfig.m_str1YRTo);
					m_objMFScreenerConfig.m_str1YRTo = Convert.ToString(m_d1YTo);
				}
				if (m_objMFScreenerConfig.m_str3YRFrom != "")
				{
					m_d3YFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str3YRFrom);
					m_objMFScreenerConfig.m_str3YRFrom = Convert.ToString(m_d3YFrom);
				}
				if (m_objMFScreenerConfig.m_str3YRTo != "")
				{
					m_d3YTo = Convert.ToDouble(m_objMFScreenerConfig.m_str3YRTo);
					m_objMFScreenerConfig.m_str3YRTo = Convert.ToString(m_d3YTo);
				}
				if (m_objMFScreenerConfig.m_str5YRFrom != "")
				{
					m_d5YFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str5YRFrom);
					m_objMFScreenerConfig.m_str5YRFrom = Convert.ToString(m_d5YFrom);
				}
				if (m_objMFScreenerConfig.m_str5YRTo != "")
				{
					m_d5YTo = Convert.ToDouble(m_objMFScreenerConfig.m_str5YRTo);
					m_objMFScreenerConfig.m_str5YRTo = Convert.ToString(m_d5YTo);
				}
				if (m_objMFScreenerConfig.m_str10YRFrom != "")
				{
					m_d10YFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str10YRFrom);
					m_objMFScreenerConfig.m_str10YRFrom = Convert.ToString(m_d10YFrom);
				}
				if (m_objMFScreenerConfig.m_str10YRTo != "")
				{
					m_d10YTo = Convert.ToDouble(m_objMFScreenerConfig.m_str10YRTo);
					m_objMFScreenerConfig.m_str10YRTo = Convert.ToString(m_d10YTo);
				}
				if (m_objMFScreenerConfig.m_str15YRFrom != "")
				{
					m_d15YFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str15YRFrom);
					m_objMFScreenerConfig.m_str15YRFrom = Convert.ToString(m_d15YFrom);
				}
				if (m_objMFScreenerConfig.m_str15YRTo != "")
				{
					m_d15YTo = Convert.ToDouble(m_objMFScreenerConfig.m_str15YRTo);
					m_objMFScreenerConfig.m_str15YRTo = Convert.ToString(m_d15YTo);
				}
				if (m_objMFScreenerConfig.m_str20YRFrom != "")
				{
					m_d20YFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str20YRFrom);
					m_objMFScreenerConfig.m_str20YRFrom = Convert.ToString(m_d20YFrom);
				}
				if (m_objMFScreenerConfig.m_str20YRTo != "")
				{
					m_d20YTo = Convert.ToDouble(m_objMFScreenerConfig.m_str20YRTo);
					m_objMFScreenerConfig.m_str20YRTo = Convert.ToString(m_d20YTo);
				}
				//Replacing "ALL" Value with "Select Option" //Select by Default
				if (ItemCheck == "ALL")
					m_TPComboBoxMutualFundName.Text = "ALL";
				else
					m_TPComboBoxMutualFundName.Text = "Select Option";
				// The combo text shows "ALL" only when the checked value is exactly "ALL". Any
				// other selection shows the prompt text instead of the chosen names, and the
				// mutual fund name combo above follows the same rule.
				if (ItemCheckSchemeType == "ALL")
					m_TPComboBoxSchemeType.Text = "ALL"; // Select by Default
				else
					m_TPComboBoxSchemeType.Text = "Select Option";

				string strSchemeCategoryName = "";
                string strMainSchemeCategory = "";
				//STT-2844
                m_strMainSchemeCategory = m_TPComboBoxMainSchemeCategory.Text;
				
                string strPlan = "";

				// Joins the checked plans into a quoted, comma-separated list. For example, ["X",
				// first-item constant, "Y"] gives "'X','Y'". Later entries equal to
				// TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM are dropped, but index 0 is always kept
				// whatever its value.
				if (m_PlanArrayListCheck.Count > 0)
				{
					for (int nIndex = 0; nIndex <= m_PlanArrayListCheck.Count - 1; nIndex++)
					{
						if (nIndex == 0)
						{
							strPlan = "'" + m_PlanArrayListCheck[nIndex] + "'";
						}
						else
						{
							if (Convert.ToString(m_PlanArrayListCheck[nIndex]) != TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM)
							strPlan = strPlan + ",'" + m_PlanArrayListCheck[nIndex] + "'";
						}
					}
					m_strPlan = strPlan;
				}
				else
				{
					// With nothing checked, "-1" is used only when m_bCheckRequestNAVReportLoad is
					// true. Otherwise m_strPlan keeps whatever value it held before this click.
					if (m_bCheckRequestNAVReportLoad == true)
					{
						m_strPlan = "-1"; //Pass -1 if user is deselcting all items
					}
				}
				

				// Same quoting scheme as the plan list. Category entries are filtered against the
				// plan combo's first-item constant, and index 0 is again always kept.
				if (m_SchemeCategoryArrayListCheck.Count > 0)
				{
					for (int nIndex = 0; nIndex <= m_SchemeCategoryArrayListCheck.Count - 1; nIndex++)
					{
						if (nIndex == 0)
						{
							strSchemeCategoryName = "'" + m_SchemeCategoryArrayListCheck[nIndex] + "'";
						}
						else
						{
							if (Convert.ToString(m_SchemeCategoryArrayListCheck[nIndex]) != TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM)
							strSchemeCategoryName = strSchemeCategoryName + ",'" + m_SchemeCategoryArrayListCheck[nIndex] + "'";
						}
					}
					m_strSchemeCategoryName = strSchemeCategoryName;
				}
				else
				{
					if (m_bCheckRequestNAVReportLoad == true)
					{
						m_strSchemeCategoryName = "-1"; //Pass -1 if user is deselcting all items
						m_SchemeCategoryArrayListCheck.Clear();
					}
				}
				
				// When setup found an existing column profile, m_bIsComingFromWorkSpace is true
				// and plan, main category and category criteria are left as they were. Otherwise
				// the quoted category list here replaces the unquoted value assigned to the same
				// criterion earlier in this method.
				if (m_bIsComingFromWorkSpace == false)
				{
					m_stFilterCriteria.m_strMutulFundPlan = m_strPlan;

					m_stFilterCriteria.m_strMutulFundMainCategoryName = m_strMainSchemeCategory; //STT-2844
					m_stFilterCriteria.m_strMutulFundCategoryName = m_strSchemeCategoryName;
				}
				// The request is formed here, after the plan and category lists above have
				// reached m_stFilterCriteria.
				FormAndProcessRequest();
			}
			catch (Exception exc)
			{
				// On any exception the message is logged and no request is formed for this click.
				CErrorLog.WriteLog("CFrmMutualFundScreener", "m_BtnApply_Click()", exc.Message, eLogType.CARE_FOR_ATTENTION);
			}
		}

		/// <summary>
		/// For Zoom In/Out on Grid
		/// </summary>
		/// <remarks></remarks>
		private void m_btnZoomIn_Click(System.Object sender, System.EventArgs e)
		{
			
			BringToFront();
			// Convert.ToInt32 rounds the float size to the nearest integer, so 9.75 becomes 10
			// before the step is applied.
			m_nCurrentFont = Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);
			// Sizes grow by 2 and growth stops once the size exceeds 20. Starting at 8, the steps
			// are 10, 12 and so on up to 22, after which clicks do nothing. An odd start such as
			// 19 tops out at 21.
			if (m_nCurrentFont > 20)
			{
				return;
			}
			m_nCurrentFont = m_nCurrentFont + 2;
			// The new font takes its name and style from the grid's own Font, not from the current
			// cell-style font, and the column headers get the same size.
			m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.m_dgvGridView.Font.Name, Convert.ToSingle(m_nCurrentFont), m_dgvGridView.m_dgvGridView.Font.Style);
			m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.m_dgvGridView.Font.Name, Convert.ToSingle(m_nCurrentFont), m_dgvGridView.m_dgvGridView.Font.Style);
	
			// The size is written into the workspace visual settings when they exist. During setup
			// that object can be the same instance as m_objVisualSetting.
			if (null != m_objVisualSettingWorkSpace)
			{
				m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
			}
		}
		private void m_btnZoomOut_Click(System.Object sender, System.EventArgs e)
		{
			
			BringToFront();
			m_nCurrentFont = Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);
			// Shrinking stops once the rounded size is below 10. From 14 the sizes go 12, 10, 8
			// and then stop, and from 9 nothing changes.
			if (m_nCurrentFont < 10)
			{
				return;
			}
			m_nCurrentFont = m_nCurrentFont - 2;
			m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.m_dgvGridView.Font.Name, Convert.ToSingle(m_nCurrentFont), m_dgvGridView.m_dgvGridView.Font.Style);
			m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.m_dgvGridView.Font.Name, Convert.ToSingle(m_nCurrentFont), m_dgvGridView.m_dgvGridView.Font.Style);
	
			if (null != m_objVisualSettingWorkSpace)
			{
				m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
			}
		}


		/// <summary>
		/// Brings Window to front
		/// </summary>
		/// <remarks></remarks>
		private void m_dgvGridView_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			BringToFront();
		}
		private void m_ContextMenuStrip_Opening(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Manage Object is disabled every time the menu opens. Export to Excel is disabled
			// when privilege check (19, 21) returns 0, and in that case the Chart item keeps its
			// previous enabled state.
			m_ToolStripMenuItemManageObject.Enabled = false;
			//See whether user has privilleges for Export To Excel 
			if (0 == CUIFunctions.IsUserPrivilegesAllowed(19, 21))
			{
				m_ToolStripMenuItemExportExcel.Enabled = false;
			}
			else if (m_dgvGridView.m_dgvGridView.RowCount == 0 || m_dgvGridView.m_dgvGridView.ColumnCount <= 2)
			{
				// An empty grid, or one with two or fewer columns, disables both export and chart.
				// The chart click handler repeats the same guard.
				m_ToolStripMenuItemExportExcel.Enabled = false;
				m_ToolStripMenuItemChart.Enabled = false;
			}
			else
			{
				//Sets whether to export to excel
				if (CUIFunctions.ExportToExcel == true)
				{
					m_ToolStripMenuItemExportExcel.Enabled = true;
				}
				else
				{
					m_ToolStripMenuItemExportExcel.Enabled = false;
				}

				m_ToolStripMenuItemChart.Enabled = true;
			}
			// Records the form size each time the context menu opens.
			m_objWindowTitleSize = Size;
		}

		/// <summary>
		/// Set Scroll bars for Window
		/// </summary>
		/// <param name="f_objScrollBar"></param>
		/// <remarks></remarks>
		private void SetScrollBars(System.Windows.Forms.ScrollBars f_objScrollBar)
		{
			// Applies the choice to both the inner grid and the form-level ScrollBars property. It
			// clears every entry in the scrollbar submenu, then re-checks only the entry matching
			// the chosen value.
			m_dgvGridView.m_dgvGridView.ScrollBars = f_objScrollBar;
			foreach (ToolStripMenuItem objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
			{
				objToolStripMenuItem.Checked = false;
			}
			ScrollBars = f_objScrollBar; //Sets scrollbar at CFrmBase level
			switch (f_objScrollBar) {
				case System.Windows.Forms.ScrollBars.Both:
					m_ToolStripMenuItemScrollBarBoth.Checked = true;
					break;
				case System.Windows.Forms.ScrollBars.None:
					m_ToolStripMenuItemScrollBarNone.Checked = true;
					break;
				case System.Windows.Forms.ScrollBars.Horizontal:
					m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
					break;
				case System.Windows.Forms.ScrollBars.Vertical:
					m_ToolStripMenuItemScrollBarVertical.Checked = true;
					break;
			}
		}

		/// <summary>
		/// Sets scrollbar to none
		/// </summary>
		/// <remarks></remarks>
		private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
		{
			SetScrollBars(System.Windows.Forms.ScrollBars.None);
		}

		/// <summary>
		/// Sets scrollbar to horizontal
		/// </summary>
		/// <remarks></remarks>
		private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
		{
			SetScrollBars(System.Windows.Forms.ScrollBars.Horizontal);
		}

		/// <summary>
		/// Sets scrollbar to vertical
		/// </summary>
		/// <remarks></remarks>
		private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
		{
			SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
		}
		
		/// <summary>
		/// Sets scrollbar to both
		/// </summary>
		/// <remarks></remarks>
		private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
		{
			SetScrollBars(System.Windows.Forms.ScrollBars.Both);	
		}

		private void m_dgvGridView_ColumnDisplayIndexChanged(System.Object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
		{
			CUIColumnInfo objColumnInfo = new CUIColumnInfo();
			// Rebuilds the whole column profile from the grid's current layout after a column is
			// moved, replacing the previous profile object.
			FillColumnProfile(m_dgvGridView.m_dgvGridView, ref objColumnInfo);
			m_objColumnInfo = objColumnInfo;
		}

		private void m_dgvGridView_ColumnWidthChanged(System.Object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
		{
			// The profile entry is found by the column's DisplayIndex, so m_objColumnAttr must be
			// indexed by display position. A null profile here throws.
			m_objColumnInfo.m_objColumnAttr[(e.Column.DisplayIndex)].m_nWidth = e.Column.Width;
		}

		private void m_dgvGridView_Sorted(System.Object sender, System.EventArgs e)
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				CTopMostMessageBox.Show("Exception Occurred " + ex.Message);
			}
		}
		/// <summary>
		/// Updates the Property of the Object Depending on the values in the Config File
		/// </summary>
		/// <remarks></remarks>
		public void SetAttributes()
		{
			// The form Tag carries the window title.
			Tag = m_strTitle;
			
			// A null profile means a fresh window, so the profile is read from configuration. A
			// profile already present marks the form as loaded from a workspace, and Apply then
			// keeps the workspace's plan and category criteria.
			if (m_objColumnInfo == null)
			{
				//Update the column profile from the Config file 
				m_objColumnInfo = new CUIColumnInfo();
				ReadWebUISettings(Name, ref m_objColumnInfo);
			}
			else
			{
				m_bIsComingFromWorkSpace = true;
			}
			UpdateColumnProfileInGridView(m_objColumnInfo);
			//Update context menu for the grid
			ContextMenuStrip = m_ContextMenuStrip;
			//Setting visual settings
			if (VisualSettings != null)
			{
				// When VisualSettings is set, the workspace structure is applied as it stands.
				// Otherwise settings are read from configuration and the same object becomes the
				// workspace settings, so later zoom sizes and label colours use it.
				CVisualSettingStructure objVisualSettingWorkSpace = m_objVisualSettingWorkSpace;
				SetVisualSetting(objVisualSettingWorkSpace);
			}
			else
			{
				m_objVisualSetting = new CVisualSettingStructure();
				ReadWebVisualSettings(Name, ref m_objVisualSetting);

				m_objVisualSettingWorkSpace = m_objVisualSetting;

				SetVisualSetting(m_objVisualSetting);
			}

			//read Mutual Fund Names from Database
			if (0 == CUIFunctions.GetMutualFundInfo(ref m_objHashtableMutualFundNameAndSchemeName))
			{
				if (m_objHashtableMutualFundNameAndSchemeName != null)
				{
					if (m_objHashtableMutualFundNameAndSchemeName.Count > 0)
					{
						IDictionaryEnumerator objEnumerator = m_objHashtableMutualFundNameAndSchemeName.GetEnumerator();
						while (objEnumerator.MoveNext())
						{
							m_objArrayListMutualFundNames.Add(objEnumerator.Key.ToString());
						}
						m_objArrayListMutualFundNames.Sort();
					}
				}
			}

			//Read SchemeType Names from Database
			if (-1 == CUIFunctions.GetSchemeTypeMasterInfo(ref m_objDataSetSchemeType))
			{
			}


			//Read SchemeCategory Names from Database
			if (-1 == CUIFunctions.GetSchemeCategoryMasterInfo(ref m_objDataSetSchemeCategory))
			{
			}
			// The combos are filled only after the datasets above are loaded, because
			// FillSchemeTypeComboBox reads m_objDataSetSchemeType.
			FillMutualFundNameComboBox();
			FillSchemeTypeComboBox();
			FillOrderByComboBox();
            FillPlanComboBox();
			m_dgvGridView.m_dgvGridView.Cursor = System.Windows.Forms.Cursors.Hand;
			m_dgvGridView.m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// Runs the Apply logic with null sender and args to issue the initial request with the
			// freshly filled selections.
			m_BtnApply_Click(null, null);
			// The check values are re-read after Apply, which sets the combo texts to "ALL" or
			// "Select Option".
			m_strMutualFundNames = ItemCheck;
			m_strSchemeType = ItemCheckSchemeType;
			m_strSchemeCategoryName = ItemCheckCategory;
			// The menu check marks mirror the stored header, title and float flags. The scrollbar
			// menu is then re-synced from the form's current ScrollBars value.
			m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
			m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
			m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
			//Set scrollbars
			SetScrollBars(ScrollBars);
			m_TxtBoxLabel.Text = m_strLabel;
			m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
		}

		private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
		{
			// The panel visibility and m_bIsLabelVisible are kept in step. SetAttributes reads the
			// flag back into the menu check.
			if (m_ToolStripMenuItemLabel.Checked == true)
			{
				m_PanelLabel.Visible = true;
				m_bIsLabelVisible = true;
			}
			else
			{
				m_PanelLabel.Visible = false;
				m_bIsLabelVisible = false;
			}
		}

		private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
		{
			// m_strLabel follows every edit, and SetAttributes writes it back into the text box.
			m_strLabel = m_TxtBoxLabel.Text;
		}

		private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
		{
			// If the box still shows the placeholder, ignoring surrounding spaces, all text is
			// selected so typing replaces it. The menu system colours mark the box as being
			// edited.
			if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
				m_TxtBoxLabel.SelectAll();
			m_TxtBoxLabel.BackColor = SystemColors.Menu;
			m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
		}

		private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter ends editing by moving focus to the body panel, which triggers LostFocus and
			// restores the label colours.
			if (e.KeyData == Keys.Return)
			{
				m_PanelBody.Focus();
				return;
			}
			// KeyDown fires before the key's character is inserted, so an exact placeholder is
			// cleared and the typed character becomes the first of the new heading. Unlike the
			// mouse check, this comparison is not trimmed.
			if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
				m_TxtBoxLabel.Text = "";
		}

		private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
		{
			// Requires m_objVisualSettingWorkSpace to be non-null, which SetAttributes ensures on
			// the configuration path.
			m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
			m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
		}
		/// <summary>
		/// Close window
		/// </summary>
		/// <remarks></remarks>
		private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
		{
			Close(); //Closes form
		}

		/// <summary>
		/// Minimizes Window
		/// </summary>
		/// <remarks></remarks>
		private void m_ToolStripMenuItemMinimize_Click(System.Object sender, System.EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
			if (m_bMinimize == false)
			{
				m_bMinimize = true;
			}
			// Minimising always clears the maximised flag, so Restore treats the window as coming
			// out of a minimised state.
			m_bMaximize = false;
		}

		private void m_ToolStripMenuItemMaximize_Click(System.Object sender, System.EventArgs e)
		{
			// Because the flag is cleared first, each click clears m_bMinimize, sets m_bMaximize
			// and calls Maximise.
			m_bMaximize = false;

			if (m_bMaximize == false)
			{
				if (m_bMinimize == true)
				{
					// Restore window from minmized mode
					m_bMinimize = false;
				}
				m_bMaximize = true;
				Maximise(this);
			}
			else
			{
				Size = m_objRestoreSize;
				Location = m_objLocation;
				m_bMaximize = false;
			}

		}

		/// <summary>
		/// Restores the Window
		/// </summary>
		/// <remarks></remarks>
		private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
		{
            // The first Restore after a workspace load applies the default size and location once
            // and clears the flag. Later clicks use the normal state logic below.
            if (m_bCheckWorkSpaceLoad == true)
			{ //It Ensures default workspace position is chosen
				Size = m_objDefaultSize;
				Location = m_objDefaultLocation;
				m_bCheckWorkSpaceLoad = false;
				return;
			}
			// From minimised-but-not-maximised, Restore maximises the window. When neither flag is
			// set, nothing changes. From maximised, the saved size and location are put back.
			if (m_bMaximize == false)
			{
				if (m_bMinimize == true)
				{
					m_bMinimize = false;
					//Restore window from minmized mode
					m_bMaximize = true;
					Maximise(this);
				}
			}
			else
			{
				if (m_bMinimize == true)
				{
					m_bMinimize = false;
				}
				Size = m_objRestoreSize;
				Location = m_objLocation;
				m_bMaximize = false;
			}
		}
		private void m_ToolStripMenuItemCopyObject_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				// The form passes itself so listeners can copy it. Any exception is logged, not
				// rethrown.
				fireEventCopyObject(this);
			}
			catch (Exception exc)
			{
				CErrorLog.WriteLog("CFrmMutualFundScreener", "m_ToolStripMenuItemCopyObject_Click()", exc.Message, eLogType.CARE_FOR_ATTENTION);    
			}
		}
		private void m_ToolStripMenuItemCutObject_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Same pattern as copy: listeners receive this form, and failures are only logged.
				fireEventCutObject(this);
			}
			catch (Exception exc)
			{
				CErrorLog.WriteLog("CFrmMutualFundScreener", "m_ToolStripMenuItemCutObject_Click()", exc.Message, eLogType.CARE_FOR_ATTENTION);    
			}
		}

		private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
		{
			if (m_dgvGridView.m_dgvGridView.RowCount <= 0 || m_dgvGridView.m_dgvGridView.ColumnCount <= 2)
			{
				return;
			}
			string strChartKey = "";
			string strChartTitle = "";
			//Determine the index of the selected Strategy
			if (m_dgvGridView.m_dgvGridView.SelectedCells.Count > 0)
			{
				// The first selected cell's row index is used directly against m_objDataTableMain,
				// so grid row N maps to table row N. The bounds check skips rows beyond the table.
				int nIndex = m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex;
				if (m_objDataTableMain != null)
				{
					if (m_objDataTableMain.Rows.Count > nIndex)
					{
						strChartKey = Convert.ToString(m_objDataTableMain.Rows[nIndex]["Key"]);
						strChartTitle = Convert.ToString(m_objDataTableMain.Rows[nIndex]["ChartTitle"]);
					}
				}
			}
			// No chart event is raised unless the row has both a non-blank Key and a non-blank
			// ChartTitle.
			if (strChartKey.Trim() == "")
			{
				return;
			}
			if (strChartTitle.Trim() == "")
			{
				return;
			}
			fireApplychartevent(m_nMsgType, m_strViewType, strChartKey, strChartTitle);
		}
		public override void ProcessFunctionAsync()
		{
			
			lock (m_objDataSet)
			{
				// Holds the dataset's lock while the base event runs, so other code locking
				// m_objDataSet waits until the handler returns. The dataset is passed by ref, so
				// the handler may replace it.
				RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
			}

		}
		#endregion
	}
}
#pragma warning restore 108, 114
