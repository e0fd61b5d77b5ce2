/*
 * Rebuilds the report rows from a saved workspace string and sends a change-selection request, and
 * opens a source list when a mandi source cell is double-clicked. The refresh handler splits the
 * workspace on '~' into entries and each entry on '|'. It trims fixed prefixes from six parts and
 * adds a row for each combination not already in the first table of m_objReportDataSet, which is
 * then bound to m_dgvGridView. While doing so it gathers each part's values into a quoted comma
 * list, and those lists form the request passed to FormAndProcessRequest. The double-click handler
 * reads the third table of m_objDataSet, so that data set must be filled first. EscapeFilterValue
 * protects the quotes in every Select filter both handlers build.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Net.Sockets;
using System.Data.OleDb;
using TickerPlant_UI;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_ACE;
using TickerPlant_ICE;
using TickerPlant_DCE;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_DerivativePricer;
using TickerPlant_INTL_FOREX;
using FennoRel;
using Tickerplant_SpreadSymbol;
using System.Security.Cryptography;

using TickerPlant_FIMMDA;
using TickerPlant_Insurance;
using TickerPlant_BFX;

namespace TickerPlant_UI
{
    public partial class CFrmMandiSpotMarketReport : frmUIBaseAsync
    {
      /// <summary>
      /// Doubles each single quote so the value can sit inside a quoted DataTable.Select literal;
      /// for example it's becomes it''s. Null gives an empty string, which then matches only empty
      /// column values.
      /// </summary>
      private static string EscapeFilterValue(string value)
      {
          return value == null ? string.Empty : value.Replace("'", "''");
      }

      /// <summary>
      /// Does nothing when m_strWorkspace is null or empty. Each nonempty '~'-separated entry is
      /// parsed, and parts 2 to 7 are read from it, so every such entry needs at least eight
      /// '|'-separated parts.
      /// </summary>
      private void m_btnRefresh_Click(object sender, EventArgs e)
      {
          if (string.IsNullOrEmpty(m_strWorkspace) == false)
          {
              // Set before any parsing, so the form counts as past its first load as soon as a
              // workspace is present.
              m_bIsFirstTime = false;
              m_strInputs = m_strWorkspace.Split('~');
              // strChangeSelection is built only after the loop. Each of the six lists below
              // starts its first value with a single quote, and the request string adds the
              // closing one.
              string strChangeSelection = string.Empty;
              string strCategories = string.Empty;
              string strCommodityNames = string.Empty;
              string strVariety = string.Empty;
              string strState = string.Empty;
              string strMandis = string.Empty;
              string strMandiSource = string.Empty;
              for (int i = 0; i < m_strInputs.Length; i++)
              {
                  if (m_strInputs[i] != string.Empty)
                  {
                      // Every nonempty entry is recorded here, whether or not it yields a row, and
                      // this list's count later decides whether the request is sent.
                      l_arrWorkSpace.Add(m_strInputs[i]);
                      string[] str = m_strInputs[i].Split('|');
                      // Only the category part decides whether a row is built, so an entry with an
                      // empty category adds no row and no list values, even if its other parts are
                      // set.
                      if (string.IsNullOrEmpty(str[2].ToString()) == false)
                      {
                          DataRow dr = m_objReportDataSet.Tables[0].NewRow();
                          // Only values longer than eight characters are kept. Substring(7, Length
                          // - 8) drops the first seven characters and the last one, so a
                          // 12-character value keeps the four characters at positions 7 to 10. A
                          // shorter value stores an empty cell and leaves the list unchanged.
                          if (str[2] != null && str[2] != string.Empty && str[2].Length > 8)
                          {                           
                              dr["Category"] = str[2].Substring(7, str[2].Length - 8);
                              if (string.IsNullOrEmpty(strCategories) == false)
                              {
                                  // The entry at index Length - 2 is appended without the
                                  // duplicate check. Other entries are skipped when the list
                                  // already contains the text as a whole comma-separated value.
                                  if (i == m_strInputs.Length - 2)
                                  {
                                      strCategories = strCategories + "," + str[2].Substring(7, str[2].Length - 8);
                                  }
                                  else if (ListContainsValue(strCategories, str[2].Substring(7, str[2].Length - 8)) == false)
                                  {
                                      strCategories = strCategories + "," + str[2].Substring(7, str[2].Length - 8);
                                  }                            
                              }
                              else
                              {
                                  // The first value opens the list with a leading quote, such as
                                  // 'A. Later values extend it to 'A,B.
                                  strCategories = "'" + str[2].Substring(7, str[2].Length - 8);
                              }
                          }
                          else
                          {                            
                              dr["Category"] = string.Empty;
                          }
                          // The commodity, variety, state and mandi blocks below repeat the
                          // category rule on parts 3 to 6, each feeding its own list and column.
                          if (str[3] != null && str[3] != string.Empty && str[3].Length > 8)
                          {
                              dr[TERMINAL_COLUMN_COMMODITY_NAME] = str[3].Substring(7, str[3].Length - 8);
                              if (string.IsNullOrEmpty(strCommodityNames) == false)
                              {
                                  if (i == m_strInputs.Length - 2)
                                  {
                                      strCommodityNames = strCommodityNames + "," + str[3].Substring(7, str[3].Length - 8);
                                  }
                                  else if (ListContainsValue(strCommodityNames, str[3].Substring(7, str[3].Length - 8)) == false)
                                  {
                                      strCommodityNames = strCommodityNames + "," + str[3].Substring(7, str[3].Length - 8);
                                  }
                              }
                              else
                              {
                                  strCommodityNames = "'" + str[3].Substring(7, str[3].Length - 8);
                              }
                          }
                          else
                          {                            
                              dr[TERMINAL_COLUMN_COMMODITY_NAME] = string.Empty;
                          }
                          if (str[4] != null && str[4] != string.Empty && str[4].Length > 8)
                          {                           
                              dr["Variety"] = str[4].Substring(7, str[4].Length - 8);
                              if (string.IsNullOrEmpty(strVariety) == false)
                              {
                                  if (i == m_strInputs.Length - 2)
                                  {
                                      strVariety = strVariety + "," + str[4].Substring(7, str[4].Length - 8);
                                  }
                                  else if (ListContainsValue(strVariety, str[4].Substring(7, str[4].Length - 8)) == false)
                                  {
                                      strVariety = strVariety + "," + str[4].Substring(7, str[4].Length - 8);
                                  }
                              }
                              else
                              {
                                  strVariety = "'" + str[4].Substring(7, str[4].Length - 8);
                              }
                          }
                          else
                          {                            
                              dr["Variety"] = string.Empty;
                          }
                          if (str[5] != null && str[5] != string.Empty && str[5].Length > 8)
                          {
                              dr["State"] = str[5].Substring(7, str[5].Length - 8);
                              if (string.IsNullOrEmpty(strState) == false)
                              {
                                  if (i == m_strInputs.Length - 2)
                                  {
                                      strState = strState + "," + str[5].Substring(7, str[5].Length - 8);
                                  }
                                  else if (ListContainsValue(strState, str[5].Substring(7, str[5].Length - 8)) == false)
                                  {
                                      strState = strState + "," + str[5].Substring(7, str[5].Length - 8);
                                  }
                              }
                              else
                              {
                                  strState = "'" + str[5].Substring(7, str[5].Length - 8);
                              }
                          }
                          else
                          {                            
                              dr["State"] = string.Empty;
                          }
                          if (str[6] != null && str[6] != string.Empty && str[6].Length > 8)
                          {
                              dr[TERMINAL_COLUMN_MANDI_NAME] = str[6].Substring(7, str[6].Length -8);
                              if (string.IsNullOrEmpty(strMandis) == false)
                            {
                                if (i == m_strInputs.Length - 2)
                                {
                                    strMandis = strMandis + "," + str[6].Substring(7, str[6].Length - 8);
                                }
                                else if(ListContainsValue(strMandis, str[6].Substring(7, str[6].Length - 8)) == false)
                                {
                                    strMandis = strMandis + "," + str[6].Substring(7, str[6].Length - 8);
                                }
                            }
                              else
                              {
                                  strMandis = "'" + str[6].Substring(7, str[6].Length - 8);
                              }
                          }
                          else
                          {
                              dr[TERMINAL_COLUMN_MANDI_NAME] = string.Empty;
                          }
                          // The source part is trimmed differently. Substring(6, Length - 7) drops
                          // the first six characters and the last one, so a 12-character value
                          // keeps five characters, positions 6 to 10. It still has to be longer
                          // than eight characters to be kept.
                          if (str[7] != null && str[7] != string.Empty && str[7].Length > 8)
                          {
                             dr[TERMINAL_COLUMN_MANDI_SOURCE_NAME] = str[7].Substring(6, str[7].Length - 7);
                              if (string.IsNullOrEmpty(strMandiSource) == false)
                              {
                                  if (i == m_strInputs.Length - 2)
                                  {
                                      strMandiSource = strMandiSource + "," + str[7].Substring(6, str[7].Length - 7);
                                  }
                                  else if (ListContainsValue(strMandiSource, str[7].Substring(6, str[7].Length - 7)) == false)
                                  {
                                      strMandiSource = strMandiSource + "," + str[7].Substring(6, str[7].Length - 7);
                                  }
                              }
                              else
                              {
                                  strMandiSource = "'" + str[7].Substring(6, str[7].Length - 7);
                              }
                          }
                          else
                          {
                              dr[TERMINAL_COLUMN_MANDI_SOURCE_NAME] = string.Empty;
                          }

                          // With an empty table the row goes in without a duplicate check.
                          // Otherwise it is inserted only when no existing row has the same six
                          // values.
                          if (m_objReportDataSet.Tables[0].Rows.Count > 0)
                          {
                              // This filter uses the values already set on the new row, so short
                              // or empty fields match as empty.
                              DataRow[] objMandiSourceRows = m_objReportDataSet.Tables[0].Select("sMandiSourceName = '" + EscapeFilterValue(dr[TERMINAL_COLUMN_MANDI_SOURCE_NAME].ToString()) + "' AND Category = '" + EscapeFilterValue(dr["Category"].ToString()) + "' AND CommodityName = '" + EscapeFilterValue(dr[TERMINAL_COLUMN_COMMODITY_NAME].ToString()) + "' AND  Variety ='" + EscapeFilterValue(dr["Variety"].ToString()) + "' AND State ='" + EscapeFilterValue(dr["State"].ToString()) + "' AND [Mandi Name] ='" + EscapeFilterValue(dr[TERMINAL_COLUMN_MANDI_NAME].ToString()) + "'");
                              if (objMandiSourceRows.Length == 0)
                              {                                 
                                  // The new row goes in at the report row of the single selected grid row.
                                  // Otherwise it goes at the top, including when the grid is empty
                                  // or several rows are selected.
                                  if (m_dgvGridView.Rows.Count > 0)
                                  {
                                      if (m_dgvGridView.SelectedRows.Count == 1)
                                      {
                                          // InsertAt places the new row at the index that
                                          // GetSelectedReportRowIndex returns, and the row already
                                          // there moves down one place.
                                          m_objReportDataSet.Tables[0].Rows.InsertAt(dr, GetSelectedReportRowIndex());
                                      }
                                      else
                                      {
                                          m_objReportDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                      }
                                  } 
                                  else
                                  {
                                      m_objReportDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                  }
                              }
                          }
                          else
                          {
                              // The first row into an empty table is placed by the same rule as in
                              // the duplicate-checked branch above.
                              if (m_dgvGridView.Rows.Count > 0)
                              {
                                  if (m_dgvGridView.SelectedRows.Count == 1)
                                  {
                                      m_objReportDataSet.Tables[0].Rows.InsertAt(dr, GetSelectedReportRowIndex());
                                  }
                                  else
                                  {
                                      m_objReportDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                  }
                              }
                              else
                              {
                                  m_objReportDataSet.Tables[0].Rows.InsertAt(dr, 0);
                              }
                          }
                      }                  
                  }
              }
              // Binding happens once, after all entries are handled, so the grid shows the final
              // set of rows.
              m_dgvGridView.DataSource = m_objReportDataSet.Tables[0];
              // The request is sent only when l_arrWorkSpace holds at least one entry.
              if (l_arrWorkSpace.Count > 0)
              {
                  // Builds '|'-separated tag=value pairs. Tag 1129 gets 2, and tags 10048 to 10053
                  // get the category, commodity, variety, state, mandi and source lists in that
                  // order, each closed with a quote. With categories A and B this gives
                  // 10048='A,B', and a list with no values becomes a lone quote.
                  strChangeSelection = "|" + 1129 + "=2|" + 10048 + "=" + strCategories + "'|" + 10049 + "=" + strCommodityNames + "'|" + 10050 + "=" + strVariety + "'|" + 10051 + "=" + strState + "'|" + 10052 + "=" + strMandis + "'|" + 10053 + "=" + strMandiSource + "'|";
                  FormAndProcessRequest(strChangeSelection);
              }
          }
      }
      private void m_dgvGridView_DragEnter(object sender, DragEventArgs e)
      {

      }

      private void m_dgvGridView_DragDrop(object sender, DragEventArgs e)
      {

      }

      private void m_dgvGridView_MouseClick(object sender, MouseEventArgs e)
      {

      }

      private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
      {
          // Acts only on a data cell in the mandi source column, with the column name compared
          // case-insensitively. A row index of -1 means the column header and a negative column
          // index means the row header, so both are excluded.
          if (e.RowIndex != -1 && e.ColumnIndex >= 0 && m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_MANDI_SOURCE_NAME)
              && m_dgvGridView.Columns[e.ColumnIndex].Name.ToUpper() == TERMINAL_COLUMN_MANDI_SOURCE_NAME.ToUpper())
          {
              // The cell text is trimmed before matching, so leading or trailing spaces in the
              // grid do not block a match.
              string strMandiSourceName = m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim();
              // Source details come from the third table of m_objDataSet. When that table is
              // missing or empty, the double-click does nothing and shows no message.
              if (m_objDataSet != null && m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2] != null && m_objDataSet.Tables[2].Rows.Count > 0)
              {
                  DataRow[] dr = m_objDataSet.Tables[2].Select("sMandiSourceName='" + EscapeFilterValue(strMandiSourceName) + "'");                  
                  if (dr.Length > 0)
                  {
                      // Every matching row goes to the dialog, which is shown modally, so the
                      // report form waits until it closes.
                      CFrmMandiSourceList objCFrmMandiSourceList = new CFrmMandiSourceList(dr);
                      
                      objCFrmMandiSourceList.ShowDialog();
                  }
                  else
                  {
                      // Shown when the trimmed source name has no rows in the third table.
                      MessageBox.Show("Source not available.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                  }
              }
          }
          
      }

    }
}
