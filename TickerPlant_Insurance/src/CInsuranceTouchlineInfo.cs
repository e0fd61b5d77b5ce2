/*
 * Keeps the outer level of a two-level insurance touchline cache: a Hashtable keyed by segment,
 * instrument type and FTCode, whose values are CInsuranceTouchlineDetail tables keyed further by
 * policy code. ConvertStructToClassInfo turns a raw feed structure into a
 * CTickerPlantINSURANCETouchline, which AddOrUpdateInsuranceTouchlineInfo then files under its
 * FTCode, creating the inner table the first time that FTCode appears. Get and Delete build the
 * outer key from the FTCode and pass both FTCode and policy code on to the inner table. Delete
 * prunes an outer entry once its inner table is empty, and CleanUpInsurance empties every inner
 * table before clearing the outer one.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;
using System.Collections;

namespace TickerPlant_Insurance
{
    public class CInsuranceTouchlineInfo
    {
        #region MemberVariables
        /// <summary>
        /// Values are CInsuranceTouchlineDetail instances; an entry is only added together with its
        /// first message.
        /// </summary>
        private Hashtable m_objInsuranceTouchlineInfoHashtable = new Hashtable();

        #endregion

        #region Public Methods
        /// Function to convert Structure To Class Info
        public short ConvertStructToClassInfo(
                                            tagInfoFeedINSURANCETouchline f_stInfoFeedInsuranceTouchline,
                                            CTickerPlantINSURANCETouchline f_objTickerPlantINSURANCETouchline)
        {
            // Copies header and price fields from the feed structure into the caller's object,
            // which must be non-null with its header already allocated. Fields of the target not
            // set here, such as the 52-week values and names, keep whatever they already held.
            f_objTickerPlantINSURANCETouchline.m_objTickerPlantMsgHeader.m_nSegmentId =
                f_stInfoFeedInsuranceTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantINSURANCETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType =
                f_stInfoFeedInsuranceTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantINSURANCETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory =
                f_stInfoFeedInsuranceTouchline.InfoFeedMsgHeader.MsgCategory;
            // MsgCode is set to the constant 1 rather than read from the feed header, matching
            // what GetMsgCode reports.
            f_objTickerPlantINSURANCETouchline.m_objTickerPlantMsgHeader.m_nMsgCode =
                1;
            f_objTickerPlantINSURANCETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp =
                f_stInfoFeedInsuranceTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // The version bytes are copied only when the feed supplies them; otherwise the target
            // keeps its previous 12 bytes. Buffer.BlockCopy throws if either array is shorter than
            // 12 bytes.
            if (f_stInfoFeedInsuranceTouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                System.Buffer.BlockCopy(f_stInfoFeedInsuranceTouchline.InfoFeedMsgHeader.MsgVersion, 0,
                                        f_objTickerPlantINSURANCETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                                        12);
            }
            f_objTickerPlantINSURANCETouchline.m_objTickerPlantMsgHeader.m_nMsgLength =
                f_stInfoFeedInsuranceTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantINSURANCETouchline.m_nCurrentNAV = f_stInfoFeedInsuranceTouchline.CurrentNAV;
            f_objTickerPlantINSURANCETouchline.m_nFTCode = f_stInfoFeedInsuranceTouchline.FTCode;
            f_objTickerPlantINSURANCETouchline.m_nPreviousDayNAV = f_stInfoFeedInsuranceTouchline.PreviousDayNAV;
            f_objTickerPlantINSURANCETouchline.m_nPriceMultiplier = f_stInfoFeedInsuranceTouchline.PriceMultiplier;
            // PolicyCode has no null guard, so the feed structure must carry an array of at least
            // 25 bytes. These are also the bytes that later form the inner cache key.
            System.Buffer.BlockCopy(f_stInfoFeedInsuranceTouchline.PolicyCode, 0,
                                    f_objTickerPlantINSURANCETouchline.m_btPolicyCode, 0,
                                     25);
            return CCommonFunctions.SUCCESS;
        }

        /// <summary>
        /// Function to Add or Update InsuranceTouchline In Hash
        /// </summary>
        public short AddOrUpdateInsuranceTouchlineInfo(CTickerPlantINSURANCETouchline f_objTickerPlantINSURANCETouchline)
        {
            string strInsuranceTouchlineKey = "";

            // The outer key ignores the policy code: for FTCode 1234 it is "43|1|1234", so every
            // policy under that FTCode shares one inner table.
            if (-1 == CreateKey(43,
                              1,
                               (int)f_objTickerPlantINSURANCETouchline.m_nFTCode,
                              ref strInsuranceTouchlineKey))
            {
                CErrorLog.WriteLog("InsuranceTouchlineInfo.dat", "AddOrUpdateInsuranceTouchlineInfo()", "CreateKey() Failed.", (short)28);
                return CCommonFunctions.FAILED;
            }

            CInsuranceTouchlineDetail objInsuranceTouchlineDetail;

            // Checking first stops Hashtable.Add from throwing on a duplicate key; a known FTCode
            // just forwards the message to its existing inner table.
            if (CCommonFunctions.TRUE == IsKeyExist(strInsuranceTouchlineKey))
            {
                objInsuranceTouchlineDetail = (CInsuranceTouchlineDetail)m_objInsuranceTouchlineInfoHashtable[strInsuranceTouchlineKey];
                if (null != objInsuranceTouchlineDetail)
                {
                    objInsuranceTouchlineDetail.UpdateInsuranceTouchlineDetail(f_objTickerPlantINSURANCETouchline);
                }
            }
            else
            {
                objInsuranceTouchlineDetail = new CInsuranceTouchlineDetail();

                if (null != objInsuranceTouchlineDetail)
                {

                    // The inner table is filled before it is added, so the outer table never gains
                    // a detail object that has no entries yet.
                    objInsuranceTouchlineDetail.UpdateInsuranceTouchlineDetail(f_objTickerPlantINSURANCETouchline);

                    m_objInsuranceTouchlineInfoHashtable.Add(strInsuranceTouchlineKey, objInsuranceTouchlineDetail);
                }
            }

            return CCommonFunctions.SUCCESS;
        }


        /// <summary>
        /// Builds the outer key from segment, instrument type and FTCode only, joined by '|'. Its
        /// parts match the first three parts of the CInsuranceTouchlineDetail key.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strInsuranceTouchlineKey)
        {
            f_strInsuranceTouchlineKey = f_nSegmentId.ToString() + '|' +
                                         f_nInstrumentType.ToString() + '|' +
                                         f_nFTCode.ToString();
            return CCommonFunctions.SUCCESS;
        }

        private short IsKeyExist(string f_strInsuranceTouchlineKey)
        {
            if (false == m_objInsuranceTouchlineInfoHashtable.ContainsKey(f_strInsuranceTouchlineKey))
                return (CCommonFunctions.FALSE);

            return (CCommonFunctions.TRUE);
        }

        /// <summary>
        /// Function To Get InsuranceTouchline
        /// </summary>
        public short GetInsuranceTouchlineInfo(int f_nFTCode,byte[] f_btPolicyCode,
                                                CTickerPlantINSURANCETouchline f_objTickerPlantINSURANCETouchline)
        {
            string strInsuranceTouchlineKey = "";
            CInsuranceTouchlineDetail objInsuranceTouchlineDetail =new CInsuranceTouchlineDetail();

            if (-1 == CreateKey(43,
                                1,
                                f_nFTCode,
                                ref strInsuranceTouchlineKey))
            {
                CErrorLog.WriteLog("InsuranceTouchlineInfo.dat",
                                    " GetInsuranceTouchlineInfo()",
                                    " CreateKey() Failed.",
                                    (short)28);
                return CCommonFunctions.FAILED;
            }

            // The lookup happens in two stages. A missing FTCode fails here, while a missing
            // policy code under a known FTCode fails inside GetInsuranceTouchlineDetail, and that
            // FAILED result is passed on.
            if (CCommonFunctions.TRUE == IsKeyExist(strInsuranceTouchlineKey))
            {

                objInsuranceTouchlineDetail = (CInsuranceTouchlineDetail)m_objInsuranceTouchlineInfoHashtable[strInsuranceTouchlineKey];
                if (null != objInsuranceTouchlineDetail)
                {
                    if (CCommonFunctions.FAILED == objInsuranceTouchlineDetail.GetInsuranceTouchlineDetail(f_nFTCode,f_btPolicyCode,f_objTickerPlantINSURANCETouchline))
                    {
                        return CCommonFunctions.FAILED;
                    }
                }
            }
            else
            {
                return CCommonFunctions.FAILED;
            }
            return CCommonFunctions.SUCCESS;
        }

        /// <summary>
        /// Function to Delete InsuranceTouchlineDetail from the InsuranceTouchlineHash
        /// </summary>
        public short DeleteInsuranceTouchlineInfo(int f_nFTCode, byte[] f_btPolicyCode)
        {
            string strInsuranceTouchlineKey = "";

            if (-1 == CreateKey(43,
                                1,
                                f_nFTCode,
                                ref strInsuranceTouchlineKey))
            {
                CErrorLog.WriteLog("InsuranceTouchlineInfo.dat",
                                    " DeleteInsuranceTouchlineInfo()",
                                    " CreateKey() Failed.",
                                    (short)28);
                return CCommonFunctions.FAILED;
            }

            // Deleting under an unknown FTCode returns FAILED without touching any table.
            if (CCommonFunctions.TRUE == IsKeyExist(strInsuranceTouchlineKey))
            {
                CInsuranceTouchlineDetail objInsuranceTouchlineDetail = (CInsuranceTouchlineDetail)m_objInsuranceTouchlineInfoHashtable[strInsuranceTouchlineKey];
                if (null != objInsuranceTouchlineDetail)
                {
                    // When the inner delete reports -1, the outer entry is left in place.
                    if (-1 == objInsuranceTouchlineDetail.DeleteInsuranceTouchlineDetail(f_nFTCode,f_btPolicyCode))
                    {
                        return CCommonFunctions.FAILED;
                    }
                    // Pruning the outer entry after its last policy is removed means a later add
                    // for this FTCode creates a fresh inner table, and a later get fails at the
                    // outer lookup.
                    if (objInsuranceTouchlineDetail.GetInsuranceDetailHashCount() == 0)
                    {
                        m_objInsuranceTouchlineInfoHashtable.Remove(strInsuranceTouchlineKey);
                    }
                }
            }
            else
            {
                return CCommonFunctions.FAILED;
            }

            return CCommonFunctions.SUCCESS;
        }



        /// <summary>
        /// Empties each inner table first, then the outer one. The outer Clear runs after the loop
        /// because changing a Hashtable while its enumerator is in use makes MoveNext throw
        /// InvalidOperationException.
        /// </summary>
        public short CleanUpInsurance()
        {
            CInsuranceTouchlineDetail objInsuranceTouchlineDetail;
            IDictionaryEnumerator objEnumerator = m_objInsuranceTouchlineInfoHashtable.GetEnumerator();
            while (objEnumerator.MoveNext())
            {
                objInsuranceTouchlineDetail = (CInsuranceTouchlineDetail)objEnumerator.Value;
                objInsuranceTouchlineDetail.CleanUpInsurance();
            }
            m_objInsuranceTouchlineInfoHashtable.Clear();
            return CCommonFunctions.SUCCESS;
        }


        #endregion
    }
}
