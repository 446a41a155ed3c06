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
    /// The example's net start, Application.Run(new NetConfig(language)), on its own UI thread.
    /// The test thread acts through Invoke; a UI timer answers the message boxes and keeps their
    /// texts, so no test hangs on one.
    /// </summary>
    public sealed class NetUi : IDisposable
    {
        public NetConfig Main;
        private readonly List<string> mBoxes = new List<string>();
        private readonly Thread mThread;

        /// <summary>UDP goes out only inside the namespaces that stubs/netns.sh makes.</summary>
        public static void RequireNetns()
        {
            if (Environment.GetEnvironmentVariable("READERLIB_NETNS") == null)
                throw new InvalidOperationException("UDP tests run only inside bash stubs/netns.sh (READERLIB_NETNS is not set)");
        }

        public NetUi(int language = 0)
        {
            RequireNetns();
            ManualResetEvent shown = new ManualResetEvent(false);
            mThread = new Thread(() =>
            {
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) => AnswerBoxes();
                    timer.Start();
                    Application.ThreadException += (s, e) => { lock (mBoxes) mBoxes.Add("exception: " + e.Exception); };
                    Main = new NetConfig(language);
                    Main.Shown += (s, e) => shown.Set();
                    Application.Run(Main);
                }
            });
            mThread.IsBackground = true;
            mThread.SetApartmentState(ApartmentState.STA);
            mThread.Start();
            Assert(shown.WaitOne(10000), "NetConfig not shown");
            Assert(Wait(() => Do(() => ((IList)Field(Main, "bctSearchArray")).Count > 0)), "no listener");
        }

        public T Do<T>(Func<T> f)
        {
            return (T)Main.Invoke(f);
        }

        public void Do(Action a)
        {
            Main.Invoke(a);
        }

        public bool Ended
        {
            get { return !mThread.IsAlive; }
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
            Assert(Wait(() => { try { Main.BeginInvoke((MethodInvoker)AnswerBoxes); } catch (InvalidOperationException) { } return Boxes.Contains(text); }, 30000), "no box '" + text + "', got: " + string.Join(" / ", Boxes));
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
            Main.BeginInvoke((MethodInvoker)(() => Find<Button>(Main, "btnDeal").PerformClick()));
            T dlg = null;
            Assert(Wait(() => (dlg = Do(() => Application.OpenForms.OfType<T>().FirstOrDefault())) != null), typeof(T).Name + " not opened");
            if (firstBox != null) WaitBox(firstBox);
            return dlg;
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

        /// <summary>Ends the UI loop if the test left it running, so the next test can listen.</summary>
        public void Dispose()
        {
            if (mThread.IsAlive)
            {
                try { Main.BeginInvoke((MethodInvoker)Application.ExitThread); } catch { }
            }
            mThread.Join(10000);
        }
    }
}
