/*
 * Builds a chart template string for a backtest. It starts from a fixed base template and fills it
 * with indicator and study segments taken from the backtest parameters. Each parameter dictionary
 * in m_objArrChartBacktestParameter is read key by key into local strings. Then one of two lambdas
 * writes a text segment into the shared local l_strTemplateTemp. Overlay segments are inserted
 * before the **INDICATOR** marker as they are built, and a Heiken Ashi segment goes in front of
 * them when an HA key was seen. Study segments are collected per indicator name and inserted
 * before **STUDIES** after the loop. Last, the frequency code is substituted and the three markers
 * are stripped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Security;
using System.Security.Permissions;
using TickerPlant_Common;
using FennoRel;

namespace VelviNor
{
	public partial class CFrmSelectChart : System.Windows.Forms.Form, TickerPlant_Common.IChartToolbar, TickerPlant_UI.IGeneralUIWindow
    {
        /// <summary>
        /// Returns its result only through f_strChartTemplate and never reads the incoming value.
        /// If any parameter dictionary throws, the error is logged and the template is finished
        /// from whatever was inserted up to that point.
        /// </summary>
        public void loadChartWithBackTest(ref string f_strChartTemplate)
        {
            // These locals are defaults, and they are shared by every parameter dictionary and
            // both lambdas. Apart from the template buffers and l_strIsStudy, none is reset
            // between dictionaries, so a key missing from a later dictionary keeps the value set
            // by an earlier one.
            string l_strMultiplier = "3";
            string l_strAlligatorx = "5";
            string l_strAlligatory = "8";
            string l_strPercent = "10";
            string l_strStdDevPeriod = "";
            string l_strformulatype = "0";
            string l_strtickscan = "1";
            string l_strtickscan1 = "0";
            string l_strOffset1 = "0";
            string l_strOffset2 = "0";
            string l_strHAPeriod = "";
            string l_strIndicatorName = "";
            string l_strIndicatorName1 = "";
            string l_strSubIndicatorPos = "0";
            string l_strSubIndicatorPos1 = "-1";
            string l_strInputNumber = "";
            string l_strInputNumber1 = "";
            string l_strDonChianInput = "0";
            string l_strMinAcc = "0.02";
            string l_strMaxAcc = "0.02";
            string l_strAccStep = "0.02";
            string l_strTSP = "";
            string l_strKSP = "";
            string l_strSSB = "";
            string l_strtempStudyPeriod = "";
            string l_strtempStudyValue = "";
            string l_strNoOfMovAvg = "0";
            // Defaults to 2, so the second indicator segment is emitted unless NO_OF_INDICATOR
            // says otherwise.
            int l_intNoOfIndi = 2;
            bool l_strIsIndicator = false;
            bool l_strIsStudy = false;
            bool bisHA = false;
            // Base template with three placeholder markers. Segments are inserted in front of
            // **INDICATOR** and **STUDIES**, and all three markers are removed at the end with
            // Remove(IndexOf(...)). If a marker is missing, IndexOf returns -1 and Remove throws
            // outside the try block. The VolumeChart pane text here must match the search string
            // used near the end character for character, or the study replacement silently does
            // nothing.
            string l_charttemplate = "Adv#TChart@3001@4|1|0|4300|EQ|N@255*255*255@255*255*255@0*0*0@200*200*200@None@None@yfont=10@protected=false@password~@Global=0@Security=2@UserId~VElDS0VS@Expiry~@UserRequired=false@ExpiryRequired=false@#|LTPChart|4|0.7|1.0|1.0|0*255*0|204*0*0|79.60141|1|true|true|true|true|0|true|false|false|126|0|false|153*102*255|153*102*255|1|7|30|95.0|1144|true|10|1.0|1.0|1.0|false|200*200*200|0|1.0|0|10|0|false| |  |false|false|**INDICATOR**@#|VolumeChart|0*255*0|204*0*0|2|20.281359|0.7|1.0|1.0||false|0**STUDIES**<APPLY>**BACKTEST**#TPNT#<ClosePriceFlag>false</ClosePriceFlag><ColorFlag>false</ColorFlag>";
            string l_strTemplateTemp = "";
            string l_stroversold = "30.0";
            string l_stroverBought = "70.0";
            string l_strHAtempTemplate = "";
            string l_strHAIndicator = "";
            string l_strAnnualiztnFactor = "252";
            // Maps an indicator name to its finished study-pane segment. Each name is built only
            // once, and later overlays for the same name are appended to the stored text.
            Dictionary<string, string> l_strIndicatorsForStudy = new Dictionary<string, string>();
            // Overlay builder. Its arguments are the period, price (OHLC) position, indicator
            // name, sub-indicator position and offset. Its only output is l_strTemplateTemp, plus
            // l_strHAIndicator in HA mode. For a name not listed below, l_strTemplateTemp keeps
            // whatever it held before the call.
            DelChartParamater l_delChartParamater = new DelChartParamater((f_strtickscan, f_strOHLCPos, f_strIndicatorName, f_strSubIndicator_Pos, f_strOffsetvalue) =>
            {
                switch (f_strIndicatorName)
                {
                    case "MovingAverage":
                        {
                            // A period of "0" becomes "1" in both captured period locals. Because
                            // these are the outer variables, the change also holds for later calls
                            // and later dictionaries.
                            if (l_strtickscan1.Trim() == "0")
                            {
                                l_strtickscan1 = "1";
                            }
                            if (l_strtickscan.Trim() == "0")
                            {
                                l_strtickscan = "1";
                            }
                            // When the primary indicator is one of these pane studies, the moving
                            // averages sit on that pane and NO_MOVAVG sets how many. With "1", one
                            // segment is built using the second period. With "2", two segments are
                            // built using the first period and then the second. With "0", nothing
                            // is built. Any other value leaves the buffer unchanged.
                            if (l_strIndicatorName == "VolumeChart" || l_strIndicatorName == "OpenInterest" || l_strIndicatorName == "CommodityChannelIndex" || l_strIndicatorName == "WilliamsPercentR" || l_strIndicatorName == "Aroon" || l_strIndicatorName == "RelativeStrengthIndex" || l_strIndicatorName == "ChaikinMoneyFlow" || l_strIndicatorName == "HistoricalVolatility")
                            {
                                if (l_strNoOfMovAvg == "1")
                                {
                                    l_strTemplateTemp = "#|1|MovingAverage|" + f_strSubIndicator_Pos + "|" + l_strtickscan1 + "|0.7|1.0|1.0|255*0*0|255*0*0|" + f_strOHLCPos + "|1|2|30|1|false|79.60141|0|0|";
                                }

                                if (l_strNoOfMovAvg == "2")
                                {
                                    l_strTemplateTemp = "#|1|MovingAverage|" + f_strSubIndicator_Pos + "|" + l_strtickscan + "|0.7|1.0|1.0|255*0*0|255*0*0|" + f_strOHLCPos + "|1|2|30|1|false|79.60141|0|0|";
                                    l_strTemplateTemp = l_strTemplateTemp + "#|1|MovingAverage|" + f_strSubIndicator_Pos + "|" + l_strtickscan1 + "|0.7|1.0|1.0|255*0*0|255*0*0|" + f_strOHLCPos + "|1|2|30|1|false|79.60141|0|0|";
                                }
                                if (l_strNoOfMovAvg == "0")
                                {
                                        l_strTemplateTemp = "";
                                }
                            }
                            else
                                l_strTemplateTemp = "#|1|MovingAverage|" + f_strSubIndicator_Pos + "|" + f_strtickscan + "|0.7|1.0|1.0|255*0*0|255*0*0|" + f_strOHLCPos + "|1|2|30|1|false|79.60141|0|0|" + f_strOffsetvalue;

                            // The Heiken Ashi segment is kept apart so it can be put in front of
                            // all overlay segments of this dictionary at once.
                            if (bisHA)
                            {
                                l_strHAIndicator = "@#|HeikenAshiChart|0*255*0|204*0*0|4|100.0|false|4|1|0.7|1.0|1.0|0";
                            }
                        }
                        break;
                    case "Dema":
                        l_strTemplateTemp = "2#|1|Dema|" + f_strtickscan + "|0.7|1.0|1.0|0*0*255|0*0*255|" + f_strOHLCPos + "|1|1|false|78.19549|0|0|";
                        break;
                    case "Tema":
                        // The leading space does not reach the chart, because every consumer of
                        // l_strTemplateTemp calls Trim first.
                        l_strTemplateTemp = " 2#|1|Tema|" + f_strtickscan + "|0.7|1.0|1.0|255*0*0|255*0*0|" + f_strOHLCPos + "|1|1|false|78.19549|0|0|";
                        break;
                    case "SuperTrend":
                        l_strTemplateTemp = "2#|1|SuperTrend|" + l_strMultiplier + "|" + f_strtickscan + "|1.4|1.0|1.0|0*178*0|204*0*0|1|1|false|78.19549|0|0|";
                        break;
                    case "Swing":
                        l_strTemplateTemp = "2#|1|Swing|" + l_strPercent + "|0.7|1.0|1.0|255*0*0|255*0*0|false|1|0|10|Verdana|3|0|0|1|";
                        break;
                    case "Power Trade":
                        l_strTemplateTemp = "2#|1|PowerTradeUp|1|13|0.7|1.0|1.0|0*255*0|0*255*0|2|1|2|30|1|false|79.56449|0|0#|1|PowerTrade|1|5|0.7|1.0|1.0|0*0*255|0*0*255|0|1|2|30|1|false|79.56449|0|0#|1|PowerTradeDown|1|13|0.7|1.0|1.0|255*0*0|255*0*0|3|1|2|30|1|false|79.56449|0|0";
                        break;
                    case "BollingerOnprice":
                        // When STDDEVPERIOD was not given and the second period is nonzero, the
                        // second period fills the deviation field. For example, Tickscan=20 and
                        // Tickscan1=2 give "|20|2|". Otherwise STDDEVPERIOD is used, even if it is
                        // empty.
                        if ((l_strStdDevPeriod == "") && (l_strtickscan1 != "0"))
                        {
                            l_strTemplateTemp = "2#|1|BollingerOnprice|" + f_strtickscan + "|" + l_strtickscan1 + "|0.7|1.0|1.0|0*0*255|0*0*255|" + f_strOHLCPos + "|1|0.7|1.0|1.0|0*0*255|0*0*255|1|0.7|1.0|1.0|0*0*255|0*0*255|1|1|1|1|false|78.19549|0|0|0|0|0|";
                        }
                        else
                        {
                            l_strTemplateTemp = "2#|1|BollingerOnprice|" + f_strtickscan + "|" + l_strStdDevPeriod + "|0.7|1.0|1.0|0*0*255|0*0*255|" + f_strOHLCPos + "|1|0.7|1.0|1.0|0*0*255|0*0*255|1|0.7|1.0|1.0|0*0*255|0*0*255|1|1|1|1|false|78.19549|0|0|0|0|0|";
                        }
                        break;
                    case "Keltner Channnel":
                        l_strTemplateTemp = "2#|1|KeltnerChannel|" + f_strtickscan + "|1|0.7|1.0|1.0|0*0*255|0*0*255|1|0.7|1.0|1.0|0*0*255|0*0*255|1|0.7|1.0|1.0|0*0*255|0*0*255|1|1|1|1|0|0|0|";
                        break;
                    case "Alligator":
                        {
                            // The three default periods appear in slot order 13, 8, 5. The
                            // ALLIGATORX and ALLIGATORY values "0", "1" and "2" choose which slot
                            // takes the first or second period by replacing text. For example,
                            // ALLIGATORX=1 with Tickscan=10 turns "|13|8|5|" into "|13|10|5|". The
                            // defaults "5" and "8" match no choice, so without those keys the
                            // periods stay 13/8/5.
                            l_strTemplateTemp = "|13|8|5|";
                            if (l_strtickscan != "0")
                            {
                                if (l_strAlligatorx == "0")
                                {
                                    l_strTemplateTemp = l_strTemplateTemp.Replace("5", l_strtickscan);
                                }
                                if (l_strAlligatorx == "1")
                                {
                                    l_strTemplateTemp = l_strTemplateTemp.Replace("8", l_strtickscan);
                                }
                                if (l_strAlligatorx == "2")
                                {
                                    l_strTemplateTemp = l_strTemplateTemp.Replace("13", l_strtickscan);
                                }
                            }
                            if (l_strtickscan1 != "0")
                            {
                                if (l_strAlligatory == "0")
                                {
                                    l_strTemplateTemp = l_strTemplateTemp.Replace("5", l_strtickscan1);
                                }
                                if (l_strAlligatory == "1")
                                {
                                    l_strTemplateTemp = l_strTemplateTemp.Replace("8", l_strtickscan1);
                                }
                                if (l_strAlligatory == "2")
                                {
                                    l_strTemplateTemp = l_strTemplateTemp.Replace("13", l_strtickscan1);
                                }
                            }
							// An INDICATORTYPE or VALUE of 0, 1 or 2 is written into the segment.
							// Any other value, including the empty default, writes 0.
							if(l_strtempStudyValue == "0" || l_strtempStudyValue == "1" || l_strtempStudyValue == "2")
								l_strTemplateTemp = "2#|1|Alligator" + l_strTemplateTemp + "0.7|1.0|1.0|0*0*255|0*0*255|" + f_strOHLCPos + "|1|0.7|1.0|1.0|255*0*0|255*0*0|1|0.7|1.0|1.0|0*255*0|0*255*0|1|1|1|1|false|78.19549|0|" + l_strtempStudyValue + "|0|2|30|0|0|";
							else
								l_strTemplateTemp = "2#|1|Alligator" + l_strTemplateTemp + "0.7|1.0|1.0|0*0*255|0*0*255|" + f_strOHLCPos + "|1|0.7|1.0|1.0|255*0*0|255*0*0|1|0.7|1.0|1.0|0*255*0|0*255*0|1|1|1|1|false|78.19549|0|0|0|2|30|0|0|";
                        }
                        break;
                    case "IchiMoku":
                        {
                            // The fields are written in the order SSB, TSP, KSP. Each is empty
                            // unless its key was supplied.
                            l_strTemplateTemp = "2#|1|IchiMoku|" + l_strSSB + "|" + l_strTSP + "|" + l_strKSP + "|0.7|1.0|1.0|0*0*0|0*0*0|1|0.7|1.0|1.0|255*0*0|255*0*0|1|0.7|1.0|1.0|255*0*255|255*0*255|1|0.7|1.0|1.0|200*200*200|200*200*200|1|0.7|1.0|1.0|200*200*200|200*200*200|1|true|1|1|1|1|1|0*255*0|false|204*0*0|1|1|0|0|0|";
                            if (bisHA)
                            {
                                l_strHAIndicator = "@#|HeikenAshiChart|0*255*0|204*0*0|4|100.0|false|4|1|0.7|1.0|1.0|0";
                            }
                        }
                       
                        break;
                    case "Pivot Point":
                        l_strTemplateTemp = "2#|1|PivotPoint|" + l_strformulatype + "|1.0|0*0*255|255*0*0|255*0*0|0*255*0|0*255*0|true|1|255*0*0|255*0*0|0*255*0|0*255*0|0|1|";
                        break;
                    case "ParabolicSAR":
                        l_strTemplateTemp = "2#|1|ParabolicSAR|" + l_strMinAcc + "|" + l_strAccStep + "|" + l_strMaxAcc + "|0.7|1.0|1.0|0*178*0|204*0*0|6|6|false|79.60141|0|0|";
                        break;
                    case "DonChian":
                        l_strTemplateTemp = "#|1|DonChian|" + f_strtickscan + "|2.0|0.7|1.0|1.0|0*0*255|0*0*255|" + l_strDonChianInput + "|1|0.7|1.0|1.0|0*255*0|0*255*0|1|0.7|1.0|1.0|255*0*0|255*0*0|1|1|1|1|false|79.60141|0|0|0|0|0|";
                        break;
                    default:
                        break;
                }
            });
            // Study-pane builder with the same signature. When no study period was given, it falls
            // back to the first period. That assignment writes the captured local, so it also
            // holds for later dictionaries.
            DelChartParamater l_delStudyParamater = new DelChartParamater((f_strtickscan, f_strOHLCPos, f_strIndicatorName, f_strSubIndicator_Pos, f_strOffsetvalue) =>
            {
                if (l_strtempStudyPeriod == "")
                {
                    l_strtempStudyPeriod = l_strtickscan;
                }

                switch (f_strIndicatorName)
                {
                    case "Aroon":
                        l_strTemplateTemp = "@#|Aroon|" + l_strtempStudyPeriod + "|0.7|1.0|1.0|0*0*0|0*0*0|1|20.046892|0.7|1.0|1.0|255*0*0|255*0*0|1|false|1|1|1|0|0#|1|HorizontalLine|70.0|0.7|1.0|1.0|0*0*0#|1|HorizontalLine|30.0|0.7|1.0|1.0|0*0*0";
                        break;
                    case "ADX":
                        l_strTemplateTemp = "@#|ADX|" + l_strtempStudyPeriod + "|0.7|1.0|1.0|0*0*0|0*0*0|1|19.929659|0.7|1.0|1.0|255*0*0|255*0*0|1|1|1|false|1|0|0#|1|HorizontalLine|" + l_strtempStudyValue + "|0.7|1.0|1.0|0*0*0";
                        break;
                    case "DirectionalMovement":
                        l_strTemplateTemp = "@#|DirectionalMovement|" + l_strtempStudyPeriod + "|0.7|1.0|1.0|0*178*0|204*0*0|2|19.929659|0.7|1.0|1.0|0*178*0|0*178*0|1|0.7|1.0|1.0|255*0*0|255*0*0|1|0.7|1.0|1.0|0*0*255|0*0*255|1|false|2|1|1|1|1|0|0|0|0#|1|HorizontalLine|" + l_strtempStudyValue + "|0.7|1.0|1.0|0*0*0";
                        break;
                    case "AverageTrueRange":
                        l_strTemplateTemp = "@#|AverageTrueRange|" + l_strtempStudyPeriod + "|0.7|1.0|1.0|0*0*0|0*0*0|1|19.929659|false|0#|1|HorizontalLine|0.0|0.7|1.0|1.0|0*0*0";
                        break;
                    case "CommodityChannelIndex":
                        l_strTemplateTemp = "@#|CommodityChannelIndex|" + l_strtempStudyPeriod + "|0.7|1.0|1.0|0*0*0|0*0*0|1|19.929659|false|1|1|0#|1|HorizontalLine|100.0|0.7|1.0|1.0|0*0*0#|1|HorizontalLine|-100.0|0.7|1.0|1.0|0*0*0";
                        break;
                    case "OpenInterest":
                        l_strTemplateTemp = "@#|OpenInterest|0*255*0|204*0*0|2|19.929659|0.7|1.0|1.0|false|0";
                        break;
                    case "MACD":
                        // MACD takes its short, long and signal periods from SHORTPERIOD,
                        // LONGPERIOD and SIGNALPERIOD, which the key loop maps to these three
                        // locals.
                        l_strTemplateTemp = "@#|MACD|" + l_strtickscan + "|" + l_strtickscan1 + "|" + l_strtempStudyPeriod + "|0|0.7|1.0|1.0|0*0*0|0*0*0|1|19.929659|0.7|1.0|1.0|0*255*0|204*0*0|2|0.7|1.0|1.0|0*0*255|0*0*255|1|0|false|1|1|2|1|0|0|0#|1|HorizontalLine|0.0|0.7|1.0|1.0|0*0*0";
                        if (bisHA)
                        {
                            // In HA mode the whole segment is replaced by a fixed one with periods
                            // 12/26/9, so the parameter periods are not used.
                            l_strTemplateTemp = "@#|HeikenAshiChart|0*255*0|204*0*0|4|20.100502|false|4|1|0.7|1.0|1.0|0#|1|MACD|12|26|9|0|0.7|1.0|1.0|0*0*0|0*0*0|1|20.100502|0.7|1.0|1.0|0*255*0|204*0*0|1|0.7|1.0|1.0|0*0*255|0*0*255|1|0|false|1|1|2|0|0|0|0|1|2|30|0";
                        }
                        break;
                    case "Price":
                        l_strTemplateTemp = "@#|Price|4|0.7|1.0|1.0|0*255*0|204*0*0|20.149254|1|true|false|0|1|0";
                        if (bisHA) {
                            l_strTemplateTemp = "@#|HeikenAshiChart|0*255*0|204*0*0|4|20.100502|false|4|1|0.7|1.0|1.0|0#|1|Price|12|26|9|0|0.7|1.0|1.0|0*0*0|0*0*0|1|20.100502|0.7|1.0|1.0|0*255*0|204*0*0|1|0.7|1.0|1.0|0*0*255|0*0*255|1|0|false|1|1|2|0|0|0|0|0|2|30|0";
						}
                        break;
                    case "PriceRateOfChange":
                        l_strTemplateTemp = "@#|PriceRateOfChange|" + l_strtempStudyPeriod + "|0.7|1.0|1.0|0*0*0|0*0*0|1|20.044542|false|0#|1|HorizontalLine|0.0|0.7|1.0|1.0|0*0*0";
                        break;
                    case "VolumeChart":
                        // This text later replaces the base template's volume pane instead of
                        // being inserted before **STUDIES**.
                        l_strTemplateTemp = "2@#|VolumeChart|0*255*0|204*0*0|2|20.149254|0.7|1.0|1.0||false|0";
                        break;
                    case "RelativeStrengthIndex":
                        l_strTemplateTemp = "@#|RelativeStrengthIndex|" + l_strtempStudyPeriod + "|0.7|1.0|1.0|0*0*0|0*0*0|1|19.929659|false|1|1|0#|1|HorizontalLine|" + l_stroversold + "|0.7|1.0|1.0|0*0*0#|1|HorizontalLine|" + l_stroverBought + "|0.7|1.0|1.0|0*0*0";
                        break;
                    case "TRIX":
                        // An EXPONENTIAL_SIGNAL of "1" is copied into its field. Any other value
                        // writes 0.
                        if (l_strtempStudyValue == "1")
                        {
                            l_strTemplateTemp = "@#|TRIX|" + l_strtempStudyPeriod + "|0.7|1.0|1.0|0*0*0|0*0*0|1|20.149254|0.7|1.0|1.0|255*0*0|255*0*0|1|" + l_strtickscan + "|false|1|1|1|" + l_strtempStudyValue + "|0|0#|1|HorizontalLine|0.0|0.7|1.0|1.0|0*0*0";
                        }
                        else
                        {
                            l_strTemplateTemp = "@#|TRIX|" + l_strtempStudyPeriod + "|0.7|1.0|1.0|0*0*0|0*0*0|1|20.149254|0.7|1.0|1.0|255*0*0|255*0*0|1|" + l_strtickscan + "|false|1|1|1|0|0|0#|1|HorizontalLine|0.0|0.7|1.0|1.0|0*0*0";
                        }
                        break;
                    case "WilliamsPercentR":
                        l_strTemplateTemp = "@#|WilliamsPercentR|" + l_strtempStudyPeriod + "|0.7|1.0|1.0|0*0*0|0*0*0|1|19.929659|false|0#|1|HorizontalLine|" + l_strtempStudyValue + "|0.7|1.0|1.0|0*0*0#|1|HorizontalLine|-80.0|0.7|1.0|1.0|0*0*0";
                        break;
                    case "StochasticOscillator":
                        l_strTemplateTemp = "@#|StochasticOscillator|" + l_strtempStudyPeriod + "|" + l_strtickscan + "|" + l_strtickscan1 + "|0.7|1.0|1.0|0*0*0|0*0*0|1|19.929659|0.7|1.0|1.0|255*0*0|255*0*0|1|false|1|1|1|0|0#|1|HorizontalLine|30.0|0.7|1.0|1.0|0*0*0#|1|HorizontalLine|70.0|0.7|1.0|1.0|0*0*0";
                        break;
                    case "ChaikinMoneyFlow":
                        l_strTemplateTemp = "@#|ChaikinMoneyFlow|" + l_strtempStudyPeriod + "|0.7|1.0|1.0|0*0*0|0*0*0|1|19.905214|false|0";
                        // The zero line is added only when no moving averages are requested for
                        // this pane.
                        if (l_strNoOfMovAvg == "0")
                            l_strTemplateTemp = l_strTemplateTemp + "#|1|HorizontalLine|0.0|0.7|1.0|1.0|0*0*0";
                        break;
                    case "HistoricalVolatility":
                        l_strTemplateTemp = "@#|HistoricalVolatility|" + l_strtempStudyPeriod + "|0.7|1.0|1.0|0*178*0|204*0*0|1|100.0|" + l_strAnnualiztnFactor + "|false|0";
                        break;
                }
            });

            // A non-empty ChartDataFreq later replaces the 3001 code in the template header.
            if (ChartDataFreq != "")
			{
				l_strHAPeriod = ChartDataFreq;
			}           


			// One try block covers the whole loop. An exception skips the rest of the current
			// dictionary and all later ones, but the template is still finished below.
			try
			{	              
				// Each value is one parameter set, and dictionaries are handled in the
				// collection's enumeration order.
				foreach(Dictionary<string, string> l_objChartBacktestParameter in m_objArrChartBacktestParameter.Values)
				{
					foreach(string l_strKey in l_objChartBacktestParameter.Keys)
					{
						// Several keys write to the same local. For example, ADXPERIOD, RSIPERIOD,
						// CCIPERIOD and the other *PERIOD keys all set l_strtempStudyPeriod. If
						// one dictionary holds more than one of them, the one enumerated last
						// wins.
						switch (l_strKey)
						{
							case "ADXPERIOD":
								l_strtempStudyPeriod = l_objChartBacktestParameter["ADXPERIOD"];
								break;
							case "ADXVALUE":
								l_strtempStudyValue = l_objChartBacktestParameter["ADXVALUE"];
								break;
							case "ATRPERIOD":
								l_strtempStudyPeriod = l_objChartBacktestParameter["ATRPERIOD"];
								break;
							
							case "Tickscan":
								l_strtickscan = l_objChartBacktestParameter["Tickscan"];
								break;							   
							
							case "Tickscan1":
								l_strtickscan1 = l_objChartBacktestParameter["Tickscan1"];
								break;							
							
							case "OFFSET1":
								l_strOffset1 = l_objChartBacktestParameter["OFFSET1"];
								break;
							
							case "OFFSET2":
								l_strOffset2 = l_objChartBacktestParameter["OFFSET2"];
								break;

							// These keys are accepted but have no effect on the template.
							case "PriceInput1":
								break;
							
							case "PriceInput2":
								break;
							
							case "Condition":
								break;
							
							case "MULTIPLIER":
								l_strMultiplier = l_objChartBacktestParameter["MULTIPLIER"];
								break;
							
							case "IndicatorName":
								l_strIndicatorName = l_objChartBacktestParameter["IndicatorName"];
								break;
							
							case "IndicatorName1":
								l_strIndicatorName1 = l_objChartBacktestParameter["IndicatorName1"];
								break;
							
							case "InputNumber":
								l_strInputNumber = l_objChartBacktestParameter["InputNumber"];
								break;
							
							case "InputNumber1":
								l_strInputNumber1 = l_objChartBacktestParameter["InputNumber1"];
								break;
							
							case "IsIndicator":
								// Convert.ToBoolean accepts only "True" or "False"
								// (case-insensitive). Any other text throws FormatException, which
								// the outer catch logs.
								l_strIsIndicator = Convert.ToBoolean(l_objChartBacktestParameter["IsIndicator"]);
								break;
							
							case "IsStudy":
								l_strIsStudy = Convert.ToBoolean(l_objChartBacktestParameter["IsStudy"]);
								break;
							
							case "NO_OF_INDICATOR":
								// A non-numeric value throws here and ends processing through the
								// catch block.
								l_intNoOfIndi = Convert.ToInt32(l_objChartBacktestParameter["NO_OF_INDICATOR"]);
								break;

							case "SUB_INDICATOR_POS":
								l_strSubIndicatorPos = l_objChartBacktestParameter["SUB_INDICATOR_POS"];
								break;
							
							// SUB_INDICATOR_POS1 fills the second position only when
							// SUB_INDICATOR_POS is in the same dictionary. Otherwise it fills the
							// first position.
							case "SUB_INDICATOR_POS1":
								if(l_objChartBacktestParameter.ContainsKey("SUB_INDICATOR_POS"))
								{
									l_strSubIndicatorPos1 = l_objChartBacktestParameter["SUB_INDICATOR_POS1"];
								}
								else
								{
                                    l_strSubIndicatorPos = l_objChartBacktestParameter["SUB_INDICATOR_POS1"];
								}
								break;

							// SUB_INDICATOR_POS2 fills the second position when exactly one of
							// SUB_INDICATOR_POS and SUB_INDICATOR_POS1 is present. When both or
							// neither are present, it fills the first position.
							case "SUB_INDICATOR_POS2":
								if(l_objChartBacktestParameter.ContainsKey("SUB_INDICATOR_POS") && !l_objChartBacktestParameter.ContainsKey("SUB_INDICATOR_POS1"))
								{
									l_strSubIndicatorPos1 = l_objChartBacktestParameter["SUB_INDICATOR_POS2"];
								}
								else
								{
									if(!l_objChartBacktestParameter.ContainsKey("SUB_INDICATOR_POS") && l_objChartBacktestParameter.ContainsKey("SUB_INDICATOR_POS1"))
									{
										l_strSubIndicatorPos1 = l_objChartBacktestParameter["SUB_INDICATOR_POS2"];
									}
									else
									{
										l_strSubIndicatorPos = l_objChartBacktestParameter["SUB_INDICATOR_POS2"];
									}
								}
								break;
							
							case "SWINGPERCENT":
								l_strPercent = l_objChartBacktestParameter["SWINGPERCENT"];
								break;
							
							case "STDDEVPERIOD":
								l_strStdDevPeriod = l_objChartBacktestParameter["STDDEVPERIOD"];
								break;
							
							case "FORMULATYPE":
								l_strformulatype = l_objChartBacktestParameter["FORMULATYPE"];
								break;
									
							case "ALLIGATORX":
								l_strAlligatorx = l_objChartBacktestParameter["ALLIGATORX"];
								break;

							case "ALLIGATORY":
								l_strAlligatory = l_objChartBacktestParameter["ALLIGATORY"];
								break;
							
							case "MINACC":
								l_strMinAcc = l_objChartBacktestParameter["MINACC"];
								break;
							
							case "MAXACC":
								l_strMaxAcc = l_objChartBacktestParameter["MAXACC"];
								break;
							
							case "ACCSTEP":
								l_strAccStep = l_objChartBacktestParameter["ACCSTEP"];
								break;
							
							case "TSP":
								l_strTSP = l_objChartBacktestParameter["TSP"];
								break;
							
							case "KSP":
								l_strKSP = l_objChartBacktestParameter["KSP"];
								break;
							
							case "SSB":
								l_strSSB = l_objChartBacktestParameter["SSB"];
								break;
							
							case "CCIPERIOD":
								l_strtempStudyPeriod = l_objChartBacktestParameter["CCIPERIOD"];
								break;
							
							case "WILLIAMSPERIOD":
								l_strtempStudyPeriod = l_objChartBacktestParameter["WILLIAMSPERIOD"];
								break;
							
							case "OIPERIODX":								
								l_strtickscan = l_objChartBacktestParameter["OIPERIODX"];
								break;
							
							case "OIPERIODY":								
								l_strtickscan1 = l_objChartBacktestParameter["OIPERIODY"];
								break;

							case "NO_MOVAVG":
								l_strNoOfMovAvg = l_objChartBacktestParameter["NO_MOVAVG"];
								break;
							
							case "VALUE":
								l_strtempStudyValue = l_objChartBacktestParameter["VALUE"];
								break;

							case "TRIXPERIOD":
								l_strtempStudyPeriod = l_objChartBacktestParameter["TRIXPERIOD"];
								break;

							case "EXPONENTIAL_SIGNAL":
								l_strtempStudyValue = l_objChartBacktestParameter["EXPONENTIAL_SIGNAL"];
								break;								

							case "SIGNALPERIOD":
								l_strtempStudyPeriod = l_objChartBacktestParameter["SIGNALPERIOD"];
								break;

							case "SHORTPERIOD":				
								l_strtickscan = l_objChartBacktestParameter["SHORTPERIOD"];
								break;
							
							case "LONGPERIOD":				
								l_strtickscan1 = l_objChartBacktestParameter["LONGPERIOD"];
								break;

							case "AROONPERIOD":
								l_strtempStudyPeriod = l_objChartBacktestParameter["AROONPERIOD"];
								break;

							case "RSIPERIOD":
								l_strtempStudyPeriod = l_objChartBacktestParameter["RSIPERIOD"];
								break;

							case "STOCHASTICPERIOD":
								l_strtempStudyPeriod = l_objChartBacktestParameter["STOCHASTICPERIOD"];
								break;
							
							case "SMOOTHPERIOD":				
								l_strtickscan1 = l_objChartBacktestParameter["SMOOTHPERIOD"];
								break;
							
							case "VOLPERIODX":								
								l_strtickscan = l_objChartBacktestParameter["VOLPERIODX"];
								break;
							
							case "VOLPERIODY":								
								l_strtickscan1 = l_objChartBacktestParameter["VOLPERIODY"];
								break;

							case "ROCPERIOD":
								l_strtempStudyPeriod = l_objChartBacktestParameter["ROCPERIOD"];
								break;

							case "INDICATORTYPE":
								l_strtempStudyValue = l_objChartBacktestParameter["INDICATORTYPE"];
								break;
							
							case "DONINPUT":								
								l_strDonChianInput = l_objChartBacktestParameter["DONINPUT"];
								break;
							
							case "OVERSOLD":								
								l_stroversold = l_objChartBacktestParameter["OVERSOLD"];
								break;
							
							case "OVERBOUGHT":								
								l_stroverBought = l_objChartBacktestParameter["OVERBOUGHT"];
								break;

							case "CMFPERIOD":
								l_strtempStudyPeriod = l_objChartBacktestParameter["CMFPERIOD"];
								break;

							// Only the presence of HA matters, not its value. Nothing resets
							// bisHA, so HA mode stays on for every later dictionary.
							case "HA":
								bisHA = true;
								break;
                            case "HVPERIOD":
                                l_strtempStudyPeriod = l_objChartBacktestParameter["HVPERIOD"];
                                break;
                            case "ANNUALFACTOR":
                                l_strAnnualiztnFactor = l_objChartBacktestParameter["ANNUALFACTOR"];
                                break;
						}
					}		
	          		   
					// check whether the multiple indicators are to be added on the chart 
					l_strTemplateTemp = "";
                    l_strHAtempTemplate = "";
					// This case is overlays only. The segments go straight into the main chart, or
					// into the HA buffer when HA mode is on.
					if(l_strIsIndicator == true && l_strIsStudy == false)
					{				
						// With a single indicator whose first period is "1", the second period and
						// second offset take its place.
						if(l_intNoOfIndi == 1 && l_strtickscan.Trim() == "1")
						{
							l_strtickscan = l_strtickscan1;
                            l_strOffset1 = l_strOffset2;
						}
                        if (l_intNoOfIndi == 1 && l_strtickscan.Trim() == "1")
                        {
                            l_strOffset1 = l_strOffset2;
                        }
                        // InputNumber is passed as the price position of the first indicator.
                        l_delChartParamater(l_strtickscan, l_strInputNumber, l_strIndicatorName, l_strSubIndicatorPos, l_strOffset1);
                        if (bisHA)
                        {
                            // In HA mode, segments collect in l_strHAtempTemplate so they can be
                            // inserted together right after the Heiken Ashi segment.
                            l_strHAtempTemplate = l_strTemplateTemp.Trim();
                        }
                        else
                        {
                            // Inserting at the marker's index puts the text just before it.
                            // Successive inserts therefore appear in the order they were made, for
                            // example "...A" then "...AB**INDICATOR**".
                            l_charttemplate = l_charttemplate.Insert(l_charttemplate.IndexOf("**INDICATOR**"), l_strTemplateTemp.Trim());
                        }
						// The second indicator is built only when NO_OF_INDICATOR is at least 2.
						if(l_intNoOfIndi >= 2)
						{
                            l_delChartParamater(l_strtickscan1, l_strInputNumber1, l_strIndicatorName1, l_strSubIndicatorPos1, l_strOffset2);
                            if (bisHA)
                            {
                                l_strHAtempTemplate = l_strHAtempTemplate + l_strTemplateTemp.Trim();
                            }
                            else
                            {
                                l_charttemplate = l_charttemplate.Insert(l_charttemplate.IndexOf("**INDICATOR**"), l_strTemplateTemp.Trim());
                            }
						}
                        if (bisHA)
                        {
                            // The HA segment goes first, followed by the collected overlays, in a
                            // single insert.
                            l_strHAtempTemplate = l_strHAIndicator.Trim() + "" + l_strHAtempTemplate.Trim();
                            l_charttemplate = l_charttemplate.Insert(l_charttemplate.IndexOf("**INDICATOR**"), l_strHAtempTemplate.Trim());
                            // Cleared so that a later dictionary whose builder does not set it
                            // does not insert the HA segment again.
                            l_strHAIndicator = "";
                        }
					}
                    // for study indicator
                    if (l_strIsStudy == true && (!l_strIndicatorsForStudy.ContainsKey(l_strIndicatorName)))
                    {
                        // A study is built only the first time its name is seen. The result is
                        // stored, and the buffer is cleared so the overlay code below does not
                        // append the same text again.
                        l_delStudyParamater(l_strtickscan, l_strInputNumber, l_strIndicatorName, l_strSubIndicatorPos, l_strOffset1);
                        l_strIndicatorsForStudy.Add(l_strIndicatorName, l_strTemplateTemp.Trim());
                        l_strTemplateTemp = "";
                    }
					if(l_strIsIndicator == true)
					{
						if(l_strIsStudy == true)
						{
							if(l_intNoOfIndi >= 2)
							{
								// "-1" is the initial value of the second position. When no
								// position key set it, the second overlay is placed at the first
								// position.
								if (l_strSubIndicatorPos1 == "-1")
								{
									l_delChartParamater(l_strtickscan1, l_strInputNumber1, l_strIndicatorName1, l_strSubIndicatorPos, l_strOffset2);  
								}
								else
								{
									l_delChartParamater(l_strtickscan1, l_strInputNumber1, l_strIndicatorName1, l_strSubIndicatorPos1, l_strOffset2);  
								}
							}

                            if (l_strIndicatorsForStudy.ContainsKey(l_strIndicatorName))
                            {
                                // The overlay built for the second indicator is attached to the
                                // study it belongs to. When only one indicator is configured, the
                                // buffer is empty here and nothing changes.
                                l_strIndicatorsForStudy[l_strIndicatorName] = l_strIndicatorsForStudy[l_strIndicatorName].ToString() + l_strTemplateTemp.Trim();
                            }
						}
					}
					// Only the study flag is reset per dictionary. IsIndicator, like the other
					// locals, carries over when a later dictionary omits it.
					l_strIsStudy = false;
				}
			}
			catch(Exception l_excep)
			{
				// Only the exception message is logged. The method then finishes the template with
				// what was already inserted.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "loadChartWithBacktest()", l_excep.Message, 3);
            }
            // Studies are placed in the dictionary's enumeration order, each just before
            // **STUDIES**.
            foreach (string l_strkey in l_strIndicatorsForStudy.Keys)
            {
                if (l_strkey == "VolumeChart")
                {
                    // A VolumeChart study replaces the default volume pane already in the base
                    // template instead of adding a second one.
                    l_charttemplate = l_charttemplate.Replace("@#|VolumeChart|0*255*0|204*0*0|2|20.281359|0.7|1.0|1.0||false|0", l_strIndicatorsForStudy[l_strkey]);
                }
                else
                {
                    l_charttemplate = l_charttemplate.Insert(l_charttemplate.IndexOf("**STUDIES**"), l_strIndicatorsForStudy[l_strkey]);
                }
            }
            // The header code 3001 is replaced by the data frequency. For example, a frequency of
            // "60" gives "Adv#TChart@60".
            if (l_strHAPeriod != "")
            {
                l_charttemplate = l_charttemplate.Replace("Adv#TChart@3001", "Adv#TChart@" + l_strHAPeriod);
            }
            // The lengths 13, 11 and 12 are the exact lengths of "**INDICATOR**", "**STUDIES**"
            // and "**BACKTEST**". Changing a marker's text means changing its length here too.
            l_charttemplate = l_charttemplate.Remove(l_charttemplate.IndexOf("**INDICATOR**"), 13);
            l_charttemplate = l_charttemplate.Remove(l_charttemplate.IndexOf("**STUDIES**"), 11);
			
            f_strChartTemplate = l_charttemplate.Remove(l_charttemplate.IndexOf("**BACKTEST**"), 12);            
        }
    }
}
