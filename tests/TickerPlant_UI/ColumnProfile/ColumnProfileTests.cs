using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // Tools/ColumnProfile: the user moves columns into the profile, saves it under a name (a .pf file the market
    // watch reads) and applies it to the market watch.
    public class ColumnProfileWindowTests
    {
        [Fact]
        public void AddedColumnIsSavedInTheProfileAndAppliedAndAddingNothingIsRefused()
        {
            string strUserId = "cpf" + Guid.NewGuid().ToString("N").Substring(0, 8);
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes(strUserId);
            string strProfileFolder = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + strUserId + "\\COLUMNPROFILE";
            CColumnInfo objApplied = null;
            try
            {
                using (CFrmColumnProfile objProfile = new CFrmColumnProfile(stLogOn))
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.No))
                {
                    // As the main program opens it from a market watch with no profile of its own.
                    objProfile.PortfolioName = "";
                    objProfile.ProfileName = "";
                    objProfile.m_eventColumnProfileProcess += (objSender, strName, e) => objApplied = ((CFrmColumnProfile)objSender).ColumnInfo;
                    objProfile.OnUIPictureChangeEvent += objWindow => { };
                    objProfile.MDIChildrenZOrderChangeEvent += objWindow => { };
                    objProfile.m_eventGetColumnInfo += (ref CColumnInfo objInfo) => { };
                    objProfile.Show();

                    ListView objAvailable = FormFields.Get<ListView>(objProfile, "m_ListViewAvailableCols");
                    ListView objSelected = FormFields.Get<ListView>(objProfile, "m_ListViewSelectedCols");
                    // The default columns are in the profile (Exch. first, Close last) and not offered again.
                    Assert.Equal(21, objSelected.Items.Count);
                    Assert.Equal("Exch.", objSelected.Items[0].Text);
                    Assert.Equal("Close", objSelected.Items[20].Text);
                    Assert.Equal(-1, objAvailable.Items.IndexOfKey("100"));

                    FormFields.Call(objProfile, "m_BtnAdd_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Please Select the Columns to Add to Profile." }, objBoxes.Texts);

                    objAvailable.Items["136"].Selected = true;
                    FormFields.Call(objProfile, "m_BtnAdd_Click", null, EventArgs.Empty);
                    Assert.Equal("52WkHigh", objSelected.Items[21].Text);
                    Assert.Equal(-1, objAvailable.Items.IndexOfKey("136"));

                    // Apply asks whether to save the changed profile first (answered No), then hands the columns on.
                    FormFields.Call(objProfile, "m_BtnApply_Click", null, EventArgs.Empty);
                    FormFields.Get<ComboBox>(objProfile, "m_ComboProfileName").Text = "Intraday";
                    FormFields.Call(objProfile, "m_BtnSave_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Please Select the Columns to Add to Profile.", "Do You Wish to Save Column Profile?" }, objBoxes.Texts);
                    objProfile.Close();
                }
                // Opened again, the window offers the saved profile, read from the user's profile folder.
                using (CFrmColumnProfile objAgain = new CFrmColumnProfile(stLogOn))
                {
                    objAgain.PortfolioName = "";
                    objAgain.ProfileName = "";
                    objAgain.OnUIPictureChangeEvent += objWindow => { };
                    objAgain.MDIChildrenZOrderChangeEvent += objWindow => { };
                    objAgain.m_eventGetColumnInfo += (ref CColumnInfo objInfo) => { };
                    objAgain.Show();
                    Assert.Contains("Intraday", FormFields.Get<ComboBox>(objAgain, "m_ComboProfileName").Items.Cast<object>());
                }

                // The saved profile, as the market watch reads it.
                CColumnInfo objSaved = new CColumnInfo();
                Assert.Equal(0, new CColumnProfileReader(stLogOn, "Intraday").GetColumnInfo("Intraday", ref objSaved));
                Assert.Equal(22, objSaved.ColumnProperites.m_nNoOfSelectedColumns);
                Assert.Equal(100, objSaved.m_objColumnAttr[0].m_nColoumnId);
                Assert.Equal(136, objSaved.m_objColumnAttr[21].m_nColoumnId);
                Assert.Equal("52WkHigh", CCommonFunctions.RemoveTrailingNullChar(objSaved.m_objColumnAttr[21].m_btDisplayName));
                Assert.Equal(80, objSaved.m_objColumnAttr[21].m_nWidth);

                // What Apply handed the market watch: the same columns, in the same slots.
                Assert.Equal(22, objApplied.ColumnProperites.m_nNoOfSelectedColumns);
                Assert.Equal(136, objApplied.m_objColumnAttr[21].m_nColoumnId);
                Assert.Equal(80, objApplied.m_objColumnAttr[21].m_nWidth);
                Assert.Equal(22, objApplied.m_objColumnPos.MARKETWATCH_52_WEEK_HIGH_POS);
                Assert.Equal(1, objApplied.m_objColumnPos.MARKETWATCH_EXCHANGE_POS);
            }
            finally
            {
                foreach (string strPath in Directory.GetFileSystemEntries(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "/..", Path.GetFileName(CCommonConstants.TERMINAL_APP_STARTUP_PATH) + "\\" + strUserId + "*"))
                {
                    if (Directory.Exists(strPath)) Directory.Delete(strPath, true); else File.Delete(strPath);
                }
            }
        }

        // A profile name that is left as spaces only (a space typed, then the letter before it deleted) is kept as typed;
        // a leading digit is still dropped.
        [Fact]
        public void ProfileNameOfSpacesIsKept()
        {
            string strUserId = "cpf" + Guid.NewGuid().ToString("N").Substring(0, 8);
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes(strUserId);
            try
            {
                using (CFrmColumnProfile objProfile = new CFrmColumnProfile(stLogOn))
                {
                    objProfile.PortfolioName = "";
                    objProfile.ProfileName = "";
                    objProfile.OnUIPictureChangeEvent += objWindow => { };
                    objProfile.MDIChildrenZOrderChangeEvent += objWindow => { };
                    objProfile.m_eventGetColumnInfo += (ref CColumnInfo objInfo) => { };
                    objProfile.Show();

                    ComboBox cmbName = FormFields.Get<ComboBox>(objProfile, "m_ComboProfileName");
                    cmbName.Text = " ";
                    Assert.Equal(" ", cmbName.Text);
                    cmbName.Text = "1Day";
                    Assert.Equal("Day", cmbName.Text);
                }
            }
            finally
            {
                foreach (string strPath in Directory.GetFileSystemEntries(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "/..", Path.GetFileName(CCommonConstants.TERMINAL_APP_STARTUP_PATH) + "\\" + strUserId + "*"))
                {
                    if (Directory.Exists(strPath)) Directory.Delete(strPath, true); else File.Delete(strPath);
                }
            }
        }
    }
}
