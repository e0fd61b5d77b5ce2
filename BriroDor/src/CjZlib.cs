using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace BriroDor
{
    /// <summary>
    /// Wraps compress and uncompress from jZlib.dll. m_nInitialiseFlag is 0 once initialised and -1
    /// otherwise; the data calls return -1 until Initialise succeeds.
    /// </summary>
    public class CjZlib
    {
        #region "CONSTANTS"

        private Int16 m_nInitialiseFlag = -1;

        #endregion "CONSTANTS"

        #region "FUNCTION DECLARATION"

        [DllImport("jZlib.dll", EntryPoint = "compress", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern Int16 CompressData([MarshalAs(UnmanagedType.LPArray)] byte[] f_btCompressedData, ref Int32 f_nCompressedLength, [MarshalAs(UnmanagedType.LPArray)] byte[] f_btSourceData,
                                                Int32 f_nSourceLength, [MarshalAs(UnmanagedType.LPArray)] byte[] f_btErrorMsg);

        [DllImport("jZlib.dll", EntryPoint = "uncompress", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern Int16 UnCompressData([MarshalAs(UnmanagedType.LPArray)] byte[] f_btUnCompressedData, ref Int32 f_pnUnCompressedLength, [MarshalAs(UnmanagedType.LPArray)] byte[] f_btSourceData,
                                                    Int32 f_nSourceLength, [MarshalAs(UnmanagedType.LPArray)] byte[] f_btErrorMsg);

        #endregion " FUNCTION DECLARATION"

        #region "METHODS"

        /// <summary>
        /// Produces ASCII bytes followed by a terminating zero, so "ab" gives the 3 bytes 61 62 00.
        /// Characters outside ASCII are encoded as '?'.
        /// </summary>
        private void ConvertStringToBytes(string f_str, ref byte[] f_btArr)
        {
            byte[] arrTemp = new byte[f_str.Length];
            arrTemp = Encoding.ASCII.GetBytes(f_str);
            f_btArr = new byte[arrTemp.Length + 1];
            Buffer.BlockCopy(arrTemp, 0, f_btArr, 0, arrTemp.Length);

            f_btArr[arrTemp.Length] = Convert.ToByte('\0');
        }

        /// <summary>
        /// Decodes the whole buffer, including any bytes after the native terminator, and then
        /// appends one more zero character. A 512-byte buffer therefore always yields 513
        /// characters.
        /// </summary>
        private void ConvertBytesToString(byte[] f_btArr, StringBuilder f_str)
        {
            f_str.Length = 0;
            f_str.Append(Encoding.ASCII.GetString(f_btArr, 0, f_btArr.Length));
            f_str.Append("\0");
        }

        /**************************************************************************************
        * Function Name		: Initialise
        * Scope				: public
        * Description		: This function is used to Initialize 
        * Parameters		: f_strErrorMessage      -- char array to hold error message
        * Return Value		                        --  Integer
        ***************************************************************************************/
        public Int16 Initialise(StringBuilder f_strErrorMessage)
        {
            // A second Initialise without DeInitialise in between is refused and returns -1.
            if (m_nInitialiseFlag == 0)
            {
                f_strErrorMessage.Length = 0;
                f_strErrorMessage.Append("Initialisation already done (Initialise)" + "<" + "jZlib" + ">");
                return -1;
            }

            //Check the presence of dll "jZlib.dll"
            String strDLLFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\JZLib.dll";
            // Only checks that the file exists in the startup folder; the runtime loads the DLL at
            // the first native call.
            if (false == File.Exists(strDLLFilePath))
            {
                f_strErrorMessage.Length = 0;
                f_strErrorMessage.Append("jZlib.dll not found (Initialise)" + "<" + "jZlib" + ">");
                return -1;
            }

            m_nInitialiseFlag = 0;

            return 0;
        }

        /**************************************************************************************
        * Function Name		: DeInitialise
        * Scope				: public
        * Description		: This function is used to DeInitialize
        * Parameters		: f_strErrorMessage         -- char array to hold error message
        * Return Value		                            --  Integer
        ***************************************************************************************/
        public Int16 DeInitialise(StringBuilder f_strErrorMessage)
        {
            if (-1 == m_nInitialiseFlag)
            {
                f_strErrorMessage.Length = 0;
                f_strErrorMessage.Append("Initialisation not done (DeInitialise)" + "<" + "jZlib" + ">");
                return -1;
            }

            m_nInitialiseFlag = -1;

            return 0;
        }

        /**************************************************************************************
        * Function Name		: CompressData
        * Scope				: public
        * Description		: This function is for compressing data .
        * Parameters		: f_btSourceData            -- source data.
        *		 			: f_nSourceLength           --  integer holding length of source data.
        *		 			: f_btCompressedData        -- compressed data.
        *		 			: f_pnCompressedLength      --  integer holding length of the compressed data
        *		 			: fstrErrorMsg              --  holds the error message
        * Return Value		                            --  short
        ***************************************************************************************/
        public Int16 CompressData(Byte[] f_btSourceData, Int32 f_nSourceLength, Byte[] f_btCompressedData, ref Int32 f_pnCompressedLength, StringBuilder fstrErrorMsg)
        {
            //Check whether zlib engine is initialised or not
            if (-1 == m_nInitialiseFlag)
            {
                // Returns without writing anything to the error message.
                return -1;
            }
            // The native side writes its error text here. Only the buffer is passed, with no size,
            // so 512 bytes is the room it has.
            byte[] f_btErrorMsg = new Byte[512];
            Int16 nRetValue;

            // Resolves to the extern overload. The length is passed by ref so the native call can
            // write back the size it produced.
            nRetValue = CompressData(f_btCompressedData, ref f_pnCompressedLength, f_btSourceData, f_nSourceLength, f_btErrorMsg);
            ConvertBytesToString(f_btErrorMsg, fstrErrorMsg);
            return nRetValue;
        }

        /**************************************************************************************
        * Function Name		: UnCompressData
        * Scope				: public
        * Description		: This function is for uncompressing data
        * Parameters		: f_btSourceData		-- source data.
        *		 			: f_nSourceLength		--  integer holding length of source data.
        *		 			: f_btUnCompressedData	-- uncompressed data.
        *		 			: fnUnCompressedLength	--  integer holding length of the uncompressed data
        *		 			: fstrErrorMsg		--  holds the error message
        * Return Value		                		--  short
        ***************************************************************************************/
        public Int16 UnCompressData(Byte[] f_btSourceData, Int32 f_nSourceLength, Byte[] f_btUnCompressedData, ref Int32 fnUnCompressedLength, StringBuilder fstrErrorMsg)
        {
            //Check whether zlib engine is initialised or not
            if (-1 == m_nInitialiseFlag)
            {
                // Returns without writing anything to the error message.
                return -1;
            }
            Byte[] f_btErrorMsg = new Byte[512];
            Int16 nRetValue;

            nRetValue = UnCompressData(f_btUnCompressedData, ref fnUnCompressedLength, f_btSourceData, f_nSourceLength, f_btErrorMsg);
            ConvertBytesToString(f_btErrorMsg, fstrErrorMsg);
            return nRetValue;
        }

        #endregion "METHODS"


    }
}
