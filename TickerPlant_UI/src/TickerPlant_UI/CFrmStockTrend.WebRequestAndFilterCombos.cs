/*
 * Fills and wires the filter combo boxes of the stock-trend grid form: exchange, group, sector,
 * index, trend and portfolio. A change of exchange clears the dependent lists and refills group,
 * sector, trend and index in that order, then rebuilds the portfolio list from index names
 * supplied by delegates. The group, index and sector handlers allow only one of the three away
 * from its first "ALL" entry; a request goes out through FormAndProcessRequest once the other two
 * sit at index 0. Each Fill method returns 0 on success and -1 when its list ends up empty or an
 * exception is logged through CErrorLog. CheckWorkSpaceLoad stops the portfolio and filter resets
 * while a workspace is being restored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_TPContributors;

namespace TickerPlant_UI
{
	public partial class CFrmStockTrend : frmUIBaseAsync
	{
		/// <summary>
		/// Hides the helper columns Key, SymbolForChart and SeriesForChart, then starts the
		/// asynchronous load. Each lookup is guarded by Contains, so a grid that lacks one of these
		/// columns is left as it is. Without the guard, the exception would jump to the catch and
		/// StartAsyncProcess would never be called.
		/// </summary>
		private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
		{
			try
			{
				if(m_dgvGridView.Columns.Contains("Key"))
					m_dgvGridView.Columns["Key"].Visible = false;
				if(m_dgvGridView.Columns.Contains("SymbolForChart"))
					m_dgvGridView.Columns["SymbolForChart"].Visible = false;
				if(m_dgvGridView.Columns.Contains("SeriesForChart"))
					m_dgvGridView.Columns["SeriesForChart"].Visible = false;
				StartAsyncProcess();
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog("CFrmStockTrend","ProcessWebRequest()",ex.Message,(short)CErrorLog.ERRORTYPE.ERROR);
			}
		}
		/// <summary>
		/// Applies a scroll-bar mode to the grid and keeps the menu's check marks in step: every
		/// item in the drop-down is unchecked first, then only the item matching the mode is
		/// checked. The foreach casts every drop-down entry to ToolStripMenuItem, so any other kind
		/// of entry throws. The catch then logs it, leaving no item checked.
		/// </summary>
		private void SetScrollBars(ScrollBars f_objScrollBar)
		{
			try
			{
				m_dgvGridView.ScrollBars = f_objScrollBar;
				foreach(ToolStripMenuItem objMenuScrollBar in m_ToolStripMenuItemScrollBars.DropDownItems)
				{
					objMenuScrollBar.Checked = false;
				}
				// The mode is stored in the form's own ScrollBars property as well as on the grid.
				ScrollBars = f_objScrollBar;
				switch (f_objScrollBar)
				{
					case ScrollBars.Both:
						m_ToolStripMenuItemScrollBarBoth.Checked = true;
						break;
					case ScrollBars.None:
						m_ToolStripMenuItemScrollBarNone.Checked = true;
						break;
					case ScrollBars.Horizontal:
						m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
						break;
					case ScrollBars.Vertical:
						m_ToolStripMenuItemScrollBarVertical.Checked = true;
						break;
				}
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog("CFrmStockTrend","SetScrollBars()",ex.Message,(short)CErrorLog.ERRORTYPE.ERROR);
			}
		}
		/// <summary>
		/// Lists only the exchanges the user holds privileges for. NSE and BSE are tested against
		/// QUERY_ACCESS and MCXSX against Q3_ACCESS_MASK. sPreferredExchCode remembers which added
		/// name equals m_strPreferredExchange; a later match would overwrite an earlier one.
		/// Returns -1 when no exchange is allowed.
		/// </summary>
		private short FillExchangeComboBox()
		{
			try
			{
				m_TPExchangeComboBox.Items.Clear();
				short sPreferredExchCode = -1;
				string strExchName = "";
				if(CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Global.CExchangeAndIndicesDetails.Segment.SEGMENT_NSE,(sbyte)CUIFunctions.UserPrivilegeMask.QUERY_ACCESS) == 1)
				{
					strExchName = TickerPlant_Common.CCommonFunctions.GetStringForSegment((int)TickerPlant_Global.CExchangeAndIndicesDetails.Segment.SEGMENT_NSE);
					m_TPExchangeComboBox.Items.Add(strExchName);
					if(strExchName.CompareTo(m_strPreferredExchange) == 0)
						sPreferredExchCode = (short)TickerPlant_Global.CExchangeAndIndicesDetails.Segment.SEGMENT_NSE;
				}
				if(CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Global.CExchangeAndIndicesDetails.Segment.SEGMENT_BSE,(sbyte)CUIFunctions.UserPrivilegeMask.QUERY_ACCESS) == 1)
				{
					strExchName = TickerPlant_Common.CCommonFunctions.GetStringForSegment((int)TickerPlant_Global.CExchangeAndIndicesDetails.Segment.SEGMENT_BSE);
					m_TPExchangeComboBox.Items.Add(strExchName);
					if(strExchName.CompareTo(m_strPreferredExchange) == 0)
						sPreferredExchCode = (short)TickerPlant_Global.CExchangeAndIndicesDetails.Segment.SEGMENT_BSE;
				}
				if(CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Global.CExchangeAndIndicesDetails.Segment.SEGMENT_MCXSX,(sbyte)CUIFunctions.UserPrivilegeMask.Q3_ACCESS_MASK ) == 1)
				{
					strExchName = TickerPlant_Common.CCommonFunctions.GetStringForSegment((int)TickerPlant_Global.CExchangeAndIndicesDetails.Segment.SEGMENT_MCXSX);
					m_TPExchangeComboBox.Items.Add(strExchName);
					if(strExchName.CompareTo(m_strPreferredExchange) == 0)
						sPreferredExchCode = (short)TickerPlant_Global.CExchangeAndIndicesDetails.Segment.SEGMENT_MCXSX;
				}
				if(m_TPExchangeComboBox.Items.Count <= 0)
					return (-1);
				// Selection priority is ExchangeName first, then the preferred exchange, then the
				// first item. Example: NSE and BSE are allowed, ExchangeName is empty and the
				// preferred name equals the BSE string. sPreferredExchCode becomes the BSE code
				// and the Text assignment selects BSE. If the preferred name matched nothing
				// added, the code stays -1 and index 0 is chosen.
				if(ExchangeName != "" && ExchangeName != null)
				{
					m_TPExchangeComboBox.Text = ExchangeName;
				}
				else
				{
					if(sPreferredExchCode == -1)
						m_TPExchangeComboBox.SelectedIndex = 0;
					else
					{
						// The code can be set while the preferred name is empty only if a segment
						// string was itself empty; that case also falls back to the first item.
						if(m_strPreferredExchange.CompareTo("") == 0)
							m_TPExchangeComboBox.SelectedIndex = 0;
						else
							m_TPExchangeComboBox.Text = m_strPreferredExchange;
					}
				}
			}
			catch(Exception excep)
			{
				CErrorLog.WriteLog("CFrmStockTrend","FillExchangeComboBox()",excep.Message,(short)CErrorLog.ERRORTYPE.ERROR);
				return(-1);
			}			
			return(0);
		}
		/// <summary>
		/// Clears the portfolio list unless a workspace is loading, then fetches the BSE group
		/// master into the l_arrListGroup field. The group combo is rebuilt only for BSE equity;
		/// for other exchanges it is left untouched here, and the exchange handler fills it with a
		/// disabled "ALL".
		/// </summary>
		private short FillGroupComboBox()
		{
			try
			{
				if(CheckWorkSpaceLoad == false)
				{
					m_TPComboBoxPortfolio.Items.Clear();
					m_TPComboBoxPortfolio.Items.Add("-SELECT-");
					m_TPComboBoxPortfolio.SelectedIndex = 0;
				}
				// l_arrListGroup is passed by ref and then sorted in place, so the field keeps the
				// sorted order after this call.
				CUIFunctions.GetBSEGroupMasterInfo(ref l_arrListGroup);
				if(m_TPExchangeComboBox.Text == LORVADEX_EXCHANGE_BSE_EQUITY)
				{
					m_TPGroupComboBox.Items.Clear();
					m_TPGroupComboBox.Items.Add("ALL");
					l_arrListGroup.Sort();
					m_TPGroupComboBox.Enabled = true;
					// "ALL" stays first and the sorted groups follow, except B1, B2 and F, which
					// are never offered.
					for(int i = 0 ; i < l_arrListGroup.Count ; i++)
					{
						if((l_arrListGroup[i].ToString() != "B1") && (l_arrListGroup[i].ToString() != "B2") && (l_arrListGroup[i].ToString() != "F"))
						{
							m_TPGroupComboBox.Items.Add(l_arrListGroup[i]);								
						}
					}						
					if(m_TPGroupComboBox.Items.Count <= 0)
					{
						return(-1);
					}
					// A saved GroupName is restored by text. Otherwise "ALL" is selected, which
					// raises the group handler; that handler sends no request while the index or
					// sector list is unbound.
					if(GroupName != "" && GroupName != null)
					{
						m_TPGroupComboBox.Text = GroupName;
					}
					else
					{
						m_TPGroupComboBox.SelectedIndex = 0;						
					}
				}
			}
			catch(Exception excep)
			{
				CErrorLog.WriteLog("CFrmStockTrend","FillGroupComboBox()",excep.Message,(short)CErrorLog.ERRORTYPE.ERROR);
				return(-1);
			}
			return (0);
		}

		/// <summary>
		/// Builds a fresh DataSet from the sector master and binds its first table's DefaultView,
		/// with SecLName shown and TERMINAL_COLUMN_SEC_CODE as the value. The old binding is
		/// dropped first so the combo never shows the previous table while the new data is loaded.
		/// </summary>
		private short FillSectorComboBox()
		{
			try
			{
				DataSet objSectorDataSet = new DataSet();
				m_TPSectorComboBox.DataSource = null;
				CUIFunctions.GetSectorMasterInfo(ref objSectorDataSet);
				if(objSectorDataSet.Tables.Count != 0)
				{
					if(objSectorDataSet.Tables[0].Rows.Count <= 0)
						return(-1);
					// An "ALL" row carrying the INVALID_CODE value is put at the top, unless the
					// first row's first column already holds that value. The check compares string
					// forms; that row then acts as the first entry and no second "ALL" is added.
					if(objSectorDataSet.Tables[0].Rows[0].ItemArray[0].ToString() != ((int)CSectorMaster.ERROR_CODES.INVALID_CODE).ToString())
					{
						DataRow objNewRow = objSectorDataSet.Tables[0].NewRow();
						objNewRow["SecLName"] = (object)"ALL";
						objNewRow[TERMINAL_COLUMN_SEC_CODE] = (object)((int)CSectorMaster.ERROR_CODES.INVALID_CODE);
						objSectorDataSet.Tables[0].Rows.InsertAt(objNewRow,0);
					}
					m_TPSectorComboBox.DisplayMember = "SecLName";
					m_TPSectorComboBox.ValueMember = TERMINAL_COLUMN_SEC_CODE;
					m_TPSectorComboBox.DataSource = (object)objSectorDataSet.Tables[0].DefaultView;
				}
				if(m_TPSectorComboBox.Items.Count <= 0)	
					return(-1);
				// SectorCode is applied only when it is neither INVALID_CODE nor 0. Otherwise the
				// binding's first row, normally "ALL", stays selected.
				if(SectorCode != ((int)CSectorMaster.ERROR_CODES.INVALID_CODE) && SectorCode != 0 )
				{
					m_TPSectorComboBox.SelectedValue = SectorCode;
				}
			}
			catch(Exception excep)
			{
				CErrorLog.WriteLog("CFrmStockTrend","FillSectorComboBox()",excep.Message,(short)CErrorLog.ERRORTYPE.ERROR);
				return(-1);
			}
			return(0);
		}

		/// <summary>
		/// Loads the index master for the selected exchange into the shared m_objDataSet field
		/// rather than a new DataSet. For an exchange text matching none of the three constants,
		/// the field's previous contents are used as they are.
		/// </summary>
		private short FillIndexComboBox()
		{
			try
			{
				m_TPIndexComboBox.Refresh();
				if(m_TPExchangeComboBox.Text == LORVADEX_EXCHANGE_NSE_EQUITY)
				{
					if(-1 == CUIFunctions.GetNSEEQIndexMasterDataSet(ref m_objDataSet))
					{
						;
					}
				}
				else if(m_TPExchangeComboBox.Text == LORVADEX_EXCHANGE_BSE_EQUITY)
				{
					if(-1 == CUIFunctions.GetBSEEQIndexMasterInfo(ref m_objDataSet))
					{
						;
					}
				}
				else if(m_TPExchangeComboBox.Text == LORVADEX_EXCHANGE_MCXSE_EQUITY)
				{
					CUIFunctions.GetMCXSEEQIndexMasterDataSet(ref m_objDataSet);					
				}
				// A leading row with an empty IndexName is dropped before the "ALL" check, so the
				// check looks at the first real entry.
				if(m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0 && Convert.ToString(m_objDataSet.Tables[0].Rows[0]["IndexName"]) == "")
				{
					m_objDataSet.Tables[0].Rows.RemoveAt(0);
				}
				if(m_objDataSet.Tables.Count > 0)
				{	
					if(m_objDataSet.Tables[0].Rows.Count <= 0)
						return(-1);
					// Same rule as for sectors: an "ALL" row with the INVALID_CODE value is placed
					// first unless the first column of row 0 already carries it. IndexName is
					// shown and TERMINAL_COLUMN_FTCODE is the value.
					if(m_objDataSet.Tables[0].Rows[0].ItemArray[0].ToString() != ((int)CExchangeAndIndicesDetails.ERROR_CODES.INVALID_CODE).ToString())
					{
						DataRow objNewRow = m_objDataSet.Tables[0].NewRow();
						objNewRow["IndexName"] = (object)"ALL";
						objNewRow[TERMINAL_COLUMN_FTCODE] = (object)((int)CExchangeAndIndicesDetails.ERROR_CODES.INVALID_CODE);
						m_objDataSet.Tables[0].Rows.InsertAt(objNewRow,0);
					}
					m_TPIndexComboBox.DisplayMember = "IndexName";
					m_TPIndexComboBox.ValueMember = TERMINAL_COLUMN_FTCODE;
					m_TPIndexComboBox.DataSource = (object)m_objDataSet.Tables[0].DefaultView;
				}
				if(m_TPIndexComboBox.Items.Count <= 0)
					return(-1);
				// IndexCode is restored by value only when it is neither INVALID_CODE nor 0;
				// otherwise the first row stays selected.
				if(IndexCode != ((int)CExchangeAndIndicesDetails.ERROR_CODES.INVALID_CODE) && IndexCode != 0 )
				{
					m_TPIndexComboBox.SelectedValue = IndexCode;
				}
			}
			catch(Exception excep)
			{
				CErrorLog.WriteLog("CFrmStockTrend","FillIndexComboBox()",excep.Message,(short)CErrorLog.ERRORTYPE.ERROR);
				return(-1);
			}
			return(0);
		}

		/// <summary>
		/// Fills the fixed list of 40 trend conditions in a fixed order.
		/// </summary>
		private short FillStockTrendComboBox()
		{
			try
			{
				m_TPStockTrendCombo.Items.Clear();
				m_TPStockTrendCombo.Items.Add("At 52 Week High");
				m_TPStockTrendCombo.Items.Add("At 52 Week Low");
				m_TPStockTrendCombo.Items.Add("Near To 52 Week High");
				m_TPStockTrendCombo.Items.Add("Near To 52 Week Low");
				m_TPStockTrendCombo.Items.Add("Open At High");
				m_TPStockTrendCombo.Items.Add("Open At Low");
				m_TPStockTrendCombo.Items.Add("Open Gap Up");
				m_TPStockTrendCombo.Items.Add("Open Gap Down");
				m_TPStockTrendCombo.Items.Add("At Upper Circuit");
				m_TPStockTrendCombo.Items.Add("At Lower Circuit");
				m_TPStockTrendCombo.Items.Add("Near To Upper Circuit");
				m_TPStockTrendCombo.Items.Add("Near To Lower Circuit");
				m_TPStockTrendCombo.Items.Add("At Month High");
				m_TPStockTrendCombo.Items.Add("At Month Low");
				m_TPStockTrendCombo.Items.Add("Near To Month High");
				m_TPStockTrendCombo.Items.Add("Near To Month Low");
				m_TPStockTrendCombo.Items.Add("At Week High");
				m_TPStockTrendCombo.Items.Add("At Week Low");
				m_TPStockTrendCombo.Items.Add("Near To Week High");
				m_TPStockTrendCombo.Items.Add("Near To Week Low");
				m_TPStockTrendCombo.Items.Add("Open = Low & LTP > Prev. Close");
				m_TPStockTrendCombo.Items.Add("Open = High & LTP < Prev. Close");
				m_TPStockTrendCombo.Items.Add("Open Near to Low & NetChg Positive");
				m_TPStockTrendCombo.Items.Add("Open Near to High & NetChg Negative");
				m_TPStockTrendCombo.Items.Add("Open = Low & Open > Prev. High");
				m_TPStockTrendCombo.Items.Add("Open = High & Open < Prev. Low");
				m_TPStockTrendCombo.Items.Add("Near to Prev. Low ");
				m_TPStockTrendCombo.Items.Add("Near to Prev. High");
				m_TPStockTrendCombo.Items.Add("Gap Up with Low > Prev. High");
				m_TPStockTrendCombo.Items.Add("Gap Down with High < Prev. Low");
				m_TPStockTrendCombo.Items.Add("Gap Up with Open = Low");
				m_TPStockTrendCombo.Items.Add("Gap Up with Open = High");
				m_TPStockTrendCombo.Items.Add("Gap Down with Open = Low");
				m_TPStockTrendCombo.Items.Add("Gap Down with Open = High");
				m_TPStockTrendCombo.Items.Add("Open > Prev. Close & LTP < Open");
				m_TPStockTrendCombo.Items.Add("Open < Prev. Close & LTP > Open");
				m_TPStockTrendCombo.Items.Add("LTP > Today's Low By X %");
				m_TPStockTrendCombo.Items.Add("LTP < Today's High By X %");
				m_TPStockTrendCombo.Items.Add("Low <= X % Open & reversal by X % ");
				m_TPStockTrendCombo.Items.Add("High >= X % Open & reversal by X % ");
				if(m_TPStockTrendCombo.Items.Count <= 0)
					return(-1);
				if(m_TPStockTrendCombo.Items.Count <= 0)
					return(-1);
				// A saved StockTrend is restored by its exact text, so it must match an entry
				// character for character. That includes the trailing spaces in "Near to Prev. Low
				// " and in the two reversal entries. Without a saved value the first condition is
				// chosen.
				if(StockTrend != "" && StockTrend != null)
				{
					m_TPStockTrendCombo.Text = StockTrend;
				}
				else
				{
					m_TPStockTrendCombo.SelectedIndex = 0;
				}
			}
			catch(Exception excep)
			{
				CErrorLog.WriteLog("CFrmStockTrend","FillStockTrendComboBox()",excep.Message,(short)CErrorLog.ERRORTYPE.ERROR);
				return(-1);
			}
			return(0);
		}

		/// <summary>
		/// Rebuilds every dependent filter when the exchange changes. Sort column, portfolio and
		/// filter criteria are reset first (the last two only outside workspace loading), and the
		/// new segment name is recorded.
		/// </summary>
		private void m_TPExchangeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				m_strSortColName = "";
				if(CheckWorkSpaceLoad == false)
				{
					m_TPComboBoxPortfolio.Items.Clear();
					m_TPComboBoxPortfolio.Items.Add("-SELECT-");
					m_TPComboBoxPortfolio.SelectedIndex = 0;
					m_bIsPortfolioApplied = false;
					ResetFilterCriteria();
				}
				string strExchange = m_TPExchangeComboBox.Text;
				m_stFilterCriteria.m_strSegmentName = strExchange;
				m_TPGroupComboBox.Items.Clear();
				// Unbinding index and sector here matters: the group, index and sector handlers
				// send no request while either DataSource is null.
				m_TPIndexComboBox.DataSource = null;
				m_TPSectorComboBox.DataSource = null;
				m_TPStockTrendCombo.Items.Clear();
				m_ButtonLinkUnlink.BringToFront();
				m_ButtonLinkUnlink.Location = new System.Drawing.Point(926,31);
				// Only BSE equity has a real group list. Other exchanges get a single "ALL" entry
				// in a disabled combo, so group index 0 always holds in the handlers' tests.
				if( m_TPExchangeComboBox.Text == LORVADEX_EXCHANGE_BSE_EQUITY)
				{
					FillGroupComboBox();

				}
				else
				{
					m_TPGroupComboBox.Items.Clear();
					m_TPGroupComboBox.Items.Add("ALL");
					m_TPGroupComboBox.SelectedIndex = 0;
					m_TPGroupComboBox.Enabled = false;
				}
				UpdateColumnProfileInGridView(m_objColumnInfo);
				// Sector and trend are filled before index. Index is bound last and its DataSource
				// was nulled above, so selection events raised while the earlier lists fill meet
				// an unbound index list and send no request. Any event from binding the index list
				// then finds the other lists already filled.
				FillSectorComboBox();
				FillStockTrendComboBox();
				FillIndexComboBox();
				// If any list came back empty, the portfolio list is left as reset above.
				if(m_TPSectorComboBox.Items.Count <= 0)
					return;
				if(m_TPIndexComboBox.Items.Count <= 0)
					return;
				if(m_TPStockTrendCombo.Items.Count <= 0)
					return;
				// Outside workspace loading, the portfolio list is rebuilt for the chosen
				// exchange. It starts with "-SELECT-", followed by the sorted index names from
				// that exchange's delegate, each wrapped as '#' + name + the exchange's index-name
				// suffix.
				if(CheckWorkSpaceLoad == false)
				{
					if( m_TPExchangeComboBox.Text == LORVADEX_EXCHANGE_BSE_EQUITY)
					{
						m_TPComboBoxPortfolio.Items.Clear();
						m_TPComboBoxPortfolio.Items.Add("-SELECT-");
						m_TPComboBoxPortfolio.SelectedIndex = 0;
						if(m_delegateGetGarnoTecNames != null)
						{
							// The delegate fills the empty list passed to it; the names are sorted
							// so the portfolio entries appear in order. The BSE names are used
							// without filtering.
							ArrayList arrIndices = new ArrayList();
							m_delegateGetGarnoTecNames(arrIndices);
							arrIndices.Sort();
							foreach(string strIndexName in arrIndices)
							{
								m_TPComboBoxPortfolio.Items.Add(Convert.ToString('#') +  strIndexName + TERMINAL_QUERY_MODULE_BSE_INDEX_NAME);
							}
						}
					}
					else if( m_TPExchangeComboBox.Text == LORVADEX_EXCHANGE_NSE_EQUITY)
					{
						m_TPComboBoxPortfolio.Items.Clear();
						m_TPComboBoxPortfolio.Items.Add("-SELECT-");
						m_TPComboBoxPortfolio.SelectedIndex = 0;
						if(m_delegateGetNSEIndexNames != null)
						{
							ArrayList arrIndices = new ArrayList();
							m_delegateGetNSEIndexNames(arrIndices);
							arrIndices.Sort();
							// The three NSE futures entries (near, next, far) are removed, so they
							// never appear as portfolio choices.
							if(arrIndices.Contains("NSE FUT NEAR"))
							{
								arrIndices.Remove("NSE FUT NEAR");
							}
							if(arrIndices.Contains("NSE FUT NEXT"))
							{
								arrIndices.Remove("NSE FUT NEXT");
							}
							if(arrIndices.Contains("NSE FUT FAR"))
							{
								arrIndices.Remove("NSE FUT FAR");
							}
							foreach(string strIndexName in arrIndices)
							{
									m_TPComboBoxPortfolio.Items.Add(Convert.ToString('#') +  strIndexName + TERMINAL_QUERY_MODULE_NSE_INDEX_NAME);
							}
						}
					}
					else if( m_TPExchangeComboBox.Text == LORVADEX_EXCHANGE_MCXSE_EQUITY)
					{
						m_TPComboBoxPortfolio.Items.Clear();
						m_TPComboBoxPortfolio.Items.Add("-SELECT-");
						m_TPComboBoxPortfolio.SelectedIndex = 0;
						if(m_delegateGetMCXSEIndexNames != null)
						{
							ArrayList arrIndices = new ArrayList();
							m_delegateGetMCXSEIndexNames(arrIndices);
							arrIndices.Sort();
							// Likewise the three MCX futures entries are removed before the names
							// are listed.
							if(arrIndices.Contains("MCX FUT NEAR"))
							{
								arrIndices.Remove("MCX FUT NEAR");
							}
							if(arrIndices.Contains("MCX FUT NEXT"))
							{
								arrIndices.Remove("MCX FUT NEXT");
							}
							if(arrIndices.Contains("MCX FUT FAR"))
							{
								arrIndices.Remove("MCX FUT FAR");
							}
							foreach(string strIndexName in arrIndices)
							{
									m_TPComboBoxPortfolio.Items.Add(Convert.ToString('#') +  strIndexName + TERMINAL_QUERY_MODULE_MCXSE_INDEX_NAME);
							}
						}
					}
				}
			}
			catch(Exception excep)
			{
				CErrorLog.WriteLog("CFrmStockTrend","m_TPComboBoxExchange_SelectedIndexChanged()",excep.Message,(short)CErrorLog.ERRORTYPE.ERROR);
			}
		}
		
		/// <summary>
		/// Sends a request only when group text, both bound lists and a trend are present. With
		/// index and sector both at "ALL", the request goes out directly. A non-"ALL" group instead
		/// resets index and sector to 0; each reset that changes a value raises that combo's
		/// handler. That handler, now seeing its own index at 0, reaches its else branch and sends
		/// the request.
		/// </summary>
		private void m_TPGroupComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if(m_TPGroupComboBox.Text != ""
					&& m_TPIndexComboBox.DataSource != null
					&& m_TPSectorComboBox.DataSource != null
					&& m_TPStockTrendCombo.Text != "")
				{
					if(CheckWorkSpaceLoad == false)
					{
						m_bIsPortfolioApplied = false;
						m_TPComboBoxPortfolio.Items.Clear();
						m_TPComboBoxPortfolio.Items.Add("-SELECT-");
						m_TPComboBoxPortfolio.SelectedIndex = 0;
					}
					if(m_TPIndexComboBox.SelectedIndex == 0
						&& m_TPSectorComboBox.SelectedIndex == 0)
					{
						m_nLastUpdateTime = -1;
						FormAndProcessRequest();
					}
					else if(m_TPGroupComboBox.SelectedIndex != 0)
					{
						if(m_TPIndexComboBox.SelectedIndex != 0)
							m_TPIndexComboBox.SelectedIndex = 0;
						if(m_TPSectorComboBox.SelectedIndex != 0)
							m_TPSectorComboBox.SelectedIndex = 0;
					}
					else
					{
						m_nLastUpdateTime = -1;
						FormAndProcessRequest();
					}
				}
				// The group name is recorded in the filter criteria even when the readiness test
				// above failed.
				m_stFilterCriteria.m_strGroupName = m_TPGroupComboBox.Text;
			}				
			catch(Exception excep)
			{
				CErrorLog.WriteLog("CFrmStockTrend","m_TPGroupComboBox_SelectedIndexChanged()",excep.Message,(short)CErrorLog.ERRORTYPE.ERROR);
			}
		}

		/// <summary>
		/// Mirrors the group handler with index as the active filter. Example: group is "ALL",
		/// sector is at 3 and the user picks index 2. The first test fails because sector is not 0.
		/// Sector is then reset to 0, and the sector handler, seeing index 2 with group 0, takes
		/// its else branch and requests.
		/// </summary>
		private void m_TPIndexComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if(m_TPIndexComboBox.DataSource != null
					&& m_TPSectorComboBox.DataSource != null
					&& m_TPStockTrendCombo.Text != "")
				{
					if(CheckWorkSpaceLoad == false)
					{
						m_bIsPortfolioApplied = false;
						m_TPComboBoxPortfolio.Items.Clear();
						m_TPComboBoxPortfolio.Items.Add("-SELECT-");
						m_TPComboBoxPortfolio.SelectedIndex = 0;
					}
					if(m_TPGroupComboBox.SelectedIndex == 0
						&& m_TPSectorComboBox.SelectedIndex == 0)
					{
						m_nLastUpdateTime = -1;
						FormAndProcessRequest();
					}
					else if(m_TPIndexComboBox.SelectedIndex != 0)
					{
						if(m_TPGroupComboBox.SelectedIndex != 0)
							m_TPGroupComboBox.SelectedIndex = 0;
						if(m_TPSectorComboBox.SelectedIndex != 0)
							m_TPSectorComboBox.SelectedIndex = 0;
					}
					else
					{
						m_nLastUpdateTime = -1;
						FormAndProcessRequest();
					}
				}
				// The index code is read from SelectedValue after any cascade, so it reflects the
				// final selection.
				if(m_TPIndexComboBox.SelectedValue != null)
					m_stFilterCriteria.m_nIndexCode = Convert.ToInt32(m_TPIndexComboBox.SelectedValue.ToString());

			}
			catch(Exception excep)
			{
				CErrorLog.WriteLog("CFrmStockTrend","m_TPIndexComboBox_SelectedIndexChanged()",excep.Message,(short)CErrorLog.ERRORTYPE.ERROR);
			}
		}

		/// <summary>
		/// The sector code is recorded before the readiness checks, so the filter criteria follow
		/// the sector combo even while the lists are still being filled.
		/// </summary>
		private void m_TPSectorComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if(CheckWorkSpaceLoad == false)
				{
					m_TPComboBoxPortfolio.Items.Clear();
					m_TPComboBoxPortfolio.Items.Add("-SELECT-");
					m_TPComboBoxPortfolio.SelectedIndex = 0;
				}
				if(m_TPSectorComboBox.SelectedValue != null)
					m_stFilterCriteria.m_nSectorCode = Convert.ToInt32(m_TPSectorComboBox.SelectedValue.ToString());
				// Returning while the index or trend list is empty keeps the sector binding during
				// an exchange change from sending a request.
				if(m_TPIndexComboBox.Items.Count <= 0)
					return;
				if(m_TPStockTrendCombo.Items.Count <= 0)
					return;
				// Same one-filter rule as the other handlers. A non-"ALL" sector resets index and
				// group, and the handler of whichever combo changes sends the request.
				if(m_TPIndexComboBox.DataSource != null 
					&& m_TPSectorComboBox.DataSource != null
					&& m_TPStockTrendCombo.Text != "")
				{
					if(CheckWorkSpaceLoad == false)
					{
						m_bIsPortfolioApplied = false;
					}
					if(m_TPIndexComboBox.SelectedIndex == 0
						&& m_TPGroupComboBox.SelectedIndex == 0)
					{
						m_nLastUpdateTime = -1;
						FormAndProcessRequest();
					}
					else if(m_TPSectorComboBox.SelectedIndex != 0)
					{
						if(m_TPIndexComboBox.SelectedIndex != 0)
							m_TPIndexComboBox.SelectedIndex = 0;
						if(m_TPGroupComboBox.SelectedIndex != 0)
							m_TPGroupComboBox.SelectedIndex = 0;
					}
					else
					{
						m_nLastUpdateTime = -1;
						FormAndProcessRequest();
					}
				}
			}
			catch(Exception excep)
			{
				CErrorLog.WriteLog("CFrmStockTrend","m_TPSectorComboBox_SelectedIndexChanged()",excep.Message,(short)CErrorLog.ERRORTYPE.ERROR);
			}
		}

	}
}
