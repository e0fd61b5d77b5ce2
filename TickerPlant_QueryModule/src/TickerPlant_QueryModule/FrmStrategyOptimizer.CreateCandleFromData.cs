using System;
using System.Collections;
using System.Data;
using TickerPlant_UI;
using TickerPlant_QueryModule.Indicators;
using System.Diagnostics;
using FennoRel;

namespace TickerPlant_QueryModule
{
    public partial class FrmStrategyOptimizer : TickerPlant_UI.frmUIBaseAsync
    {
        // These constants and fields repeat those of FrmStrategyOptimizer.cs (the interval constants) and TickerPlant_QueryModule/FrmStrategyOptimizer.DelegatesConstructorAndInitialization.cs
        // (data set, segment, duration, the indicator factory, watch and candle, with their first values): those copies are built, this one stays out.
#if OPTIMIZER_FIELDS_REPEATED
        private const int DEFAULT_NO_OF_RECORDS = 500;
        private DataSet m_objDataSet;
        private int m_nSegmentId;
        private int m_nCurrentOI;
        public string m_strDurationString;
        private const string DAILY_STRING = "DAILY";
        private const string WEEKLY_STRING = "WEEKLY";
        private const string MONTHLY_STRING = "MONTHLY";
        private const string MINUTES_STRING = "MINUTES";
        private int m_nDurationValue;
        private string m_strStartTime;
        private Indicators.Factory m_objIndicatorFactory = null;
        private Stopwatch m_objWatch;
        private Indicators.CandleData m_objCandleData;
#endif

        private static double ToDoubleOrZero(object objValue)
        {
            if (objValue == DBNull.Value || Convert.ToString(objValue) == "")
            {
                return 0;
            }
            return Convert.ToDouble(objValue);
        }

        public void CreateCandlefromData()
        {
            // The watch is started here and is not stopped in this method.
            m_objWatch.Start();
            // If record count
            if (m_objDataSet.Tables.Count > 0)
            {
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    // A copy of the input is kept as the source, and table 0 is emptied. This lets
                    // the candles be written back into the same table with the same columns.
                    DataSet objTempSetResult = new DataSet();
                    objTempSetResult = m_objDataSet.Copy();
                    m_objDataSet.Tables[0].Rows.Clear();

                    // This placeholder row is replaced before first use in every duration branch.
                    DataRow objDRow = m_objDataSet.Tables[0].NewRow();

                    // This maps each date, as "dd MMM yyyy", to its session end timestamp. When a
                    // date repeats in table 1, the first row wins.
                    Hashtable hshEndTime = new Hashtable();
                    if (objTempSetResult.Tables.Count > 1)
                    {
                        if (objTempSetResult.Tables[1].Rows.Count > 0)
                        {
                            for (int iLoop = 0; iLoop < objTempSetResult.Tables[1].Rows.Count; iLoop++)
                            {
                                string strDate = Convert.ToString(objTempSetResult.Tables[1].Rows[iLoop]["dtDateTime"]);
                                // The value is reparsed and formatted to the date only, so the
                                // lookup key ignores the time of day.
                                strDate = DateTime.Parse(strDate).ToString("dd MMM yyyy");
                                if (!hshEndTime.ContainsKey(strDate))
                                {
                                    hshEndTime.Add(strDate, objTempSetResult.Tables[1].Rows[iLoop]["nSessionEndTime1"]);
                                }
                            }
                        }
                    }

                    DateTime newDateTime = new DateTime();
                    DateTime updatedDateTime = new DateTime();

                    double nHighPrice = 0;
                    double nLowPrice = 0;
                    double nTickVolume = 0;
                    double nVolume = 0;
                    bool bFirstTime = true;

                    // Source rows are read newest first: a new candle starts when a tick is
                    // earlier than the current candle's start time. The closing price stays the
                    // one from the first (latest) row of each group, and the opening price is
                    // overwritten by every older row, so the earliest row's open ends up as the
                    // candle's open.
                    for (int iLoop = 0; iLoop < objTempSetResult.Tables[0].Rows.Count; iLoop++)
                    {
                        string strDateTime = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["dtDateTime"]);
                        DateTime dtUpdatePrice = DateTime.Parse(strDateTime);


                        if (m_strDurationString == MINUTES_STRING)
                        {
                            if (hshEndTime.Count > 0)
                            {
                                // The key is built with the same format as the table 1 dates, so
                                // lookups match.
                                string strDate = dtUpdatePrice.ToString("dd MMM yyyy");
                                int nTimestamp = Convert.ToInt32(objTempSetResult.Tables[0].Rows[iLoop]["nMsgTimeStamp"]);
                                // Defaulting the end time to the tick's own timestamp makes the
                                // test below true. So once any end times are loaded, a tick whose
                                // date has no entry is skipped as well.
                                int nSessionEndTime = nTimestamp;
                                if (hshEndTime.ContainsKey(strDate))
                                {
                                    nSessionEndTime = Convert.ToInt32(hshEndTime[strDate]);
                                }
                                // Ticks at or after the session end for their date never reach a
                                // minute candle.
                                if (nTimestamp >= nSessionEndTime)
                                {
                                    continue;
                                }
                            }

                            // The first accepted tick sets up the first bar. A tick skipped above
                            // does not use up this flag.
                            if (bFirstTime)
                            {
                                bFirstTime = false;
                                // m_strStartTime must hold at least six characters in HHmmss form,
                                // or Substring throws. The start time is laid on the tick's own
                                // date.
                                string strStartTime = dtUpdatePrice.ToString("dd MMM yyyy") + " " + m_strStartTime.Substring(0, 2) + ":" + m_strStartTime.Substring(2, 2) + ":" + m_strStartTime.Substring(4, 2);
                                updatedDateTime = DateTime.Parse(strStartTime);

                                // If a tick falls before that day's start time, it belongs to the
                                // session that began the previous day, so the anchor moves back
                                // one day.
                                if (DateTime.Compare(dtUpdatePrice, updatedDateTime) < 0)
                                {
                                    updatedDateTime = updatedDateTime.AddDays(-1);
                                }

                                objDRow = m_objDataSet.Tables[0].NewRow();

                                // Duration for current bar
                                TimeSpan ts = dtUpdatePrice.Subtract(updatedDateTime);
                                long totalSeconds = Convert.ToInt64(ts.TotalSeconds);
                                // This is the bar index since the session start. With a start of
                                // 09:15:00, a duration of 5 and a tick at 09:27:30, 750 seconds
                                // divided by 300 gives 2, so the bar starts at 09:25:00. A
                                // duration of zero throws DivideByZeroException.
                                long currentBarSecond = totalSeconds / (m_nDurationValue * 60);

                                // Open interest is only taken when the column is not empty. An
                                // empty value keeps the previous m_nCurrentOI.
                                if (Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpenInterest"]) != "")
                                {
                                    m_nCurrentOI = Convert.ToInt32(objTempSetResult.Tables[0].Rows[iLoop]["nOpenInterest"]);
                                }

                                // The bar start is the anchor plus a whole number of durations, so
                                // the stamp lines up with the grid whatever time the tick has.
                                newDateTime = updatedDateTime.AddSeconds(currentBarSecond * m_nDurationValue * 60);
                                objDRow["dtDateTime"] = newDateTime.ToString("dd MMM yyyy HH:mm:ss");
                                objDRow["nOpeningPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpeningPrice"]);
                                objDRow["nHighPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                objDRow["nLowPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                objDRow["nClosingPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nClosingPrice"]);
                                objDRow["nOpenInterest"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpenInterest"]);
                                objDRow["TotalVolume"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);

                                nHighPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                nLowPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                nVolume = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                nTickVolume = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                            }
                            else
                            {
                                // Start Result From specifc time
                                if (DateTime.Compare(dtUpdatePrice, updatedDateTime) < 0)
                                {
                                    string strStartTime = dtUpdatePrice.ToString("dd MMM yyyy") + " " + m_strStartTime.Substring(0, 2) + ":" + m_strStartTime.Substring(2, 2) + ":" + m_strStartTime.Substring(4, 2);
                                    updatedDateTime = DateTime.Parse(strStartTime);

                                    if (DateTime.Compare(dtUpdatePrice, updatedDateTime) < 0)
                                    {
                                        updatedDateTime = updatedDateTime.AddDays(-1);
                                    }

                                    // Duration for current bar
                                    TimeSpan ts = dtUpdatePrice.Subtract(updatedDateTime);
                                    long totalSeconds = Convert.ToInt64(ts.TotalSeconds);
                                    long currentBarSecond = totalSeconds / (m_nDurationValue * 60);

                                    // Bar volume is taken from cumulative TotalVolume. The latest
                                    // tick's total is held in nVolume, and the total of the first
                                    // tick of the older bar is subtracted. For example, 1500 minus
                                    // 1200 gives 300. If the older total is larger than the last
                                    // tick seen, the subtraction is skipped and nVolume keeps the
                                    // raw cumulative value.
                                    if (nTickVolume >= Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]))
                                    {
                                        nVolume = nVolume - Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                    }

                                    if (nVolume > 0)
                                    {
                                        objDRow["Volume"] = nVolume;
                                    }

                                    newDateTime = updatedDateTime.AddSeconds(currentBarSecond * m_nDurationValue * 60);

                                    // Zero-volume candles are dropped, except for segments 17 and
                                    // 12, which keep them.
                                    if (nVolume > 0 || m_nSegmentId == 17 || m_nSegmentId == 12)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(objDRow, m_objDataSet.Tables[0].Rows.Count);
                                        try
                                        {
                                            // Fields are copied in order. An empty open interest
                                            // or a Volume that was never set, because nVolume was
                                            // not positive, is taken as zero. If another
                                            // conversion fails, the catch leaves that field and
                                            // all later ones holding the previous candle's
                                            // values, and notify still runs.
                                            m_objCandleData.l_nClosingPrice = Convert.ToDouble(objDRow["nClosingPrice"]);
                                            m_objCandleData.l_nHighPrice = Convert.ToDouble(objDRow["nHighPrice"]);
                                            m_objCandleData.l_nOpenPrice = Convert.ToDouble(objDRow["nOpeningPrice"]);
                                            m_objCandleData.l_nLowPrice = Convert.ToDouble(objDRow["nLowPrice"]);
                                            m_objCandleData.l_nOpenInterest = ToDoubleOrZero(objDRow["nOpenInterest"]);
                                            m_objCandleData.l_nTotalVolume = Convert.ToDouble(objDRow["TotalVolume"]);
                                            m_objCandleData.l_nVolume = ToDoubleOrZero(objDRow["Volume"]);
                                        }
                                        catch (Exception)
                                        { }

                                        // The engine is told about each finished candle in the
                                        // same order the rows are appended, which is newest first.
                                        m_objIndicatorFactory.notify(m_objCandleData, Convert.ToDateTime(objDRow["dtDateTime"]));
                                    }

                                    // This always works on the last row of the table, which is the
                                    // one just inserted or, when nothing was inserted, the one
                                    // before it. Numeric zeros become DBNull so the chart shows
                                    // gaps. Text or date columns fail the conversion and are left
                                    // as they are by the catch. An empty table throws on the
                                    // index, and that is swallowed too.
                                    for (int iIndex = 0; iIndex <= m_objDataSet.Tables[0].Columns.Count - 1; iIndex = iIndex + 1)
                                    {
                                        try
                                        {
                                            if (Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][iIndex]) == 0)
                                            {
                                                m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][iIndex] = DBNull.Value;
                                            }
                                        }
                                        catch (Exception e)
                                        { }
                                    }

                                    // The current tick opens the next candle. Its time comes from
                                    // newDateTime, which was computed from this tick.
                                    objDRow = m_objDataSet.Tables[0].NewRow();
                                    objDRow["dtDateTime"] = newDateTime.ToString("dd MMM yyyy HH:mm:ss");
                                    objDRow["nOpeningPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpeningPrice"]);
                                    objDRow["nHighPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                    objDRow["nLowPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                    objDRow["nClosingPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nClosingPrice"]);
                                    objDRow["nOpenInterest"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpenInterest"]);
                                    objDRow["TotalVolume"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);

                                    nHighPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                    nLowPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                    nVolume = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                    nTickVolume = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                }
                                else if (DateTime.Compare(dtUpdatePrice, newDateTime) < 0)
                                {
                                    //time span is less than given duration
                                    // Duration for current bar
                                    TimeSpan ts = dtUpdatePrice.Subtract(updatedDateTime);
                                    long totalSeconds = Convert.ToInt64(ts.TotalSeconds);
                                    long currentBarSecond = totalSeconds / (m_nDurationValue * 60);

                                    if (nTickVolume >= Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]))
                                    {
                                        nVolume = nVolume - Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                    }

                                    if (nVolume > 0)
                                    {
                                        objDRow["Volume"] = nVolume;
                                    }

                                    newDateTime = updatedDateTime.AddSeconds(currentBarSecond * m_nDurationValue * 60);

                                    if (nVolume > 0 || m_nSegmentId == 17 || m_nSegmentId == 12)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(objDRow, m_objDataSet.Tables[0].Rows.Count);
                                        try
                                        {
                                            m_objCandleData.l_nClosingPrice = Convert.ToDouble(objDRow["nClosingPrice"]);
                                            m_objCandleData.l_nHighPrice = Convert.ToDouble(objDRow["nHighPrice"]);
                                            m_objCandleData.l_nOpenPrice = Convert.ToDouble(objDRow["nOpeningPrice"]);
                                            m_objCandleData.l_nLowPrice = Convert.ToDouble(objDRow["nLowPrice"]);
                                            m_objCandleData.l_nOpenInterest = ToDoubleOrZero(objDRow["nOpenInterest"]);
                                            m_objCandleData.l_nTotalVolume = Convert.ToDouble(objDRow["TotalVolume"]);
                                            m_objCandleData.l_nVolume = ToDoubleOrZero(objDRow["Volume"]);
                                        }
                                        catch (Exception)
                                        { }

                                        m_objIndicatorFactory.notify(m_objCandleData, Convert.ToDateTime(objDRow["dtDateTime"]));
                                    }

                                    for (int iIndex = 0; iIndex <= m_objDataSet.Tables[0].Columns.Count - 1; iIndex = iIndex + 1)
                                    {
                                        try
                                        {
                                            if (Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][iIndex]) == 0)
                                            {
                                                m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][iIndex] = DBNull.Value;
                                            }
                                        }
                                        catch (Exception e)
                                        { }
                                    }

                                    objDRow = m_objDataSet.Tables[0].NewRow();
                                    objDRow["dtDateTime"] = newDateTime.ToString("dd MMM yyyy HH:mm:ss");
                                    objDRow["nOpeningPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpeningPrice"]);
                                    objDRow["nHighPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                    objDRow["nLowPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                    objDRow["nClosingPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nClosingPrice"]);
                                    objDRow["nOpenInterest"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpenInterest"]);
                                    objDRow["TotalVolume"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);

                                    nHighPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                    nLowPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                    nVolume = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                    nTickVolume = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                }
                                else
                                {
                                    // The tick is inside the current bar. The open keeps moving
                                    // back to older ticks, the high and low widen, and the close
                                    // is left alone. nTickVolume tracks the oldest total seen in
                                    // the bar for the subtraction when the bar closes.
                                    objDRow["nOpeningPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpeningPrice"]);

                                    if (Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]) > nHighPrice)
                                    {
                                        nHighPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                        objDRow["nHighPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                    }
                                    if (Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]) < nLowPrice)
                                    {
                                        nLowPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                        objDRow["nLowPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                    }

                                    // The bar's volume is not summed here. It is later derived
                                    // from the difference in cumulative totals.
                                    nTickVolume = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                }
                            }
                        }
                        else if (m_strDurationString == DAILY_STRING)
                        {

                            // Each source row becomes exactly one daily candle. Nothing is merged
                            // across rows.
                            objDRow = m_objDataSet.Tables[0].NewRow();
                            string strDate = dtUpdatePrice.ToString("dd MMM yyyy");
                            // Round-tripping through the date-only format drops the time, so the
                            // candle is stamped at midnight.
                            newDateTime = DateTime.Parse(strDate);
                            objDRow["dtDateTime"] = newDateTime.ToString("dd MMM yyyy HH:mm:ss");
                            objDRow["nOpeningPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpeningPrice"]);
                            objDRow["nHighPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                            objDRow["nLowPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                            objDRow["nClosingPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nClosingPrice"]);
                            objDRow["nOpenInterest"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpenInterest"]);
                            objDRow["TotalVolume"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                            nVolume = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                            // For daily candles, Volume is the row's TotalVolume as it is, with no
                            // differencing.
                            objDRow["Volume"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                            if (Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpenInterest"]) != "")
                            {
                                m_nCurrentOI = Convert.ToInt32(objTempSetResult.Tables[0].Rows[iLoop]["nOpenInterest"]);
                            }

                            // Daily candles are emitted right away, so nothing is left pending
                            // after the loop.
                            if (nVolume > 0 || m_nSegmentId == 17 || m_nSegmentId == 12)
                            {
                                m_objDataSet.Tables[0].Rows.InsertAt(objDRow, m_objDataSet.Tables[0].Rows.Count);
                                try
                                {
                                    m_objCandleData.l_nClosingPrice = Convert.ToDouble(objDRow["nClosingPrice"]);
                                    m_objCandleData.l_nHighPrice = Convert.ToDouble(objDRow["nHighPrice"]);
                                    m_objCandleData.l_nOpenPrice = Convert.ToDouble(objDRow["nOpeningPrice"]);
                                    m_objCandleData.l_nLowPrice = Convert.ToDouble(objDRow["nLowPrice"]);
                                    m_objCandleData.l_nOpenInterest = ToDoubleOrZero(objDRow["nOpenInterest"]);
                                    m_objCandleData.l_nTotalVolume = Convert.ToDouble(objDRow["TotalVolume"]);
                                    m_objCandleData.l_nVolume = Convert.ToDouble(objDRow["Volume"]);
                                }
                                catch (Exception)
                                { }

                                m_objIndicatorFactory.notify(m_objCandleData, Convert.ToDateTime(objDRow["dtDateTime"]));
                            }

                            for (int iIndex = 0; iIndex <= m_objDataSet.Tables[0].Columns.Count - 1; iIndex = iIndex + 1)
                            {
                                try
                                {
                                    if (Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][iIndex]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][iIndex] = DBNull.Value;
                                    }
                                }
                                catch (Exception e)
                                { }
                            }
                        }
                        else if (m_strDurationString == WEEKLY_STRING)
                        {
                            // DayOfWeek counts from Sunday as 0.
                            int nDayOfWeek = (int)dtUpdatePrice.DayOfWeek;

                            // The first source row opens the first weekly candle. This is keyed on
                            // the row index, not on a flag.
                            if (iLoop == 0)
                            {
                                // First Iteration
                                objDRow = m_objDataSet.Tables[0].NewRow();
                                // This moves back to Monday. Wednesday (3) gives AddDays(-2).
                                // Sunday (0) gives AddDays(-6), which is the preceding Monday.
                                newDateTime = dtUpdatePrice.AddDays(-((nDayOfWeek + 6) % 7));
                                string strDate = newDateTime.ToString("dd MMM yyyy");
                                newDateTime = DateTime.Parse(strDate);

                                objDRow["dtDateTime"] = newDateTime.ToString("dd MMM yyyy HH:mm:ss");
                                objDRow["nOpeningPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpeningPrice"]);
                                objDRow["nHighPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                objDRow["nLowPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                objDRow["nClosingPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nClosingPrice"]);
                                objDRow["nOpenInterest"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpenInterest"]);
                                objDRow["Volume"] = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                objDRow["TotalVolume"] = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);

                                nHighPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                nLowPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                nVolume = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                if (Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpenInterest"]) != "")
                                {
                                    m_nCurrentOI = Convert.ToInt32(objTempSetResult.Tables[0].Rows[iLoop]["nOpenInterest"]);
                                }
                            }
                            else
                            {
                                // The comparison is with the candle's midnight Monday start, so
                                // any tick before that Monday begins an older week.
                                if (DateTime.Compare(dtUpdatePrice, newDateTime) < 0)
                                {
                                    newDateTime = dtUpdatePrice.AddDays(-((nDayOfWeek + 6) % 7));
                                    string strDate = newDateTime.ToString("dd MMM yyyy");
                                    newDateTime = DateTime.Parse(strDate);

                                    // The pending weekly candle is written only now, when a tick
                                    // from an earlier week arrives.
                                    if (Convert.ToDouble(objDRow["Volume"]) > 0 || m_nSegmentId == 17 || m_nSegmentId == 12)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(objDRow, m_objDataSet.Tables[0].Rows.Count);
                                        try
                                        {
                                            m_objCandleData.l_nClosingPrice = Convert.ToDouble(objDRow["nClosingPrice"]);
                                            m_objCandleData.l_nHighPrice = Convert.ToDouble(objDRow["nHighPrice"]);
                                            m_objCandleData.l_nOpenPrice = Convert.ToDouble(objDRow["nOpeningPrice"]);
                                            m_objCandleData.l_nLowPrice = Convert.ToDouble(objDRow["nLowPrice"]);
                                            m_objCandleData.l_nOpenInterest = ToDoubleOrZero(objDRow["nOpenInterest"]);
                                            m_objCandleData.l_nTotalVolume = Convert.ToDouble(objDRow["TotalVolume"]);
                                            m_objCandleData.l_nVolume = Convert.ToDouble(objDRow["Volume"]);
                                        }
                                        catch (Exception)
                                        { }

                                        m_objIndicatorFactory.notify(m_objCandleData, Convert.ToDateTime(objDRow["dtDateTime"]));
                                    }

                                    for (int iIndex = 0; iIndex <= m_objDataSet.Tables[0].Columns.Count - 1; iIndex = iIndex + 1)
                                    {
                                        try
                                        {
                                            if (Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][iIndex]) == 0)
                                            {
                                                m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][iIndex] = DBNull.Value;
                                            }
                                        }
                                        catch (Exception e)
                                        { }
                                    }

                                    objDRow = m_objDataSet.Tables[0].NewRow();

                                    objDRow["dtDateTime"] = newDateTime.ToString("dd MMM yyyy HH:mm:ss");
                                    objDRow["nOpeningPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpeningPrice"]);
                                    objDRow["nHighPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                    objDRow["nLowPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                    objDRow["nClosingPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nClosingPrice"]);
                                    objDRow["nOpenInterest"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpenInterest"]);
                                    objDRow["Volume"] = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                    objDRow["TotalVolume"] = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);

                                    nHighPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                    nLowPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                    nVolume = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                }
                                else
                                {
                                    objDRow["nOpeningPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpeningPrice"]);
                                    // Weekly and monthly volume is a sum of each row's
                                    // TotalVolume, unlike the minute differencing.
                                    nVolume += Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                    objDRow["Volume"] = nVolume;
                                    if (Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]) > nHighPrice)
                                    {
                                        nHighPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                        objDRow["nHighPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                    }
                                    if (Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]) < nLowPrice)
                                    {
                                        nLowPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                        objDRow["nLowPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                    }
                                }
                            }


                        }
                        else if (m_strDurationString == MONTHLY_STRING)
                        {
                            // Day is 1-based, so AddDays(1 - Day) lands on the 1st. Day 17 gives
                            // AddDays(-16).
                            int Day = dtUpdatePrice.Day;

                            if (iLoop == 0)
                            {
                                // First Iteration
                                objDRow = m_objDataSet.Tables[0].NewRow();
                                newDateTime = dtUpdatePrice.AddDays((Day * -1) + 1);
                                string strDate = newDateTime.ToString("dd MMM yyyy");
                                newDateTime = DateTime.Parse(strDate);

                                objDRow["dtDateTime"] = newDateTime.ToString("dd MMM yyyy HH:mm:ss");
                                objDRow["nOpeningPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpeningPrice"]);
                                objDRow["nHighPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                objDRow["nLowPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                objDRow["nClosingPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nClosingPrice"]);
                                objDRow["nOpenInterest"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpenInterest"]);
                                objDRow["Volume"] = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                objDRow["TotalVolume"] = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                nHighPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                nLowPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                nVolume = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                if (Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpenInterest"]) != "")
                                {
                                    m_nCurrentOI = Convert.ToInt32(objTempSetResult.Tables[0].Rows[iLoop]["nOpenInterest"]);
                                }
                            }
                            else 
                            {
                                // Here the date parts are compared, while weekly compares full
                                // timestamps against a midnight start.
                                if (DateTime.Compare(dtUpdatePrice.Date, newDateTime.Date) < 0)
                                {
                                    newDateTime = dtUpdatePrice.AddDays((Day * -1) + 1);
                                    string strDate = newDateTime.ToString("dd MMM yyyy");
                                    newDateTime = DateTime.Parse(strDate);

                                    // The pending monthly candle is written only when a tick from
                                    // an earlier month arrives.
                                    if (Convert.ToDouble(objDRow["Volume"]) > 0 || m_nSegmentId == 17 || m_nSegmentId == 12)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(objDRow, m_objDataSet.Tables[0].Rows.Count);
                                        try
                                        {
                                            m_objCandleData.l_nClosingPrice = Convert.ToDouble(objDRow["nClosingPrice"]);
                                            m_objCandleData.l_nHighPrice = Convert.ToDouble(objDRow["nHighPrice"]);
                                            m_objCandleData.l_nOpenPrice = Convert.ToDouble(objDRow["nOpeningPrice"]);
                                            m_objCandleData.l_nLowPrice = Convert.ToDouble(objDRow["nLowPrice"]);
                                            m_objCandleData.l_nOpenInterest = ToDoubleOrZero(objDRow["nOpenInterest"]);
                                            m_objCandleData.l_nTotalVolume = Convert.ToDouble(objDRow["TotalVolume"]);
                                            m_objCandleData.l_nVolume = Convert.ToDouble(objDRow["Volume"]);
                                        }
                                        catch (Exception)
                                        { }

                                        m_objIndicatorFactory.notify(m_objCandleData, Convert.ToDateTime(objDRow["dtDateTime"]));
                                    }

                                    for (int iIndex = 0; iIndex <= m_objDataSet.Tables[0].Columns.Count - 1; iIndex = iIndex + 1)
                                    {
                                        try
                                        {
                                            if (Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][iIndex]) == 0)
                                            {
                                                m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][iIndex] = DBNull.Value;
                                            }
                                        }
                                        catch (Exception e)
                                        { }
                                    }

                                    objDRow = m_objDataSet.Tables[0].NewRow();

                                    objDRow["dtDateTime"] = newDateTime.ToString("dd MMM yyyy HH:mm:ss");
                                    objDRow["nOpeningPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpeningPrice"]);
                                    objDRow["nHighPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                    objDRow["nLowPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                    objDRow["nClosingPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nClosingPrice"]);
                                    objDRow["nOpenInterest"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpenInterest"]);
                                    objDRow["Volume"] = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                    objDRow["TotalVolume"] = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                    nHighPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                    nLowPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                    nVolume = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                }
                                else
                                {
                                    objDRow["nOpeningPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nOpeningPrice"]);
                                    nVolume += Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["TotalVolume"]);
                                    objDRow["Volume"] = nVolume;
                                    if (Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]) > nHighPrice)
                                    {
                                        nHighPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                        objDRow["nHighPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nHighPrice"]);
                                    }
                                    if (Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]) < nLowPrice)
                                    {
                                        nLowPrice = Convert.ToDouble(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                        objDRow["nLowPrice"] = Convert.ToString(objTempSetResult.Tables[0].Rows[iLoop]["nLowPrice"]);
                                    }
                                }
                            }
                        }
                    }

                    // completed() is called before the final weekly or monthly candle below is
                    // sent, so that candle's notify comes after it.
                    m_objIndicatorFactory.completed();

                    // The last pending candle is added only while the table holds fewer than
                    // DEFAULT_NO_OF_RECORDS rows.
                    if (m_objDataSet.Tables[0].Rows.Count < DEFAULT_NO_OF_RECORDS)
                    {
                        // Only weekly and monthly keep a pending candle at this point. The last
                        // minute bar still in objDRow is not added.
                        if (m_strDurationString == WEEKLY_STRING || m_strDurationString == MONTHLY_STRING)
                        {
                            // If no row was ever read into objDRow, as when every source row was
                            // skipped, Volume is DBNull and this conversion throws.
                            if (Convert.ToDouble(objDRow["Volume"]) > 0 || m_nSegmentId == 17 || m_nSegmentId == 12)
                            {
                                m_objDataSet.Tables[0].Rows.InsertAt(objDRow, m_objDataSet.Tables[0].Rows.Count);
                                try
                                {
                                    m_objCandleData.l_nClosingPrice = Convert.ToDouble(objDRow["nClosingPrice"]);
                                    m_objCandleData.l_nHighPrice = Convert.ToDouble(objDRow["nHighPrice"]);
                                    m_objCandleData.l_nOpenPrice = Convert.ToDouble(objDRow["nOpeningPrice"]);
                                    m_objCandleData.l_nLowPrice = Convert.ToDouble(objDRow["nLowPrice"]);
                                    m_objCandleData.l_nOpenInterest = ToDoubleOrZero(objDRow["nOpenInterest"]);
                                    m_objCandleData.l_nTotalVolume = Convert.ToDouble(objDRow["TotalVolume"]);
                                    m_objCandleData.l_nVolume = Convert.ToDouble(objDRow["Volume"]);
                                }
                                catch (Exception)
                                { }

                                m_objIndicatorFactory.notify(m_objCandleData, Convert.ToDateTime(objDRow["dtDateTime"]));
                            }

                            for (int iIndex = 0; iIndex <= m_objDataSet.Tables[0].Columns.Count - 1; iIndex = iIndex + 1)
                            {
                                try
                                {
                                    if (Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][iIndex]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][iIndex] = DBNull.Value;
                                    }
                                }
                                catch (Exception e)
                                { }
                            }
                        }
                    }
                }
            }
        }
    }
}
