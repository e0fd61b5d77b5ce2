/*
 * Keeps two string-keyed tables: a count of current instances per key, and an index number stored
 * once per key and read back later. CheckAndAddCondInstances raises a key's count and
 * CheckAndDeleteCondInstances lowers it. Both report through a ref status whether the key already
 * existed or whether its last instance was just removed. They return 0 on success and -1 when an
 * exception was caught. Clear empties both tables together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace BriroDor
{
    class CStrategyBCastMonitor
    {
        /// <summary>
        /// Maps each key to its number of current instances; an entry is removed as soon as its
        /// count drops to zero.
        /// </summary>
        public Hashtable m_objQuerykeyHash = new Hashtable();
        /// <summary>
        /// Maps each key to the index number stored by CheckAndAddQueryIndexHash; the first number
        /// stored for a key is the one kept.
        /// </summary>
        public Hashtable m_objQueryIndexkeyHash = new Hashtable();
        public CStrategyBCastMonitor()
		{
		}

        /// <summary>
        /// Returns 0 when the key is absent, so a caller cannot tell a stored 0 from a missing key.
        /// </summary>
        public Int16 GetUniqueRequestNumber(string f_strKey)
        {
            Int16 l_nUniqueQryIndexNumberToUse = 0;
            if (m_objQueryIndexkeyHash.ContainsKey(f_strKey))
            {
                l_nUniqueQryIndexNumberToUse = Convert.ToInt16(m_objQueryIndexkeyHash[f_strKey]);
            }
            return l_nUniqueQryIndexNumberToUse;
        }
        /// <summary>
        /// f_nExistStatus comes back 0 when the key is new and its count starts at 1. It comes back
        /// 1 when the key was already present and its count is raised, for example from 2 to 3.
        /// </summary>
        public Int16 CheckAndAddCondInstances(string f_strKey, ref Int16 f_nExistStatus)
        {
            try
            {
                f_nExistStatus = 0;
                if (!(m_objQuerykeyHash.ContainsKey(f_strKey)))
                {
                    f_nExistStatus = 0;
                    m_objQuerykeyHash.Add(f_strKey, 1);
                }
                else
                {
                    f_nExistStatus = 1;
                    int l_nCount = Convert.ToInt32(m_objQuerykeyHash[f_strKey]);
                    l_nCount++;
                    m_objQuerykeyHash[f_strKey] = l_nCount;
                }
                return 0;
            }
            catch (Exception l_Error)
            {
                return -1;
            }
        }

        /// <summary>
        /// Example: a count of 2 becomes 1 and the status stays 0. A count of 1 becomes 0, the
        /// entry is removed and the status is 1. An unknown key changes nothing and also gives
        /// status 0.
        /// </summary>
        public Int16 CheckAndDeleteCondInstances(string f_strKey, ref Int16 f_nEndStatus)
        {
            try
            {
                f_nEndStatus = 0;
                if (m_objQuerykeyHash.ContainsKey(f_strKey))
                {
                    // Convert.ToInt16 throws OverflowException for a count above 32767; the catch
                    // then returns -1 and the table is left unchanged.
                    Int16 l_nCount = Convert.ToInt16(m_objQuerykeyHash[f_strKey]);
                    l_nCount--;
                    if (l_nCount == 0)
                    {
                        m_objQuerykeyHash.Remove(f_strKey);
                        f_nEndStatus = 1;
                        return 0;
                    }
                    else
                    {
                        m_objQuerykeyHash[f_strKey] = l_nCount;
                        f_nEndStatus = 0;
                    }
                }
                else
                {
                    f_nEndStatus = 0;
                }
                return 0;
            }
            catch (Exception l_Error)
            {
                return -1;
            }
        }

        /// <summary>
        /// A second call for the same key with a different number leaves the first value in place
        /// and still returns 0.
        /// </summary>
        public Int16 CheckAndAddQueryIndexHash(string f_strKey, int f_nUniqueIndexNumber)
        {
            try
            {
                if (!(m_objQueryIndexkeyHash.ContainsKey(f_strKey)))
                {
                    m_objQueryIndexkeyHash.Add(f_strKey, f_nUniqueIndexNumber);
                }
                return 0;
            }
            catch (Exception l_Error)
            {
                return -1;
            }
        }
        /// <summary>
        /// Returns 1 when an index is stored for the key, otherwise 0.
        /// </summary>
        public Int16 IsQueryIndexExist(string f_strKey)
        {
            if (!(m_objQueryIndexkeyHash.ContainsKey(f_strKey)))
            {
                return 0;
            }
            return 1;
        }

        public Int16 Clear()
        {
            m_objQuerykeyHash.Clear();
            m_objQueryIndexkeyHash.Clear();
            return 0;
        }
    }
}
