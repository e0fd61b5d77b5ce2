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
    // File/Load WorkSpace and File/Save WorkSpace open CFrmLoadWorkSpace on the workspaces saved in the user's
    // WorkSpace folder (a file a workspace); it hands the chosen or typed name to the main program's handler.
    public class LoadWorkSpaceTests
    {
        [Fact]
        public void ListsTheSavedWorkSpacesAndHandsOnTheChosenOrTypedName()
        {
            string strUserId = "lws" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The folder the window reads (the same string it makes).
            string strFolder = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + strUserId + "\\WorkSpace";
            Directory.CreateDirectory(strFolder);
            try
            {
                File.WriteAllText(Path.Combine(strFolder, "DAY1.wsp"), "");
                File.WriteAllText(Path.Combine(strFolder, "METALS.wsp"), "");
                tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
                stLogOn.UserId = Encoding.ASCII.GetBytes(strUserId + "\0\0");

                List<string> arrLoaded = new List<string>();
                using (CFrmLoadWorkSpace objLoad = new CFrmLoadWorkSpace(stLogOn, "Load WorkSpace"))
                {
                    objLoad.m_eventLoadWorkSpaceProcess += (strName, e) => arrLoaded.Add(strName);
                    objLoad.Show();
                    ListBox objList = FormFields.Get<ListBox>(objLoad, "m_ListBoxWorkSpaceName");
                    List<string> arrListed = new List<string>();
                    foreach (object objItem in objList.Items)
                    {
                        arrListed.Add((string)objItem);
                    }
                    arrListed.Sort();
                    Assert.Equal(new[] { "DAY1", "METALS" }, arrListed);
                    Assert.Equal("Load WorkSpace", objLoad.Text);
                    objList.SelectedItem = "METALS";
                    FormFields.Call(objLoad, "m_BtnOpen_Click", null, EventArgs.Empty);
                }
                Assert.Equal(new[] { "METALS" }, arrLoaded);

                List<string> arrSaved = new List<string>();
                using (CFrmLoadWorkSpace objSave = new CFrmLoadWorkSpace(stLogOn, "Save WorkSpace"))
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.Yes))
                {
                    objSave.m_eventSaveWorkSpaceProcess += (strName, e) => arrSaved.Add(strName);
                    objSave.Show();
                    TextBox objName = FormFields.Get<TextBox>(objSave, "m_TextBoxFileName");
                    // No name typed: the window asks for one and hands nothing on.
                    objName.Text = "";
                    FormFields.Call(objSave, "m_BtnSave_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Please Enter WorkSpace File Name" }, objBoxes.Texts);
                    Assert.Empty(arrSaved);
                    // A name already saved: the window asks to overwrite; Yes hands it on.
                    objName.Text = "DAY1";
                    FormFields.Call(objSave, "m_BtnSave_Click", null, EventArgs.Empty);
                    Assert.Equal("Do You Want To Over Write WorkSpace ?", objBoxes.Texts[1]);
                }
                Assert.Equal(new[] { "DAY1" }, arrSaved);
            }
            finally
            {
                Directory.Delete(strFolder, true);
            }
        }
    }
}
