/*
 * Wraps a native communications library that is called through stdcall exports, turning .NET
 * strings into NUL-terminated ASCII byte arrays and native byte buffers back into StringBuilder
 * text. A per-instance flag, set by Initialise and cleared by DeInitialise, gates every wrapper:
 * until Initialise succeeds, the status queries return 0 and the other calls return -1 without
 * reaching the native code. Callers are expected to call Initialise first, then InitialiseCommCli
 * or InitialiseCommCliExtParameters, and then use CommCli and GetAppMessage. Only CommCli
 * serialises its native call, through a static lock object shared by all instances.
 */
namespace BriroDor;

using System;
using System.Runtime.InteropServices;
using System.Text;

public class CCommCliDll
{
    /// <summary>
    /// Holds -1 while not initialised and 0 once Initialise has run; every wrapper below checks it
    /// against -1.
    /// </summary>
    public short m_nInitialiseFlag;
    public string m_strCommCliDllName;
    /// <summary>
    /// A boxed int used only as the lock target in CommCli; being static, it serialises CommCli
    /// calls across all instances.
    /// </summary>
    private static object m_objThreadFlag = 0;

    /// <summary>
    /// Replaces the caller's array with a new one sized to the string plus one terminator, so the
    /// array's earlier size never limits the string. For example, "ABC" becomes the four bytes 0x41
    /// 0x42 0x43 0x00; characters outside ASCII are encoded as '?'.
    /// </summary>
    private void ConvertStringToBytes(string f_str, ref byte[] f_btArr) {
        byte[] temp_arr = ASCIIEncoding.ASCII.GetBytes(f_str);
        f_btArr = new byte[temp_arr.Length + 1];
        Buffer.BlockCopy(temp_arr, 0, f_btArr, 0, temp_arr.Length);
        f_btArr[temp_arr.Length] = Convert.ToByte('\0');
    }
    /// <summary>
    /// Decodes the entire buffer, so the zero bytes after the native text also go into the builder,
    /// followed by one more "\0". Any earlier builder content is cleared first.
    /// </summary>
    private void ConvertBytesToString(byte[] f_btArr, StringBuilder f_str) {
        f_str.Length = 0;
        f_str.Append(ASCIIEncoding.ASCII.GetString(f_btArr));
        // Adding exact length "+ Convert.ToByte(0)".
      
        f_str.Append("\0");
    }

	[DllImport("WebInfoFeedCommCli.dll", EntryPoint = "_IsRASVersion@0", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention= CallingConvention.StdCall)]
	public static extern short IsRASVersion1();

	[DllImport("WebInfoFeedCommCli.dll", EntryPoint = "_IsUDPVersion@0", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention= CallingConvention.StdCall)]
	public static extern short IsUDPVersion1();

	[DllImport("WebInfoFeedCommCli.dll", EntryPoint = "_IsConnectionOpen@0", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention= CallingConvention.StdCall)]
	public static extern short IsConnectionOpen1();

	[DllImport("WebInfoFeedCommCli.dll", EntryPoint = "_IsAnyConnectionOpenPending@0", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention= CallingConvention.StdCall)]
	public static extern short IsAnyConnectionOpenPending1();

	[DllImport("WebInfoFeedCommCli.dll", EntryPoint = "_IsAnyMessagePending@0", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention= CallingConvention.StdCall)]
	public static extern short IsAnyMessagePending1();

	[DllImport("WebInfoFeedCommCli.dll", EntryPoint = "_IsAnySendPending@0", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention= CallingConvention.StdCall)]
	public static extern short IsAnySendPending1();

	/// <summary>
	/// The byte arrays are passed as pointers to their first element; the native side reads the
	/// NUL-terminated key and writes its error text into the error buffer.
	/// </summary>
	[DllImport("WebInfoFeedCommCli.dll", EntryPoint = "_InitialiseCommCli@16", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention= CallingConvention.StdCall)]
	public static extern short InitialiseCommCli1(
		nint hWnd,
		[MarshalAs(UnmanagedType.LPArray)]byte[] fbtRegistryKey,
		int nAppId,
		[MarshalAs(UnmanagedType.LPArray)]byte[] fbtErrMsg
		);
        
	[DllImport("WebInfoFeedCommCli.dll", EntryPoint = "_InitialiseCommCliExtParameters@24", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention= CallingConvention.StdCall)]
	public static extern short InitialiseCommCliExtParameters1(
        nint hWnd,
        [MarshalAs(UnmanagedType.LPArray)]byte[] fbt_initialize_parameter_values,
        [MarshalAs(UnmanagedType.LPArray)]byte[] fbt_app_path,
        [MarshalAs(UnmanagedType.LPArray)]byte[] fbt_reserved,
        int nAppId,
		[MarshalAs(UnmanagedType.LPArray)]byte[] fbtErrMsg
		);

	[DllImport("WebInfoFeedCommCli.dll", EntryPoint = "_CommCli@16", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention= CallingConvention.StdCall)]
	public static extern short CommCli1(
		int nCommand,
		[MarshalAs(UnmanagedType.LPArray)]byte[] fbtInput,
		[MarshalAs(UnmanagedType.LPArray)]byte[] fbtOutput,
		int nInputLen
		);
        
	/// <summary>
	/// Every parameter here is a byte array or an integer, so the Unicode character set has no
	/// strings to convert.
	/// </summary>
	[DllImport("WebInfoFeedCommCli.dll", EntryPoint = "_GetAppMessage@20", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention= CallingConvention.StdCall)]
	public static extern short GetAppMessage1(
		[MarshalAs(UnmanagedType.LPArray)]byte[] fbtMsg,
		int nMaxMsgLen,
		ref int nMsgLen ,
		ref short nMsgCategory,
		[MarshalAs(UnmanagedType.LPArray)]byte[] fbtErrMsg
		);
        
	public CCommCliDll(string f_strCommCliDllName) {
		m_strCommCliDllName = f_strCommCliDllName;
		// Starts out not initialised, so the status queries return 0 and the other wrappers fail
		// until Initialise is called.
		m_nInitialiseFlag = -1;
	}

	/// <summary>
	/// The finaliser only resets the flag; if the object was never initialised, the error text goes
	/// into a local builder and is discarded.
	/// </summary>
	~CCommCliDll() {
		StringBuilder err_msg = new StringBuilder(512);
		DeInitialise(err_msg);
	}

	/// <summary>
	/// Only flips the managed flag and makes no native call; a second call without DeInitialise in
	/// between fails with -1.
	/// </summary>
	public short Initialise(StringBuilder f_strErrorMessage) {
		if (m_nInitialiseFlag == 0) {
			f_strErrorMessage.Length = 0;
			f_strErrorMessage.Append("Initialisation already done (Initialise)");
			return -1;
		}

		m_nInitialiseFlag = 0;
		return 0;
	}

	public short DeInitialise(StringBuilder f_strErrorMessage) {
		if (-1 == m_nInitialiseFlag) {
			f_strErrorMessage.Length = 0;
			f_strErrorMessage.Append("Initialisation not done (DeInitialise)");
			return -1;
		}

		m_nInitialiseFlag = -1;
		return 0;
	}

	public short IsRASVersion() {
		if (-1 == m_nInitialiseFlag) {
			// Not initialised is reported as 0, the same value as a native false, so callers
			// cannot tell the two apart.
			return 0;
		}

		return IsRASVersion1();
	}

	public short IsUDPVersion() {
		if (-1 == m_nInitialiseFlag) {
			return 0;
		}

		return IsUDPVersion1();
	}

	public short IsConnectionOpen() {
		if (-1 == m_nInitialiseFlag) {
			return 0;
		}

		return IsConnectionOpen1();
	}

	public short IsAnyConnectionOpenPending() {
		if (-1 == m_nInitialiseFlag) {
			return 0;
		}

		return IsAnyConnectionOpenPending1();
	}

	public short IsAnyMessagePending() {
		if (-1 == m_nInitialiseFlag) {
			return 0;
		}

		return IsAnyMessagePending1();
	}

	public short IsAnySendPending() {
		if (-1 == m_nInitialiseFlag) {
			return 0;
		}

		return IsAnySendPending1();
	}

	public short InitialiseCommCli(nint f_pnWndHandle,
								   string f_strRegistryKeyName,
								   int f_nAppId,
								   StringBuilder f_strErrorMsg) {
		// Unlike the initialisation methods, this appends the message without clearing earlier
		// builder content.
		if (-1 == m_nInitialiseFlag) {
			// 'Initialisation not done.
			f_strErrorMsg.Append("Initialisation not done (InitialiseCommCliInterface");
			return -1;
		}

		// Strings to Bytes conversion Begin
		byte[] RegistryKey = new byte[512];
		byte[] ErrMsg = new byte[512];

		// Replaces the 512-byte array with one sized to the key plus its terminator.
		ConvertStringToBytes(f_strRegistryKeyName, ref RegistryKey);
		// Strings to Bytes conversion End

		short nRetCode = InitialiseCommCli1(f_pnWndHandle,
										   RegistryKey,
										   f_nAppId,
										   ErrMsg);
		// Bytes to Strings conversion Begin
		ConvertBytesToString(ErrMsg, f_strErrorMsg);
		// Bytes to Strings conversion End
		return nRetCode;
	}

	public short InitialiseCommCliExtParameters(nint f_pnWndHandle,
								   string fstr_initialize_parameter_values,
                                   string fstr_app_path,
                                   string fstr_reserved,
								   int f_nAppId,
								   StringBuilder f_strErrorMsg) {
		if (-1 == m_nInitialiseFlag) {
			// 'Initialisation not done.
			f_strErrorMsg.Append("Initialisation not done (InitialiseCommCliInterface");
			return -1;
		}

		// Strings to Bytes conversion Begin
		byte[] fbt_initialize_parameter_values = new byte[1024];
        byte[] fbt_app_path = new byte[512];
        byte[] fbt_reserved = new byte[512];
		byte[] fbt_ErrMsg = new byte[512];

		ConvertStringToBytes(fstr_initialize_parameter_values, ref fbt_initialize_parameter_values);
        ConvertStringToBytes(fstr_app_path, ref fbt_app_path);
        ConvertStringToBytes(fstr_reserved, ref fbt_reserved);
		// Strings to Bytes conversion End

		short nRetCode = InitialiseCommCliExtParameters1(f_pnWndHandle,
										   fbt_initialize_parameter_values,
                                           fbt_app_path,
                                           fbt_reserved,
										   f_nAppId,
										   fbt_ErrMsg);
		// Bytes to Strings conversion Begin
		ConvertBytesToString(fbt_ErrMsg, f_strErrorMsg);
		// Bytes to Strings conversion End
		return nRetCode;
	}

	public short CommCli(int f_nCommand,
						byte[] f_btInputMessage,
						StringBuilder f_strOutput,
						int f_nInputLen) {
		short nRetCode = -1;

		// The flag check, the native call and the decoding all run under the shared lock;
		// returning from inside the lock still releases it.
		lock (m_objThreadFlag) {
			if (-1 == m_nInitialiseFlag) {
				// "Initialisation not done.
				f_strOutput.Append("Initialisation not done (CommCli)");
				return -1;
			}

			// Bytes to Strings conversion Begin
			byte[] btOutput = new byte[512];
			// f_btInputMessage is passed unchanged, and f_nInputLen tells the native side how many
			// of its bytes to read.
			nRetCode = CommCli1(f_nCommand, f_btInputMessage, btOutput, f_nInputLen);

			ConvertBytesToString(btOutput, f_strOutput);
			// Bytes to Strings conversion End
		}

		return nRetCode;
	}

	public short GetAppMessage(byte[] f_btMessage,
							   int f_nMaxMsgLen,
							   ref int f_nMsgLen,
							   ref short f_nMsgCategory,
							   StringBuilder f_strErrorMsg) {
		if (-1 == m_nInitialiseFlag) {
			// 'Initialisation not done.
			f_strErrorMsg.Append("Initialisation not done (GetAppMessage)");
			return -1;
		}

		// Bytes to Strings conversion Begin
		byte[] btErrorMsg = new byte[512];

		// The caller owns f_btMessage and sizes it; f_nMaxMsgLen is passed through unchecked, and
		// the native side writes the actual length and category through the ref parameters.
		short nRetCode = GetAppMessage1(f_btMessage, f_nMaxMsgLen, ref f_nMsgLen, ref f_nMsgCategory, btErrorMsg);

		ConvertBytesToString(btErrorMsg, f_strErrorMsg);
		// Bytes to Strings conversion End

		return nRetCode;
	}
}
