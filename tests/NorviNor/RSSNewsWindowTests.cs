/*
 * Runs the RSS news window against a scripted data service and checks what its grid lists. The
 * handler answers every request with the same two-row "News" table and records each request's
 * message code. The test then checks both the grid's rows and the codes the window asked for.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.NorviNor
{
    public class RSSNewsWindowTests
    {
        [Fact]
        public void RssNewsFromTheDataServiceAreListed()
        {
            WindowDriver.SetVisualDefaults();
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("NEWSUSER");
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];

            // The handler is attached after construction but before Show, so every request the
            // window makes while loading reaches it.
            FrmRSSNews objWindow = new FrmRSSNews(stLogOn);
            List<short> objCodes = new List<short>();
            objWindow.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
            {
                // The list is locked around the add because the assertions read the same list
                // after the wait.
                lock (objCodes) objCodes.Add(f_stRequest.l_nMsgCode);
                DataSet objReply = new DataSet();
                DataTable objNews = objReply.Tables.Add("News");
                foreach (string strColumn in new[] { "sTime", "sDate", "sTitle", "sKey", "sSource", "sCategory", "sDesc" })
                    objNews.Columns.Add(strColumn);
                objNews.Rows.Add("10:15", "05-Jan-2024", "Oil climbs on supply cut", "R1", "Platts", "Oil", "Brent rose");
                objNews.Rows.Add("10:05", "05-Jan-2024", "Coal prices ease", "R2", "Platts", "Coal", "Coal fell");
                f_objDataSet = objReply;
            };
            objWindow.Show();
            try
            {
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_DataGridViewStaticNews");
                // Rows arrive only after the reply is handled, so the test polls until both
                // replied rows are in the grid.
                WindowDriver.Wait(() => objGrid.Rows.Count >= 2);
                List<string> objTitles = new List<string>();
                foreach (DataGridViewRow objRow in objGrid.Rows)
                    objTitles.Add(objRow.Cells["sTitle"].Value + " " + objRow.Cells["sTime"].Value);
                // Its requests: the RSS news list (the data service's RSS news code, 322), once for each of the source and
                // category boxes it fills on load.
                Assert.NotEmpty(objCodes);
                Assert.All(objCodes, n => Assert.Equal(322, n));
                // The grid keeps the reply's order: the 10:15 story comes before the 10:05 one.
                // Its cells are named after the reply table's columns.
                Assert.Equal(new[] { "Oil climbs on supply cut 10:15", "Coal prices ease 10:05" }, objTitles);
            }
            finally
            {
                // Closing in finally keeps a failed assertion from leaving the window open.
                objWindow.Close();
            }
        }
    }
}
