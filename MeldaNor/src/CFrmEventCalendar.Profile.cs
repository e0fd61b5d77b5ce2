using System.Windows.Forms;

namespace MeldaNor
{
    public partial class CFrmEventCalendar
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name; the field chooser offers them too); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are those of the events the data web service returns: date, country and event;
        /// nEventFlag and nSerialNo, which it hides (under the captions it gives them), are the flag its painting and double-click
        /// read and the number its double-click asks the event's details by.
        /// </summary>
        static CFrmEventCalendar()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "nEventStartDate", 8176, "Date", DataGridViewContentAlignment.MiddleCenter, 120 },
                new object[] { "Location", 8177, "Country", DataGridViewContentAlignment.MiddleLeft, 120 },
                new object[] { "sDescription", 8178, "Event", DataGridViewContentAlignment.MiddleLeft, 300 },
                new object[] { "nEventFlag", 8179, "nEventFlag", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "nSerialNo", 8180, "nSerialNo", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmEventCalendar", arrColumns);
        }
    }
}
