using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // Configure Column (from the column profile): renames a column and, for the formula columns (the user-defined
    // Col1 to Col10, ids 130 to 134 and 296 to 300), takes a formula over the market watch's fields; Save hands
    // "formula~decimals" to the profile.
    public class ConfigureColumnTests
    {
        private static void Save(CFrmConfigureColumn f_objConfigure, string f_strName, string f_strFormula)
        {
            FormFields.Get<TextBox>(f_objConfigure, "m_TxtBoxName").Text = f_strName;
            if (f_strFormula != null)
            {
                FormFields.Get<RichTextBox>(f_objConfigure, "m_RichTxtBoxFormula").Text = f_strFormula;
            }
            FormFields.Call(f_objConfigure, "m_BtnSave_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void RenamedColumnAndValidFormulaAreHandedBackAndBadOnesRefused()
        {
            List<string> arrSaved = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            {
                using (CFrmConfigureColumn objConfigure = new CFrmConfigureColumn(111, "LTP", ""))
                {
                    objConfigure.m_eventSaveColumnConfiguration += (nId, strName, strFormula) => arrSaved.Add(nId + "|" + strName + "|" + strFormula.Split('~')[0]);
                    objConfigure.Show();
                    Save(objConfigure, "  ", null);
                    // Another column's name is taken; the column's own default name is not.
                    Save(objConfigure, "bid qty", null);
                    Save(objConfigure, "Last Price", null);
                }
                using (CFrmConfigureColumn objConfigure = new CFrmConfigureColumn(296, "Spread", "LTP-Open~4"))
                {
                    objConfigure.m_eventSaveColumnConfiguration += (nId, strName, strFormula) => arrSaved.Add(nId + "|" + strName + "|" + strFormula);
                    objConfigure.Show();
                    Assert.Equal("LTP-Open", FormFields.Get<RichTextBox>(objConfigure, "m_RichTxtBoxFormula").Text);
                    Save(objConfigure, "Spread", "LTP-Nothing");
                    Save(objConfigure, "Spread", "(High-Low)/2");
                }
                Assert.Equal(new[] { "Name should not be blank.", "The name is already allocated by the application.", "Entered formula is not valid." }, objBoxes.Texts);
            }
            Assert.Equal(new[] { "111|Last Price|", "296|Spread|(High-Low)/2~4" }, arrSaved);
        }
    }
}
