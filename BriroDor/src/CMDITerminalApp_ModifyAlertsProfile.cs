/*
 * Updates the alert table by setting an active flag on alert entries and storing each entry whose
 * key matches f_strKey under its reference key.
 */
#region Namespaces
using System;
using System.Collections;
using System.Windows.Forms;

using TickerPlant_UI;
#endregion

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        private System.Int16 ModifyAlertsProfile(string f_strKey, bool f_bActive)
        {
            // Enumerating a copy lets the loop write into m_objHashTableAlertData without
            // invalidating the enumerator.
            Hashtable l_objHashTable = (Hashtable)(m_objHashTableAlertData.Clone());
            IDictionaryEnumerator l_objHashTableEnumerator1 = l_objHashTable.GetEnumerator();
            while (l_objHashTableEnumerator1.MoveNext())
            {
                CAlertData l_objAlertData = (CAlertData)(l_objHashTableEnumerator1.Value);
                l_objAlertData.m_bActive = f_bActive;
                if (l_objAlertData.m_strKey == f_strKey)
                {
                    m_objHashTableAlertData[l_objAlertData.m_strRefKey] = l_objAlertData;
                }
            }

            // Always returns 0.
            return 0;
        }
    }
}
