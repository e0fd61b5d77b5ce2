/*
 * Computes price, yield and risk figures for one grid row of the bond calculator, for the
 * zero-coupon bullet, zero-coupon sinkable and T-bill bullet cases. Each method takes a row index,
 * the row's two keys and a click flag, checks that the row still carries those keys, then reads
 * pipe-separated fields from KeyForIndex and, for rows whose first field is "SB", quoted values
 * from the form's hash tables. Whichever of price or yield is given, the other is derived by
 * simple-interest discounting over the days to redemption. The results go into the grid, the two
 * text boxes and the form's m_n output members. Every exit path, including early returns and
 * logged exceptions, ends by invoking m_objDelProcessStatus on f_objForm with the same four
 * arguments.
 */
#region Using Directives
using System;
using System.Data;
using System.Windows.Forms;

using TickerPlant_Common;
#endregion

namespace TickerPlant_UI
{
	/// <summary>
	/// Handles Calculation of bonds
	/// </summary>
	public partial class CFrmBondCalcView : frmUIBaseAsync, IGeneralUIWindow
	{
		#region Calculations

		#region Zero Coupon - Bullet
		/// <summary>
		/// Calculation of LTP or LTY value in case of ZERO Bond type
		/// And Redemption Type = Single Bullet
		/// </summary>
		/// <param name="f_objForm">UI Form</param>
		/// <param name="f_objValue">Array of objects</param>
	
		private void CalculationForZeroCouponBondBullet(Form f_objForm, object[] f_objValue)
		{
			// These four are declared outside the try so the finally block can hand them back even
			// when unpacking fails; any value not yet read when a failure occurs keeps its default
			// here.
			int nRowIndex = 0;
			string strKey = "";
			string strKeyForIndex = "";
			bool bClick = false;

			try
			{
				// f_objValue must hold the row index, Key, KeyForIndex and the click flag in that
				// order; a missing element or an unconvertible value throws and is logged by the
				// catch.
				nRowIndex = Convert.ToInt32(f_objValue[0]);
				strKey = Convert.ToString(f_objValue[1]);
				strKeyForIndex = Convert.ToString(f_objValue[2]);
				bClick = Convert.ToBoolean(f_objValue[3]);

				string strType = "";

				double nLTPORYiledValue = 0;
				double nYTMorNPXValue = 0;

				int nOutstandingBalanceAppr = 0;
				int nRedemCode = 0;
				double nRedemPricentage = 0;
				double nRiskValue = 0;

				DateTime dtBookClose = default(DateTime);
				DateTime dtRedemDate = default(DateTime);
				DateTime dtValueDate = default(DateTime);

				string strLTPOrLTY = "";

				// Returning here still runs the finally block, so the status delegate is told
				// about the skipped row as well.
				if(nRowIndex + 1 > m_objDataTable.Rows.Count)
				{
					return;
				}
						
				string strNewKey = Convert.ToString(m_objDataTable.Rows[nRowIndex]["Key"]);
				string strNewKeyForIndex = Convert.ToString(m_objDataTable.Rows[nRowIndex]["KeyForIndex"]);

				// The row at nRowIndex may have been replaced since the request was built;
				// comparing both stored keys with the passed ones keeps results from being written
				// into a different bond's row.
				if((strNewKey != strKey)||(strNewKeyForIndex != strKeyForIndex))
				{
					return;
				}

				// A KeyForIndex with 19 or fewer fields leaves the row untouched.
				string[] arrData = strNewKeyForIndex.Split('|');
				if(arrData.Length <= 19)
				{
					return;
				}
				

				if(arrData.Length > 0)
				{
					strType = arrData[0];
				}

				// For SB rows the mode comes from m_objLTPorLTYStringHashTable and the quoted
				// figure from m_objLTPHashTable or m_objLTYHashTable, all keyed by Key; a missing
				// key leaves the mode empty or the figure zero, and the formulas below still run
				// with them.
				if(strType == "SB")
				{
					//Calculate			
					if(m_objLTPorLTYStringHashTable.ContainsKey(strNewKey))
					{
						strLTPOrLTY = Convert.ToString(m_objLTPorLTYStringHashTable[strNewKey]);

						if(strLTPOrLTY == "P")
						{
							if(!bClick)
							{
								// The custom column is marked only when bClick is false: UMP or
								// UMY for SB rows and UCP or UCY for other rows, by price or yield
								// mode.
								m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_CUSTOM] = "UMP";
							}

							if(m_objLTPHashTable.ContainsKey(strNewKey))
							{
								nLTPORYiledValue = Convert.ToDouble(m_objLTPHashTable[strNewKey]);
								m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NPRICE] = nLTPORYiledValue.ToString(m_strRoundOffConstant);
							
								if(!bClick)
								{
									m_TPTextBoxLTP.Text = Math.Round(nLTPORYiledValue,m_nRoundOffConstant).ToString();
								}
							}
						}
						else if(strLTPOrLTY == "Y")
						{
							if(!bClick)
							{
								m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_CUSTOM] = "UMY";
							}

							if(m_objLTYHashTable.ContainsKey(strNewKey))
							{
								nYTMorNPXValue = Convert.ToDouble(m_objLTYHashTable[strNewKey]);
								m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NYTM] = nYTMorNPXValue.ToString(m_strRoundOffConstant);

								if(!bClick)
								{
									m_TPtextBoxYTMValue.Text = Math.Round(nYTMorNPXValue,m_nRoundOffConstant).ToString();
								}
							}
						}
					}
				}
				else
				{
					// Other rows carry their own mode in field 18 and their quoted price or yield
					// in field 3.
					if(arrData.Length > 18)
					{
						strLTPOrLTY = Convert.ToString(arrData[18]);
					}

					if(strLTPOrLTY == "P")
					{
						if(!bClick)
						{
							m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_CUSTOM] = "UCP";
						}

						if(arrData.Length > 3)
						{
							nLTPORYiledValue = Convert.ToDouble(arrData[3]);
							m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NPRICE] = nLTPORYiledValue.ToString(m_strRoundOffConstant);
						
							if(!bClick)
							{
								m_TPTextBoxLTP.Text = Math.Round(nLTPORYiledValue,m_nRoundOffConstant).ToString();
							}
						}
					}
					else if(strLTPOrLTY == "Y")
					{
						if(!bClick)
						{
							m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_CUSTOM] = "UCY";
						}

						if(arrData.Length > 3)
						{
							nYTMorNPXValue = Convert.ToDouble(arrData[3]);
							m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NYTM] = nYTMorNPXValue.ToString(m_strRoundOffConstant);

							if(!bClick)
							{
								m_TPtextBoxYTMValue.Text = Math.Round(nYTMorNPXValue,m_nRoundOffConstant).ToString();
							}
						}
					}
				}

				// Field 2 is a day-count code that also picks nBase below; field 4 is the
				// redemption percentage, field 5 is passed to GetDaysDifference, field 7 is the
				// face value, and fields 8 to 10 are the book-closure, redemption and value dates.
				// Convert parses with the current culture, and a bad field throws into the catch.
				if(arrData.Length > 2)
				{
					nOutstandingBalanceAppr = Convert.ToInt32(arrData[2]);
				}

				if(arrData.Length > 1)
				{
					string strtype = arrData[1];
				}

				if(arrData.Length > 4)
				{
					nRedemPricentage = Convert.ToDouble(arrData[4]);
				}

				if(arrData.Length > 5)
				{
					nRedemCode = Convert.ToInt32(arrData[5]);
				}

				if(arrData.Length > 6)
				{
					double nAccruedDays = Convert.ToDouble(arrData[6]);
				}

				if(arrData.Length > 7)
				{
					nRiskValue = Convert.ToDouble(arrData[7]);
				}

				if(arrData.Length > 8)
				{
					dtBookClose = Convert.ToDateTime(arrData[8]);
				}

				if(arrData.Length > 9)
				{
					dtRedemDate = Convert.ToDateTime(arrData[9]);
				}

				if(arrData.Length > 10)
				{
					dtValueDate = Convert.ToDateTime(arrData[10]);
				}
			
		
				// ClearOutputParameters runs before any output member is assigned in this method.
				ClearOutputParameters();

				// nValue1, the day count to redemption, divides most later formulas; since all are
				// doubles, a zero count gives Infinity or NaN in the derived yields instead of an
				// exception.
				double nValue1 = GetDaysDifference(dtRedemDate,dtValueDate,nOutstandingBalanceAppr,"D",nRedemCode); //diff Res_date - val_date
				double nValue2 = GetDaysDifference(dtBookClose,dtRedemDate,nOutstandingBalanceAppr,"D",nRedemCode); //diff Book Close - Res_date
				double nValue3 = GetDaysDifference(dtBookClose,dtValueDate,nOutstandingBalanceAppr,"D",nRedemCode);//Diff Book Close - Val_It

				
				double nBase = 0;
				// Codes 2, 3 and 5 use a 360-day year, and codes 1 and 4 a 365-day year; any other
				// code leaves nBase at 0, so every later division by nBase gives Infinity or NaN.
				// Example: code 1 with 73 days to redemption gives a duration of 73 / 365 = 0.2.
				switch (nOutstandingBalanceAppr)
				{
					case 2 :
					case 3 :
					case 5 :
						nBase = 360;
						break;
					case 1 :
					case 4 :
						nBase = 365;
						break;
				}

				//Convert the Redem pric.% to Amt
				m_nRedemAmt = (double) (nRedemPricentage * (nRiskValue / 100));

				//Calculate LTP or LTY
				if(strLTPOrLTY == "Y")
				{
					// The redemption amount above is the redemption percentage of face, e.g. 100%
					// of 1000 gives 1000. In yield mode the price, as a percentage of face,
					// discounts it with simple interest: at 8% over 73 days on a 365 base the
					// factor is 1 + 73 × 0.08 / 365 = 1.016, so the price is 1000 × 100 / (1000 ×
					// 1.016) ≈ 98.425.
					m_nYTM = nYTMorNPXValue / 100;
					nLTPORYiledValue = (double) (m_nRedemAmt * 100) / ((double) (nRiskValue) * (double)(1 + (nValue1 * m_nYTM / (nBase * 1))));
					// Division by a zero face value or a zero denominator yields Infinity or NaN;
					// the checks keep such values out of the grid and the text box, but the
					// calculation below still runs with them.
					if(!double.IsInfinity(nLTPORYiledValue) && !double.IsNaN(nLTPORYiledValue))
					{
						m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NPRICE] = nLTPORYiledValue.ToString(m_strRoundOffConstant);;
						
						if(!bClick)
						{
							m_TPTextBoxLTP.Text = Math.Round(nLTPORYiledValue,m_nRoundOffConstant).ToString();
						}
					}
				}

				// From here the price is a fraction of face rather than a percentage, so 98.425
				// becomes 0.98425 and m_nLTPAmt is 984.25 on a face of 1000; the PVPB steps below
				// use this fraction.
				nLTPORYiledValue = nLTPORYiledValue / 100;

				//LTPAmt
				m_nLTPAmt = nLTPORYiledValue * nRiskValue;
				
				//AccruedDays
				m_nAccrueddays = nValue2;//diffference (Book Close - Res_date)

				//CurrentYield
				if(m_nRedemAmt != 0)
				{
					// Current yield annualises the discount over the redemption amount: (1000 −
					// 984.25) × (365 / 73) / 1000 = 0.07875, reported as 7.875 after the scaling
					// at the end.
					m_nCurrentYield = (m_nRedemAmt - m_nLTPAmt) * (nBase  / nValue1) / m_nRedemAmt;
				}
				if(strLTPOrLTY == "P")
				{
					// In price mode the yield annualises the same discount over the amount paid
					// instead: a price of 98 on face 1000 gives (1000 − 980) × 5 / 980 ≈ 0.10204.
					// A zero or non-finite result stays out of the grid and text box, though
					// m_nYTM still holds it.
					m_nYTM = ((m_nRedemAmt - m_nLTPAmt) * (nBase  / nValue1)) / m_nLTPAmt;
					double nYTMorNPXValueLocal = m_nYTM * 100;

					if((nYTMorNPXValueLocal != 0) && !double.IsInfinity(nYTMorNPXValueLocal) && !double.IsNaN(nYTMorNPXValueLocal)) 
					{
						m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NYTM] = nYTMorNPXValueLocal.ToString(m_strRoundOffConstant);

						if(!bClick)
						{
							m_TPtextBoxYTMValue.Text = Math.Round(nYTMorNPXValueLocal,m_nRoundOffConstant).ToString();
						}
					}
				}
				
				//Annual Equal YTM
				m_nAnnualEqYTM = m_nYTM * 365/ nBase;
		
				//Duration	= days to redemption/base.
				m_nDuration = nValue1/nBase;
				// Both durations equal the years to redemption on the chosen base, and convexity
				// scales their square by cPVPBf; m_nAnnualEqYTM above rescales the yield from
				// nBase to 365 days, e.g. 0.10 on a 360 base becomes about 0.10139.
				m_nMDuration = nValue1/nBase; //days to redemption / base.;

				//Convexity = 0.01 * ^ 2 
				m_nConvexity = cPVPBf * Math.Pow(m_nDuration,2);

				//PVPB			
				double nTmpLTPAmt = m_nLTPAmt * cPVPBu ;
				// PVPB is estimated numerically: the amount is bumped by cPVPBu, the simple yield
				// is recomputed from the bumped amount, and the price change (bumped amount over
				// redemption amount, against the face fraction in nLTPORYiledValue) is divided by
				// the yield change and scaled by cPVPBf.
				double nTmpYtm = ((m_nRedemAmt - nTmpLTPAmt) * (nBase/nValue1)/ nTmpLTPAmt);

				// When the redemption amount is zero both slopes are skipped, and m_nPVPBup and
				// m_nPVPBdn keep the values they held before, which then feed the average.
				if(m_nRedemAmt != 0)
				{
					m_nPVPBup = (cPVPBf * (nTmpLTPAmt/m_nRedemAmt - nLTPORYiledValue))/(m_nYTM - nTmpYtm); 
				}

				// The downward side repeats this with cPVPBl, taking both differences in the
				// opposite order, so both slopes come out with the same sign convention.
				nTmpLTPAmt = m_nLTPAmt * cPVPBl;
				nTmpYtm = ((double) (m_nRedemAmt - nTmpLTPAmt) * (nBase/nValue1) / nTmpLTPAmt);

				if(m_nRedemAmt != 0)
				{
					m_nPVPBdn = (cPVPBf * (nLTPORYiledValue - nTmpLTPAmt/m_nRedemAmt))/(nTmpYtm - m_nYTM); 
				}
				m_nPVPB  = (m_nPVPBup + m_nPVPBdn) / 2;

				// m_nRisk divides the averaged PVPB back by cPVPBf.
				m_nRisk = m_nPVPB / cPVPBf;

				// m_nAccruedAmt, m_nTotalCouponAmt and m_nInterest are not assigned in this
				// method, so the totals use whatever values they hold after ClearOutputParameters.
				m_nTotalPrincipal = m_nLTPAmt + m_nAccruedAmt;
				m_nPrincipal = m_nLTPAmt;
				m_nGrossTotal = m_nRedemAmt + m_nTotalCouponAmt + m_nInterest;
				m_nProfit = m_nGrossTotal - m_nTotalPrincipal;

				// The percentage scaling comes last because the PVPB slopes above need m_nYTM as a
				// fraction; scaling earlier would mix a percentage with the fractional nTmpYtm.
				m_nCurrentYield = m_nCurrentYield * 100;
				m_nAnnualEqYTM = m_nAnnualEqYTM * 100;
				m_nYTM = m_nYTM * 100;
			}
			catch (Exception e) 
			{
				// A parse, lookup or grid failure is only logged with its message; outputs
				// assigned before the failure keep their new values.
				CErrorLog.WriteLog(m_strFormName
					,"CalculationForZeroCouponBondBullet()"
					, e.Message, CERROR_LEVEL.LEVEL_CRITICAL); 
			}
			finally
			{
				// Invoke runs the status delegate synchronously on the thread that owns
				// f_objForm's handle, so this call waits until the form has handled it; it runs on
				// every exit, including the key-mismatch and short-field returns.
				f_objForm.Invoke(m_objDelProcessStatus,
					new object[]{nRowIndex, strKey, strKeyForIndex, bClick});
			}
		}
		#endregion

		#region Zero Coupon - Sinkable
		/// <summary>
		/// Calculation of LTP or LTY value in case of ZERO Bond type
		/// And Redemption Type = Sinkable
		/// </summary>
		/// <param name="f_objForm">UI Form</param>
		/// <param name="f_objValue">Array of objects</param>
	
		private void CalculationForZeroCouponBondSinkable(Form f_objForm, object[] f_objValue)
		{
			// Follows the same unpacking, key check, field parsing and day counting as the bullet
			// case; only the redemption amount and the price-to-amount conversion take the
			// sinking-fund instalments into account.
			int nRowIndex = 0;
			string strKey = "";
			string strKeyForIndex = "";
			bool bClick = false;

			try
			{
				nRowIndex = Convert.ToInt32(f_objValue[0]);
				strKey = Convert.ToString(f_objValue[1]);
				strKeyForIndex = Convert.ToString(f_objValue[2]);
				bClick = Convert.ToBoolean(f_objValue[3]);

				string strType = "";

				double nLTPORYiledValue = 0;
				double nYTMorNPXValue = 0;

				int nOutstandingBalanceAppr = 0;
				int nRedemCode = 0;
				double nRedemPricentage = 0;
				double nRiskValue = 0;

				DateTime dtBookClose = default(DateTime);
				DateTime dtRedemDate = default(DateTime);
				DateTime dtValueDate = default(DateTime);

				string strLTPOrLTY = "";

				// As in the bullet case, each early return here still reaches the finally block
				// and reports the row.
				if(nRowIndex + 1 > m_objDataTable.Rows.Count)
				{
					return;
				}
						
				string strNewKey = Convert.ToString(m_objDataTable.Rows[nRowIndex]["Key"]);
				string strNewKeyForIndex = Convert.ToString(m_objDataTable.Rows[nRowIndex]["KeyForIndex"]);

				if((strNewKey != strKey)||(strNewKeyForIndex != strKeyForIndex))
				{
					return;
				}

				string[] arrData = strNewKeyForIndex.Split('|');
				if(arrData.Length <= 19)
				{
					return;
				}
				
				if(arrData.Length > 0)
				{
					strType = arrData[0];
				}

				if(strType == "SB")
				{
					//Calculate			
					if(m_objLTPorLTYStringHashTable.ContainsKey(strNewKey))
					{
						strLTPOrLTY = Convert.ToString(m_objLTPorLTYStringHashTable[strNewKey]);

						if(strLTPOrLTY == "P")
						{
							if(!bClick)
							{
								m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_CUSTOM] = "UMP";
							}

							if(m_objLTPHashTable.ContainsKey(strNewKey))
							{
								nLTPORYiledValue = Convert.ToDouble(m_objLTPHashTable[strNewKey]);
								m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NPRICE] = nLTPORYiledValue.ToString(m_strRoundOffConstant);
							
								if(!bClick)
								{
									m_TPTextBoxLTP.Text = Math.Round(nLTPORYiledValue,m_nRoundOffConstant).ToString();
								}
							}
						}
						else if(strLTPOrLTY == "Y")
						{
							if(!bClick)
							{
								m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_CUSTOM] = "UMY";
							}

							if(m_objLTYHashTable.ContainsKey(strNewKey))
							{
								nYTMorNPXValue = Convert.ToDouble(m_objLTYHashTable[strNewKey]);
								m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NYTM] = nYTMorNPXValue.ToString(m_strRoundOffConstant);

								if(!bClick)
								{
									m_TPtextBoxYTMValue.Text = Math.Round(nYTMorNPXValue,m_nRoundOffConstant).ToString();
								}
							}
						}
					}
				}
				else
				{
					if(arrData.Length > 18)
					{
						strLTPOrLTY = Convert.ToString(arrData[18]);
					}

					if(strLTPOrLTY == "P")
					{
						if(!bClick)
						{
							m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_CUSTOM] = "UCP";
						}

						if(arrData.Length > 3)
						{
							nLTPORYiledValue = Convert.ToDouble(arrData[3]);
							m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NPRICE] = nLTPORYiledValue.ToString(m_strRoundOffConstant);
						
							if(!bClick)
							{
								m_TPTextBoxLTP.Text = Math.Round(nLTPORYiledValue,m_nRoundOffConstant).ToString();
							}
						}
					}
					else if(strLTPOrLTY == "Y")
					{
						if(!bClick)
						{
							m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_CUSTOM] = "UCY";
						}

						if(arrData.Length > 3)
						{
							nYTMorNPXValue = Convert.ToDouble(arrData[3]);
							m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NYTM] = nYTMorNPXValue.ToString(m_strRoundOffConstant);

							if(!bClick)
							{
								m_TPtextBoxYTMValue.Text = Math.Round(nYTMorNPXValue,m_nRoundOffConstant).ToString();
							}
						}
					}
				}

				// The same field layout as the bullet case applies: field 2 picks the day-count
				// base, field 7 is the face value and field 9 the redemption date the schedule is
				// compared with.
				if(arrData.Length > 2)
				{
					nOutstandingBalanceAppr = Convert.ToInt32(arrData[2]);
				}

				if(arrData.Length > 1)
				{
					string strtype = arrData[1];
				}

				if(arrData.Length > 4)
				{
					nRedemPricentage = Convert.ToDouble(arrData[4]);
				}

				if(arrData.Length > 5)
				{
					nRedemCode = Convert.ToInt32(arrData[5]);
				}

				if(arrData.Length > 6)
				{
					double nAccruedDays = Convert.ToDouble(arrData[6]);
				}

				if(arrData.Length > 7)
				{
					nRiskValue = Convert.ToDouble(arrData[7]);
				}

				if(arrData.Length > 8)
				{
					dtBookClose = Convert.ToDateTime(arrData[8]);
				}

				if(arrData.Length > 9)
				{
					dtRedemDate = Convert.ToDateTime(arrData[9]);
				}

				if(arrData.Length > 10)
				{
					dtValueDate = Convert.ToDateTime(arrData[10]);
				}
			
				ClearOutputParameters();

				double nValue1 = GetDaysDifference(dtRedemDate,dtValueDate,nOutstandingBalanceAppr,"D",nRedemCode); //diff Res_date - val_date
				double nValue2 = GetDaysDifference(dtBookClose,dtRedemDate,nOutstandingBalanceAppr,"D",nRedemCode); //diff Book Close - Res_date
				double nValue3 = GetDaysDifference(dtBookClose,dtValueDate,nOutstandingBalanceAppr,"D",nRedemCode);//Diff Book Close - Val_It

				
				double nBase = 0;
				switch (nOutstandingBalanceAppr)
				{
					case 2 :
					case 3 :
					case 5 :
						nBase = 360;
						break;
					case 1 :
					case 4 :
						nBase = 365;
						break;
				}

				// nMaxRedemPercentage starts at 100 and loses each instalment rate due on or
				// before the redemption date, leaving the percentage of face still outstanding;
				// nTotalSchedulePercentages sums those same rates, and nAllSchedulePercentages
				// sums every SNK rate.
				double nMaxRedemPercentage = 100;
				double nTotalSchedulePercentages = 0;
				double nAllSchedulePercentages = 0;
				double nScheduleRate = 0;
				int nRowCount = 0;
				int nCount = 0;
				DataSet objTempDataSet = new DataSet();

				// The schedule is requested only when both events have subscribers; the handler
				// fills objTempDataSet for m_nTPNTCode, and the view keeps only rows whose
				// sScheduleType is SNK, copied into a fresh data set. With no subscriber or no
				// table the calculation falls back to one full redemption.
				if(EventScheduleDateInfoformShowEvnt != null)
				{
					if(GetEventBondScheduleInfoEvnt != null)
						GetEventBondScheduleInfoEvnt(m_nTPNTCode,ref objTempDataSet);
					if(objTempDataSet.Tables.Count > 0)
					{
						DataView objView=objTempDataSet.Tables[0].DefaultView;
						objView.RowFilter = "[sScheduleType] = 'SNK'";
						objTempDataSet = new DataSet();
						objTempDataSet.Tables.Add(objView.ToTable());
					}
				}
				if(objTempDataSet.Tables.Count > 0)
				{
					nRowCount = objTempDataSet.Tables[0].Rows.Count;
				}
				if(nRowCount > 0)
				{
					DateTime objDate;
					objDate = Convert.ToDateTime(objTempDataSet.Tables[0].Rows[nCount]["dtScheduleDate"]);
	
					// Rows are taken in table order and the loop stops at the first schedule date
					// after the redemption date, so only the leading run of rows on or before it
					// is counted; the nCount check stops it after the last row.
					while(DateTime.Compare(objDate.Date,dtRedemDate.Date) <= 0)
					{
						nScheduleRate = Convert.ToDouble(objTempDataSet.Tables[0].Rows[nCount]["nScheduleRate"]);
						nTotalSchedulePercentages += nScheduleRate ;
						nMaxRedemPercentage = nMaxRedemPercentage - nScheduleRate;
					
						nCount ++;
					
						if(nCount > (nRowCount - 1))
						{
							break;
						}
						objDate = Convert.ToDateTime(objTempDataSet.Tables[0].Rows[nCount]["dtScheduleDate"]);
					}
					// Converting to a fraction here means a schedule of 30 due before redemption
					// leaves 0.70 outstanding.
					nMaxRedemPercentage = nMaxRedemPercentage /100;
					nCount = 0;
					nCount = 0;
					for(;nCount<nRowCount;nCount++)
					{
						nAllSchedulePercentages += Convert.ToDouble(objTempDataSet.Tables[0].Rows[nCount]["nScheduleRate"]);
					}
					// Example: face 1000, redemption 100%, instalments of 30 due before redemption
					// and 20 after: all = 50, total = 30, and m_nRedemAmt = 1000 × (100 × 50 /
					// 10000 + 20 / 100) = 700.
					m_nRedemAmt = nRiskValue * (nRedemPricentage * (100 - nAllSchedulePercentages) / 10000 + (nAllSchedulePercentages - nTotalSchedulePercentages) / 100);
				}
				else
				{
					// Without SNK rows the whole face is outstanding, so the fraction is 1 and the
					// amount is face × percentage / 100, as in the bullet case.
					nMaxRedemPercentage = nMaxRedemPercentage /100;
					m_nRedemAmt = nMaxRedemPercentage * nRiskValue * nRedemPricentage /100;
				}

				//Calculate LTP or LTY
				if(strLTPOrLTY == "Y")
				{
					m_nYTM = nYTMorNPXValue / 100;
					// The price stays a percentage of the outstanding face: with the 700 above and
					// the 1.016 factor, 700 × 100 / (0.70 × 1000 × 1.016) ≈ 98.425. A zero
					// outstanding fraction makes this Infinity or NaN, and the guard keeps it off
					// the grid.
					nLTPORYiledValue = (double) (m_nRedemAmt * 100) / ((double) (nMaxRedemPercentage * nRiskValue) * (double)(1 + (nValue1 * m_nYTM / (nBase * 1))));
					if(!double.IsInfinity(nLTPORYiledValue) && !double.IsNaN(nLTPORYiledValue))
					{
						m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NPRICE] = nLTPORYiledValue.ToString(m_strRoundOffConstant);
						
						if(!bClick)
						{
							m_TPTextBoxLTP.Text = Math.Round(nLTPORYiledValue,m_nRoundOffConstant).ToString();
						}
					}
				}

				// m_nLTPAmt is then scaled by the outstanding fraction, so 0.98425 gives 0.70 ×
				// 0.98425 × 1000 ≈ 688.98 against a redemption amount of 700.
				nLTPORYiledValue = nLTPORYiledValue / 100;

				//LTPAmt
				m_nLTPAmt = nMaxRedemPercentage * nLTPORYiledValue * nRiskValue;
				
				//AccruedDays
				m_nAccrueddays = nValue2;//diffference (Book Close - Res_date)

				//CurrentYield
				if(m_nRedemAmt != 0)
				{
					// The yield, duration and PVPB formulas from here on match the bullet case,
					// now applied to the reduced amounts.
					m_nCurrentYield = (m_nRedemAmt - m_nLTPAmt) * (nBase  / nValue1) / m_nRedemAmt;
				}
				if(strLTPOrLTY == "P")
				{
					m_nYTM = ((m_nRedemAmt - m_nLTPAmt) * (nBase  / nValue1)) / m_nLTPAmt;
					double nYTMorNPXValueLocal = m_nYTM * 100;

					if((nYTMorNPXValueLocal != 0) && !double.IsInfinity(nYTMorNPXValueLocal) && !double.IsNaN(nYTMorNPXValueLocal)) 
					{
						m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NYTM] = nYTMorNPXValueLocal.ToString(m_strRoundOffConstant);

						if(!bClick)
						{
							m_TPtextBoxYTMValue.Text = Math.Round(nYTMorNPXValueLocal,m_nRoundOffConstant).ToString();
						}
					}
				}
				
				//Annual Equal YTM
				m_nAnnualEqYTM = m_nYTM * 365/ nBase;
		
				//Duration	= days to redemption/base.
				m_nDuration = nValue1/nBase;
				m_nMDuration = nValue1/nBase; //days to redemption / base.;

				//Convexity = 0.01 * ^ 2 
				m_nConvexity = cPVPBf * Math.Pow(m_nDuration,2);

				//PVPB			
				double nTmpLTPAmt = m_nLTPAmt * cPVPBu ;
				double nTmpYtm = ((m_nRedemAmt - nTmpLTPAmt) * (nBase/nValue1)/ nTmpLTPAmt);

				if(m_nRedemAmt != 0)
				{
					m_nPVPBup = (cPVPBf * (nTmpLTPAmt/m_nRedemAmt - nLTPORYiledValue))/(m_nYTM - nTmpYtm); 
				}

				nTmpLTPAmt = m_nLTPAmt * cPVPBl;
				nTmpYtm = ((double) (m_nRedemAmt - nTmpLTPAmt) * (nBase/nValue1) / nTmpLTPAmt);

				if(m_nRedemAmt != 0)
				{
					m_nPVPBdn = (cPVPBf * (nLTPORYiledValue - nTmpLTPAmt/m_nRedemAmt))/(nTmpYtm - m_nYTM); 
				}
				m_nPVPB  = (m_nPVPBup + m_nPVPBdn) / 2;

				m_nRisk = m_nPVPB / cPVPBf;

				m_nTotalPrincipal = m_nLTPAmt + m_nAccruedAmt;
				m_nPrincipal = m_nLTPAmt;
				m_nGrossTotal = m_nRedemAmt + m_nTotalCouponAmt + m_nInterest;
				m_nProfit = m_nGrossTotal - m_nTotalPrincipal;

				m_nCurrentYield = m_nCurrentYield * 100;
				m_nAnnualEqYTM = m_nAnnualEqYTM * 100;
				m_nYTM = m_nYTM * 100;
			}
			catch (Exception e) 
			{
				CErrorLog.WriteLog(m_strFormName
					,"CalculationForZeroCouponBondSinkable()"
					, e.Message, CERROR_LEVEL.LEVEL_CRITICAL); 
			}
			finally
			{
				// Reports completion for this row however the method exits.
				f_objForm.Invoke(m_objDelProcessStatus,
					new object[]{nRowIndex, strKey, strKeyForIndex, bClick});
			}
		}
		#endregion

		#region TBill - Bullet
		/// <summary>
		/// Calculation of LTP or LTY value in case of tbill Bond type
		/// And Redemption Type = Single Bullet
		/// </summary>
		/// <param name="f_objForm">UI Form</param>
		/// <param name="f_objValue">Array of objects</param>
	
		private void CalculationForTBillBondBullet(Form f_objForm, object[] f_objValue)
		{
			// Repeats the zero-coupon bullet steps with three differences: fields 5 and 6 are not
			// read, so GetDaysDifference receives a redemption code of 0; m_nAccruedAmt is set to
			// zero here; and a zero derived price is kept out of the grid while a zero derived
			// yield is shown.
			int nRowIndex = 0;
			string strKey = "";
			string strKeyForIndex = "";
			bool bClick = false;

			try
			{
				nRowIndex = Convert.ToInt32(f_objValue[0]);
				strKey = Convert.ToString(f_objValue[1]);
				strKeyForIndex = Convert.ToString(f_objValue[2]);
				bClick = Convert.ToBoolean(f_objValue[3]);

				string strType = "";

				double nLTPORYiledValue = 0;
				double nYTMorNPXValue = 0;
				string strLTPOrLTY = "";

				int nOutstandingBalanceAppr = 0;
				int nRedemCode = 0;
				double nRedemPricentage = 0;
				double nRiskValue = 0;

				DateTime dtBookClose = default(DateTime);
				DateTime dtRedemDate = default(DateTime);
				DateTime dtValueDate = default(DateTime);

				if(nRowIndex + 1 > m_objDataTable.Rows.Count)
				{
					return;
				}
						
				string strNewKey = Convert.ToString(m_objDataTable.Rows[nRowIndex]["Key"]);
				string strNewKeyForIndex = Convert.ToString(m_objDataTable.Rows[nRowIndex]["KeyForIndex"]);

				if((strNewKey != strKey)||(strNewKeyForIndex != strKeyForIndex))
				{
					return;
				}

				string[] arrData = strNewKeyForIndex.Split('|');
				if(arrData.Length <= 19)
				{
					return;
				}
				

				if(arrData.Length > 0)
				{
					strType = arrData[0];
				}

				if(strType == "SB")
				{
					//Calculate			
					if(m_objLTPorLTYStringHashTable.ContainsKey(strNewKey))
					{
						strLTPOrLTY = Convert.ToString(m_objLTPorLTYStringHashTable[strNewKey]);

						if(strLTPOrLTY == "P")
						{
							if(!bClick)
							{
								m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_CUSTOM] = "UMP";
							}

							if(m_objLTPHashTable.ContainsKey(strNewKey))
							{
								nLTPORYiledValue = Convert.ToDouble(m_objLTPHashTable[strNewKey]);
								m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NPRICE] = nLTPORYiledValue.ToString(m_strRoundOffConstant);
							
								if(!bClick)
								{
									m_TPTextBoxLTP.Text = Math.Round(nLTPORYiledValue,m_nRoundOffConstant).ToString();
								}
							}
						}
						else if(strLTPOrLTY == "Y")
						{
							if(!bClick)
							{
								m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_CUSTOM] = "UMY";
							}

							if(m_objLTYHashTable.ContainsKey(strNewKey))
							{
								nYTMorNPXValue = Convert.ToDouble(m_objLTYHashTable[strNewKey]);
								m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NYTM] = nYTMorNPXValue.ToString(m_strRoundOffConstant);

								if(!bClick)
								{
									m_TPtextBoxYTMValue.Text = Math.Round(nYTMorNPXValue,m_nRoundOffConstant).ToString();
								}
							}
						}
					}
				}
				else
				{
					if(arrData.Length > 18)
					{
						strLTPOrLTY = Convert.ToString(arrData[18]);
					}

					if(strLTPOrLTY == "P")
					{
						if(!bClick)
						{
							m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_CUSTOM] = "UCP";
						}

						if(arrData.Length > 3)
						{
							nLTPORYiledValue = Convert.ToDouble(arrData[3]);
							m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NPRICE] = nLTPORYiledValue.ToString(m_strRoundOffConstant);
						
							if(!bClick)
							{
								m_TPTextBoxLTP.Text = Math.Round(nLTPORYiledValue,m_nRoundOffConstant).ToString();
							}
						}
					}
					else if(strLTPOrLTY == "Y")
					{
						if(!bClick)
						{
							m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_CUSTOM] = "UCY";
						}

						if(arrData.Length > 3)
						{
							nYTMorNPXValue = Convert.ToDouble(arrData[3]);
							m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NYTM] = nYTMorNPXValue.ToString(m_strRoundOffConstant);

							if(!bClick)
							{
								m_TPtextBoxYTMValue.Text = Math.Round(nYTMorNPXValue,m_nRoundOffConstant).ToString();
							}
						}
					}
				}

				if(arrData.Length > 2)
				{
					nOutstandingBalanceAppr = Convert.ToInt32(arrData[2]);
				}

				if(arrData.Length > 1)
				{
					string strtype = arrData[1];
				}

				if(arrData.Length > 4)
				{
					nRedemPricentage = Convert.ToDouble(arrData[4]);
				}

				if(arrData.Length > 7)
				{
					nRiskValue = Convert.ToDouble(arrData[7]);
				}

				if(arrData.Length > 8)
				{
					dtBookClose = Convert.ToDateTime(arrData[8]);
				}

				if(arrData.Length > 9)
				{
					dtRedemDate = Convert.ToDateTime(arrData[9]);
				}

				if(arrData.Length > 10)
				{
					dtValueDate = Convert.ToDateTime(arrData[10]);
				}
			
		
				ClearOutputParameters();

				// nRedemCode is still 0 here for every row, since this method never reads it from
				// the fields.
				double nValue1 = GetDaysDifference(dtRedemDate,dtValueDate,nOutstandingBalanceAppr,"D",nRedemCode); //diff Res_date - val_date
				double nValue2 = GetDaysDifference(dtBookClose,dtRedemDate,nOutstandingBalanceAppr,"D",nRedemCode); //diff Book Close - Res_date
				double nValue3 = GetDaysDifference(dtBookClose,dtValueDate,nOutstandingBalanceAppr,"D",nRedemCode);//Diff Book Close - Val_It

				
				double nBase = 0;
				switch (nOutstandingBalanceAppr)
				{
					case 2 :
					case 3 :
					case 5 :
						nBase = 360;
						break;
					case 1 :
					case 4 :
						nBase = 365;
						break;
				}

				//Convert the Redem pric.% to Amt
				m_nRedemAmt = (double) (nRedemPricentage * (nRiskValue / 100));

				//Calculate LTP or LTY
				if(strLTPOrLTY == "Y")
				{
					m_nYTM = nYTMorNPXValue / 100;
					nLTPORYiledValue = (double) (m_nRedemAmt * 100) / ((double) (nRiskValue) * (double)(1 + (nValue1 * m_nYTM / (nBase * 1))));
					// Unlike the zero-coupon bullet path, a zero price is also kept out of the
					// grid and text box.
					if((nLTPORYiledValue != 0) && !double.IsInfinity(nLTPORYiledValue) && !double.IsNaN(nLTPORYiledValue))
					{
						m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NPRICE] = nLTPORYiledValue.ToString(m_strRoundOffConstant);
						
						if(!bClick)
						{
							m_TPTextBoxLTP.Text = Math.Round(nLTPORYiledValue,m_nRoundOffConstant).ToString();
						}
					}
				}

				nLTPORYiledValue = nLTPORYiledValue / 100;

				//LTPAmt
				m_nLTPAmt = nLTPORYiledValue * nRiskValue;
				//AccruedDays
				m_nAccrueddays = nValue2;//diffference (Book Close - Res_date)
				// Set explicitly so that m_nTotalPrincipal below equals m_nLTPAmt.
				m_nAccruedAmt = 0;
				//CurrentYield
				if(m_nRedemAmt != 0)
				{
					m_nCurrentYield = (m_nRedemAmt - m_nLTPAmt) * (nBase  / nValue1) / m_nRedemAmt;
				}
				if(strLTPOrLTY == "P")
				{
					m_nYTM = ((m_nRedemAmt - m_nLTPAmt) * (nBase  / nValue1)) / m_nLTPAmt;
					double nYTMorNPXValueLocal = m_nYTM * 100;

					// With no zero check here, a price equal to the redemption amount shows a
					// yield of 0.
					if(!double.IsInfinity(nYTMorNPXValueLocal) && !double.IsNaN(nYTMorNPXValueLocal)) 
					{
						m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NYTM] = nYTMorNPXValueLocal.ToString(m_strRoundOffConstant);

						if(!bClick)
						{
							m_TPtextBoxYTMValue.Text = Math.Round(nYTMorNPXValueLocal,m_nRoundOffConstant).ToString();
						}
					}
				}
				
				//Annual Equal YTM
				m_nAnnualEqYTM = m_nYTM * 365/ nBase;
		
				//Duration	= days to redemption/base.
				m_nDuration = nValue1/nBase;
				m_nMDuration = nValue1/nBase; //days to redemption / base.;

				//Convexity = 0.01 * ^ 2 
				m_nConvexity = cPVPBf * Math.Pow(m_nDuration,2);

				//PVPB			
				double nTmpLTPAmt = m_nLTPAmt * cPVPBu ;
				double nTmpYtm = ((m_nRedemAmt - nTmpLTPAmt) * (nBase/nValue1)/ nTmpLTPAmt);

				if(m_nRedemAmt != 0)
				{
					m_nPVPBup = (cPVPBf * (nTmpLTPAmt/m_nRedemAmt - nLTPORYiledValue))/(m_nYTM - nTmpYtm); 
				}

				nTmpLTPAmt = m_nLTPAmt * cPVPBl;
				nTmpYtm = ((double) (m_nRedemAmt - nTmpLTPAmt) * (nBase/nValue1) / nTmpLTPAmt);

				if(m_nRedemAmt != 0)
				{
					m_nPVPBdn = (cPVPBf * (nLTPORYiledValue - nTmpLTPAmt/m_nRedemAmt))/(nTmpYtm - m_nYTM); 
				}
				m_nPVPB  = (m_nPVPBup + m_nPVPBdn) / 2;

				m_nRisk = m_nPVPB / cPVPBf;

				// m_nTotalCouponAmt and m_nInterest are still not assigned in this method.
				m_nTotalPrincipal = m_nLTPAmt + m_nAccruedAmt;
				m_nPrincipal = m_nLTPAmt;
				m_nGrossTotal = m_nRedemAmt + m_nTotalCouponAmt + m_nInterest;
				m_nProfit = m_nGrossTotal - m_nTotalPrincipal;

				m_nCurrentYield = m_nCurrentYield * 100;
				m_nAnnualEqYTM = m_nAnnualEqYTM * 100;
				m_nYTM = m_nYTM * 100;
			}
			catch (Exception e) 
			{
				CErrorLog.WriteLog(m_strFormName
					,"CalculationForTBillBondBullet()"
					, e.Message, CERROR_LEVEL.LEVEL_CRITICAL); 
			}
			finally
			{
				// As in the other two methods, the row is reported here on every exit path.
				f_objForm.Invoke(m_objDelProcessStatus,
					new object[]{nRowIndex, strKey, strKeyForIndex, bClick});
			}
		}
		#endregion
		#endregion
	}
}
