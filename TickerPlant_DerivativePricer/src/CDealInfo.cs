/*
 * Carries one deal as 22 plain properties, each reading and writing its own private field with no
 * checks or conversions. String fields start empty and numeric fields start at zero, but every
 * setter accepts null, which is why the writers replace null strings with empty ones before
 * storing. The binary, CSV and DBF stores all write and rebuild this same object, so adding a
 * property means adding it to each store's write and read code in matching order.
 */
using System;

namespace TickerPlant_DerivativePricer
{
    /// <summary>
    /// This class defines the Properties for the Deal Details
    /// this class defines the properties for Deal info
    /// </summary>
    public class CDealInfo
    {
        /// <summary>
        /// Stored under the column sDealID. The binary and CSV stores compare it across all stored
        /// deals to reject duplicates, and the DBF store runs a select on it before inserting.
        /// </summary>
        private String m_strDealID = String.Empty;
        /// <summary>
        /// Integer form of the reference date, which the date-filtered reads compare with ==.
        /// sRefDate keeps a text form beside it, and nothing here keeps the two in step.
        /// </summary>
        private int m_nRefDate;
        /// <summary>
        /// Paying-leg values map to stored columns with Sale or SL prefixes (sSaleCurr, dSalNPAmt,
        /// dSLIRate, sSLCFreq), and receiving-leg values to Pur or PL prefixes (sPurCurr,
        /// dPurNPAmt, dPLIRate, sPLCFreq).
        /// </summary>
        private String m_strPayingCurrency = String.Empty;
        private String m_strReceivingCurrency = string.Empty;
        private Double m_nPayingNotionalPrincipalAmt;
        private Double m_nReceivingNotionalPrincipalAmt;
        /// <summary>
        /// IssueDate and MaturityDate are ints like RefDate, and the binary store writes them as
        /// 4-byte integers, so changing their type changes that store's record layout.
        /// </summary>
        private int m_nIssueDate;
        private int m_nMaturityDate;
        private Double m_nPayingLegInterestRate;
        private Double m_nReceivingLegInterestRate;
        /// <summary>
        /// Coupon frequency is kept as text. CDerivativePricerConstant also defines per-year counts
        /// 1, 2, 4 and 12 for the matching labels.
        /// </summary>
        private String m_strPayingLegCouponFreq = string.Empty;
        private String m_strReceivingLegCouponFreq = string.Empty;
        /// <summary>
        /// For rate codes and spreads the prefixes differ: nPLRCode and dPLSpread hold the paying
        /// leg, and nRLRCode and dRLSpread the receiving leg. So PL means receiving in dPLIRate and
        /// sPLCFreq but paying here. CDerivativePricerConstant defines 0 for fixed and 1 for float.
        /// </summary>
        private int m_nPayingLegRateCode;
        private int m_nReceivingLegRateCode;
        private Double m_nPayingLegSpread;
        private Double m_nReceivingLegSpread;
        /// <summary>
        /// CDerivativePricerConstant defines SHORT and LONG for positions and both long and short
        /// deal-type names, but these fields accept any text.
        /// </summary>
        private String m_strDealPosition = string.Empty;
        private String m_strDealType = string.Empty;
        /// <summary>
        /// sRefDate, sIssueDate and sMaturityDate are free text stored next to the int dates, in
        /// varchar(50) columns in the DBF table.
        /// </summary>
        private String m_sRefDate = String.Empty;
        private String m_sIssueDate = String.Empty;
        private String m_sMaturityDate = String.Empty;
        /// <summary>
        /// Stored as dMktValue in the DBF and CSV stores. It is written and read like any other
        /// field and is not computed here.
        /// </summary>
        private Double m_nMarketValue;
        /// <summary>
        /// DealID
        /// DealID property name
        /// </summary>
        public String DealID
        {
            get
            {
                return m_strDealID;
            }
            set
            {
                // No validation happens here: null, empty, or characters that IsTableNamePart
                // refuses are all accepted. The stores check the ID only where it becomes part of
                // a file or table name.
                m_strDealID = value;

            }
        }
        /// <summary>
        /// RefDate
        /// RefDate property name
        /// </summary>
        public int RefDate
        {
            get
            {
                return m_nRefDate;
            }
            set
            {
                m_nRefDate = value;
            }

        }
        /// <summary>
        /// PayingCurrency
        /// PayingCurrency property name
        /// </summary>
        public String PayingCurrency
        {
            get
            {
                return m_strPayingCurrency;
            }
            set
            {
                m_strPayingCurrency = value;
            }
        }
        /// <summary>
        /// ReceivingCurrency
        /// ReceivingCurrency property name
        /// </summary>
        public String ReceivingCurrency
        {
            get
            {
                return m_strReceivingCurrency;
            }
            set
            {
                m_strReceivingCurrency = value;
            }
        }
        /// <summary>
        /// PayingNotionalPrincipalAmt
        /// PayingNotionalPrincipalAmt property name
        /// </summary>
        public Double PayingNotionalPrincipalAmt
        {
            get
            {
                return m_nPayingNotionalPrincipalAmt;
            }
            set
            {
                m_nPayingNotionalPrincipalAmt = value;
            }
        }
        /// <summary>
        /// ReceivingNotionalPrincipalAmt
        /// ReceivingNotionalPrincipalAmt property name
        /// </summary>
        public Double ReceivingNotionalPrincipalAmt
        {
            get
            {
                return m_nReceivingNotionalPrincipalAmt;
            }
            set
            {
                m_nReceivingNotionalPrincipalAmt = value;
            }
        }
        /// <summary>
        /// IssueDate
        /// IssueDate property name
        /// </summary>
        public int IssueDate
        {
            get
            {
                return m_nIssueDate;
            }
            set
            {
                m_nIssueDate = value;
            }
        }
        /// <summary>
        /// MaturityDate
        /// MaturityDate property name
        /// </summary>
        public int MaturityDate
        {
            get
            {
                return m_nMaturityDate;
            }
            set
            {
                m_nMaturityDate = value;
            }
        }
        /// <summary>
        /// PayingLegInterestRate
        /// PayingLegInterestRate property name
        /// </summary>
        public Double PayingLegInterestRate
        {
            get
            {
                return m_nPayingLegInterestRate;
            }

            set
            {
                m_nPayingLegInterestRate = value;
            }
        }
        /// <summary>
        /// ReceivingLegInterestRate
        /// ReceivingLegInterestRate property name
        /// </summary>
        public Double ReceivingLegInterestRate
        {
            get
            {
                return m_nReceivingLegInterestRate;
            }
            set
            {
                m_nReceivingLegInterestRate = value;
            }
        }
        /// <summary>
        /// PayingLegCouponFreq
        /// PayingLegCouponFreq property name
        /// </summary>
        public String PayingLegCouponFreq
        {
            get
            {
                return m_strPayingLegCouponFreq;
            }
            set
            {
                m_strPayingLegCouponFreq = value;

            }
        }
        /// <summary>
        /// ReceivingLegCouponFreq
        /// ReceivingLegCouponFreq property name
        /// </summary>
        public String ReceivingLegCouponFreq
        {
            get
            {
                return m_strReceivingLegCouponFreq;
            }
            set
            {
                m_strReceivingLegCouponFreq = value;
            }
        }
        /// <summary>
        /// PayingLegRateCode
        /// PayingLegRateCode property name
        /// </summary>
        public int PayingLegRateCode
        {
            get { return m_nPayingLegRateCode; }
            set { m_nPayingLegRateCode = value; }
        }
        /// <summary>
        /// ReceivingLegRateCode
        /// ReceivingLegRateCode property name
        /// </summary>
        public int ReceivingLegRateCode
        {
            get { return m_nReceivingLegRateCode; }
            set { m_nReceivingLegRateCode = value; }

        }
        /// <summary>
        /// PayingLegSpread
        /// PayingLegSpread property name
        /// </summary>
        public Double PayingLegSpread
        {
            get
            {
                return m_nPayingLegSpread;
            }
            set
            {
                m_nPayingLegSpread = value;
            }
        }
        /// <summary>
        /// ReceivingLegSpread
        /// ReceivingLegSpread property name
        /// </summary>
        public Double ReceivingLegSpread
        {
            get
            {
                return m_nReceivingLegSpread;
            }
            set
            {
                m_nReceivingLegSpread = value;
            }
        }
        /// <summary>
        /// DealPosition
        /// DealPosition property name
        /// </summary>
        public String DealPosition
        {
            get { return m_strDealPosition; }
            set { m_strDealPosition = value;}
        }
        /// <summary>
        /// DealType
        /// DealType property name
        /// </summary>
        public String DealType
        {
            get { return m_strDealType; }
            set { m_strDealType = value; }
        }


        /// <summary>
        /// sRefDate
        /// sRefDate property name
        /// </summary>
        public String sRefDate
        {
            get { return m_sRefDate; }
            set { m_sRefDate = value; }
        }
        /// <summary>
        /// sIssueDate
        /// sIssueDate property name
        /// </summary>
        public String sIssueDate
        {
            get { return m_sIssueDate; }
            set { m_sIssueDate = value; }
        }
        /// <summary>
        /// sMaturityDate
        /// sMaturityDate property name
        /// </summary>
        public String sMaturityDate
        {
            get { return m_sMaturityDate; }
            set { m_sMaturityDate = value; }
        }

        /// <summary>
        /// MarketValue
        /// MarketValue property name
        /// </summary>
        public Double MarketValue
        {
            get
            {
                return m_nMarketValue;
            }
            set
            {
                m_nMarketValue = value;
            }
        }

    }
}
