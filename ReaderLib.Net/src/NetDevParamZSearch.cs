/*
 * Turns a device parameter reply into readable text and into a BctParam for a search list.
 * InputData checks a 170-byte frame with a three-byte header, maps the bytes after the header onto
 * NetDevParamZ, and copies address, ID, version and name into the BctParam. It also prints the
 * struct through DebugShow. DebugShow walks the struct's public fields by reflection, formats each
 * byte array by its length, and hands fields named User_Param to GetUserParam.
 */
using System;
using System.Text;
using System.Reflection;

namespace ReaderLib.Net
{
    public class NetDevParamZSearch
    {
        /// <summary>
        /// Reads flag, length and value records from the start of the buffer. For example, bytes 09
        /// 02 AA BB give "flag: TXD len: 02 value: " followed by the hex of AA BB. Flags 9 and 10
        /// print as TXD and RXD, and any other flag prints as two digits. A record with zero length
        /// ends the list, and the byte after it is skipped as well.
        /// </summary>
        public static string GetUserParam(byte[] userParam)
        {
            int i = 0;
            string str = "";

            do
            {
                if (i >= userParam.Length)
                {
                    break;
                }

                byte flag = userParam[i++];
                byte len = userParam[i++];

                if (len > 0)
                {
                    string strU = flag.ToString("00");
                    if (flag == 9) strU = "TXD";
                    if (flag == 10) strU = "RXD";
                    str += "flag: " + strU + " len: " + len.ToString("00") + " value: " + BctConvert.ByteArrayToHexString(userParam, i, len) + Environment.NewLine;
                    i += len;
                }
                else
                {
                    i++;
                    break;
                }
            }
            while (i < userParam.Length);

            // Stops here when the records used the whole buffer, or when the next byte is zero.
            if (i >= userParam.Length) return str;
            if (userParam[i] == 0) return str;

            str += "regi: ";
            do
            {
                str += BctConvert.ByteArrayToHexString(userParam, i++, 1);
            }
            while (i < userParam.Length);
            str += Environment.NewLine;
            i += 3;

            if (i >= userParam.Length || userParam[i] == 0) return str;
            str += "heat: ";
            do
            {
                str += BctConvert.ByteArrayToHexString(userParam, i++, 1);
            }
            while (i < userParam.Length);
            str += Environment.NewLine;

            return str;
        }

        public static string DebugShow(NetDevParamZ netDevParam)
        {
            string str = "";
            Type t = netDevParam.GetType();
            FieldInfo[] fInfo = t.GetFields();
            foreach (FieldInfo f in fInfo)
            {
                // The ToString of a byte array gives its type name, so this test picks out the
                // array fields.
                if (f.GetValue(netDevParam).ToString().Contains("System.Byte[]"))
                {
                    byte[] paramByte = (byte[])f.GetValue(netDevParam);
                    // The array length chooses the format: 4 bytes print as an IP address, 2 as a
                    // port and 6 as hex. Any other length prints as hex plus text in the system
                    // default code page, unless the field name contains User_Param.
                    if (paramByte.Length == 4) str += f.Name + ":" + BctConvert.BytesToIP(paramByte) + Environment.NewLine;
                    else if (paramByte.Length == 2) str += f.Name + ":" + BctConvert.BytesToPort(paramByte) + Environment.NewLine;
                    else if (paramByte.Length == 6) str += f.Name + ":" + BctConvert.ByteArrayToHexString(paramByte) + Environment.NewLine;
                    else
                    {
                        if (f.Name.Contains("User_Param"))
                        {
                            str += GetUserParam(paramByte);
                        }
                        else
                        {
                            str += f.Name + ":" + BctConvert.ByteArrayToHexString(paramByte, 0, paramByte.Length) + "  " + Encoding.Default.GetString(paramByte, 0, paramByte.Length) + Environment.NewLine;
                        }
                    }

                }
                else
                {
                    str += f.Name + ":" + f.GetValue(netDevParam)?.ToString() + Environment.NewLine;
                }

            }
            // The text goes to the console as well as back to the caller.
            Console.WriteLine(str);
            return str;
        }

        public static BctParam InputData(BctParam iBctParam, byte[] dat)
        {
            BctParam bctParam = iBctParam;
            bctParam.IsBoardCasted = false;
            // Accepts only a 170-byte frame whose third byte is 0x01, the reply code; GetParam
            // sends 0x00 and SaveParam sends 0x02. The struct starts at offset 3.
            if (dat.Length == 170 && dat[0] == 0x5A && dat[1] == 0x4C && dat[2] == 0x01)
            {
                NetDevParamZ netDevParam = BctConvert.BytesToStruct<NetDevParamZ>(dat, 3);
                bctParam.IP = BctConvert.BytesToIP(netDevParam.LocalIP);
                // Spaces are removed from the hex of DevID to give the MAC text.
                bctParam.MAC = BctConvert.ByteArrayToHexString(netDevParam.DevID).Replace(" ", "");
                // The version is the numeric field plus 383, placed after "1."; a Ver of 17 gives
                // "1.400".
                bctParam.VER = "1." + (netDevParam.Ver + 383).ToString();
                bctParam.DEV = BctConvert.BytesToAscii(netDevParam.DeviceName, 0);
                bctParam.IsBoardCasted = true;
                bctParam.Type = BctType.ZL_NET;
                DebugShow(netDevParam);
                return bctParam;
            }
            return iBctParam;
        }

    }
}
