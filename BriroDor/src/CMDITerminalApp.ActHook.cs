using System.Windows.Forms;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        private UserActivityHook m_objActHookInstance;

        /// <summary>
        /// The toolbars' mouse hook, made on first use with actHook_OnMouseActivity listening to it.
        /// </summary>
        private UserActivityHook m_objActHook
        {
            get
            {
                if (m_objActHookInstance == null)
                {
                    m_objActHookInstance = new UserActivityHook();
                    m_objActHookInstance.OnMouseActivity += new MouseEventHandler(actHook_OnMouseActivity);
                }
                return m_objActHookInstance;
            }
        }
    }
}
