using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // File/Save WorkSpace asks the name in CFrmWorkSpaceSave; File/WorkSpace Manager lists the workspaces saved
    // in the user's WorkSpace folder (one folder a workspace, one file a sheet) and applies the one checked.
    public class WorkSpaceTests
    {
        [Fact]
        public void SaveDialogGivesTheTypedNameAndRefusesAOneLetterName()
        {
            using (CFrmWorkSpaceSave objSave = new CFrmWorkSpaceSave())
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            {
                objSave.Show();
                TextBox objName = FormFields.Get<TextBox>(objSave, "m_TxtWorkSpaceName");
                objName.Text = "A";
                FormFields.Call(objSave, "m_BtnSaveWorkSpace_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Profile Name Can Not be Less Than 2 Characters" }, objBoxes.Texts);
                Assert.Equal("", objSave.WorkSpaceName);

                objName.Text = "Intraday ";
                FormFields.Call(objSave, "m_BtnSaveWorkSpace_Click", null, EventArgs.Empty);
                Assert.Equal("Intraday", objSave.WorkSpaceName);
            }
        }

        [Fact]
        public void ManagerListsTheSavedWorkSpacesAndAppliesTheCheckedOne()
        {
            string strUserId = "wsp" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The folder the main program saves workspaces in, a folder a workspace, with the names it writes (folder + "\\" +
            // name: under Mono each one name beside the start folder, README "Notes, Paths").
            string strFolder = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + strUserId + "\\WorkSpace";
            Directory.CreateDirectory(strFolder);
            try
            {
                Directory.CreateDirectory(strFolder + "\\Intraday");
                File.WriteAllText(strFolder + "\\Intraday\\Banks.wsp", "");
                File.WriteAllText(strFolder + "\\Intraday\\Metals.wsp", "");
                // The order the user gave the sheets.
                File.WriteAllText(strFolder + "\\Intraday\\WorkSpaceInfo.dat", "<WORKSPACE><WORKSHEETORDER>Metals~Banks</WORKSHEETORDER></WORKSPACE>");
                Directory.CreateDirectory(strFolder + "\\Equity");
                File.WriteAllText(strFolder + "\\Equity\\Sheet1.wsp", "");
                Directory.CreateDirectory(strFolder + "\\TPDefault1");
                File.WriteAllText(strFolder + "\\TPDefault1\\Markets.wsp", "");
                // A sheet whose name holds a dot.
                Directory.CreateDirectory(strFolder + "\\Bonds");
                File.WriteAllText(strFolder + "\\Bonds\\Gilts.Dec.wsp", "");

                tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
                stLogOn.UserId = Encoding.ASCII.GetBytes(strUserId);
                List<string> arrApplied = new List<string>();
                // The main program opens it on the workspace in use and the sheets it shows ("Metals|").
                using (CFrmWorkSpaceManager objManager = new CFrmWorkSpaceManager(stLogOn, "Intraday", new StringBuilder("Metals|")))
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                {
                    objManager.m_eventWorkSpaceApply += (strWorkSpace, objSheets) => arrApplied.Add(strWorkSpace + ":" + objSheets);
                    objManager.Show();

                    TreeView objUser = FormFields.Get<TreeView>(objManager, "m_TreeViewUserWorkSpaceList");
                    TreeView objDefault = FormFields.Get<TreeView>(objManager, "m_TreeViewDefaultWorkSpaceList");
                    // Each workspace with its sheets in the order shown (the sheet in use checked); the
                    // folders come in the order the system lists them.
                    SortedDictionary<string, string> objShown = new SortedDictionary<string, string>();
                    foreach (TreeNode objWorkSpace in objUser.Nodes)
                    {
                        List<string> arrSheets = new List<string>();
                        foreach (TreeNode objSheet in objWorkSpace.Nodes)
                        {
                            arrSheets.Add(objSheet.Text + (objSheet.Checked ? "*" : ""));
                        }
                        objShown.Add(objWorkSpace.Text, string.Join(",", arrSheets));
                    }
                    Assert.Equal(new[] { "Bonds=Gilts.Dec", "Equity=Sheet1", "Intraday=Metals*,Banks" }, Describe(objShown));
                    Assert.Equal("TPDefault1", objDefault.Nodes[0].Text);
                    Assert.Equal("Markets", objDefault.Nodes[0].Nodes[0].Text);

                    FormFields.Call(objManager, "m_BtnApply_Click", null, EventArgs.Empty);
                    // Nothing checked: the manager asks for a workspace and applies nothing.
                    foreach (TreeNode objWorkSpace in objUser.Nodes)
                    {
                        objWorkSpace.Checked = false;
                    }
                    FormFields.Call(objManager, "m_BtnApply_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Intraday:Metals" }, arrApplied);
                    Assert.Equal(new[] { "Please Select WorkSpace to Apply!" }, objBoxes.Texts);
                }
            }
            finally
            {
                foreach (FileSystemInfo objEntry in new DirectoryInfo(Path.GetDirectoryName(strFolder)).GetFileSystemInfos(Path.GetFileName(strFolder) + "*"))
                {
                    objEntry.Delete();
                }
            }
        }

        private static string[] Describe(SortedDictionary<string, string> f_objShown)
        {
            List<string> arrShown = new List<string>();
            foreach (KeyValuePair<string, string> objPair in f_objShown)
            {
                arrShown.Add(objPair.Key + "=" + objPair.Value);
            }
            return arrShown.ToArray();
        }
    }
}
