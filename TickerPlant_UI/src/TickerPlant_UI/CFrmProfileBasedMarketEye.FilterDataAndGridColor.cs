/*
 * Colours the market-eye grid by message code and turns the event-tracker configuration into one
 * active filter mode. Message codes fall into two fixed groups: one group paints cells with
 * m_UpTickColor, the other with m_DownTickColor, and any other code leaves the cells untouched.
 * ColorText paints only grid row 0 for a single incoming message. SetGridColor repaints every row
 * by reading message codes from the first table of m_objDataSet, so it relies on table row i and
 * grid row i describing the same message. The checkbox handler calls SetGridColor and then records
 * the checkbox state in m_stFilterCriteria. FilterData parses three thresholds and sets exactly
 * one of eight mode flags.
 */
using System;
using System.Windows.Forms;
using System.Linq;

using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
	partial class CFrmProfileBasedMarketEye
	{
		// Added for colorize the Grid
		private void ColorText(CGeneralMessage f_objGeneralMessage)
		{
			// Paints only row 0 for the message just handled, and skips an empty grid entirely
			// because row 0 would not exist. When m_chkSetForeColor is checked, every listed
			// column takes the tick colour. When it is unchecked, only the message column does and
			// the rest take m_RowForeColor.
			if (m_dgvGridView.Rows.Count > 0)
			{
				if (m_chkSetForeColor.Checked)
				{
					// The message code alone chooses the colour; nothing else in the message is
					// read here.
					int nMessageCode = f_objGeneralMessage.GetMsgCode();
					switch (nMessageCode)
					{
						// Codes in this group take m_UpTickColor. For example, a message with code
						// 17 turns every listed column that is present in row 0 to the up colour.
						// Codes in neither group fall out of the switch and leave row 0 with
						// whatever colour it already had.
						case 2:
						case 6:
						case 17:
						case 21:
						case 42:
						case 46:
						case 52:
						case 56:
						case 4:
						case 19:
						case 23:
						case 15:
						case 39:
						case 44:
						case 48:
						case 50:
						case 54:
						case 59:
						case 37:
							if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
							{
								if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
								{
									m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, 0].Style.ForeColor = m_UpTickColor;
								}
							}

							// Each column is checked with Columns.Contains before it is indexed,
							// because indexing a missing column name throws. A grid without, say,
							// a Volume column simply skips that cell.
							if (m_dgvGridView.Columns.Contains("dtDateTime"))
							{
								m_dgvGridView["dtDateTime", 0].Style.ForeColor = m_UpTickColor;
							}

							if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
							{
								m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 0].Style.ForeColor = m_UpTickColor;
							}

							if (m_dgvGridView.Columns.Contains("sSymbol"))
							{
								m_dgvGridView["sSymbol", 0].Style.ForeColor = m_UpTickColor;
							}

							if (m_dgvGridView.Columns.Contains("nClosePrice"))
							{
								m_dgvGridView["nClosePrice", 0].Style.ForeColor = m_UpTickColor;
							}

							if (m_dgvGridView.Columns.Contains("PercentChange"))
							{
								m_dgvGridView["PercentChange", 0].Style.ForeColor = m_UpTickColor;
							}

							if (m_dgvGridView.Columns.Contains("Volume"))
							{
								m_dgvGridView["Volume", 0].Style.ForeColor = m_UpTickColor;
							}
							break;

						// Codes in this group take m_DownTickColor and mirror the up case above,
						// with the same seven columns.
						case 3:
						case 7:
						case 18:
						case 22:
						case 43:
						case 47:
						case 53:
						case 57:
						case 5:
						case 20:
						case 24:
						case 16:
						case 40:
						case 45:
						case 49:
						case 51:
						case 55:
						case 60:
						case 38:
							if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
							{
								if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
								{
									m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, 0].Style.ForeColor = m_DownTickColor;
								}
							}

							if (m_dgvGridView.Columns.Contains("dtDateTime"))
							{
								m_dgvGridView["dtDateTime", 0].Style.ForeColor = m_DownTickColor;
							}

							if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
							{
								m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 0].Style.ForeColor = m_DownTickColor;
							}

							if (m_dgvGridView.Columns.Contains("sSymbol"))
							{
								m_dgvGridView["sSymbol", 0].Style.ForeColor = m_DownTickColor;
							}

							if (m_dgvGridView.Columns.Contains("nClosePrice"))
							{
								m_dgvGridView["nClosePrice", 0].Style.ForeColor = m_DownTickColor;
							}

							if (m_dgvGridView.Columns.Contains("PercentChange"))
							{
								m_dgvGridView["PercentChange", 0].Style.ForeColor = m_DownTickColor;
							}

							if (m_dgvGridView.Columns.Contains("Volume"))
							{
								m_dgvGridView["Volume", 0].Style.ForeColor = m_DownTickColor;
							}
							break;
					}
				}
				else
				{
					// With full-row colouring off, only the message column keeps the up or down
					// signal. The other columns are set to m_RowForeColor, so a row painted
					// earlier in tick colours goes back to the plain colour.
					int nMessageCode = f_objGeneralMessage.GetMsgCode();
					switch (nMessageCode)
					{
						case 2:
						case 6:
						case 17:
						case 21:
						case 42:
						case 46:
						case 52:
						case 56:
						case 4:
						case 19:
						case 23:
						case 15:
						case 39:
						case 44:
						case 48:
						case 50:
						case 54:
						case 59:
						case 37:
							if (m_dgvGridView.Rows.Count > 0)
							{
								if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
								{
									m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, 0].Style.ForeColor = m_UpTickColor;
								}

								if (m_dgvGridView.Columns.Contains("dtDateTime"))
								{
									m_dgvGridView["dtDateTime", 0].Style.ForeColor = m_RowForeColor;
								}

								if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
								{
									m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 0].Style.ForeColor = m_RowForeColor;
								}

								if (m_dgvGridView.Columns.Contains("sSymbol"))
								{
									m_dgvGridView["sSymbol", 0].Style.ForeColor = m_RowForeColor;
								}

								if (m_dgvGridView.Columns.Contains("nClosePrice"))
								{
									m_dgvGridView["nClosePrice", 0].Style.ForeColor = m_RowForeColor;
								}

								if (m_dgvGridView.Columns.Contains("PercentChange"))
								{
									m_dgvGridView["PercentChange", 0].Style.ForeColor = m_RowForeColor;
								}

								if (m_dgvGridView.Columns.Contains("Volume"))
								{
									m_dgvGridView["Volume", 0].Style.ForeColor = m_RowForeColor;
								}
							}
							break;

						// The down group splits the same way: the message column gets
						// m_DownTickColor and the other columns get m_RowForeColor.
						case 3:
						case 7:
						case 18:
						case 22:
						case 43:
						case 47:
						case 53:
						case 57:
						case 5:
						case 20:
						case 24:
						case 16:
						case 40:
						case 45:
						case 49:
						case 51:
						case 55:
						case 60:
						case 38:
							if (m_dgvGridView.Rows.Count > 0)
							{
								if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
								{
									m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, 0].Style.ForeColor = m_DownTickColor;
								}

								if (m_dgvGridView.Columns.Contains("dtDateTime"))
								{
									m_dgvGridView["dtDateTime", 0].Style.ForeColor = m_RowForeColor;
								}

								if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
								{
									m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 0].Style.ForeColor = m_RowForeColor;
								}

								if (m_dgvGridView.Columns.Contains("sSymbol"))
								{
									m_dgvGridView["sSymbol", 0].Style.ForeColor = m_RowForeColor;
								}

								if (m_dgvGridView.Columns.Contains("nClosePrice"))
								{
									m_dgvGridView["nClosePrice", 0].Style.ForeColor = m_RowForeColor;
								}

								if (m_dgvGridView.Columns.Contains("PercentChange"))
								{
									m_dgvGridView["PercentChange", 0].Style.ForeColor = m_RowForeColor;
								}

								if (m_dgvGridView.Columns.Contains("Volume"))
								{
									m_dgvGridView["Volume", 0].Style.ForeColor = m_RowForeColor;
								}
							}
							break;
					}
				}
			}
		}

		public void FilterData()
		{
			// Parses the three thresholds from the configuration. A value that cannot be parsed
			// makes Convert throw, and this method does not catch it. A null value converts to 0,
			// which counts as not set below.
			m_nFilterVolume			= Convert.ToInt32(m_objEventTrackerConfiguration.m_strVolume);
			m_dFilterLTPMoreThan	= Convert.ToDouble(m_objEventTrackerConfiguration.m_strLTPMoreThan);
			m_dFilterLTPLessThan	= Convert.ToDouble(m_objEventTrackerConfiguration.m_strLTPLessThan);

			// All eight mode flags are cleared first. After the return below, exactly one of them
			// is true, and no flag is left over from an earlier call.
			m_bAll					= false;
			m_bOnlyLTPGreater		= false;
			m_bOnlyLTPLesser		= false;
			m_bOnlyVolGreater		= false;
			m_bVolLTPGreater		= false;
			m_bVolLTPLesser			= false;
			m_bBothLTP				= false;
			m_bNone					= false;

			// Checks run from most to least specific, and each returns on its first match, so
			// their order decides the mode. A threshold counts as set when it is non-zero.
			if (m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
			{
				m_bAll = true;
				return;
			}
			
			// Example: volume 0, more-than 10 and less-than 20 fail the first test and land here
			// as m_bBothLTP. If volume were 500 as well, the method would have stopped at m_bAll.
			if ((m_bAll == false) && (m_dFilterLTPMoreThan != 0) && (m_dFilterLTPLessThan != 0))
			{
				m_bBothLTP = true;
				return;
			}

			// Example: volume 500, more-than 100 and less-than 0 fail both tests above and set
			// m_bVolLTPGreater.
			if ((m_bAll == false) && (m_nFilterVolume != 0) && (m_dFilterLTPMoreThan != 0))
			{
				m_bVolLTPGreater = true;
				return;
			}

			if ((m_bAll == false) && (m_nFilterVolume != 0) && (m_dFilterLTPLessThan != 0))
			{
				m_bVolLTPLesser = true;
				return;
			}

			// Reached only when volume is the sole non-zero threshold, because every pairing that
			// includes volume has already returned.
			if ((m_bAll == false) && (m_bVolLTPGreater == false) && (m_bVolLTPLesser == false)&& (m_nFilterVolume != 0))
			{
				m_bOnlyVolGreater = true;
				return;
			}

			// From here on, volume is zero and at most one LTP bound is non-zero, since both being
			// set returned as m_bBothLTP.
			if ((m_bAll == false) && (m_dFilterLTPMoreThan != 0))
			{
				m_bOnlyLTPGreater = true;
				return;
			}

			if ((m_bAll == false) && ( m_dFilterLTPLessThan != 0 ))
			{
				m_bOnlyLTPLesser = true;
				return;
			}

			// Reached only when all three thresholds are 0.
			m_bNone = true;
		}
		
		/// <summary>
		/// Repaints every existing row under the new checkbox state, then records that state in
		/// m_stFilterCriteria.m_bColor.
		/// </summary>
		private void m_chkSetForeColor_CheckedChanged(object sender, EventArgs e)
		{
			SetGridColor();
			m_stFilterCriteria.m_bColor = m_chkSetForeColor.Checked;
		}

		private void SetGridColor()
		{
			// Any exception is swallowed. Examples are a message-code cell that does not parse as
			// an integer, or a table row with no matching grid row. The loop runs from the highest
			// index down, so rows above the failing index are already repainted and rows below it
			// keep their old colours.
			try
			{
				if (m_chkSetForeColor.Checked)
				{
					// The first table must exist and hold rows. An empty data set leaves the grid
					// untouched.
					if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
					{
						// iCounter runs from Rows.Count down to 1, and every access uses iCounter
						// - 1, so a 3-row table visits indices 2, 1 and 0. The same index
						// addresses the grid, so the table and the grid must list messages in the
						// same order.
						for (int iCounter = m_objDataSet.Tables[0].Rows.Count; iCounter > 0; iCounter--)
						{
							// The code is read through ToString, so a DBNull cell yields an empty
							// string. Convert.ToInt32 then throws, which ends the repaint through
							// the catch below.
							int nMessageCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iCounter - 1][TERMINAL_COLUMN_MESSAGE_CODE].ToString());

							switch (nMessageCode)
							{
								case 2:
								case 6:
								case 17:
								case 21:
								case 42:
								case 46:
								case 52:
								case 56:
								case 4:
								case 19:
								case 23:
								case 15:
								case 39:
								case 44:
								case 48:
								case 50:
								case 54:
								case 59:
								case 37:
									// This paints the row at iCounter - 1, not only row 0 as
									// ColorText does, using the same up-group codes and column
									// set.
									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
									{
										if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
										{
											m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, iCounter - 1].Style.ForeColor = m_UpTickColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime"))
									{
										if (m_dgvGridView.Columns.Contains("dtDateTime"))
										{
											m_dgvGridView["dtDateTime", iCounter - 1].Style.ForeColor = m_UpTickColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
									{
										if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
										{
											m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, iCounter - 1].Style.ForeColor = m_UpTickColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol"))
									{
										if (m_dgvGridView.Columns.Contains("sSymbol"))
										{
											m_dgvGridView["sSymbol", iCounter - 1].Style.ForeColor = m_UpTickColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nClosePrice"))
									{
										if (m_dgvGridView.Columns.Contains("nClosePrice"))
										{
											m_dgvGridView["nClosePrice", iCounter - 1].Style.ForeColor = m_UpTickColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("PercentChange"))
									{
										if (m_dgvGridView.Columns.Contains("PercentChange"))
										{
											m_dgvGridView["PercentChange", iCounter - 1].Style.ForeColor = m_UpTickColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume"))
									{
										if (m_dgvGridView.Columns.Contains("Volume"))
										{
											m_dgvGridView["Volume", iCounter - 1].Style.ForeColor = m_UpTickColor;
										}
									}
									break;

								// Down-group codes paint the same seven columns with
								// m_DownTickColor.
								case 3:
								case 7:
								case 18:
								case 22:
								case 43:
								case 47:
								case 53:
								case 57:
								case 5:
								case 20:
								case 24:
								case 16:
								case 40:
								case 45:
								case 49:
								case 51:
								case 55:
								case 60:
								case 38:
									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
									{
										if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
										{
											m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, iCounter - 1].Style.ForeColor = m_DownTickColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime"))
									{
										if (m_dgvGridView.Columns.Contains("dtDateTime"))
										{
											m_dgvGridView["dtDateTime", iCounter - 1].Style.ForeColor = m_DownTickColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
									{
										if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
										{
											m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, iCounter - 1].Style.ForeColor = m_DownTickColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol"))
									{
										if (m_dgvGridView.Columns.Contains("sSymbol"))
										{
											m_dgvGridView["sSymbol", iCounter - 1].Style.ForeColor = m_DownTickColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nClosePrice"))
									{
										if (m_dgvGridView.Columns.Contains("nClosePrice"))
										{
											m_dgvGridView["nClosePrice", iCounter - 1].Style.ForeColor = m_DownTickColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("PercentChange"))
									{
										if (m_dgvGridView.Columns.Contains("PercentChange"))
										{
											m_dgvGridView["PercentChange", iCounter - 1].Style.ForeColor = m_DownTickColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume"))
									{
										if (m_dgvGridView.Columns.Contains("Volume"))
										{
											m_dgvGridView["Volume", iCounter - 1].Style.ForeColor = m_DownTickColor;
										}
									}
									break;
							}
						}
					}
				}
				else
				{
					// With the box unchecked, the message column still shows the up or down
					// colour, while every other listed column is set to m_RowForeColor. This
					// undoes an earlier full-row colouring.
					if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
					{
						for (int iCounter = m_objDataSet.Tables[0].Rows.Count; iCounter > 0; iCounter--)
						{
							int nMessageCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iCounter - 1][TERMINAL_COLUMN_MESSAGE_CODE].ToString());
							switch (nMessageCode)
							{
								case 2:
								case 6:
								case 17:
								case 21:
								case 42:
								case 46:
								case 52:
								case 56:
								case 4:
								case 19:
								case 23:
								case 15:
								case 39:
								case 44:
								case 48:
								case 50:
								case 54:
								case 59:
								case 37:
									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
									{
										if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
										{
											m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, iCounter - 1].Style.ForeColor = m_UpTickColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime"))
									{
										if (m_dgvGridView.Columns.Contains("dtDateTime"))
										{
											m_dgvGridView["dtDateTime", iCounter - 1].Style.ForeColor = m_RowForeColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
									{
										if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
										{
											m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, iCounter - 1].Style.ForeColor = m_RowForeColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol"))
									{
										if (m_dgvGridView.Columns.Contains("sSymbol"))
										{
											m_dgvGridView["sSymbol", iCounter - 1].Style.ForeColor = m_RowForeColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nClosePrice"))
									{
										if (m_dgvGridView.Columns.Contains("nClosePrice"))
										{
											m_dgvGridView["nClosePrice", iCounter - 1].Style.ForeColor = m_RowForeColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("PercentChange"))
									{
										if (m_dgvGridView.Columns.Contains("PercentChange"))
										{
											m_dgvGridView["PercentChange", iCounter - 1].Style.ForeColor = m_RowForeColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume"))
									{
										if (m_dgvGridView.Columns.Contains("Volume"))
										{
											m_dgvGridView["Volume", iCounter - 1].Style.ForeColor = m_RowForeColor;
										}
									}
									break;

								// Down-group rows get m_DownTickColor on the message column only.
								// Codes in neither group leave the row as it was.
								case 3:
								case 7:
								case 18:
								case 22:
								case 43:
								case 47:
								case 53:
								case 57:
								case 5:
								case 20:
								case 24:
								case 16:
								case 40:
								case 45:
								case 49:
								case 51:
								case 55:
								case 60:
								case 38:
									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
									{
										if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
										{
											m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, iCounter - 1].Style.ForeColor = m_DownTickColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime"))
									{
										if (m_dgvGridView.Columns.Contains("dtDateTime"))
										{
											m_dgvGridView["dtDateTime", iCounter - 1].Style.ForeColor = m_RowForeColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
									{
										if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
										{
											m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, iCounter - 1].Style.ForeColor = m_RowForeColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol"))
									{
										if (m_dgvGridView.Columns.Contains("sSymbol"))
										{
											m_dgvGridView["sSymbol", iCounter - 1].Style.ForeColor = m_RowForeColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nClosePrice"))
									{
										if (m_dgvGridView.Columns.Contains("nClosePrice"))
										{
											m_dgvGridView["nClosePrice", iCounter - 1].Style.ForeColor = m_RowForeColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("PercentChange"))
									{
										if (m_dgvGridView.Columns.Contains("PercentChange"))
										{
											m_dgvGridView["PercentChange", iCounter - 1].Style.ForeColor = m_RowForeColor;
										}
									}

									if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume"))
									{
										if (m_dgvGridView.Columns.Contains("Volume"))
										{
											m_dgvGridView["Volume", iCounter - 1].Style.ForeColor = m_RowForeColor;
										}
									}
									break;
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		#region Overloaded Functions

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit dispose call and only when it is
			// non-null. base.Dispose still runs in every case so the form releases its own
			// resources.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Overloaded Functions

	}// Class Ends
}// Namespace Ends
