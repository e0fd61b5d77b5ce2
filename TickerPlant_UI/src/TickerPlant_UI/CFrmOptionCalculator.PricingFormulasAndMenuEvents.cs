/*
 * Prices options and their sensitivities for the option calculator window, fills the window from a
 * quick-watch selection, and handles its keystroke filters, label editing and view menu. A price
 * comes either from a closed-form formula in CalculateTheoreticalPrice or from a ten-step binomial
 * tree with early exercise in CalculateTheoreticalPriceForCRR. The Greeks all start from
 * CalculateDerivativeOne and use NormsDIST or CalculateExponent for the normal curve.
 * CalculateImpliedVolatility bisects on volatility and calls one of the two pricers depending on
 * the method name. ShowInfoFromQuickWatch writes the settlement date text first, and
 * SetRatesForNSECUR then reads that text to pick one rate from the rate tables it requests. Each
 * method catches its own exceptions and logs them with CErrorLog; those that return a number then
 * return 0 or whatever value they held so far.
 */
#region Using Directives..

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using TickerPlant_Common;

using FennoRel;

#endregion

namespace TickerPlant_UI
{
    // Window used for option calculations.
    // This class extends frmUIBase form.

    public partial class CFrmOptionCalculator : frmUIBase, IGeneralUIWindow
    {
        #region Private/Protected Member Functions
        
        // Function to allow only digits to be entered in dividend yield.
        
        private void m_TxtboxDividendYieldPercent_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // A key reaches the box when e.Handled stays false and is thrown away when it is set
            // true. Digits, backspace, the point and the minus constant pass, so a negative yield
            // can be typed; every other character is dropped.
            try
            {
                int charValue;
                charValue = (int)e.KeyChar;
                
                if ((charValue == CUICommonConstants.VAL_ASCII_0) || 
                    (charValue == CUICommonConstants.VAL_ASCII_1) ||
                    (charValue == CUICommonConstants.VAL_ASCII_2) ||
                    (charValue == CUICommonConstants.VAL_ASCII_3) ||
                    (charValue == CUICommonConstants.VAL_ASCII_4) ||
                    (charValue == CUICommonConstants.VAL_ASCII_5) || 
                    (charValue == CUICommonConstants.VAL_ASCII_6) ||
                    (charValue == CUICommonConstants.VAL_ASCII_7) ||
                    (charValue == CUICommonConstants.VAL_ASCII_8) ||
                    (charValue == CUICommonConstants.VAL_ASCII_9) ||
                    (charValue == CUICommonConstants.VAL_ASCII_BACKSPACE) ||
                    (charValue == CUICommonConstants.VAL_ASCII_Point)||
                    (charValue == CUICommonConstants.VAL_ASCII_MINUS_NUM_PAD)) // Allow Digits, BackSpace, Point And Minus
                {
                    e.Handled = false; //not handled
                }       
                else
                {
                    e.Handled = true;
                }
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator","m_TxtboxDividendYieldPercent_KeyPress()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
    
            }
           
        }
        
        // Function to allow only digits to be entered in Market price.
        private void m_TxtboxMarketPrice_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // This is the same filter as the dividend yield box but without the minus sign, so
            // only digits, a point and backspace reach the market price box.
            try
            {
                int charValue;
                charValue = (int)e.KeyChar;
                                
                if ((charValue == CUICommonConstants.VAL_ASCII_0) ||
                    (charValue == CUICommonConstants.VAL_ASCII_1) ||
                    (charValue == CUICommonConstants.VAL_ASCII_2) ||
                    (charValue == CUICommonConstants.VAL_ASCII_3) ||
                    (charValue == CUICommonConstants.VAL_ASCII_4) ||
                    (charValue == CUICommonConstants.VAL_ASCII_5) ||
                    (charValue == CUICommonConstants.VAL_ASCII_6) ||
                    (charValue == CUICommonConstants.VAL_ASCII_7) ||
                    (charValue == CUICommonConstants.VAL_ASCII_8) ||
                    (charValue == CUICommonConstants.VAL_ASCII_9) ||
                    (charValue == CUICommonConstants.VAL_ASCII_BACKSPACE) ||
                    (charValue == CUICommonConstants.VAL_ASCII_Point))// Allow Digits, BackSpace And Point
                {
                    e.Handled = false; //not handled
                }
                else
                {
                    e.Handled = true;
                }
                
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator","m_TxtboxMarketPrice_KeyPress()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
            }
            
        }
        
        // Function to calculate the theoretical price for American option.
        // The Pricing model used here is cox ross rubinstein pricing model.
        
        private double CalculateTheoreticalPriceForCRR(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield,
                                                        double f_nExpirationTime, double f_nInterestRate, double f_nVolatility,
                                                        string f_strOptionType)
        {
            try
            {
                // N is the number of tree steps. The arrays hold N + 1 nodes at expiry, so N = 10
                // gives 11 end nodes and 10 + 9 + … + 1 = 55 node updates on the way back to the
                // root.
                int N = 10;
                int i = 0;
                double T = 0;
                double u = 0;
                double d = 0;
                double p = 0;
                double q = 0;
                
                double R = 0;
                double RInverce = 0;
                
                // fValue holds the underlying price at each node. fPayoff holds the call value and
                // fPayoffPut the put value; each call of this method fills only one of them.
                double[]fValue = new double[N + 1];
                double[]fPayoff = new double[N + 1];
                double[]fPayoffPut = new double[N + 1];
                
				// T here is the length of one step, not the whole term. For example, expiry 0.5,
				// volatility 0.2 and zero rates give T = 0.05, u = exp(0.2 × √0.05) ≈ 1.0457, d ≈
				// 0.9563, p = (1 − 0.9563) / (1.0457 − 0.9563) ≈ 0.489 and q ≈ 0.511.
				T = f_nExpirationTime / N;	
				u = System.Math.Exp(f_nVolatility * System.Math.Sqrt(T));
				d = 1.0 / u;
                p = (System.Math.Exp((f_nInterestRate - f_nDividendYield) * T) - d)/(u - d);
				q = 1.0 - p;
                // The node prices step back through this carry factor, R = exp((r - q)T), the same
                // factor used in p; the payoffs are discounted at the interest rate only.
                R = System.Math.Exp((f_nInterestRate - f_nDividendYield) * T);
                RInverce = 1.0 / R;
                               
                // Any type string starting with "C" is priced as a call, and every other string is
                // priced as a put. A null type throws inside the try, so the catch returns 0.
                if(f_strOptionType.StartsWith("C"))
                {
                    for(i = 0;i <= N;i++)
                    {
					    // End node i has N − i up moves and i down moves, so index 0 holds the
					    // highest price and index N the lowest. Each payoff is the intrinsic value
					    // at that price.
					    fValue[i] = f_nSpotPrice * System.Math.Pow(u, N - i) * System.Math.Pow(d, i);
					    fPayoff[i] = System.Math.Max(0,fValue[i] - f_nStrikePrice);
	                }
					
				    // This is backward induction. Pass j folds nodes k and k + 1 into node k for
				    // every k below j, so the live part of the arrays shrinks by one each pass,
				    // and after the pass with j = 1 index 0 holds the root.
				    for(int j = N;j > 0;j--)
                    {
					    for(int k = 0;k < j;k++)
                        {
						    fValue[k] = (p*fValue[k]+ q*fValue[k + 1])*RInverce;
						    // The continuation value is the p/q weighted average of the two child
						    // values, discounted over one step by exp(−rT).
						    fPayoff[k] = (p*fPayoff[k] + q*fPayoff[k + 1])*System.Math.Exp(-f_nInterestRate*T);
						    // Early exercise: a node is worth at least the intrinsic value at that
						    // node's price. This makes the price American style, unlike the
						    // closed-form pricer, which has no such step.
						    fPayoff[k] = System.Math.Max(fPayoff[k], fValue[k] - f_nStrikePrice);
					    } // end for k
				    } // end for j
				
			        // Returns the root value, floored at zero.
			        return System.Math.Max(fPayoff[0],0);
              }
				else
                {
				    // The put branch runs the same tree. Its end payoffs are strike minus price,
				    // floored at zero.
				    for(i = 0;i <=N;i++)
                    {
					    fValue[i] = f_nSpotPrice*System.Math.Pow(u,(N-i))*System.Math.Pow(d,i);
					    fPayoffPut[i] = System.Math.Max(0,f_nStrikePrice-fValue[i]);
				    } // end for i
				
				    for(int j = N;j > 0;j--)
                    {
					    for(int k = 0;k < j;k++)
                        {
						    fValue[k] = (p*fValue[k] + q*fValue[k + 1])*RInverce;
						    fPayoffPut[k] = (p*fPayoffPut[k] + q*fPayoffPut[k + 1])*System.Math.Exp(-f_nInterestRate*T);
						    // Early exercise for the put compares the continuation value with the
						    // strike minus the node price.
						    fPayoffPut[k] = System.Math.Max(fPayoffPut[k],f_nStrikePrice - fValue[k]);
					    } // end for k
				    } // end for j
				
				    return System.Math.Max(fPayoffPut[0],0);
              }
            }
            catch(Exception exExceptionObj)
            {
                // After a failure the price is 0. During an implied volatility search this reads
                // as a zero model price at that volatility.
                CErrorLog.WriteLog("CFrmOptionCalculator","CalculateTheoreticalPriceForCRR()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
                return 0;               
            }
            
        }
        
        // Function to Calculate Theoretical price for European option.
        // The pricing model used here is Black Scholes.
        
        private double CalculateTheoreticalPrice(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield,
                                                    double f_nExpirationTime, double f_nInterestRate, double f_nVolatility,
                                                    string f_strOptionType)
        {
            try
            {
                if(f_nSpotPrice != 0)//if market Price is zero then call and put option will also be zero.
                {
                    double nDerivativeOne, nDerivativeTwo;
                    double InterimNormSDIST1, InterimNormSDIST2;
                    
                    // d1 comes from the shared helper. d2 is computed inline with the same formula
                    // that CalculateDerivativeTwo uses.
                    nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield,
                                                                f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    nDerivativeTwo = nDerivativeOne - f_nVolatility * System.Math.Sqrt(f_nExpirationTime);
                    
                    // Example: spot 100, strike 100, r 0.05, q 0, volatility 0.2 and T 1 give d1 =
                    // 0.35, d2 = 0.15, N(d1) ≈ 0.6368 and N(d2) ≈ 0.5596. The call price is ≈
                    // 63.68 − 100 × 0.5596 × 0.9512 ≈ 10.45.
                    if ( f_strOptionType.StartsWith("C"))
                    {
                        InterimNormSDIST1 = NormsDIST(nDerivativeOne);
                        InterimNormSDIST2 = NormsDIST(nDerivativeTwo);
                        return f_nSpotPrice * InterimNormSDIST1 * System.Math.Exp(-f_nDividendYield * f_nExpirationTime) -
                                f_nStrikePrice * InterimNormSDIST2 * System.Math.Exp(-f_nInterestRate * f_nExpirationTime);
                    }
                    else
                    {
                        // The put uses N(−d1) and N(−d2). With the same inputs it gives ≈ 100 ×
                        // 0.4404 × 0.9512 − 100 × 0.3632 ≈ 5.57. Call minus put is ≈ 4.88 = 100 −
                        // 100 × e^−0.05, which matches put–call parity.
                        InterimNormSDIST1 = NormsDIST(-nDerivativeOne);
                        InterimNormSDIST2 = NormsDIST(-nDerivativeTwo);
                        return f_nStrikePrice * InterimNormSDIST2 * System.Math.Exp(-f_nInterestRate * f_nExpirationTime) -
                                f_nSpotPrice * InterimNormSDIST1 * System.Math.Exp(-f_nDividendYield * f_nExpirationTime);
                    }
                }
                else
                {
                    return 0;
                }
                
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator","CalculateTheoreticalPrice()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
                return 0;
            }
        }
        
        // Function to Calculate Call price Delta for an option.
        
        private double CalculateDelta(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, String f_strOptionType)
        {
         
            try
            {
                 // A zero spot returns 0, as the price does, and keeps log(0) out of d1.
                 if(f_nSpotPrice != 0)
                 {
                    double nDerivativeOne,nNormsDistDerOne;
                    nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice,f_nStrikePrice,f_nDividendYield,f_nExpirationTime,f_nInterestRate,f_nVolatility);

                    // This is the call delta, exp(-qT)*N(d1). The put value below is derived from
                    // it by subtracting exp(-qT).
                    nNormsDistDerOne = System.Math.Exp(-f_nDividendYield * f_nExpirationTime)*NormsDIST(nDerivativeOne);  

                    if ( f_strOptionType.StartsWith("C"))
                    {// if it is call option then
                        // With the example inputs from the price method, the call delta is ≈
                        // 0.6368 and the put delta is 0.6368 − 1 ≈ −0.3632.
                        return nNormsDistDerOne;
                    }
                    else
                    {// if it is a put option..
                        nNormsDistDerOne = nNormsDistDerOne - System.Math.Exp(-f_nDividendYield * f_nExpirationTime);     
                        return nNormsDistDerOne;    
                    } 
                 }
                 else
                 {
                    return 0;
                 }
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator","CalculateDelta()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
                return 0;
            }

        }
        
        // Function to Calculate Call price Vega for an option.
        
        private double CalculateVega(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield,double f_nExpirationTime, 
                                        double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            try
            {
                if(f_nSpotPrice != 0)
                {
                    double nDerivativeOne = 0;
                    nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice,f_nStrikePrice,f_nDividendYield,f_nExpirationTime,f_nInterestRate,f_nVolatility);
                    // Vega is spot × exp(−qT) × normal density at d1 × √T. The factor 0.01 makes
                    // it the price change per one percentage point of volatility, and the same
                    // formula serves calls and puts. With the example inputs it is 0.01 × 100 ×
                    // 0.3752 × 1 ≈ 0.375.
                    return 0.01 * f_nSpotPrice * System.Math.Exp(-f_nDividendYield * f_nExpirationTime)*CalculateExponent(nDerivativeOne) * System.Math.Sqrt(f_nExpirationTime);                  
                }
                else
                {
                    return 0;
                }
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator","CalculateVega()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
                return 0;
            }
        }
        
        // Function to Calculate option price Theta.
        
        private double CalculateTheta(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield,double f_nExpirationTime,
                                        double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            // The initial 0 is the result for a zero spot and after any failure.
            double dReturnValue =0;
            try
            {
                if(f_nSpotPrice != 0) 
                {
                    double nDerivOne,nDerivTwo,nTemp; // nTemp is used for calculating first part of call or put option;
                    nDerivOne = CalculateDerivativeOne(f_nSpotPrice,f_nStrikePrice,f_nDividendYield,f_nExpirationTime,
                                                        f_nInterestRate,f_nVolatility);
                    nDerivTwo = CalculateDerivativeTwo(nDerivOne,f_nExpirationTime,f_nVolatility);
                    // nTemp is the volatility term shared by call and put theta: exp(−qT) × spot ×
                    // density(d1) × σ / (2√T).
                    nTemp = System.Math.Exp(-f_nDividendYield * f_nExpirationTime) *f_nSpotPrice * CalculateExponent(nDerivOne) *f_nVolatility/(2*System.Math.Sqrt(f_nExpirationTime));
                    
                    if(f_strOptionType.StartsWith("C"))
                    {
                        double part1 = f_nInterestRate*f_nStrikePrice*NormsDIST(nDerivTwo)*System.Math.Exp(-f_nInterestRate*f_nExpirationTime);
                        double part2 = f_nDividendYield*f_nSpotPrice*System.Math.Exp(-f_nDividendYield *f_nExpirationTime)*NormsDIST(nDerivOne); 
                        // Dividing by 365 gives theta per calendar day. Example: nTemp ≈ 100 ×
                        // 0.3752 × 0.2 / 2 ≈ 3.752, part1 ≈ 0.05 × 100 × 0.5596 × 0.9512 ≈ 2.661,
                        // and part2 = 0 when q = 0. Theta is then ≈ −6.413 / 365 ≈ −0.0176.
                        dReturnValue = (-nTemp - part1 + part2)/365;   
                    }
                    else
                    {
                        double part1 = f_nInterestRate*f_nStrikePrice*NormsDIST(-nDerivTwo)*System.Math.Exp(-f_nInterestRate*f_nExpirationTime);
                        double part2 = f_nDividendYield*f_nSpotPrice*System.Math.Exp(-f_nDividendYield *f_nExpirationTime)*NormsDIST(-nDerivOne);   
                        // The put flips the signs of both carry terms and uses N(−d2) and N(−d1)
                        // in place of N(d2) and N(d1).
                        dReturnValue = (-nTemp + part1 - part2)/365;   
                    }   

                }
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator","CalculateTheta()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
            }
            return dReturnValue;
        }
        
        // Function to Calculate option price Gamma.
        
        private double CalculateGamma(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield,double f_nExpirationTime,
                                        double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            double dReturnValue = 0;
            try
            {
                if(f_nSpotPrice != 0)
                {
                    double nDerivativeOne;
                    nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime,
                                                                f_nInterestRate, f_nVolatility);
                    // Gamma uses one formula for calls and puts: exp(−qT) × density(d1) / (spot ×
                    // σ × √T). The example inputs give ≈ 0.3752 / 20 ≈ 0.0188.
                    dReturnValue = System.Math.Exp(-f_nDividendYield * f_nExpirationTime) * CalculateExponent(nDerivativeOne)/
                                        (f_nSpotPrice*f_nVolatility*System.Math.Sqrt(f_nExpirationTime));
                }
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator","CalculateGamma()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
            }
            return dReturnValue;
        }
        
        // Function to Calculate option price Rho.
        
        private double CalculateRho(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime,
                                        double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            double dReturnValue = 0;
            try
            {
                if(f_nSpotPrice != 0)
                {
                    double nDerivativeOne,nDerivativeTwo;
                    nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice,f_nStrikePrice,f_nDividendYield,f_nExpirationTime,
                                                                f_nInterestRate,f_nVolatility);
                    nDerivativeTwo = CalculateDerivativeTwo(nDerivativeOne,f_nExpirationTime,f_nVolatility);
                    
                    if ( f_strOptionType.StartsWith("C"))
                    {// If it is a call option then..
                        // The factor 0.01 scales rho to one percentage point of interest rate.
                        // Example: 100 × 1 × 0.9512 × 0.5596 × 0.01 ≈ 0.532.
                        dReturnValue = f_nStrikePrice*f_nExpirationTime*System.Math.Exp(-f_nInterestRate*f_nExpirationTime)*NormsDIST(nDerivativeTwo)*0.01;
                    }
                    else
                    {
                        // Put rho is negative and uses N(−d2).
                        dReturnValue = (-1)*f_nStrikePrice*f_nExpirationTime*System.Math.Exp(-f_nInterestRate*f_nExpirationTime)*NormsDIST(-nDerivativeTwo)*0.01;
                    }  
                }
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator","CalculateRho()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
            }
            return dReturnValue;
            
        }
        
        // Function to Calculate option price FRho.
        
        private double CalculateFRho(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, 
                                     double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            double dReturnValue = 0;
            try
            {
             
                if(f_nSpotPrice != 0)
                {
                    double nDerivativeOne,nDerivativeTwo;
                    
                    nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice,f_nStrikePrice,f_nDividendYield,f_nExpirationTime,
                                                             f_nInterestRate,f_nVolatility);
                    nDerivativeTwo = CalculateDerivativeTwo(nDerivativeOne,f_nExpirationTime,f_nVolatility);
                    
                    if ( f_strOptionType.StartsWith("C"))
                    {
                        // FRho uses the dividend yield as the foreign rate, scaled by 0.01 per
                        // percentage point. The call side is negative and uses N(d1).
                        dReturnValue = f_nSpotPrice*(0.01)*(-1)*System.Math.Exp(-1*f_nDividendYield*f_nExpirationTime)*f_nExpirationTime*NormsDIST(nDerivativeOne);
                    }
                    else
                    {
                        // The put side is positive and uses N(−d1).
                        dReturnValue = f_nSpotPrice*(0.01)*System.Math.Exp(-1*f_nDividendYield*f_nExpirationTime)*f_nExpirationTime*NormsDIST(-nDerivativeOne);
                    }
                }
                
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator","CalculateFRho()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
            }
            
            return dReturnValue;
        }
        
        // Function to Calculate Exponent value.
        
        private double CalculateExponent(double f_nValue)
        {
            try
            {
                // This returns the normal density exp(-x²/2) divided by the square root of
                // 2π. Theta, vega and gamma all depend on this constant.
                return System.Math.Exp(-1 * f_nValue *f_nValue * 0.5)/System.Math.Sqrt(2 * System.Math.PI);
            }
            catch(Exception exExceptionObj)
            {
                // After a failure the density is 0, which makes the theta, vega and gamma terms
                // built on it 0 as well.
                CErrorLog.WriteLog("CFrmOptionCalculator","CalculateExponent()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
                return 0;
            }
        }
        
        // Function to Calculate derivative one.
        
        private double CalculateDerivativeOne(double f_nSpotPrice,double f_nStrikePrice,double f_nDividendYield,double f_nExpirationTime,
                                                double f_nInterestRate,double f_nVolatility)
        {
            try
            {
                double dReturnValue; 
                
                double dTemp; 
                dTemp = System.Math.Sqrt(f_nExpirationTime);
                // d1 = [log(S/K) + (r − q + σ²/2)T] / (σ√T). The two-argument Math.Log takes the
                // logarithm in base INFOFEED_VALUE_EXPONENTIAL. At the money the logarithm is 0 in
                // any base, so the example inputs give (0.05 + 0.02) × 1 / 0.2 = 0.35.
                dReturnValue = System.Math.Log((f_nSpotPrice / f_nStrikePrice), INFOFEED_VALUE_EXPONENTIAL) +
                               (f_nInterestRate - f_nDividendYield + 0.5 * f_nVolatility * f_nVolatility) * f_nExpirationTime;
                dReturnValue = dReturnValue / (f_nVolatility * System.Math.Sqrt(f_nExpirationTime));
                
                return dReturnValue;
                
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator","CalculateDerivativeOne()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
                return 0;
            }
            
        }
        
        // Function to Calculate derivative Two.
        
        private double CalculateDerivativeTwo(double f_nDerivativeOne, double f_nExpirationTime, double f_nVolatility)
        {
            try
            {
                // d2 = d1 − σ√T, for example 0.35 − 0.2 × 1 = 0.15.
                return (f_nDerivativeOne - f_nVolatility*System.Math.Sqrt(f_nExpirationTime));
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator","CalculateDerivativeTwo()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
                return 0;
            }
        }
        
        // Function to Calculate implied volatility..This is common to all pricing models.
        
        private double CalculateImpliedVolatility(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, 
                                                  double f_nExpirationTime, double f_nInterestRate, double f_nMarketPrice, 
                                                  String f_strOptionType, String f_strMethodName)
        {
            double dVolatility = 0;
            try
            {
                // Bisection starts on the range −0.0005 to 5, a width of 5.0005. Halving stops
                // once the width is at most 0.0001, which takes 16 passes: 5.0005 / 2^15 ≈
                // 0.000153 is still too wide, while 5.0005 / 2^16 ≈ 0.000076 is not. Each pass
                // prices the option once.
                double high = 5; //Initial value
                double low = -0.0005; //Initial value
                double dTemplatePrice = 0;
                double mid = (high + low)/2;			// mid = average of the interval        
                
                double interval = high - low;

                int iMaxIterations = 0; // Sanity check
                while (interval > 0.0001)
                {
                    // dVolatility is set at the top of each pass. The returned value is therefore
                    // the last midpoint that was actually priced, not the midpoint recomputed
                    // after the final halving.
                    dVolatility = mid;
                    
                    // The Black-Scholes and German-Kohlhagen names share the closed-form pricer.
                    // Any other name, including an empty one, goes to the binomial tree.
                    if(f_strMethodName == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES ||
                       f_strMethodName == INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN)
                    {
                        dTemplatePrice = CalculateTheoreticalPrice(f_nSpotPrice, f_nStrikePrice , f_nDividendYield, 
                                                                   f_nExpirationTime, f_nInterestRate, mid, f_strOptionType);
                    
                    }
                    else
                    {
                        dTemplatePrice = CalculateTheoreticalPriceForCRR(f_nSpotPrice, f_nStrikePrice , f_nDividendYield , 
                                                                   f_nExpirationTime, f_nInterestRate, mid, f_strOptionType);
                    
                    }
                    // The search assumes the model price rises with volatility. A price above
                    // market means mid is too high, so the upper bound moves down; otherwise the
                    // lower bound moves up. The first mid tried is 2.49975.
                    if (dTemplatePrice > f_nMarketPrice)
                    {
                        high = mid;					     // halve interval
                    }
                    else
                    {
                        low = mid;
                    }
                    
                    interval = high - low;
                    mid = (high + low)/2;			// mid = average of the interval        
                    iMaxIterations++;
                }
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator","CalculateImpliedVolatility()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
            }
             // After an exception the result is the last midpoint tried, or 0 if the failure came
             // before the first pass.
             return dVolatility;
        }
        
        // Function to calculate Normsdist
        private double NormsDIST(double f_nValue)
        {
            double nReturnValue = 0;
            try
            {
                // For x ≥ 0 the cumulative normal is approximated as 1 − density × a fifth-degree
                // polynomial in t = 1 / (1 + cV·x) with coefficients cA1 to cA5. nTemp2 equals the
                // density that CalculateExponent returns.
                if (f_nValue >= 0)
                {
                    double nTemp, nTemp2;
                    nTemp = 1 / (1 + INFOFEED_INTEGRATION_CONSTANTS_cV * f_nValue);
                    nTemp2 = System.Math.Exp(-f_nValue * f_nValue / 2) / System.Math.Sqrt(6.283185307179581);
                    nReturnValue = 1 - nTemp2 * (INFOFEED_INTEGRATION_CONSTANTS_cA1 * nTemp + INFOFEED_INTEGRATION_CONSTANTS_cA2 * System.Math.Pow(nTemp, 2) +
                                                 INFOFEED_INTEGRATION_CONSTANTS_cA3 * System.Math.Pow(nTemp, 3) + INFOFEED_INTEGRATION_CONSTANTS_cA4 * Math.Pow(nTemp, 4) +
                                                 INFOFEED_INTEGRATION_CONSTANTS_cA5 * System.Math.Pow(nTemp, 5));
                }
                else
                {
                    // For a negative input the same approximation runs at |x|, and the symmetry
                    // N(−x) = 1 − N(x) gives the result. Example: N(−0.35) = 1 − N(0.35) ≈ 0.3632.
                    double nTemp, nTemp2;
                    nTemp = 1 / (1 + INFOFEED_INTEGRATION_CONSTANTS_cV * -f_nValue);
                    nTemp2 = System.Math.Exp(-f_nValue * f_nValue / 2) / System.Math.Sqrt(6.283185307179581);
                    nReturnValue = 1 - nTemp2 * (INFOFEED_INTEGRATION_CONSTANTS_cA1 * nTemp + INFOFEED_INTEGRATION_CONSTANTS_cA2 * System.Math.Pow(nTemp, 2) +
                                                 INFOFEED_INTEGRATION_CONSTANTS_cA3 * System.Math.Pow(nTemp, 3) + INFOFEED_INTEGRATION_CONSTANTS_cA4 * System.Math.Pow(nTemp, 4) +
                                                 INFOFEED_INTEGRATION_CONSTANTS_cA5 * System.Math.Pow(nTemp, 5));
                    nReturnValue = 1 - nReturnValue;
                }
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator","NormsDIST()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
            }
            
            return nReturnValue;
        }
        
        #endregion
        
        #region PUBLIC FUNCTIONS

        // This function is called from QuickWatch window to fill all the details in the 
        // option calculator window.
        
        public void ShowInfoFromQuickWatch(string f_strSegment,string f_strDescription,string f_strOptionType,string f_strExpiryDate,
                                            double f_nStrikePrice,int f_nMsgCode,int f_nFTCode,string f_strInstrument,
                                            string f_strSeries,int f_nIdentifierOfUnderlying,string f_strStrikePrice)
        {
            try
            {
          
                // The contract details go into properties. ExpiryDate has its spaces removed and
                // is used in the window title below.
                Segment = f_strSegment;
                Description = f_strDescription;
                OptionType = f_strOptionType;
                ExpiryDate = f_strExpiryDate.Replace(" ","");
                StrikePrice = f_nStrikePrice;
                // The display strike is parsed from the string. A non-numeric string throws here,
                // and the catch at the end then leaves every later field and box with its previous
                // value.
                DisplayStrikePrice =  Convert.ToDouble(f_strStrikePrice);
                MessageCode = f_nMsgCode;
                FTCode = f_nFTCode;
                Instrument = f_strInstrument;
                IdentifierOfUnderlying = f_nIdentifierOfUnderlying;
                Series = f_strSeries;
                
                m_TxtBoxStrikePrice.Text = f_strStrikePrice;
                // Interest rate and dividend yield default to 0. They are overwritten later only
                // for the currency segments, and only when rate data comes back.
                m_TxtBoxInterestRatePercent.Text = "0";
                
                m_TxtboxDividendYieldPercent.Text = "0";
                
                // The expiry is parsed, rendered as a short date and parsed again, which drops any
                // time of day; 23:59 is then added for the shown expiry. Both conversions use the
                // current culture, so the round trip stays consistent.
                DateTime date = Convert.ToDateTime(f_strExpiryDate);
                string strExpiryDate = date.ToShortDateString();
                
                TimeSpan tsTime = new TimeSpan(23,59,0);
                DateTime dtExpDate;
                DateTime dtTemp = Convert.ToDateTime(strExpiryDate);
                dtExpDate = dtTemp.Add(tsTime);
                m_TxtBoxExpDate.Text = dtExpDate.ToString(INFOFEED_EXPIRY_DATE_FORMAT);
                    
                string strSettlementTime;
                // Settlement defaults to 16:30 on the expiry day. The currency branch below
                // replaces it with 17:00.
                tsTime = new TimeSpan(16,30,0);
                dtExpDate = Convert.ToDateTime(strExpiryDate).Add(tsTime);
                m_TextBoxSettlementDate.Text = dtExpDate.ToString(INFOFEED_EXPIRY_DATE_FORMAT);

                // m_strExpiryDateForKey keeps the formatted expiry text exactly as it is shown in
                // the box.
                m_strExpiryDateForKey = (m_TxtBoxExpDate.Text);
                if(OptionType.StartsWith("C"))
                {
                    m_ComboOptionType.Text = "CALL";
                }
                else
                {
                    m_ComboOptionType.Text = "PUT";
                }
                
                // Market and spot price are cleared so that values typed for the previous contract
                // are not reused.
                m_TxtboxMarketPrice.Text = "";
                m_TxtBoxSpotPrice.Text = "";
                // Tag keeps the full title even while the title bar is hidden, so the title menu
                // handler can restore it later.
                this.Tag = "Option Calculator - " + Description + " " + ExpiryDate + " " + Convert.ToString(DisplayStrikePrice) + " " + OptionType;
                if(this.m_bIsTitileVisible==true)
                {
                    this.Text= Convert.ToString(this.Tag);
                }
                
                if((Segment == "NSE-CUR") || (Segment == "MCX-SX" && Instrument == "OPTCUR"))
                {
                    // Settlement must be written before the rates are fetched, because
                    // SetRatesForNSECUR reads the days to settlement from this text box.
                    tsTime = new TimeSpan(17,0,0);
                    dtExpDate = Convert.ToDateTime(strExpiryDate).Add(tsTime);
                    strSettlementTime = dtExpDate.ToString(INFOFEED_EXPIRY_DATE_FORMAT);
                    m_TextBoxSettlementDate.Text = strSettlementTime;
                    
                    // One request structure is built and reused for both rate requests; only the
                    // segment id changes between them.
                    tagInfoFeedRequestStructure stInfoFeedRequest = new tagInfoFeedRequestStructure();
                    short strMsgCode;
                    m_objDatasetFIMMDARates = new DataSet();
                    m_objDatasetLIBORRates = new DataSet();
                    stInfoFeedRequest.l_btUserId = null;
                    stInfoFeedRequest.l_btUserKey = null;
                    strMsgCode = (short)(ENUM_MESSAGES.MSG_LIST_OF_BROADCAST_RATES); 
                    stInfoFeedRequest.l_nMsgCode = strMsgCode;
                    stInfoFeedRequest.l_nInstrumentType = 1;
                    
                    // The privilege check returns 1 when the segment is allowed. Otherwise no
                    // request is made and the interest rate box keeps 0.
                    if(1 == CUIFunctions.IsExchangePrivilegeAllowed((int)ENUM_EXCHANGE.ENUM_NSE_CD)) 
                    {
                        stInfoFeedRequest.l_nSegmentId =  (int)(ENUM_EXCHANGE.ENUM_NSE_CD);
                        // RaiseBaseEvent fills the dataset through ref. The first table is renamed
                        // so that SetRatesForNSECUR takes its FIMMDA branch, and the rate it picks
                        // becomes the interest rate.
                        RaiseBaseEvent(this,stInfoFeedRequest,ref m_objDatasetFIMMDARates);

                        if (m_objDatasetFIMMDARates.Tables.Count > 0)
                        {
                            m_objDatasetFIMMDARates.Tables[0].TableName = INFOFEED_TABLE_NAME_FIMMDARATE;
                            m_TxtBoxInterestRatePercent.Text = Convert.ToString(SetRatesForNSECUR(m_objDatasetFIMMDARates.Tables[0]));
                        }
                    }
                    
                    if(1 == CUIFunctions.IsExchangePrivilegeAllowed((int)ENUM_EXCHANGE.ENUM_NSEFO_CD)) 
                    {
                        stInfoFeedRequest.l_nSegmentId =  (int)(ENUM_EXCHANGE.ENUM_NSEFO_CD);
                        // The second table is renamed for the LIBOR branch, and the rate picked
                        // from it goes into the dividend yield box.
                        RaiseBaseEvent(this,stInfoFeedRequest,ref m_objDatasetLIBORRates);
                        if (m_objDatasetLIBORRates.Tables.Count > 0)
                        {
                            m_objDatasetLIBORRates.Tables[0].TableName = INFOFEED_TABLE_NAME_LIBORRATE;
                            m_TxtboxDividendYieldPercent.Text = Convert.ToString(SetRatesForNSECUR(m_objDatasetLIBORRates.Tables[0]));
                        }
                    }
                }
            
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator","ShowInfoFromQuickWatch()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
            }
        }
        
        // Function to set rates
        
        private double SetRatesForNSECUR(DataTable f_objdtRates)
        {
            double dReturnValue = 0;
            double dNoOfDays = 0;
            try
            {
                DateTime dtSettlementDate;
                // Days to settlement come from parsing the settlement text back and subtracting
                // now. TimeSpan.Days counts whole days and truncates toward zero, so 20 days 5
                // hours gives 20, and a settlement already past gives a negative count.
                dtSettlementDate = Convert.ToDateTime(m_TextBoxSettlementDate.Text);
                TimeSpan tsSettlementTime;
                tsSettlementTime = dtSettlementDate - System.DateTime.Now;
                int iNoOfDaysToSettlement = ((TimeSpan)tsSettlementTime).Days;
                // An empty table leaves the result at 0.
                if (f_objdtRates.Rows.Count > 0)
                {
                    if (f_objdtRates.TableName == INFOFEED_TABLE_NAME_FIMMDARATE)
                    {
                        // The first row's rate is the fallback. Each row whose tenor is at most
                        // the days to settlement then replaces it, so the last qualifying row in
                        // table order wins. Example: rows of 7, 14 and 30 days with 20 days to go
                        // give the 14-day rate; with 3 days to go, the first row's rate stays.
                        dReturnValue = Convert.ToDouble(f_objdtRates.Rows[0]["nIndexRate"]);

                        for (int iLoop = 0; iLoop < f_objdtRates.Rows.Count; iLoop++)
                        {
                            
                            dNoOfDays = Convert.ToDouble(f_objdtRates.Rows[iLoop][INFOFEED_COLUMN_NAME_NOOFDAYS]);
                            if (dNoOfDays <= iNoOfDaysToSettlement)
                            {
                                dReturnValue =  Convert.ToDouble(f_objdtRates.Rows[iLoop]["nIndexRate"]);
                            }
                        }
                    }
                    else if (f_objdtRates.TableName == INFOFEED_TABLE_NAME_LIBORRATE)
                    {
                        // Integer division by 30 sorts the days into under one month, 1 to 11
                        // months (30–359 days), or 12 months and more. The count is fixed for the
                        // whole loop, so exactly one of the three blocks below acts on every row.
                        for (int iLoop = 0; iLoop < f_objdtRates.Rows.Count; iLoop++)
                        {
                            dNoOfDays = Convert.ToDouble(f_objdtRates.Rows[iLoop][INFOFEED_COLUMN_NAME_NOOFDAYS]);

                            //if no of days is within a month
                            if ((iNoOfDaysToSettlement / 30) < 1)
                            {
                                //if day is less than 30 days and no of days is less than or equal to days to settlement
                                if ((dNoOfDays < 30) && (dNoOfDays <= iNoOfDaysToSettlement))
                                {
                                    // Under 30 days, a row counts only if its tenor is below 30
                                    // and at most the days to go. The first row that fails ends
                                    // the loop, so later rows are never seen. Example: rows 1, 7
                                    // and 30 with 20 days give the 7-day rate. A negative day
                                    // count also lands here; its first row fails, and the result
                                    // is 0.
                                    dReturnValue =  Convert.ToDouble(f_objdtRates.Rows[iLoop]["nIndexRate"]);
                                }
                                else
                                {
                                    //no more days required to be checked..
                                    break;
                                }
                            }

                            if ((iNoOfDaysToSettlement / 30) >= 1 &&
                                (iNoOfDaysToSettlement / 30) < 12)
                            {
                                if (dNoOfDays <= 365 && dNoOfDays < iNoOfDaysToSettlement)
                                {
                                    // For 30 to 359 days, a row counts if its tenor is at most 365
                                    // and strictly below the days to go, and the first failing row
                                    // ends the loop. Example: 45 days with rows 1, 7, 30 and 60
                                    // gives the 30-day rate, and the 60-day row stops the loop.
                                    dReturnValue =  Convert.ToDouble(f_objdtRates.Rows[iLoop]["nIndexRate"]);
                                }
                                else
                                {
                                    //no more days required to be checked..
                                    break;
                                }
                            }

                            if (iNoOfDaysToSettlement / 30 >= 12)
                            {
                                // For a year or more, only tenors of at least 365 days qualify.
                                // A shorter row is skipped, so if no row is 365 or more the
                                // result stays 0.
                                if (dNoOfDays >= 365)
                                {
                                    // Every qualifying row replaces the earlier one. With 400 days
                                    // and rows 180, 365 and 730, the 180-day row is skipped and
                                    // the 730-day rate is returned.
                                    dReturnValue =  Convert.ToDouble(f_objdtRates.Rows[iLoop]["nIndexRate"]);
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator","SetRatesForNSECUR()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
            }
            // 0 is returned when no row qualifies, when the table name matches neither branch, or
            // after a failure.
            return dReturnValue; //Return 0 as default value
        }
        #endregion
        
        
        #region Private/Protected Member Functions
        
        // Function to fill the calculation method combo.
        
        private void FillCalculationMethodCombo() 
        {
            try
            {
                // The order of adding sets the indexes: Black-Scholes is index 0 and is selected
                // by default.
                m_ComboCalculationMethod.Items.Add(INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES_FULL_NAME);
                m_ComboCalculationMethod.Items.Add(INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN_FULL_NAME);
                m_ComboCalculationMethod.Items.Add(INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN_FULL_NAME);
                m_ComboCalculationMethod.SelectedIndex = 0;
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator","FillCalculationMethodCombo()",exExceptionObj.Message,CConstants.VAL_FUNCTION_LEV_3);
            }
        }
        
        // Event to handle check state of header menu item
        
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The visibility flag is recorded next to the panel state so that other code can
                // read the header setting.
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    m_PanelHeader.Visible = true;

                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_ToolStripMenuItemHeader_CheckedChanged()", exExceptionObj.Message, CConstants.VAL_FUNCTION_LEV_1);
            }

        }
        
        // handler for Title menu item checked state.
        
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    this.ControlBox = true;
                    // Showing the title restores the control box and the text kept in Tag by
                    // ShowInfoFromQuickWatch. Hiding it blanks both.
                    this.Text= this.Tag.ToString();
                    this.m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text= "";
                    this.ControlBox = false;
                    this.m_bIsTitileVisible = false;
                }
                // The size is reset to m_objSavedWindowSize after either change.
                this.Size = m_objSavedWindowSize;
            }

            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_ToolStripMenuItemTitle_CheckedChanged()", exExceptionObj.Message, CConstants.VAL_FUNCTION_LEV_1);
            }

        }
        
        // handler to change the float properties of MDI menu.
        
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemFloat.Checked == true)
                {
                    // The location is captured before the form leaves its MDI parent, so that
                    // unfloating can put it back. The flag records the state, and FloatChildWindow
                    // does the rest of the switch.
                    m_objLocationBeforeFloat = this.Location;
                    this.MdiParent = null;
                    this.m_bIsFloatWindow = true;
                    this.FloatChildWindow(true);
                }
                else
                {
                    // The saved position is restored first, then the flag is cleared and
                    // FloatChildWindow(false) runs.
                    this.Location = m_objLocationBeforeFloat;
                    this.m_bIsFloatWindow = false;
                    this.FloatChildWindow(false);
                }
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_ToolStripMenuItemFloat_CheckedChanged()", exExceptionObj.Message, CConstants.VAL_FUNCTION_LEV_1);
            }
        }
        
        // event to handle Label check state
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked == true)
                {
                    // The label panel and its flag change together, as the header panel does.
                    m_PanelLabel.Visible = true;
                    m_bIsLabelVisible = true;
                }
                else
                {
                    m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }

            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_ToolStripMenuItemLabel_CheckedChanged()", exExceptionObj.Message, CConstants.VAL_FUNCTION_LEV_1);
            }
        }

        #region Label Properties
        /// <summary>
        /// Enter moves focus to the body panel, which ends editing, and LostFocus then restores the
        /// label colours. Any other key first clears the "ENTER HEADING HERE" placeholder; KeyDown
        /// fires before the character is inserted, so the typed key becomes the first character of
        /// the new heading. This check compares the text without trimming.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE")
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_TxtBoxLabel_KeyDown()", exExceptionObj.Message, CConstants.VAL_FUNCTION_LEV_1);
            }
        }

        /// <summary>
        /// Leaving the box restores the label colours from the workspace visual settings, undoing
        /// the menu colours set on mouse down.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }

            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_TxtBoxLabel_LostFocus()", exExceptionObj.Message, CConstants.VAL_FUNCTION_LEV_1);
            }
        }

        /// <summary>
        /// Clicking the placeholder selects it all so that typing replaces it. The text is trimmed
        /// before the compare, unlike in KeyDown. While the label is edited, it takes the system
        /// menu colours.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE")
                {
                    m_TxtBoxLabel.SelectAll();
                }

                this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_TxtBoxLabel_MouseDown()", exExceptionObj.Message, CConstants.VAL_FUNCTION_LEV_1);
            }
        }
        #endregion

        #region ScrollBar Properties
        
        /// <summary>
        /// Each scroll bar menu item passes one ScrollBars value to SetScrollBars: None here, then
        /// Horizontal, Vertical and Both in the handlers below.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_ToolStripMenuItemScrollBarNone_Click()", exExceptionObj.Message, CConstants.VAL_FUNCTION_LEV_1);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }

            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_ToolStripMenuItemScrollBarHorizontal_Click()", exExceptionObj.Message, CConstants.VAL_FUNCTION_LEV_1);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_ToolStripMenuItemScrollBarVertical_Click()", exExceptionObj.Message, CConstants.VAL_FUNCTION_LEV_1);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch(Exception exExceptionObj)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_ToolStripMenuItemScrollBarBoth_Click()", exExceptionObj.Message, CConstants.VAL_FUNCTION_LEV_1);
            }
        }
        #endregion
        #endregion
    }
}
