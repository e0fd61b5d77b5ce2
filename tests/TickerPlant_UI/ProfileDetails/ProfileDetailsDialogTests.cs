using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.ProfileDetails
{
    // The column profile name dialog (the market watch's "save column profile", CfrmMarketWatch.SavePortfolio.cs): the watch hands it
    // its saved profiles' names and "" for a new one; the dialog lists them with the placeholder "NEW" preselected, refuses
    // "NEW" as a name, and hands the typed name back through m_eventSaveProfileName.
    public class ProfileDetailsDialogTests
    {
        [Fact]
        public void ListsTheProfilesAndHandsBackTheTypedNameButNotThePlaceholder()
        {
            List<string> objSaved = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmProfileDetails objForm = new CFrmProfileDetails(new ArrayList { "Banks", "Pharma" }, ""))
            {
                objForm.m_eventSaveProfileName += f_strName => objSaved.Add(f_strName);
                objForm.Show();
                Application.DoEvents();

                ComboBox cboName = FormFields.Get<ComboBox>(objForm, "m_ComboBoxProfileName");
                Assert.Equal(new object[] { "Banks", "Pharma", "NEW" }, new ArrayList(cboName.Items).ToArray());
                Assert.Equal("NEW", cboName.Text);

                // The placeholder is no name.
                FormFields.Get<Button>(objForm, "m_ButtonSave").PerformClick();
                WindowDriver.Wait(() => objBoxes.Texts.Count > 0);
                Assert.Equal(new[] { "Please Enter Profile Name" }, objBoxes.Texts.ToArray());
                Assert.Empty(objSaved);
                Assert.False(objForm.ProfileSaved);

                cboName.Text = "Metals";
                FormFields.Get<Button>(objForm, "m_ButtonSave").PerformClick();
                Assert.Equal(new[] { "Metals" }, objSaved.ToArray());
                Assert.True(objForm.ProfileSaved);
            }
        }
    }
}
