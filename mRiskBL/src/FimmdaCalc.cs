using System;
using System.Collections.Generic;
using System.Data;

namespace mRiskBL
{
    /// <summary>
    /// Yield curve arithmetic of the risk engine. Rates go in and come out in percent; times are
    /// in years. Discounting is annually compounded, DF = 1 / (1 + y)^t, as in mRisk.
    /// </summary>
    internal sealed class FimmdaCalc
    {
        private static ErrorLog m_objErrorLog = new ErrorLog();

        /// <summary>
        /// The curve's yield at a tenor: linear between the two points of the curve table (columns
        /// Maturity in years and Yield in percent) around it, the first or last point's yield
        /// outside them. An empty curve gives 0.
        /// </summary>
        public double GetFIMMDAYield(double dblTenor, DataTable dtCurve, string strErrorLogPath)
        {
            try
            {
                List<KeyValuePair<double, double>> lstPoints = new List<KeyValuePair<double, double>>();
                foreach (DataRow dr in dtCurve.Rows)
                {
                    lstPoints.Add(new KeyValuePair<double, double>(Convert.ToDouble(dr["Maturity"]), Convert.ToDouble(dr["Yield"])));
                }
                if (lstPoints.Count == 0)
                {
                    return 0;
                }
                lstPoints.Sort((a, b) => a.Key.CompareTo(b.Key));

                if (dblTenor <= lstPoints[0].Key)
                {
                    return lstPoints[0].Value;
                }
                for (int i = 1; i < lstPoints.Count; i++)
                {
                    if (dblTenor <= lstPoints[i].Key)
                    {
                        double dblT1 = lstPoints[i - 1].Key, dblR1 = lstPoints[i - 1].Value;
                        double dblT2 = lstPoints[i].Key, dblR2 = lstPoints[i].Value;
                        return dblR1 + (dblR2 - dblR1) * (dblTenor - dblT1) / (dblT2 - dblT1);
                    }
                }
                return lstPoints[lstPoints.Count - 1].Value;
            }
            catch (Exception ex)
            {
                m_objErrorLog.LogError("mRiskBL", "FimmdaCalc", "GetFIMMDAYield", ex.Message, strErrorLogPath);
                return 0;
            }
        }

        /// <summary>
        /// Forward rate from T1 to T2 implied by the spot rates R1 at T1 and R2 at T2, as a simple
        /// rate over the period (the caller accrues it by the period's day count factor):
        /// ((1 + R2)^T2 / (1 + R1)^T1 - 1) / (T2 - T1). A period of no length gives R2.
        /// </summary>
        public static double getFRA(double T1, double T2, double R1, double R2)
        {
            if (T2 <= T1)
            {
                return R2;
            }
            double dblGrowth = Math.Pow(1 + R2 / 100, T2) / Math.Pow(1 + R1 / 100, T1);
            return (dblGrowth - 1) / (T2 - T1) * 100;
        }

        /// <summary>
        /// Yield to maturity of a leg: the one annually compounded rate that discounts the rows'
        /// Amount at their times RM to the sum of their PV. Solved by Newton's method from the
        /// coupon rate. A leg with no rows or no value gives 0.
        /// </summary>
        public static double ComputeYTM(double dblCouponRate, DataTable dtCashFlows)
        {
            double dblPrice = 0;
            foreach (DataRow dr in dtCashFlows.Rows)
            {
                dblPrice += Convert.ToDouble(dr["PV"]);
            }
            if (dtCashFlows.Rows.Count == 0 || dblPrice == 0)
            {
                return 0;
            }

            double dblYield = dblCouponRate / 100;
            for (int nIteration = 0; nIteration < 100; nIteration++)
            {
                double dblValue = -dblPrice, dblSlope = 0;
                foreach (DataRow dr in dtCashFlows.Rows)
                {
                    double dblAmount = Convert.ToDouble(dr["Amount"]);
                    double dblTime = Convert.ToDouble(dr["RM"]);
                    dblValue += dblAmount * Math.Pow(1 + dblYield, -dblTime);
                    dblSlope -= dblTime * dblAmount * Math.Pow(1 + dblYield, -dblTime - 1);
                }
                if (dblSlope == 0)
                {
                    break;
                }
                double dblStep = dblValue / dblSlope;
                dblYield -= dblStep;
                if (dblYield <= -0.99)
                {
                    dblYield = -0.99;
                }
                if (Math.Abs(dblStep) < 1e-12)
                {
                    break;
                }
            }
            return dblYield * 100;
        }
    }
}
