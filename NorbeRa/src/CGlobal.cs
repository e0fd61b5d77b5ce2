/*
 * Holds process-wide static state: the Excel application and its connection, a message window, the
 * masters path and privilege strings, the CopyData window used for inter-process messages, and the
 * CDataRecieved object that listens to it. Both property setters detach the data-received handler
 * before swapping objects and attach it again afterwards, so the receiver stays registered across
 * replacements. The static constructor sets the copy-data window to null first, then assigns a new
 * receiver through its setter, which attaches that receiver.
 */
using System.Linq;
using NorbeRa;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_Common;



namespace NorbeRa
{
    class CGlobal
    {
        private static CopyData _objDataCopyingClass;

        // for receiving the data
        private static CDataRecieved _objCDataRecieved;       

        //Connect For Connecting to Excel Application
        public static Connect m_objConnectConnect = null;

        public static MessageWindow m_objMessageWindow = null;

        public static Excel.Application m_objExcelApplication;

        static CGlobal()
        {
            // Goes through the setter while both backing fields are still null, so neither the
            // detach nor the attach branch runs.
            m_objDataCopyingClass = null;
            m_objCDataRecieved = new CDataRecieved();
        }


        public static CDataRecieved m_objCDataRecieved
        {
            get
            {
                return CGlobal._objCDataRecieved;
            }
            set
            {
                // Remove old Event Handler
                if (CGlobal._objCDataRecieved != null)
                {
                    CGlobal._objCDataRecieved.DetachDataReceivedEvent();
                }
                //Attach new Event Handler
                value.AttacheDataReceivedEvent();
                CGlobal._objCDataRecieved = value;
               
            }
        }

        public static CopyData m_objDataCopyingClass
        {           
            get
            {
                return CGlobal._objDataCopyingClass;
            }
            // Detaching happens only when an old copy-data object exists; the field changes
            // between detach and attach, and attach runs whenever a receiver exists.
            set
            {

                // Revmoe event handler from old object if already gets attached.
                if (CGlobal._objDataCopyingClass != null && CGlobal.m_objCDataRecieved != null)
                {
                    CGlobal._objCDataRecieved.DetachDataReceivedEvent();
                }


                CGlobal._objDataCopyingClass = value;


                //Attach Event Handler to new object
                if (CGlobal.m_objCDataRecieved != null)
                {
                    CGlobal.m_objCDataRecieved.AttacheDataReceivedEvent();  
                }
                
            }
        }

        public static string m_strMastersPath = "";
        public static string m_strPrivilege;

        public static void SendMasterPathRequest()
        {
            CErrorLog.WriteLog("CGlobal.cs", "SendMasterPathRequest()", "Masters Request Send", 1);
            // Requires a set copy-data window with a "MyDataStream" channel; a handle of 1234
            // gives the message "1234~MastersPath@@@".
            CGlobal.m_objDataCopyingClass.Channels["MyDataStream"].Send(CGlobal.m_objDataCopyingClass.Handle.ToString() + "~MastersPath@@@");
        }
    }

}
