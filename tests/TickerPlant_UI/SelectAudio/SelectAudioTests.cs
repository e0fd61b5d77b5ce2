using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // Tools/Ticker Audio: the window asks the data web service for the new clips of the categories the user may
    // hear, then for each clip, and writes the clip it gets into the AudioFiles folder.
    public class SelectAudioTests
    {
        private static DataSet Table(params object[][] f_arrRows)
        {
            DataTable objTable = new DataTable();
            foreach (object[] arrRow in f_arrRows)
            {
                if (objTable.Columns.Count == 0)
                {
                    for (int i = 0; i < arrRow.Length; i += 2)
                    {
                        objTable.Columns.Add((string)arrRow[i], arrRow[i + 1].GetType());
                    }
                }
                object[] arrValues = new object[arrRow.Length / 2];
                for (int i = 0; i < arrValues.Length; i++)
                {
                    arrValues[i] = arrRow[2 * i + 1];
                }
                objTable.Rows.Add(arrValues);
            }
            DataSet objDataSet = new DataSet();
            objDataSet.Tables.Add(objTable);
            return objDataSet;
        }

        [Fact]
        public void WindowAsksForTheNewClipsOfItsCategoriesThenForEachClipAndWritesIt()
        {
            // The main program sets what the user may hear from the login answer: here Equity and Forex.
            FrmSelectAudio.IsEquityAudioPriviledge = true;
            FrmSelectAudio.IsForexAudioPriviledge = true;
            FrmSelectAudio.IsCommodityAudioPriviledge = FrmSelectAudio.IsFIMMAudioPriviledge = false;
            FrmSelectAudio.IsEconomicsPoliciesAudioPriviledge = FrmSelectAudio.IsGeneralNewsAudioPriviledge = false;
            byte[] btClip = Encoding.ASCII.GetBytes("RIFF-clip-bytes");
            string strClipFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\AudioFiles\\" + "MarketOpen" + ".wav";
            File.Delete(strClipFile);

            List<string> arrRequests = new List<string>();
            using (FrmSelectAudio objAudio = new FrmSelectAudio())
            {
                // The service's answers: the list of new clips, then the clip asked for.
                objAudio.GetWebServiceDataEvent += (object f_objWindow, TickerPlant_UI.tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet) =>
                {
                    string strFilter = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
                    lock (arrRequests)
                    {
                        arrRequests.Add(f_stRequest.l_nMsgCode + " " + strFilter);
                    }
                    f_objDataSet = strFilter.Contains("|3=1|")
                        ? (arrRequests.Count == 1 ? Table(new object[] { "nId", 7, "sAudioName", "MarketOpen", "nActiveTimeStamp", 1165000, "nDuration", 12, "nSize", btClip.Length })
                                                  : new DataSet())
                        : Table(new object[] { "sAudioName", "MarketOpen", "xAudio", btClip });
                };
                objAudio.Show();

                Label objStreaming = FormFields.Get<Label>(objAudio, "lbl_DisplayLabelStream");
                Stopwatch objWatch = Stopwatch.StartNew();
                while (!(objStreaming.Visible && File.Exists(strClipFile)) && objWatch.ElapsedMilliseconds < 15000)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.True(objStreaming.Visible && File.Exists(strClipFile), "Waited 15 s for what did not come: the streaming label and " + strClipFile);

                // The list request names the entitled categories (Equity 1, Forex 3) with no time stamp yet; the clip
                // request names the clip, the time stamp and size the list gave it (tags: name 1, time 2, operation 3, size 4).
                string strMsgCode = ((short)WebServiceConstant.MsgCode.TERMINAL_TOOLS_TICKER_AUDIO).ToString();
                Assert.Equal(new[] { strMsgCode + " |1=1~3|2=0|3=1|4=0|", strMsgCode + " |1=MarketOpen|2=1165000|3=2|4=" + btClip.Length + "|" },
                             arrRequests.GetRange(0, 2).ToArray());
                Assert.Equal(btClip, File.ReadAllBytes(strClipFile));
                Assert.True(objStreaming.Visible);
                Assert.False(FormFields.Get<Label>(objAudio, "lbl_DisplayLabelSync").Visible);
                objAudio.Close();
            }
            File.Delete(strClipFile);
        }

        // A list of two new clips: the window asks for the first, and once it has played, for the clips newer than it.
        [Fact]
        public void WindowFetchesEveryClipOfAListOfSeveral()
        {
            FrmSelectAudio.IsEquityAudioPriviledge = true;
            FrmSelectAudio.IsCommodityAudioPriviledge = FrmSelectAudio.IsForexAudioPriviledge = FrmSelectAudio.IsFIMMAudioPriviledge = false;
            FrmSelectAudio.IsEconomicsPoliciesAudioPriviledge = FrmSelectAudio.IsGeneralNewsAudioPriviledge = false;
            byte[] btClip = Encoding.ASCII.GetBytes("RIFF-clip-bytes");
            string strOpenFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\AudioFiles\\MarketOpen.wav";
            string strCloseFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\AudioFiles\\MarketClose.wav";
            File.Delete(strOpenFile);
            File.Delete(strCloseFile);

            using (FrmSelectAudio objAudio = new FrmSelectAudio())
            {
                // As the service answers: the clips newer than the time stamp asked with, oldest first; or the clip named.
                object[] arrOpen = { "nId", 7, "sAudioName", "MarketOpen", "nActiveTimeStamp", 1165000, "nDuration", 1, "nSize", btClip.Length };
                object[] arrClose = { "nId", 8, "sAudioName", "MarketClose", "nActiveTimeStamp", 1165100, "nDuration", 1, "nSize", btClip.Length };
                objAudio.GetWebServiceDataEvent += (object f_objWindow, TickerPlant_UI.tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet) =>
                {
                    string strFilter = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
                    f_objDataSet = !strFilter.Contains("|3=1|") ? Table(new object[] { "sAudioName", strFilter.Contains("|1=MarketOpen|") ? "MarketOpen" : "MarketClose", "xAudio", btClip })
                        : strFilter.Contains("|2=0|") ? Table(arrOpen, arrClose)
                        : strFilter.Contains("|2=1165000|") ? Table(arrClose)
                        : new DataSet();
                };
                objAudio.Show();

                Stopwatch objWatch = Stopwatch.StartNew();
                while (!(File.Exists(strOpenFile) && File.Exists(strCloseFile)) && objWatch.ElapsedMilliseconds < 15000)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.True(File.Exists(strOpenFile), "MarketOpen was not written");
                Assert.True(File.Exists(strCloseFile), "MarketClose was not written");
                objAudio.Close();
            }
            File.Delete(strOpenFile);
            File.Delete(strCloseFile);
        }
    }
}
