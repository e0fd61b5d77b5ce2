/*
 * Builds lookup keys for technical-indicator queries. Each method takes one profile request
 * structure, joins its parameter fields with '|' into one query string, and then puts every entry
 * of m_objSegmentInstKeyArrayList in front of that string, giving one key per entry. All of the
 * methods read that shared list without changing it, so it must be filled before any of them is
 * called. An empty list yields an empty key list, while a null list or a non-string element throws
 * inside the loop. Any exception is logged through TickerPlant_Common.CErrorLog.WriteLog and turns
 * the result into null; the two HA variants append a trailing "|1" to their base layout.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    public partial class CFrmQueryModuleOutput : frmUIBase
    {
        /// <summary>
        /// This fuction creates arraylist key for moving average.
        /// </summary>
        /// <param name="f_stInfoFeedMovAvgProfileReq">Structure of the movingaverage profile request.</param>
        /// <returns>Arraylist of keys.</returns>
        private ArrayList CreateKeyForMovAvg(tagInfoFeedMovAvgProfileReq f_stInfoFeedMovAvgProfileReq)
        {
            // The whole build runs inside try, so a failure while formatting fields or walking the
            // instrument list reaches the caller as null rather than as an exception; callers must
            // check for null before using the result.
            try
            {
                // A fresh list is made on every call, so the caller owns it and keys from earlier
                // calls are never mixed in.
                ArrayList objKeyArrayList = new ArrayList();
                string strKey = "";
                // Field order is the key format: two moving-average types, DataDurationPeriod,
                // three periods, two x-of-period values, three field types, condition type, query
                // indicator and bar count, which is fourteen fields joined by thirteen pipes. For
                // example, types 1 and 2, duration 5, periods 10/20/50, x values 1 and 1, field
                // types 4/4/4, condition 2, indicator 1 and 3 bars give
                // "1|2|5|10|20|50|1|1|4|4|4|2|1|3". Reordering, adding or dropping a field changes
                // every key this method produces.
                string strQueryKey = Convert.ToString(f_stInfoFeedMovAvgProfileReq.MovingAvgType1) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.MovingAvgType2) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.DataDurationPeriod) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.Period1) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.Period2) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.Period3) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.xOfPeriod1) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.xOfPeriod2) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.FieldType1) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.FieldType2) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.FieldType3) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.ConditionType) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.QueryIndicator)+ Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.NoOfBars);
                // The query string is computed once and reused for every instrument entry. The
                // foreach casts each element to string, so a non-string element raises
                // InvalidCastException and ends in the catch block.
                foreach (string strInst in m_objSegmentInstKeyArrayList)
                {
                    // Instrument text comes first, then a pipe, then the query string. With an
                    // entry "A" and the example above, the key is
                    // "A|1|2|5|10|20|50|1|1|4|4|4|2|1|3". Duplicate entries in the instrument list
                    // give duplicate keys, because nothing filters them.
                    strKey = strInst + Convert.ToString('|') + strQueryKey;
                    objKeyArrayList.Add(strKey);
                }
                // Keys come back in the same order as m_objSegmentInstKeyArrayList, so index i of
                // the result belongs to entry i of that list.
                return objKeyArrayList;

            }
            catch (Exception objExcep)
            {
                // Only the exception message is written, together with the form name, a method
                // label and the fixed value 47; the stack trace is not passed on.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForMovAvg()", objExcep.Message, 47);
                // Null tells the caller that no keys were built. This is different from an empty
                // list, which only means the instrument list had no entries.
                return null;
            }
        }
        /// <summary>
        /// This fuction creates arraylist key for moving average.
        /// </summary>
        /// <param name="f_stInfoFeedMovAvgProfileReq">Structure of the movingaverage profile request.</param>
        /// <returns>Arraylist of keys.</returns>
        private ArrayList CreateKeyForMovAvgHA(tagInfoFeedMovAvgProfileReq f_stInfoFeedMovAvgProfileReq)
        {
            // Takes the same request type as CreateKeyForMovAvg and follows the same guard: any
            // exception is logged and gives a null result.
            try
            {
                // A new list per call; nothing is shared with the list returned by
                // CreateKeyForMovAvg.
                ArrayList objKeyArrayList = new ArrayList();
                string strKey = "";
                // Matches the CreateKeyForMovAvg query string except for a fifteenth field, the
                // constant 1 added after NoOfBars. With the example values used there, the result
                // is "1|2|5|10|20|50|1|1|4|4|4|2|1|3|1". An HA key and a plain key for the same
                // request therefore differ in length and never compare equal.
                string strQueryKey = Convert.ToString(f_stInfoFeedMovAvgProfileReq.MovingAvgType1) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.MovingAvgType2) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.DataDurationPeriod) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.Period1) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.Period2) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.Period3) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.xOfPeriod1) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.xOfPeriod2) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.FieldType1) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.FieldType2) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.FieldType3) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.ConditionType) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.QueryIndicator) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedMovAvgProfileReq.NoOfBars) + Convert.ToString('|') + 1.ToString();
                // Each instrument entry is paired with the HA query string, giving one key per
                // entry in list order.
                foreach (string strInst in m_objSegmentInstKeyArrayList)
                {
                    // For an entry "A" the key becomes "A|" followed by the fifteen-field query,
                    // so the HA key always ends in "|1".
                    strKey = strInst + Convert.ToString('|') + strQueryKey;
                    objKeyArrayList.Add(strKey);
                }
                // Returns the new list, which is empty when the instrument list has no entries.
                return objKeyArrayList;

            }
            catch (Exception objExcep)
            {
                // Logs only the exception message with the form name and the fixed value 47 before
                // the method gives up.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForMovAvg()", objExcep.Message, 47);
                // A null result means no HA keys at all, never a partly filled list.
                return null;
            }
        }
        /// <summary>
        /// This fuction creates arraylist key for double exponential moving average.
        /// </summary>
        /// <param name="f_stInfoFeedDEMAProfileReq">Structure of the double exponential moving average profile request.</param>
        /// <returns>Arraylist of keys.</returns>
        private ArrayList CreateKeyForDEMA(tagInfoFeedDEMAProfileReq f_stInfoFeedDEMAProfileReq)
        {
            // A failure anywhere in formatting or iteration below is caught, and the caller gets
            // null.
            try
            {
                // Each call returns its own new list.
                ArrayList objKeyArrayList = new ArrayList();
                string strKey = "";
                // DEMA keys carry twelve fields: the two DEMA types, DataDurationPeriod, two
                // periods, two x-of-period values, two field types, condition type, query
                // indicator and bar count. There is no third period or third field type, so a DEMA
                // key has fewer fields than a moving-average key even when the shared values
                // match. For example, 1|1|5|10|20|1|1|4|4|2|1|3 is a complete DEMA query.
                string strQueryKey = Convert.ToString(f_stInfoFeedDEMAProfileReq.DEMAType1) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedDEMAProfileReq.DEMAType2) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedDEMAProfileReq.DataDurationPeriod) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedDEMAProfileReq.Period1) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedDEMAProfileReq.Period2) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedDEMAProfileReq.xOfPeriod1) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedDEMAProfileReq.xOfPeriod2) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedDEMAProfileReq.FieldType1) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedDEMAProfileReq.FieldType2) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedDEMAProfileReq.ConditionType) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedDEMAProfileReq.QueryIndicator) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedDEMAProfileReq.NoOfBars);

                // The cast to string happens per element, so a non-string entry in the instrument
                // list stops the loop and sends control to the catch block.
                foreach (string strInst in m_objSegmentInstKeyArrayList)
                {
                    // The instrument text, a pipe and the twelve-field query form one key; every
                    // entry is handled the same way.
                    strKey = strInst + Convert.ToString('|') + strQueryKey;
                    objKeyArrayList.Add(strKey);
                }
                // The result holds exactly one key per instrument entry, in list order.
                return objKeyArrayList;

            }
            catch (Exception objExcep)
            {
                // The message of the caught exception is written with the fixed value 47; no other
                // detail of the failure is passed on.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForMovAvg()", objExcep.Message, 47);
                // The caller must treat null as failure and not as an empty result.
                return null;
            }
        }
        /// <summary>
        /// This fuction creates arraylist key for triple exponential moving average.
        /// </summary>
        /// <param name="f_stInfoFeedTEMAProfileReq">Structure of the triple exponential moving average profile request.</param>
        /// <returns>Arraylist of keys.</returns>
        private ArrayList CreateKeyForTEMA(tagInfoFeedTEMAProfileReq f_stInfoFeedTEMAProfileReq)
        {
            // Wraps the build so that any exception turns into a logged message and a null return.
            try
            {
                // A new list per call, owned by the caller.
                ArrayList objKeyArrayList = new ArrayList();
                string strKey = "";
                // Uses the same twelve-field layout as the DEMA key, with TEMAType1 and TEMAType2
                // in the first two places. A TEMA key and a DEMA key with otherwise equal fields
                // are therefore told apart only by those two type values.
                string strQueryKey = Convert.ToString(f_stInfoFeedTEMAProfileReq.TEMAType1) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedTEMAProfileReq.TEMAType2) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedTEMAProfileReq.DataDurationPeriod) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedTEMAProfileReq.Period1) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedTEMAProfileReq.Period2) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedTEMAProfileReq.xOfPeriod1) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedTEMAProfileReq.xOfPeriod2) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedTEMAProfileReq.FieldType1) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedTEMAProfileReq.FieldType2) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedTEMAProfileReq.ConditionType) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedTEMAProfileReq.QueryIndicator) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedTEMAProfileReq.NoOfBars);

                // The query string stays fixed while each instrument entry in turn supplies the
                // prefix.
                foreach (string strInst in m_objSegmentInstKeyArrayList)
                {
                    // For an entry "A", the key is "A|" followed by the twelve TEMA fields.
                    strKey = strInst + Convert.ToString('|') + strQueryKey;
                    objKeyArrayList.Add(strKey);
                }
                // Keys are returned in instrument-list order.
                return objKeyArrayList;

            }
            catch (Exception objExcep)
            {
                // Only the exception message reaches the log, along with the form name and the
                // fixed value 47.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForMovAvg()", objExcep.Message, 47);
                // Null signals that the build failed.
                return null;
            }
        }
        /// <summary>
        /// This fuction creates arraylist key for Ichimoku.
        /// </summary>
        /// <param name="f_stInfoFeedIchimokuProfileReq">Structure of Ichimoku profile request.</param>
        /// <returns>Arraylist of keys.</returns>
        private ArrayList CreateKeyForIchimoku(tagInfoFeedIchimokuProfileReq f_stInfoFeedIchimokuProfileReq)
        {
            // Any exception while reading the request or walking the instrument list ends in the
            // catch block and a null result.
            try
            {
                // A fresh list holds this call's keys only.
                ArrayList objKeyArrayList = new ArrayList();
                string strKey = "";
                // Sixteen fields: the two Ichimoku types, DataDuarationPeriod, the SATS and SAKS
                // periods, two periods, two x-of-period values, two field types, ZpercentOfPeriod,
                // condition type, UniqueRequestNo, bar count and, last, the query indicator. Here
                // QueryIndicator comes after NoOfBars, unlike most other keys in this class.
                // Because UniqueRequestNo is part of the key, two requests with the same settings
                // but different request numbers get different keys.
                string strQueryKey = Convert.ToString(f_stInfoFeedIchimokuProfileReq.IchimokuType1) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedIchimokuProfileReq.IchimokuType2) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedIchimokuProfileReq.DataDuarationPeriod) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedIchimokuProfileReq.SATSPeriod) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedIchimokuProfileReq.SAKSPeriod) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedIchimokuProfileReq.Period1) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedIchimokuProfileReq.Period2) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedIchimokuProfileReq.xofPeriod1) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedIchimokuProfileReq.xofPeriod2) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedIchimokuProfileReq.FieldType1) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedIchimokuProfileReq.FieldType2) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedIchimokuProfileReq.ZpercentOfPeriod) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedIchimokuProfileReq.ConditionType) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedIchimokuProfileReq.UniqueRequestNo) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedIchimokuProfileReq.NoOfBars) + Convert.ToString('|') +
                                     Convert.ToString(f_stInfoFeedIchimokuProfileReq.QueryIndicator);

                // One key is made per instrument entry. An empty instrument list returns an empty
                // list, not null.
                foreach (string strInst in m_objSegmentInstKeyArrayList)
                {
                    // The instrument entry is joined to the sixteen-field query with a pipe.
                    strKey = strInst + Convert.ToString('|') + strQueryKey;
                    objKeyArrayList.Add(strKey);
                }
                // Returned in the same order as the instrument list.
                return objKeyArrayList;

            }
            catch (Exception objExcep)
            {
                // The exception message is logged with the fixed value 47 before null is returned.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForMovAvg()", objExcep.Message, 47);
                // No partial key list is ever returned from this path.
                return null;
            }
        }
        /// <summary>
        /// This fuction creates arraylist key for volume.
        /// </summary>
        /// <param name="f_stInfoFeedQMVolumeProfileReq">Structure of volume profile request.</param>
        /// <returns>Arraylist of keys.</returns>
        private ArrayList CreateKeyForVolume(tagInfoFeedQMVolumeProfileReq f_stInfoFeedQMVolumeProfileReq)
        {
            // A failure during the build becomes a logged message and a null result instead of an
            // exception.
            try
            {
                // The new list belongs to the caller.
                ArrayList objKeyArrayList = new ArrayList();
                string strKey = "";
                // Nine fields, starting with StudyType, then DataDurationPeriod, the X and Y
                // moving-average types, PeriodX, PeriodY, zPercent, condition type and query
                // indicator. No bar count is part of this key. For example, study 1, duration 5,
                // types 1 and 2, periods 10 and 20, z 5, condition 2 and indicator 1 give
                // "1|5|1|2|10|20|5|2|1".
                string strQueryKey = Convert.ToString(f_stInfoFeedQMVolumeProfileReq.StudyType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMVolumeProfileReq.DataDurationPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMVolumeProfileReq.MovAvgTypeX) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMVolumeProfileReq.MovAvgTypeY) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMVolumeProfileReq.PeriodX) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMVolumeProfileReq.PeriodY) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMVolumeProfileReq.zPercent) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMVolumeProfileReq.ConditionType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMVolumeProfileReq.QueryIndicator);

                // The cast of each element to string happens here, so a non-string entry leads to
                // the catch block.
                foreach (string strInst in m_objSegmentInstKeyArrayList)
                {
                    // Each key is the instrument entry, a pipe and the nine-field volume query.
                    strKey = strInst + Convert.ToString('|') + strQueryKey;
                    objKeyArrayList.Add(strKey);
                }
                // One key per instrument entry, in list order.
                return objKeyArrayList;

            }
            catch (Exception objExcep)
            {
                // Only the exception message and the fixed value 47 go to the log with the form
                // and method names.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForVolume()", objExcep.Message, 47);
                // Null marks a failed build for the caller.
                return null;
            }
        }
        /// <summary>
        /// This fuction creates arraylist key for OI.
        /// </summary>
        /// <param name="f_stInfoFeedQMOIProfileReq">Structure of OI profile request.</param>
        /// <returns>Arraylist of keys.</returns>
        private ArrayList CreateKeyForOI(tagInfoFeedQMOIProfileReq f_stInfoFeedQMOIProfileReq)
        {
            // Exceptions from formatting or iteration are caught below and turned into null.
            try
            {
                // Created per call, so repeated calls never share a list.
                ArrayList objKeyArrayList = new ArrayList();
                string strKey = "";
                // Uses the same nine-field layout as the volume key, field for field. A volume key
                // and an OI key are therefore told apart only by the values themselves, such as
                // StudyType.
                string strQueryKey = Convert.ToString(f_stInfoFeedQMOIProfileReq.StudyType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMOIProfileReq.DataDurationPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMOIProfileReq.MovAvgTypeX) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMOIProfileReq.MovAvgTypeY) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMOIProfileReq.PeriodX) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMOIProfileReq.PeriodY) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMOIProfileReq.zPercent) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMOIProfileReq.ConditionType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMOIProfileReq.QueryIndicator);

                // The instrument entries supply the prefixes. The OI query text does not change
                // inside the loop.
                foreach (string strInst in m_objSegmentInstKeyArrayList)
                {
                    // Builds "entry|query" for each instrument entry, the same shape as every
                    // other key here.
                    strKey = strInst + Convert.ToString('|') + strQueryKey;
                    objKeyArrayList.Add(strKey);
                }
                // The list has as many keys as the instrument list has entries.
                return objKeyArrayList;

            }
            catch (Exception objExcep)
            {
                // Logs the exception message with the fixed value 47.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForOI()", objExcep.Message, 47);
                // The caller sees null and must not use it as a key list.
                return null;
            }
        }
        /// <summary>
        /// This fuction creates arraylist key for bollinger.
        /// </summary>
        /// <param name="f_stInfoFeedBollingerProfileReq">Structure of bollinger profile request.</param>
        /// <returns>Arraylist of keys.</returns>
        private ArrayList CreateKeyForBollinger(tagInfoFeedBollingerProfileReq f_stInfoFeedBollingerProfileReq)
        {
            // Any exception during the build is logged and gives null.
            try
            {
                // A fresh list for this call.
                ArrayList objKeyArrayList = new ArrayList();
                string strKey = "";
                // Ten fields: StudyType, DataDurationPeriod, Period, StandardDevPeriod, FieldType,
                // zPercent, condition type, query indicator, then OHLCFieldType and finally
                // NoOfBars. OHLCFieldType comes after QueryIndicator, so the position of each
                // value matters when a key is compared or split. For example, 1|5|20|2|4|5|2|1|3|3
                // is a complete Bollinger query.
                string strQueryKey = Convert.ToString(f_stInfoFeedBollingerProfileReq.StudyType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedBollingerProfileReq.DataDurationPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedBollingerProfileReq.Period) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedBollingerProfileReq.StandardDevPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedBollingerProfileReq.FieldType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedBollingerProfileReq.zPercent) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedBollingerProfileReq.ConditionType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedBollingerProfileReq.QueryIndicator) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedBollingerProfileReq.OHLCFieldType)
                                     + Convert.ToString('|') + Convert.ToString(f_stInfoFeedBollingerProfileReq.NoOfBars);
                
                // Each instrument entry, cast to string, is paired with the ten-field query.
                foreach (string strInst in m_objSegmentInstKeyArrayList)
                {
                    // The key is the instrument text, a pipe and the Bollinger query.
                    strKey = strInst + Convert.ToString('|') + strQueryKey;
                    objKeyArrayList.Add(strKey);
                }
                // Keys follow the order of the instrument list.
                return objKeyArrayList;

            }
            catch (Exception objExcep)
            {
                // The exception message is logged with the fixed value 47.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForBollinger()", objExcep.Message, 47);
                // Null means that no Bollinger keys were produced.
                return null;
            }
        }
        /// <summary>
        /// This fuction creates arraylist key for Donchian.
        /// </summary>
        /// <param name="f_stInfoFeedDonchianProfileReq">Structure of Donchian profile request.</param>
        /// <returns>Arraylist of keys.</returns>
        private ArrayList CreateKeyForDonchian(tagInfoFeedDonchianProfileReq f_stInfoFeedDonchianProfileReq)
        {
            // The build is guarded so that failures surface only as a logged message and a null
            // result.
            try
            {
                // A new list per call.
                ArrayList objKeyArrayList = new ArrayList();
                string strKey = "";
                // Nine fields, matching the Bollinger layout without StandardDevPeriod: StudyType,
                // DataDurationPeriod, Period, FieldType, zPercent, condition type, query
                // indicator, OHLCFieldType and NoOfBars. A Donchian key therefore has one pipe
                // fewer than a Bollinger key.
                string strQueryKey = Convert.ToString(f_stInfoFeedDonchianProfileReq.StudyType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedDonchianProfileReq.DataDurationPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedDonchianProfileReq.Period) + 
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedDonchianProfileReq.FieldType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedDonchianProfileReq.zPercent) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedDonchianProfileReq.ConditionType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedDonchianProfileReq.QueryIndicator) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedDonchianProfileReq.OHLCFieldType) + 
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedDonchianProfileReq.NoOfBars);

                // Walks the shared instrument list. An empty list leaves the result empty.
                foreach (string strInst in m_objSegmentInstKeyArrayList)
                {
                    // Prefixes the Donchian query with the instrument entry and a pipe.
                    strKey = strInst + Convert.ToString('|') + strQueryKey;
                    objKeyArrayList.Add(strKey);
                }
                // One key per instrument entry, in order.
                return objKeyArrayList;

            }
            catch (Exception objExcep)
            {
                // Only the exception message and the fixed value 47 are recorded.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForDonchian()", objExcep.Message, 47);
                // A failed build returns null, never a partial list.
                return null;
            }
        }
        /// <summary>
        /// This fuction creates arraylist key for MACD.
        /// </summary>
        /// <param name="f_stInfoFeedMACDProfileReq">Structure of MACD profile request.</param>
        /// <returns>Arraylist of keys.</returns>
        private ArrayList CreateKeyForMACD(tagInfoFeedMACDProfileReq f_stInfoFeedMACDProfileReq)
        {
            // Exceptions from the steps below are caught, logged and turned into null.
            try
            {
                // The caller owns this new list.
                ArrayList objKeyArrayList = new ArrayList();
                string strKey = "";
                // Ten fields: StudyType, DataDurationPeriod, LongTermPeriod, ShortTermPeriod,
                // SignalPeriod, zPercent, FieldType, condition type, query indicator and NoOfBars.
                // The long-term period comes before the short-term one. For example, long 26,
                // short 12 and signal 9 appear as "...|26|12|9|...". Swapping them produces a
                // different key.
                string strQueryKey = Convert.ToString(f_stInfoFeedMACDProfileReq.StudyType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.DataDurationPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.LongTermPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.ShortTermPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.SignalPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.zPercent) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.FieldType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.ConditionType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.QueryIndicator) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.NoOfBars);

                // The ten-field query is fixed. Only the instrument prefix changes per key.
                foreach (string strInst in m_objSegmentInstKeyArrayList)
                {
                    // Builds "entry|query" for each instrument entry.
                    strKey = strInst + Convert.ToString('|') + strQueryKey;
                    objKeyArrayList.Add(strKey);
                }
                // The result is in instrument-list order.
                return objKeyArrayList;

            }
            catch (Exception objExcep)
            {
                // Logs the exception message with the fixed value 47.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForMACD()", objExcep.Message, 47);
                // Null tells the caller that no MACD keys exist for this request.
                return null;
            }
        }
        /// <summary>
        /// Takes the same MACD request as CreateKeyForMACD and builds the same keys with a trailing
        /// "|1". HA and plain MACD keys for one request are therefore always distinct.
        /// </summary>
        private ArrayList CreateKeyForMACD_HA(tagInfoFeedMACDProfileReq f_stInfoFeedMACDProfileReq)
        {
            // Same guard as the other builders: any exception leads to a log entry and a null
            // result.
            try
            {
                // A separate new list, not shared with the plain MACD keys.
                ArrayList objKeyArrayList = new ArrayList();
                string strKey = "";
                // The last term adds the int 1 to a string, which C# concatenates as "|1". The
                // result is the CreateKeyForMACD query with that suffix, so "...|3" becomes
                // "...|3|1", eleven fields in all.
                string strQueryKey = Convert.ToString(f_stInfoFeedMACDProfileReq.StudyType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.DataDurationPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.LongTermPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.ShortTermPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.SignalPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.zPercent) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.FieldType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.ConditionType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.QueryIndicator) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedMACDProfileReq.NoOfBars) +
                                     Convert.ToString('|') + 1;


                // Each instrument entry is paired with the eleven-field HA query.
                foreach (string strInst in m_objSegmentInstKeyArrayList)
                {
                    // For an entry "A", the key is "A|" followed by the HA query, ending in "|1".
                    strKey = strInst + Convert.ToString('|') + strQueryKey;
                    objKeyArrayList.Add(strKey);
                }
                // Returns one HA key per instrument entry, in order.
                return objKeyArrayList;

            }
            catch (Exception objExcep)
            {
                // Logs the exception message with the fixed value 47.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForMACD()", objExcep.Message, 47);
                // Null means that no HA MACD keys were built.
                return null;
            }
        }
        /// <summary>
        /// This fuction creates arraylist key for Supertrend.
        /// </summary>
        /// <param name="f_stInfoFeedSuperTrendProfileReq">Structure of super trend profile request.</param>
        /// <returns>Arraylist of keys.</returns>
        private ArrayList CreateKeyForSuperTrend(tagInfoFeedSuperTrendProfileReq f_stInfoFeedSuperTrendProfileReq)
        {
            // Failures during the build are logged and reported as null.
            try
            {
                // A fresh list for this call.
                ArrayList objKeyArrayList = new ArrayList();
                string strKey = "";
                // Nine fields: StudyType, DataDurationPeriod, Period, Multiplier, zPercent,
                // FieldType, condition type, query indicator and NoOfBars. If Multiplier is a
                // floating-point type, Convert.ToString writes it with the current culture's
                // decimal separator, so the key text for the same value can differ between culture
                // settings.
                string strQueryKey = Convert.ToString(f_stInfoFeedSuperTrendProfileReq.StudyType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedSuperTrendProfileReq.DataDurationPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedSuperTrendProfileReq.Period) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedSuperTrendProfileReq.Multiplier) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedSuperTrendProfileReq.zPercent) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedSuperTrendProfileReq.FieldType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedSuperTrendProfileReq.ConditionType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedSuperTrendProfileReq.QueryIndicator) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedSuperTrendProfileReq.NoOfBars);

                // One key per instrument entry. An empty instrument list gives an empty result.
                foreach (string strInst in m_objSegmentInstKeyArrayList)
                {
                    // Joins the instrument entry and the SuperTrend query with a pipe.
                    strKey = strInst + Convert.ToString('|') + strQueryKey;
                    objKeyArrayList.Add(strKey);
                }
                // Keys follow instrument-list order.
                return objKeyArrayList;

            }
            catch (Exception objExcep)
            {
                // Only the exception message and the fixed value 47 are logged.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForSuperTrend()", objExcep.Message, 47);
                // Null signals a failed build.
                return null;
            }
        }
        /// <summary>
        /// This fuction creates arraylist key for Parabolic SAR.
        /// </summary>
        /// <param name="f_stInfoFeedParabolicSARProfileReq">Structure of parabolic sar profile request.</param>
        /// <returns>Arraylist of keys.</returns>
        private ArrayList CreateKeyForParabolicSAR(tagInfoFeedParabolicSARProfileReq f_stInfoFeedParabolicSARProfileReq)
        {
            // Any exception below is caught and returns null after logging.
            try
            {
                // The new list belongs to the caller.
                ArrayList objKeyArrayList = new ArrayList();
                string strKey = "";
                // Ten fields: StudyType, DataDurationPeriod, MinAcc, AccStep, MaxAcc, zPercent,
                // FieldType, condition type, query indicator and NoOfBars. The three acceleration
                // values sit in the order minimum, step, maximum, so the key carries each in a
                // fixed slot. As with any numeric field here, floating-point values are formatted
                // by Convert.ToString under the current culture.
                string strQueryKey = Convert.ToString(f_stInfoFeedParabolicSARProfileReq.StudyType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedParabolicSARProfileReq.DataDurationPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedParabolicSARProfileReq.MinAcc) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedParabolicSARProfileReq.AccStep) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedParabolicSARProfileReq.MaxAcc) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedParabolicSARProfileReq.zPercent) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedParabolicSARProfileReq.FieldType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedParabolicSARProfileReq.ConditionType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedParabolicSARProfileReq.QueryIndicator) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedParabolicSARProfileReq.NoOfBars);

                // Walks every instrument entry, casting each one to string.
                foreach (string strInst in m_objSegmentInstKeyArrayList)
                {
                    // Each key is the instrument entry, a pipe and the ten-field Parabolic SAR
                    // query.
                    strKey = strInst + Convert.ToString('|') + strQueryKey;
                    objKeyArrayList.Add(strKey);
                }
                // One key per entry, in list order.
                return objKeyArrayList;

            }
            catch (Exception objExcep)
            {
                // Logs the exception message with the fixed value 47.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForParabolicSAR()", objExcep.Message, 47);
                // Null tells the caller that the keys could not be built.
                return null;
            }
        }
        /// <summary>
        /// This fuction creates arraylist key for RSI.
        /// </summary>
        /// <param name="f_stInfoFeedRSIProfileReq">Structure of RSI profile request.</param>
        /// <returns>Arraylist of keys.</returns>
        private ArrayList CreateKeyForRSI(tagInfoFeedRSIProfileReq f_stInfoFeedRSIProfileReq)
        {
            // Guards the build so that the caller receives null instead of an exception.
            try
            {
                // A fresh list per call.
                ArrayList objKeyArrayList = new ArrayList();
                string strKey = "";
                // Thirteen fields: two moving-average types, DataDurationPeriod, Period,
                // RSIPeriod, FieldType, HighValue, LowValue, OverBoughtSold, zPercent, condition
                // type, query indicator and NoOfBars. The high and low thresholds are separate
                // fields, so changing either one yields a different key. For example, high 70 and
                // low 30 appear as "...|70|30|..." in that order.
                string strQueryKey = Convert.ToString(f_stInfoFeedRSIProfileReq.MovingAvgType1) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedRSIProfileReq.MovingAvgType2) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedRSIProfileReq.DataDurationPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedRSIProfileReq.Period) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedRSIProfileReq.RSIPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedRSIProfileReq.FieldType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedRSIProfileReq.HighValue) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedRSIProfileReq.LowValue) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedRSIProfileReq.OverBoughtSold) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedRSIProfileReq.zPercent) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedRSIProfileReq.ConditionType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedRSIProfileReq.QueryIndicator) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedRSIProfileReq.NoOfBars);

                // Repeats the RSI query for each instrument entry.
                foreach (string strInst in m_objSegmentInstKeyArrayList)
                {
                    // Prefixes the instrument entry and a pipe to the thirteen-field query.
                    strKey = strInst + Convert.ToString('|') + strQueryKey;
                    objKeyArrayList.Add(strKey);
                }
                // Returned in instrument-list order.
                return objKeyArrayList;

            }
            catch (Exception objExcep)
            {
                // Only the exception message and the fixed value 47 are logged.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForRSI()", objExcep.Message, 47);
                // Null marks the failed build.
                return null;
            }
        }
        
        /// <summary>
        /// This fuction creates arraylist key for CMO.
        /// </summary>
        /// <param name="f_stInfoFeedCMOProfileReq">Structure of CMO profile request.</param>
        /// <returns>Arraylist of keys.</returns>
        private ArrayList CreateKeyForCMO(tagInfoFeedCMOProfileReq f_stInfoFeedCMOProfileReq)
        {
            // Any failure below is logged and gives null.
            try
            {
                // A new list owned by the caller.
                ArrayList objKeyArrayList = new ArrayList();
                string strKey = "";
                // Uses the same thirteen-field layout as the RSI key, with CMOPeriod in the slot
                // RSIPeriod takes there. CMO and RSI keys with equal values in every slot would
                // therefore have identical text apart from any differences in the values
                // themselves.
                string strQueryKey = Convert.ToString(f_stInfoFeedCMOProfileReq.MovingAvgType1) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedCMOProfileReq.MovingAvgType2) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedCMOProfileReq.DataDurationPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedCMOProfileReq.Period) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedCMOProfileReq.CMOPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedCMOProfileReq.FieldType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedCMOProfileReq.HighValue) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedCMOProfileReq.LowValue) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedCMOProfileReq.OverBoughtSold) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedCMOProfileReq.zPercent) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedCMOProfileReq.ConditionType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedCMOProfileReq.QueryIndicator) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedCMOProfileReq.NoOfBars);

                // One key per instrument entry. An empty instrument list returns an empty list.
                foreach (string strInst in m_objSegmentInstKeyArrayList)
                {
                    // Joins the instrument entry and the CMO query with a pipe.
                    strKey = strInst + Convert.ToString('|') + strQueryKey;
                    objKeyArrayList.Add(strKey);
                }
                // Keys follow instrument-list order.
                return objKeyArrayList;

            }
            catch (Exception objExcep)
            {
                // Logs the exception message with the fixed value 47.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForCMO()", objExcep.Message, 47);
                // Null means that no CMO keys were built.
                return null;
            }
        }
       

        /// <summary>
        /// This fuction creates arraylist key for AROON.
        /// </summary>
        /// <param name="f_stInfoFeedQMAROONProfileReq">Structure of AROON profile request.</param>
        /// <returns>Arraylist of keys.</returns>
        private ArrayList CreateKeyForAROON(tagInfoFeedQMAROONProfileReq f_stInfoFeedQMAROONProfileReq)
        {
            // The build is guarded so that exceptions become a logged message and a null result.
            try
            {
                // A fresh list per call.
                ArrayList objKeyArrayList = new ArrayList();
                string strKey = "";
                // Ten fields: StudyType, Value, MovingAvgType, DataDurationPeriod, MovAvgPeriod,
                // AROONPeriod, zPercent, condition type, query indicator and NoOfBars.
                // DataDurationPeriod comes fourth here rather than second as in most study-type
                // keys, so any code that reads a key by position must use this layout.
                string strQueryKey = Convert.ToString(f_stInfoFeedQMAROONProfileReq.StudyType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMAROONProfileReq.Value) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMAROONProfileReq.MovingAvgType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMAROONProfileReq.DataDurationPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMAROONProfileReq.MovAvgPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMAROONProfileReq.AROONPeriod) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMAROONProfileReq.zPercent) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMAROONProfileReq.ConditionType) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMAROONProfileReq.QueryIndicator) +
                                     Convert.ToString('|') + Convert.ToString(f_stInfoFeedQMAROONProfileReq.NoOfBars);

                // Walks every instrument entry. A non-string element sends control to the catch
                // block.
                foreach (string strInst in m_objSegmentInstKeyArrayList)
                {
                    // Each key is the instrument entry, a pipe and the ten-field AROON query.
                    strKey = strInst + Convert.ToString('|') + strQueryKey;
                    objKeyArrayList.Add(strKey);
                }
                // One key per instrument entry, in the same order.
                return objKeyArrayList;

            }
            catch (Exception objExcep)
            {
                // Only the exception message and the fixed value 47 reach the log.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForRSI()", objExcep.Message, 47);
                // The caller gets null and must treat it as failure.
                return null;
            }
        }

    } //CFrmQueryModuleOutput

}//TickerPlant_QueryModule
