using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.Alerts
{
    // The create-alerts dialog (046 opens it for the scrip chosen in the portfolio): the user picks an entity, an
    // operator and types a value; Add hands the alert to the main program and lists it.
    public class CreateAlertsWindowTests
    {
        [Fact]
        public void AddsTheTypedAlertsAndRefusesOneWithoutAValue()
        {
            List<CAlertData> objAdded = new List<CAlertData>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmCreateAlerts objForm = new CFrmCreateAlerts("3|1|1|500209", true))
            {
                // As 046: the scrip's name, and the main program keeping the alerts.
                objForm.m_eventGetSymbolInfo += delegate (string f_strKey, ref string f_strSymbolInfo) { f_strSymbolInfo = "BSE INFY"; };
                objForm.m_eventAddAlertData += delegate (CAlertData f_objAlert, ref int f_nExists) { objAdded.Add(f_objAlert); };
                objForm.Show();
                Application.DoEvents();

                ComboBox cboEntity = FormFields.Get<ComboBox>(objForm, "m_ComboBoxEntity");
                ComboBox cboOperator = FormFields.Get<ComboBox>(objForm, "m_ComboBoxOperator");
                TextBox txtValue = FormFields.Get<TextBox>(objForm, "m_TxtBoxValue");
                ListView objList = FormFields.Get<ListView>(objForm, "m_ListViewAlerts");

                // The entities, dropped down, are drawn in their rows (Mono's drop-down list, listbox_ctrl).
                cboEntity.DroppedDown = true;
                Control objDropDown = FormFields.Get<Control>(cboEntity, "listbox_ctrl");
                for (int i = 1; i < cboEntity.MaxDropDownItems; i++)
                    Assert.True(WindowDriver.InkIn(objDropDown, new Rectangle(2, i * cboEntity.ItemHeight, 100, cboEntity.ItemHeight)) > 20, cboEntity.Items[i] + " not drawn");
                cboEntity.DroppedDown = false;

                // No value typed: the dialog says so and adds nothing.
                cboEntity.SelectedItem = "LAST TRADED PRICE";
                cboOperator.SelectedItem = ">=";
                txtValue.Text = "";
                FormFields.Call(objForm, "m_BtnAdd_Click", objForm, EventArgs.Empty);
                Application.DoEvents();
                Assert.Contains("Please Enter a value", objBoxes.Texts);
                Assert.Empty(objAdded);

                cboEntity.SelectedItem = "LAST TRADED PRICE";
                cboOperator.SelectedItem = ">=";
                txtValue.Text = "1500";
                FormFields.Call(objForm, "m_BtnAdd_Click", objForm, EventArgs.Empty);
                cboEntity.SelectedItem = "LOW PRICE";
                cboOperator.SelectedItem = "<";
                txtValue.Text = "1400";
                FormFields.Call(objForm, "m_BtnAdd_Click", objForm, EventArgs.Empty);

                Assert.Equal(2, objAdded.Count);
                Assert.Equal("BSE INFY", objAdded[0].m_strSymbolInfo);
                Assert.Equal("3|1|1|500209:LAST TRADED PRICE:>=:1500", objAdded[0].m_strRefKey);
                Assert.Equal("3|1|1|500209:LOW PRICE:<:1400", objAdded[1].m_strRefKey);
                Assert.Equal(2, objList.Items.Count);
                // After an Add the fields are cleared for the next alert.
                Assert.Equal("", txtValue.Text);
            }
        }

        [Fact]
        public void RefusesAValueThatIsNoNumberWhenTheBoxIsLeft()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmCreateAlerts objForm = new CFrmCreateAlerts("3|1|1|500209", true))
            {
                objForm.m_eventGetSymbolInfo += delegate (string f_strKey, ref string f_strSymbolInfo) { f_strSymbolInfo = "BSE INFY"; };
                objForm.Show();
                Application.DoEvents();

                // A minus typed after the digits: leaving the box says a value is wanted and clears it.
                TextBox txtValue = FormFields.Get<TextBox>(objForm, "m_TxtBoxValue");
                txtValue.Text = "1500-";
                FormFields.Call(objForm, "m_TxtBoxValue_Leave", txtValue, EventArgs.Empty);
                Assert.Equal(new[] { "Please Enter a value" }, objBoxes.Texts);
                Assert.Equal("", txtValue.Text);
            }
        }
    }
}
