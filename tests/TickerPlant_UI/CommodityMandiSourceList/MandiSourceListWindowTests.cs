using System;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.Commodity
{
    // The mandi source details (opened by the mandi spot market report on a double-click of a source name, with the rows
    // of its reply's source table for that name: name, contact, other contact, address, fax, e-mail): it shows each
    // field of the first row in its label.
    public class MandiSourceListWindowTests
    {
        [Fact]
        public void ShowsTheSourcesContactDetails()
        {
            DataTable dtSources = new DataTable("Sources");
            foreach (string strColumn in new[] { "sMandiSourceName", "sContactNo", "sAltContactNo", "sAddress", "sFax", "sEmail" })
                dtSources.Columns.Add(strColumn);
            dtSources.Rows.Add("AGMARK", "0291-2345678", "0291-2345679", "Mandi Road, Bikaner", "0291-2345600", "info@agmark.example");
            dtSources.Rows.Add("NHRDF", "011-1111111", "", "Nashik", "", "");
            using (CFrmMandiSourceList objForm = new CFrmMandiSourceList(dtSources.Select("sMandiSourceName='AGMARK'")))
            {
                objForm.Show();
                Pump(200);
                Assert.Equal(new[] { "AGMARK", "Mandi Road, Bikaner", "0291-2345678", "0291-2345679", "0291-2345600", "info@agmark.example" },
                    new[] { FormFields.Get<Control>(objForm, "TPLabelSourceName").Text, FormFields.Get<Control>(objForm, "TPLabelAddress").Text,
                        FormFields.Get<Control>(objForm, "TPLabelContactNo").Text, FormFields.Get<Control>(objForm, "TPLabelAltContact").Text,
                        FormFields.Get<Control>(objForm, "TPLabelFax").Text, FormFields.Get<Control>(objForm, "TPLabelEmail").Text });
            }
        }
    }
}
