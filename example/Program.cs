using System;
using System.Windows.Forms;
using ReaderLib.Net;
using ReaderStub;

namespace Example
{
    /// <summary>
    /// 示例宿主: "write [language]" 写标签控件, "net [language]" 网络模块配置
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // Language index from the second argument, else 0.
            int language = args.Length > 1 ? int.Parse(args[1]) : 0;
            Application.EnableVisualStyles();
            if (args.Length > 0 && args[0] == "net")
                Application.Run(new NetConfig(language));
            else
                Application.Run(new WriteForm(language, ReaderStandIn.FromEnvironment()));
        }
    }
}
