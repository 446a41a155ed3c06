using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ReaderLib.Net;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ReaderLib.Net.Tests
{
    /// <summary>
    /// The example's net start, NetConfig(language), shown on one UI thread that lives as long as
    /// the tests (Mono's X11 driver stalls when UI threads overlap). The test thread acts through
    /// Invoke; a UI timer answers the message boxes and keeps their texts, so no test hangs on one.
    /// </summary>
    public sealed class NetUi : IDisposable
    {
        public NetConfig Main;
        private readonly List<string> mBoxes = new List<string>();
        private bool mClosed;
        private static NetUi sCurrent;
        private static Control sPump;

        /// <summary>UDP goes out only inside the namespaces that stubs/netns.sh makes.</summary>
        public static void RequireNetns()
        {
            if (Environment.GetEnvironmentVariable("READERLIB_NETNS") == null)
                throw new InvalidOperationException("UDP tests run only inside bash stubs/netns.sh (READERLIB_NETNS is not set)");
        }

        private static void StartUi()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                sPump = new Control();
                sPump.CreateControl();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => sCurrent?.AnswerBoxes();
                timer.Start();
                Application.ThreadException += (s, e) => { lock (sCurrent.mBoxes) sCurrent.mBoxes.Add("exception: " + e.Exception); };
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
        }

        public NetUi(int language = 0)
        {
            RequireNetns();
            if (sPump == null) StartUi();
            sCurrent = this;
            Do(() =>
            {
                Main = new NetConfig(language);
                Main.FormClosed += (s, e) => mClosed = true;
                Main.Show();
            });
            Assert(Wait(() => Do(() => ((IList)Field(Main, "bctSearchArray")).Count > 0)), "no listener");
        }

        public T Do<T>(Func<T> f)
        {
            return (T)sPump.Invoke(f);
        }

        public void Do(Action a)
        {
            sPump.Invoke(a);
        }

        /// <summary>The search form has closed.</summary>
        public bool Ended
        {
            get { return mClosed; }
        }

        public static bool Wait(Func<bool> condition, int ms = 8000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                if (condition()) return true;
                Thread.Sleep(20);
            }
            return condition();
        }

        public List<string> Boxes
        {
            get { lock (mBoxes) return new List<string>(mBoxes); }
        }

        public void WaitBox(string text)
        {
            Assert(Wait(() => { sPump.BeginInvoke((MethodInvoker)AnswerBoxes); return Boxes.Contains(text); }, 30000), "no box '" + text + "', got: " + string.Join(" / ", Boxes));
            lock (mBoxes) mBoxes.Remove(text);
        }

        /// <summary>Search(F1), then the rows as type, IP, MAC, name.</summary>
        public List<string[]> Search(int rows = 5)
        {
            Do(() => Find<Button>(Main, "btnSearch").PerformClick());
            Func<List<string[]>> read = () => Do(() => Find<ListView>(Main, "listView_Dev").Items.Cast<ListViewItem>()
                .Select(i => new[] { i.Text, i.SubItems[1].Text, i.SubItems[2].Text, i.SubItems[3].Text }).ToList());
            Wait(() => read().Count >= rows, 3000);
            return read();
        }

        /// <summary>Selects the row of the given type letter with the left mouse button.</summary>
        public void Select(string type)
        {
            Do(() =>
            {
                ListView list = Find<ListView>(Main, "listView_Dev");
                list.Items.Cast<ListViewItem>().First(i => i.Text == type).Selected = true;
                Call(Main, "listView_Dev_MouseUp", list, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            });
        }

        /// <summary>Config: opens the dialog of the selected kind and waits for its first read.</summary>
        public T Config<T>(string firstBox = "Get All Parameters ok!") where T : Form
        {
            sPump.BeginInvoke((MethodInvoker)(() => Find<Button>(Main, "btnDeal").PerformClick()));
            T dlg = null;
            Assert(Wait(() => (dlg = Do(() => Application.OpenForms.OfType<T>().FirstOrDefault())) != null), typeof(T).Name + " not opened");
            if (firstBox != null) WaitBox(firstBox);
            return dlg;
        }

        /// <summary>Save&amp;Reboot: its box, then the search form closes with the dialog.</summary>
        public void SaveAndEnd(Form dlg)
        {
            Click(dlg, "btnSaveInfo");
            WaitBox("Save Parameters ok,\r\nif you want to set paramater, you must broadcast again");
            Assert(Wait(() => Ended), "the search form did not close");
        }

        /// <summary>Clicks a button of the dialog; the boxes it opens are answered.</summary>
        public void Click(Form dlg, string button)
        {
            dlg.BeginInvoke((MethodInvoker)(() => Find<Button>(dlg, button).PerformClick()));
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        private void AnswerBoxes()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text == null || !form.Visible) continue;
                lock (mBoxes) mBoxes.Add((string)text.GetValue(form));
                form.DialogResult = DialogResult.OK;
            }
        }

        private static void Assert(bool ok, string message)
        {
            if (!ok) throw new Exception(message);
        }

        /// <summary>Closes the search form and its dialog if the test left them open.</summary>
        public void Dispose()
        {
            if (!mClosed)
            {
                Do(() => { foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) form.DialogResult = DialogResult.Cancel; });
                Wait(() => Do(() => !Application.OpenForms.Cast<Form>().Any(f => f.Modal)), 3000);
                Do(() => { if (!mClosed) Main.Close(); });
            }
        }
    }
}
