/*
 * Describes, for the interop marshaller, the byte layout of one insurance scrip master record: a
 * message header followed by a policy detail made of fixed-size byte arrays and numbers. Both
 * structures use sequential layout with Pack = 1, so fields lie back to back in declaration order
 * with no padding. The record size that Marshal.SizeOf reports is therefore the plain sum of the
 * field sizes.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_Insurance
{
    /// <summary>
    /// One policy of the insurance scrip master file as the feed writes it; the fields and text
    /// widths are those of CTickerPlantInsuranceInfoScripDetail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfofeedInsuranceScripDetail
    {
        /// <summary>
        /// Declaration order fixes every field's byte offset. Inserting, removing or reordering a
        /// field shifts all later fields and misreads every record that follows.
        /// </summary>
        public int FTCode;
        /// <summary>
        /// Each text array is one byte longer than its length constant. When the struct is
        /// marshalled out, every array must hold exactly SizeConst elements, or the marshaller
        /// throws ArgumentException.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CInsuranceConstants.TERMINAL_INSURANCE_TP_POLICY_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] TPPolicyCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CInsuranceConstants.TERMINAL_INSURANCE_TP_PLAN_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] TPPlanCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CInsuranceConstants.TERMINAL_INSURANCE_TP_FUNDOPTION_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] TPFundOptionCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CInsuranceConstants.TERMINAL_INSURANCE_INSURANCE_NAME_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] InsuranceName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CInsuranceConstants.TERMINAL_INSURANCE_POLICY_NAME_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] PolicyName;
        /// <summary>
        /// The two shorts take two bytes each. With Pack = 1 no padding is added before the int
        /// that follows.
        /// </summary>
        public short PolicyType;
        public short PolicyCategory;
        public int LaunchDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CInsuranceConstants.TERMINAL_INSURANCE_OBJECTIVEOFPOLICY_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ObjectiveOfPolicy;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CInsuranceConstants.TERMINAL_INSURANCE_INDICATE_LOAD_SEPARATELY_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] IndicateLoadSeparately;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CInsuranceConstants.TERMINAL_INSURANCE_MINIMUM_SUBSCRIPTION_AMOUNT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] MinimumSubscriptionAmount;
        /// <summary>
        /// This double sits at whatever offset the preceding fields leave it, aligned or not,
        /// because the packing adds no filler.
        /// </summary>
        public double PriceMultiplier;
        public int LastTradeTimeStamp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CInsuranceConstants.TERMINAL_INSURANCE_SOURCE_SITE_NAME_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] SourceSiteName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CInsuranceConstants.TERMINAL_INSURANCE_INSURANCE_UPDATE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] InsuranceUpdate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CInsuranceConstants.TERMINAL_INSURANCE_OFFER_PRICE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OfferPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CInsuranceConstants.TERMINAL_INSURANCE_ENTRY_LOAD_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] EntryLoad;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CInsuranceConstants.TERMINAL_INSURANCE_EXIT_LOAD_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ExitLoad;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CInsuranceConstants.TERMINAL_INSURANCE_SOURCE_POLICY_NAME_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] SourcePolicyName;
        public int UpdateFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CInsuranceConstants.TERMINAL_INSURANCE_UNIQUE_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueSymbol;
    }

    /// <summary>
    /// A scrip master record: the message header and the policy detail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfofeedInsuranceScripInfo
    {
        public tagInfoFeedMsgHeader InfofeedMsgHeader;
        /// <summary>
        /// The detail starts right after the header's marshalled bytes, so any change in the
        /// header's size moves every detail field.
        /// </summary>
        public tagInfofeedInsuranceScripDetail ScripDetail;
    }
}
