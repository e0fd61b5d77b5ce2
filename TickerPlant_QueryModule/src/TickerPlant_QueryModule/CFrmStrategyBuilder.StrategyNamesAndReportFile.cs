using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using TickerPlant_UI;
using System.Xml;
using TickerPlant_Common;
using FennoRel;
#if (MCX || NCDEX)
using TickerPlant_MCX;
#elif (BSE)
using TickerPlant_BSE;
#elif (NSE)
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
#elif (NCX)
using TickerPlant_NCX;
using TickerPlant_TPContributors;
#endif

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        /// <summary>
        /// Intitializes Report screen default Value.
        /// </summary>
        public void InititializeReportConditionTypeValues()
        {
            try
            {
                m_TextBoxReportMovAvgPeriodX.Text = 8.ToString();
                m_TextBoxReportMovAvgPeriodY.Text = 21.ToString();
                m_TextBoxReportMovAvgPercentageZ.Text = 0.ToString();
                m_TextBoxReportMovAvgPercentageZ.Text = 0.ToString();

                m_TextBoxReportAlligatorPercentageZ.Text = 0.ToString();
                DefaultValuesForAlligatorReport();

                m_TextBoxReportDEMAPeriodX.Text = 8.ToString();
                m_TextBoxReportDEMAPeriodY.Text = 21.ToString();
                m_TextBoxReportDEMAPercentZ.Text = 0.ToString();

                m_TextBoxReportTEMAPeriodX.Text = 8.ToString();
                m_TextBoxReportTEMAPeriodY.Text = 21.ToString();
                m_TextBoxReportTEMAPercentZ.Text = 0.ToString();

                m_TextBoxReportATRPeriod.Text = 14.ToString();
                m_TextBoxReportATRMovAvgPeriod.Text = 20.ToString();
                m_TextBoxReportATRZPercent.Text = 0.ToString();

                m_TextBoxReportROCPeriod.Text = 12.ToString();
                m_TextBoxReportROCMovAvgPeriod.Text = 20.ToString();
                m_TextBoxReportROCValue.Text = 0.01.ToString();
                m_TextBoxReportROCZIndex.Text = 0.ToString();

                m_TextBoxReportBollingerPeriod.Text = 20.ToString();
                m_TextBoxReportBollingerStdDev.Text = 2.ToString();
                m_TextBoxReportBollingerPercentageZ.Text = 0.ToString();

                if (m_bVolumeConditionFlag)
                {
                    m_TextBoxReportVolumePeriodX.Text = 3.ToString();
                }
                else
                {
                    m_TextBoxReportVolumePeriodX.Text = 8.ToString();
                }
                m_TextBoxReportVolumePeriodY.Text = 21.ToString();
                m_TextBoxReportVolumePercentZ.Text = 0.ToString();

                m_TextBoxReportPriceQueryPeriod.Text = 5.ToString();
                m_TextBoxReportPriceQueryPercentZ.Text = 0.ToString();

                m_TextBoxReportSuperTrendPeriod.Text = 10.ToString();
                m_TextBoxReportSuperTrendPercentZ.Text = 0.ToString();

                m_TextBoxReportRSIMovAvgPeriod.Text = 20.ToString();
                m_TextBoxReportRSIPeriod.Text = 14.ToString();
                m_TextBoxReportRSIOverBoughtZone.Text = 70.ToString();
                m_TextBoxReportRSIOverSoldZone.Text = 30.ToString();
                m_TextBoxReportRSIValue.Text = (50).ToString();
                m_TextBoxReportRSIPercentageZ.Text = 0.ToString();

                m_TextBoxReportCMFMovAvgPeriod.Text = 20.ToString();
                m_TextBoxReportCMFPeriod.Text = 21.ToString();
                m_TextBoxReportCMFPercentageZ.Text = 0.ToString();

                m_TextBoxReportCCIMovingAvg.Text = 20.ToString();
                m_TextBoxReportCCIPeriod.Text = 20.ToString();
                m_TextBoxReportCCIOBZone.Text = 100.ToString();
                m_TextBoxReportCCIOverSoldZone.Text = (-100).ToString();
                m_TextBoxReportCCIValue.Text = 100.ToString();
                m_TextBoxReportCCIZIndex.Text = 0.ToString();

                m_TextBoxReportWPCMovingAvg.Text = 20.ToString();
                m_TextBoxReportWPCPeriod.Text = 14.ToString();
                m_TextBoxReportWPCOBZone.Text = (-20).ToString();
                m_TextBoxReportWPCOverSoldZone.Text = (-80).ToString();
                m_TextBoxReportWPCValue.Text = (-30).ToString();
                m_TextBoxReportWPCZIndex.Text = 0.ToString();

                m_TextBoxReportPivotPointPeriod.Text = 10.ToString();
                m_TextBoxReportPivotPointPercentageZ.Text = 0.ToString();

                m_TextBoxReportMACDLongPeriod.Text = 26.ToString();
                m_TextBoxReportMACDShortPeriod.Text = 12.ToString();
                m_TextBoxReportMACDSignal.Text = 9.ToString();
                m_TextBoxReportMACDPercentageZ.Text = 0.ToString();

                m_TextBoxReportADXPeriod.Text = 14.ToString();
                m_TextBoxReportADXValue.Text = 25.0000.ToString();
                m_TextBoxReportADXPercentageZ.Text = 0.ToString();

                m_TextBoxReportParaSARAccStep.Text = 0.02.ToString();
                m_TextBoxReportParaSARPercentageZ.Text = 0.ToString();

                m_TextBoxReportStockScreenerMin.Text = "";
                m_TextBoxReportStockScreenerMax.Text = "";

                m_TextBoxReportAROONMovAvgPeriod.Text = 20.ToString();
                m_TextBoxReportAROONPeriod.Text = 14.ToString();
                m_TextBoxReportAROONValue.Text = 50.ToString();
                m_TextBoxReportAROONPercentageZ.Text = 0.ToString();
                if (m_ComboBoxReportAROONConditions.SelectedItem != null)
                {
                    if ((m_ComboBoxReportAROONConditions.SelectedItem.ToString() == "Aroon Entering Strong Zone by Z%") ||
                        (m_ComboBoxReportAROONConditions.SelectedItem.ToString() == "Aroon Exiting Strong Zone by Z%"))
                    {
                        m_TextBoxReportAROONValue.Text = 100.ToString();
                    }
                    else if ((m_ComboBoxReportAROONConditions.SelectedItem.ToString() == "Aroon Entering Weak Zone by Z%") ||
                              (m_ComboBoxReportAROONConditions.SelectedItem.ToString() == "Aroon Exiting Weak Zone by Z%"))
                    {
                        m_TextBoxReportAROONValue.Text = (-100).ToString();
                    }
                }


                if (m_ListBoxReportStudyTypes.SelectedItem != null &&
                    m_ListBoxReportStudyTypes.SelectedItem.ToString() == "Ichimoku")
                {
                    if (m_ComboBoxReportIchimokuX.Text == "TENKAN_SEN")
                    {
                        m_TextBoxReportIchimokuPeriodX.Text = 9.ToString();
                    }

                    if (m_ComboBoxReportIchimokuX.Text == "KIJUN_SEN")
                        if (m_TextBoxReportIchimokuPeriodX2.Visible)
                            m_TextBoxReportIchimokuPeriodX2.Text = 26.ToString();

                    if (m_ComboBoxReportIchimokuX.Text == "SENKOU_SPAN_A")
                    {
                        m_TextBoxReportIchimokuPeriodX.Text = 9.ToString();
                        if (m_TextBoxReportIchimokuPeriodX2.Visible)
                        {
                            m_TextBoxReportIchimokuPeriodX2.Text = 26.ToString();
                        }
                    }

                    if (m_ComboBoxReportIchimokuX.Text == "SENKOU_SPAN_B")
                    {
                        m_TextBoxReportIchimokuPeriodX.Text = 52.ToString();
                    }


                    if (m_ComboBoxReportIchimokuY.Text == "TENKAN_SEN")
                    {
                        m_TextBoxReportIchimokuPeriodY1.Text = 9.ToString();
                    }

                    if (m_ComboBoxReportIchimokuY.Text == "KIJUN_SEN")
                        if (m_TextBoxReportIchimokuPeriodY.Visible)
                            m_TextBoxReportIchimokuPeriodY.Text = 26.ToString();

                    if (m_ComboBoxReportIchimokuY.Text == "SENKOU_SPAN_A")
                    {
                        m_TextBoxReportIchimokuPeriodY1.Text = 9.ToString();
                        if (m_TextBoxReportIchimokuPeriodY.Visible)
                        {
                            m_TextBoxReportIchimokuPeriodY.Text = 26.ToString();
                        }
                    }

                    if (m_ComboBoxReportIchimokuY.Text == "SENKOU_SPAN_B")
                    {
                        m_TextBoxReportIchimokuPeriodY1.Text = 52.ToString();
                    }

                    m_TextBoxReportIchimokuZPercent.Text = 0.ToString();
                }
                m_ButtonReportConditionModify.Enabled = false;

            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(
                    "CFrmStrategyBuilder",
                    "InititializeReportConditionTypeValues",
                    e.Message,
                    47);
            }
        }

        /// <summary>
        /// Intializes Strategy Module Variables.
        /// </summary>
        public void IntializeStrategyModuleVariables()
        {
            try
            {
                m_strFileNameQueryIndicator = "";
                m_strFileNamePeriodX = "";
                m_strFileNamePeriodY = "";
                m_strFileNamePeriodX2 = "";
                m_strFileNamePeriodY2 = "";
                m_strFileNameInputX = "";
                m_strFileNameInputY = "";
                m_strFileNameStudyTypeX = "";
                m_strFileNameStudyTypeY = "";
                m_strFileNameDataFreq = "";
                m_strFileNameCondition = "";
                m_strFileNamePercentageZ = "";
                m_strFileNamePercentageZ2 = "";
                m_strFileNameNoOfBars = "";
                m_strFileNameVolumePeriodX = "";
                m_strFileNameVolumePeriodY = "";
                m_strFileNameOIPeriodX = "";
                m_strFileNameOIPeriodY = "";
                m_strFileNameBolStdDev = "";
                m_strFileNameMACDLong = "";
                m_strFileNameMACDShort = "";
                m_strFileNameMACDSignal = "";
                m_strFileNamePeriod = "";
                m_strFileNameFieldType = "";
                m_strFileNameMinAcc = "";
                m_strFileNameAccStep = "";
                m_strFileNameMaxAcc = "";
                m_strFileNameMultiplier = "";
                m_strFileNameRSIPeriod = "";
                m_strFileNameRSIOverBought = "";
                m_strFileNameRSIOverSold = "";
                m_strFileNameRSIValue = "";
                m_strFileNameROCFieldType = "";
                m_strFileNameROCValue = "";
                m_strFileNameROCPeriod = "";
                m_strFileNameCCIPeriod = "";
                m_strFileNameCCIOverBought = "";
                m_strFileNameCCIOverSold = "";
                m_strFileNameCCIValue = "";
                m_strFileNameTRIXFieldType = "";
                m_strFileNameTRIXValue = "";
                m_strFileNameTRIXPeriod = "";
                m_strFileNameStochasticPeriod = "";
                m_strFileNameStochasticSmoothPeriod = "";
                m_strFileNameStochasticOverBought = "";
                m_strFileNameStochasticOverSold = "";
                m_strFileNameADXPeriod = "";
                m_strFileNameADXValue = "";
                m_strFileNameWilliamsPeriod = "";
                m_strFileNameWilliamsOverBought = "";
                m_strFileNameWilliamsOverSold = "";
                m_strFileNameWilliamsValue = "";
                m_strFileNamePivotPointFieldType = "";
                m_strFileNameFormulaType = "";
                m_strFileNameSwingPercent = "";
                m_strFileNameSwingFieldType = "";
                m_strFileNameMinValue = "";
                m_strFileNameMaxValue = "";
                m_strFileNameATRPeriod = "";
                m_strFileNameATROverBought = "";
                m_strFileNameATROverSold = "";
                m_strFileNameATRValue = "";
                m_strFileNameApplyOn = "";
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(
                    "CFrmStrategyBuilder",
                    "IntializeStrategyModuleVariables ",
                    e.Message,
                    47);
            }
        }

        /// <summary>
        /// Reads Saved Strategy Names From The Strategy Folder
        /// </summary>
        public void ReadStrategyNames()
        {
            try
            {
                string[] dirs;
                string strFileName = "";
                m_ListBoxStrategyList.Items.Clear();
                // the strategy files are written as m_strFolderPath + "\\" + name; listed the same way, as the writer
                // named them (where "\\" is no separator they stand beside the folder, not in it)
                dirs = Directory.GetFiles(Path.GetDirectoryName(m_strFolderPath), Path.GetFileName(m_strFolderPath) + "\\*");
                foreach (string str in dirs)
                {
                    strFileName = str.Replace(m_strFolderPath + "\\", "");
                    strFileName = strFileName.Replace(".dat", "");
                    if (strFileName != "Strategy_Report")
                    {
                        m_ListBoxStrategyList.Items.Add(strFileName);
                    }
                } 
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "ReadStrategyNames ", e.Message, 47);
            }
        }

        /// <summary>
        /// Save Report Screen In Xml Format
        /// </summary>
        public void SaveReportInFile()
        {
            try
            {
                DataTable dtTemp = new DataTable();
                DataSet dsTemp = new DataSet();
                dsTemp.DataSetName = "Strategy_Report";
                foreach (DataTable dt in m_DataSetReportConditionNames.Tables)
                {
                    dtTemp = null;
                    for (int i = 0; i < m_DataTableReportAddCondition.Rows.Count; i++)
                    {
                        if (m_DataTableReportAddCondition.Rows[i]["Condition Description"].ToString() == dt.TableName.ToString())
                        {
                            dtTemp = dt.Clone();
                            dtTemp = dt.Copy();
                            dtTemp.TableName = m_DataTableReportAddCondition.Rows[i]["Condition"].ToString();
                            break;
                        }
                    }
                    // Tables with no matching description are not saved.
                    if (dtTemp != null)
                        dsTemp.Tables.Add(dtTemp.Copy());
                }
                int i1 = 1;
                foreach (string str in m_ArrayListRelations)
                {
                    dtTemp = new DataTable();
                    dtTemp.Columns.Add("Condition");
                    DataRow dtr = dtTemp.NewRow();
                    dtr["Condition"] = str;
                    dtTemp.Rows.Add(dtr);
                    dtTemp.TableName = "C" + i1;
                    dsTemp.Tables.Add(dtTemp.Copy());
                    i1++;
                }
                dsTemp.WriteXml(m_strFolderPath + "\\Strategy_Report.dat");
                InititializeReportConditionTypeValues();
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(
                    "CFrmStrategyBuilder",
                    "SaveReportInFile",
                    e.Message,
                    47);
            }
        }

        /// <summary>
        /// Reads Report Screen From XML.
        /// </summary>
        public void ReadReportFromFile()
        {
            try
            {
                DataTable dterror;
                DataRow drError;
                DataSet dsTemp = new DataSet();
                string stTableName = "";
                string stConditionName = "";
                dsTemp.DataSetName = "Strategy_Report";

                if (File.Exists(m_strFolderPath + "\\Strategy_Report.dat"))
                {
                    // through a stream, as WriteXml wrote it: ReadXml(path) takes the path as a URI, where "\\" is a separator
                    using (FileStream l_objStream = File.OpenRead(m_strFolderPath + "\\Strategy_Report.dat"))
                    {
                        dsTemp.ReadXml(l_objStream);
                    }
                }
                else
                {
                    dsTemp.WriteXml(m_strFolderPath + "\\Strategy_Report.dat");
                    // through a stream, as WriteXml wrote it: ReadXml(path) takes the path as a URI, where "\\" is a separator
                    using (FileStream l_objStream = File.OpenRead(m_strFolderPath + "\\Strategy_Report.dat"))
                    {
                        dsTemp.ReadXml(l_objStream);
                    }
                }
                foreach (DataTable dt in dsTemp.Tables)
                {
                    stTableName = dt.TableName.ToString();
                    if (stTableName.StartsWith("R"))
                    {
                        GetReportConditionName(dt, ref stConditionName);
                        if (stConditionName != "")
                        {
                            dterror = new DataTable();
                            dterror = dt.Clone();
                            dterror = dt;
                            dterror.TableName = stConditionName;
                            drError = m_DataTableReportAddCondition.NewRow();
                            drError["Condition"] = stTableName;
                            drError["Condition Description"] = stConditionName;
                            drError["OPERATION"] = dt.Rows[0]["OPERATION"];
                            drError["RowCount"] = stTableName.Replace("R", "");

                            m_DataTableReportAddCondition.Rows.InsertAt(drError, m_DataTableReportAddCondition.Rows.Count);
                            m_DataSetReportConditionNames.Tables.Add(dterror.Copy());
                            m_ArrayListConditionList.Add(stTableName);
                        }
                    }
                    else
                    {
                        string str = Convert.ToString(dt.Rows[0]["Condition"]);
                        if (!str.Contains("("))
                        {
                            string[] s = str.Split(new string[] { "AND", "OR", " ", ")", "(" }, StringSplitOptions.RemoveEmptyEntries);
                            bool bStatus = true;

                            //* check if row count is available or not
                            foreach (string st in s)
                            {
                                string str1 = st;
                                if (!m_ArrayListDeleteCheckRelation.Contains(str1))
                                {
                                    m_ArrayListDeleteCheckRelation.Add(str1);
                                }
                                if (!m_ArrayListConditionList.Contains(str1))
                                {
                                    bStatus = false;
                                }
                            }
                            if (bStatus)
                            {
                                m_ArrayListRelations.Add(str);
                            }
                        }
                        else
                        {
                            string[] s = str.Split(new string[] { "AND", "OR", " ", ")", "(" }, StringSplitOptions.RemoveEmptyEntries);
                            List<string> lstr = new List<string>(s);
                            lstr.RemoveAt(0);
                            s = lstr.ToArray();
                            bool bStatus = true;

                            //* check if row count is available or not
                            foreach (string st in s)
                            {
                                string str1 = st;
                                if (!m_ArrayListDeleteCheckRelation.Contains(str1))
                                {
                                    m_ArrayListDeleteCheckRelation.Add(str1);
                                }
                                if (!m_ArrayListConditionList.Contains(str1))
                                {
                                    bStatus = false;
                                }
                            }
                            if (bStatus)
                            {
                                m_ArrayListRelations.Add(str);
                            }
                        }
                    }
                }

                //* Sort DataSet By Row Count
                SortReport("RowCount", 0);
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(
                    "CFrmStrategyBuilder",
                    "ReadReportFromFile",
                    e.Message,
                    47);
            }
        }
    }
}
