using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Tests.SolveLia
{
    // Plays the user of a configuration dialog that a window opens with ShowDialog: once the dialog of type T shows,
    // runs the given action on it (typing, clicking), then closes it if the action left it open, so the window's
    // ShowDialog returns. An exception of the action is kept for the test to rethrow (Rethrow).
    internal sealed class ModalDialog<T> : IDisposable where T : Form
    {
        private readonly Timer m_objTimer = new Timer { Interval = 50 };
        private readonly Action<T> m_fnAction;
        private Exception m_objError;
        public bool Shown;

        public ModalDialog(Action<T> f_fnAction)
        {
            m_fnAction = f_fnAction;
            m_objTimer.Tick += OnTick;
            m_objTimer.Start();
        }

        private void OnTick(object sender, EventArgs e)
        {
            foreach (Form objForm in new List<Form>(Application.OpenForms.Cast()))
            {
                T objDialog = objForm as T;
                if (objDialog == null || !objDialog.Visible)
                {
                    continue;
                }
                m_objTimer.Stop();
                Shown = true;
                try
                {
                    m_fnAction(objDialog);
                }
                catch (Exception objError)
                {
                    m_objError = objError;
                }
                finally
                {
                    if (!objDialog.IsDisposed && objDialog.Visible)
                    {
                        objDialog.Close();
                    }
                }
                return;
            }
        }

        public void Rethrow()
        {
            Xunit.Assert.True(Shown, typeof(T).Name + " never showed");
            if (m_objError != null)
            {
                throw new Exception("in " + typeof(T).Name, m_objError);
            }
        }

        public void Dispose()
        {
            m_objTimer.Stop();
            m_objTimer.Dispose();
        }
    }
}
