/*
 * Prices and measures a step-up bond whose coupon rate switches from one value to another on a
 * step date. CalcStepRateYTMProductValue discounts each remaining cash flow at the yield per
 * coupon period, splitting any period that straddles the step date between the two rates. It
 * returns the scaled sum through ref parameters and leaves the count of discounted flows in the
 * shared field m_nCouponNumber. CalcStepRateDuration reads that field to size its per-flow array,
 * so it must run after the product method for the same inputs. It then rediscounts the flows using
 * coupon amounts and returns their PV-weighted average time in years, choosing among the same
 * three date cases and walking the coupon date list the same way.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Web.Services;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using TorveZo;

namespace TickerPlant_UI
{
	public partial class CFrmBondCalcView : frmUIBaseAsync ,IGeneralUIWindow
	{
		/// <summary>
		/// The result goes to f_nProduct. It is reset to zero first, so an early return or caught
		/// exception leaves zero or a partial sum. In the normal case
		/// f_nRatioLastCpnMattolastCpnNxtCpn is also overwritten with the capped final-period
		/// fraction, which CalcStepRateDuration later takes as input.
		/// </summary>
		private void CalcStepRateYTMProductValue( double f_nYTM, int f_nCouponFreq, int f_nDayConv, DateTime f_dtLIPDate,
			DateTime f_dtNIPDate, int f_nNIPIndexOfArray, ArrayList f_objCpnDatesArrList, string f_strKey,double f_nRatioCpnRatetoCpnFreq,
			double f_nRatioSettNIPtoCpnDays, double f_nRatioRedemAt, ref double f_nRatioLastCpnMattolastCpnNxtCpn, double f_nRatioAccAmttoFCV,
			ref double f_nProduct, double f_nRatioIssueFirstCpntoCpnDays, DateTime f_dtSettDate, DateTime f_dtRedemDate,
			double f_nCpnAmt1, double f_nCpnAmt2,DateTime f_dtStepDate, double f_nRatioStepRatetoCpnFreq)
		{
			try
			{
				DateTime dtSettDate = f_dtSettDate;
				DateTime dtRedemDate = f_dtRedemDate;
				DateTime dtLIP = f_dtLIPDate;

				double nRatioLastCpnMattolastCpnNxtCpn = 0.00;
				double nTempVal = 0.00;
				double nInsideBracketVal = 0.00;
				
				f_nProduct = 0.00;

				// Settlement on or after the step date means every remaining coupon is at the
				// stepped rate, so the starting per-period rate is switched before any branch
				// runs.
				double nCpnRatetoCpnFreq = f_nRatioCpnRatetoCpnFreq;
				if( DateTime.Compare(dtSettDate.Date,f_dtStepDate.Date) >= 0)
					nCpnRatetoCpnFreq = f_nRatioStepRatetoCpnFreq;

				// This is the per-period discount base: a YTM of 0.08 with frequency 2 gives 1.04,
				// and a flow k periods plus the settlement fraction away is divided by 1.04 raised
				// to that exponent.
				nInsideBracketVal =	1 + f_nYTM / f_nCouponFreq ;

				// A zero base, reached when the yield equals minus the frequency, would make every
				// division infinite, so f_nProduct is left at zero.
				if (nInsideBracketVal == 0)
					return;

				// Each branch below increments this once per discounted flow, and its final value
				// is what CalcStepRateDuration uses to size its array.
				m_nCouponNumber= 0;

				
				DateTime dtNIP = f_dtNIPDate;
				int iNIPIndex = f_nNIPIndexOfArray;
				// Short settled bond: settlement and redemption both fall before the first coupon date
				//  e.g. Coupon freq = 1,	issue date = 1-Oct-2004 ,mat date=1-Oct-2006 and settlement date = 30-Sep-2005
				if ( DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 && DateTime.Compare(dtRedemDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
				{
					m_nCouponNumber = m_nCouponNumber + 1;

					f_nProduct = cPVPBf * ((f_nRatioRedemAt + nCpnRatetoCpnFreq * f_nRatioIssueFirstCpntoCpnDays * f_nRatioSettNIPtoCpnDays)/
												Math.Pow(nInsideBracketVal, (m_nCouponNumber -1 + f_nRatioSettNIPtoCpnDays)) );
				}
				else if(DateTime.Compare(dtLIP.Date,dtSettDate.Date) <= 0 && DateTime.Compare(dtSettDate.Date,f_dtNIPDate.Date)< 0 
						&& DateTime.Compare(f_dtRedemDate.Date,f_dtNIPDate.Date)< 0)
				{
					//	This will happen when only one cashflow is remaining which is at redemption
					//  e.g. Coupon freq = 2 (6 months), redemp date = 1-Jun-2005 ,settlement date = 6-Feb-2005 (5 days settlement)
					m_nCouponNumber = m_nCouponNumber + 1;
					// When the step date lies between settlement and redemption, the final coupon
					// is split. The days from settlement to the step date are paid at the old rate
					// and the days from the step date to redemption at the new rate.
					if (DateTime.Compare(dtSettDate.Date,f_dtStepDate.Date) < 0 && DateTime.Compare( f_dtStepDate.Date , f_dtRedemDate.Date) < 0)
					{
						// The "Y" day count for the whole last-to-next coupon period is the common
						// divisor of both day fractions below.
						nTempVal = GetDaysDifference(dtLIP,dtNIP,f_nDayConv,"Y",f_nCouponFreq);
						nRatioLastCpnMattolastCpnNxtCpn = GetDaysDifference(dtSettDate,f_dtStepDate,f_nDayConv,"D",f_nCouponFreq)/ nTempVal;
						nTempVal = GetDaysDifference(f_dtStepDate,f_dtRedemDate,f_nDayConv,"D",f_nCouponFreq)/ nTempVal;

						f_nProduct = cPVPBf * ( ( f_nRatioRedemAt + 
							( f_nRatioCpnRatetoCpnFreq * nRatioLastCpnMattolastCpnNxtCpn + 
							  nTempVal * f_nRatioStepRatetoCpnFreq
							) 
							) / Math.Pow(nInsideBracketVal, (m_nCouponNumber -1 + f_nRatioSettNIPtoCpnDays)) );


					}
					else
					{
						f_nProduct = cPVPBf * ((f_nRatioRedemAt + nCpnRatetoCpnFreq * f_nRatioSettNIPtoCpnDays) / 
							Math.Pow(nInsideBracketVal, (m_nCouponNumber -1  + f_nRatioSettNIPtoCpnDays)) );
					}
				}
				else
				{
					//This is the normal case e.g. coupon freq=2, issue date =1-Dec-2004, mat date=1-Dec-2006 and settlement date = 30-Nov-2005
					if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
					{
						//In case a bond is such that it has huge front end stubs and hence Sett date is less than the first coupon date,
						//these cashflows shal be incorporated to the product formula.
						m_nCouponNumber = m_nCouponNumber + 1;
						// The front stub is discounted with exponent equal to the settlement
						// fraction alone. The coupon window then moves one date forward, and the
						// rate switches if the step date has been reached.
						f_nProduct = f_nProduct + nCpnRatetoCpnFreq * f_nRatioIssueFirstCpntoCpnDays /
								Math.Pow(nInsideBracketVal, (m_nCouponNumber -1 + f_nRatioSettNIPtoCpnDays));
						dtLIP = dtNIP;
						if (DateTime.Compare(f_dtStepDate.Date, dtLIP.Date) <= 0)
							nCpnRatetoCpnFreq = f_nRatioStepRatetoCpnFreq;
						// The list must hold a date after the current next-coupon index. A read
						// past its end throws and is caught below, leaving a partial product.
						dtNIP = Convert.ToDateTime(f_objCpnDatesArrList[iNIPIndex+1]);
						iNIPIndex = iNIPIndex + 1;
					}
					// Each pass discounts one full coupon falling strictly before redemption. The
					// flow on or after redemption is handled by the final-period step after the
					// loop.
					while (DateTime.Compare(dtNIP.Date, dtRedemDate.Date)< 0)
					{
						m_nCouponNumber = m_nCouponNumber + 1;
											
						// This is the period that straddles the step date. If the step date sits
						// about halfway through it, the flow is roughly half the old per-period
						// rate plus half the stepped rate.
						if (DateTime.Compare(dtLIP.Date,f_dtStepDate.Date) < 0 && DateTime.Compare(dtNIP.Date,f_dtStepDate.Date) >= 0)
						{
							nTempVal = GetDaysDifference(dtLIP,dtNIP,f_nDayConv,"Y",f_nCouponFreq);
							nRatioLastCpnMattolastCpnNxtCpn = GetDaysDifference(dtLIP,f_dtStepDate,f_nDayConv,"D",f_nCouponFreq)/ nTempVal;
							nTempVal = GetDaysDifference(f_dtStepDate,dtNIP,f_nDayConv,"D",f_nCouponFreq)/ nTempVal;

							f_nProduct = f_nProduct + ( 
								( f_nRatioCpnRatetoCpnFreq * nRatioLastCpnMattolastCpnNxtCpn + 
								nTempVal * f_nRatioStepRatetoCpnFreq
								) 
								)
								/ Math.Pow(nInsideBracketVal, (m_nCouponNumber -1 + f_nRatioSettNIPtoCpnDays));

							// Once the straddling period is passed, all later coupons use the
							// stepped rate.
							nCpnRatetoCpnFreq = f_nRatioStepRatetoCpnFreq;
						}
						else
						{
							f_nProduct = f_nProduct + (nCpnRatetoCpnFreq ) / Math.Pow(nInsideBracketVal, (m_nCouponNumber -1 + f_nRatioSettNIPtoCpnDays));
						}
						dtLIP = dtNIP;
						dtNIP = Convert.ToDateTime(f_objCpnDatesArrList[iNIPIndex+1]);
						iNIPIndex = iNIPIndex + 1;
					}
								
					// The final period is measured from the coupon date just before the current
					// next index, or from the issue date when that index is zero. Its nominal end
					// is 12/f_nCouponFreq months later; integer division gives 6 months for
					// frequency 2 and 3 for frequency 4.
					DateTime dtIssueDate = m_dtIssueDateOnCalc;
					if(iNIPIndex != 0)
						dtIssueDate = Convert.ToDateTime(f_objCpnDatesArrList[iNIPIndex-1]);
					dtNIP = dtIssueDate.AddMonths(12/f_nCouponFreq);
					double nCurrentPeriodDays = GetDaysDifference(dtIssueDate,dtNIP,f_nDayConv,"Y",f_nCouponFreq);
					double nLastDays = GetDaysDifference(dtIssueDate,dtRedemDate, f_nDayConv,"D",f_nCouponFreq);

					// This is the fraction of the final period up to redemption, capped at 1. For
					// example, 91 of 182 days gives 0.5, which both scales the last coupon and
					// extends the discount exponent.
					f_nRatioLastCpnMattolastCpnNxtCpn = nLastDays/nCurrentPeriodDays; 
					if (f_nRatioLastCpnMattolastCpnNxtCpn > (double) 1.00)
						f_nRatioLastCpnMattolastCpnNxtCpn = (double) 1.00;

					// With a zero or negative fraction, redemption alone is discounted at the last
					// coupon's exponent.
					if (f_nRatioLastCpnMattolastCpnNxtCpn > (double) 0.00) 
					{
						if (DateTime.Compare(dtLIP.Date,f_dtStepDate.Date) < 0 && DateTime.Compare(dtRedemDate.Date,f_dtStepDate.Date) >= 0)
						{
							nTempVal = GetDaysDifference(dtLIP,dtNIP,f_nDayConv,"Y",f_nCouponFreq);
							nRatioLastCpnMattolastCpnNxtCpn = GetDaysDifference(dtLIP,f_dtStepDate,f_nDayConv,"D",f_nCouponFreq)/ nTempVal;
							nTempVal = GetDaysDifference(f_dtStepDate,f_dtRedemDate,f_nDayConv,"D",f_nCouponFreq)/ nTempVal;

							// Here and in the two alternatives, the cPVPBf scaling and the
							// subtraction of f_nRatioAccAmttoFCV apply to the whole accumulated
							// sum. The first two branches scale without subtracting it.
							f_nProduct = cPVPBf * ( f_nProduct + 
								( ( f_nRatioRedemAt + 
								( f_nRatioCpnRatetoCpnFreq * nRatioLastCpnMattolastCpnNxtCpn + 
								nTempVal * f_nRatioStepRatetoCpnFreq
								) 
								) / Math.Pow(nInsideBracketVal, (m_nCouponNumber -1 + f_nRatioSettNIPtoCpnDays + f_nRatioLastCpnMattolastCpnNxtCpn))
								) - f_nRatioAccAmttoFCV );

						}
						else
						{
							f_nProduct = cPVPBf * (f_nProduct + (f_nRatioRedemAt +nCpnRatetoCpnFreq *f_nRatioLastCpnMattolastCpnNxtCpn)/ 
								Math.Pow(nInsideBracketVal, (m_nCouponNumber -1 + f_nRatioSettNIPtoCpnDays + f_nRatioLastCpnMattolastCpnNxtCpn))- f_nRatioAccAmttoFCV);
						}
					}
					else
					{
						f_nProduct = cPVPBf * (f_nProduct + f_nRatioRedemAt/ 
							Math.Pow(nInsideBracketVal, (m_nCouponNumber -1 + f_nRatioSettNIPtoCpnDays))- f_nRatioAccAmttoFCV);
					}
				}
			}
			catch( Exception e)
			{
				// Errors are logged by message only and not rethrown, so callers see whatever
				// f_nProduct held at the failure.
				CErrorLog.WriteLog(m_strFormName,"CalcStepRateYTMProductValue()", e.Message, ERROR_LEVELS.Error );
			}
		}

		/// <summary>
		/// Returns the sum over flows of PV times time in years, divided by total PV. It uses
		/// f_nCpnAmt1 before the step date, f_nCpnAmt2 from it onward, and m_nRedemAmt at
		/// redemption, rather than the ratios the product method uses.
		/// </summary>
		private double CalcStepRateDuration( double f_nYTM, int f_nCouponFreq, DateTime f_dtLIPDate,
			DateTime f_dtNIPDate, int f_nNIPIndexOfArray, ArrayList f_objCpnDatesArrList, string f_strKey, double f_nRatioRedemAt, double f_nFaceVal,
			double f_nRatioCpnRatetoCpnFreq,
			double f_nRatioSettNIPtoCpnDays, double f_nRatioLastCpnMattolastCpnNxtCpn,
			double f_nRatioIssueFirstCpntoCpnDays, double f_nRatioSettNIPtoFirstCpn,
			DateTime f_dtSettDate, DateTime f_dtRedemDate, double f_nCpnAmt1,double f_nCpnAmt2,
			int f_nDayConv,DateTime f_dtStepDate)
		{

			double nDuration = 0.00, personalBond_temp_cal;
			try
			{
			// The array holds one numerator per flow, so m_nCouponNumber from the product call
			// must cover every flow walked here. The clamp to 1 guarantees two slots for the
			// single-flow branches.
			if(m_nCouponNumber < 1)
				m_nCouponNumber = 1;
			double nPV = 0.00;
			double[] arrNumerator = new double[m_nCouponNumber + 1];
			double nDeno = 0.00;
			double nInsideBracketVal = 1 +f_nYTM / f_nCouponFreq ;
			int index = 0;
			double nspn = 0.00;
			DateTime dtSettDate = f_dtSettDate;
			DateTime dtRedemDate = f_dtRedemDate;
			DateTime dtNIP = f_dtNIPDate;
			DateTime dtLIP = f_dtLIPDate;
			int iNIPIndex = f_nNIPIndexOfArray;
			double personalBond_PeriodCalc;
			double nTempVal = 0.00;
			double nRatioLastCpnMattolastCpnNxtCpn = 0.00;

			double nCpnAmt = f_nCpnAmt1;
			if( DateTime.Compare(dtSettDate.Date,f_dtStepDate.Date) >= 0)
				nCpnAmt = f_nCpnAmt2;

			// Short settled bond: settlement and redemption both fall before the first coupon date
			//  e.g. Coupon freq = 1,	issue date = 1-Oct-2004 ,mat date=1-Oct-2006 and settlement date = 30-Sep-2005
			if ( DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0  && DateTime.Compare(dtRedemDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 )
			{
				// nspn is the flow's time in coupon periods: flow index plus the settlement
				// fraction, so 0.4 for the first flow when the fraction is 0.4.
				nspn = index + f_nRatioSettNIPtoCpnDays;
				nTempVal = nCpnAmt * f_nRatioIssueFirstCpntoCpnDays * (f_nRatioSettNIPtoCpnDays/ Math.Pow(nInsideBracketVal,(  nspn) ));
				nPV = nPV + nTempVal;
				// Dividing by the frequency converts periods to years: nspn 1.4 at frequency 2
				// gives 0.7 years.
				arrNumerator[index] = nTempVal * nspn * (1.00/(f_nCouponFreq * (double) 1.00));
				index ++;

			}
			//	This will happen when only one cashflow is remaining which is at redemption
			//  e.g. Coupon freq = 2 (6 months), redemp date = 1-Jun-2005 ,settlement date = 6-Feb-2005 (5 days settlement) 
			else if(DateTime.Compare(dtLIP.Date,dtSettDate.Date)<=0 && DateTime.Compare(dtSettDate.Date,f_dtNIPDate.Date)< 0 
				&& DateTime.Compare(f_dtRedemDate.Date,f_dtNIPDate.Date)< 0)
			{

				nspn = index + f_nRatioSettNIPtoCpnDays;

				if (DateTime.Compare(dtSettDate.Date,f_dtStepDate.Date) < 0 && DateTime.Compare( f_dtStepDate.Date , f_dtRedemDate.Date) < 0)
				{
					personalBond_temp_cal = GetDaysDifference(dtLIP,dtNIP,f_nDayConv,"Y",f_nCouponFreq);
					personalBond_PeriodCalc = GetDaysDifference(dtSettDate,f_dtStepDate,f_nDayConv,"D",f_nCouponFreq) / personalBond_temp_cal;
					personalBond_temp_cal = GetDaysDifference(f_dtStepDate,f_dtRedemDate,f_nDayConv,"D",f_nCouponFreq)/ personalBond_temp_cal;

					nTempVal = (f_nCpnAmt1 * personalBond_PeriodCalc + personalBond_temp_cal* f_nCpnAmt2) / Math.Pow(nInsideBracketVal, (nspn));
				}
				else
				{
					nTempVal = nCpnAmt * f_nRatioSettNIPtoCpnDays 
						/ Math.Pow(nInsideBracketVal, (nspn));
				}

				nPV += nTempVal;

				arrNumerator[index] = nTempVal * nspn * (1.00/(f_nCouponFreq * (double) 1.00));		

				// After this increment the summing loop also reads slot 1, which stays zero and
				// adds nothing.
				index ++;

			}
			else
			{
				if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 )
				{
					nspn = index + f_nRatioSettNIPtoCpnDays;

					nTempVal =  nCpnAmt * f_nRatioIssueFirstCpntoCpnDays /  Math.Pow(nInsideBracketVal,( nspn));
					nPV = nPV + nTempVal;
					arrNumerator[index] = nTempVal * nspn * (1.00/(f_nCouponFreq * (double) 1.00));
					dtLIP = dtNIP;
					if (DateTime.Compare(f_dtStepDate.Date, dtLIP.Date) <= 0)
						nCpnAmt = f_nCpnAmt2;
					dtNIP = Convert.ToDateTime(f_objCpnDatesArrList[iNIPIndex+1]);
					index = index + 1;
					iNIPIndex = iNIPIndex + 1;
				}
				// This mirrors the product loop, with index playing the role of m_nCouponNumber
				// minus 1.
				while(DateTime.Compare(dtNIP.Date , dtRedemDate.Date) < 0 )
				{
					nspn = index + f_nRatioSettNIPtoCpnDays;

					if (DateTime.Compare(dtLIP.Date,f_dtStepDate.Date) < 0 && DateTime.Compare(dtNIP.Date,f_dtStepDate.Date) >= 0)
					{
						personalBond_temp_cal = GetDaysDifference(dtLIP,dtNIP,f_nDayConv,"Y",f_nCouponFreq);
						personalBond_PeriodCalc = GetDaysDifference(dtLIP,f_dtStepDate,f_nDayConv,"D",f_nCouponFreq) / personalBond_temp_cal;
						personalBond_temp_cal = GetDaysDifference(f_dtStepDate,dtNIP,f_nDayConv,"D",f_nCouponFreq)/ personalBond_temp_cal;

						nTempVal = (f_nCpnAmt1 * personalBond_PeriodCalc + personalBond_temp_cal* f_nCpnAmt2) / Math.Pow(nInsideBracketVal, (nspn));
						// Coupons after the straddling period use the second amount.
						nCpnAmt = f_nCpnAmt2;
					}
					else 
					{
						nTempVal = nCpnAmt / Math.Pow(nInsideBracketVal, (nspn));
					}

					nPV += nTempVal;
					arrNumerator[index] = nTempVal * (nspn) * (1.00/(f_nCouponFreq * (double) 1.00));
					dtLIP = dtNIP;
					dtNIP = Convert.ToDateTime(f_objCpnDatesArrList[iNIPIndex+1]);

					iNIPIndex = iNIPIndex + 1;
					index = index + 1;
				}
				// With a full last period (fraction 1) the final time is index plus the settlement
				// fraction. A shorter fraction r moves it to index - 1 + settlement + r, matching
				// the product method's exponent; for example, index 3, settlement 0.4 and r 0.5
				// give 2.9 periods.
				nspn = index + f_nRatioSettNIPtoCpnDays;
				if (f_nRatioLastCpnMattolastCpnNxtCpn < 1)
					nspn = nspn + f_nRatioLastCpnMattolastCpnNxtCpn - 1 ;

				if(DateTime.Compare(dtLIP.Date , f_dtStepDate.Date) < 0 && DateTime.Compare(dtRedemDate.Date, f_dtStepDate.Date) >= 0)
				{
					personalBond_temp_cal = GetDaysDifference(dtLIP,dtNIP,f_nDayConv,"Y",f_nCouponFreq);
					personalBond_PeriodCalc = GetDaysDifference(dtLIP,f_dtStepDate,f_nDayConv,"D",f_nCouponFreq) / personalBond_temp_cal;
					personalBond_temp_cal = GetDaysDifference(f_dtStepDate,dtRedemDate,f_nDayConv,"D",f_nCouponFreq)/ personalBond_temp_cal;

					// The final flow is redemption plus the final coupon split at the step date,
					// discounted at the adjusted final time.
					nTempVal = (m_nRedemAmt + f_nCpnAmt1 * personalBond_PeriodCalc + personalBond_temp_cal * f_nCpnAmt2) 
						/ Math.Pow(nInsideBracketVal, (nspn));

				}
				else
				{
					nTempVal = ((m_nRedemAmt + (nCpnAmt * f_nRatioLastCpnMattolastCpnNxtCpn)) / (Math.Pow(nInsideBracketVal, (nspn))));
				}
				nPV += nTempVal;
				arrNumerator[index] = nTempVal * (nspn) * (1.00/(f_nCouponFreq * (double) 1.00));
			}

			// The loop includes index because the final flow sits at arrNumerator[index]. The nPV
			// check keeps the duration at 0 when the total PV is zero.
			for (int i = 0; i <= index ; i ++)
			{

				if(nPV !=0)
					nDuration = nDuration  + (arrNumerator[i] / nPV);	
			} 		
			return nDuration;
			}
			catch( Exception e)
			{
				// On failure the value returned is whatever nDuration had accumulated, usually 0,
				// since summing happens only in the final loop.
				CErrorLog.WriteLog(m_strFormName,"CalcStepRateDuration()", e.Message, ERROR_LEVELS.Error );
				return nDuration;
			}
		}
	}
}
