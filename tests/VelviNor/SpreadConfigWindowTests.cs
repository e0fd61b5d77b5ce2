using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_Common;
using Tests.SolveLia;
using Xunit;

namespace Tests.VelviNor
{
    // Tools/PortFolio/Spread Watch: CFrmSpreadConfig, opened as 046 opens it (user id, no symbol), takes the scrips
    // dragged from a watch (ProcessSpreadSymbolFromQuickWatch, each with the data type chosen in CFrmDataChoser),
    // builds a column's formula in the formula dialog and saves the spread symbol to the user's Spread folder,
    // which 026's spread symbol store reads (KEY lines "chart key;title;contract;data type", C1..C5 formulas).
    public class SpreadConfigWindowTests
    {
        [Fact]
        public void SpreadSymbolIsBuiltFromTheDroppedScripsAndSaved()
        {
            string strUser = "P032SPREAD";
            string strFolder = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + strUser + "\\Spread";
            // The user's folder, as the window's file streams see it (Mono maps the backslashes of a stream's path,
            // not those of a folder call: the window's own CreateDirectory makes a folder of the unmapped name).
            string strStreamFolder = Path.Combine(CCommonConstants.TERMINAL_APP_STARTUP_PATH, strUser, "Spread");
            Directory.CreateDirectory(strStreamFolder);
            // Under Mono the window writes its file under the backslashed name (one name in the startup folder's
            // parent) and reads it back (XmlDocument.Load) through a URI, which turns the backslashes into folders;
            // on Windows both are one file. A link from the second name to the first makes them one here too.
            string strFile = strFolder + "\\RELSPREAD.sp";
            System.Diagnostics.Process.Start("ln", "-s \"" + strFile + "\" \"" + Path.Combine(strStreamFolder, "RELSPREAD.sp") + "\"").WaitForExit();
            List<string> lstFilled = new List<string>();
            global::VelviNor.CFrmSpreadConfig objWindow = new global::VelviNor.CFrmSpreadConfig(strUser, "");
            objWindow.m_eventFillSpreadSymbol += s => lstFilled.Add(s);
            try
            {
                objWindow.Show();
                using (DialogAnswerer objAnswers = new DialogAnswerer(DialogAnswerer.Choose("BID"), DialogAnswerer.Choose("ASK"),
                    DialogAnswerer.Formula("NSE RELIANCEEQ BID-BSE RELIANCE ASK")))
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                {
                    objWindow.ProcessSpreadSymbolFromQuickWatch("4|1|2885", "4|1|2885|0", "NSE RELIANCE-EQ", 4, 0);
                    objWindow.ProcessSpreadSymbolFromQuickWatch("3|1|500325", "3|1|500325|0", "BSE RELIANCE", 3, 0);
                    // a segment the spread does not take adds nothing, and asks nothing
                    objWindow.ProcessSpreadSymbolFromQuickWatch("99|1|1", "99|1|1|0", "OTHER", 99, 0);
                    ListBox objScrips = FormFields.Get<ListBox>(objWindow, "m_ListBoxScrips");
                    Assert.Equal(new[] { "NSE RELIANCEEQ BID", "BSE RELIANCE ASK" }, new[] { (string)objScrips.Items[0], (string)objScrips.Items[1] });
                    Assert.Equal(2, objScrips.Items.Count);

                    WindowDriver.Click(objWindow, "m_BtnCol1");
                    Assert.Equal("NSE RELIANCEEQ BID-BSE RELIANCE ASK", FormFields.Get<RichTextBox>(objWindow, "m_RichTxtBoxFormula1").Text);

                    // saving without a name is refused
                    WindowDriver.Click(objWindow, "m_BtnSave");
                    WindowDriver.Wait(() => objBoxes.Texts.Count > 0);
                    Assert.Equal(new[] { "Symbol Name Can't Be Blank." }, objBoxes.Texts.ToArray());
                    Assert.Empty(lstFilled);

                    FormFields.Get<TextBox>(objWindow, "m_TxtBoxSymbolName").Text = "RELSPREAD";
                    WindowDriver.Click(objWindow, "m_BtnSave");
                    Assert.Equal(new[] { "CFrmDataChoser", "CFrmDataChoser", "CFrmConfiguration" }, objAnswers.Seen.ToArray());
                }
                XmlDocument objDoc = new XmlDocument();
                objDoc.Load(Path.Combine(strStreamFolder, "RELSPREAD.sp"));
                List<string> lstKeys = new List<string>();
                foreach (XmlNode objNode in objDoc.DocumentElement.SelectNodes("KEY"))
                    lstKeys.Add(objNode.InnerText);
                lstKeys.Sort();
                Assert.Equal(new[] { "3|1|500325|0;BSE RELIANCE ASK;0;4", "4|1|2885|0;NSE RELIANCEEQ BID;0;3" }, lstKeys.ToArray());
                Assert.Equal("NSE RELIANCEEQ BID-BSE RELIANCE ASK", objDoc.DocumentElement.SelectSingleNode("C1").InnerText);
                Assert.Null(objDoc.DocumentElement.SelectSingleNode("C2"));
                Assert.Equal(new[] { "RELSPREAD" }, lstFilled.ToArray());
                Assert.Contains("RELSPREAD", FormFields.Get<ListBox>(objWindow, "m_ListBoxSymbols").Items.Cast<string>());
                Assert.Empty(FormFields.Get<ListBox>(objWindow, "m_ListBoxScrips").Items);
            }
            finally
            {
                objWindow.Dispose();
                if (File.Exists(strFile)) File.Delete(strFile);
                if (Directory.Exists(strFolder)) Directory.Delete(strFolder, true);
                Directory.Delete(Path.Combine(CCommonConstants.TERMINAL_APP_STARTUP_PATH, strUser), true);
            }
        }
    }

    internal static class ListBoxItemsExtensions
    {
        public static IEnumerable<T> Cast<T>(this ListBox.ObjectCollection f_objItems)
        {
            foreach (object objItem in f_objItems)
                yield return (T)objItem;
        }
    }
}
