using System;
using System.Reflection;
using System.Data;

namespace TickerPlant_DerivativePricer
{
    /// <summary>
    /// This Class Loads Risk Dll and Create Instance and call the exposed Method
    /// Load the risk DLL and call the exposed methods.
    /// </summary>
    public class CRiskDLLReader
    {
        /// <summary>
        /// The file name is relative, so LoadFrom resolves it against the process's current
        /// directory, not against this assembly's folder.
        /// </summary>
        const String m_strAssemblyName = "mRiskBL.dll";
        const String m_strComputeMarketValueMethodName = "ComputeMarketValue";
        public const string TERMINAL_FILE_NAME_RISK_DLL_READER = "CRiskDLLReader.cs";
        
        /// <summary>
        /// This method takes Risk dll Objects which include all the
        /// Market Data , Deals Info and Holiday calendar and sends to Risk DLL and 
        /// Gets the computed  Market value for Deals and the Error dataTable
        /// </summary>
        /// <param name="f_dRefDate">Current Date</param>
        /// <param name="f_dtPortfolio">contains Deal Data</param>
        /// <param name="f_dtCurveConfig">contains Curve Config Data</param>
        /// <param name="f_dtCurve">contains Curve Point Data</param>
        /// <param name="f_dtHoliday">Contains Holiday Calandar</param>
        /// <param name="f_dtAmortization">Contains Amortization schedule if any</param>
        /// <param name="f_dtExchangeRate">contains Exchange Rate</param>
        /// <param name="f_dtError">contains Error Information</param>
        /// <param name="f_dtComputeValue">Contains computed market value</param>
        /// <returns></returns>
        public static short ComputeMarketValue(DateTime f_dRefDate, DataTable f_dtPortfolio, DataTable f_dtCurveConfig, DataTable f_dtCurve, DataTable f_dtHoliday, DataTable f_dtAmortization, DataTable f_dtExchangeRate, ref DataTable f_dtError, ref DataTable f_dtComputeValue, ref DataTable f_dtAuditCashFlow)
        {
            try
            {
                // The library is loaded on every call.
                Assembly l_objAssembly = Assembly.LoadFrom(m_strAssemblyName);
                // If the type or the method is not found, the method returns -1 and leaves
                // f_dtComputeValue unchanged.
                Type l_objType = l_objAssembly.GetType("mRiskBL.mRisk");

                if (l_objType != null)
                {
                    MethodInfo l_objMethod = l_objType.GetMethod(m_strComputeMarketValueMethodName);

                    if (l_objMethod != null)
                    {
                        Object ret = null;

                        ParameterInfo[] l_objParms = l_objMethod.GetParameters();

                        // The risk library receives this fixed folder as its error-log location.
                        String l_strErrorLogFolderPath = "D:\\Risk_ErrorLog";
                        
                        // Requires a public parameterless constructor on the type. A new instance
                        // is created for each call.
                        Object l_objInstance = Activator.CreateInstance(l_objType, null);

                        // A parameterless ComputeMarketValue is called without any of the input
                        // tables.
                        if (l_objParms.Length == 0)
                            ret = l_objMethod.Invoke(l_objInstance, null);
                        else
                        {
                            // A null audit table throws here and the whole call returns -1. A
                            // table with rows is swapped for a fresh empty one with the audit
                            // columns, and the caller sees the new table through ref. An empty
                            // table is passed on as it is.
                            if(f_dtAuditCashFlow.Rows.Count > 0)
                            {
                                f_dtAuditCashFlow = new DataTable();

                                if (!f_dtAuditCashFlow.Columns.Contains("CashFlowDate"))
                                {
                                    f_dtAuditCashFlow.Columns.Add("CashFlowDate", typeof(DateTime));
                                }
                                if (!f_dtAuditCashFlow.Columns.Contains("DealId"))
                                {
                                    f_dtAuditCashFlow.Columns.Add("DealId");
                                }
                                if (!f_dtAuditCashFlow.Columns.Contains("LegType"))
                                {
                                    f_dtAuditCashFlow.Columns.Add("LegType");
                                }
                                if (!f_dtAuditCashFlow.Columns.Contains("Cashflow"))
                                {
                                    f_dtAuditCashFlow.Columns.Add("Cashflow");
                                }
                                if (!f_dtAuditCashFlow.Columns.Contains("RM"))
                                {
                                    f_dtAuditCashFlow.Columns.Add("RM");
                                }
                                if (!f_dtAuditCashFlow.Columns.Contains("Yield"))
                                {
                                    f_dtAuditCashFlow.Columns.Add("Yield");
                                }
                                if (!f_dtAuditCashFlow.Columns.Contains("DiscountFactor"))
                                {
                                    f_dtAuditCashFlow.Columns.Add("DiscountFactor");
                                }
                                if (!f_dtAuditCashFlow.Columns.Contains("PV"))
                                {
                                    f_dtAuditCashFlow.Columns.Add("PV");
                                }

                            }

                            // Arguments are positional. The order and count, ten values, must
                            // match the library method's signature, or Invoke throws and -1 is
                            // returned. f_dtError is passed as the same object, so the library can
                            // add rows to it.
                            object[] parms = { f_dRefDate, f_dtPortfolio, f_dtCurveConfig, f_dtCurve, f_dtHoliday, f_dtAmortization,
                                             f_dtExchangeRate,f_dtError ,l_strErrorLogFolderPath, f_dtAuditCashFlow};
                            ret = l_objMethod.Invoke(l_objInstance, parms);

                        }
                        if (ret != null)
                        {
                            // The cast throws if the library returns anything other than a
                            // DataTable, and that failure is reported as -1.
                            f_dtComputeValue = (DataTable)ret;
                        }
                        return 0;
                    }
                }

                return -1;
            }
            catch (Exception l_objException)
            {
                return -1;
            }
        }

    }
}
