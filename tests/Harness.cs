using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using norvoTo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DynoTests
{
    /// <summary>
    /// Starts frmMain as Program.cs does, shows it, and lets a test click its menu items, raise its
    /// handlers and timers, and answer the modal dialogs they open.
    /// </summary>
    public class Harness : IDisposable
    {
        public readonly frmMain Main;
        /// <summary>Captions (and texts) of the message boxes answered so far.</summary>
        public readonly List<string> Messages = new List<string>();
        private readonly Queue<Func<Form, bool>> answers = new Queue<Func<Form, bool>>();
        private readonly System.Windows.Forms.Timer answerTimer = new System.Windows.Forms.Timer();

        public Harness()
        {
            // Mono's file dialogs open in the folder they last used (~/.mono/mwf_config). When an
            // earlier run has deleted it, Save stops on a message box that the answer timer, busy
            // inside the dialog's handler, can't reach; so each test starts them in the temp folder.
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue")
                .Invoke(null, new object[] { "FileDialog", "LastFolder", Path.GetTempPath() });
            Main = new frmMain();
            Main.Show();
            Pump();
            answerTimer.Interval = 100;
            answerTimer.Tick += AnswerDialogs;
            answerTimer.Start();
        }

        public static void Pump(int ms = 50)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); Thread.Sleep(5); } while (DateTime.Now < end);
        }

        public object Get(string name) => Get(Main, name);

        public static object Get(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        public object Call(string name, params object[] args) =>
            typeof(frmMain).GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(Main, args);

        /// <summary>Clicks a tool bar button or menu item of frmMain, as a user would.</summary>
        public void Click(string item)
        {
            ((ToolStripItem)Get(item)).PerformClick();
            Pump();
        }

        /// <summary>Raises a timer's Tick the way the running timer would.</summary>
        public void Tick(string timer)
        {
            Call(timer + "_Tick", this, EventArgs.Empty);
        }

        public frmDynoGauges Gauges => (frmDynoGauges)Get("fDynoGauges");
        public frmDynoChart Chart => (frmDynoChart)Get("fDynoChart");
        public DataSet Data => Main.dynoDs;

        /// <summary>Lines as the board sends them, put where serialPort_DataReceived puts them.</summary>
        public void Receive(params string[] lines)
        {
            Queue<string> queue = (Queue<string>)Get("queueData");
            lock (queue) foreach (string l in lines) queue.Enqueue(l);
            Tick("dataTimer");
            Pump();
        }

        /// <summary>Answers the next modal dialog with this handler (true when handled).</summary>
        public void Answer(Func<Form, bool> handler) => answers.Enqueue(handler);

        /// <summary>Answers the next message box with this button.</summary>
        public void AnswerMessage(DialogResult result) => Answer(f =>
        {
            if (f.GetType().Name != "MessageBoxForm") return false;
            Messages.Add(f.Text + ": " + Get(f, "msgbox_text"));
            f.DialogResult = result;
            return true;
        });

        private void AnswerDialogs(object sender, EventArgs e)
        {
            if (answers.Count == 0) return;
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.Modal && f.Visible && answers.Peek()(f))
                {
                    answers.Dequeue();
                    return;
                }
            }
        }

        public void Dispose()
        {
            answerTimer.Stop();
            Main.Dispose();
            Pump();
        }
    }
}
