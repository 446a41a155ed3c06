/*
 * Defines fixed byte layouts for the parameter blocks of several network device types, so that
 * each block can be converted to and from raw bytes. Each struct uses sequential layout with Pack
 * = 1 and an explicit Size equal to the sum of its field widths, so every field sits at a fixed
 * offset with no padding. All fields are bytes or ByValArray byte arrays, so ports, addresses and
 * rates stay as raw bytes, and the reading code decides their byte order. NetDevParamZSearch and
 * NetTranZ read NetDevParamZ from offset 3 of 170-byte datagrams, and NetTranZ sends it back after
 * a 3-byte header.
 */
using System;
using System.Runtime.InteropServices;
namespace ReaderLib.Net
{
    /// <summary>
    /// NET的模块和网口共用参数基本结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1, Size = 32)]
    public struct NetDevParamU
    {
        /// <summary>
        /// Offsets follow declaration order: Board_type 0, Board_ID 1, RemAddr 2–5, MacAddr 6–11,
        /// FiremwareVer 12–15, Title 16–31, which gives the declared 32 bytes.
        /// </summary>
        public Byte Board_type;
        public Byte Board_ID;
        /// <summary>
        /// SizeConst sets how many bytes the field takes in the layout, but it does not allocate
        /// the managed array, which is null in a default-constructed struct until assigned.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] RemAddr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] MacAddr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] FiremwareVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] Title;
    }

    /// <summary>
    /// 单片网
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1, Size = 67)]
    public struct NetDevParamUBase
    {
        /// <summary>
        /// These four header bytes are offsets 0–3; the rest adds 2+2+1+12+6+10+12+1+2+1+6+8 for 67
        /// in total.
        /// </summary>
        public Byte SequenceNum;
        public Byte Crc;
        public Byte Ver;
        public Byte Flags;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] LocalUrlPort;       //2

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] HttpServerPort;     //2

        public Byte UserFlags;

        /// <summary>
        /// LocalIP, LocalGateWay and LocalNetMask fall at offsets 9, 13 and 17, after the two ports
        /// (4–7) and UserFlags (8).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] LocalIP;    //4

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] LocalGateWay;       //4

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] LocalNetMask; //4

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] ModName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public Byte[] ModNameRev;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] Username;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] Password;

        public Byte NetSendTime;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] DevID;      //2

        public Byte DevIDType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] UserMac;		//离开车间时想设置一个自身的Mac  

        /// <summary>
        /// Reserved fills offsets 59–66. A field added above it must take bytes from here, or Size
        /// must change, or the layout no longer adds up to 67.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] Reserved;////保留
    }

    /// <summary>
    /// 单片有串口网口
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1, Size = 63)]
    public struct NetDevParamUData
    {

        /// <summary>
        /// There is no header here. Baudrate is offsets 0–3, and the fields sum to
        /// 4+4+4+2+2+30+4+2+4+3+4 = 63.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] Baudrate;

        public Byte DataSize;

        public Byte Parity;

        public Byte StopBits;

        public Byte FlowControl;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] TelnetTimeout;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] TelnetLocalPort;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] TelnetRemotePort;

        /// <summary>
        /// TelnetURL is fixed-width text at offsets 16–45. It is a byte array rather than a string,
        /// so CharSet.Ansi applies no conversion.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Byte[] TelnetURL;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] TelnetIPAddr;

        public Byte Flags;

        public Byte WorkMode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] PackLen;         //4

        public Byte PackTime;

        public Byte TimeCount;

        public Byte TcpServerType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] Reserved;        //4
    }

    /// <summary>
    /// 串口到网口参数-C/H
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1, Size = 74)]
    public struct NetDevParamCH_HW
    {
        /// <summary>
        /// The five single bytes are offsets 0–4 and Modulename is 5–25. Totals:
        /// 5+21+6+12+1+2+8+1+8+1+1+8 = 74.
        /// </summary>
        public Byte DevType;
        public Byte AuxDevType;
        public Byte Index;
        public Byte DevHardwareVer;		 //硬件板本
        public Byte DevSoftwareVer;       //软件板本

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public Byte[] Modulename;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] DevMAC;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] LocalIP;            //4

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] LocalGateWay;       //4

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] LocalNetMask;       //4

        public Byte DHCP;                  //bit1为1:DHCP 开掅关取闭

        /// <summary>
        /// The breserved fields hold positions so that DHCP stays at offset 44 and ComcfgEn at 65.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] breserved1;            //2

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] breserved2;            //8

        public Byte breserved3;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] breserved4;			//8

        public Byte breserved5;

        public Byte ComcfgEn;//0x5a 配置串口

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] breserved6;         //8

    }

    /// <summary>
    /// 串口到网口参数-C/H
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1, Size = 65)]
    public struct NetDevParamCH_PORT
    {
        /// <summary>
        /// The offsets are Index 0, NetPort 4–5, DesIP 6–9, DesPort 10–11 and BaudRate 12–15, with
        /// 65 bytes in total.
        /// </summary>
        public Byte Index;
        public Byte PortEn;
        public Byte NetMode;
        public Byte RandSportFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] NetPort;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] DesIP;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] DesPort;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] BaudRate;

        public Byte DataSize;

        /// <summary>
        /// StopBits comes before Parity here, the reverse of NetDevParamUData, so the two layouts
        /// must not be filled by the same offset code.
        /// </summary>
        public Byte StopBits;

        public Byte Parity;

        public Byte PHYChangeHandle;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] RxPktlength;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] RxPktTimeout;
        public Byte Resv;
        public Byte ResetCtrl;  //复位控制位：0x55-软件复位 0x99-硬件复位 0xCC-静激模式
        public byte DNSFlag;    //DNS标志位：D0-DNS开关 D4-登录注册开关(0/1)
        /// <summary>
        /// Domainname takes offsets 31–50 and reserved takes 51–64.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] Domainname;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public Byte[] reserved;

    }

    /// <summary>
    /// ZL网口参数(170字节帧去掉3字节帧头), 端口高字节在前
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1, Size = 167)]
    public struct NetDevParamZ
    {
        /// <summary>
        /// As read from a frame at offset 3, DevID is frame bytes 3–8. NetTranZ picks which reply
        /// to keep by comparing the hex text of this field with ParamPub.DevID.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] DevID;            //MAC

        /// <summary>
        /// LocalIP is struct offset 6 (frame 9). It is a 4-byte array, so DebugShow prints it as an
        /// IP, and InputData copies it into BctParam.IP.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] LocalIP;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] LocalGateWay;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] LocalNetMask;

        public Byte DHCP;

        /// <summary>
        /// InputData turns DeviceName into BctParam.DEV with BytesToAscii.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] DeviceName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] LocalPort;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] RemotePort;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Byte[] RemoteString;

        /// <summary>
        /// These nine single bytes fill offsets 59–67. Baudrate here is one byte, unlike the 4-byte
        /// fields in the other layouts, so it holds at most 255.
        /// </summary>
        public Byte WorkMode;
        public Byte APPPro;
        public Byte Baudrate;
        public Byte DataSize;
        public Byte Parity;
        public Byte StopBits;
        public Byte Func_EN;
        public Byte KeepAlive;
        public Byte ReconTime;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] WebPort;

        /// <summary>
        /// Ver is struct offset 70 (frame 73). InputData shows it as "1." plus Ver+383, so Ver 17
        /// gives "1.400".
        /// </summary>
        public Byte Ver;

        /// <summary>
        /// User_Param fills offsets 71–166 for 167 in total. DebugShow finds it by name and passes
        /// it to GetUserParam, so renaming it changes how it is printed.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public Byte[] User_Param;       //flag/len/value
    }

    /// <summary>
    /// AW模块公共参数, 端口低字节在前
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1, Size = 121)]
    public struct NetDevParamAPub
    {
        /// <summary>
        /// The offsets are mode 0, cs 1, protocol 2, port 3–4, dns 5, remoteip 6–21, hostname
        /// 22–85, heart 86, heartticks 87–88 and heartname 89–120, for 121 in total.
        /// </summary>
        public Byte mode;               //1-STA 2-AP 3-STA&AP
        public Byte cs;
        public Byte protocol;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] port;

        public Byte dns;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] remoteip;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] hostname;

        public Byte heart;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] heartticks;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public Byte[] heartname;
    }

    /// <summary>
    /// AW模块STA/AP参数, 地址为ASCII文本
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1, Size = 147)]
    public struct NetDevParamASsid
    {
        /// <summary>
        /// The offsets are ssid 0–31, password 32–95, ip 96–111, gw 112–127, netmask 128–143, then
        /// authmode, channel and dhcp at 144–146, for 147 in total.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public Byte[] ssid;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] password;

        /// <summary>
        /// As ASCII text, a dotted IPv4 address is at most 15 characters, so it fits in 16 bytes
        /// with one byte to spare.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] ip;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] gw;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] netmask;

        public Byte authmode;
        public Byte channel;
        public Byte dhcp;
    }
}
