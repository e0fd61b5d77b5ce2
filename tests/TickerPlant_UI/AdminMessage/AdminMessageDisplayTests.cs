/*
 * Drives the single admin message window through repeated ShowMessage calls. The first call opens
 * it. Later calls return the same instance with new text and a new size: 150 characters give a 430
 * by 200 window with a 400 by 120 text box, and 600 characters widen the window to 550. Once the
 * close handler runs, the next call returns a different window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // A message from the administrator: the main program calls CFrmAdminMessageDisplay.ShowMessage with its text.
    // All messages share one window, sized to the text; Close lets the next message open a fresh one.
    public class AdminMessageDisplayTests
    {
        [Fact]
        public void MessagesShareOneWindowSizedToTheirText()
        {
            CFrmAdminMessageDisplay objFirst = CFrmAdminMessageDisplay.ShowMessage("Market closes early today.");
            try
            {
                RichTextBox objText = FormFields.Get<RichTextBox>(objFirst, "cTickerPlantRichTextBoxMessage");
                Assert.True(objFirst.Visible);
                Assert.Equal("Market closes early today.", objText.Text);
                // Keeps the designer size so the test can show that a long message moves the
                // window away from it.
                Size stDesigner = objFirst.Size;

                string strLong = new string('x', 150);
                CFrmAdminMessageDisplay objSecond = CFrmAdminMessageDisplay.ShowMessage(strLong);
                // The second call hands back the first instance instead of creating another
                // window.
                Assert.Same(objFirst, objSecond);
                Assert.Equal(strLong, objText.Text);
                Assert.Equal(new Size(430, 200), objFirst.Size);
                Assert.Equal(new Size(400, 120), objText.Size);

                CFrmAdminMessageDisplay.ShowMessage(new string('y', 600));
                Assert.Equal(new Size(550, 200), objFirst.Size);
                Assert.NotEqual(stDesigner, objFirst.Size);

                // Calls the private close handler directly, the same handler a Close button click
                // would run. After it, ShowMessage no longer returns this instance.
                FormFields.Call(objFirst, "m_BtnClose_Click", null, EventArgs.Empty);
                CFrmAdminMessageDisplay objThird = CFrmAdminMessageDisplay.ShowMessage("Feed restored.");
                Assert.NotSame(objFirst, objThird);
                Assert.Equal("Feed restored.", FormFields.Get<RichTextBox>(objThird, "cTickerPlantRichTextBoxMessage").Text);
                objThird.Close();
            }
            finally
            {
                // objFirst is disposed here whether or not an assertion above failed.
                objFirst.Dispose();
            }
        }
    }
}
