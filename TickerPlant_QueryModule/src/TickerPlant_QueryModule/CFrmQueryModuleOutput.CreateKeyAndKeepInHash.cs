/*
 * Turns one strategy condition, kept as a one-row DataTable named after the condition inside an
 * entry of m_objDataSetStrategy, into the indicator request that its STUDYTYPEX code selects. The
 * request is filled from the row's columns, with defaults for absent columns, and passed to the
 * matching CreateKeyFor... builder. The keys the builder returns are recorded in
 * m_objKeyStratCondPosHash, which maps each key to an inner Hashtable of "strategy:condition"
 * names and an int index. A new key takes the current m_nIndexCode; a key already present keeps
 * its stored index for every later condition. Exceptions are logged and swallowed.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Net.Sockets;


using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_BSE;
using TickerPlant_TPContributors;
using TickerPlant_UI;

using TickerPlant_Common;
using TickerPlant_MCX_SE;
using FennoRel;

namespace TickerPlant_QueryModule
{
    public partial class CFrmQueryModuleOutput : frmUIBase
    {
        /// <summary>
        /// Builds and registers the keys for one condition. f_nDataSetCount selects the strategy
        /// data set and f_strConditionName names the table inside it. f_strStrategyName is used
        /// only to form the "strategy:condition" entry. Only row 0 of the condition table is read,
        /// and any further rows are ignored. The method returns nothing: its whole effect is the
        /// change to m_objKeyStratCondPosHash. It reads m_nIndexCode but never changes it.
        /// </summary>
        private void CreateKeyAndKeepInHash( short f_nDataSetCount, string f_strStrategyName, string f_strConditionName)
        {

            // Every step, from the table lookup to the hash updates, sits inside this try. If a
            // field conversion fails, the rest of the condition is abandoned before the hash loop,
            // so no keys are stored. If something fails inside the loop, the keys already added
            // for earlier list entries stay in the hash.
            try
            {
                // The name is trimmed before any lookup, so the trimmed name both finds the
                // condition table and builds the "strategy:condition" entry. Example: strategy
                // "S1" with condition " C2 " reads table "C2" and stores "S1:C2". A null condition
                // name throws here, and the exception is logged below.
                f_strConditionName = f_strConditionName.Trim();
                // Starts as an empty list so that a study code with no case below leaves nothing
                // to register. Every case replaces it with the list returned by its builder. That
                // list may be null, which is checked before the registration loop.
                ArrayList arrCreatedKeys = new ArrayList();

                // STUDYTYPEX is the only column read without a Columns.Contains guard, so every
                // condition table must have it. A missing column makes the DataRow indexer throw
                // ArgumentException, and a DBNull cell makes Convert throw; both end in the log
                // below. The cell is converted from whatever type it holds, not from its text. The
                // switch has no default branch, so a code with no matching case leaves
                // arrCreatedKeys empty and the condition registers no keys.
                switch (Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"]))
                {
                    // Six study codes share the moving-average request. The same STUDYTYPEX value
                    // is copied into MovingAvgType1 below, so the builder still learns which of
                    // the six was chosen; for example, code 36 gives MovingAvgType1 = 36.
                    case 1:
                    case 2:
                    case 3:
                    case 36:
                    case 37:
                    case 38:
                        tagInfoFeedMovAvgProfileReq objMovAvg;

                        objMovAvg = new tagInfoFeedMovAvgProfileReq();

                        // Each field follows one pattern. If the column exists, the row 0 cell is
                        // turned to text and parsed with Convert.ToInt16; if the column is absent,
                        // the default string is parsed instead. The default covers only a missing
                        // column. A present column holding DBNull yields text that cannot be
                        // parsed, so Convert throws and the catch logs it. The parse is Int16:
                        // "12" gives 12, while "12.5" or "40000" throw and stop this condition.
                        objMovAvg.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objMovAvg.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objMovAvg.FieldType1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPEX"].ToString() : "0");
                        objMovAvg.FieldType2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPEY"].ToString() : "0");
                        // MovingAvgType1 re-reads STUDYTYPEX, the same cell the switch used, while
                        // MovingAvgType2 comes from STUDYTYPEY and can hold a different code. The
                        // two X/Y pairs for field type and period above follow the same split
                        // between the X and Y columns.
                        objMovAvg.MovingAvgType1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objMovAvg.MovingAvgType2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEY"].ToString() : "0");
                        objMovAvg.Period1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIODX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIODX"].ToString() : "0");
                        objMovAvg.Period2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIODY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIODY"].ToString() : "0");
                        // Request field names and column names do not line up one for one.
                        // xOfPeriod1 is filled from PERCENTAGEZ, and the next two lines fill
                        // Period3 from OFFSET1 and FieldType3 from OFFSET2. Anyone renaming
                        // columns in the strategy tables must keep this mapping in step, or the
                        // builder will receive zeros from the defaults.
                        objMovAvg.xOfPeriod1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objMovAvg.Period3 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("OFFSET1") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["OFFSET1"].ToString() : "0");
                        objMovAvg.FieldType3 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("OFFSET2") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["OFFSET2"].ToString() : "0");

                        // QueryIndicator and NoOfBars fall back to 1, not 0, when their columns
                        // are absent. The same default of 1 is used wherever these two fields are
                        // filled in the cases below.
                        objMovAvg.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objMovAvg.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");

                    // The HA column chooses between two builders. If the column is missing, or its
                    // value is anything other than the text "1", the plain CreateKeyForMovAvg is
                    // used. Only a cell whose string form is exactly "1" selects
                    // CreateKeyForMovAvgHA. For example, an int 1 or the string "1" matches, but
                    // "1.0", " 1" or a bool true (which becomes "True") does not.
                    if (m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("HA"))
                    {
                        if (Convert.ToString(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["HA"]).ToString() == (1).ToString())
                        {
                            // The HA builder receives the very same filled request object as the
                            // plain builder would. Only the choice of builder depends on the HA
                            // cell, not any request field.
                            arrCreatedKeys = CreateKeyForMovAvgHA(objMovAvg);
                        }
                        else
                            arrCreatedKeys = CreateKeyForMovAvg(objMovAvg);
                    }
                    else
                    {
                        arrCreatedKeys = CreateKeyForMovAvg(objMovAvg);
                    }

               
                        // This break is reached after either builder has run, so arrCreatedKeys
                        // holds that builder's list, or null, when the registration loop starts.
                        break;

                    // Code 33 fills a tagInfoFeedDEMAProfileReq with the same column-to-field
                    // mapping as the moving-average case, minus the OFFSET1 and OFFSET2 columns.
                    // It has no HA branch, so every code-33 condition goes to CreateKeyForDEMA.
                    case 33:

                        tagInfoFeedDEMAProfileReq objDEMA;

                        objDEMA = new tagInfoFeedDEMAProfileReq();

                        objDEMA.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objDEMA.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objDEMA.FieldType1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPEX"].ToString() : "0");
                        objDEMA.FieldType2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPEY"].ToString() : "0");
                        // DEMAType1 takes the study code itself, which holds 33 here because that
                        // code led to this case. DEMAType2 comes from STUDYTYPEY.
                        objDEMA.DEMAType1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objDEMA.DEMAType2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEY"].ToString() : "0");
                        objDEMA.Period1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIODX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIODX"].ToString() : "0");
                        objDEMA.Period2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIODY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIODY"].ToString() : "0");
                        objDEMA.xOfPeriod1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objDEMA.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objDEMA.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");

                        arrCreatedKeys = CreateKeyForDEMA(objDEMA);

                        break;

                    // Code 34 mirrors code 33 field for field, filling tagInfoFeedTEMAProfileReq
                    // and calling CreateKeyForTEMA. When a column is added to one of these two
                    // cases, the other reads the same columns and needs the same change to stay
                    // matched.
                    case 34:
                        tagInfoFeedTEMAProfileReq objTEMA;

                        objTEMA = new tagInfoFeedTEMAProfileReq();

                        objTEMA.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objTEMA.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objTEMA.FieldType1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPEX"].ToString() : "0");
                        objTEMA.FieldType2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPEY"].ToString() : "0");
                        objTEMA.TEMAType1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objTEMA.TEMAType2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEY"].ToString() : "0");
                        objTEMA.Period1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIODX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIODX"].ToString() : "0");
                        objTEMA.Period2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIODY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIODY"].ToString() : "0");
                        objTEMA.xOfPeriod1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objTEMA.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objTEMA.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");

                        arrCreatedKeys = CreateKeyForTEMA(objTEMA);

                        break;

                    // Code 7 builds a tagInfoFeedQMVolumeProfileReq. Unlike most cases, its
                    // DataDurationPeriod defaults to 1, not 0, when DATADURATION is absent. It has
                    // no NOOFBARS field, so only QueryIndicator uses the default of 1.
                    case 7:
                        tagInfoFeedQMVolumeProfileReq objVolume;

                        objVolume = new tagInfoFeedQMVolumeProfileReq();

                        objVolume.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objVolume.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "1");
                        objVolume.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        // The two moving-average type codes come from MOVAVGX and MOVAVGY here.
                        // Most other cases take their moving-average type from STUDYTYPEY, while
                        // in this case STUDYTYPEX fills only StudyType.
                        objVolume.MovAvgTypeX = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("MOVAVGX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["MOVAVGX"].ToString() : "0");
                        objVolume.MovAvgTypeY = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("MOVAVGY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["MOVAVGY"].ToString() : "0");
                        // The periods come from VOLPERIODX and VOLPERIODY, not PERIODX and
                        // PERIODY. A table that carries only PERIODX/PERIODY therefore sends
                        // PeriodX and PeriodY of 0 to the builder.
                        objVolume.PeriodX = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("VOLPERIODX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["VOLPERIODX"].ToString() : "0");
                        objVolume.PeriodY = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("VOLPERIODY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["VOLPERIODY"].ToString() : "0");
                        objVolume.zPercent = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objVolume.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");

                        // HA is not consulted for code 7 or 8. It is read only for codes 1, 2, 3,
                        // 36, 37 and 38, for code 5, and for both branches of code 18.
                        arrCreatedKeys = CreateKeyForVolume(objVolume);

                        break;

                    // Code 8 mirrors code 7. It has the same field set and the same DATADURATION
                    // default of 1, and it also parses zPercent as a double. Its request goes to
                    // CreateKeyForOI.
                    case 8:
                        tagInfoFeedQMOIProfileReq objOI;

                        objOI = new tagInfoFeedQMOIProfileReq();

                        objOI.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objOI.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "1");
                        objOI.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objOI.MovAvgTypeX = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("MOVAVGX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["MOVAVGX"].ToString() : "0");
                        objOI.MovAvgTypeY = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("MOVAVGY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["MOVAVGY"].ToString() : "0");
                        // The periods are read from OIPERIODX and OIPERIODY, so a code-8 table
                        // needs those column names. VOLPERIODX and VOLPERIODY from the code-7
                        // layout are ignored here.
                        objOI.PeriodX = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("OIPERIODX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["OIPERIODX"].ToString() : "0");
                        objOI.PeriodY = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("OIPERIODY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["OIPERIODY"].ToString() : "0");
                        objOI.zPercent = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objOI.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");

                        arrCreatedKeys = CreateKeyForOI(objOI);


                        break;

                    // Code 5 fills tagInfoFeedMACDProfileReq from LONGPERIOD, SHORTPERIOD and
                    // SIGNALPERIOD plus the shared columns. Its single FieldType comes from
                    // FIELDTYPE, not FIELDTYPEX. The assignments are in a different order from
                    // other cases, but no field depends on another, so their order does not
                    // matter.
                    case 5:
                        tagInfoFeedMACDProfileReq objMACD;

                        objMACD = new tagInfoFeedMACDProfileReq();

                        objMACD.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objMACD.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        // LONGPERIOD and SHORTPERIOD are passed on exactly as read. Nothing in
                        // this method relates one to the other, so whatever pair the table holds
                        // reaches the builder.
                        objMACD.LongTermPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("LONGPERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["LONGPERIOD"].ToString() : "0");
                        objMACD.ShortTermPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("SHORTPERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["SHORTPERIOD"].ToString() : "0");
                        objMACD.SignalPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("SIGNALPERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["SIGNALPERIOD"].ToString() : "0");
                        // Here PERCENTAGEZ is parsed as Int16, so the cell must hold a whole
                        // number from -32768 to 32767. Text such as "0.5" throws FormatException,
                        // and the condition is dropped with a log entry.
                        objMACD.zPercent = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objMACD.FieldType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPE"].ToString() : "0");
                        objMACD.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objMACD.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objMACD.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");

                     
                    // The HA rule is the same as in the moving-average case. Only the exact text
                    // "1" routes to CreateKeyForMACD_HA; a missing HA column or any other value
                    // uses CreateKeyForMACD.
                    if (m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("HA"))
                    {
                        if (Convert.ToString(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["HA"]).ToString() == (1).ToString())
                        {
                            arrCreatedKeys = CreateKeyForMACD_HA(objMACD);
                        }
                        else
                            arrCreatedKeys = CreateKeyForMACD(objMACD);
                    }
                    else
                    {
                        arrCreatedKeys = CreateKeyForMACD(objMACD);
                    }
                    break;

                    // Code 4 fills tagInfoFeedBollingerProfileReq. Its FieldType reads FIELDTYPEX
                    // while OHLCFieldType reads FIELDTYPEY, and PERIODX gives the main period.
                    case 4:

                        tagInfoFeedBollingerProfileReq objBollinger;

                        objBollinger = new tagInfoFeedBollingerProfileReq();

                        objBollinger.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objBollinger.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objBollinger.FieldType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPEX"].ToString() : "0");
                        // When FIELDTYPEY is absent, the default is CLOSE from
                        // CQueryModuleConstants.InfoFeedFieldType. The enum is converted to its
                        // Int16 value, then to text, then parsed back by the outer
                        // Convert.ToInt16, so the result is simply that enum's number. This is the
                        // only field in the case whose default is not a literal 0 or 1.
                        objBollinger.OHLCFieldType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPEY"].ToString() : Convert.ToString(Convert.ToInt16(CQueryModuleConstants.InfoFeedFieldType.CLOSE)));
                        objBollinger.Period = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIODX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIODX"].ToString() : "0");
                        // STDDEVPERIOD is read only in this case. A table without that column
                        // sends a StandardDevPeriod of 0 to the builder.
                        objBollinger.StandardDevPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STDDEVPERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STDDEVPERIOD"].ToString() : "0");
                        objBollinger.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        // zPercent is an Int16 parse in this case, so a fractional PERCENTAGEZ
                        // cell stops the condition rather than being rounded.
                        objBollinger.zPercent = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objBollinger.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objBollinger.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");
                        arrCreatedKeys = CreateKeyForBollinger(objBollinger);

                        break;

                    // Code 43 uses the Bollinger layout without STDDEVPERIOD, including the same
                    // CLOSE default for OHLCFieldType. Its request goes to CreateKeyForDonchian.
                    case 43:

                        tagInfoFeedDonchianProfileReq objDonchian;

                        objDonchian = new tagInfoFeedDonchianProfileReq();

                        objDonchian.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objDonchian.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objDonchian.FieldType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPEX"].ToString() : "0");
                        objDonchian.OHLCFieldType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPEY"].ToString() : Convert.ToString(Convert.ToInt16(CQueryModuleConstants.InfoFeedFieldType.CLOSE)));
                        objDonchian.Period = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIODX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIODX"].ToString() : "0");
                        objDonchian.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objDonchian.zPercent = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objDonchian.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objDonchian.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");
                        arrCreatedKeys = CreateKeyForDonchian(objDonchian);

                        break;

                    // Code 45 fills tagInfoFeedCMOProfileReq. HIGHVALUE, LOWVALUE and
                    // OVERBOUGHTSOLD are all parsed as Int16, so the threshold cells must hold
                    // whole numbers, and so must PERCENTAGEZ.
                    case 45:

                        tagInfoFeedCMOProfileReq objCMO;

                        objCMO = new tagInfoFeedCMOProfileReq();

                        objCMO.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objCMO.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objCMO.MovingAvgType1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objCMO.MovingAvgType2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEY"].ToString() : "0");
                        // This case reads PERIOD and CMOPERIOD for its two periods. The PERIODX
                        // and PERIODY columns of the moving-average family are ignored here, even
                        // if present.
                        objCMO.Period = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIOD"].ToString() : "0");
                        objCMO.CMOPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CMOPERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CMOPERIOD"].ToString() : "0");
                        objCMO.FieldType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPE"].ToString() : "0");
                        objCMO.HighValue = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("HIGHVALUE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["HIGHVALUE"].ToString() : "0");
                        objCMO.LowValue = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("LOWVALUE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["LOWVALUE"].ToString() : "0");
                        objCMO.OverBoughtSold = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("OVERBOUGHTSOLD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["OVERBOUGHTSOLD"].ToString() : "0");
                        objCMO.zPercent = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objCMO.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objCMO.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");

                        arrCreatedKeys = CreateKeyForCMO(objCMO);

                        break;

                    // Code 10 fills tagInfoFeedSuperTrendProfileReq. MULTIPLIER is the only field
                    // here parsed as a double, so fractional multipliers such as "2.5" are
                    // accepted. PERIOD, FIELDTYPE and PERCENTAGEZ must be whole numbers.
                    case 10:

                        tagInfoFeedSuperTrendProfileReq objSuperTrend;

                        objSuperTrend = new tagInfoFeedSuperTrendProfileReq();

                        objSuperTrend.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objSuperTrend.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objSuperTrend.Period = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIOD"].ToString() : "0");
                        objSuperTrend.Multiplier = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("MULTIPLIER") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["MULTIPLIER"].ToString() : "0");
                        objSuperTrend.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objSuperTrend.zPercent = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objSuperTrend.FieldType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPE"].ToString() : "0");
                        objSuperTrend.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objSuperTrend.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");

                        arrCreatedKeys = CreateKeyForSuperTrend(objSuperTrend);
                        break;

                    // Code 11 fills tagInfoFeedParabolicSARProfileReq. MINACC, ACCSTEP and MAXACC
                    // are parsed as doubles with the current culture, and a missing column gives 0
                    // for each. The three values reach the builder exactly as read.
                    case 11:

                        tagInfoFeedParabolicSARProfileReq objPSAR;

                        objPSAR = new tagInfoFeedParabolicSARProfileReq();

                        objPSAR.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objPSAR.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objPSAR.MinAcc = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("MINACC") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["MINACC"].ToString() : "0");
                        objPSAR.AccStep = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("ACCSTEP") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["ACCSTEP"].ToString() : "0");
                        objPSAR.MaxAcc = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("MAXACC") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["MAXACC"].ToString() : "0");
                        // In this case zPercent is Int16 while the three acceleration values are
                        // doubles, so "0.02" is accepted in ACCSTEP but would throw in
                        // PERCENTAGEZ.
                        objPSAR.zPercent = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objPSAR.FieldType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPE"].ToString() : "0");
                        objPSAR.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objPSAR.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objPSAR.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");

                        arrCreatedKeys = CreateKeyForParabolicSAR(objPSAR);
                        break;

                    // Code 9 fills tagInfoFeedRSIProfileReq with the same shape as code 45. PERIOD
                    // and RSIPERIOD give the periods, and HIGHVALUE, LOWVALUE and OVERBOUGHTSOLD
                    // are Int16 thresholds.
                    case 9:

                        tagInfoFeedRSIProfileReq objRSI;

                        objRSI = new tagInfoFeedRSIProfileReq();

                        objRSI.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objRSI.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objRSI.MovingAvgType1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objRSI.MovingAvgType2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEY"].ToString() : "0");
                        objRSI.Period = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIOD"].ToString() : "0");
                        objRSI.RSIPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("RSIPERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["RSIPERIOD"].ToString() : "0");
                        objRSI.FieldType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPE"].ToString() : "0");
                        objRSI.HighValue = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("HIGHVALUE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["HIGHVALUE"].ToString() : "0");
                        objRSI.LowValue = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("LOWVALUE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["LOWVALUE"].ToString() : "0");
                        objRSI.OverBoughtSold = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("OVERBOUGHTSOLD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["OVERBOUGHTSOLD"].ToString() : "0");
                        objRSI.zPercent = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objRSI.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objRSI.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");
                       
                        arrCreatedKeys = CreateKeyForRSI(objRSI);
                        break;

                    // Code 39 fills tagInfoFeedQMAROONProfileReq. Its Value field is read from the
                    // OVERBOUGHTSOLD column, MovAvgPeriod from PERIOD and AROONPERIOD from the
                    // column of that name. Renaming any of these columns changes which request
                    // field is filled or leaves it at 0.
                    case 39:

                        tagInfoFeedQMAROONProfileReq objAROON;

                        objAROON = new tagInfoFeedQMAROONProfileReq();

                        objAROON.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objAROON.Value = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("OVERBOUGHTSOLD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["OVERBOUGHTSOLD"].ToString() : "0");
                        objAROON.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objAROON.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objAROON.MovingAvgType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEY"].ToString() : "0");
                        objAROON.MovAvgPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIOD"].ToString() : "0");
                        objAROON.AROONPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("AROONPERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["AROONPERIOD"].ToString() : "0");
                        objAROON.zPercent = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objAROON.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objAROON.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");
                        arrCreatedKeys = CreateKeyForAROON(objAROON);


                         break;

                    // Code 35 fills tagInfoFeedATRProfileReq. Its fields are named
                    // DataDuarationPeriod, ZpercentOfPeriod and NumberOfBars, but they take the
                    // usual DATADURATION, PERCENTAGEZ and NOOFBARS columns.
                    case 35:

                        tagInfoFeedATRProfileReq objATR;

                        objATR = new tagInfoFeedATRProfileReq();

                        objATR.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objATR.DataDuarationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objATR.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objATR.MovingAvgType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEY"].ToString() : "0");
                        objATR.MovingAvgPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIOD"].ToString() : "0");
                        objATR.ATRPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("ATRPERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["ATRPERIOD"].ToString() : "0");
                        objATR.MovingAvgFieldType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPE"].ToString() : "0");
                        objATR.ZpercentOfPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objATR.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objATR.NumberOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");
                        // ATRBARCONDITION is read only in this case. Like QueryIndicator and
                        // NumberOfBars, it falls back to 1 when the column is absent.
                        objATR.BarConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("ATRBARCONDITION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["ATRBARCONDITION"].ToString() : "1");
                        arrCreatedKeys = CreateKeyForATR(objATR);
                        break;

                    // Code 13 fills tagInfoFeedROCProfileReq. ROCPERIOD and ROCFIELDTYPE fill
                    // ROCPeriod and ROCFieldType, while PERIOD and STUDYTYPEY fill Period and
                    // MovingAvgType2.
                    case 13:

                        tagInfoFeedROCProfileReq objROC;

                        objROC = new tagInfoFeedROCProfileReq();

                        objROC.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objROC.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objROC.MovingAvgType1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objROC.MovingAvgType2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEY"].ToString() : "0");
                        objROC.Period = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIOD"].ToString() : "0");
                        objROC.ROCPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("ROCPERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["ROCPERIOD"].ToString() : "0");
                        objROC.ROCFieldType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("ROCFIELDTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["ROCFIELDTYPE"].ToString() : "0");
                        // ROCVALUE is parsed as a double, so fractional thresholds are allowed.
                        // zPercent on the next line must still be a whole Int16.
                        objROC.ROCValue = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("ROCVALUE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["ROCVALUE"].ToString() : "0");
                        objROC.zPercent = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objROC.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objROC.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");

                        arrCreatedKeys = CreateKeyForROC(objROC);
                        break;

                    // Code 14 fills tagInfoFeedCCIProfileReq. Unlike the code 9 and code 45 cases,
                    // it reads no FIELDTYPE, HIGHVALUE or LOWVALUE, only OVERBOUGHTSOLD as its
                    // Int16 threshold.
                    case 14:

                        tagInfoFeedCCIProfileReq objCCI;

                        objCCI = new tagInfoFeedCCIProfileReq();

                        objCCI.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objCCI.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objCCI.MovingAvgType1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objCCI.MovingAvgType2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEY"].ToString() : "0");
                        objCCI.Period = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIOD"].ToString() : "0");
                        objCCI.CCIPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CCIPERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CCIPERIOD"].ToString() : "0");
                        objCCI.OverBoughtSold = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("OVERBOUGHTSOLD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["OVERBOUGHTSOLD"].ToString() : "0");
                        objCCI.zPercent = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objCCI.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objCCI.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");

                        arrCreatedKeys = CreateKeyForCCI(objCCI);
                        break;

                    // Code 15 fills tagInfoFeedTRIXProfileReq with the same layout as code 13,
                    // using TRIXPERIOD, TRIXFIELDTYPE and TRIXVALUE instead. TRIXVALUE is the
                    // threshold parsed as a double.
                    case 15:

                        tagInfoFeedTRIXProfileReq objTRIX;

                        objTRIX = new tagInfoFeedTRIXProfileReq();

                        objTRIX.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objTRIX.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objTRIX.MovingAvgType1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objTRIX.MovingAvgType2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEY"].ToString() : "0");
                        objTRIX.Period = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIOD"].ToString() : "0");
                        objTRIX.TRIXPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("TRIXPERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["TRIXPERIOD"].ToString() : "0");
                        objTRIX.TRIXFieldType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("TRIXFIELDTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["TRIXFIELDTYPE"].ToString() : "0");
                        objTRIX.TRIXValue = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("TRIXVALUE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["TRIXVALUE"].ToString() : "0");
                        objTRIX.zPercent = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objTRIX.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objTRIX.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");

                        arrCreatedKeys = CreateKeyForTRIX(objTRIX);
                        break;

                    // Code 12 fills tagInfoFeedStochasticProfileReq. It reads three separate
                    // periods: STOCHASTICPERIOD, SMOOTHPERIOD and PERIOD. It parses PERCENTAGEZ as
                    // a double, unlike the Int16 parse in cases 5, 9 and 45.
                    case 12:

                        tagInfoFeedStochasticProfileReq objStochastic;

                        objStochastic = new tagInfoFeedStochasticProfileReq();

                        objStochastic.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objStochastic.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objStochastic.MovingAvgType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEY"].ToString() : "0");
                        objStochastic.StochasticPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STOCHASTICPERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STOCHASTICPERIOD"].ToString() : "0");
                        objStochastic.SmoothPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("SMOOTHPERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["SMOOTHPERIOD"].ToString() : "0");
                        objStochastic.Period = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIOD"].ToString() : "0");
                        objStochastic.OverBoughtSold = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("OVERBOUGHTSOLD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["OVERBOUGHTSOLD"].ToString() : "0");
                        objStochastic.zPercent = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objStochastic.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objStochastic.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objStochastic.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");

                        arrCreatedKeys = CreateKeyForStochastic(objStochastic);
                        break;

                    // Code 16 fills tagInfoFeedKeltnerProfileReq. FACTOR is parsed as Int16, so a
                    // factor cell must be a whole number; "1.5" throws and drops the condition.
                    // VALUE and PERCENTAGEZ are parsed as doubles.
                    case 16:

                        tagInfoFeedKeltnerProfileReq objKeltner;

                        objKeltner = new tagInfoFeedKeltnerProfileReq();

                        objKeltner.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objKeltner.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objKeltner.Period = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIOD"].ToString() : "0");
                        objKeltner.Factor = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FACTOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FACTOR"].ToString() : "0");
                        objKeltner.Value = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("VALUE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["VALUE"].ToString() : "0");
                        objKeltner.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objKeltner.MovingAvgType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEY"].ToString() : "0");
                        objKeltner.zPercent = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objKeltner.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objKeltner.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");

                        arrCreatedKeys = CreateKeyForKeltner(objKeltner);
                        break;

                    // Code 18 chooses between two request types by table shape alone. A table
                    // without a PERIODY column becomes a tagInfoFeedPriceQueryProfileReq; a table
                    // with PERIODY becomes a tagInfoFeedNPriceScannerProfileReq. The PERIODY value
                    // is not read in either branch, only its presence matters.
                    case 18:

                        if (!m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIODY"))
                        {
                            tagInfoFeedPriceQueryProfileReq objPriceQry;

                            objPriceQry = new tagInfoFeedPriceQueryProfileReq();

                            objPriceQry.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                            objPriceQry.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                            objPriceQry.Period = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIOD"].ToString() : "0");
                            // Period2 reads the N2BAR column here, while the scanner branch fills
                            // its Period2 from XOFPERIOD1. The two request types use different
                            // column names for their second period.
                            objPriceQry.Period2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("N2BAR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["N2BAR"].ToString() : "0");
                            objPriceQry.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                            objPriceQry.zPercent = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                            // Xpercent reads PERCENTAGEZ2, a column used only in this branch. Both
                            // percentages in this branch are parsed as doubles.
                            objPriceQry.Xpercent = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ2") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ2"].ToString() : "0");
                            objPriceQry.FieldType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPE"].ToString() : "0");
                            objPriceQry.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");

                        // The HA rule is the same as in the moving-average case.
                        // CreateKeyForPriceQuery and CreateKeyForPriceQuery_HA are called with a
                        // tagInfoFeedPriceQueryProfileReq here and with a
                        // tagInfoFeedNPriceScannerProfileReq in the other branch. Each name
                        // therefore resolves to an overload chosen at compile time by the request
                        // type.
                        if (m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("HA"))
                        {
                            if (Convert.ToString(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["HA"]).ToString() == (1).ToString())
                            {
                                arrCreatedKeys = CreateKeyForPriceQuery_HA(objPriceQry);
                            }
                            else
                                arrCreatedKeys = CreateKeyForPriceQuery(objPriceQry);
                        }
                        else
                        {
                            arrCreatedKeys = CreateKeyForPriceQuery(objPriceQry);
                        }
                        }
                        else
                        {
                            // This branch runs only when PERIODY exists. Period1 comes from
                            // PERIOD, and the two field types come from FIELDTYPE and FIELDTYPEX.
                            // Zpercent is parsed as Int16 here, unlike the double zPercent in the
                            // price-query branch.
                            tagInfoFeedNPriceScannerProfileReq objPriceScanner;

                            objPriceScanner = new tagInfoFeedNPriceScannerProfileReq();

                            objPriceScanner.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                            objPriceScanner.DataDuarationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                            objPriceScanner.Period1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIOD"].ToString() : "0");
                            objPriceScanner.Period2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("XOFPERIOD1") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["XOFPERIOD1"].ToString() : "0");
                            objPriceScanner.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                            objPriceScanner.Zpercent = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                            objPriceScanner.FieldType1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPE"].ToString() : "0");
                            objPriceScanner.FieldType2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPEX"].ToString() : "0");
                            objPriceScanner.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                          
                        if (m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("HA"))
                        {
                            if (Convert.ToString(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["HA"]).ToString() == (1).ToString())
                            {
                                arrCreatedKeys = CreateKeyForPriceQuery_HA(objPriceScanner);
                            }
                            else
                                arrCreatedKeys = CreateKeyForPriceQuery(objPriceScanner);
                        }
                        else
                        {
                            arrCreatedKeys = CreateKeyForPriceQuery(objPriceScanner);
                        }
                        }
                        // Both branches of code 18 reach this single break, with arrCreatedKeys
                        // set by whichever builder ran.
                        break;

                    // Code 17 fills tagInfoFeedADXProfileReq. ADXVALUE and PERCENTAGEZ are parsed
                    // as doubles, while the periods from PERIOD and ADXPERIOD are Int16.
                    case 17:

                        tagInfoFeedADXProfileReq objADX;

                        objADX = new tagInfoFeedADXProfileReq();

                        objADX.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objADX.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objADX.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objADX.MovingAvgType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEY"].ToString() : "0");
                        objADX.Period = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIOD"].ToString() : "0");
                        objADX.ADXPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("ADXPERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["ADXPERIOD"].ToString() : "0");
                        objADX.ADXValue = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("ADXVALUE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["ADXVALUE"].ToString() : "0");
                        objADX.zPercent = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objADX.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objADX.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");
                        arrCreatedKeys = CreateKeyForADX(objADX);
                        break;

                    // Code 19 fills tagInfoFeedWilliamsProfileReq. MovAvgType comes from
                    // STUDYTYPEY, the periods from PERIOD and WILLIAMSPERIOD, and OVERBOUGHTSOLD
                    // is an Int16 threshold. PERCENTAGEZ is a double here.
                    case 19:

                        tagInfoFeedWilliamsProfileReq objWilliams;

                        objWilliams = new tagInfoFeedWilliamsProfileReq();

                        objWilliams.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objWilliams.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objWilliams.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objWilliams.MovAvgType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEY"].ToString() : "0");
                        objWilliams.Period = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIOD"].ToString() : "0");
                        objWilliams.WilliamsPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("WILLIAMSPERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["WILLIAMSPERIOD"].ToString() : "0");
                        objWilliams.OverBoughtSold = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("OVERBOUGHTSOLD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["OVERBOUGHTSOLD"].ToString() : "0");
                        objWilliams.zPercent = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objWilliams.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objWilliams.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");
                        
                        arrCreatedKeys = CreateKeyForWilliams(objWilliams);
                        break;

                    // Code 20 fills tagInfoFeedPivotPointProfileReq from PIVOTPOINTFIELDTYPE and
                    // FORMULATYPE. It reads no period or NOOFBARS columns, and its zPercent is an
                    // Int16.
                    case 20:

                        tagInfoFeedPivotPointProfileReq objPivotPoint;

                        objPivotPoint = new tagInfoFeedPivotPointProfileReq();

                        objPivotPoint.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objPivotPoint.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objPivotPoint.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objPivotPoint.FieldType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PIVOTPOINTFIELDTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PIVOTPOINTFIELDTYPE"].ToString() : "0");
                        objPivotPoint.FormulaType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FORMULATYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FORMULATYPE"].ToString() : "0");
                        objPivotPoint.zPercent = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objPivotPoint.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");

                        arrCreatedKeys = CreateKeyForPivotPoint(objPivotPoint);
                        break;

                    // Code 21 fills tagInfoFeedSwingProfileReq. SWINGFIELDTYPE supplies FieldType,
                    // and SWINGPERCENT, parsed as a double, supplies SwingPercent; PERCENTAGEZ is
                    // a double as well.
                    case 21:

                        tagInfoFeedSwingProfileReq objSwing;

                        objSwing = new tagInfoFeedSwingProfileReq();

                        objSwing.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objSwing.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objSwing.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objSwing.FieldType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("SWINGFIELDTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["SWINGFIELDTYPE"].ToString() : "0");
                        objSwing.SwingPercent = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("SWINGPERCENT") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["SWINGPERCENT"].ToString() : "0");
                        objSwing.zPercent = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objSwing.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objSwing.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");
                       
                        arrCreatedKeys = CreateKeyForSwing(objSwing);
                        break;
                    // Code 47 fills tagInfoFeedPowerTradeProfileReq from the shared columns only.
                    // Its fields are named DataDuarationPeriod, ZPercent and NumberOfBars, and
                    // PERCENTAGEZ is parsed as a double.
                    case 47:

                        tagInfoFeedPowerTradeProfileReq objPowerTrade;

                        objPowerTrade = new tagInfoFeedPowerTradeProfileReq();

                        objPowerTrade.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objPowerTrade.DataDuarationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objPowerTrade.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objPowerTrade.ZPercent = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objPowerTrade.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objPowerTrade.NumberOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");
                        arrCreatedKeys = CreateKeyForPowerTrade(objPowerTrade);
                        break;

                    // Code 26 fills tagInfoFeedPVTProfileReq from the shared columns only:
                    // condition, duration, study code, a double PERCENTAGEZ, query indicator and
                    // bar count.
                    case 26:
                        tagInfoFeedPVTProfileReq objPVT;

                        objPVT = new tagInfoFeedPVTProfileReq();

                        objPVT.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objPVT.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objPVT.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objPVT.zPercent = Convert.ToDouble(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objPVT.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objPVT.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");
                        
                        arrCreatedKeys = CreateKeyForPVT(objPVT);
                        break;

                    // Codes 24 and 25 build the smallest requests in the method. Only
                    // CONDITIONTYPE, DATADURATION, STUDYTYPEX and QUERYINDICATOR are read, so any
                    // other column in those tables is ignored.
                    case 24:
                        tagInfoFeedOPMProfileReq objOPM;

                        objOPM = new tagInfoFeedOPMProfileReq();

                        objOPM.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objOPM.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objOPM.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objOPM.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        
                        arrCreatedKeys = CreateKeyForOPM(objOPM);
                        break;

                    // Code 25 uses the same four-field layout as code 24 and sends its request to
                    // CreateKeyForPowerBlaster.
                    case 25:

                        tagInfoFeedPowerBlasterProfileReq objPowerBlaster;

                        objPowerBlaster = new tagInfoFeedPowerBlasterProfileReq();

                        objPowerBlaster.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objPowerBlaster.DataDurationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objPowerBlaster.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objPowerBlaster.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        
                        arrCreatedKeys = CreateKeyForPowerBlaster(objPowerBlaster);
                        break;

                    // Eight study codes share tagInfoFeedIchimokuProfileReq, and IchimokuType1
                    // below repeats STUDYTYPEX so the builder can tell them apart. Besides the
                    // usual X/Y columns, this case reads PERIODX2 into SATSPeriod and PERIODY2
                    // into SAKSPeriod.
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                    case 40:
                    case 41:
                    case 42:

                        tagInfoFeedIchimokuProfileReq objIchimoku;

                        objIchimoku = new tagInfoFeedIchimokuProfileReq();

                        objIchimoku.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objIchimoku.DataDuarationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objIchimoku.FieldType1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPEX"].ToString() : "0");
                        objIchimoku.FieldType2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPEY"].ToString() : "0");
                        objIchimoku.IchimokuType1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objIchimoku.IchimokuType2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEY"].ToString() : "0");
                        objIchimoku.Period1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIODX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIODX"].ToString() : "0");
                        objIchimoku.Period2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIODY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIODY"].ToString() : "0");
                        objIchimoku.xofPeriod1 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objIchimoku.xofPeriod2 = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objIchimoku.SATSPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIODX2") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIODX2"].ToString() : "0");
                        objIchimoku.SAKSPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIODY2") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIODY2"].ToString() : "0");
                        objIchimoku.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objIchimoku.NoOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");                        
                        arrCreatedKeys = CreateKeyForIchimoku(objIchimoku);
                        break;

                    // Code 44 fills tagInfoFeedCMFProfileReq with the same column set as the code
                    // 35 case except ATRBARCONDITION, using CMFPERIOD for CMFPeriod.
                    case 44:
                        tagInfoFeedCMFProfileReq objCMF;

                        objCMF = new tagInfoFeedCMFProfileReq();

                        objCMF.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objCMF.DataDuarationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objCMF.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objCMF.MovingAvgType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEY"].ToString() : "0");
                        objCMF.MovingAvgPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIOD"].ToString() : "0");
                        objCMF.CMFPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CMFPERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CMFPERIOD"].ToString() : "0");
                        objCMF.MovingAvgFieldType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPE"].ToString() : "0");
                        objCMF.ZpercentOfPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objCMF.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objCMF.NumberOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");
                        arrCreatedKeys = CreateKeyForCMF(objCMF);
                        break;
                    // Code 46 fills tagInfoFeedHVProfileReq with the code 44 layout, using
                    // HVPERIOD in place of CMFPERIOD and adding HVANNUALIZATIONFACTOR.
                    case 46:
                        tagInfoFeedHVProfileReq objHV;

                        objHV = new tagInfoFeedHVProfileReq();

                        objHV.ConditionType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("CONDITIONTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"].ToString() : "0");
                        objHV.DataDuarationPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("DATADURATION") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["DATADURATION"].ToString() : "0");
                        objHV.StudyType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEX") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEX"].ToString() : "0");
                        objHV.MovingAvgType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("STUDYTYPEY") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["STUDYTYPEY"].ToString() : "0");
                        objHV.MovingAvgPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERIOD"].ToString() : "0");
                        objHV.HVPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("HVPERIOD") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["HVPERIOD"].ToString() : "0");
                        // AnnualizationFactor is the only field parsed with Convert.ToInt32.
                        // Values above the Int16 limit, such as 100000, are accepted here, while
                        // every other integer field in the method stops at 32767.
                        objHV.AnnualizationFactor = Convert.ToInt32(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("HVANNUALIZATIONFACTOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["HVANNUALIZATIONFACTOR"].ToString() : "0");                        
                        objHV.MovingAvgFieldType = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("FIELDTYPE") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["FIELDTYPE"].ToString() : "0");
                        objHV.ZpercentOfPeriod = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("PERCENTAGEZ") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["PERCENTAGEZ"].ToString() : "0");
                        objHV.QueryIndicator = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("QUERYINDICATOR") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["QUERYINDICATOR"].ToString() : "1");
                        objHV.NumberOfBars = Convert.ToInt16(m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Columns.Contains("NOOFBARS") == true ? m_objDataSetStrategy[f_nDataSetCount].Tables[f_strConditionName].Rows[0]["NOOFBARS"].ToString() : "1");
                        arrCreatedKeys = CreateKeyForHV(objHV);
                        break;
                }

                // arrTemp holds the inner table for the current key and nIndex holds the index to
                // reuse. Both are reassigned for each key in the loop below.
                Hashtable arrTemp;
                int nIndex;
                // A builder may return null; this check turns that into no registration instead of
                // an exception. An empty list likewise leaves the hash untouched.
                if (arrCreatedKeys != null)
                {
                    // The foreach casts each element to string. A non-string element in the
                    // builder's list would throw InvalidCastException and end the loop, keeping
                    // the entries already added for earlier keys.
                    foreach (string strCreatedKey in arrCreatedKeys)
                    {
                        // On the first sighting of a key, a fresh inner table is created holding
                        // just this strategy:condition with the current m_nIndexCode. Example:
                        // with m_nIndexCode = 5, strategy "S1", condition "C1" and key "K", the
                        // hash gains "K" → {"S1:C1" → 5}.
                        if (!m_objKeyStratCondPosHash.ContainsKey(strCreatedKey))
                        {
                            arrTemp = new Hashtable();
                            // The composite name is the strategy name, a colon, then the trimmed
                            // condition name. Because the names are joined with ':' alone,
                            // strategy "A:B" with condition "C" and strategy "A" with condition
                            // "B:C" both give "A:B:C" and count as the same entry.
                            if (!arrTemp.ContainsKey(f_strStrategyName + Convert.ToString(':') + f_strConditionName))
                            {
                                // The value stored is m_nIndexCode as it stands now. This method
                                // never advances it, so several new keys produced by one call all
                                // get the same index.
                                arrTemp.Add(f_strStrategyName + Convert.ToString(':') + f_strConditionName, m_nIndexCode);
                            }
                            if (!m_objKeyStratCondPosHash.ContainsKey(strCreatedKey))
                            {
                                m_objKeyStratCondPosHash.Add(strCreatedKey, arrTemp);
                            }
                        }
                        else
                        {
                            // When the key is already known, the new condition joins its inner
                            // table and reuses the index stored there instead of m_nIndexCode.
                            // Continuing the example, a later call for "S2:C3" that also yields
                            // "K" while m_nIndexCode = 9 adds "S2:C3" → 5. Every condition sharing
                            // a key thus reports the index the key was first given.
                            nIndex = 0;
                            arrTemp = new Hashtable();
                            arrTemp = ((Hashtable)(m_objKeyStratCondPosHash[strCreatedKey]));
                            // The loop keeps the value of the last entry enumerated. Hashtable
                            // order is not defined, but within this method every entry added to an
                            // inner table copies the value already there. All entries therefore
                            // share one index, and whichever comes last gives the same result.
                            foreach (DictionaryEntry objDataEntry in arrTemp)
                            {
                                // The value is stored as a boxed int, and Convert.ToInt32 turns it
                                // back into an int. If the inner table had no entries, nIndex
                                // would keep the 0 set above.
                                nIndex = Convert.ToInt32(objDataEntry.Value);
                            }
                            // A condition already listed under this key is skipped. Calling the
                            // method again for the same strategy and condition, or a builder
                            // returning the same key twice, therefore changes nothing.
                            if (!arrTemp.ContainsKey(f_strStrategyName + Convert.ToString(':') + f_strConditionName))
                            {
                                arrTemp.Add(f_strStrategyName + Convert.ToString(':') + f_strConditionName, nIndex);
                                m_objKeyStratCondPosHash[strCreatedKey] = arrTemp;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Failures are only logged, with the class and method names, the exception message
                // and the GENERAL_LOG flag. Nothing is rethrown, so the caller cannot tell from
                // this method that a condition registered no keys or only some of them.
                CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyAndKeepInHash()", Ex.Message, Convert.ToInt16(ERRORLOG_FLAGS.GENERAL_LOG));
            }
        }            
    }
}
