using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriroDor
{
    internal interface ICommand
    {
        void Run();
    }
    /// <summary>
    /// Signatures of these delegates are the contract between publishers and subscribers. Changing
    /// one breaks every handler bound to it.
    /// </summary>
    internal delegate void EnqueueEvent();
    internal delegate void CrossThreadCallResolve(string f_strData);
    internal delegate void SendUpdateNotification(string srt1, string str2);
    public delegate void DataReceivedEventHandler(object sender, DataReceivedEventArgs e);
    public delegate void PlugInInterfaceThreadCallback(byte[] f_btOutputResponse, byte[] f_btResponseData, byte[] f_btErrorMessage, int f_nResponseCode);
    public delegate void PositionChange(Point nLocation);

    /// <summary>
    /// This layout follows the Win32 COPYDATASTRUCT for its first three fields. Fields after lpData
    /// make the managed struct larger than the native one.
    /// </summary>
    public struct COPYDATASTRUCT
    {
        /// <summary>
        /// Specifies a value passed to the receiving window alongside the data.
        /// </summary>
        public IntPtr dwData;
        // Specifies data to be passed
        public int cbData;
        // Specifies the length, in bytes, of the data pointed to by the lpData member.
        public IntPtr lpData;
        /// <summary>
        /// Window handles used for routing between the source and the destination window.
        /// </summary>
        public IntPtr l_nDestinationWindowHandle;
        /// <summary>
        /// Int32 rather than IntPtr, so this field does not widen on 64-bit processes.
        /// </summary>
        public Int32 l_nSourceWindowHandle;
    }

    public delegate void DDEDataRecieveFromExcelApp(object sender, DataReceivedEventArgs e);
    public delegate void DDESendRequestToExcelApp(string l_strKey);

    /// <summary>
    /// Raised with the ToolStrip that a docking form is enabled for.
    /// </summary>
    public delegate void DockFormEnabled(ToolStrip f_objToolStrip);
    /// <summary>
    /// This interface is implemented by any Panes(Right, Left, Top, or Bottom) of a ToolStripContainer.
    /// </summary>
    public interface IDocOrientation
    {
        /// <summary>
        /// Tells the implementing pane which edge of the ToolStripContainer it now occupies.
        /// </summary>
        void ToolStripContainerChange(PanelType objPosition);
    };

    /// <summary>
    /// TP Window Absolute Position
    /// </summary>
    public enum PanelType : int
    {
        /// <summary>
        /// Values are powers of two, so the enum can also be tested bitwise. Keep them distinct.
        /// </summary>
        LEFT = 2,
        RIGHT = 4,
        TOP = 8,
        BOTTOM = 16
    };

    /// <summary>
    /// TP Window Opposite Position
    /// </summary>
    public enum PanelPostion : int
    {
        /// <summary>
        /// These share the numeric values of PanelType, so a value can be cast between the two
        /// enums.
        /// </summary>
        NEXT = 2,
        PRIOR = 4,
        TOP = 8,
        BOTTOM = 16,
    };

    /// <summary>
    /// Address where windows should be attached
    /// </summary>
    public enum DockingMode
    {
        /// <summary>
        /// tp window would attach to tool strip if user is in mouse over mode
        /// </summary>
        ONTOOLBAR = 0,

        /// <summary>
        /// tp window ledge would be displayed if user is in dock mode
        /// </summary>
        ONDOCKFORM,

        /// <summary>
        /// Window would not be attached to tp window if docking mode is of of
        /// </summary>
        NONE
    };

    /// <summary>
    /// This interface is implemented by all forms which needs to be added as TP windows(TBA, Chart Window, etc) 
    /// </summary>
    public interface IDoc
    {
        /// <summary>
        /// Indicates the Login/LOGOUT status befor the form view change from maximized or window mode.
        /// </summary>
        bool StatusBeforeLogOf { get; set; }

        /// <summary>
        /// Original ToolStripPanel
        /// </summary>
        ToolStripPanel OriginalPanel { get; set; }

        /// <summary>
        /// Original Location
        /// </summary>
        Point OriginalLocation { get; set; }

        /// <summary>
        /// Original State
        /// </summary>
        bool OriginalState { get; set; }

        /// <summary>
        /// Hold position of window during undock mode
        /// </summary>
        Point DragLocation { get; set; }

        /// <summary>
        /// It holds enum value of why TPWindow is undocking. Either mouse over mode or dock mode or for no reason. 
        /// </summary>
        DockingMode DockMode { get; set; }

        /// <summary>
        /// Hold location of DockFrm
        /// </summary>
        Point LocationOfDockForm { get; set; }

        /// <summary>
        /// Hold DockForm object.
        /// </summary>
        DockFrm DockingForm { get; set; }

        /// <summary>
        /// Font  for the form.
        /// </summary>
        Font Font { get; set; }

        /// <summary>
        /// Login/ Logout status for the form.
        /// </summary>
        bool Login { set; }

        /// <summary>
        /// Hold control name of destinated contro, mostly used when docking.
        /// </summary>
        string DestinationCtrlName { get; set; }

        /// <summary>
        /// Row index of ToolStripPanelRow
        /// </summary>
        int ToolStripPanelRowIndex { get; set; }

        /// <summary>
        /// True while the window is being placed into the dock form.
        /// </summary>
        bool AddingInDockForm { get; set; }

        /// <summary>
        /// Handle the special TP window i.e watchlist/ LTP to change the style i.e background and foreground color.
        /// </summary>
        /// <param name="sName">Colume name of the watch list</param>
        /// <param name="objForeGroundColor">Color style for fore ground.</param>
        /// <param name="objBackgroundColor">Color styel for back ground.</param>
        void SetColor(string sName, Color objForeGroundColor, Color objBackgroundColor);

        /// <summary>
        /// Hold width of the form
        /// </summary>
        int GetWidth();
    }

    /// <summary>
    /// Raised with true on login and false on logout.
    /// </summary>
    public delegate void LoginChangeHandler(bool isLogin);
}
