/*
 * Constants and in-memory record classes for the insurance feed: one scrip record that pairs the
 * common message header with an insurance detail, and three master records for insurers, plans and
 * fund options that carry only a detail. Each detail allocates its byte buffers in field
 * initializers at the matching length constant plus one. Each record's constructor creates its
 * detail, so the objects exist before anything writes into them. Each CopyFrom overwrites the
 * existing target objects field by field: numbers by assignment, byte buffers with
 * Buffer.BlockCopy using the same length-plus-one count. After a copy, no array is shared between
 * source and target, and none of the CopyFrom methods copies m_nRecordNo.
 */
using System;
namespace TickerPlant_Insurance
{
    /// <summary>
    /// Holds the feed's message and instrument codes, the names of the master tables and files, and
    /// the field lengths. Every byte buffer below is sized from one of these lengths plus one, and
    /// each CopyFrom uses that same figure as its byte count, so changing a length changes both the
    /// allocation and the copy together.
    /// </summary>
    public class CInsuranceConstants
    {
        // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
        // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).
        public const string strInsuranceExCode = "INSURANCE";
        /*<summary>
        Constants defining Message Category Codes as per
        Insurance Market Message Specification to be used by
        system which subscribe from the Info Feed"
        </summary>
        */
        public enum InfoFeedINSURANCEMsgCode  
        {
            /// <summary>
            /// The Info Feed codes have the same values as TerminalINSURANCEMsgCode: 1 for
            /// insurance info and 2 for scrip master info.
            /// </summary>
            INFOFEED_INSURANCE_INFO_MSG_CODE = 1, /*Info Feed Insurnace Info Message Code*/
            INFOFEED_INSURANCE_SCRIP_MASTER_INFO_MSG_CODE = 2, /*Scrip Master Info Message Code*/
        };

       /*<summary>
        Constants defining Instrument Types  as per
        Insurance Market Message Specification to be used by
        system which subscribe from the Info Feed"
        </summary>
        */
        public enum  InfoFeedInsuranceInstrumentTypes
        {
            /// <summary>
            /// The feed defines a single insurance instrument type, with the value 1.
            /// </summary>
            INFOFEED_INSURANCE_DEFAULT_INST = 1, /*Default Type*/
        };

        /*<summary>
        Constants defining Message Category Codes as per
        Insurance Market Message Specification to be used by
        system which interact with Terminal"
        </summary>
        */
        public enum TerminalINSURANCEMsgCode
        {
            /// <summary>
            /// Mirrors InfoFeedINSURANCEMsgCode value for value, so casting between the two enums
            /// through their integer values keeps the meaning.
            /// </summary>
            TERMINAL_INSURANCE_INFO_MSG_CODE = 1,  /*Touchline INSURANCE Info Message Code*/
            TERMINAL_INSURANCE_SCRIP_MASTER_INFO_MSG_CODE = 2, /*InsuranceScrip Master Info Message Code*/
        };

       /*<summary>
        Names of the insurance master tables and files
        used by the TERMINAL
        </summary>
        */
        public const string TERMINAL_INSURER_MASTER_FILE_NAME = "InsurerMaster";   
        public const string TERMINAL_INSURANCE_PLAN_MASTER_FILE_NAME = "InsurancePlanMaster";
        public const string TERMINAL_INSURANCE_FUNDOPTION_MASTER_FILE_NAME = "InsuranceFundOptionMaster";
        /// <summary>
        /// Unlike the three master names above, this name includes its .dat extension.
        /// </summary>
        public const string TERMINAL_INSURANCE_TOUCHLINE_FILE_NAME = "InsuranceTouchlineInfo.dat";
        
        /* <summary>
        Defining length of data types to be stored in the insurance master field of the tickerplant server
        for Insurance Plan Master
        </summary>*/
        public const int TERMINAL_INSURANCE_TP_POLICY_CODE_LEN = 24;
        /* <summary>
        Defining length of data types to be stored in the insurance master field of the tickerplant server
        for Insurnace Master
        </summary>*/
        public const int TERMINAL_INSURANCE_TP_PLAN_CODE_LEN = 25;
        /* <summary>
        Defining length of data types to be stored in the insurance master field of the tickerplant server
        for Fund Option Master
        </summary>*/
        public const int TERMINAL_INSURANCE_TP_FUNDOPTION_CODE_LEN = 25;
        /* <summary>
        Defining length of data types to be stored in the insurance master field of the tickerplant server
        for Insurance Touchline Details
        </summary>*/
        public const int TERMINAL_INSURANCE_INSURANCE_NAME_LEN = 100;
        /// <summary>
        /// These lengths count text bytes, and the detail classes allocate one byte more; for
        /// example, the insurance name length of 100 gives a 101-byte buffer, and CopyFrom copies
        /// all 101 bytes.
        /// </summary>
        public const int TERMINAL_INSURANCE_POLICY_NAME_CODE_LEN = 150;
        public const int TERMINAL_INSURANCE_OBJECTIVEOFPOLICY_LEN = 600;
        public const int TERMINAL_INSURANCE_INDICATE_LOAD_SEPARATELY_LEN = 400;
        public const int TERMINAL_INSURANCE_MINIMUM_SUBSCRIPTION_AMOUNT_LEN = 150;
        public const int TERMINAL_INSURANCE_SOURCE_SITE_NAME_LEN = 256;
        public const int TERMINAL_INSURANCE_INSURANCE_UPDATE_LEN = 400;
        public const int TERMINAL_INSURANCE_OFFER_PRICE_LEN = 100;
        public const int TERMINAL_INSURANCE_ENTRY_LOAD_LEN = 300;
        public const int TERMINAL_INSURANCE_EXIT_LOAD_LEN = 300;
        /* <summary>
        Defining length of Scrip Master field of the tickerplant server
        </summary>*/  
        public const int TERMINAL_INSURANCE_INSURANCE_SHORT_NAME_LEN = 3;
        /// <summary>
        /// The plan and fund option names share the length 250, so both name buffers are 251 bytes.
        /// </summary>
        public const int TERMINAL_INSURANCE_PLAN_NAME_LEN = 250; 
        public const int TERMINAL_INSURANCE_FUNDOPTION_NAME_LEN = 250;
        public const int TERMINAL_INSURANCE_SOURCE_POLICY_NAME_LEN = 256;
        public const int TERMINAL_INSURANCE_UNIQUE_SYMBOL_LEN = 30; 

        public const string INSURANCE_SCRIP_INFO_FILENAME = "InsuranceScripInfo.cs";
        public const string INSURER_MASTER_INFO_FILENAME = "InsurerMasterInfo.cs";
        public const string INSURANCE_PLAN_MASTER_INFO_FILENAME = "InsurancePlanMasterInfo.cs";
        public const string INSURANCE_FUNDOPTION_MASTER_INFO_FILENAME = "InsuranceFundOptionMasterInfo.cs";
    }
    
    /// <summary>
    /// Detail part of one insurance scrip record. The field initializers allocate every byte buffer
    /// at its length plus one, so a new instance never holds a null buffer and CopyFrom can write
    /// into it straight away; the buffers start filled with zeros.
    /// </summary>
    public class CTickerPlantInsuranceInfoScripDetail
    {     
        /*<summary>
        Code to uniquely identify the scrip in the Tickerplant server
        </summary>*/
        public int      m_nFTCode  ;
        /*<summary>
        Tickerplant Code to uniquely identify the Insurance Scrip Code
        </summary>*/
        public byte[]    m_btTPPolicyCode = new byte [CInsuranceConstants.TERMINAL_INSURANCE_TP_POLICY_CODE_LEN+1];
        /*<summary>
        Tickerplant Code to uniquely identify the Insurance Plan Code
        </summary>*/
        public byte[]    m_btTPPlanCode = new byte [CInsuranceConstants.TERMINAL_INSURANCE_TP_PLAN_CODE_LEN+1];   
        /*<summary>
        Tickerplant Code to uniquely identify the Insurance Fund Option Code
        </summary>*/ 
        public byte[]    m_btTPFundOptionCode = new byte [CInsuranceConstants.TERMINAL_INSURANCE_TP_FUNDOPTION_CODE_LEN+1];
        /*<summary>
        Insurance Name
        </summary>*/
        public byte[]    m_btInsuranceName = new byte [CInsuranceConstants.TERMINAL_INSURANCE_INSURANCE_NAME_LEN+1];
        /*<summary>
        Policy Name
        </summary>*/
        public byte[]    m_btPolicyName = new byte [CInsuranceConstants.TERMINAL_INSURANCE_POLICY_NAME_CODE_LEN+1];
        /*<summary>
        Type of Policy
        </summary>*/
        public Int16     m_nPolicyType;
        /*<summary>
        Category of Policy
        </summary>*/
        public Int16     m_nPolicyCategory;
        /*<summary>
        Launch Date
        </summary>*/
        public Int32     m_nLaunchDate;
        /*<summary>
        Objective of the Policy
        </summary>*/
        public byte[]    m_btObjectiveOfPolicy = new byte [CInsuranceConstants.TERMINAL_INSURANCE_OBJECTIVEOFPOLICY_LEN+1];
        /*<summary>
        Indication of the Load
        </summary>*/
        public byte[]    m_btIndicateLoadSeparately = new byte [CInsuranceConstants.TERMINAL_INSURANCE_INDICATE_LOAD_SEPARATELY_LEN + 1];
        /*<summary>
        Minimum Subscription Amount
        </summary>*/
        public byte[]    m_btMinimumSubscriptionAmount = new byte [CInsuranceConstants.TERMINAL_INSURANCE_MINIMUM_SUBSCRIPTION_AMOUNT_LEN+1];
        /*<summary>
        Price Multiplier
        </summary>*/
        public double   m_nPriceMultiplier ;
        /*<summary>
        Last Trade TimeStamp
        </summary>*/
        public Int32 m_nLastTradeTimeStamp;
        /*<summary>
        Name of the site which provided the Insurance info.
        </summary>*/
        public byte[]    m_btSourceSiteName = new byte [CInsuranceConstants.TERMINAL_INSURANCE_SOURCE_SITE_NAME_LEN+1];
        /*<summary>
        Update Indication
        </summary>*/
        public byte[]    m_btInsuranceUpdate = new byte [CInsuranceConstants.TERMINAL_INSURANCE_INSURANCE_UPDATE_LEN+1];
        /*<summary>
        Offer Price
        </summary>*/
        public byte[]    m_btOfferPrice = new byte [CInsuranceConstants.TERMINAL_INSURANCE_OFFER_PRICE_LEN + 1];
        /*<summary>
        Entry Load
        </summary>*/
        public byte[]    m_btEntryLoad = new byte [CInsuranceConstants.TERMINAL_INSURANCE_ENTRY_LOAD_LEN + 1];
        /*<summary>
        Exit Load
        </summary>*/
        public byte[]    m_btExitLoad = new byte [CInsuranceConstants.TERMINAL_INSURANCE_EXIT_LOAD_LEN + 1];
        /*<summary>
        Source Policy Name
        </summary>*/
        public byte[]    m_btSourcePolicyName = new byte [CInsuranceConstants.TERMINAL_INSURANCE_SOURCE_POLICY_NAME_LEN+1];
        /*<summary>
        Indication for Updation
        </summary>*/
        public Int32     m_nUpdateFlag;
        /*<summary>
        Unique Symbol
        </summary>*/
        public byte[]    m_btUniqueSymbol = new byte [CInsuranceConstants.TERMINAL_INSURANCE_UNIQUE_SYMBOL_LEN + 1];
        /// <summary>
        /// Record number kept with the detail. CopyFrom does not copy it, so the target of a copy
        /// keeps the number it already had.
        /// </summary>
        public int       m_nRecordNo;
    } 

    /// <summary>
    /// Pairs the common message header with the insurance detail. The constructor creates both
    /// objects, so CopyFrom can write into their fields without replacing either reference.
    /// </summary>
    public class CTickerPlantInsuranceInfoScripInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantInsuranceInfoScripDetail m_objInsuranceInfoScripDetail;

        public CTickerPlantInsuranceInfoScripInfo()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objInsuranceInfoScripDetail = new CTickerPlantInsuranceInfoScripDetail();
        }
        /// <summary>
        /// Overwrites this record with the values of f_objTickerPlantInsuranceScripInfo without
        /// sharing any array between the two. A null argument throws NullReferenceException on the
        /// first line. A source buffer shorter than its copy count makes Buffer.BlockCopy throw
        /// ArgumentException, which leaves this record only partly updated.
        /// </summary>
        public void CopyFrom(CTickerPlantInsuranceInfoScripInfo f_objTickerPlantInsuranceScripInfo)
        {
            // Header fields are copied one by one into this record's existing header object rather
            // than by replacing the reference, so the source and target headers remain separate
            // objects.
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantInsuranceScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantInsuranceScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantInsuranceScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantInsuranceScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantInsuranceScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantInsuranceScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies the first 12 bytes of the message version; the m_btMsgVersion arrays of both
            // headers must hold at least 12 bytes, or BlockCopy throws.
            Buffer.BlockCopy(f_objTickerPlantInsuranceScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 
                                                12);


            // Scalar detail fields are copied first, then each byte buffer at its full length plus
            // one; no step reads a value written by an earlier step, so the order carries no
            // meaning.
            this.m_objInsuranceInfoScripDetail.m_nFTCode  = f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_nFTCode ;
            this.m_objInsuranceInfoScripDetail.m_nPriceMultiplier = f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_nPriceMultiplier ;
            this.m_objInsuranceInfoScripDetail.m_nPolicyType = f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_nPolicyType ;
            this.m_objInsuranceInfoScripDetail.m_nLaunchDate = f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_nLaunchDate;
            this.m_objInsuranceInfoScripDetail.m_nPolicyCategory = f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_nPolicyCategory;
            this.m_objInsuranceInfoScripDetail.m_nLastTradeTimeStamp = f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_nLastTradeTimeStamp;
            // Example: the TP policy code length of 24 copies 25 bytes, which is the whole buffer,
            // so bytes after the text in the source also replace what this record held.
            Buffer.BlockCopy(f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btTPPolicyCode, 0, this.m_objInsuranceInfoScripDetail.m_btTPPolicyCode, 0, CInsuranceConstants.TERMINAL_INSURANCE_TP_POLICY_CODE_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btTPPlanCode, 0, this.m_objInsuranceInfoScripDetail.m_btTPPlanCode, 0, CInsuranceConstants.TERMINAL_INSURANCE_TP_PLAN_CODE_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btTPFundOptionCode, 0, this.m_objInsuranceInfoScripDetail.m_btTPFundOptionCode, 0, CInsuranceConstants.TERMINAL_INSURANCE_TP_FUNDOPTION_CODE_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btInsuranceName, 0, this.m_objInsuranceInfoScripDetail.m_btInsuranceName, 0, CInsuranceConstants.TERMINAL_INSURANCE_INSURANCE_NAME_LEN+1);
            Buffer.BlockCopy(f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btPolicyName, 0, this.m_objInsuranceInfoScripDetail.m_btPolicyName, 0, CInsuranceConstants.TERMINAL_INSURANCE_POLICY_NAME_CODE_LEN + 1);                      
            Buffer.BlockCopy(f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btObjectiveOfPolicy, 0, this.m_objInsuranceInfoScripDetail.m_btObjectiveOfPolicy , 0, CInsuranceConstants.TERMINAL_INSURANCE_OBJECTIVEOFPOLICY_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btIndicateLoadSeparately, 0, this.m_objInsuranceInfoScripDetail.m_btIndicateLoadSeparately , 0 , CInsuranceConstants.TERMINAL_INSURANCE_INDICATE_LOAD_SEPARATELY_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btMinimumSubscriptionAmount, 0, this.m_objInsuranceInfoScripDetail.m_btMinimumSubscriptionAmount , 0 , CInsuranceConstants.TERMINAL_INSURANCE_MINIMUM_SUBSCRIPTION_AMOUNT_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btSourceSiteName, 0, this.m_objInsuranceInfoScripDetail.m_btSourceSiteName , 0, CInsuranceConstants.TERMINAL_INSURANCE_SOURCE_SITE_NAME_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btInsuranceUpdate, 0, this.m_objInsuranceInfoScripDetail.m_btInsuranceUpdate, 0, CInsuranceConstants.TERMINAL_INSURANCE_INSURANCE_UPDATE_LEN + 1);            
             Buffer.BlockCopy(f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btOfferPrice, 0, this.m_objInsuranceInfoScripDetail.m_btOfferPrice, 0, CInsuranceConstants.TERMINAL_INSURANCE_OFFER_PRICE_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btEntryLoad, 0, this.m_objInsuranceInfoScripDetail.m_btEntryLoad, 0, CInsuranceConstants.TERMINAL_INSURANCE_ENTRY_LOAD_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btExitLoad, 0, this.m_objInsuranceInfoScripDetail.m_btExitLoad, 0, CInsuranceConstants.TERMINAL_INSURANCE_EXIT_LOAD_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btSourcePolicyName, 0, this.m_objInsuranceInfoScripDetail.m_btSourcePolicyName, 0, CInsuranceConstants.TERMINAL_INSURANCE_SOURCE_POLICY_NAME_LEN + 1);
            // The update flag is the only scalar copied after the buffers; m_nRecordNo is left as
            // it was.
            this.m_objInsuranceInfoScripDetail.m_nUpdateFlag = f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_nUpdateFlag ;
            Buffer.BlockCopy(f_objTickerPlantInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btUniqueSymbol, 0, this.m_objInsuranceInfoScripDetail.m_btUniqueSymbol, 0, CInsuranceConstants.TERMINAL_INSURANCE_UNIQUE_SYMBOL_LEN + 1);
        }
    }

    /// <summary>
    /// Detail of one insurer master row; like the scrip detail, its buffers are allocated up front
    /// at their length plus one.
    /// </summary>
    public class CTickerPlantInsurerMasterDetail
    {
        public int m_nFTCode;
        public byte[] m_btInsuranceName = new byte[CInsuranceConstants.TERMINAL_INSURANCE_INSURANCE_NAME_LEN+1] ;
        /// <summary>
        /// The short name length of 3 gives a 4-byte buffer.
        /// </summary>
        public byte[] m_btInsuranceShortName = new byte[CInsuranceConstants.TERMINAL_INSURANCE_INSURANCE_SHORT_NAME_LEN + 1];
        public byte[] m_btSourceSiteName = new byte[CInsuranceConstants.TERMINAL_INSURANCE_SOURCE_SITE_NAME_LEN + 1];
        public int m_nCreationTime;
        public int m_nLastUpdateTime;
        public short m_nUpdateFlag;
        /// <summary>
        /// Record number of the row; CopyFrom does not copy it.
        /// </summary>
        public int m_nRecordNo;
    }

    /// <summary>
    /// Insurer master record. Unlike the scrip record it has no message header, only the detail,
    /// which the constructor creates.
    /// </summary>
    public class CTickerPlantInsurerMasterInfo
    {
       public CTickerPlantInsurerMasterDetail m_objInsurerMasterDetail;

       public CTickerPlantInsurerMasterInfo()
       {
           m_objInsurerMasterDetail = new CTickerPlantInsurerMasterDetail();
       }
       /// <summary>
       /// Copies the FT code, both times and the update flag, then the name (101 bytes), short name
       /// (4 bytes) and source site name (257 bytes) into this record's own buffers. The same null
       /// and length rules apply as in the scrip copy, and m_nRecordNo is kept.
       /// </summary>
       public void CopyFrom(CTickerPlantInsurerMasterInfo f_objTickerPlantInsurerMasterInfo)
       {
            this.m_objInsurerMasterDetail.m_nFTCode = f_objTickerPlantInsurerMasterInfo.m_objInsurerMasterDetail.m_nFTCode ;
            this.m_objInsurerMasterDetail.m_nCreationTime = f_objTickerPlantInsurerMasterInfo.m_objInsurerMasterDetail.m_nCreationTime;
            this.m_objInsurerMasterDetail.m_nLastUpdateTime = f_objTickerPlantInsurerMasterInfo.m_objInsurerMasterDetail.m_nLastUpdateTime;

            this.m_objInsurerMasterDetail.m_nUpdateFlag = f_objTickerPlantInsurerMasterInfo.m_objInsurerMasterDetail.m_nUpdateFlag;
            Buffer.BlockCopy(f_objTickerPlantInsurerMasterInfo.m_objInsurerMasterDetail.m_btInsuranceName, 0, this.m_objInsurerMasterDetail.m_btInsuranceName, 0, CInsuranceConstants.TERMINAL_INSURANCE_INSURANCE_NAME_LEN + 1);
           
            Buffer.BlockCopy(f_objTickerPlantInsurerMasterInfo.m_objInsurerMasterDetail.m_btInsuranceShortName, 0, this.m_objInsurerMasterDetail.m_btInsuranceShortName, 0, CInsuranceConstants.TERMINAL_INSURANCE_INSURANCE_SHORT_NAME_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantInsurerMasterInfo.m_objInsurerMasterDetail.m_btSourceSiteName, 0, this.m_objInsurerMasterDetail.m_btSourceSiteName, 0, CInsuranceConstants.TERMINAL_INSURANCE_SOURCE_SITE_NAME_LEN + 1);
       }
    }

    /// <summary>
    /// Plan master row. It has no FT code, and its code buffer is 26 bytes (25 + 1), the same size
    /// as the scrip detail's m_btTPPlanCode.
    /// </summary>
    public class CTickerPlantInsurancePlanMasterDetail
    {
        public byte[] m_btPlanCode = new byte[CInsuranceConstants.TERMINAL_INSURANCE_TP_PLAN_CODE_LEN+1];
        public byte[] m_btPlanName = new byte[CInsuranceConstants.TERMINAL_INSURANCE_PLAN_NAME_LEN+1] ;
        public int m_nCreationTime;
        public int m_nLastUpdateTime;
        public short m_nUpdateFlag;
        public int m_nRecordNo;
    }

    public class CTickerPlantInsurancePlanMasterInfo
    {
       public CTickerPlantInsurancePlanMasterDetail m_objInsurancePlanMasterDetail;

       public CTickerPlantInsurancePlanMasterInfo()
       {
           m_objInsurancePlanMasterDetail = new CTickerPlantInsurancePlanMasterDetail();
       }
       /// <summary>
       /// Copies the creation time, update flag and last update time, then the 26-byte plan code
       /// and the 251-byte plan name into this record's own buffers; the record number is not
       /// copied.
       /// </summary>
       public void CopyFrom(CTickerPlantInsurancePlanMasterInfo f_objTickerPlantInsurancePlanMasterInfo)
       {
            this.m_objInsurancePlanMasterDetail.m_nCreationTime = f_objTickerPlantInsurancePlanMasterInfo.m_objInsurancePlanMasterDetail.m_nCreationTime;
            this.m_objInsurancePlanMasterDetail.m_nUpdateFlag = f_objTickerPlantInsurancePlanMasterInfo.m_objInsurancePlanMasterDetail.m_nUpdateFlag;
            this.m_objInsurancePlanMasterDetail.m_nLastUpdateTime = f_objTickerPlantInsurancePlanMasterInfo.m_objInsurancePlanMasterDetail.m_nLastUpdateTime;
            Buffer.BlockCopy(f_objTickerPlantInsurancePlanMasterInfo.m_objInsurancePlanMasterDetail.m_btPlanCode, 0, this.m_objInsurancePlanMasterDetail.m_btPlanCode, 0, CInsuranceConstants.TERMINAL_INSURANCE_TP_PLAN_CODE_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantInsurancePlanMasterInfo.m_objInsurancePlanMasterDetail.m_btPlanName, 0, this.m_objInsurancePlanMasterDetail.m_btPlanName, 0, CInsuranceConstants.TERMINAL_INSURANCE_PLAN_NAME_LEN + 1);

        }
    }

    /// <summary>
    /// Fund option master row, shaped like the plan master: a code buffer sized like the scrip
    /// detail's fund option code (26 bytes), a 251-byte name, two times, an update flag and a
    /// record number.
    /// </summary>
    public class CTickerPlantInsuranceFundOptionMasterDetail
    {
        public  byte[] m_btFundOptionCode = new byte[CInsuranceConstants.TERMINAL_INSURANCE_TP_FUNDOPTION_CODE_LEN+1];
        public  byte[] m_btFundOptionName = new byte[CInsuranceConstants.TERMINAL_INSURANCE_FUNDOPTION_NAME_LEN+1] ;
        public int  m_nCreationTime ;
        public int  m_nLastUpdateTime ;
        public short m_nUpdateFlag ;
        public int m_nRecordNo;
    }
    /// <summary>
    /// Fund option record: the constructor allocates the detail, and CopyFrom fills that detail in
    /// place.
    /// </summary>
    public class CTickerPlantInsuranceFundOptionMasterInfo
    {
            public CTickerPlantInsuranceFundOptionMasterDetail m_objInsuranceFundOptionMasterDetail;
           public CTickerPlantInsuranceFundOptionMasterInfo()
           {
               m_objInsuranceFundOptionMasterDetail = new CTickerPlantInsuranceFundOptionMasterDetail();

           }
           /// <summary>
           /// Same steps as the plan master copy: three scalars, then the code and name buffers at
           /// 26 and 251 bytes. A null argument throws before anything is copied, and a shorter
           /// source buffer throws partway through the copy.
           /// </summary>
           public void CopyFrom(CTickerPlantInsuranceFundOptionMasterInfo f_objTickerPlantInsuranceFundOptionMasterInfo)
           {
               this.m_objInsuranceFundOptionMasterDetail.m_nCreationTime = f_objTickerPlantInsuranceFundOptionMasterInfo.m_objInsuranceFundOptionMasterDetail.m_nCreationTime ;
               this.m_objInsuranceFundOptionMasterDetail.m_nUpdateFlag   = f_objTickerPlantInsuranceFundOptionMasterInfo.m_objInsuranceFundOptionMasterDetail.m_nUpdateFlag ;
               this.m_objInsuranceFundOptionMasterDetail.m_nLastUpdateTime = f_objTickerPlantInsuranceFundOptionMasterInfo.m_objInsuranceFundOptionMasterDetail.m_nLastUpdateTime ;
               Buffer.BlockCopy(f_objTickerPlantInsuranceFundOptionMasterInfo.m_objInsuranceFundOptionMasterDetail.m_btFundOptionCode, 0, this.m_objInsuranceFundOptionMasterDetail.m_btFundOptionCode, 0, CInsuranceConstants.TERMINAL_INSURANCE_TP_FUNDOPTION_CODE_LEN + 1);
               Buffer.BlockCopy(f_objTickerPlantInsuranceFundOptionMasterInfo.m_objInsuranceFundOptionMasterDetail.m_btFundOptionName, 0, this.m_objInsuranceFundOptionMasterDetail.m_btFundOptionName, 0, CInsuranceConstants.TERMINAL_INSURANCE_FUNDOPTION_NAME_LEN + 1);          

           }
    }
}   
