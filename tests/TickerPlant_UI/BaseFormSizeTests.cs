using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // The size a report window opens with (its constructor's Size = m_nWidth x m_nHeight, frmUIBase's): under Mono the
    // controls are scaled to its font (7x14 against the designers' 6x13), and the window must hold them.
    public class BaseFormSizeTests
    {
        // EQ > Pivot Point: its Apply, the right-hand button of its filter bar, lies inside the window as it opens.
        [Fact]
        public void PivotPointOpensWithItsApplyButtonInside()
        {
            using (CFrmEQPivotPointReport objForm = new CFrmEQPivotPointReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    f_objDataSet = new DataSet();
                };
                objForm.Show();
                Application.DoEvents();
                Button objApply = FormFields.Get<Button>(objForm, "m_BtnApply");
                Point objRight = objForm.PointToClient(objApply.Parent.PointToScreen(new Point(objApply.Right, objApply.Bottom)));
                Assert.True(objRight.X <= objForm.ClientSize.Width && objRight.Y <= objForm.ClientSize.Height, objRight + " outside " + objForm.ClientSize);
            }
        }
    }
}
