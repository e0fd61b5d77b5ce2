/*
 * Stores the insurance touchlines for one FTCode group, as CInsuranceTouchlineInfo uses it, in a
 * Hashtable keyed by segment, instrument type, FTCode and policy code. Each value is a
 * CInsuranceTouchline that owns its own copy of the message. UpdateInsuranceTouchlineDetail routes
 * through AddOrUpdateInsuranceTouchlineDetail, which builds the key with CreateKey and either
 * refreshes the existing entry or adds a new one. Get and Delete rebuild the same key from an
 * FTCode and the policy-code bytes. Segment 43 and instrument type 1 are fixed in every key, so
 * the header values in a message do not affect lookup.
 */
using System.Collections.Generic;
using TickerPlant_Common;
using System.Collections;

namespace TickerPlant_Insurance
{
    public class CInsuranceTouchlineDetail
    {
        #region memberVariables

        /// <summary>
        /// Maps each composite key string to a CInsuranceTouchline; values are only ever added as
        /// freshly created instances.
        /// </summary>
        private Hashtable m_objInsuranceTouchlineDetailHashtable = new Hashtable();

        #endregion

        #region Constructor

        public CInsuranceTouchlineDetail()
        {
        }

        #endregion       

        #region Private Methods

        /// <summary>
        /// The key comes from the message's m_nFTCode and m_btPolicyCode, so two messages that
        /// differ only in other fields land on the same entry and the later one overwrites the
        /// earlier.
        /// </summary>
        private short AddOrUpdateInsuranceTouchlineDetail(CTickerPlantINSURANCETouchline f_objTickerPlantINSURANCETouchline)
        {
            string strInsuranceTouchlineKey = "";
            //CREATE KEY CALL
            if (-1 == CreateKey(43,
                              1,
                              (int)f_objTickerPlantINSURANCETouchline.m_nFTCode,
                              f_objTickerPlantINSURANCETouchline.m_btPolicyCode,
                              ref strInsuranceTouchlineKey))
            {
                CErrorLog.WriteLog("InsuranceTouchlineInfo.dat",
                                    " AddOrUpdateInsuranceTouchlineDetail()",
                                    " CreateKey() Failed.",
                                    (short)28);
                return CCommonFunctions.FAILED;
            }

            CInsuranceTouchline objInsuranceTouchline;

            // The existence check comes first because Hashtable.Add throws ArgumentException on a
            // duplicate key.
            if (CCommonFunctions.TRUE == IsKeyExist(strInsuranceTouchlineKey))
            {
                objInsuranceTouchline = (CInsuranceTouchline)m_objInsuranceTouchlineDetailHashtable[strInsuranceTouchlineKey];
                if (null != objInsuranceTouchline)
                {
                    // Overwrites the stored snapshot in place; the caller's message object itself
                    // is not retained.
                    objInsuranceTouchline.UpdateInsuranceTouchline(f_objTickerPlantINSURANCETouchline);
                }
            }
            else
            {
                objInsuranceTouchline = new CInsuranceTouchline();
                if (null != objInsuranceTouchline)
                {
                    // The new entry copies the message before it is added, so later changes to the
                    // caller's object do not alter the stored data.
                    objInsuranceTouchline.UpdateInsuranceTouchline(f_objTickerPlantINSURANCETouchline);

                    m_objInsuranceTouchlineDetailHashtable.Add(strInsuranceTouchlineKey, objInsuranceTouchline);
                }
            }
            return CCommonFunctions.SUCCESS;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Joins the parts with '|' separators: segment 43, instrument 1 and FTCode 1234 produce
        /// "43|1|1234|", followed by whatever text RemoveTrailingNullChar returns for the policy
        /// bytes. The policy code is what separates entries within one FTCode group.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,byte[] f_btPolicyCode,
                                  ref string f_strInsuranceTouchlineKey)
        {
            f_strInsuranceTouchlineKey = f_nSegmentId.ToString() + '|' +
                                         f_nInstrumentType.ToString() + '|' +
                                         f_nFTCode.ToString() + '|' +
                                         CCommonFunctions.RemoveTrailingNullChar(f_btPolicyCode);
            return CCommonFunctions.SUCCESS;
        }

        private short IsKeyExist(string f_strInsuranceTouchlineKey)
        {
            if (false == m_objInsuranceTouchlineDetailHashtable.ContainsKey(f_strInsuranceTouchlineKey))
                return (CCommonFunctions.FALSE);

            return (CCommonFunctions.TRUE);
        }

        public short CleanUpInsurance()
        {
            m_objInsuranceTouchlineDetailHashtable.Clear();

            return CCommonFunctions.SUCCESS;
        }


        /// <summary>
        /// Fills the caller-supplied object from the stored entry for this FTCode and policy code,
        /// and returns FAILED when no such key exists. The caller's object must already have arrays
        /// large enough for CopyFrom.
        /// </summary>
        public short GetInsuranceTouchlineDetail(int f_nFTCode,byte[] f_btPolicyCode, CTickerPlantINSURANCETouchline f_objTickerPlantINSURANCETouchline)
        {
            string strInsuranceTouchlineKey = "";
            CInsuranceTouchline objInsuranceTouchline = new CInsuranceTouchline();

            //CREATE KEY CALL
            if (-1 == CreateKey(43,
                                1,
                                f_nFTCode,
                                f_btPolicyCode,
                                ref strInsuranceTouchlineKey))

            {
                CErrorLog.WriteLog("InsuranceTouchlineInfo.dat",
                                    " GetInsuranceTouchlineDetail()",
                                    " CreateKey() Failed.",
                                    (short)28);
                return CCommonFunctions.FAILED;
            }


            if (CCommonFunctions.TRUE == IsKeyExist(strInsuranceTouchlineKey))
            {

                objInsuranceTouchline = (CInsuranceTouchline)m_objInsuranceTouchlineDetailHashtable[strInsuranceTouchlineKey];

                if (null != objInsuranceTouchline)
                {
                    if (CCommonFunctions.FAILED == objInsuranceTouchline.GetInsuranceTouchline(f_objTickerPlantINSURANCETouchline))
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
        /// Public entry point for storing a message; it logs and returns FAILED when the
        /// add-or-update step reports -1.
        /// </summary>
        public short UpdateInsuranceTouchlineDetail(CTickerPlantINSURANCETouchline f_objTickerPlantINSURANCETouchline)
        {
            if (-1 == AddOrUpdateInsuranceTouchlineDetail(f_objTickerPlantINSURANCETouchline))
            {
                CErrorLog.WriteLog("InsuranceTouchlineInfo.dat",
                                    " UpdateInsuranceTouchlineDetail()",
                                    " AddOrUpdateInsuranceTouchlineDetail() Failed.",
                                    (short)28);
                return CCommonFunctions.FAILED;
            }
            return CCommonFunctions.SUCCESS;
        }

        /// <summary>
        /// An unknown key returns FAILED rather than being ignored, and CInsuranceTouchlineInfo
        /// checks that result before pruning its outer entry.
        /// </summary>
        public short DeleteInsuranceTouchlineDetail(int f_nFTCode, byte[] f_btPolicyCode)
        {
            string strInsuranceTouchlineKey = "";

            //CREATE KEY CALL
            if (-1 == CreateKey(43,
                                1,
                                f_nFTCode,
                                f_btPolicyCode, ref strInsuranceTouchlineKey))
            {
                CErrorLog.WriteLog("InsuranceTouchlineInfo.dat",
                                    " DeleteInsuranceTouchlineDetail()",
                                    " CreateKey() Failed.",
                                    (short)28);
                return CCommonFunctions.FAILED;
            }

            if (CCommonFunctions.FALSE == IsKeyExist(strInsuranceTouchlineKey))
            {
                return CCommonFunctions.FAILED;
            }
            else
            {
                m_objInsuranceTouchlineDetailHashtable.Remove(strInsuranceTouchlineKey);
            }

            return CCommonFunctions.SUCCESS;
        }

        /// <summary>
        /// This Function Clears The InsuranceTouchlineDetail Hashtable
        /// </summary>
        public void ClearInsuranceTouchlineDetailHash()
        {
            if (m_objInsuranceTouchlineDetailHashtable.Count != 0)
            {
                m_objInsuranceTouchlineDetailHashtable.Clear();
            }
        }

        /// <summary>
        /// CInsuranceTouchlineInfo reads this after a delete; a count of zero causes this whole
        /// object to be removed from the outer table.
        /// </summary>
        public int GetInsuranceDetailHashCount()
        {
            return m_objInsuranceTouchlineDetailHashtable.Count;
        }
        #endregion
    }
}
