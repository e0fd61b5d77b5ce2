/*
 * Polls the CommCli interface whenever the window receives message 1125, decompresses each
 * received block with the zlib wrapper and splits it into single application messages, and handles
 * link failure and the exit prompt with optional workspace saving. It also manages the market
 * watch visual settings. LoadVisualSettings reads them from the user's Preferences.dat and falls
 * back to built-in defaults. WritrVisualSettingIntoXML writes them back to the user's
 * VisualSetting.xml from the settings dialog. WndProc drives both the polling and the closing;
 * GetMessageFromCommCliInterface feeds ProcessCommCliMultipleMessages, which hands each message to
 * ProcessCommCliInterfaceMessage. Settings are held in m_stMarketWatchProperties and in static
 * colors on CUIFunctions, and both load paths set the two together.
 */
#region USING DIRECTIVES

using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using SelveLor;
using DalvaRix;
using TordaVia;
using TorveZo;
using System.IO;

#endregion USING DIRECTIVES

namespace BriroDor
{
 /// <summary>
 /// Summary description for MDITerminalApp.
 /// </summary>
 public partial class CMDITerminalApp : System.Windows.Forms.Form
 {
  /// <summary>
  /// filename constant for Visual Settings File - VisualSettingsApp.cs.
  /// </summary>
  public const string TERMINAL_VISUAL_SETTINGS_APP_FILENAME = "VisualSettingsApp.cs";
  /// <summary>
  /// filename constant for LorvaDexInitialize File - LorvaDexInitialize.cs.
  /// </summary>
  public const string TERMINAL_FILE_NAME_LORVADEX_INITIALIZE = "LorvaDexInitialize.cs";

  /// <summary>
  /// Attribute names shared by the settings writer and the preferences reader, so both sides must
  /// use the same spelling for a value to round-trip.
  /// </summary>
  public const string WORKSPACE_XML_ATTRIBUTE_FORECOLOR = "ForeColor";
  public const string WORKSPACE_XML_ATTRIBUTE_EVENROWCOLOR = "EvenRowColor";
  public const string WORKSPACE_XML_ATTRIBUTE_COLUMN_FORECOLOR = "ColForeColor";
  public const string WORKSPACE_XML_ATTRIBUTE_COLUMN_BACKCOLOR = "ColBackColor";
  public const string WORKSPACE_XML_ATTRIBUTE_SYMBOL_FORECOLOR = "SymbolForeColor";

  /// <summary>
  /// Exit only offers to save the workspace when this is true; when it is false, closing skips all
  /// workspace handling.
  /// </summary>
  private bool m_bTabCotrolVisible = false;
  /// <summary>
  /// A value of 0 here, together with a UI initialization status of 1, selects the login-failure
  /// path when the link drops.
  /// </summary>
  private short m_nLoginStatus;
  /// <summary>
  /// structure to store the visual property setting
  /// </summary>
  public MarketWatchProperties m_stMarketWatchProperties;
  /// <summary>
  /// Its Text is the current workspace name; names beginning with TPDefault, compared
  /// case-insensitively, are never saved on exit.
  /// </summary>
  private CTickerPlantTextBoxWorkSpace m_MenuItemTextBoxWrkSpaceName;
  /// <summary>
  /// Determines whether DLL has changed or not
  /// </summary>
  public bool m_bChangeInDLL = false;
  /// <summary>
  /// When true, exit saves the workspace without asking; when false, the user is prompted instead.
  /// </summary>
  private bool m_bSaveWorkSpace = false;
  /// <summary>
  /// UserId
  /// </summary>
  public string m_strUserId;
  /// <summary>
  /// Only a value of 1 shows the link-failure alert in the case where login status is 0 and the UI
  /// is initialized.
  /// </summary>
  private short m_nShowLoginErrorResponse;

  /// <summary>
  /// To Get Messages From InterFace
  /// </summary>
  /// <returns></returns>
  private short GetMessageFromCommCliInterface()
  {
   // if app is initialised
   if(m_nAppInitialised == 0)
   {
    // Nothing is polled before initialization, so the handles used below are not touched.
    CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "GetMessageFromCommCliInterface()",
     "Application not Initialized <GetMessageFromCommCliInterface -- 1>.", (short)CErrorLog.ErrorTypes.INFO_LOG_LEVEL);
    return -1;
   }

   // The uncompressed length is passed by reference to UnCompressData, so it must be reset to the
   // full buffer capacity before each decompression; otherwise a short earlier message would limit
   // the next one.
   m_objCommCliInterfaceInfo.m_nUnCompressedMessageLen = 1024000;

   short nRetVal = -1;
   short nConnIndex = 0;

   // Status buffer of 512 characters that receives text from the decompression call.
   short nSize = 512;
   StringBuilder strStatus = new StringBuilder(nSize);

   // Asks the interface for any event. The code below treats -1 as a link problem and 2 as a
   // message ready to read; any other value ends the poll with 0 once connection state has been
   // checked.
   nRetVal = m_objCommCliInterface.CommCli(Convert.ToInt32(CCommonConstants.EventTypes.CELERITAS_EVENT_ANY),
    m_objCommCliInterfaceInfo.m_btInput,
    m_objCommCliInterfaceInfo.m_strOutput, 0);
   // if any problem
   if(-1 == nRetVal)
   {
    CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "GetMessageFromCommCliInterface()",
     "<GetMessageFromCommCliInterface  -- 2>.", (short)CErrorLog.ErrorTypes.INFO_LOG_LEVEL);

    // This branch runs when the interface reports no open and no pending connection, but the
    // cached info still believes one is open or pending, meaning the link has just gone down.
    if(0 == m_objCommCliInterface.IsConnectionOpen() &&
     0 == m_objCommCliInterface.IsAnyConnectionOpenPending())
    {
     //No connection is open
     if( 1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() ||
      1 == m_objCommCliInterfaceInfo.GetConnectionOpenPendingStatus())
     {
      // read the messages still pending
      while(1 == m_objCommCliInterface.IsAnyMessagePending())
      {
       // Drains messages that arrived before the drop. A failed read is logged and the loop goes
       // on for as long as the interface still reports pending data.
       if(-1 == m_objCommCliInterface.GetAppMessage(m_objCommCliInterfaceInfo.m_btMessage,
        1024000, ref m_objCommCliInterfaceInfo.m_nMessageLen, ref nConnIndex, m_objCommCliInterfaceInfo.m_strOutput))
       {
        CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "GetMessageFromCommCliInterface()",
         "GetAppMessage() failed<GetMessageFromCommCliInterface --- 3>.", (short)CErrorLog.ErrorTypes.INFO_LOG_LEVEL);
       }
       else
       {
        // Capacity is restored for every drained message because the previous decompression
        // overwrote the ref length.
        m_objCommCliInterfaceInfo.m_nUnCompressedMessageLen = 1024000;
        //decompress the compresss messages
        if(-1 == m_objjZlib.UnCompressData(m_objCommCliInterfaceInfo.m_btMessage,
         m_objCommCliInterfaceInfo.m_nMessageLen,
         m_objCommCliInterfaceInfo.m_btUnCompressedMessage,
         ref m_objCommCliInterfaceInfo.m_nUnCompressedMessageLen, strStatus))
        {
         CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "GetMessageFromCommCliInterface()",
          "UnCompressData() failed<GetMessageFromCommCliInterface --- 4>.", (short)CErrorLog.ErrorTypes.INFO_LOG_LEVEL);
         // A decompression failure returns at once, which also skips the failure alert and the
         // connection reset further down this branch.
         return -1;
        }
        // A processing failure is only logged, so the remaining pending messages are still
        // drained.
        if(-1 == ProcessCommCliMultipleMessages(m_objCommCliInterfaceInfo.m_btUnCompressedMessage,
         m_objCommCliInterfaceInfo.m_nUnCompressedMessageLen))
        {
         CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "GetMessageFromCommCliInterface()",
          "ProcessCommCliMultipleMessages() failed<GetMessageFromCommCliInterface --- 5>.",
          (short)CErrorLog.ErrorTypes.INFO_LOG_LEVEL);
        }
       }
      }
      // if login failed
      if(0 == m_nLoginStatus  && 1 == m_nUIInitializationStatus)
      {
       // With login status 0 and the UI initialized, the alert depends on this flag; in every
       // other combination the else branch always alerts.
       if(1 == m_nShowLoginErrorResponse)
       {
        // Old status lines are cleared so the failure message is the only entry in the list view.
        m_ListViewShowStatus.Items.Clear();
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
         " GetMessageFromCommCliInterface()   :",
         "Comm. Link Failure - LoginStatus failed ",
         (short)CErrorLog.ErrorTypes.INFO_LOG_LEVEL);
        CTerminalMessageBox.Show("Communication Link Failure");
        AddStatusInListView("Communication Link Failure");
       }
      }
      // if login cannot proceeed
      else
      {
       // Reached when login status is nonzero or the UI is not initialized, and it alerts without
       // checking the show-error flag.
       m_ListViewShowStatus.Items.Clear();
       CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
        " GetMessageFromCommCliInterface()   :",
        "Comm. Link Failure - UIInitializationStatus failed ",
        (short)CErrorLog.ErrorTypes.INFO_LOG_LEVEL);
        CTerminalMessageBox.Show("Communication Link Failure");
        AddStatusInListView("Communication Link Failure");
      }

      // delete the created comcli and zlib interface handles
      // & connection with the server
      ResetCommCliInterfaceConnection();
     }
    }
    else if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 0 &&
     1 == m_objCommCliInterface.IsConnectionOpen())
    {
     // The error came while the connection had actually opened; the cached state is updated to
     // open and not pending before the open-connection handling runs.
     m_objCommCliInterfaceInfo.SetOpenConnectionStatus();
     m_objCommCliInterfaceInfo.ResetConnectionOpenPendingFlag();
     ProcessOpenConnection();
    }
    // Every CommCli error returns -1, even after the open connection has been processed, so no
    // message is read in this pass.
    return -1;
   }
   // check whether connection is open
   // if connection is not open
   if(m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 0)
   {
    // A successful poll can also be the first one after the connection opened; it is marked open
    // here, and the pending flag is cleared, before any data is read.
    if(m_objCommCliInterface.IsConnectionOpen() == 1)
    {
     m_objCommCliInterfaceInfo.SetOpenConnectionStatus();
     m_objCommCliInterfaceInfo.ResetConnectionOpenPendingFlag();

     ProcessOpenConnection();
    }
    else
    {
     // No connection yet, so there is nothing to read.
     return 0;
    }

   }

   // Only a return of 2 means data is waiting; for any other value the poll ends quietly.
   if(2 == nRetVal)
   {
    // update the timer for inactivity of socket
    m_objCommCliInterfaceInfo.SetLastReceiveTime(DateTime.Now.Ticks / 10000);

    if(-1 == m_objCommCliInterface.GetAppMessage(m_objCommCliInterfaceInfo.m_btMessage,
     1024000,
     ref m_objCommCliInterfaceInfo.m_nMessageLen, ref nConnIndex, m_objCommCliInterfaceInfo.m_strOutput))
    {
     CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "GetMessageFromCommCliInterface()",
      "GetAppMessage() Failed <GetMessageFromCommCliInterface --- 6>.", (short)CErrorLog.ErrorTypes.INFO_LOG_LEVEL);
     return -1;
    }
   }
   else
   {
    return 0;
   }
   //decompress the compresss messages
   if(-1 == m_objjZlib.UnCompressData(m_objCommCliInterfaceInfo.m_btMessage,
    m_objCommCliInterfaceInfo.m_nMessageLen,
    m_objCommCliInterfaceInfo.m_btUnCompressedMessage,
    ref m_objCommCliInterfaceInfo.m_nUnCompressedMessageLen, strStatus))
   {
    CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "GetMessageFromCommCliInterface()",
     "UnCompressData() failed<GetMessageFromCommCliInterface ---  7>.", (short)CErrorLog.ErrorTypes.INFO_LOG_LEVEL);
    return -1;
   }

   // Failures inside the batch are only logged, and the poll still reports success.
   if(-1 == ProcessCommCliMultipleMessages(m_objCommCliInterfaceInfo.m_btUnCompressedMessage,
    m_objCommCliInterfaceInfo.m_nUnCompressedMessageLen))
   {
    CErrorLog.WriteLog( TERMINAL_COMMCLIINTERFACE_FILENAME, "GetMessageFromCommCliInterface()",
     "ProcessCommCliMultipleMessages() failed<GetMessageFromCommCliInterface ---  7>.",
     (short)CErrorLog.ErrorTypes.INFO_LOG_LEVEL);
   }
   return 0;
  }

  /// <summary>
  /// operatiing system defined function to receive windows messages
  ///windowsmessage to be processed are passed as parameter
  /// </summary>
  /// <param name="m">message which needs to be processed</param>
  protected override void WndProc(ref Message m)
  {
   // When the flag is set, every message, including close, goes straight to the base handler with
   // no exit prompt and no workspace save.
   if ( true == m_bChangeInDLL ) // in case of change in dll
   {                             // no need to save workspace, tabcontrol brought with workspace.
    base.WndProc(ref m);
    return;
   }
   DialogResult objMessageBoxResult, dr;
   switch (m.Msg)
   {
       case (int)TickerPlant_Common.CCommonConstants.WindowsMessageTypes.WM_CLOSE ://16
        // Answering No returns without calling the base handler, which swallows the close message
        // and keeps the application open.
        objMessageBoxResult = CTopMostMessageBox.Show("Are You Sure You Want To Exit?", "Ticker MVT™",
         MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if(objMessageBoxResult == DialogResult.Yes)
        {
         CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "",
         "Exit Application Successfully", (short)CErrorLog.ErrorTypes.INFO_LOG_LEVEL);
         // The workspace is only considered when the tab control is shown; otherwise Yes closes
         // the application at once.
         if(m_bTabCotrolVisible)
         {
          if (m_bSaveWorkSpace)
          {
           // With automatic saving on, a named workspace is saved silently by reusing the menu
           // handler with null sender and arguments.
           if(!m_MenuItemTextBoxWrkSpaceName.Text.ToUpper().StartsWith("TPDefault".ToUpper())) // no need to save default workspace
           {
            this.m_MenuItemSaveWorkSpace_Click(null, null);
           }
          }
          else if(
              !m_MenuItemTextBoxWrkSpaceName.Text.ToUpper().StartsWith("TPDefault".ToUpper())) // no need to save default workspace
          {
           // With automatic saving off, the user decides whether a non-default workspace is saved;
           // either answer still lets the close continue.
           dr= TickerPlant_Common.CTopMostMessageBox.Show("Do You Want to Save WorkSpace?", "Ticker MVT™",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
           if(dr == DialogResult.Yes)
           {
            this.m_MenuItemSaveWorkSpace_Click(null,null);
           }
          }
         }
        }
        else
        {
         return;
        }
        // Falls through to the base handler below, which carries out the close.
        break;
       // This message number triggers a poll of the CommCli interface; the message is still passed
       // to the base handler afterwards.
       case 1125 :
  GetMessageFromCommCliInterface();
  break;
  default:
  break;
 }
 base.WndProc(ref m);
}

  /// <summary>
  /// To Process the Normal feedMessages and header information 
  /// when more than one message is received from comm cli
  /// </summary>
  /// <param name="f_btMessage"> contandins message</param>
  /// <param name="f_nMessageLen">message length</param>
  /// <returns>0 : sucees -1 : failue </returns>
  private short ProcessCommCliMultipleMessages(byte[] f_btMessage,
   int f_nMessageLen)
  {
   // An empty or negative length counts as success with nothing to do.
   if(f_nMessageLen <= 0)
   {
    return 0;
   }
   // Works on a private copy, so the caller's buffer is never changed while messages are cut off
   // the front.
   byte[] btMessage = new byte[f_nMessageLen];
   int nLen = -1;
   int nMessageLength = -1;

   nLen = f_nMessageLen;

   byte[] btTempBuf = new byte[nLen];
   Buffer.BlockCopy(f_btMessage, 0, btMessage, 0, f_nMessageLen);

   //process each message from the compressed message
   while(nLen > 5)
   {
    int nData = -1;
    int nHighPart = -1;
    int nLowPart = -1;

    nMessageLength = -1;

    // The first byte is split into nibbles. For example, 0x23 gives a high part of 2 and a low
    // part of 3. The high part selects the framing, and for compressed blocks the low part is
    // passed as the size of the length field.
    nData = Convert.ToInt32(btMessage[0]);
    nHighPart = (nData >> 4);
    nLowPart = nData - (nHighPart << 4);

    if(nHighPart == (int)CCompressBlockIds.ID_COMPRESS_BLKS)
    {
     // start location 1, length of the length field is nLowPart
     nMessageLength = GetlengthOfMessage(btMessage, 1, nLowPart);
    }
    else//Normal feed communication layer
    {
     // Normal feed framing requires strictly more bytes than the marshalled header size; otherwise
     // the rest of the batch is rejected with -1.
     if(nLen >  Marshal.SizeOf(new tagInfoFeedMsgHeader()))
     {

      // The header is read by copying the remaining bytes into unmanaged memory and marshalling
      // the start of it into the header structure. The memory is freed right after.
      IntPtr btMsgData = Marshal.AllocCoTaskMem(nLen);
      Marshal.Copy(btMessage, 0, btMsgData, nLen);

      tagInfoFeedMsgHeader objArchieveSystemAdv =
       new tagInfoFeedMsgHeader();

      object obj = Activator.CreateInstance(objArchieveSystemAdv.GetType());
      obj = Marshal.PtrToStructure(btMsgData,  objArchieveSystemAdv.GetType());
      objArchieveSystemAdv = (tagInfoFeedMsgHeader)obj;

      Marshal.FreeCoTaskMem(btMsgData);

      // MsgLength arrives in network byte order and is converted to host order before it is used
      // as a byte count.
      nMessageLength =  System.Net.IPAddress.NetworkToHostOrder(objArchieveSystemAdv.MsgLength);
     }
     else
     {
      CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessCommCliMultipleMessages()",
       "Msg Length for normal feed is less than header length [l_nAppMsgLen] = " + nLen +
       "[MAX_APP_LEN] = " + 1024000.ToString()
       , (short)CErrorLog.ErrorTypes.INFO_LOG_LEVEL);
      return -1;
     }
    }
    // A declared length must lie in 1 to nLen. A zero, a negative value or an overrun stops the
    // whole batch with -1, because the next message boundary cannot be found.
    if(nMessageLength > 0 && nMessageLength <=  nLen)
    {
     // Each message is copied into a buffer of its exact size, so the handler sees only that
     // message. A handler failure is logged and the loop moves on.
     byte[] btTemp = new byte[nMessageLength];
     Buffer.BlockCopy(btMessage, 0, btTemp, 0,nMessageLength );
     if(-1 == ProcessCommCliInterfaceMessage(btTemp, nMessageLength))
     {
      CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessCommCliMultipleMessages()",
       "ProcessCommCliInterfcaeMessage Failed <ProcessCommCliMultipleMessages -- 1>.",
       (short)CErrorLog.ErrorTypes.INFO_LOG_LEVEL);
     }
     // The processed bytes are removed by shifting the rest to the front. For example, a 300-byte
     // batch holding messages of 100 and 200 bytes leaves 200 after the first pass and 0 after the
     // second, and then returns 0.
     nLen = nLen - nMessageLength;
     btTempBuf = new byte[nLen];
     Buffer.BlockCopy(btMessage, nMessageLength, btTempBuf, 0, nLen);
     btMessage = new byte[nLen];
     Buffer.BlockCopy(btTempBuf, 0, btMessage, 0, nLen);

    }
    else
    {
     CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessCommCliMultipleMessages()",
      "App msg length is less than msg length ."  , (short)CErrorLog.ErrorTypes.INFO_LOG_LEVEL);
     return -1;
    }
   }
   return 0;
  }

  /// <summary>
  /// to Initialize the Market Watch screen with properties
  /// </summary>
  /// <returns>0 sucess -1 failuere</returns>
  private short LoadVisualSettings()
  {
   bool bPreferencesExists = false;

   // Returns -1 only when an exception escapes the preference or default loaders, because both of
   // them catch their own errors.
   try
   {
    // The flag is always false here, so preferences are always loaded. Failures inside are logged
    // by the callee and return -1, and the defaults are then applied.
    if (!bPreferencesExists)
    {
     // A -1 from the preference reader means its parsing threw part way through, so the defaults
     // overwrite whatever was partly assigned.
     if (-1 == SetMarketWatchPropertiesFromPreference())
     {
      SetDefaultMarketWatchProperties();
     }
    }
   }
   catch (Exception exp)
   {
    CErrorLog.WriteLog(TERMINAL_VISUAL_SETTINGS_APP_FILENAME, "LoadVisualSettings()", exp.Message, (short)CErrorLog.ErrorTypes.ERROR_LOG_LEVEL);
    return -1;
   }

   return 0;
  }

  /// <summary>
  /// The cast to CFrmVisualSettings comes before the try, so passing another type throws to the
  /// caller. The dialog's values are copied into m_stMarketWatchProperties before anything is
  /// written, so memory is updated even if saving fails.
  /// </summary>
  private void WritrVisualSettingIntoXML(object f_objFrmVisualSettings)
  {

   m_stMarketWatchProperties.m_ObjBackColor = ((CFrmVisualSettings)f_objFrmVisualSettings).Backcolor;
   m_stMarketWatchProperties.m_ObjDownTickColor = ((CFrmVisualSettings)f_objFrmVisualSettings).DownTick;
   m_stMarketWatchProperties.m_ObjUpTickColor = ((CFrmVisualSettings)f_objFrmVisualSettings).Uptick;
   m_stMarketWatchProperties.m_ObjForeColor = ((CFrmVisualSettings)f_objFrmVisualSettings).Forecolor;
   m_stMarketWatchProperties.m_ObjFont = ((CFrmVisualSettings)f_objFrmVisualSettings).ButtonFont;
   m_stMarketWatchProperties.m_nExtraSpace = ((CFrmVisualSettings)f_objFrmVisualSettings).ExtraSpacing;
   m_stMarketWatchProperties.m_bGridAllowed = ((CFrmVisualSettings)f_objFrmVisualSettings).GridLines;
   m_stMarketWatchProperties.m_ObjLblBackColor = ((CFrmVisualSettings)f_objFrmVisualSettings).LblBackcolor;
   m_stMarketWatchProperties.m_ObjLblForeColor = ((CFrmVisualSettings)f_objFrmVisualSettings).LblForecolor;
   m_stMarketWatchProperties.m_ObjLblFont = ((CFrmVisualSettings)f_objFrmVisualSettings).LblButtonFont;
   m_stMarketWatchProperties.m_objEvenRowColor = ((CFrmVisualSettings)f_objFrmVisualSettings).EvenRow;
   m_stMarketWatchProperties.m_objOddRowColor = ((CFrmVisualSettings)f_objFrmVisualSettings).OddRow;


   // Per-user file under the startup path, inside a folder named after m_strUserId.
   string strFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\VisualSetting.xml";
   if (!File.Exists(strFileName))
   {
    // Creation runs outside the try, so a directory or file error here propagates to the caller.
    CreateVisualSettingsFile();
   }
   XmlDocument xmlPreferenceDoc = new XmlDocument();
   xmlPreferenceDoc.XmlResolver = null;
   try
   {
    xmlPreferenceDoc.LoadXml(File.ReadAllText(strFileName));
    XmlElement root = xmlPreferenceDoc.DocumentElement;

    // Looks for a direct child of the root. If there is none, a detached element is created and
    // attached to the document at the end.
    XmlNode objMarketWatch = root.SelectSingleNode("MarketWatchProperties");
    if (objMarketWatch == null)
    {
     objMarketWatch = xmlPreferenceDoc.CreateNode(XmlNodeType.Element, "MarketWatchProperties", "");
    }

    XmlAttribute xmlattribute;
    // Only the first child of MarketWatchProperties is used as the setting node, and a new Setting
    // element is created when it has none.
    XmlNode objSettingNode = objMarketWatch.ChildNodes[0];
    if (objSettingNode == null)
    {
     objSettingNode = xmlPreferenceDoc.CreateNode(XmlNodeType.Element, "Setting", "");
    }
    xmlattribute = xmlPreferenceDoc.CreateAttribute("BackColor");
    // Colors are stored as signed ARGB integers, which the reader turns back with Color.FromArgb.
    xmlattribute.Value = m_stMarketWatchProperties.m_ObjBackColor.ToArgb().ToString();
    // Append replaces an attribute that has the same name, so saving again updates the values in
    // place instead of duplicating them.
    objSettingNode.Attributes.Append(xmlattribute);
    xmlattribute = xmlPreferenceDoc.CreateAttribute(WORKSPACE_XML_ATTRIBUTE_FORECOLOR);
    xmlattribute.Value = m_stMarketWatchProperties.m_ObjForeColor.ToArgb().ToString();
    objSettingNode.Attributes.Append(xmlattribute);
    xmlattribute = xmlPreferenceDoc.CreateAttribute("UpTickColor");
    xmlattribute.Value = m_stMarketWatchProperties.m_ObjUpTickColor.ToArgb().ToString();
    objSettingNode.Attributes.Append(xmlattribute);
    xmlattribute = xmlPreferenceDoc.CreateAttribute("DownTIckColor");
    xmlattribute.Value = m_stMarketWatchProperties.m_ObjDownTickColor.ToArgb().ToString();
    objSettingNode.Attributes.Append(xmlattribute);
    xmlattribute = xmlPreferenceDoc.CreateAttribute("FontName");
    xmlattribute.Value = m_stMarketWatchProperties.m_ObjFont.Name;
    objSettingNode.Attributes.Append(xmlattribute);
    xmlattribute = xmlPreferenceDoc.CreateAttribute("FontSize");
    xmlattribute.Value = m_stMarketWatchProperties.m_ObjFont.Size.ToString();
    objSettingNode.Attributes.Append(xmlattribute);
    xmlattribute = xmlPreferenceDoc.CreateAttribute("FontStyle");
    // GetHashCode on the FontStyle enum gives its underlying integer; for example, Bold with
    // Italic is stored as 3.
    xmlattribute.Value = m_stMarketWatchProperties.m_ObjFont.Style.GetHashCode().ToString();
    objSettingNode.Attributes.Append(xmlattribute);

    xmlattribute = xmlPreferenceDoc.CreateAttribute("Grid");
    // GetHashCode on a bool gives 1 for true and 0 for false, and on an int it gives the value
    // itself.
    xmlattribute.Value = m_stMarketWatchProperties.m_bGridAllowed.GetHashCode().ToString();
    objSettingNode.Attributes.Append(xmlattribute);
    xmlattribute = xmlPreferenceDoc.CreateAttribute("Space");
    xmlattribute.Value = m_stMarketWatchProperties.m_nExtraSpace.GetHashCode().ToString();
    objSettingNode.Attributes.Append(xmlattribute);
    xmlattribute = xmlPreferenceDoc.CreateAttribute("LBLBackColor");
    xmlattribute.Value = m_stMarketWatchProperties.m_ObjLblBackColor.ToArgb().ToString();
    objSettingNode.Attributes.Append(xmlattribute);
    xmlattribute = xmlPreferenceDoc.CreateAttribute("LBLForeColor");
    xmlattribute.Value = m_stMarketWatchProperties.m_ObjLblForeColor.ToArgb().ToString();
    objSettingNode.Attributes.Append(xmlattribute);
    xmlattribute = xmlPreferenceDoc.CreateAttribute("LblFontName");
    xmlattribute.Value = m_stMarketWatchProperties.m_ObjLblFont.Name;
    objSettingNode.Attributes.Append(xmlattribute);
    xmlattribute = xmlPreferenceDoc.CreateAttribute("LblFontSize");
    xmlattribute.Value = m_stMarketWatchProperties.m_ObjLblFont.Size.ToString();
    objSettingNode.Attributes.Append(xmlattribute);
    xmlattribute = xmlPreferenceDoc.CreateAttribute("LblFontStyle");
    xmlattribute.Value = m_stMarketWatchProperties.m_ObjLblFont.Style.GetHashCode().ToString();
    objSettingNode.Attributes.Append(xmlattribute);

    xmlattribute = xmlPreferenceDoc.CreateAttribute(WORKSPACE_XML_ATTRIBUTE_EVENROWCOLOR);
    xmlattribute.Value = m_stMarketWatchProperties.m_objEvenRowColor.ToArgb().ToString();
    objSettingNode.Attributes.Append(xmlattribute);

    xmlattribute = xmlPreferenceDoc.CreateAttribute("OddRowColor");
    xmlattribute.Value = m_stMarketWatchProperties.m_objOddRowColor.ToArgb().ToString();
    objSettingNode.Attributes.Append(xmlattribute);

    objMarketWatch.AppendChild(objSettingNode);

    // ChildNodes[0] is the root element here because the created file has no XML declaration.
    // Appending a node that is already in the tree moves it rather than copying it.
    xmlPreferenceDoc.ChildNodes[0].AppendChild(objMarketWatch);
    xmlPreferenceDoc.Save(strFileName);
   }
   catch (Exception exp)
   {

    CErrorLog.WriteLog(TERMINAL_VISUAL_SETTINGS_APP_FILENAME, "WritrVisualSettingIntoXML()", exp.Message, (short)CErrorLog.ErrorTypes.INFO_LOG_LEVEL);
    // After any load or write error the file is deleted, so the next save starts again from a new
    // empty file.
    File.Delete(strFileName);
   }
  }
  /// <summary>
  /// Builds the per-user folder and a file that holds only an empty VisualSettings root, ready for
  /// the writer to fill. It returns 0, and I/O errors are not caught here.
  /// </summary>
  private short CreateVisualSettingsFile()
  {
   string strFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\VisualSetting.xml";
   if (!Directory.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId))
   {
    Directory.CreateDirectory(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId);
   }
   if (File.Exists(strFileName) == false)
   {
    if (!File.Exists(strFileName))
    {
     // The file is first created empty, then opened again by the StreamWriter, which overwrites it
     // with the root element.
     FileStream fs = new FileStream(strFileName, FileMode.Create, FileAccess.Write, FileShare.Write);
     fs.Close();
     StreamWriter SW = new StreamWriter(strFileName);
     SW.Write("<VisualSettings> </VisualSettings>");
     SW.Close();
    }
   }
   return 0;
  }

  /// <summary>
  /// To Set the Market Watch with Preferences
  /// </summary>
  /// <returns>0 sucess -1 failuere</returns>
  private short SetMarketWatchPropertiesFromPreference()
  {
   try
   {
    bool bPreferencesExists = false;
    // Settings are read from the per-user Preferences.dat, which is parsed as XML whatever its
    // extension.
    string strFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\Preferences.dat";
    if (File.Exists(strFileName))
    {
     XmlDocument xmlPreferenceDoc = new XmlDocument();
     xmlPreferenceDoc.XmlResolver = null;
     xmlPreferenceDoc.LoadXml(File.ReadAllText(strFileName));

     // A quick text check on the whole document before the node lookup. A file without the word
     // skips straight to the defaults.
     if(xmlPreferenceDoc.OuterXml.Contains("VisualSettings"))
     {
      XmlNode objVisualSettings = null;
      XmlElement root = xmlPreferenceDoc.DocumentElement;

      // VisualSettings must be a direct child of the root, and its first child must be a Setting
      // element; otherwise the defaults are used and the method returns 0.
      if(root.ChildNodes.Count > 0)
      {
       objVisualSettings = root.SelectSingleNode("VisualSettings");
      }
      if(objVisualSettings != null && objVisualSettings.HasChildNodes &&
       objVisualSettings.ChildNodes[0].Name == "Setting")
      {
       bPreferencesExists = true;
       XmlNode objSettingNode = objVisualSettings.SelectSingleNode("Setting");

       // The attributes read without a null check are required. A missing one throws and lands in
       // the catch, which returns -1; LoadVisualSettings then applies the defaults.
       m_stMarketWatchProperties.m_ObjBackColor = Color.FromArgb(Convert.ToInt32(
        objSettingNode.Attributes["EvenColor"].Value));
       // Attributes read without a null check must be present; the ones checked for null below
       // have fallbacks instead.
       m_stMarketWatchProperties.m_ObjForeColor = Color.FromArgb(Convert.ToInt32(
        objSettingNode.Attributes[WORKSPACE_XML_ATTRIBUTE_FORECOLOR].Value));
       m_stMarketWatchProperties.m_ObjUpTickColor = Color.FromArgb(Convert.ToInt32(
        objSettingNode.Attributes["UpTickColor"].Value));
       m_stMarketWatchProperties.m_ObjDownTickColor = Color.FromArgb(Convert.ToInt32(
        objSettingNode.Attributes["DownTIckColor"].Value));
       m_stMarketWatchProperties.m_objOddRowColor = Color.FromArgb(Convert.ToInt32(
        objSettingNode.Attributes["EvenColor"].Value));
       m_stMarketWatchProperties.m_objEvenRowColor = Color.FromArgb(Convert.ToInt32(
        objSettingNode.Attributes["OddColor"].Value));
       m_stMarketWatchProperties.m_objGridColor = Color.FromArgb(Convert.ToInt32(
        objSettingNode.Attributes["BackColor"].Value));
       // Missing selection colors fall back to the system highlight colors.
       if(objSettingNode.Attributes["SelBackColor"] != null)
       {
        TickerPlant_UI.CUIFunctions.SelBackColorVS = Color.FromArgb(Convert.ToInt32(
         objSettingNode.Attributes["SelBackColor"].Value));
       }
       else
       {
        TickerPlant_UI.CUIFunctions.SelBackColorVS = SystemColors.Highlight;
       }
       if(objSettingNode.Attributes["SelForeColor"] != null)
       {
        TickerPlant_UI.CUIFunctions.SelForecolorVS = Color.FromArgb(Convert.ToInt32(
         objSettingNode.Attributes["SelForeColor"].Value));
       }
       else
       {
        TickerPlant_UI.CUIFunctions.SelForecolorVS = SystemColors.HighlightText;
       }
       // Missing column and symbol colors fall back to the market watch default constants.
       if(objSettingNode.Attributes[WORKSPACE_XML_ATTRIBUTE_COLUMN_BACKCOLOR] != null)
       {
        TickerPlant_UI.CUIFunctions.ColBackColor = Color.FromArgb(Convert.ToInt32(
         objSettingNode.Attributes[WORKSPACE_XML_ATTRIBUTE_COLUMN_BACKCOLOR].Value));
       }
       else
       {
        TickerPlant_UI.CUIFunctions.ColBackColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_Column_BackColor;
       }
       if(objSettingNode.Attributes[WORKSPACE_XML_ATTRIBUTE_COLUMN_FORECOLOR] != null)
       {
        TickerPlant_UI.CUIFunctions.ColForeColor = Color.FromArgb(Convert.ToInt32(
         objSettingNode.Attributes[WORKSPACE_XML_ATTRIBUTE_COLUMN_FORECOLOR].Value));
       }
       else
       {
        TickerPlant_UI.CUIFunctions.ColForeColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_Column_ForeColor;
       }
       if(objSettingNode.Attributes[WORKSPACE_XML_ATTRIBUTE_SYMBOL_FORECOLOR] != null)
       {
        TickerPlant_UI.CUIFunctions.SymbollForeColor = Color.FromArgb(Convert.ToInt32(
         objSettingNode.Attributes[WORKSPACE_XML_ATTRIBUTE_SYMBOL_FORECOLOR].Value));
       }
       else
       {
        TickerPlant_UI.CUIFunctions.SymbollForeColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_ForeColor;
       }

       // TransparentSelection is only changed when the attribute is present: 1 gives true and any
       // other value gives false. When it is absent, the previous static value stays.
       if(objSettingNode.Attributes["TransparentSelection"] != null)
       {
        if(objSettingNode.Attributes["TransparentSelection"].Value == "1")
        {
         TickerPlant_UI.CUIFunctions.TransparentSelection = true;
        }
        else
        {
         TickerPlant_UI.CUIFunctions.TransparentSelection = false;
        }
       }

       string strFontName = objSettingNode.Attributes["FontName"].Value;
       // Size and style are parsed from text; the style integer is cast directly to FontStyle, so
       // 1 means Bold.
       float nFontSize = Convert.ToSingle(objSettingNode.Attributes["FontSize"].Value);
       FontStyle FontStyle = (FontStyle)Convert.ToInt32(objSettingNode.Attributes["FontStyle"].Value);

       m_stMarketWatchProperties.m_ObjFont = new Font(strFontName, nFontSize, FontStyle);

       m_stMarketWatchProperties.m_ObjLblBackColor = Color.FromArgb(Convert.ToInt32(
        objSettingNode.Attributes["LBLBackColor"].Value));
       m_stMarketWatchProperties.m_ObjLblForeColor = Color.FromArgb(Convert.ToInt32(
        objSettingNode.Attributes["LBLForeColor"].Value));
       strFontName = objSettingNode.Attributes["LblFontName"].Value;
       nFontSize = Convert.ToSingle(objSettingNode.Attributes["LblFontSize"].Value);
       FontStyle = (FontStyle)Convert.ToInt32(objSettingNode.Attributes["LblFontStyle"].Value);

       m_stMarketWatchProperties.m_ObjLblFont = new Font(strFontName, nFontSize, FontStyle);

       // The column and symbol colors just set on the shared statics are copied into the
       // properties, so both hold the same values.
       m_stMarketWatchProperties.m_objColumnBackColor = TickerPlant_UI.CUIFunctions.ColBackColor;
       m_stMarketWatchProperties.m_objColumnForeColor = TickerPlant_UI.CUIFunctions.ColForeColor;
       m_stMarketWatchProperties.m_objSymbolForeColor = TickerPlant_UI.CUIFunctions.SymbollForeColor;
       // Extra spacing and grid lines are fixed here to 1 and false, whatever the file contains.
       m_stMarketWatchProperties.m_nExtraSpace = Convert.ToInt32("1");
       m_stMarketWatchProperties.m_bGridAllowed = false;
      }
     }
    }
    // Reached when the file, the VisualSettings node or the Setting node is missing; the defaults
    // are applied and this still counts as success.
    if(!bPreferencesExists)
    {
     SetDefaultMarketWatchProperties();
    }
    return 0;
   }
   catch (Exception exp)
   {
    CErrorLog.WriteLog(TERMINAL_VISUAL_SETTINGS_APP_FILENAME, "SetMarketWatchPropertiesFromPreference()", exp.Message, (short)CErrorLog.ErrorTypes.INFO_LOG_LEVEL);
    return -1;
   }
  }

  /// <summary>
  /// Sets every market watch property and the shared CUIFunctions statics to built-in values. It
  /// returns -1 only if something here throws, for example while creating a font.
  /// </summary>
  private short SetDefaultMarketWatchProperties()
  {
   try
   {
    m_stMarketWatchProperties.m_ObjBackColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_BackColor;
    m_stMarketWatchProperties.m_ObjForeColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_ForeColor;
    m_stMarketWatchProperties.m_ObjUpTickColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_UpTickColor;
    m_stMarketWatchProperties.m_ObjDownTickColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_DownTickColor;

    // The grid font is Tahoma at 8.25 points with regular style. The size is parsed with the
    // invariant culture, so the decimal point is read the same in any locale.
    m_stMarketWatchProperties.m_ObjFont = new Font("Tahoma",
     Convert.ToSingle("8.25", CultureInfo.InvariantCulture),
     (FontStyle)Convert.ToInt32("0"));

    m_stMarketWatchProperties.m_ObjLblBackColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
    m_stMarketWatchProperties.m_ObjLblForeColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
    // The label font is Tahoma at 12 points with style 1, which is Bold.
    m_stMarketWatchProperties.m_ObjLblFont = new Font("Tahoma",
     Convert.ToSingle("12", CultureInfo.InvariantCulture),
     (FontStyle)Convert.ToInt32("1"));

    m_stMarketWatchProperties.m_nExtraSpace = Convert.ToInt32("1");
    m_stMarketWatchProperties.m_bGridAllowed = false;


    m_stMarketWatchProperties.m_objOddRowColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_OddRowColor;
    m_stMarketWatchProperties.m_objEvenRowColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_EvenRowColor;
    m_stMarketWatchProperties.m_objGridColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_GridColor;

    m_stMarketWatchProperties.m_objColumnForeColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_Column_ForeColor;
    m_stMarketWatchProperties.m_objColumnBackColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_Column_BackColor;

    // The shared statics are reset too, so selection, column and symbol colors and transparent
    // selection match the default properties instead of keeping values from an earlier load.
    TickerPlant_UI.CUIFunctions.ColForeColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_Column_ForeColor;
    TickerPlant_UI.CUIFunctions.ColBackColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_Column_BackColor;
    TickerPlant_UI.CUIFunctions.SelForecolorVS = SystemColors.HighlightText;
    TickerPlant_UI.CUIFunctions.SelBackColorVS = SystemColors.Highlight;
    TickerPlant_UI.CUIFunctions.SymbollForeColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_ForeColor;
    TickerPlant_UI.CUIFunctions.TransparentSelection = false;
   }
   catch (Exception exp)
   {
    CErrorLog.WriteLog(TERMINAL_VISUAL_SETTINGS_APP_FILENAME, "SetDefaultMarketWatchProperties()", exp.Message, (short)CErrorLog.ErrorTypes.INFO_LOG_LEVEL);
    return -1;
   }
   return 0;
  }
 }
}
