/*
 * Carries one chart data string together with its integer chart type.
 */
using System;

namespace TickerPlant_Common
{
    public class CDSChartDataWindow
    {
        public String  m_strData;
        public int m_nChartType;
    }
}
