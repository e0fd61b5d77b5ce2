using System;

namespace TickerPlant_DerivativePricer
{
    /// <summary>
    /// This class defines the Properties to Export the Deal Details extending CDealInfo
    /// this class defines the properties for Export Deal info
    /// </summary>
    class CDealExport : CDealInfo
    {
        /// <summary>
        /// UserID
        /// UserID property name
        /// </summary>
        public String UserID
        {
            get { return m_strUserID; }
            set { m_strUserID = value; }
        }

        private String m_strUserID = String.Empty;

    }
}
