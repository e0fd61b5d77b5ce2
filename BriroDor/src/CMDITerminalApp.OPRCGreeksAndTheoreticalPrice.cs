/*
 * Prices options and computes their Greeks with closed-form formulas and a binomial tree, and
 * builds the rows that carry option-calculator and option-chain requests to a target window.
 * Theta, gamma, rho and F.Rho each get d1 (and d2 where needed) from
 * CalculateDerivativeOne/CalculateDerivativeTwo, then feed it to NormsDIST or CalculateExponent.
 * CalculateImpliedVolatility bisects on volatility and prices each guess with either the closed
 * form or the CRR tree, chosen by the method name. GetOPRCDataFromDataBase parses two
 * pipe-delimited request strings and converts exchange-specific expiry seconds and strike units.
 * It fills a DataRow, caches it in m_objExcelOPRCCollectionHash and sends it to the window handle
 * it was given. Each calculation method logs any exception and returns a fallback value instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Net.Sockets;

using TickerPlant_NSE;
using TickerPlant_Common;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
		#region : "OPRC CALCULATION"

		/// <summary>
		/// Theta per calendar day for a European option with continuous yield q. The annual
		/// closed-form value is divided by 365. nTheta1 is the decay term S·e^(−qT)·φ(d1)·σ/(2√T),
		/// shared by calls and puts. The call branch subtracts the rate term on N(d2) and adds the
		/// yield term on N(d1). The put branch flips both signs and uses N(−d2) and N(−d1). A spot
		/// of 0 skips the formula and returns 0.
		/// </summary>
		private double CalculateTheta(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
		{
			double nTheta = 0;
			try
			{
				if (f_nSpotPrice != 0.0)
				{
					double nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
					double nDerivativeTwo = CalculateDerivativeTwo(nDerivativeOne, f_nExpirationTime,f_nVolatility);
					double nTheta1 = (Math.Exp(-f_nDividendYield * f_nExpirationTime) * f_nSpotPrice * CalculateExponent(nDerivativeOne) * f_nVolatility) / (2 * Math.Sqrt(f_nExpirationTime));
					// Any type starting with an upper-case "C" is priced as a call. Every other
					// string, including "P" or an empty string, takes the put branch. A null type
					// throws, is logged, and leaves 0.
					if (f_strOptionType.StartsWith("C"))//Call
					{
						double nTheta2 = f_nInterestRate * f_nStrikePrice * NormsDIST(nDerivativeTwo) * Math.Exp(-f_nInterestRate * f_nExpirationTime);
						double nTheta3 = f_nDividendYield * f_nSpotPrice * Math.Exp(-f_nDividendYield * f_nExpirationTime) * NormsDIST(nDerivativeOne);
						// Example: an annual theta of −3.65 becomes −0.01 per day after the
						// division by 365.
						nTheta = (-nTheta1 - nTheta2 + nTheta3) / 365.0;
					}
					else
					{
						double nTheta2 = f_nInterestRate * f_nStrikePrice * NormsDIST(-nDerivativeTwo) * Math.Exp(-f_nInterestRate * f_nExpirationTime);
						double nTheta3 = f_nDividendYield * f_nSpotPrice * Math.Exp(-f_nDividendYield * f_nExpirationTime) * NormsDIST(-nDerivativeOne);
						nTheta = (-nTheta1 + nTheta2 - nTheta3) / 365.0;
					}
				}
			}
			catch (System.Exception ex)
			{
				// The log entry records the method name and the message. nTheta is only assigned
				// at the end of a branch, so a failure anywhere returns 0.
				TickerPlant_Common.CErrorLog.WriteLog("ExcelFwdRateCalc","CalculateTheta()",ex.Message,1 );
			}
			return nTheta;
		}
	
		/// <summary>
		/// Gamma is e^(−qT)·φ(d1)/(S·σ·√T), with no call/put branch, so both types get the same
		/// value. Example with S=K=100, r=0.1, q=0, σ=0.2, T=1: d1=0.6 and φ(0.6)≈0.3332, so gamma
		/// ≈ 0.3332/(100·0.2·1) ≈ 0.01666.
		/// </summary>
		private double CalculateGamma(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
		{			
			double nGamma = 0;
			try
			{
				if (f_nSpotPrice != 0.0)
				{
					double nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
					nGamma = Math.Exp(-f_nDividendYield * f_nExpirationTime) * CalculateExponent(nDerivativeOne) / (f_nSpotPrice * f_nVolatility * Math.Sqrt(f_nExpirationTime));
				}
			}
			catch (System.Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog("ExcelFwdRateCalc","CalculateGamma()",ex.Message,1 );
			}
			return nGamma;
		}

		/// <summary>
		/// Rho is the price change for a one-percentage-point rise in the rate. The annual
		/// sensitivity K·T·e^(−rT)·N(±d2) is scaled by 0.01. Calls come out positive; puts use
		/// N(−d2) with a negative sign.
		/// </summary>
		private double CalculateRho(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
		{
			double nRho = 0;
			try
			{
				if (f_nSpotPrice != 0.0)
				{
					double nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
					double nDerivativeTwo = CalculateDerivativeTwo(nDerivativeOne, f_nExpirationTime, f_nVolatility);
					
					if (f_strOptionType.StartsWith("C"))//Call
					{
						// Example: K=100, T=1, r=0.1, d2=0.4 gives N(0.4)≈0.6554 and
						// e^(−0.1)≈0.9048, so rho ≈ 100·0.9048·0.6554·0.01 ≈ 0.593.
						nRho = f_nStrikePrice * f_nExpirationTime * Math.Exp(-f_nInterestRate * f_nExpirationTime) * NormsDIST(nDerivativeTwo) * 0.01;
					}
					else
					{
						nRho = -1 * f_nStrikePrice * f_nExpirationTime * Math.Exp(-f_nInterestRate * f_nExpirationTime) * NormsDIST(-nDerivativeTwo) * 0.01;

					}
				}
			}
			catch (System.Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog("ExcelFwdRateCalc","CalculateRho()",ex.Message,1 );
			}
			return nRho;
		}

		/// <summary>
		/// Sensitivity to the yield argument f_nDividendYield, per one percentage point:
		/// S·T·e^(−qT)·N(±d1)·0.01. It is negative for calls and positive for puts, which use
		/// N(−d1).
		/// </summary>
		private double CalculateFRho(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
		{

			double nFRho = 0;
			try
			{
				if (f_nSpotPrice != 0.0)
				{
					double nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
					double nDerivativeTwo = CalculateDerivativeTwo(nDerivativeOne, f_nExpirationTime, f_nVolatility);
					
					if (f_strOptionType.StartsWith("C"))//Call
					{
						// Example: S=100, q=0, T=1 and d1=0.6 give N(0.6)≈0.7257, so a call gets
						// −100·0.01·1·0.7257 ≈ −0.726.
						nFRho = f_nSpotPrice * 0.01 * -1 * Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * f_nExpirationTime * NormsDIST(nDerivativeOne);
					}
					else
					{
						nFRho = f_nSpotPrice * 0.01 * Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * f_nExpirationTime * NormsDIST(-nDerivativeOne);
					}
				}
			}
			catch (System.Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog("ExcelFwdRateCalc","CalculateFRho()",ex.Message,1 );
			}
			return nFRho;
		}

		/// <summary>
		/// Example: x = 0 gives 1/√(2π) ≈ 0.3989 and x = 0.6 gives about 0.3332. The value is
		/// symmetric in x and falls toward 0 as |x| grows. On an exception it logs and returns 0.
		/// </summary>
		private double CalculateExponent(double f_nValue)
		{

			try
			{
				// This is the standard normal density phi(x), used by theta and gamma.
				return Math.Exp(-1 * f_nValue * f_nValue * 0.5) / Math.Sqrt(2 * Math.PI);
			}
			catch (System.Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog("ExcelFwdRateCalc","CalculateExponent()",ex.Message,1 );
			}
			return 0;
		}
	
		/// <summary>
		/// d1 = (ln(S/K) + (r − q + σ²/2)·T)/(σ·√T), where Math.Log with base 2.718281828 acts as
		/// the natural log. Example: S=K=100, r=0.1, q=0, σ=0.2, T=1 gives ln 1 = 0 and (0.1 +
		/// 0.02)·1 = 0.12. Dividing by 0.2 gives d1 = 0.6.
		/// </summary>
		private double CalculateDerivativeOne(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility)
		{
			
			try
			{
				// Zero volatility, zero time or a zero strike make this double arithmetic produce
				// Infinity or NaN rather than throw. In that case the catch does not run and
				// callers receive that value. A negative S/K ratio makes the log NaN.
				return ((Math.Log(f_nSpotPrice / f_nStrikePrice, 2.718281828)) + ((f_nInterestRate - f_nDividendYield + 0.5 * f_nVolatility * f_nVolatility) * f_nExpirationTime)) / (f_nVolatility * Math.Sqrt(f_nExpirationTime));
			}
			catch (System.Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog("ExcelFwdRateCalc","CalculateDerivativeOne()",ex.Message,1 );
			}
			return 0;
			
		}

		/// <summary>
		/// d2 = d1 − σ√T; for example d1 = 0.6, σ = 0.2, T = 1 gives 0.4. CalculateTheoreticalPrice
		/// computes the same expression inline rather than calling this.
		/// </summary>
		private double CalculateDerivativeTwo(double f_nDerivativeOne, double f_nExpirationTime, double f_nVolatility)
		{
			try
			{
				return (f_nDerivativeOne - f_nVolatility * Math.Sqrt(f_nExpirationTime));
			}
			catch (System.Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog("ExcelFwdRateCalc","CalculateDerivativeTwo()",ex.Message,1 );
			}
			return 0;
		}
		
		/// <summary>
		/// Bisection on volatility between −0.0005 and 5.0. Each pass prices the option at the
		/// midpoint and keeps the half that still brackets f_nMarketPrice, relying on model prices
		/// rising with volatility. The interval starts 5.0005 wide and halves until it is at most
		/// 0.0001, which takes 16 passes (5.0005/2^16 ≈ 0.000076). The value returned is the last
		/// midpoint priced, which is an endpoint of the final bracket. A market price outside the
		/// range the bounds can produce drives the result toward the nearer bound.
		/// </summary>
		private double CalculateImpliedVolatility(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nMarketPrice, string f_strOptionType, string f_strMethodName)
		{

			double nImpliedVolatility = 0;
			try
			{
				double nHigh = 5.0; //upper bound
				double nLow = -0.0005; //lower bound
				double nTheoreticalValue = 0;
                // The first midpoint is 2.49975. If the model price there exceeds the market
                // price, the upper bound drops to 2.49975; otherwise the lower bound rises to it.
                double nTempVolatilityMid = (nHigh + nLow) / 2.0;
                double nReferenceVaule = nHigh - nLow;
                int nInnerLoopIterator = 0;
                while (nReferenceVaule > 0.0001) //run loop until we hit tolerance
                {
                    nImpliedVolatility = nTempVolatilityMid;
					
                    //calculate theoritical value of option
					if( f_strMethodName == "BSPM" || f_strMethodName == "GK-EU")
						nTheoreticalValue = CalculateTheoreticalPrice(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, nTempVolatilityMid, f_strOptionType);
					else
						nTheoreticalValue = CalculateTheoreticalPriceForCRR(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, nTempVolatilityMid, f_strOptionType);


                    if (nTheoreticalValue > f_nMarketPrice) //theoritical price is higher than mkt price
                    {
                        //move upper bound
                        nHigh = nTempVolatilityMid;
                    }
                    else
                    {
                        //move lower bound
                        nLow = nTempVolatilityMid;
                    }

                    nReferenceVaule = nHigh - nLow;
                    nTempVolatilityMid = (nHigh + nLow) / 2.0;
                    nInnerLoopIterator++;
                }
			}
			catch (System.Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog("ExcelFwdRateCalc","CalculateImpliedVolatility()",ex.Message,1 );
			}
			// If an exception interrupts the search, the last midpoint assigned is returned rather
			// than 0.
			return nImpliedVolatility;
		}

		/// <summary>
		/// Cumulative standard normal N(x), computed as 1 minus the density times a fifth-degree
		/// polynomial in t = 1/(1 + 0.2316419·|x|). Example for x = 0: t = 1, the coefficients sum
		/// to ≈1.2533 and the density is ≈0.39894. Their product is ≈0.5, so N(0) ≈ 0.5.
		/// </summary>
		private double NormsDIST(double f_nValue)
		{

			double aResult = 0;
			try
			{
				double nReferenceValue = 0.2316419;
				if (f_nValue >= 0.0)
				{
					double t = 1 / (1 + nReferenceValue * f_nValue);
					double z = Math.Exp(-f_nValue * f_nValue / 2.0) / (Math.Sqrt(2.0 * Math.PI));
                    aResult = 1.0 - z * (((0.319381530 * t) + (-0.356563782 * Math.Pow(t, 2.0)) + (1.781477937 * Math.Pow(t, 3.0)) + (-1.821255978 * Math.Pow(t, 4.0)) + (1.330274429 * Math.Pow(t, 5.0))));
				}
				else
				{
					// For negative x, t is built from −x so the polynomial is evaluated at |x|,
					// and the result is mirrored as 1 − N(|x|). For example, x = −0.4 gives 1 −
					// N(0.4) ≈ 0.3446.
					double t = 1 / (1 + nReferenceValue * -f_nValue);
					double z = Math.Exp(-f_nValue * f_nValue / 2.0) / (Math.Sqrt(2 * Math.PI));
					aResult = 1.0 - z * (((0.319381530 * t) + (-0.356563782 * Math.Pow(t, 2.0)) + (1.781477937 * Math.Pow(t, 3.0)) + (-1.821255978 * Math.Pow(t, 4.0)) + (1.330274429 * Math.Pow(t, 5.0))));
					aResult = 1.0 - aResult;
				}
			}
			catch (System.Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog("ExcelFwdRateCalc","NormsDIST()",ex.Message,1 );
			}
			return aResult;
		}
		
	    /// <summary>
	    /// European price with continuous yield. Call = S·e^(−qT)·N(d1) − K·e^(−rT)·N(d2); put =
	    /// K·e^(−rT)·N(−d2) − S·e^(−qT)·N(−d1). Example S=K=100, r=0.1, q=0, σ=0.2, T=1: call ≈
	    /// 72.57 − 59.30 ≈ 13.27 and put ≈ 31.18 − 27.43 ≈ 3.75. Their difference, 9.52, equals S −
	    /// K·e^(−rT). A spot of 0 returns 0 without evaluating.
	    /// </summary>
	    private double CalculateTheoreticalPrice(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
		{
			
			try
			{
				if (f_nSpotPrice != 0.0)
				{
					double nDerivativeOne = 0.0;
					double nDerivativeTwo = 0.0;
					nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
					nDerivativeTwo = nDerivativeOne - f_nVolatility * Math.Sqrt(f_nExpirationTime);


					if (f_strOptionType.StartsWith("C"))//Call
					{
						double n1 = NormsDIST(nDerivativeOne);
						double n2 = NormsDIST(nDerivativeTwo);
						return f_nSpotPrice * n1 * Math.Exp(-f_nDividendYield * f_nExpirationTime) - f_nStrikePrice * n2 * Math.Exp(-f_nInterestRate * (f_nExpirationTime));
					}
					else
					{
						double n1 = NormsDIST(-nDerivativeOne);
						double n2 = NormsDIST(-nDerivativeTwo);
						return f_nStrikePrice * n2 * Math.Exp(-f_nInterestRate * (f_nExpirationTime)) - f_nSpotPrice * n1 * Math.Exp(-f_nDividendYield * f_nExpirationTime);
					}
				}
				return 0;
			}
			catch (System.Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog("ExcelFwdRateCalc","CalculateTheoreticalPrice()",ex.Message,1 );
			}
			return 0;
		}

		/// <summary>
		/// Cox-Ross-Rubinstein tree with 10 steps that checks early exercise at every interior
		/// node, so it values an American-style option. Any exception is logged and returns 0.
		/// </summary>
		private double CalculateTheoreticalPriceForCRR(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
		{
			try
			{
				int  nTimeSteps= 10 ;
				int i = 0;
				double deltaT = 0.0;
				double up = 0.0;
				double down = 0.0;
				double riskNuetralPorbUp = 0.0;
				double riskNuetralProbDown = 0.0;
				double discountFactor = 0.0;
				double discountFactorInverse = 0.0;

                // Each array has 11 slots and holds one tree level, overwritten in place as the
                // induction moves toward the root. After setup, only the payoff array for the
                // requested type is used.
                double[] assetPrice = new double[nTimeSteps + 1];
                double[] callPayOff = new double[nTimeSteps + 1];
                double[] putPayOff = new double[nTimeSteps + 1];

				// Example T=1, σ=0.2, r=0.1, q=0: deltaT = 0.1, up = e^(0.2·0.3162) ≈ 1.0653 and
				// down ≈ 0.9387. The up probability is (e^(0.01) − 0.9387)/(1.0653 − 0.9387) ≈
				// 0.5636. T = 0 makes up and down both 1, so that probability is 0/0 and the price
				// is NaN.
				deltaT = f_nExpirationTime / nTimeSteps;
				up = Math.Exp(f_nVolatility * Math.Sqrt(deltaT));
				down = 1 / up;
				riskNuetralPorbUp = (Math.Exp((f_nInterestRate - f_nDividendYield) * deltaT) - down) / (up - down);
				riskNuetralProbDown = (1 - riskNuetralPorbUp);
				// The tree discounts each step by the interest rate r, so every step divides by
				// exp(r * deltaT).
				discountFactor = Math.Exp(f_nInterestRate * deltaT);
				discountFactorInverse = 1 / discountFactor;

				if (f_strOptionType.StartsWith("C"))//Call
				{

					for (i = 0; i <= nTimeSteps; ++i)
					{
						// Node i at expiry has 10−i up moves and i down moves, so index 0 is the
						// highest price and index 10 the lowest. With S=100 and up≈1.0653 the top
						// node is about 188.2.
						assetPrice[i] = f_nSpotPrice * Math.Pow(up, nTimeSteps - i) * Math.Pow(down, i);
						callPayOff[i] = Math.Max(0, assetPrice[i] - f_nStrikePrice);
					}

					// Backward induction: at level y, node j combines its up child j and its down
					// child j+1 and discounts one step. Because down = 1/up, multiplying the
					// stored price by down turns S·up^(y−j)·down^j into the parent price
					// S·up^(y−1−j)·down^j, so Math.Pow is not needed again. After the y = 1 pass,
					// slot 0 holds the root value.
					for (int y = nTimeSteps; y > 0; --y)
					{
						for (int j = 0; j < y; ++j)
						{
							assetPrice[j] = assetPrice[j] * down;
							callPayOff[j] = (riskNuetralPorbUp * callPayOff[j] + riskNuetralProbDown * callPayOff[j + 1]) * discountFactorInverse;
							// Comparing with the intrinsic value S − K at the parent node is what
							// lets the tree exercise early.
							callPayOff[j] = Math.Max(callPayOff[j], assetPrice[j] - f_nStrikePrice);
						}
					}

					return Math.Max(callPayOff[0], 0);
				}
				else
				{
					
					
					// Put setup mirrors the call setup, using the payoff max(0, K − S) at each
					// terminal node.
					for (i = 0; i <= nTimeSteps; ++i)
					{
						assetPrice[i] = f_nSpotPrice * Math.Pow(up, nTimeSteps - i) * Math.Pow(down, i);
						putPayOff[i] = Math.Max(0, f_nStrikePrice - assetPrice[i]);
					}

					for (int y = nTimeSteps; y > 0; --y)
					{
						for (int j = 0; j < y; ++j)
						{
							assetPrice[j] = assetPrice[j] * down;
							putPayOff[j] = (riskNuetralPorbUp * putPayOff[j] + riskNuetralProbDown * putPayOff[j + 1]) * discountFactorInverse;
							// Early exercise for puts compares the discounted value with K − S at
							// the parent's price.
							putPayOff[j] = Math.Max(putPayOff[j], f_nStrikePrice - assetPrice[j]);
						}
					}

					return Math.Max(putPayOff[0], 0);
				}
			}
			catch (System.Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog("ExcelFwdRateCalc","CalculateTheoreticalPriceForCRR()",ex.Message,1 );
				return 0;
			}
		}

		/// <summary>
		/// Calendar days between the two timestamps, including the fraction from the time of day.
		/// It is negative when the settlement date precedes the trade timestamp. For example, 09:00
		/// one day to 21:00 the next gives 1.5.
		/// </summary>
		private double GetDaysUntilExpiration(DateTime f_objTradeDateTimeStamp, DateTime f_objSettlementDate)
		{
			double nDays = 0;
			try
			{
				nDays = (f_objSettlementDate - f_objTradeDateTimeStamp).TotalDays;
			}
			catch (System.Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog("ExcelFwdRateCalc","GetDaysUntilExpiration()",ex.Message,1 );
			}
			return nDays;
		}

		#endregion

        /// <summary>
        /// Builds a fresh DataTable with 34 string columns for an option-chain row. It returns a
        /// new row from that table which is not added to its Rows, and callers fill it by column
        /// name. Before building the table it empties the six call/put open-interest and
        /// strike-price collections, so every call resets that state.
        /// </summary>
        private System.Data.DataRow GetOPRCDataRowOptionChain()
		{

		    System.Data.DataTable objDataTable; DataColumn objDataColumn ; DataColumn objDataColumn1 ;
            DataColumn objDataColumn2;
            DataColumn objDataColumn3;
            DataColumn objDataColumn4;
            DataColumn objDataColumn5;
            DataColumn objDataColumn6;
            DataColumn objDataColumn7;
            DataColumn objDataColumn8;
            DataColumn objDataColumn9;
            DataColumn objDataColumn10;
            DataColumn objDataColumn11;
            DataColumn objDataColumn12;
            DataColumn objDataColumn13;
            DataColumn objDataColumn14;
            DataColumn objDataColumn15;
            DataColumn objDataColumn16;
            DataColumn objDataColumn17;
            DataColumn objDataColumn18;
            DataColumn objDataColumn19;
            DataColumn objDataColumn20;
            DataColumn objDataColumn21;
            DataColumn objDataColumn22;
            DataColumn objDataColumn23;
            DataColumn objDataColumn24;
            DataColumn objDataColumn25;
            DataColumn objDataColumn26;
            DataColumn objDataColumn27;
            DataColumn objDataColumn28;
            DataColumn objDataColumn29;
            DataColumn objDataColumn30;
            DataColumn objDataColumn31;
            DataColumn objDataColumn32;
            DataColumn objDataColumn33;
            DataRow objDataRow;

			try
			{
				m_objPUTPreOIKeyValueEXCEL.Clear();
				m_objCallPreOIKeyValueEXCEL.Clear();				
				m_objStrikepriceKeyValueEXCEL.Clear();
				m_objPUTPreOIKeyValueNSECUREXCEL.Clear();
				m_objCallPreOIKeyValueNSECUREXCEL.Clear();
				m_objStrikepriceKeyValueNSECUREXCEL.Clear();

				objDataTable = new System.Data.DataTable();

				objDataColumn = new System.Data.DataColumn("Description");
				objDataColumn1 = new System.Data.DataColumn("Und.Price");
				objDataColumn2 = new DataColumn("Stk.Price");
				objDataColumn3 = new DataColumn("Opt.Type");
				objDataColumn4 = new DataColumn("AIO");
				objDataColumn5 = new DataColumn("PayOff");
				objDataColumn6 = new DataColumn("Theo.Price");
				objDataColumn7 = new DataColumn("Mkt.Price");
				objDataColumn8 = new DataColumn("ImpVo");
				objDataColumn9 = new DataColumn("Delta");
				objDataColumn10 = new DataColumn("Gamma");
				objDataColumn11 = new DataColumn("Vega");
				objDataColumn12 = new DataColumn("Theta");
				objDataColumn13 = new DataColumn("Rho");
				objDataColumn14 = new DataColumn("F.Rho");
				objDataColumn15 = new DataColumn("Trd.Date");
				objDataColumn16 = new DataColumn("Exp.Date");
				objDataColumn17 = new DataColumn("Settlement.Date");
				objDataColumn18 = new DataColumn("Days");
				objDataColumn19 = new DataColumn("Volatility(%)");
				objDataColumn20 = new DataColumn("Rate(%)");
				objDataColumn21 = new DataColumn("F.Rate/Div.Yld(%)");
				objDataColumn22 = new DataColumn("Method");
				objDataColumn23 = new DataColumn("Exch.");

				objDataColumn24 = new DataColumn("BidQty");
				objDataColumn25 = new DataColumn("AskQty");
				objDataColumn26 = new DataColumn("Bid");
				objDataColumn27 = new DataColumn("Ask");
				objDataColumn28 = new DataColumn("LTP");
                // The volume column takes its name from
                // TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE, so code reading that column
                // by name must use the same constant.
                objDataColumn29 = new DataColumn(TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE);

				objDataColumn30 = new DataColumn("% Chg in OI");
				objDataColumn31 = new DataColumn("OI");
				objDataColumn32 = new DataColumn("NetchgOI");
				objDataColumn33 = new DataColumn("% Chg in Vol");
				// The AddRange order fixes the column order: "Exch." comes first even though it
				// was created later, then Description through Method. The bid/ask, LTP, volume and
				// open-interest columns follow.
				objDataTable.Columns.AddRange(new DataColumn[] { objDataColumn23,objDataColumn,objDataColumn1,
				objDataColumn2,objDataColumn3,objDataColumn4,objDataColumn5,objDataColumn6,objDataColumn7,
				objDataColumn8,objDataColumn9,objDataColumn10,objDataColumn11,objDataColumn12,objDataColumn13,
				objDataColumn14,objDataColumn15,objDataColumn16,objDataColumn17,objDataColumn18,objDataColumn19,
                objDataColumn20, objDataColumn21,objDataColumn22,objDataColumn24,objDataColumn25,
                objDataColumn26, objDataColumn27,objDataColumn28,objDataColumn29,objDataColumn30,
                objDataColumn31, objDataColumn32, objDataColumn33});
				objDataRow = objDataTable.NewRow();
				return objDataRow;
			}
			catch (Exception ex)
			{
                // On failure the row comes from a table with no columns. Any later assignment by
                // column name on it throws ArgumentException, which the caller's catch logs.
                System.Data.DataTable objDataTable1 = new System.Data.DataTable();
				DataRow objDataRow1 = objDataTable1.NewRow();
				return objDataRow1;
			}
		}
        /// <summary>
        /// Handles a pricing request from the active MDI child. f_objValue[0] is the pipe-delimited
        /// parameter message, f_objValue[1] the pipe-delimited series description, and
        /// f_objValue[2] the integer handle of the window that receives the row. Only children
        /// named "CFrmOptionCalculator" or "CFrmOptionChainReq" are handled. The finally block
        /// reports status through m_objDelProcessStatus even when no child is active or parsing
        /// fails.
        /// </summary>
        private void GetOPRCDataFromDataBase(System.Windows.Forms.Form f_objForm, object[] f_objValue)
        {
            string strMsg = "";
            string strAction = "";
            try
            {
                if (f_objForm.ActiveMdiChild != null)
                {


                    if (f_objForm.ActiveMdiChild.Name == "CFrmOptionCalculator")
                    {
                        m_strForm = f_objForm.ActiveMdiChild.Name;
                        strMsg = Convert.ToString(f_objValue[0]);
                        // Message fields are: 0 volatility, 1 rate, 2 forward rate/dividend yield,
                        // 3 settlement date, 4 method code, 6 expiry text, 8 index flag and 9
                        // underlying price. A message with fewer than ten fields throws
                        // IndexOutOfRangeException, which is logged.
                        string[] strSubmitMsgArr = strMsg.Split('|');
                        string strSettlementDate = strSubmitMsgArr[3];

                        string strExpDate = strSubmitMsgArr[6];
                        // Keeps the text before the first space. Text with no space makes IndexOf
                        // return −1, Remove then throws, and the request ends in the catch.
                        strExpDate = strExpDate.Remove(strExpDate.IndexOf(" "));

                        string strVolatility = strSubmitMsgArr[0];
                        string strRate = strSubmitMsgArr[1];
                        string strFDrD = strSubmitMsgArr[2];
                        int nMethod = Convert.ToInt32(strSubmitMsgArr[4]);

                        string strExch = "";

                        strAction = Convert.ToString(f_objValue[1]);
                        string[] strActionSeriesArr = strAction.Split('|');

                        // Series fields 0 and 1 are the exchange and instrument type. Where the
                        // expiry, strike and call/put type sit after that depends on the exchange.
                        int nExchangeType = Convert.ToInt32(strActionSeriesArr[0]);
                        int nInstrumentType = Convert.ToInt32(strActionSeriesArr[1]);

                        double nExpiryDateInDouble = 0;
                        DateTime objDateTime = new DateTime(1980, 1, 1);
                        DateTime objBaseDateTime = new DateTime(1980, 1, 1);
                        double nStrikePrice = 0;
                        string strCPType = "";
                        bool bIsIndex = Convert.ToBoolean(strSubmitMsgArr[8]);
                        double nUndPrice = Convert.ToDouble(strSubmitMsgArr[9]);
                        if (nExchangeType == (int)ENUMExchange.NSE) // NSE OPRC
                        {
                            nExpiryDateInDouble = Convert.ToDouble(strActionSeriesArr[5]);
                            objBaseDateTime = new System.DateTime(1980, 1, 1);
                            // NSE, NSE_CURR and NCDEX expiries are seconds after the 1980 base;
                            // MCX and MCX_SX count from the 1970 base.
                            objDateTime = objBaseDateTime.AddSeconds(nExpiryDateInDouble);

                            nStrikePrice = Convert.ToDouble(strActionSeriesArr[6]);
                            strCPType = strActionSeriesArr[7];
                            // NSE strikes arrive in hundredths, so 1500000 becomes 15000.
                            nStrikePrice = nStrikePrice / 100;
                            strExch = "NSE";



                        }

                        else if (nExchangeType == (int)ENUMExchange.NSE_CURR) // NSE OPRC
                        {
                            nExpiryDateInDouble = Convert.ToDouble(strActionSeriesArr[5]);
                            objBaseDateTime = new System.DateTime(1980, 1, 1);
                            objDateTime = objBaseDateTime.AddSeconds(nExpiryDateInDouble);

                            nStrikePrice = Convert.ToDouble(strActionSeriesArr[6]);
                            strCPType = strActionSeriesArr[7];
                            // NSE currency strikes arrive in ten-thousandths, so 745000 becomes
                            // 74.5.
                            nStrikePrice = nStrikePrice / 10000;
                            strExch = "NSE-CUR";


                        }

                        else if (nExchangeType == (int)ENUMExchange.MCX_SX) // MCX_SX OPRC
                        {
                            // MCX_SX reads the expiry from field 6, the strike from 7 and the
                            // call/put type from 5, unlike the other exchanges.
                            nExpiryDateInDouble = Convert.ToDouble(strActionSeriesArr[6]);
                            objBaseDateTime = new System.DateTime(1970, 1, 1);
                            objDateTime = objBaseDateTime.AddSeconds(nExpiryDateInDouble);
                            nStrikePrice = Convert.ToDouble(strActionSeriesArr[7]);
                            // Instrument types other than 1 divide by 100; type 1 divides by
                            // 10000.
                            if (nInstrumentType != 1)
                            {
                                nStrikePrice = nStrikePrice / 100;
                            }
                            else
                            {
                                nStrikePrice = nStrikePrice / 10000;
                            }
                            strCPType = strActionSeriesArr[5];
                            strExch = "MCX-SX";

                        }

                        else if (nExchangeType == (int)ENUMExchange.MCX) // MCX OPRC
                        {
                            nExpiryDateInDouble = Convert.ToDouble(strActionSeriesArr[5]);
                            objBaseDateTime = new System.DateTime(1970, 1, 1);
                            objDateTime = objBaseDateTime.AddSeconds(nExpiryDateInDouble);
                            nStrikePrice = Convert.ToDouble(strActionSeriesArr[6]);
                            // Only instrument type 1 is divided by 100; other instrument types
                            // keep the strike as received.
                            if (nInstrumentType == 1)//option
                            {
                                nStrikePrice = nStrikePrice / 100;
                            }
                            strCPType = strActionSeriesArr[7];
                            strExch = "MCX";


                        }
                        else if (nExchangeType == (int)ENUMExchange.NCDEX) // NCDEX OPRC
                        {

                            // NCDEX uses the NSE field positions and the 1980 base, with the same
                            // strike scaling as MCX.
                            nExpiryDateInDouble = Convert.ToDouble(strActionSeriesArr[5]);
                            objBaseDateTime = new System.DateTime(1980, 1, 1);
                            objDateTime = objBaseDateTime.AddSeconds(nExpiryDateInDouble);
                            nStrikePrice = Convert.ToDouble(strActionSeriesArr[6]);
                            if (nInstrumentType == 1)//option
                            {
                                nStrikePrice = nStrikePrice / 100;
                            }
                            strCPType = strActionSeriesArr[7];
                            strExch = "NCDEX";

                        }

                        // An exchange outside these five leaves the expiry at the 1980 base, the
                        // strike at 0 and an empty type and exchange name. The row is still built
                        // and sent.
                        DataRow objOPRCDataRow = GetOPRCDataRow();
                        objOPRCDataRow["Exch."] = strExch;
                        // Joins the expiry text, the expiry date as ddMMMyyyy in upper case, the
                        // scaled strike and the call/put type with single spaces. The month
                        // abbreviation and decimal separator follow the current culture.
                        objOPRCDataRow["Description"] = strExpDate + " " + objDateTime.ToString("ddMMMyyyy").ToUpper() + " " + Convert.ToString(nStrikePrice) + " " + strCPType;
                        // An underlying price of 0 is shown as an empty cell rather than 0.
                        if (nUndPrice != 0.0)
                            objOPRCDataRow["Und.Price"] = nUndPrice.ToString();
                        else
                            objOPRCDataRow["Und.Price"] = "";
                        objOPRCDataRow["Stk.Price"] = Convert.ToString(nStrikePrice);
                        objOPRCDataRow["Opt.Type"] = strCPType;
                        // Result columns start empty; this method fills only the inputs.
                        objOPRCDataRow["AIO"] = "";
                        objOPRCDataRow["PayOff"] = "";
                        objOPRCDataRow["Theo.Price"] = "";
                        objOPRCDataRow["Mkt.Price"] = "";
                        objOPRCDataRow["ImpVo"] = "";
                        objOPRCDataRow["Delta"] = "";
                        objOPRCDataRow["Gamma"] = "";
                        objOPRCDataRow["Vega"] = "";
                        objOPRCDataRow["Theta"] = "";
                        objOPRCDataRow["Rho"] = "";
                        objOPRCDataRow["F.Rho"] = "";
                        objOPRCDataRow["Trd.Date"] = "";
                        objOPRCDataRow["Settlement.Date"] = strSettlementDate;
                        // Expiry is always shown at 23:59 on the expiry day, whatever the time of
                        // day in the seconds value.
                        objOPRCDataRow["Exp.Date"] = objDateTime.ToString("ddMMMyyyy").ToUpper() + " " + "23:59";
                        objOPRCDataRow["Days"] = "";
                        objOPRCDataRow["Volatility(%)"] = strVolatility;
                        objOPRCDataRow["Rate(%)"] = strRate;
                        objOPRCDataRow["F.Rate/Div.Yld(%)"] = strFDrD;
                        // A method code matching none of the three values leaves the Method column
                        // unset.
                        if (nMethod == (int)CELEnums.VALUE_TYPE.BSPM)
                        {
                            objOPRCDataRow["Method"] = "BSPM";
                        }
                        else if (nMethod == (int)CELEnums.VALUE_TYPE.CRRBM)
                        {
                            objOPRCDataRow["Method"] = "CRRBM";
                        }
                        else if (nMethod == (int)CELEnums.VALUE_TYPE.GK_EU)
                        {
                            objOPRCDataRow["Method"] = "GK-EU";
                        }
                        // The key is the literal prefix plus both raw request strings. A repeated
                        // request keeps the row cached first, but the freshly built row is still
                        // sent below.
                        if (!m_objExcelOPRCCollectionHash.ContainsKey("OPRC" + "|" + strMsg + "|" + strAction))
                        {
                            m_objExcelOPRCCollectionHash.Add("OPRC" + "|" + strMsg + "|" + strAction, objOPRCDataRow);
                        }


                        string strExcelSubMsg = strMsg + "|" + strAction;
                        // Pipes become '#' only in the copy sent to the window; the cache key
                        // above keeps the pipes.
                        strExcelSubMsg=strExcelSubMsg.Replace('|','#');

                        List<IntPtr> objDrIntPtr = new List<IntPtr>();

                        // The handle arrives as an int and is converted to IntPtr. It is the only
                        // target in the list passed to SendOPRCDataToExcel, with 0 as the last
                        // argument.
                        int nExcelOPRCFormHandle = Convert.ToInt32(f_objValue[2]);
                        IntPtr objExcelOPRCIntPtr = (IntPtr)nExcelOPRCFormHandle;
                        objDrIntPtr.Add(objExcelOPRCIntPtr);
                        SendOPRCDataToExcel(strExcelSubMsg, objOPRCDataRow, objDrIntPtr, 0);
                    }
                    else if (f_objForm.ActiveMdiChild.Name == "CFrmOptionChainReq")
                    {
                        m_strForm = f_objForm.ActiveMdiChild.Name;
                        strMsg = Convert.ToString(f_objValue[0]);
                        string[] strSubmitMsgArr = strMsg.Split('|');
                        string strSettlementDate = strSubmitMsgArr[3];

                        string strExpDate = strSubmitMsgArr[6];
                        strExpDate = strExpDate.Remove(strExpDate.IndexOf(" "));

                        string strVolatility = strSubmitMsgArr[0];
                        string strRate = strSubmitMsgArr[1];
                        string strFDrD = strSubmitMsgArr[2];
                        int nMethod = Convert.ToInt32(strSubmitMsgArr[4]);

                        string strExch = "";

                        strAction = Convert.ToString(f_objValue[1]);
                        string[] strActionSeriesArr = strAction.Split('|');

                        int nExchangeType = Convert.ToInt32(strActionSeriesArr[0]);
                        int nInstrumentType = Convert.ToInt32(strActionSeriesArr[1]);

                        double nExpiryDateInDouble = 0;
                        DateTime objDateTime = new DateTime(1980, 1, 1);
                        DateTime objBaseDateTime = new DateTime(1980, 1, 1);
                        double nStrikePrice = 0;
                        string strCPType = "";
                        bool bIsIndex = Convert.ToBoolean(strSubmitMsgArr[8]);
                        double nUndPrice = Convert.ToDouble(strSubmitMsgArr[9]);
                        if (nExchangeType == (int)ENUMExchange.NSE) // NSE OPRC
                        {
                            nExpiryDateInDouble = Convert.ToDouble(strActionSeriesArr[5]);
                            objBaseDateTime = new System.DateTime(1980, 1, 1);
                            objDateTime = objBaseDateTime.AddSeconds(nExpiryDateInDouble);

                            nStrikePrice = Convert.ToDouble(strActionSeriesArr[6]);
                            strCPType = strActionSeriesArr[7];
                            nStrikePrice = nStrikePrice / 100;
                            strExch = "NSE";



                        }

                        else if (nExchangeType == (int)ENUMExchange.NSE_CURR) // NSE OPRC
                        {
                            nExpiryDateInDouble = Convert.ToDouble(strActionSeriesArr[5]);
                            objBaseDateTime = new System.DateTime(1980, 1, 1);
                            objDateTime = objBaseDateTime.AddSeconds(nExpiryDateInDouble);

                            nStrikePrice = Convert.ToDouble(strActionSeriesArr[6]);
                            strCPType = strActionSeriesArr[7];
                            nStrikePrice = nStrikePrice / 10000;
                            strExch = "NSE-CUR";


                        }

                        else if (nExchangeType == (int)ENUMExchange.MCX_SX) // MCX_SX OPRC
                        {
                            nExpiryDateInDouble = Convert.ToDouble(strActionSeriesArr[6]);
                            objBaseDateTime = new System.DateTime(1970, 1, 1);
                            objDateTime = objBaseDateTime.AddSeconds(nExpiryDateInDouble);
                            nStrikePrice = Convert.ToDouble(strActionSeriesArr[7]);
                            if (nInstrumentType != 1)
                            {
                                nStrikePrice = nStrikePrice / 100;
                            }
                            else
                            {
                                nStrikePrice = nStrikePrice / 10000;
                            }
                            strCPType = strActionSeriesArr[5];
                            strExch = "MCX-SX";

                        }

                        else if (nExchangeType == (int)ENUMExchange.MCX) // MCX OPRC
                        {
                            nExpiryDateInDouble = Convert.ToDouble(strActionSeriesArr[5]);
                            objBaseDateTime = new System.DateTime(1970, 1, 1);
                            objDateTime = objBaseDateTime.AddSeconds(nExpiryDateInDouble);
                            nStrikePrice = Convert.ToDouble(strActionSeriesArr[6]);
                            if (nInstrumentType == 1)//option
                            {
                                nStrikePrice = nStrikePrice / 100;
                            }
                            strCPType = strActionSeriesArr[7];
                            strExch = "MCX";


                        }
                        else if (nExchangeType == (int)ENUMExchange.NCDEX) // NCDEX OPRC
                        {

                            nExpiryDateInDouble = Convert.ToDouble(strActionSeriesArr[5]);
                            objBaseDateTime = new System.DateTime(1980, 1, 1);
                            objDateTime = objBaseDateTime.AddSeconds(nExpiryDateInDouble);
                            nStrikePrice = Convert.ToDouble(strActionSeriesArr[6]);
                            if (nInstrumentType == 1)//option
                            {
                                nStrikePrice = nStrikePrice / 100;
                            }
                            strCPType = strActionSeriesArr[7];
                            strExch = "NCDEX";

                        }

                        // Calling this clears the six open-interest and strike-price collections
                        // before the row is built.
                        DataRow objOPRCDataRow = GetOPRCDataRowOptionChain();
                        objOPRCDataRow["Exch."] = strExch;
                        objOPRCDataRow["Description"] = strExpDate + " " + objDateTime.ToString("ddMMMyyyy").ToUpper() + " " + Convert.ToString(nStrikePrice) + " " + strCPType;
                        if (nUndPrice != 0.0)
                            objOPRCDataRow["Und.Price"] = nUndPrice.ToString();
                        else
                            objOPRCDataRow["Und.Price"] = "";
                        objOPRCDataRow["Stk.Price"] = Convert.ToString(nStrikePrice);
                        objOPRCDataRow["Opt.Type"] = strCPType;
                        objOPRCDataRow["AIO"] = "";
                        objOPRCDataRow["PayOff"] = "";
                        objOPRCDataRow["Theo.Price"] = "";
                        objOPRCDataRow["Mkt.Price"] = "";
                        objOPRCDataRow["ImpVo"] = "";
                        objOPRCDataRow["Delta"] = "";
                        objOPRCDataRow["Gamma"] = "";
                        objOPRCDataRow["Vega"] = "";
                        objOPRCDataRow["Theta"] = "";
                        objOPRCDataRow["Rho"] = "";
                        objOPRCDataRow["F.Rho"] = "";
                        objOPRCDataRow["Trd.Date"] = "";
                        objOPRCDataRow["Settlement.Date"] = strSettlementDate;
                        objOPRCDataRow["Exp.Date"] = objDateTime.ToString("ddMMMyyyy").ToUpper() + " " + "23:59";
                        objOPRCDataRow["Days"] = "";
                        objOPRCDataRow["Volatility(%)"] = strVolatility;
                        objOPRCDataRow["Rate(%)"] = strRate;
                        objOPRCDataRow["F.Rate/Div.Yld(%)"] = strFDrD;
                        // Bid is blanked explicitly. The other bid/ask, LTP, volume and
                        // open-interest columns stay unset here.
                        objOPRCDataRow["Bid"] = "";
                        if (nMethod == (int)CELEnums.VALUE_TYPE.BSPM)
                        {
                            objOPRCDataRow["Method"] = "BSPM";
                        }
                        else if (nMethod == (int)CELEnums.VALUE_TYPE.CRRBM)
                        {
                            objOPRCDataRow["Method"] = "CRRBM";
                        }
                        else if (nMethod == (int)CELEnums.VALUE_TYPE.GK_EU)
                        {
                            objOPRCDataRow["Method"] = "GK-EU";
                        }
                        // This is the same cache as the calculator branch, so a calculator request
                        // and an option-chain request with identical strings share one key and
                        // only the first row is kept.
                        if (!m_objExcelOPRCCollectionHash.ContainsKey("OPRC" + "|" + strMsg + "|" + strAction))
                        {
                            m_objExcelOPRCCollectionHash.Add("OPRC" + "|" + strMsg + "|" + strAction, objOPRCDataRow);
                        }


                        string strExcelSubMsg = strMsg + "|" + strAction;
                        strExcelSubMsg = strExcelSubMsg.Replace('|', '#');

                        List<IntPtr> objDrIntPtr = new List<IntPtr>();

                        int nExcelOPRCFormHandle = Convert.ToInt32(f_objValue[2]);
                        IntPtr objExcelOPRCIntPtr = (IntPtr)nExcelOPRCFormHandle;
                        objDrIntPtr.Add(objExcelOPRCIntPtr);
                        SendOPRCDataToExcelOptionChain(strExcelSubMsg, objOPRCDataRow, objDrIntPtr, 0);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("ExcelFwdRateCalc","GetOPRCDataFromDataBase()",ex.Message,1 );
            }
            finally
            {
                // Invoke runs the status delegate synchronously on the UI thread with the raw
                // action and message strings. These are still empty if the failure happened before
                // they were read. Invoke throws if the form's handle has not been created.
                this.Invoke(m_objDelProcessStatus, new Object[] { strAction, strMsg });
            }
        }
       

    }
}
