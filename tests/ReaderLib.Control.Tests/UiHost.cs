/*
 * Runs the example's WriteForm on a fresh STA thread for each test and lets the test body drive it
 * there. A 50 ms UI timer answers any modal message box or file dialog that opens while the body
 * runs or waits. Helpers pump messages, find controls by name, click buttons and cut the reader
 * off so that sent frames can be captured. Tests in the assembly run one at a time, since the
 * timer scans Application.OpenForms, which every UI thread in the process shares.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Example;
using ReaderLib.Control;
using ReaderLib.Protocol;
using ReaderStub;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ReaderLib.Control.Tests
{
    /// <summary>
    /// The example's write form with a reader stand-in, run on its own UI thread. Modal boxes and
    /// file dialogs are answered from a timer so that no test hangs on them.
    /// </summary>
    public class UiHost
    {
        public WriteForm Form;
        public ReaderStandIn Reader;
        /// <summary>
        /// Text of each message box closed so far, in order.
        /// </summary>
        public readonly List<string> Boxes = new List<string>();
        /// <summary>
        /// Result given to each message box.
        /// </summary>
        public DialogResult Answer = DialogResult.Yes;
        /// <summary>
        /// Path typed into file dialogs; null cancels them.
        /// </summary>
        public string FileName;
        /// <summary>
        /// File dialogs with a click already queued, so a pending one is not answered twice.
        /// </summary>
        private readonly List<Form> mAnswered = new List<Form>();

        public EpcFullWriteControl Control
        {
            get { return Form.WriteControl; }
        }

        public static void Run(ReaderStandIn reader, Action<UiHost> body, int language = 0)
        {
            Exception error = null;
            // The form and the timer are created on this thread, so their messages are pumped here
            // by Wait and by modal loops.
            Thread thread = new Thread(() =>
            {
                UiHost host = new UiHost { Reader = reader };
                // A WinForms timer ticks through the message loop, so it also fires inside a modal
                // box's own loop and can close it.
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) => host.CloseModal();
                    timer.Start();
                    try
                    {
                        host.Form = new WriteForm(language, reader);
                        host.Form.Show();
                        // Pumps 300 ms so the Shown handler and the reader's first replies are
                        // handled before the body runs.
                        host.Wait(() => false, 300);
                        body(host);
                    }
                    catch (Exception ex)
                    {
                        // Failures are kept and rethrown on the test thread after Join, since an
                        // exception on this thread would not fail the test.
                        error = ex;
                    }
                    // The form is disposed even when the body fails.
                    host.Form?.Dispose();
                }
            });
            // WinForms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>Pumps messages until the condition holds or the time is up.</summary>
        public bool Wait(Func<bool> condition, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (condition())
                    return true;
                Thread.Sleep(10);
            }
            // Checked once more after the deadline, so a condition met during the last sleep still
            // counts.
            return condition();
        }

        /// <summary>
        /// Takes the reader away: the control's frames are only recorded, and the test answers
        /// them itself through ParseRsp.
        /// </summary>
        public List<ProtocolPacket> Capture()
        {
            List<ProtocolPacket> frames = new List<ProtocolPacket>();
            // A field-like event is stored in a private field of the same name; clearing it drops
            // WriteForm's handler that sends frames to the reader, and the handler below records
            // them instead.
            typeof(EpcFullWriteControl).GetField("TxRspParsed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Control, null);
            Control.TxRspParsed += (s, e) => frames.Add(new ProtocolPacket(e.Frame));
            return frames;
        }

        public string Status
        {
            get { return Find<Label>("lblStatus").Text; }
        }

        public ListView List
        {
            get { return Find<ListView>("listViewEPC"); }
        }

        public void Click(string button)
        {
            Find<Button>(button).PerformClick();
            // Pumps 100 ms so the click's effects, and any box it opens, are handled.
            Wait(() => false, 100);
        }

        public T Find<T>(string name) where T : System.Windows.Forms.Control
        {
            // Searches all nested controls and takes the first match; a missing name throws.
            return (T)Form.Controls.Find(name, true)[0];
        }

        private void CloseModal()
        {
            // The forms are copied first, since closing them changes the collection.
            foreach (Form form in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
            {
                if (!form.Modal)
                    continue;
                // A form with a private msgbox_text field is taken to be a message box.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    Boxes.Add((string)text.GetValue(form));
                    form.DialogResult = Answer;
                    continue;
                }
                // Any other modal form is treated as a file dialog; its owner field holds the
                // FileDialog, whose private controls are reached through Private.
                object owner = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                if (FileName == null)
                {
                    form.DialogResult = DialogResult.Cancel;
                }
                else if (!mAnswered.Contains(form))
                {
                    // Clicked later: a box the click opens must find this timer free. The dialog is
                    // answered again the next time it opens.
                    mAnswered.Add(form);
                    ((ComboBox)Private(owner, "fileNameComboBox")).Text = FileName;
                    // The click is posted rather than made here, so it runs after this tick
                    // returns; the form then leaves mAnswered.
                    form.BeginInvoke((MethodInvoker)(() => { ((Button)Private(owner, "openSaveButton")).PerformClick(); mAnswered.Remove(form); }));
                }
            }
        }

        private static object Private(object target, string name)
        {
            // The field is looked up on FileDialog itself, so the same names serve open and save
            // dialogs.
            return typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }
}
