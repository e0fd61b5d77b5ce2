/*
 * Drives the grid side of the profile-based market view. It rebuilds the DataGridView columns from
 * a column profile and keeps m_objColumnInfo in step with the on-screen layout. It also builds the
 * instrument filter list, whose numeric codes RequestData joins into m_strFilters and FillFilter
 * parses back on workspace load. Changing fields goes through a modal selection dialog whose apply
 * event clears the binding, rebuilds the columns, rebinds the first table of m_objDataSet and
 * hides helper columns. The rest are handlers for export, printing, zoom, scroll bars and
 * configuration, plus DeleteRequest, which unsubscribes every tracked entry, and a closing handler
 * that sends a delete request and raises an unlink event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;

namespace TickerPlant_UI
{
	public partial class CFrmProfileBasedMarketEye : frmUIBase
	{
		/// <summary>
		/// Turns a seconds count into a date-time string by adding it to a base date: segments 2
		/// and 34 use the earlier base literal, and every other segment uses the later one. For
		/// example, 90 seconds gives the base date plus 1 minute 30 seconds, formatted with the
		/// current culture's default ToString pattern. If parsing or AddSeconds throws, which a
		/// result outside DateTime's range does, the error is logged and an empty string is
		/// returned.
		/// </summary>
		string ConvertToDate(double f_dblSeconds)
		{
			string m_strDateTime = string.Empty;
			try
			{
				string l_strDate = "";
				// The segment comes from the form's m_nSegmentID field, not from a parameter, so
				// the same seconds value can give different dates on different forms.
				if (m_nSegmentID == 2 || m_nSegmentID == 34)
				{
					l_strDate = "01/01/1970 00:00:00";
				}
				else
				{
					l_strDate = "01/01/1980 00:00:00";
				}
				// Both literals start with 01/01, so day-first and month-first cultures parse them
				// to the same date.
				DateTime l_dtDate = DateTime.Parse(l_strDate);
				double l_dblSeconds = Convert.ToDouble(f_dblSeconds);
				m_strDateTime = l_dtDate.AddSeconds(l_dblSeconds).ToString();
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog("CFrmEventTrackerFAO", "ConvertToDate()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
			return m_strDateTime.Trim();
		}
		/// <summary>
		/// Same conversion as ConvertToDate, but it always uses the later base literal whatever the
		/// segment; failures are logged and give an empty string.
		/// </summary>
		string ConvertToDateTime(double f_dblSeconds)
		{
			string m_strDateTime = string.Empty;
			try
			{
				string l_strDate = "01/01/1980 00:00:00";
				DateTime l_dtDate = DateTime.Parse(l_strDate);
				double l_dblSeconds = Convert.ToDouble(f_dblSeconds);
				m_strDateTime = l_dtDate.AddSeconds(l_dblSeconds).ToString();
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog("CFrmEventTrackerFAO", "ConvertToDateTime()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
			return m_strDateTime.Trim();
		}

		private void GetSegmentIDAndInstrumentType(ref int f_nSegmentID, ref int f_nInstrumentType)
		{
		}

		/// <summary>
		/// Empties the rows of the first table of m_objDataSet and m_objKeyArrayList together, so
		/// the grid rows and the key list stay in step, then resets the caption.
		/// </summary>
		private void m_BtnClear_Click(object sender, EventArgs e)
		{
			try
			{
				m_objDataSet.Tables[0].Rows.Clear();
				m_objKeyArrayList.Clear();
				// A null or empty PortfolioName leaves the bare m_strTitle; otherwise the caption
				// is the title, a dash and the portfolio name. Tag is set to the same text because
				// the print handlers take their title from Tag.
				if (PortfolioName != null && PortfolioName != string.Empty)
				{
					this.Text = m_strTitle+" - "+PortfolioName;
					this.Tag = m_strTitle + " - " + PortfolioName;
				}
				else
				{
					this.Text = m_strTitle;
					this.Tag = m_strTitle;
				}
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_BtnClear_Click()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		/// <summary>
		/// Replaces every grid column with the profile's selected columns, in profile order. Each
		/// column's Name and DataPropertyName are the same ASCII-decoded name bytes, so a bound
		/// DataTable fills a column only where the table has a column of that name. Width and cell
		/// and header alignment come from the same attribute entry.
		/// </summary>
		private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
		{
			try
			{
				m_dgvGridView.Columns.Clear();
				// With AutoGenerateColumns off, a later DataSource assignment does not append a
				// column for every table column beyond the profile.
				m_dgvGridView.AutoGenerateColumns = false;
				for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
				{
					m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
					m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
					m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
					m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
					m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
					if (!m_bIsSortingAllowed)
					{
						// Indexing by i matches the column just added, because the collection was
						// cleared above and columns are added in loop order.
						m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
					}
				}
				// The index column is appended only when the profile's last selected column is not
				// already it. Example: with five selected columns it lands at index 5, which is
				// why the sort mode below uses m_nNoOfSelectedColumns as the index.
				if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns - 1].m_btName) != TERMINAL_COLUMN_IS_INDEX_COLUMN)
				{
					m_dgvGridView.Columns.Add(TERMINAL_COLUMN_IS_INDEX_COLUMN, TERMINAL_COLUMN_IS_INDEX_COLUMN);
					m_dgvGridView.Columns[TERMINAL_COLUMN_IS_INDEX_COLUMN].DataPropertyName = TERMINAL_COLUMN_IS_INDEX_COLUMN;
					m_dgvGridView.Columns[TERMINAL_COLUMN_IS_INDEX_COLUMN].Width = 80;
					m_dgvGridView.Columns[TERMINAL_COLUMN_IS_INDEX_COLUMN].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
					m_dgvGridView.Columns[TERMINAL_COLUMN_IS_INDEX_COLUMN].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
					if (!m_bIsSortingAllowed)
					{
						m_dgvGridView.Columns[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].SortMode = DataGridViewColumnSortMode.NotSortable;
					}
				}
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		/// <summary>
		/// Snapshots the current grid layout into m_objColumnInfo first, so the dialog starts from
		/// what is on screen, including any column reordering, and passes it along with this form's
		/// default profile.
		/// </summary>
		private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
		{
			try
			{
				CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
				FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
				m_objColumnInfo = l_objColumnInfo;
				CUIColumnInfo l_objCustomSets = new CUIColumnInfo();
				ReturnDefaultProfile(ref l_objCustomSets, this.Name);
				m_objFrmUISelectFields = new CFrmUISelectFields(l_objCustomSets, m_objColumnInfo);
				// Any apply event the dialog raises while open rebuilds the grid through
				// m_objFrmUISelectFields_m_eventApplySelectFields; the dialog is disposed once
				// ShowDialog returns.
				m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
				m_objFrmUISelectFields.TopMost = true;
				m_objFrmUISelectFields.ShowDialog();
				m_objFrmUISelectFields.Dispose();
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		/// <summary>
		/// Saves the on-screen layout rather than only the last applied profile, by snapshotting
		/// the grid before writing. Settings are stored under this form's Name, the same key the
		/// select-fields handler passes when reading the default profile.
		/// </summary>
		private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
		{
			try
			{
				CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
				FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
				m_objColumnInfo = l_objColumnInfo;
				WriteXmlUISettings(this.Name, m_objColumnInfo);
				CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}

		}

		/// <summary>
		/// Applies a profile chosen in the select-fields dialog and restores the data binding
		/// around the rebuild.
		/// </summary>
		void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
		{
			try
			{
				// Unbinding first keeps the grid without a data source while its columns are
				// cleared and rebuilt; binding again afterwards attaches the table's data to the
				// new columns by DataPropertyName.
				m_dgvGridView.DataSource = null;
				m_objColumnInfo = f_objColumnInfo;
				UpdateColumnProfileInGridView(m_objColumnInfo);
				// With no table yet, the grid keeps its new columns but stays unbound, and
				// SetZeroToBlank is called only after rebinding.
				if (m_objDataSet.Tables.Count != 0)
				{
					this.m_dgvGridView.DataSource = m_objDataSet.Tables[0];
					SetZeroToBlank();
				}
				// Colors are applied only while the form is visible; the VisibleChanged handler
				// applies them when the form is shown later.
				if (this.Visible)
				{
					SetGridColor();
				}
				// These helper columns can arrive through the profile, so they are hidden after
				// every rebuild. The index column that UpdateColumnProfileInGridView appends is
				// hidden as well.
				if (m_dgvGridView.Columns.Contains("Key"))
				{
					m_dgvGridView.Columns["Key"].Visible = false;
				}
				if (m_dgvGridView.Columns.Contains("SymbolForChart"))
				{
					m_dgvGridView.Columns["SymbolForChart"].Visible = false;
				}
				if (m_dgvGridView.Columns.Contains("SeriesForChart"))
				{
					m_dgvGridView.Columns["SeriesForChart"].Visible = false;
				}
				if (m_dgvGridView.Columns.Contains("VASMessageCode"))
				{
					m_dgvGridView.Columns["VASMessageCode"].Visible = false;
				}
				if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_IS_INDEX_COLUMN))
				{
					m_dgvGridView.Columns[TERMINAL_COLUMN_IS_INDEX_COLUMN].Visible = false;
				}
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		/// <summary>
		/// Both branches export the grid with the same first title; only a zero
		/// TICKERPLANT_TIME_ZONE_OFFSET adds the IST suffix after m_strLastUpdateTime in the header
		/// text.
		/// </summary>
		private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0) //IST
				{
					SetExcelDataForProcess(m_dgvGridView, "Profile Based - Market EYE", "Profile Based - Market EYE >>LUT: " + m_strLastUpdateTime + " IST");
				}
				else
				{
					SetExcelDataForProcess(m_dgvGridView, "Profile Based - Market EYE", "Profile Based - Market EYE >>LUT: " + m_strLastUpdateTime);
				}
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		/// <summary>
		/// Refresh repaints the form before the preview is built. The caption stored in Tag, set
		/// for example by the clear handler, is passed as both title arguments; a null Tag throws,
		/// is only logged, and no preview appears.
		/// </summary>
		private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
		{
			try
			{
				this.Refresh();
				string l_strTitle = this.Tag.ToString();
				SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strTitle);
				PrintPreview();
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		/// <summary>
		/// Same path as the preview without the refresh, sending the grid straight to Print.
		/// </summary>
		private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
		{
			try
			{
				string l_strTitle = this.Tag.ToString();
				SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strTitle);
				Print();
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		/// <summary>
		/// A mouse-up over the grid raises the form above its siblings.
		/// </summary>
		private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				this.BringToFront();
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		/// <summary>
		/// Same as the grid handler, for mouse-ups on the header panel.
		/// </summary>
		private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				this.BringToFront();
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		/// <summary>
		/// Rebuilds m_ArrReqFilterList from the items currently checked, mapping tags to request
		/// codes: NEAR 0, NEXT 1, FAR 2, FUTURE 3, OPTION 4, Equity 5. The list is cleared first,
		/// so each call reflects only the current checks, and items with any other tag add nothing.
		/// There is no exception handling here, so a null Tag error reaches the caller.
		/// </summary>
		void FillFilterArray()
		{
			m_ArrReqFilterList.Clear();
			foreach (CTPCheckComboBoxItemMVT item in m_TPComboBoxFilter.CheckedItems)
			{
				if (item.Tag.ToString() == "NEAR")
				{
					m_ArrReqFilterList.Add(0);
				}
				else if (item.Tag.ToString() == "NEXT")
				{
					m_ArrReqFilterList.Add(1);
				}
				else if (item.Tag.ToString() == "FAR")
				{
					m_ArrReqFilterList.Add(2);
				}
				else if (item.Tag.ToString() == "FUTURE")
				{
					m_ArrReqFilterList.Add(3);
				}
				else if (item.Tag.ToString() == "OPTION")
				{
					m_ArrReqFilterList.Add(4);
				}
				else if (item.Tag.ToString() == "Equity")
				{
					m_ArrReqFilterList.Add(5);
				}
			}
			return;
		}

		/// <summary>
		/// Adds the six filter items, then sets the initial checks and m_ArrReqFilterList. Each
		/// item is created with its list position, Items.Count before it is added (Equity 0, FUTURE
		/// 1, NEAR 2, NEXT 3, FAR 4, OPTION 5). That position is separate from the request codes
		/// stored in m_ArrReqFilterList.
		/// </summary>
		void FillFilter()
		{
			CTPCheckComboBoxItemMVT l_EQ = new CTPCheckComboBoxItemMVT("Equity", m_TPComboBoxFilter.Items.Count);
			l_EQ.Name = "Equity".ToUpper();
			l_EQ.Tag = "Equity";
			m_TPComboBoxFilter.Items.Add(l_EQ);
			CTPCheckComboBoxItemMVT l_FUT = new CTPCheckComboBoxItemMVT("FUTURE", m_TPComboBoxFilter.Items.Count);
			l_FUT.Name = "FUTURES-ALL";
			l_FUT.Tag = "FUTURE";
			m_TPComboBoxFilter.Items.Add(l_FUT);
			CTPCheckComboBoxItemMVT l_NEAR = new CTPCheckComboBoxItemMVT("NEAR", m_TPComboBoxFilter.Items.Count);
			l_NEAR.Name = "NEAR";
			l_NEAR.Tag = "NEAR";
			m_TPComboBoxFilter.Items.Add(l_NEAR);
			CTPCheckComboBoxItemMVT l_NEXT = new CTPCheckComboBoxItemMVT("NEXT", m_TPComboBoxFilter.Items.Count);
			l_NEXT.Name = "NEXT";
			l_NEXT.Tag = "NEXT";
			m_TPComboBoxFilter.Items.Add(l_NEXT);
			CTPCheckComboBoxItemMVT l_FAR = new CTPCheckComboBoxItemMVT("FAR", m_TPComboBoxFilter.Items.Count);
			l_FAR.Name = "FAR";
			l_FAR.Tag = "FAR";
			m_TPComboBoxFilter.Items.Add(l_FAR);
			CTPCheckComboBoxItemMVT l_OPT = new CTPCheckComboBoxItemMVT("OPTION", m_TPComboBoxFilter.Items.Count);
			l_OPT.Name = "OPTIONS";
			l_OPT.Tag = "OPTION";
			m_TPComboBoxFilter.Items.Add(l_OPT);

			// On workspace load, the saved m_strFilters string decides the checks; it holds
			// '^'-joined request codes in the format RequestData writes. Outside workspace load,
			// every item is checked.
			if (CheckWorkSpaceLoad)
			{
				if (m_strFilters != string.Empty && m_strFilters != null)
				{
					// Example: "0^3" adds codes 0 and 3 to m_ArrReqFilterList and checks the NEAR
					// and FUTURE items. The list is not cleared first, so codes already in it
					// stay. A token that is not a number makes Convert.ToInt32 throw, which ends
					// the loop and reaches the caller.
					string[] l_strF = m_strFilters.Split(new char[] { '^' });
					string l_strSelected = "";
					foreach (string l_stItem in l_strF)
					{
						int l_nSelectedFilter = Convert.ToInt32(l_stItem);
						// A code outside 0 to 5 adds nothing and leaves l_strSelected holding the
						// previous token's tag, so the loop below checks that item again; for the
						// first token it stays empty and matches no item.
						switch (l_nSelectedFilter)
						{
							case (0):
								l_strSelected = "NEAR";
								m_ArrReqFilterList.Add(0);
								break;
							case (1):
								l_strSelected = "NEXT";
								m_ArrReqFilterList.Add(1);
								break;
							case (2):
								l_strSelected = "FAR";
								m_ArrReqFilterList.Add(2);
								break;
							case (3):
								l_strSelected = "FUTURE";
								m_ArrReqFilterList.Add(3);
								break;
							case (4):
								l_strSelected = "OPTION";
								m_ArrReqFilterList.Add(4);
								break;
							case (5):
								l_strSelected = "Equity";
								m_ArrReqFilterList.Add(5);
								break;
						} foreach (CTPCheckComboBoxItemMVT l_Item in m_TPComboBoxFilter.Items)
						{
							if (l_strSelected == l_Item.Tag.ToString())
							{
								// The item's Value is passed as the index of the entry to check.
								m_TPComboBoxFilter.SetItemChecked(l_Item.Value, true);
								break;
							}
						}
					}
				}
				else
				{
					// With no saved filters, only NEAR, NEXT and FAR are checked, and
					// FillFilterArray then turns those checks into codes 0, 1 and 2.
					for (int l_nItem = 0; l_nItem < m_TPComboBoxFilter.Items.Count; l_nItem++)
					{
						CTPCheckComboBoxItemMVT l_Item = (CTPCheckComboBoxItemMVT)m_TPComboBoxFilter.Items[l_nItem];
						if (l_Item.Tag.ToString() != "OPTION" && l_Item.Tag.ToString() != "FUTURE" && l_Item.Tag.ToString() != "Equity")
						{
							m_TPComboBoxFilter.SetItemChecked(l_Item.Value, true);
						}
					}
					FillFilterArray();
				}
			}
			else
			{
				// Outside workspace load, all six items are checked and FillFilterArray converts
				// them to codes 0 to 5.
				m_TPComboBoxFilter.selectAllItems();
				FillFilterArray();
			}
		}
		/// <summary>
		/// Publishes the chosen profile; an empty profile combo text returns here with nothing
		/// changed. Otherwise the request codes are joined into m_strFilters in the '^' format
		/// FillFilter parses, so codes 0, 1 and 2 give "0^1^2" and an empty list gives an empty
		/// string.
		/// </summary>
		public void RequestData()
		{
			try
			{
				StringBuilder m_strB = new StringBuilder();
				if (m_ComboBoxProfiles.Text == "") return;
				{
					for (int l_nSelectedIndex = 0; l_nSelectedIndex < m_ArrReqFilterList.Count; l_nSelectedIndex++)
					{
						if (l_nSelectedIndex != 0)
						{
							m_strB.Append('^');
						}
						m_strB.Append(m_ArrReqFilterList[l_nSelectedIndex].ToString());
					}
					m_strFilters = m_strB.ToString();

					// Subscribers receive the profile name and this form. PortfolioName and
					// m_stFilterCriteria are updated only after they return, so handlers still see
					// the previous values on this form.
					if (this.m_eventApplyProfile != null)
					{
						this.m_eventApplyProfile(m_ComboBoxProfiles.Text, this);
					}
					m_stFilterCriteria.m_strDescr = m_ComboBoxProfiles.Text;
					PortfolioName = m_ComboBoxProfiles.Text;
				}
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "RequestData()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		/// <summary>
		/// Remembers the column of the last clicked cell, stored as a short. The row header reports
		/// -1 and is ignored, so the last real column index stays.
		/// </summary>
		private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (-1 != e.ColumnIndex)
				{
					m_nColumnCount = (short)e.ColumnIndex;
				}
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellClick()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		/// <summary>
		/// Only mirrors the checkbox into m_bAlwaysOnTopFlag; the form's TopMost is not changed
		/// here.
		/// </summary>
		private void m_checkBoxAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (!m_checkBoxAlwaysOnTop.Checked)
				{
					m_bAlwaysOnTopFlag = false;
				}
				else
				{
					m_bAlwaysOnTopFlag = true;
				}
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_checkBoxAlwaysOnTop_CheckedChanged()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		private void CFrmProfileBasedMarketEye_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// Unsubscribes every entry in m_objHashTable and empties it. Each value is a
		/// "segment|token|instrument type" string; for example "1|500|3" sends segment 1, token 500
		/// and instrument type 3 with the UNSUBSCRIBE request type.
		/// </summary>
		public void DeleteRequest()
		{
			try
			{
				int l_nSegmentID = 0, l_nTokenNumber = 0, l_nInstrumentType = 0;
				string l_strString = string.Empty;
				int l_nKey = 0;
				// The loop walks a clone because removing keys from a Hashtable while enumerating
				// that same table throws; the removals happen on the original.
				Hashtable l_objHashTable = (Hashtable)m_objHashTable.Clone();
				foreach (string l_strKey in l_objHashTable.Keys)
				{
					l_strString = l_objHashTable[l_strKey].ToString();
					string[] l_strArr = l_strString.Split(new char[] { '|' });
					// A value with fewer than three parts or a non-numeric part throws and ends
					// the loop. Entries handled before it are already removed and unsubscribed,
					// and the rest stay in m_objHashTable.
					l_nSegmentID = Convert.ToInt32(l_strArr[0]);
					l_nTokenNumber = Convert.ToInt32(l_strArr[1]);
					l_nInstrumentType = Convert.ToInt32(l_strArr[2]);
					m_objHashTable.Remove(l_strKey);
					SendEventDelBCastRequestEvnt(l_nSegmentID, l_nTokenNumber, l_nInstrumentType, (int)CUIEnums.eBCastRequestType.UNSUBSCRIBE);
				}
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "DeleteRequest()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}
		/// <summary>
		/// Applies a scroll-bar setting to the grid and stores it in the form's ScrollBars
		/// property. All entries under m_ToolStripMenuItemScrollBars are unchecked first and the
		/// matching one is checked again, so the menu shows the new setting. The switch covers all
		/// four ScrollBars values.
		/// </summary>
		private void SetScrollBars(ScrollBars f_objScrollBar)
		{
			try
			{
				m_dgvGridView.ScrollBars = f_objScrollBar;
				foreach (ToolStripMenuItem item in m_ToolStripMenuItemScrollBars.DropDownItems)
				{
					item.Checked = false;
				}
				this.ScrollBars = f_objScrollBar;
				switch (f_objScrollBar)
				{
					case (ScrollBars.Both):
						m_ToolStripMenuItemScrollBarBoth.Checked = true;
						break;
					case (ScrollBars.None):
						m_ToolStripMenuItemScrollBarNone.Checked = true;
						break;
					case (ScrollBars.Horizontal):
						m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
						break;
					case (ScrollBars.Vertical):
						m_ToolStripMenuItemScrollBarVertical.Checked = true;
						break;
				}
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Each scroll-bar menu item goes through SetScrollBars, so the grid, the stored setting
		/// and the check marks change together.
		/// </summary>
		private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
		{
			try
			{
				SetScrollBars(ScrollBars.None);
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
		{
			try
			{
				SetScrollBars(ScrollBars.Horizontal);
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarHorizontal_Click()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
		{
			try
			{
				SetScrollBars(ScrollBars.Vertical);
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarVertical_Click()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
		{
			try
			{
				SetScrollBars(ScrollBars.Both);
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarBoth_Click()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		/// <summary>
		/// Opens the configuration dialog on the three current config objects; an applied
		/// configuration comes back through
		/// l_objFrmProfileBasedMarketEyeConfig_m_eventApplyEventTrackerConfig.
		/// </summary>
		private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				CFrmProfileBasedMarketEyeConfig l_objFrmProfileBasedMarketEyeConfig = new CFrmProfileBasedMarketEyeConfig(m_objEventTrackerConfigEQ, m_objEventTrackerConfigFAO, m_objEventTrackerConfigEQIDX);
				l_objFrmProfileBasedMarketEyeConfig.m_eventApplyEventTrackerConfig += new CFrmProfileBasedMarketEyeConfig.m_objApplyEventTrackerConfig(l_objFrmProfileBasedMarketEyeConfig_m_eventApplyEventTrackerConfig);
				l_objFrmProfileBasedMarketEyeConfig.TopMost = true;
				l_objFrmProfileBasedMarketEyeConfig.ShowDialog();
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "configurationToolStripMenuItem_Click()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		/// <summary>
		/// Escape closes the form. Ctrl with either the keypad or the main-keyboard plus key zooms
		/// in, and Ctrl with either minus key zooms out, by calling the zoom button handlers
		/// directly.
		/// </summary>
		private void CFrmProfileBasedMarketEye_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Escape)
				{
					this.Close();
				}
				if (((e.Control == true) && e.KeyCode == Keys.Add) || ((e.Control == true) && e.KeyCode == Keys.Oemplus))
				{
					m_btnZoomIn_Click(sender, e);
				}
				else if (((e.Control == true) && e.KeyCode == Keys.Subtract) || ((e.Control == true) && e.KeyCode == Keys.OemMinus))
				{
					m_btnZoomOut_Click(sender, e);
				}
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "CFrmProfileBasedMarketEye_KeyDown()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		/// <summary>
		/// Keeps m_objColumnInfo equal to the on-screen column order whenever a column moves, so
		/// later saves and the select-fields dialog start from it.
		/// </summary>
		private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
		{
			try
			{
				CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
				FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
				m_objColumnInfo = l_objColumnInfo;
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		/// <summary>
		/// Sets grid colors when the form becomes visible, covering the case where the apply
		/// handler skipped SetGridColor because the form was hidden. The cast expects the event to
		/// come from this form.
		/// </summary>
		private void CFrmProfileBasedMarketEye_VisibleChanged(object sender, EventArgs e)
		{
			try
			{
				if (((CFrmProfileBasedMarketEye)sender).Visible)
				{
					SetGridColor();
				}
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, " CFrmProfileBasedMarketEye_VisibleChanged()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}

		/// <summary>
		/// On closing, the delete broadcast request is sent first, then m_eventUnlinked is raised
		/// with this form if anything subscribed. Failures are only logged, and e.Cancel is never
		/// set, so closing goes ahead.
		/// </summary>
		public void CFrmProfileBasedMarketEye_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				SendDeleteBCastRequestToServer();
				if (m_eventUnlinked != null)
				{
					m_eventUnlinked(this);
				}
			}
			catch (Exception Ex)
			{
				CErrorLog.WriteLog(m_strFormName, "CFrmProfileBasedMarketEye_FormClosing()", Ex.Message, (short)(CErrorLog.eLogErrorType.S));
			}
		}
	}
}
