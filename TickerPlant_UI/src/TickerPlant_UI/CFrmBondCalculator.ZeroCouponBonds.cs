/*
 * Computes zero-coupon bond analytics for one grid row, either as a bullet bond or as a
 * sinking-fund bond whose outstanding amount shrinks by scheduled payments. Each method takes a
 * row index, two keys and an ignore-UI flag, checks that the row in m_objDataTable still carries
 * both keys, and splits the pipe-delimited key into its bond fields. It then works in one of two
 * modes: a given price produces a yield, or a given yield produces a price. The input and result
 * are written to the data table and, when the column exists and the UI is not ignored, to
 * m_dgvGridView. Results are left in shared m_n member fields after ClearOutputParameters resets
 * them. Every exit, including early returns and exceptions, ends by invoking m_objDelProcessStatus
 * through the passed form with the same four values.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
	public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
	{
		#region CalculationForZeroCouponBondBullet
		/// <summary>
		/// f_objValue holds the row index, the Key, the KeyForIndex and the ignore-UI flag at
		/// positions 0 to 3. Results are returned through table and grid cells and the m_n fields,
		/// not through a return value.
		/// </summary>
		private void CalculationForZeroCouponBondBullet(Form f_objForm, Object[] f_objValue)
		{
			// These are declared outside the try so that the finally block can report them. If a
			// conversion throws, the defaults 0, "" and false are passed on.
			Boolean l_bIgnoreUI = false;
			Int32 l_nCurrentRowIndex = 0;
			String l_strKey = "", l_strKeyForIndex = "";
			double l_nYTM;
			try
			{
				l_nCurrentRowIndex = Convert.ToInt32(f_objValue[0]);
				l_strKey = Convert.ToString(f_objValue[1]);
				l_strKeyForIndex = Convert.ToString(f_objValue[2]);
				l_bIgnoreUI = Convert.ToBoolean(f_objValue[3]);

				String l_strSymbolType = "";
				double l_nPrice = 0.0d;
				double l_nScheduleIRR = 0.0d;
				Int32 l_nDaysConvention = 0;
				Int32 l_nInterestPaymentFrequency = 0;
				double l_nCouponRate = 0.0d;
				double l_nCouponRedemption = 0.0d;
				DateTime l_dtCouponFirstDate = new DateTime();
				DateTime l_dtCouponLastDate = new DateTime();
				DateTime l_dtSettDate = new DateTime();
				String l_strCalculationType = "";

				// Check if the grid contains the row
				if ((l_nCurrentRowIndex + 1) > m_objDataTable.Rows.Count)
				{
					return;
				}

				// Both the Key and KeyForIndex cells must still equal the passed values, or
				// nothing is written. This keeps results from landing on a row that now holds
				// another instrument.
				if ((!(Convert.ToString(m_objDataTable.Rows[l_nCurrentRowIndex]["Key"]) == l_strKey)) || (!(Convert.ToString(m_objDataTable.Rows[l_nCurrentRowIndex]["KeyForIndex"]) == l_strKeyForIndex)))
				{
					return;
				}

				// Fields read from the key are: 0 symbol type, 2 day-count convention, 3 input
				// price or yield, 4 redemption, 5 payment frequency, 6 parsed only, 7 coupon rate,
				// 8 first coupon date, 9 last coupon date, 10 settlement date and 18 calculation
				// type.
				String[] l_arrSplittedKey = l_strKeyForIndex.Split(new Char[] { '|' });

				// A key with 19 or fewer fields exits here, so each Length test below succeeds.
				if (l_arrSplittedKey.Length <= 19)
				{
					return;
				}

				if (l_arrSplittedKey.Length > 0)
				{
					l_strSymbolType = l_arrSplittedKey[0];
				}

				// For "SB" symbols, the mode comes from m_objLTPorLTYStringHashTable and the input
				// value from the LTP or LTY table, all keyed by l_strKey. Other symbols take both
				// from key fields 18 and 3. If the key is absent, the mode stays "" and neither
				// the price nor the yield branch below runs.
				if (l_strSymbolType == "SB")
				{
					if (m_objLTPorLTYStringHashTable.ContainsKey(l_strKey))
					{
						l_strCalculationType = Convert.ToString(m_objLTPorLTYStringHashTable[l_strKey]);

						// In "P" mode the price is the input and the yield is derived further
						// down. The table receives the value formatted with m_strRoundOffConstant,
						// and the grid receives it rounded to m_nRoundOffConstant digits.
						if (l_strCalculationType == "P")
						{
							if (!l_bIgnoreUI)
							{
								// The mode marker goes to the table only when the UI is not
								// ignored, while the price and yield cells below are written to
								// the table in both cases.
								m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_CUSTOM] = "UMP";
							}

							if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !l_bIgnoreUI)
							{
								m_dgvGridView[TERMINAL_COLUMN_CUSTOM, l_nCurrentRowIndex].Value = "UMP";
							}

							if (m_objLTPHashTable.ContainsKey(l_strKey))
							{
								l_nPrice = Convert.ToDouble(m_objLTPHashTable[l_strKey]);

								m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_NPRICE] = l_nPrice.ToString(m_strRoundOffConstant);

								if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && !l_bIgnoreUI)
								{
									m_dgvGridView[TERMINAL_COLUMN_NPRICE, l_nCurrentRowIndex].Value = Math.Round(l_nPrice, m_nRoundOffConstant);
								}
							}
						}
						else if (l_strCalculationType == "Y")
						{
							if (!l_bIgnoreUI)
							{
								m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_CUSTOM] = "UMY";
							}

							if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !l_bIgnoreUI)
							{
								m_dgvGridView[TERMINAL_COLUMN_CUSTOM, l_nCurrentRowIndex].Value = "UMY";
							}

							if (m_objLTYHashTable.ContainsKey(l_strKey))
							{
								l_nScheduleIRR = Convert.ToDouble(m_objLTYHashTable[l_strKey]);

								m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_NYTM] = l_nScheduleIRR.ToString(m_strRoundOffConstant);

								if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && !l_bIgnoreUI)
								{
									m_dgvGridView[TERMINAL_COLUMN_NYTM, l_nCurrentRowIndex].Value = Math.Round(l_nScheduleIRR, m_nRoundOffConstant);
								}
							}
						}
					}
				}
				else
				{
					if (l_arrSplittedKey.Length > 18)
					{
						l_strCalculationType = Convert.ToString(l_arrSplittedKey[18]);
					}

					if (l_strCalculationType == "P")
					{
						if (!l_bIgnoreUI)
						{
							m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_CUSTOM] = "UCP";
						}

						if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !l_bIgnoreUI)
						{
							m_dgvGridView[TERMINAL_COLUMN_CUSTOM, l_nCurrentRowIndex].Value = "UCP";
						}

						if (l_arrSplittedKey.Length > 3)
						{
							l_nPrice = Convert.ToDouble(l_arrSplittedKey[3]);

							m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_NPRICE] = l_nPrice.ToString(m_strRoundOffConstant);

							if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && !l_bIgnoreUI)
							{
								m_dgvGridView[TERMINAL_COLUMN_NPRICE, l_nCurrentRowIndex].Value = Math.Round(l_nPrice, m_nRoundOffConstant);
							}
						}
					}
					else if (l_strCalculationType == "Y")
					{
						if (!l_bIgnoreUI)
						{
							m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_CUSTOM] = "UCY";
						}

						if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !l_bIgnoreUI)
						{
							m_dgvGridView[TERMINAL_COLUMN_CUSTOM, l_nCurrentRowIndex].Value = "UCY";
						}

						if (l_arrSplittedKey.Length > 3)
						{
							l_nScheduleIRR = Convert.ToDouble(l_arrSplittedKey[3]);

							m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_NYTM] = l_nScheduleIRR.ToString(m_strRoundOffConstant);

							if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && !l_bIgnoreUI)
							{
								m_dgvGridView[TERMINAL_COLUMN_NYTM, l_nCurrentRowIndex].Value = Math.Round(l_nScheduleIRR, m_nRoundOffConstant);
							}
						}
					}
				}

				if (l_arrSplittedKey.Length > 2)
				{
					l_nDaysConvention = Convert.ToInt32(l_arrSplittedKey[2]);
				}

				if (l_arrSplittedKey.Length > 4)
				{
					l_nCouponRedemption = Convert.ToDouble(l_arrSplittedKey[4]);
				}

				if (l_arrSplittedKey.Length > 5)
				{
					l_nInterestPaymentFrequency = Convert.ToInt32(l_arrSplittedKey[5]);
				}

				if (l_arrSplittedKey.Length > 6)
				{
					// The parsed value is discarded, but a malformed field 6 still throws and
					// sends control to the catch block.
					Convert.ToDouble(l_arrSplittedKey[6]);
				}

				if (l_arrSplittedKey.Length > 7)
				{
					l_nCouponRate = Convert.ToDouble(l_arrSplittedKey[7]);
				}

				if (l_arrSplittedKey.Length > 8)
				{
					l_dtCouponFirstDate = Convert.ToDateTime(l_arrSplittedKey[8]);
				}

				if (l_arrSplittedKey.Length > 9)
				{
					l_dtCouponLastDate = Convert.ToDateTime(l_arrSplittedKey[9]);
				}

				if (l_arrSplittedKey.Length > 10)
				{
					l_dtSettDate = Convert.ToDateTime(l_arrSplittedKey[10]);
				}

				//Reset variables
				ClearOutputParameters();

				// l_nLTPDays spans the last coupon date to the settlement date under the key's
				// convention and frequency. It is the holding period used in every yield formula
				// below.
				double l_nLTPDays = GetDaysDifference(l_dtCouponLastDate, l_dtSettDate, l_nDaysConvention, "D", l_nInterestPaymentFrequency);
				double l_nAccruedDays = GetDaysDifference(l_dtCouponFirstDate, l_dtCouponLastDate, l_nDaysConvention, "D", l_nInterestPaymentFrequency);
				double l_nRemainingDays = GetDaysDifference(l_dtCouponFirstDate, l_dtSettDate, l_nDaysConvention, "D", l_nInterestPaymentFrequency);
				double l_nDiffDays = 0.0d;

				// The year basis depends on the convention: 1 and 4 give 365, while 2, 3 and 5
				// give 360. Any other value leaves 0, and the divisions by l_nDiffDays below then
				// yield infinite or NaN values.
				switch (l_nDaysConvention)
				{
					case 1:
						{
							l_nDiffDays = 365.0d;
							break;
						}
					case 2:
						{
							l_nDiffDays = 360.0d;
							break;
						}
					case 3:
						{
							l_nDiffDays = 360.0d;
							break;
						}
					case 4:
						{
							l_nDiffDays = 365.0d;
							break;
						}
					case 5:
						{
							l_nDiffDays = 360.0d;
							break;
						}
					default:
						{
							break;
						}
				}

				// Redemption is scaled by field 7. For example, a redemption of 100 with field 7
				// equal to 50 gives 50.
				m_nRedemAmt = l_nCouponRedemption * (l_nCouponRate / 100);

				if (l_strCalculationType == "Y")
				{
					m_nYTM = l_nScheduleIRR / 100;

					// Simple-interest discounting gives price = 100·R / (c·(1 + days·y/basis)).
					// Because R = redemption·c/100, this reduces to redemption/(1 + days·y/basis).
					// For redemption 100, a yield of 6, 180 days and a 360 basis, the price is
					// 100/1.03 = 97.087.
					l_nPrice = 100 * m_nRedemAmt / (l_nCouponRate * (1 + ((l_nLTPDays * m_nYTM) / (l_nDiffDays * 1))));

					// An infinite or NaN price, for example when field 7 is 0, is not written, so
					// the cell keeps its earlier value.
					if (!(double.IsInfinity(l_nPrice) || double.IsNaN(l_nPrice)))
					{
						m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_NPRICE] = l_nPrice.ToString(m_strRoundOffConstant);

						if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && !l_bIgnoreUI)
						{
							m_dgvGridView[TERMINAL_COLUMN_NPRICE, l_nCurrentRowIndex].Value = Math.Round(l_nPrice, m_nRoundOffConstant);
						}
					}
				}

				// The price per 100 becomes a fraction here, for example 97.087 becomes 0.97087.
				// m_nLTPAmt is that fraction times c.
				l_nPrice = l_nPrice / 100;

				m_nLTPAmt = l_nPrice * l_nCouponRate;
				m_nAccrueddays = l_nAccruedDays;

				if (m_nRedemAmt != 0.0d)
				{
					// The gain over cost is annualised by basis/days and divided by redemption.
					// With R=1 and cost 0.97087 over 180/360 days, this gives 0.02913·2 = 0.05825,
					// which is 5.825 after the later ×100.
					m_nCurrentYield = ((m_nRedemAmt - m_nLTPAmt) * (l_nDiffDays / l_nLTPDays)) / m_nRedemAmt;
				}

				if (l_strCalculationType == "P")
				{
					// Yield on cost uses the same annualisation but divides by cost. The same
					// example gives 0.02913·2/0.97087 = 0.06, so a price of 97.087 returns the
					// yield of 6 used in "Y" mode. A result of zero, infinity or NaN is not
					// written.
					m_nYTM = ((m_nRedemAmt - m_nLTPAmt) * (l_nDiffDays / l_nLTPDays)) / m_nLTPAmt;

					l_nYTM = m_nYTM * 100;

					if (!((l_nYTM == 0.0d) || (double.IsInfinity(l_nYTM) || double.IsNaN(l_nYTM))))
					{
						m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_NYTM] = l_nYTM.ToString(m_strRoundOffConstant);

						if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && !l_bIgnoreUI)
						{
							m_dgvGridView[TERMINAL_COLUMN_NYTM, l_nCurrentRowIndex].Value = Math.Round(l_nYTM, m_nRoundOffConstant);
						}
					}
				}

				// The annual-equivalent yield rescales the basis to 365, so 6% on a 360 basis
				// becomes 6.0833%. Both duration fields equal days/basis, for example 180/360 =
				// 0.5, and convexity is cPVPBf times its square.
				m_nAnnualEqYTM = m_nYTM * (365 / l_nDiffDays);
				m_nDuration = l_nLTPDays / l_nDiffDays;

				m_nMDuration = l_nLTPDays / l_nDiffDays;
				m_nConvexity = cPVPBf * Math.Pow(m_nDuration, 2);

				// The price value of a basis point is estimated by shifting cost by cPVPBu and
				// then cPVPBl and recomputing the yield at each shifted cost. Each slope is the
				// change in cost/redemption against the change in yield. l_nYTM and l_nScheduleIRR
				// are reused here as scratch values for the shifted cost and its yield.
				l_nYTM = m_nLTPAmt * cPVPBu;
				l_nScheduleIRR = ((m_nRedemAmt - l_nYTM) * (l_nDiffDays / l_nLTPDays)) / l_nYTM;

				if (m_nRedemAmt != 0.0d)
				{
					m_nPVPBup = cPVPBf * (((l_nYTM / m_nRedemAmt) - l_nPrice) / (m_nYTM - l_nScheduleIRR));
				}

				l_nYTM = m_nLTPAmt * cPVPBl;
				l_nScheduleIRR = ((m_nRedemAmt - l_nYTM) * (l_nDiffDays / l_nLTPDays)) / l_nYTM;

				if (m_nRedemAmt != 0.0d)
				{
					m_nPVPBdn = cPVPBf * ((l_nPrice - (l_nYTM / m_nRedemAmt)) / (l_nScheduleIRR - m_nYTM));
				}

				// m_nPVPB averages the up and down slopes, and m_nRisk removes the cPVPBf factor
				// again.
				m_nPVPB = (m_nPVPBup + m_nPVPBdn) / 2;
				m_nRisk = m_nPVPB / cPVPBf;
				// m_nAccruedAmt, m_nTotalCouponAmt and m_nInterest are not assigned in this
				// method, so they keep the values set by ClearOutputParameters.
				m_nTotalPrincipal = m_nLTPAmt + m_nAccruedAmt;
				m_nPrincipal = m_nLTPAmt;
				m_nGrossTotal = m_nRedemAmt + m_nTotalCouponAmt + m_nInterest;
				m_nProfit = m_nGrossTotal - m_nTotalPrincipal;
				// Conversion to percent comes last because the basis-point step above needs m_nYTM
				// as a fraction. Moving these lines earlier would change m_nPVPBup and m_nPVPBdn.
				m_nCurrentYield = m_nCurrentYield * 100;
				m_nAnnualEqYTM = m_nAnnualEqYTM * 100;
				m_nYTM = m_nYTM * 100;
			}
			catch (Exception ex)
			{
				// Exceptions are handled here
				CErrorLog.WriteLog(m_strFormName, "CalculationForZeroCouponBondBullet()", ex.Message, 3);
				// Outputs are cleared after logging so that partial results do not remain in the
				// fields. Table and grid cells already written stay as they are.
				ClearOutputParameters();
			}
			finally
			{
				// The finally block runs on every exit, including the early returns. Invoke runs
				// the status delegate on the form's thread and blocks until it finishes.
				f_objForm.Invoke(m_objDelProcessStatus, new object[] { l_nCurrentRowIndex, l_strKey, l_strKeyForIndex, l_bIgnoreUI });
			}
		}
		#endregion CalculationForZeroCouponBondBullet

		#region CalculationForZeroCouponBondSinkable
		/// <summary>
		/// This method follows CalculationForZeroCouponBondBullet but scales redemption, price and
		/// cost by the fraction still outstanding. That fraction comes from the 'SNK' rows of the
		/// bond's schedule. Without schedule rows the fraction is 1, and the results match the
		/// bullet method.
		/// </summary>
		private void CalculationForZeroCouponBondSinkable(Form f_objForm, Object[] f_objValue)
		{
			Boolean l_bIgnoreUI = false;
			Int32 l_nCurrentRowIndex = 0;
			String l_strKey = "", l_strKeyForIndex = "";
			double l_nYTM;
			try
			{
				l_nCurrentRowIndex = Convert.ToInt32(f_objValue[0]);
				l_strKey = Convert.ToString(f_objValue[1]);
				l_strKeyForIndex = Convert.ToString(f_objValue[2]);
				l_bIgnoreUI = Convert.ToBoolean(f_objValue[3]);

				String l_strSymbolType = "";
				double l_nPrice = 0.0d;
				double l_nScheduleIRR = 0.0d;
				Int32 l_nDaysConvention = 0;
				Int32 l_nInterestPaymentFrequency = 0;
				double l_nCouponRate = 0.0d;
				double l_nCouponRedemption = 0.0d;
				DateTime l_dtCouponFirstDate = new DateTime();
				DateTime l_dtCouponLastDate = new DateTime();
				DateTime l_dtSettDate = new DateTime();
				String l_strCalculationType = "";

				// Check if the grid contains the row
				if ((l_nCurrentRowIndex + 1) > m_objDataTable.Rows.Count)
				{
					return;
				}

				if ((!(Convert.ToString(m_objDataTable.Rows[l_nCurrentRowIndex]["Key"]) == l_strKey)) || (!(Convert.ToString(m_objDataTable.Rows[l_nCurrentRowIndex]["KeyForIndex"]) == l_strKeyForIndex)))
				{
					return;
				}

				String[] l_arrSplittedKey = l_strKeyForIndex.Split(new Char[] { '|' });

				if (l_arrSplittedKey.Length <= 19)
				{
					return;
				}

				if (l_arrSplittedKey.Length > 0)
				{
					l_strSymbolType = l_arrSplittedKey[0];
				}

				if (l_strSymbolType == "SB")
				{
					if (m_objLTPorLTYStringHashTable.ContainsKey(l_strKey))
					{
						l_strCalculationType = Convert.ToString(m_objLTPorLTYStringHashTable[l_strKey]);

						if (l_strCalculationType == "P")
						{
							if (!l_bIgnoreUI)
							{
								m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_CUSTOM] = "UMP";
							}

							if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !l_bIgnoreUI)
							{
								m_dgvGridView[TERMINAL_COLUMN_CUSTOM, l_nCurrentRowIndex].Value = "UMP";
							}

							if (m_objLTPHashTable.ContainsKey(l_strKey))
							{
								l_nPrice = Convert.ToDouble(m_objLTPHashTable[l_strKey]);

								m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_NPRICE] = l_nPrice.ToString(m_strRoundOffConstant);

								if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && !l_bIgnoreUI)
								{
									m_dgvGridView[TERMINAL_COLUMN_NPRICE, l_nCurrentRowIndex].Value = Math.Round(l_nPrice, m_nRoundOffConstant);
								}
							}
						}
						else if (l_strCalculationType == "Y")
						{
							if (!l_bIgnoreUI)
							{
								m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_CUSTOM] = "UMY";
							}

							if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !l_bIgnoreUI)
							{
								m_dgvGridView[TERMINAL_COLUMN_CUSTOM, l_nCurrentRowIndex].Value = "UMY";
							}

							if (m_objLTYHashTable.ContainsKey(l_strKey))
							{
								l_nScheduleIRR = Convert.ToDouble(m_objLTYHashTable[l_strKey]);

								m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_NYTM] = l_nScheduleIRR.ToString(m_strRoundOffConstant);

								if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && !l_bIgnoreUI)
								{
									m_dgvGridView[TERMINAL_COLUMN_NYTM, l_nCurrentRowIndex].Value = Math.Round(l_nScheduleIRR, m_nRoundOffConstant);
								}
							}
						}
					}
				}
				else
				{
					if (l_arrSplittedKey.Length > 18)
					{
						l_strCalculationType = Convert.ToString(l_arrSplittedKey[18]);
					}

					if (l_strCalculationType == "P")
					{
						if (!l_bIgnoreUI)
						{
							m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_CUSTOM] = "UCP";
						}

						if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !l_bIgnoreUI)
						{
							m_dgvGridView[TERMINAL_COLUMN_CUSTOM, l_nCurrentRowIndex].Value = "UCP";
						}

						if (l_arrSplittedKey.Length > 3)
						{
							l_nPrice = Convert.ToDouble(l_arrSplittedKey[3]);

							m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_NPRICE] = l_nPrice.ToString(m_strRoundOffConstant);

							if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && !l_bIgnoreUI)
							{
								m_dgvGridView[TERMINAL_COLUMN_NPRICE, l_nCurrentRowIndex].Value = Math.Round(l_nPrice, m_nRoundOffConstant);
							}
						}
					}
					else if (l_strCalculationType == "Y")
					{
						if (!l_bIgnoreUI)
						{
							m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_CUSTOM] = "UCY";
						}

						if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !l_bIgnoreUI)
						{
							m_dgvGridView[TERMINAL_COLUMN_CUSTOM, l_nCurrentRowIndex].Value = "UCY";
						}

						if (l_arrSplittedKey.Length > 3)
						{
							l_nScheduleIRR = Convert.ToDouble(l_arrSplittedKey[3]);

							m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_NYTM] = l_nScheduleIRR.ToString(m_strRoundOffConstant);

							if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && !l_bIgnoreUI)
							{
								m_dgvGridView[TERMINAL_COLUMN_NYTM, l_nCurrentRowIndex].Value = Math.Round(l_nScheduleIRR, m_nRoundOffConstant);
							}
						}
					}
				}

				if (l_arrSplittedKey.Length > 2)
				{
					l_nDaysConvention = Convert.ToInt32(l_arrSplittedKey[2]);
				}

				if (l_arrSplittedKey.Length > 4)
				{
					l_nCouponRedemption = Convert.ToDouble(l_arrSplittedKey[4]);
				}

				if (l_arrSplittedKey.Length > 5)
				{
					l_nInterestPaymentFrequency = Convert.ToInt32(l_arrSplittedKey[5]);
				}

				if (l_arrSplittedKey.Length > 6)
				{
					Convert.ToDouble(l_arrSplittedKey[6]);
				}

				if (l_arrSplittedKey.Length > 7)
				{
					l_nCouponRate = Convert.ToDouble(l_arrSplittedKey[7]);
				}

				if (l_arrSplittedKey.Length > 8)
				{
					l_dtCouponFirstDate = Convert.ToDateTime(l_arrSplittedKey[8]);
				}

				if (l_arrSplittedKey.Length > 9)
				{
					l_dtCouponLastDate = Convert.ToDateTime(l_arrSplittedKey[9]);
				}

				if (l_arrSplittedKey.Length > 10)
				{
					l_dtSettDate = Convert.ToDateTime(l_arrSplittedKey[10]);
				}

				//Reset variables
				ClearOutputParameters();

				double l_nLTPDays = GetDaysDifference(l_dtCouponLastDate, l_dtSettDate, l_nDaysConvention, "D", l_nInterestPaymentFrequency);
				double l_nAccruedDays = GetDaysDifference(l_dtCouponFirstDate, l_dtCouponLastDate, l_nDaysConvention, "D", l_nInterestPaymentFrequency);
				double l_nRemainingDays = GetDaysDifference(l_dtCouponFirstDate, l_dtSettDate, l_nDaysConvention, "D", l_nInterestPaymentFrequency);
				double l_nDiffDays = 0.0d;

				// The outstanding percentage starts at 100 and drops by each sinking rate dated on
				// or before the last coupon date.
				double l_nPercentRedeemPerc = 100;
				double l_nTempPay;
				double l_nTotalPaymentAmount = 0.0d;
				double l_nPrevPaymentAmount = 0.0d;
				Int32 l_bPrevSchedule = 0;
				Int32 l_nCount = 0;
				DataSet l_dtsBondSchedule;
				DataView dv;
				DateTime dtsSchedule;

				switch (l_nDaysConvention)
				{
					case 1:
						{
							l_nDiffDays = 365.0d;
							break;
						}
					case 2:
						{
							l_nDiffDays = 360.0d;
							break;
						}
					case 3:
						{
							l_nDiffDays = 360.0d;
							break;
						}
					case 4:
						{
							l_nDiffDays = 365.0d;
							break;
						}
					case 5:
						{
							l_nDiffDays = 360.0d;
							break;
						}
					default:
						{
							break;
						}

				}

				// The schedule is fetched only when both m_delEventScheduleDateInfoformShow and m_delGetEventBondScheduleInfo are set. Otherwise the empty
				// data set sends the code to the no-schedule path.
				l_dtsBondSchedule = new DataSet();

				if (m_delEventScheduleDateInfoformShow != null)
				{
					if (m_delGetEventBondScheduleInfo != null)
					{
						// The delegate fills the data set by reference for m_nTPNTCode.
						m_delGetEventBondScheduleInfo(m_nTPNTCode, ref l_dtsBondSchedule);
					}

					if (l_dtsBondSchedule.Tables.Count > 0)
					{
						dv = l_dtsBondSchedule.Tables[0].DefaultView;
						// Only 'SNK' rows are kept and copied into a fresh data set, so the row
						// indexes used below count sinking payments only.
						dv.RowFilter = "[sScheduleType] = 'SNK'";
						l_dtsBondSchedule = new DataSet();
						l_dtsBondSchedule.Tables.Add(dv.ToTable());
					}
				}

				if (l_dtsBondSchedule.Tables.Count > 0)
				{
					l_nCount = l_dtsBondSchedule.Tables[0].Rows.Count;
				}

				if (l_nCount > 0)
				{
					dtsSchedule = Convert.ToDateTime(l_dtsBondSchedule.Tables[0].Rows[l_bPrevSchedule]["dtScheduleDate"]);

					// The walk stops at the first row dated after the last coupon date, so rows
					// must be in ascending date order. For example, rates 20 and 20 dated before
					// and 20 after give l_nPrevPaymentAmount 40 and a fraction of 0.6.
					while (DateTime.Compare(dtsSchedule.Date, l_dtCouponLastDate.Date) <= 0)
					{
						l_nTempPay = Convert.ToDouble(l_dtsBondSchedule.Tables[0].Rows[l_bPrevSchedule]["nScheduleRate"]);
						l_nPrevPaymentAmount += l_nTempPay;
						l_nPercentRedeemPerc -= l_nTempPay;
						l_bPrevSchedule++;

						if (l_bPrevSchedule > l_nCount - 1)
						{
							break;
						}
						dtsSchedule = Convert.ToDateTime(l_dtsBondSchedule.Tables[0].Rows[l_bPrevSchedule]["dtScheduleDate"]);
					}
					l_nPercentRedeemPerc = l_nPercentRedeemPerc / 100.00;
					l_bPrevSchedule = 0;

					l_bPrevSchedule = 0;
					// The total covers every sinking row, whether it is past or future.
					for (l_bPrevSchedule = 0; l_bPrevSchedule < l_nCount; l_bPrevSchedule++)
					{
						l_nTotalPaymentAmount += Convert.ToDouble(l_dtsBondSchedule.Tables[0].Rows[l_bPrevSchedule]["nScheduleRate"]);
					}

					// Future sinking payments are redeemed at par, and the unscheduled remainder
					// is redeemed at the key's redemption value. With c=1, redemption 100, a total
					// of 60 and 40 already paid, this gives 100·40/10000 + 20/100 = 0.4 + 0.2 =
					// 0.6.
					m_nRedemAmt = l_nCouponRate * ((l_nCouponRedemption * (100.00 - l_nTotalPaymentAmount)) / 10000.00 + (l_nTotalPaymentAmount - l_nPrevPaymentAmount) / 100);

				}
				else
				{
					// With no schedule rows, the fraction is 1 and the redemption matches the
					// bullet formula.
					l_nPercentRedeemPerc = l_nPercentRedeemPerc / 100.00;
					m_nRedemAmt = l_nPercentRedeemPerc * l_nCouponRedemption * l_nCouponRate / 100;
				}

				if (l_strCalculationType == "Y")
				{
					m_nYTM = l_nScheduleIRR / 100;

					// The price is divided by the outstanding fraction, so it stays per 100 of
					// what remains. With R=0.6, a fraction of 0.6, c=1, a yield of 6 and 180/360
					// days, the price is again 97.087.
					l_nPrice = 100 * m_nRedemAmt / (l_nPercentRedeemPerc * l_nCouponRate * (1 + ((l_nLTPDays * m_nYTM) / (l_nDiffDays * 1))));

					if (!(double.IsInfinity(l_nPrice) || double.IsNaN(l_nPrice)))
					{
						m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_NPRICE] = l_nPrice.ToString(m_strRoundOffConstant);

						if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && !l_bIgnoreUI)
						{
							m_dgvGridView[TERMINAL_COLUMN_NPRICE, l_nCurrentRowIndex].Value = Math.Round(l_nPrice, m_nRoundOffConstant);
						}
					}
				}

				l_nPrice = l_nPrice / 100;

				// Cost covers only the outstanding fraction, which keeps it consistent with
				// m_nRedemAmt in the yield formulas below.
				m_nLTPAmt = l_nPercentRedeemPerc * l_nPrice * l_nCouponRate;
				m_nAccrueddays = l_nAccruedDays;

				if (m_nRedemAmt != 0.0d)
				{
					m_nCurrentYield = ((m_nRedemAmt - m_nLTPAmt) * (l_nDiffDays / l_nLTPDays)) / m_nRedemAmt;
				}

				// From here on, yield, duration, convexity and basis-point values follow the same
				// formulas as the bullet method, using the scaled redemption and cost.
				if (l_strCalculationType == "P")
				{
					m_nYTM = ((m_nRedemAmt - m_nLTPAmt) * (l_nDiffDays / l_nLTPDays)) / m_nLTPAmt;

					l_nYTM = m_nYTM * 100;

					if (!((l_nYTM == 0.0d) || (double.IsInfinity(l_nYTM) || double.IsNaN(l_nYTM))))
					{
						m_objDataTable.Rows[l_nCurrentRowIndex][TERMINAL_COLUMN_NYTM] = l_nYTM.ToString(m_strRoundOffConstant);

						if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && !l_bIgnoreUI)
						{
							m_dgvGridView[TERMINAL_COLUMN_NYTM, l_nCurrentRowIndex].Value = Math.Round(l_nYTM, m_nRoundOffConstant);
						}
					}
				}

				m_nAnnualEqYTM = m_nYTM * (365 / l_nDiffDays);
				m_nDuration = l_nLTPDays / l_nDiffDays;

				m_nMDuration = l_nLTPDays / l_nDiffDays;
				m_nConvexity = cPVPBf * Math.Pow(m_nDuration, 2);

				l_nYTM = m_nLTPAmt * cPVPBu;
				l_nScheduleIRR = ((m_nRedemAmt - l_nYTM) * (l_nDiffDays / l_nLTPDays)) / l_nYTM;

				if (m_nRedemAmt != 0.0d)
				{
					m_nPVPBup = cPVPBf * (((l_nYTM / m_nRedemAmt) - l_nPrice) / (m_nYTM - l_nScheduleIRR));
				}

				l_nYTM = m_nLTPAmt * cPVPBl;
				l_nScheduleIRR = ((m_nRedemAmt - l_nYTM) * (l_nDiffDays / l_nLTPDays)) / l_nYTM;

				if (m_nRedemAmt != 0.0d)
				{
					m_nPVPBdn = cPVPBf * ((l_nPrice - (l_nYTM / m_nRedemAmt)) / (l_nScheduleIRR - m_nYTM));
				}

				m_nPVPB = (m_nPVPBup + m_nPVPBdn) / 2;
				m_nRisk = m_nPVPB / cPVPBf;
				// As in the bullet method, the accrued, coupon and interest amounts come from
				// ClearOutputParameters, not from this method.
				m_nTotalPrincipal = m_nLTPAmt + m_nAccruedAmt;
				m_nPrincipal = m_nLTPAmt;
				m_nGrossTotal = m_nRedemAmt + m_nTotalCouponAmt + m_nInterest;
				m_nProfit = m_nGrossTotal - m_nTotalPrincipal;
				// The percent scaling again waits until the basis-point slopes have used the
				// fractional m_nYTM.
				m_nCurrentYield = m_nCurrentYield * 100;
				m_nAnnualEqYTM = m_nAnnualEqYTM * 100;
				m_nYTM = m_nYTM * 100;
			}
			catch (Exception ex)
			{
				// Exceptions are handled here
				CErrorLog.WriteLog(m_strFormName, "CalculationForZeroCouponBondSinkable()", ex.Message, 3);
				// After a failure the cleared fields avoid leaving a mix of old and new results.
				ClearOutputParameters();
			}
			finally
			{
				// Every exit, including the row and key checks, reports the same four values back
				// through the form.
				f_objForm.Invoke(m_objDelProcessStatus, new object[] { l_nCurrentRowIndex, l_strKey, l_strKeyForIndex, l_bIgnoreUI });
			}
		}
		#endregion CalculationForZeroCouponBondSinkable
	}
}
