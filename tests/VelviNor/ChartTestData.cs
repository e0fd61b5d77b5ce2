using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using Tests.SolveLia;

namespace Tests.VelviNor
{
    // What the main program (046) hands the chart windows: the user's log-on response and proxy settings; and the
    // answers the user gives the modal dialogs the windows open (the data chooser, the formula dialog): a timer
    // ticks in their loop, as MessageBoxCatcher answers message boxes.
    internal static class ChartTestData
    {
        public static tagInfoFeedUserLogOnResponse LogOn()
        {
            tagInfoFeedUserLogOnResponse st = new tagInfoFeedUserLogOnResponse();
            st.UserId = Encoding.ASCII.GetBytes("P032USER");
            st.UserPrivilegesResponseInfo.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            st.UserPrivilegesResponseInfo.SegmentAllowed[0] = new tagInfoFeedSegmentAllowed { SegmentId = 4, InstrumentType = 1 };
            st.UserPrivilegesResponseInfo.nNoOfRecord = 1;
            return st;
        }

        // The proxy settings 046 reads from the registry: none.
        public static tagProxyRegistryValuesStructure NoProxy()
        {
            return new tagProxyRegistryValuesStructure { ProxyRemoteAddressRegistryValue = "", ProxyUserIdRegistryValue = "", ProxyUserPasswordRegistryValue = "" };
        }
    }

    internal sealed class DialogAnswerer : IDisposable
    {
        private readonly Timer m_objTimer = new Timer { Interval = 50 };
        // What to do with each dialog that opens, in order.
        public readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();
        public readonly List<string> Seen = new List<string>();

        public DialogAnswerer(params Action<Form>[] f_arrAnswers)
        {
            foreach (Action<Form> fnAnswer in f_arrAnswers)
                Answers.Enqueue(fnAnswer);
            m_objTimer.Tick += (s, e) =>
            {
                foreach (Form objForm in new List<Form>(Application.OpenForms.Cast()))
                {
                    string strName = objForm.GetType().Name;
                    if ((strName == "CFrmDataChoser" || strName == "CFrmConfiguration") && objForm.Visible && objForm.Modal && Answers.Count > 0 && !objForm.IsDisposed && objForm.Tag == null)
                    {
                        objForm.Tag = "answered";
                        Seen.Add(strName);
                        Answers.Dequeue()(objForm);
                    }
                }
            };
            m_objTimer.Start();
        }

        // The data chooser: pick the data type and click OK.
        public static Action<Form> Choose(string f_strDataType)
        {
            return f => { FormFields.Get<ComboBox>(f, "m_ComboDataFields").SelectedItem = f_strDataType; FormFields.Get<Button>(f, "m_BtnOK").PerformClick(); };
        }

        // The formula dialog: type the formula and click OK.
        public static Action<Form> Formula(string f_strFormula)
        {
            return f => { FormFields.Get<TextBox>(f, "m_TxtBoxFormula").Text = f_strFormula; FormFields.Get<Button>(f, "m_BtnOk").PerformClick(); };
        }

        public void Dispose()
        {
            m_objTimer.Stop();
            m_objTimer.Dispose();
        }
    }
}
