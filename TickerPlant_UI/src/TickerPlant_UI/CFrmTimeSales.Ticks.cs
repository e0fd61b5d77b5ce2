using System;
using System.Data;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmTimeSales
    {
        /// <summary>
        /// Takes one touchline of the window's scrip, as ProcessMessage hands it (the common record). The
        /// header shows its last price, change from the previous close, open, high, low, previous close and
        /// traded volume. A trade since the last touchline (its traded volume grew) is counted as a buy when
        /// its price is at or above the previous trade's, else as a sell, and, when the change reaches the tick
        /// volume filter, goes at the top of the ticks with its time, price, quantity, volume and change.
        /// Prices come in hundredths. A touchline older than the last one taken is dropped.
        /// </summary>
        private void ProcessTimeAndSellsData(CCommonFeedDataInfo f_objFeedDataInfo)
        {
            try
            {
                long l_nTimeStamp = f_objFeedDataInfo.m_nBusinessTimeStamp != 0 ? f_objFeedDataInfo.m_nBusinessTimeStamp : f_objFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
                if (l_nTimeStamp < m_nLastBussinessTimeStamp)
                {
                    return;
                }
                m_nLastBussinessTimeStamp = l_nTimeStamp;

                double l_dblLTP = f_objFeedDataInfo.m_nLastTradeRate / 100.0;
                double l_dblPrevClose = f_objFeedDataInfo.m_nPreviousCloseRate / 100.0;
                double l_dblNetChange = l_dblPrevClose != 0 ? l_dblLTP - l_dblPrevClose : 0;

                m_labelLTPValue.Text = l_dblLTP.ToString("0.00");
                m_labelNetChangeValue.Text = l_dblNetChange.ToString("0.00");
                m_labelPercentChangeValue.Text = l_dblPrevClose != 0 ? (l_dblNetChange * 100 / l_dblPrevClose).ToString("0.00") : "";
                m_labelOpenPriceValue.Text = (f_objFeedDataInfo.m_nOpenRate / 100.0).ToString("0.00");
                m_labelHighPriceValue.Text = (f_objFeedDataInfo.m_nHighRate / 100.0).ToString("0.00");
                m_labelLowPriceValue.Text = (f_objFeedDataInfo.m_nLowRate / 100.0).ToString("0.00");
                m_labelPreviousClosePriceValue.Text = l_dblPrevClose.ToString("0.00");
                m_labelTotalTradedVolume.Text = f_objFeedDataInfo.m_nTradedVolume.ToString();

                int l_nDiffVolume = f_objFeedDataInfo.m_nTradedVolume - m_nOldVolume;
                if (l_nDiffVolume <= 0)
                {
                    return;
                }
                bool l_bBuy = l_dblLTP >= m_nOldLTP;
                if (l_bBuy)
                {
                    m_nBuyCount++;
                    m_nBuyVolume += l_nDiffVolume;
                }
                else
                {
                    m_nSellCount++;
                    m_nSellVolume += l_nDiffVolume;
                }
                m_labelTotalBuyCountValue.Text = m_nBuyCount.ToString();
                m_labelTotalSellCountValue.Text = m_nSellCount.ToString();
                m_labelTotalBuyVolumeValue.Text = m_nBuyVolume.ToString();
                m_labelTotalSellVolumeValue.Text = m_nSellVolume.ToString();
                m_nOldVolume = f_objFeedDataInfo.m_nTradedVolume;
                m_nOldLTP = l_dblLTP;

                if (m_nTickVolumeChecked == 1 && l_nDiffVolume < m_nTickVolumeValue)
                {
                    return;
                }
                if (m_objDataSet.Tables.Count == 0)
                {
                    DataTable l_objTable = new DataTable();
                    l_objTable.Columns.Add(TERMINAL_COLUMN_NMSG_TIME_STAMP);
                    l_objTable.Columns.Add("nLastTradedPrice", typeof(double));
                    l_objTable.Columns.Add("nLastTradedQty", typeof(double));
                    l_objTable.Columns.Add("nTradedVolume", typeof(double));
                    l_objTable.Columns.Add(TERMINAL_COLUMN_NDIFF_IN_VOLUME, typeof(double));
                    l_objTable.Columns.Add(TERMINAL_COLUMN_BUY_SELL_INDICATOR);
                    m_objDataSet.Tables.Add(l_objTable);
                    m_dgvGridView.DataSource = l_objTable;
                }
                DataTable l_objTicks = m_objDataSet.Tables[0];
                DataRow l_objRow = l_objTicks.NewRow();
                SetTickCell(l_objRow, TERMINAL_COLUMN_NMSG_TIME_STAMP, ConvertToDate(l_nTimeStamp));
                SetTickCell(l_objRow, "nLastTradedPrice", l_dblLTP);
                SetTickCell(l_objRow, "nLastTradedQty", f_objFeedDataInfo.m_nLastTradedQty);
                SetTickCell(l_objRow, "nTradedVolume", f_objFeedDataInfo.m_nTradedVolume);
                SetTickCell(l_objRow, TERMINAL_COLUMN_NDIFF_IN_VOLUME, l_nDiffVolume);
                SetTickCell(l_objRow, TERMINAL_COLUMN_BUY_SELL_INDICATOR, l_bBuy ? "BUY" : "SELL");
                l_objTicks.Rows.InsertAt(l_objRow, 0);
                m_nLastVolumeTick = f_objFeedDataInfo.m_nTradedVolume;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmTimeSales", "ProcessTimeAndSellsData()", ex.Message, CCommonConstants.ERROR);
            }
        }

        // Size kept over the load (its visual settings and columns may resize the form) and the place kept
        // while the window floats.
        private System.Drawing.Size f_ObjSize;
        private System.Drawing.Point m_Point;

        /// <summary>
        /// The header's toggle button shows or hides the historical filter under the price labels: 70 pixels
        /// high when collapsed, the designer's 115 (with the date filter) when expanded.
        /// </summary>
        private void m_BtnMultipleSource_Click(object sender, EventArgs e)
        {
            m_bIsFilterCollapsed = !m_bIsFilterCollapsed;
            m_panelForHeader.Height = m_bIsFilterCollapsed ? 70 : m_GroupBoxExcel.Bottom + 7;
        }

        /// <summary>
        /// The from/to pickers of the historical export are usable only while Historical is ticked.
        /// </summary>
        private void m_CheckBoxIsHistorical_CheckedChanged(object sender, EventArgs e)
        {
            m_TPDateTimePickerFromDate.Enabled = m_CheckBoxIsHistorical.Checked;
            m_TPDateTimePickerToDate.Enabled = m_CheckBoxIsHistorical.Checked;
        }

        /// <summary>
        /// For a scrip dropped on the window: f_bNotSupported is set when its exchange (the key's first field)
        /// is none of those whose touchlines the window keys (CGlobal.INDIAN_EXCHANGES), so the drop is ignored.
        /// </summary>
        public void CheckSegmentIDForTimeSales(int f_nExchange, int f_nSegment, int f_nInstrumentType, ref bool f_bNotSupported)
        {
            f_bNotSupported = true;
            foreach (System.Reflection.FieldInfo l_objField in typeof(CGlobal.INDIAN_EXCHANGES).GetFields())
            {
                if ((int)l_objField.GetValue(null) == f_nExchange)
                {
                    f_bNotSupported = false;
                    return;
                }
            }
        }

        // Sets a tick's cell where the ticks (the web service's history or the window's own) have that column.
        private static void SetTickCell(DataRow f_objRow, string f_strColumn, object f_objValue)
        {
            if (f_objRow.Table.Columns.Contains(f_strColumn))
            {
                f_objRow[f_strColumn] = f_objValue;
            }
        }
    }
}
