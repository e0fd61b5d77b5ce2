namespace TickerPlant_UI
{
    /// <summary>
    /// The window messages and system commands the chart windows (032's performance chart) handle in
    /// WndProc: the Win32 numbers, as CFrmSelectChart's own constants give them (WM_CHARTDATA is its
    /// WM_CHART_GET_DATA, 0x0466, the chart page asking for the data window). The *_LEFT/*_RIGHT and
    /// SC_SIZE_UPPER_* commands are the size/maximize/minimize commands from the caption's left and right
    /// sides; no file gives their numbers apart from CFrmSelectChart's SC_SIZE_* and *_CAPTION ones.
    /// </summary>
    public enum WindowsMessages
    {
        WM_SIZE = 0x0005,
        WM_CLOSE = 0x0010,
        WM_NCMOUSEMOVE = 0x00A0,
        WM_SYSCOMMAND = 0x0112,
        WM_NCMOUSELEAVE = 0x02A2,
        WM_CHARTDATA = 0x0466,
        SC_SIZE = 0xF000,
        SC_SIZE_LEFT = 0xF001,
        SC_SIZE_UPPER_LEFT = 0xF004,
        SC_SIZE_UPPER_RIGHT = 0xF005,
        SC_MOVE = 0xF010,
        SC_MINIMIZE = 0xF020,
        SC_MINIMIZE_LEFT = 0xF021,
        SC_MINIMIZE_RIGHT = 0xF022,
        SC_MAXIMIZE = 0xF030,
        SC_MAXIMIZE_RIGHT = 0xF031,
        SC_MAXIMIZE_LEFT = 0xF032,
        SC_CLOSE = 0xF060,
        SC_RESTORE = 0xF120
    }
}
