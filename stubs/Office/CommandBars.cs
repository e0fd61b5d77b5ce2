// Stands in for Office's shared library (office.dll, namespace Microsoft.Office.Core): the command bars through which
// the Excel add-in (045's CExcelMenu) puts its buttons on Excel's worksheet menu bar. Only the members its callers
// use. Controls are kept in memory, 1-based as in Office; a button's Click is raised by Execute, as a click in the
// menu would.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public enum MsoControlType
    {
        msoControlButton = 1,
        msoControlPopup = 10
    }

    public enum MsoButtonStyle
    {
        msoButtonCaption = 2
    }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public class CommandBars : IEnumerable
    {
        private readonly List<CommandBar> m_lstBars = new List<CommandBar>();

        public CommandBars()
        {
            // Excel's main menu bar, the one the add-in attaches to.
            m_lstBars.Add(new CommandBar("Worksheet Menu Bar"));
        }

        public int Count
        {
            get { return m_lstBars.Count; }
        }

        // By name, or by 1-based position.
        public CommandBar this[object Index]
        {
            get
            {
                if (Index is string)
                {
                    foreach (CommandBar l_objBar in m_lstBars)
                        if (l_objBar.Name == (string)Index)
                            return l_objBar;
                    throw new ArgumentException("No command bar named " + Index);
                }
                return m_lstBars[Convert.ToInt32(Index) - 1];
            }
        }

        public IEnumerator GetEnumerator()
        {
            return m_lstBars.GetEnumerator();
        }
    }

    public class CommandBar
    {
        private readonly CommandBarControls m_objControls = new CommandBarControls();

        public CommandBar(string f_strName)
        {
            Name = f_strName;
        }

        public string Name { get; private set; }

        public CommandBarControls Controls
        {
            get { return m_objControls; }
        }
    }

    public class CommandBarControls : IEnumerable
    {
        private readonly List<CommandBarControl> m_lstControls = new List<CommandBarControl>();

        public int Count
        {
            get { return m_lstControls.Count; }
        }

        public CommandBarControl this[object Index]
        {
            get { return m_lstControls[Convert.ToInt32(Index) - 1]; }
        }

        // Before: 1-based position the new control takes (Type.Missing: at the end). Id, Parameter and Temporary
        // change nothing here.
        public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            CommandBarControl l_objControl;
            if (Type is MsoControlType && (MsoControlType)Type == MsoControlType.msoControlPopup)
                l_objControl = new CommandBarPopup();
            else
                l_objControl = new CommandBarButton();

            if (Before is int && (int)Before >= 1 && (int)Before <= m_lstControls.Count)
                m_lstControls.Insert((int)Before - 1, l_objControl);
            else
                m_lstControls.Add(l_objControl);
            return l_objControl;
        }

        public IEnumerator GetEnumerator()
        {
            return m_lstControls.GetEnumerator();
        }
    }

    public class CommandBarControl
    {
        public CommandBarControl()
        {
            Caption = "";
            Tag = "";
            Enabled = true;
        }

        public string Caption { get; set; }
        public string Tag { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
    }

    public class CommandBarButton : CommandBarControl
    {
        public MsoButtonStyle Style { get; set; }

        public event _CommandBarButtonEvents_ClickEventHandler Click;

        // What a click on the button in Excel's menu does: raises Click, unless the button is disabled.
        public void Execute()
        {
            bool l_bCancelDefault = false;
            if (Enabled && Click != null)
                Click(this, ref l_bCancelDefault);
        }
    }

    public class CommandBarPopup : CommandBarControl
    {
        private readonly CommandBarControls m_objControls = new CommandBarControls();

        public CommandBarControls Controls
        {
            get { return m_objControls; }
        }
    }

    // A shape's text frame; the add-in keeps a list of them that it never fills.
    public class TextFrame
    {
    }
}
