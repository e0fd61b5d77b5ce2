using System;
using System.IO;
using TickerPlant_Common;

namespace TickerPlant_QueryModule
{
    // Members of the builder, written from their callers.
    public partial class CFrmStrategyBuilder
    {
        // The logged-on user's folder name under the startup path (the constructor sets it; <user id>\Strategy holds
        // the strategy files).
        private string m_strUserId = "";

        // Makes the user's strategy folder when it is missing (as the relation and report windows do for theirs).
        public void CheckDirectoryExists()
        {
            try
            {
                if (!Directory.Exists(m_strFolderPath))
                {
                    Directory.CreateDirectory(m_strFolderPath);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "CheckDirectoryExists ", objException.Message, 47);
            }
        }

        // Empties the strategy being edited: its conditions (list, table and their data set), its expressions and its
        // name, and leaves no saved strategy selected. The callers run it after a save, a delete and a clear.
        private void ClearAllData()
        {
            try
            {
                m_DataTableAddCondition.Rows.Clear();
                m_DataTableAddExpression.Rows.Clear();
                m_DataSetConditionNames.Tables.Clear();
                m_ListBoxConditons.Items.Clear();
                m_TextBoxStrategy.Text = "";
                m_ListBoxStrategyList.SelectedItems.Clear();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "ClearAllData ", objException.Message, 47);
            }
        }

        // Starts a new strategy under the name the builder was opened with (one not in the saved list).
        private void NewStrategyName()
        {
            ClearAllData();
            m_TextBoxStrategy.Text = m_strStrategyName;
        }
    }
}
