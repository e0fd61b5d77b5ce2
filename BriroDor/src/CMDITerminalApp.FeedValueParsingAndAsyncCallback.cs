using System;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Drawing.Printing;
using TickerPlant_Global;
using System.Data.OleDb;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_UI;
using TickerPlant_NCX;
using System.Net;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using System.Configuration.Install;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using TickerPlant_GBOT;
using NorviNor;
using SelveLor;
using DalvaRix;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        //parser the market byte info into longs and doubles
        public short ParseValue(ref object l_objField, byte[] f_btMessage, ref int f_nPosition, int f_nCount,
            int l_nBaseValue)
        {
            // f_nCount is an encoding code, not a byte count: 1-4 read 1, 2, 4 or 8 bytes, 5 a
            // double, 9-12 the same widths added to l_nBaseValue. Other codes leave l_objField and
            // f_nPosition unchanged, so the caller's position stays on the same byte.
            int l_nEncOperator;
            l_nEncOperator = f_nCount;
            switch (l_nEncOperator)
            {
                case 0: /* Empty Field */
                    l_objField = 0;
                    break;
                //none
                case 1: /* Copy Operator */
                    // Reads the byte as signed: 0xFF becomes 255 and then -1 below, so one byte
                    // carries -128..127.
                    l_objField = Convert.ToInt32(f_btMessage[f_nPosition]);
                    if (Convert.ToInt32(l_objField) > 127)
                    {
                        l_objField = Convert.ToInt32(l_objField) - 256;
                    }
                    f_nPosition = f_nPosition + 1;
                    break;
                //one byte is read in int
                case 2:
                    // BitConverter reads in machine order (little-endian on Windows) and
                    // NetworkToHostOrder swaps it, giving the big-endian value, e.g. bytes 01 02
                    // give 258. The result is boxed as a short.
                    l_objField = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(f_btMessage,
                        f_nPosition)); //convert to long-2 bytes aare read for long
                    f_nPosition = f_nPosition + 2;
                    break;
                // convert to long-two bytes are read for long
                case 3:
                    l_objField = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(f_btMessage,
                        f_nPosition)); //convert to long -four bytes are read for long
                    f_nPosition = f_nPosition + 4;
                    break;
                //Convert to long-eight bytes are read for long
                case 4:
                    // The 8-byte value is boxed as a long, so callers must unbox by the width they
                    // asked for.
                    l_objField = IPAddress.NetworkToHostOrder(BitConverter.ToInt64(f_btMessage, f_nPosition));
                    f_nPosition = f_nPosition + 8;
                    break;
                //read as a double
                case 5:
                    // The double is first read in machine order and then byte-reversed as a whole,
                    // which yields the big-endian IEEE value.
                    l_objField = NetworkToHostDouble(BitConverter.ToDouble(f_btMessage, f_nPosition));
                    f_nPosition = f_nPosition + 8; //8 bytes are read for double

                    break;
                //Execute Delta Operator :when convert string is to be done for fast var only.
                case 9:
                    l_objField = Convert.ToInt32(f_btMessage[f_nPosition]);
                    if (Convert.ToInt32(l_objField) > 127)
                    {
                        l_objField = Convert.ToInt32(l_objField) - 256;
                    }
                    // The sum is an int: base 100 with byte 0xFE gives 98.
                    l_objField = l_nBaseValue + Convert.ToInt32(l_objField);
                    f_nPosition = f_nPosition + 1;
                    break;
                //delta on two bytes
                case 10:
                    // short plus int widens to int, so a 2-byte delta gives an int, e.g. base 100
                    // with bytes FF FF gives 99.
                    l_objField = l_nBaseValue + IPAddress.NetworkToHostOrder(BitConverter.ToInt16(f_btMessage,
                        f_nPosition));
                    f_nPosition = f_nPosition + 2;
                    break;
                //delta on four bytes
                case 11:
                    l_objField = l_nBaseValue + IPAddress.NetworkToHostOrder(BitConverter.ToInt32(f_btMessage,
                        f_nPosition));
                    f_nPosition = f_nPosition + 4;
                    break;
                //delta on eight bytes
                case 12:
                    // int plus long gives a long, so this case boxes a long while the other delta
                    // cases box an int.
                    l_objField = l_nBaseValue + IPAddress.NetworkToHostOrder(BitConverter.ToInt64(f_btMessage,
                        f_nPosition));
                    f_nPosition = f_nPosition + 8;
                    break;
                case 13:
                    break;
            }
            // Always 0; the result is only in l_objField and f_nPosition.
            return 0;
        }

        //convert to double format from the message
        public double NetworkToHostDouble(double fnInput)
        {
            double fnOutput;
            Byte[] byInput = new Byte[8];

            byInput = System.BitConverter.GetBytes(fnInput);

            // Reverses all eight bytes; the input must be the value read raw from the wire, not
            // one already converted.
            byte[] byOutput = new byte[8] {byInput[7], byInput[6], byInput[5], byInput[4], byInput[3], byInput[2],
                byInput[1], byInput[0]};

            fnOutput = System.BitConverter.ToDouble(byOutput, 0);

            return fnOutput;

        }

       

        //read the length of the message from starting point of the message in byte
        public int GetlengthOfMessage(byte[] f_btsourceArrary, int f_nStartingPoint, int f_nLengthDataType)
        {
            int l_nLength = 0;
            // Codes match ParseValue's widths: 1 unsigned byte, 2 signed 16 bits, 3 signed 32
            // bits. Code 4 returns 8 without reading the array.
            switch (f_nLengthDataType)
            {
                case 0:
                    return 0;
                //1 byte is reserved for the length of the message
                case 1:
                    // A 1-byte length is unsigned (0-255), unlike the signed 1-byte field in
                    // ParseValue.
                    return Convert.ToInt32(f_btsourceArrary[f_nStartingPoint]);
                //2 bytes is reserved for the length of the message
                case 2:
                    // A 2-byte length of 0x8000 or more comes back negative.
                    l_nLength = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(f_btsourceArrary,
                        f_nStartingPoint));//Convert to long
                    return l_nLength;
                //4 bytes is reserved for the length ofthe message
                case 3:
                    l_nLength = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(f_btsourceArrary,
                        f_nStartingPoint));//Convert to long
                    return l_nLength;
                case 4:
                    return 8;
                default:
                    return 0;
            }
        }

        //send parameter to the asynvALL SP.

        public void CallbackWhenAsyncCallDone(System.IAsyncResult iar)
        {
            System.Runtime.Remoting.Messaging.AsyncResult par; //Declaring AsyncResult.
            par = (System.Runtime.Remoting.Messaging.AsyncResult)iar; //typecasting to AsyncResult type.
            // The cast holds only when iar came from BeginInvoke on an ExecuteFunctionAsync
            // delegate.
            ExecuteFunctionAsync l_objAsync = (ExecuteFunctionAsync)par.AsyncDelegate;//Object declared with delegate type.
            CGeneralMessage l_objCGeneralMessage; // Declaring object as CgeneralMessage Variable.
            l_objCGeneralMessage = l_objAsync.EndInvoke(iar); //Calling enndInvoke pattern and storing the value into Cgeneral message object.
            // Controls must be touched on the window's thread, so the result is posted there;
            // BeginInvoke does not wait for it to run.
            this.BeginInvoke(m_DelegateSetCrossThreadCommunication, l_objCGeneralMessage);
        }
    }
}
