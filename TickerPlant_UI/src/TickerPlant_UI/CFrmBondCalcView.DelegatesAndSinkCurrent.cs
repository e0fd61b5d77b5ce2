/*
 * Declares the bond calculator form's delegate types, a private struct of sink figures and a plain
 * class of bond calculation fields; nothing here runs logic. Several delegates take ref
 * parameters, which is how a handler hands results back to the code that invokes it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalcView : frmUIBaseAsync, IGeneralUIWindow
    {
        private delegate void DelegateProcessCompleted(int f_nRowNumber, string f_strbcastkey, String f_strBondKey, Boolean f_bISComingFromWorkSpace);
        /// <summary>
        /// The handler fills or replaces the caller's key list through the ref ArrayList; the count
        /// arrives by value.
        /// </summary>
        public delegate void GetBondSearchWindow(int f_nCount, ref ArrayList f_objKeyArray);
        public delegate void GetBondViewSearchWindow(int f_nCount, ref ArrayList f_objKeyArray);

        public delegate void SendEventBCastRequest(CFrmBondCalcView f_objfrmBondCalculator, String f_arrKeys);
        public delegate void SendEventDelBCastRequest(ArrayList f_arrKeys, short f_nControlBCastType);

        /// <summary>
        /// Unlike the lookup delegates here, this one returns its list directly instead of through
        /// a ref parameter.
        /// </summary>
        public delegate ArrayList GetEventBCastRequest();
        /// <summary>
        /// The caller must assign the int before passing it by ref; the handler's value comes back
        /// in it.
        /// </summary>
        public delegate void m_objGetTimeStamp(ref int f_nTimeStamp);

        /// <summary> 
        /// Stucture defined for Sink Details
        /// </summary>
        private struct SinkCurrent
        {
            /// <summary>
            /// Being a struct, SinkCurrent is copied on assignment, so changing a copy's fields
            /// leaves the original unchanged.
            /// </summary>
            public double TotalSink;
            public double SinkTillSett;
            public double SinkTill;
            public double Balance;
            public double BalanceTillSett;
            public int CurrentSinkIndex;
            public System.DateTime SinkDate;
            public System.DateTime NextSinkDate;
            public double SinkVal;
            public double PrincipleSink;
            public double RedemPct;
            public double Multiplier;
        }
        public delegate void GetEventIsBondScheduleKeyExist(string f_strBondKey, ref bool f_bIsKeyExist);
        public delegate void EventScheduleDateInfoformShow(CFrmBondCalcView f_objfrmBondCalculator, System.Data.DataSet f_objScheduleInfoFormDataSet);
        /// <summary>
        /// The handler supplies the schedule DataSet for the given code through the ref parameter.
        /// </summary>
        public delegate void GetEventBondScheduleInfo(Int32 f_nTPNTCode, ref System.Data.DataSet f_objScheduleInfoDataSet);
    }

    /// <summary>
    /// Holds only public fields and no methods; unset doubles stay 0 and CouponDates stays null.
    /// </summary>
    public class BondCalculation
    {
        public string CouponDates;
        public double CouponFrequencyDifference;
        public double DayDifference;
        public double AdjustedPeriod;
        public int Period;
        public double CouponRates;
        public double PriceValue;
        public double Weight;
        public double WeightPrice;
        public double Duration;
        public double Convexity;
    }
}
