/*
 * A ListView subclass whose AddItem appends one row, keyed by name and tagged with the message
 * type plus, when positive, the contract type.
 */
using System;
using System.Windows.Forms;

namespace NorbeRa
{
    public class CListViewControl : ListView
    {
        public void AddItem(String f_strText, String f_strKeyInfo, int f_nMsgType, int f_nContractType)
        {
            try
            {
                var cItem = new ListViewItem();

                cItem.Name = f_strKeyInfo;
                cItem.Text = f_strText;
                // For message type 3 the tag is "3"; with contract type 2 it becomes "3:2", while
                // zero or negative contract types leave it "3".
                var tagInfo = f_nMsgType.ToString();
                if (f_nContractType > 0)
                {
                    tagInfo = tagInfo + ':' + f_nContractType;
                }
                cItem.Tag = tagInfo;

                Items.Add(cItem);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
