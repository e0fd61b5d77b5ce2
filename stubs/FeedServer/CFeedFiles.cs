// Part of the stand-in for the feed server and its log-on balancer (see CFeedServer.cs): the two files it answers from.
// Their formats are written at the top of CFeedServer.cs and of the example files (BriroDor/FeedData/).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace FeedServer
{
    /// <summary>One line of the users file: a user, or the answer to a refused log-on.</summary>
    internal sealed class CUserRecord
    {
        internal string m_strUserId = "";
        internal string m_strPassword = "";
        internal int m_nErrorCode;
        internal string m_strReplyText = "";
        internal int m_nUserCategory;
        internal short m_nUserStatus;
        internal short m_nCheckProfileBased;
        internal int m_nMaxBroadCastLimit;
        internal short m_nAllAllowed;
        internal List<int[]> m_objSegments = new List<int[]>();   // segment id, instrument type, delay, send all ticks
    }

    /// <summary>
    /// The users file, read again at each log-on so that an edit applies to the next one. Lines:
    ///   user|USERID|PASSWORD|ERRORCODE|REPLYTEXT|CATEGORY|STATUS|CHECKPROFILEBASED|MAXBROADCASTLIMIT|ALLALLOWED|SEGMENTS
    ///   refuse|unknown|ERRORCODE|REPLYTEXT      (the answer to a user id that no line names)
    ///   refuse|password|ERRORCODE|REPLYTEXT     (the answer to a wrong password)
    /// SEGMENTS: SEGMENTID:INSTRUMENTTYPE:DELAY:SENDALLTICKS, comma-separated (the log-on response's SegmentAllowed).
    /// Blank lines and lines beginning with '#' are skipped.
    /// </summary>
    internal sealed class CUsersFile
    {
        private readonly string m_strPath;

        internal CUsersFile(string f_strPath)
        {
            m_strPath = f_strPath;
        }

        // The answer to a log-on of f_strUserId with f_strPassword: the user's line (its own error code and text), or
        // the refusal line for an unknown user or a wrong password; null when the file has no such refusal line.
        internal CUserRecord Answer(string f_strUserId, string f_strPassword)
        {
            CUserRecord l_objUnknown = null, l_objWrongPassword = null, l_objUser = null;
            int l_nLine = 0;
            foreach (string l_strRawLine in File.ReadAllLines(m_strPath))
            {
                l_nLine++;
                string l_strLine = l_strRawLine.Trim();
                if (l_strLine.Length == 0 || l_strLine.StartsWith("#"))
                {
                    continue;
                }
                string[] l_strFields = l_strLine.Split('|');
                try
                {
                    if (l_strFields[0] == "refuse" && l_strFields.Length >= 4)
                    {
                        CUserRecord l_objRefusal = new CUserRecord();
                        l_objRefusal.m_nErrorCode = int.Parse(l_strFields[2], CultureInfo.InvariantCulture);
                        l_objRefusal.m_strReplyText = l_strFields[3];
                        if (l_strFields[1] == "unknown")
                            l_objUnknown = l_objRefusal;
                        else if (l_strFields[1] == "password")
                            l_objWrongPassword = l_objRefusal;
                    }
                    else if (l_strFields[0] == "user" && l_strFields.Length >= 11 && l_strFields[1] == f_strUserId)
                    {
                        l_objUser = ParseUser(l_strFields);
                    }
                }
                catch (FormatException)
                {
                    CFeedServer.Log("users file line " + l_nLine + " skipped: " + l_strLine);
                }
            }
            if (null == l_objUser)
            {
                return l_objUnknown;
            }
            if (l_objUser.m_strPassword != f_strPassword)
            {
                return l_objWrongPassword;
            }
            return l_objUser;
        }

        private static CUserRecord ParseUser(string[] f_strFields)
        {
            CUserRecord l_objUser = new CUserRecord();
            l_objUser.m_strUserId = f_strFields[1];
            l_objUser.m_strPassword = f_strFields[2];
            l_objUser.m_nErrorCode = int.Parse(f_strFields[3], CultureInfo.InvariantCulture);
            l_objUser.m_strReplyText = f_strFields[4];
            l_objUser.m_nUserCategory = int.Parse(f_strFields[5], CultureInfo.InvariantCulture);
            l_objUser.m_nUserStatus = short.Parse(f_strFields[6], CultureInfo.InvariantCulture);
            l_objUser.m_nCheckProfileBased = short.Parse(f_strFields[7], CultureInfo.InvariantCulture);
            l_objUser.m_nMaxBroadCastLimit = int.Parse(f_strFields[8], CultureInfo.InvariantCulture);
            l_objUser.m_nAllAllowed = short.Parse(f_strFields[9], CultureInfo.InvariantCulture);
            foreach (string l_strSegment in f_strFields[10].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] l_strParts = l_strSegment.Split(':');
                int[] l_nValues = new int[4];
                for (int l_nIndex = 0; l_nIndex < 4 && l_nIndex < l_strParts.Length; l_nIndex++)
                {
                    l_nValues[l_nIndex] = int.Parse(l_strParts[l_nIndex].Trim(), CultureInfo.InvariantCulture);
                }
                l_objUser.m_objSegments.Add(l_nValues);
            }
            return l_objUser;
        }
    }

    /// <summary>
    /// The touchlines file, tailed: each line is EXCHANGE|FIELD=VALUE|FIELD=VALUE..., FIELD a field of the exchange's
    /// touchline structure by its name in the part (nested: InfoFeedNSEEQOHLC.OpeningPrice, arrays:
    /// InfoFeedMCXBestBid[0].BestBidRate). Numbers as the feed sends them (prices in paise), text fields as text, a
    /// one-byte field as a number or as one character (MarketType=N). Fields not named are zero. The header is the
    /// exchange's (CFeedExchange). Poll() returns the complete lines added since the last call (all of them again when
    /// the file was replaced: shorter, or its first bytes changed).
    /// </summary>
    internal sealed class CTouchlinesFile
    {
        private readonly string m_strPath;
        private long m_nOffset;
        private string m_strPartial = "";
        private byte[] m_btHead = new byte[0];   // the first bytes read, to tell a replaced file from a grown one

        internal CTouchlinesFile(string f_strPath)
        {
            m_strPath = f_strPath;
        }

        internal List<string> Poll()
        {
            List<string> l_objLines = new List<string>();
            if (!File.Exists(m_strPath))
            {
                return l_objLines;
            }
            using (FileStream l_objFile = new FileStream(m_strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            {
                byte[] l_btHead = new byte[Math.Min(m_btHead.Length, l_objFile.Length)];
                int l_nHeadRead = l_objFile.Read(l_btHead, 0, l_btHead.Length);
                if (l_objFile.Length < m_nOffset || l_nHeadRead != m_btHead.Length || !CFeedWire.SameBytes(l_btHead, m_btHead))
                {
                    m_nOffset = 0;
                    m_strPartial = "";
                    m_btHead = new byte[0];
                }
                if (l_objFile.Length == m_nOffset)
                {
                    return l_objLines;
                }
                l_objFile.Seek(m_nOffset, SeekOrigin.Begin);
                byte[] l_btNew = new byte[l_objFile.Length - m_nOffset];
                int l_nRead = 0;
                while (l_nRead < l_btNew.Length)
                {
                    int l_nGot = l_objFile.Read(l_btNew, l_nRead, l_btNew.Length - l_nRead);
                    if (l_nGot <= 0)
                        break;
                    l_nRead += l_nGot;
                }
                if (0 == m_nOffset)
                {
                    m_btHead = new byte[Math.Min(l_nRead, 256)];
                    Buffer.BlockCopy(l_btNew, 0, m_btHead, 0, m_btHead.Length);
                }
                m_nOffset += l_nRead;
                string l_strText = m_strPartial + Encoding.UTF8.GetString(l_btNew, 0, l_nRead);
                int l_nLastBreak = l_strText.LastIndexOf('\n');
                m_strPartial = l_strText.Substring(l_nLastBreak + 1);
                if (l_nLastBreak < 0)
                {
                    return l_objLines;
                }
                foreach (string l_strLine in l_strText.Substring(0, l_nLastBreak).Split('\n'))
                {
                    string l_strTrimmed = l_strLine.Trim();
                    if (l_strTrimmed.Length > 0 && !l_strTrimmed.StartsWith("#"))
                    {
                        l_objLines.Add(l_strTrimmed);
                    }
                }
            }
            return l_objLines;
        }
    }

    /// <summary>Reads and writes the fields of a (boxed) structure of the parts by the names the touchlines file uses.</summary>
    internal static class CStructFields
    {
        private static readonly Regex s_objIndexed = new Regex(@"^(\w+)\[(\d+)\]$");

        // Every fixed array of the structure (and of the structures in it) made with its SizeConst elements, so that
        // Marshal lays the structure out.
        internal static void Initialise(object f_objBoxed)
        {
            foreach (FieldInfo l_objField in f_objBoxed.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Type l_objType = l_objField.FieldType;
                if (l_objType.IsArray)
                {
                    MarshalAsAttribute l_objMarshalAs = (MarshalAsAttribute)Attribute.GetCustomAttribute(l_objField, typeof(MarshalAsAttribute));
                    if (null == l_objMarshalAs)
                        continue;
                    Array l_objArray = (Array)l_objField.GetValue(f_objBoxed);
                    if (null == l_objArray || l_objArray.Length != l_objMarshalAs.SizeConst)
                    {
                        Array l_objNew = Array.CreateInstance(l_objType.GetElementType(), l_objMarshalAs.SizeConst);
                        if (null != l_objArray)
                            Array.Copy(l_objArray, l_objNew, Math.Min(l_objArray.Length, l_objNew.Length));
                        l_objArray = l_objNew;
                    }
                    Type l_objElement = l_objType.GetElementType();
                    if (l_objElement.IsValueType && !l_objElement.IsPrimitive && !l_objElement.IsEnum)
                    {
                        for (int l_nIndex = 0; l_nIndex < l_objArray.Length; l_nIndex++)
                        {
                            object l_objItem = l_objArray.GetValue(l_nIndex);
                            Initialise(l_objItem);
                            l_objArray.SetValue(l_objItem, l_nIndex);
                        }
                    }
                    l_objField.SetValue(f_objBoxed, l_objArray);
                }
                else if (l_objType.IsValueType && !l_objType.IsPrimitive && !l_objType.IsEnum)
                {
                    object l_objInner = l_objField.GetValue(f_objBoxed);
                    Initialise(l_objInner);
                    l_objField.SetValue(f_objBoxed, l_objInner);
                }
            }
        }

        // Sets the field that f_strPath names (dots between structures, [i] for an array element) to f_strValue.
        internal static void Set(object f_objBoxed, string f_strPath, string f_strValue)
        {
            int l_nDot = f_strPath.IndexOf('.');
            string l_strHead = l_nDot < 0 ? f_strPath : f_strPath.Substring(0, l_nDot);
            string l_strRest = l_nDot < 0 ? null : f_strPath.Substring(l_nDot + 1);
            int l_nIndex = -1;
            Match l_objMatch = s_objIndexed.Match(l_strHead);
            if (l_objMatch.Success)
            {
                l_strHead = l_objMatch.Groups[1].Value;
                l_nIndex = int.Parse(l_objMatch.Groups[2].Value, CultureInfo.InvariantCulture);
            }
            FieldInfo l_objField = f_objBoxed.GetType().GetField(l_strHead, BindingFlags.Public | BindingFlags.Instance);
            if (null == l_objField)
            {
                throw new FormatException("no field " + l_strHead + " in " + f_objBoxed.GetType().Name);
            }
            Type l_objType = l_objField.FieldType;
            if (l_nIndex >= 0 && l_objType.IsArray && l_objType.GetElementType() != typeof(byte))
            {
                Array l_objArray = (Array)l_objField.GetValue(f_objBoxed);
                object l_objItem = l_objArray.GetValue(l_nIndex);
                l_objItem = null == l_strRest ? Parse(l_objType.GetElementType(), f_strValue) : SetInner(l_objItem, l_strRest, f_strValue);
                l_objArray.SetValue(l_objItem, l_nIndex);
            }
            else if (null != l_strRest)
            {
                l_objField.SetValue(f_objBoxed, SetInner(l_objField.GetValue(f_objBoxed), l_strRest, f_strValue));
            }
            else if (l_objType == typeof(byte[]))
            {
                byte[] l_btField = (byte[])l_objField.GetValue(f_objBoxed);
                l_objField.SetValue(f_objBoxed, CFeedWire.Field(f_strValue, l_btField.Length));
            }
            else
            {
                l_objField.SetValue(f_objBoxed, Parse(l_objType, f_strValue));
            }
        }

        private static object SetInner(object f_objInner, string f_strPath, string f_strValue)
        {
            Set(f_objInner, f_strPath, f_strValue);
            return f_objInner;
        }

        private static object Parse(Type f_objType, string f_strValue)
        {
            if (f_objType == typeof(byte) && f_strValue.Length == 1 && !char.IsDigit(f_strValue[0]))
            {
                return (byte)f_strValue[0];
            }
            return Convert.ChangeType(f_strValue, f_objType, CultureInfo.InvariantCulture);
        }

        // The value of a field (nested with '.') as the subscription key writes it: text for a byte array, else the number.
        internal static string KeyText(object f_objBoxed, string f_strField)
        {
            object l_objValue = f_objBoxed;
            foreach (string l_strName in f_strField.Split('.'))
                l_objValue = l_objValue.GetType().GetField(l_strName).GetValue(l_objValue);
            byte[] l_btValue = l_objValue as byte[];
            if (null != l_btValue)
            {
                return CFeedWire.Text(l_btValue);
            }
            return Convert.ToString(l_objValue, CultureInfo.InvariantCulture);
        }
    }
}
