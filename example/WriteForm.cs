/*
 * Builds the window that holds the EPC write control and connects it to the reader in both
 * directions.
 */
using System.Drawing;
using System.Windows.Forms;
using ReaderLib.Control;
using ReaderLib.Protocol;
using ReaderStub;

namespace Example
{
    /// <summary>
    /// 写标签窗体: 控件发出的帧交给读卡器, 读卡器的应答在界面线程交给 ParseRsp
    /// </summary>
    public class WriteForm : Form
    {
        public EpcFullWriteControl WriteControl { get; } = new EpcFullWriteControl();

        public WriteForm(int language, ReaderStandIn reader)
        {
            Text = "EPC Write";
            ClientSize = new Size(820, 480);
            WriteControl.Dock = DockStyle.Fill;
            Controls.Add(WriteControl);
            WriteControl.TxRspParsed += (sender, e) => reader.Send(e.Frame);
            // Replied fires on the reader's thread, so each reply frame is posted to the UI thread
            // without making the reader wait.
            reader.Replied += frame => BeginInvoke((MethodInvoker)(() => WriteControl.ParseRsp(new ProtocolPacket(frame))));
            // The language is recorded first and then applied to the control's texts.
            WriteControl.SetLanguage(language);
            WriteControl.ChangeLanguage();
            // Called on first show, when the window handle exists, so the replies this triggers
            // can be posted through BeginInvoke.
            Shown += (sender, e) => WriteControl.syncParameters();
        }
    }
}
