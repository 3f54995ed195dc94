using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace LogisticsSystem.Tests
{
    /// <summary>
    /// Runs a test body on an STA thread with a WinForms message loop, answers the modal boxes it opens
    /// (message boxes are acknowledged with their first button and their texts kept), and reaches the
    /// forms' private handlers and controls by name.
    /// </summary>
    static class FormDriver
    {
        public static readonly List<string> Messages = new List<string>();
        /// <summary>Called for every other open form on each tick; returns true once it has dealt with it.</summary>
        public static Func<Form, bool> OnForm;

        public static void Run(Action body)
        {
            Exception error = null;
            var t = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => Answer();
                timer.Start();
                try { body(); } catch (Exception ex) { error = ex; }
                timer.Stop();
                // Dialogs that were shown and closed stay undisposed; a Form finalized after the test domain's
                // fonts are gone crashes Mono's runner, so every form seen is disposed here.
                foreach (Form f in Application.OpenForms.Cast<Form>().Concat(seen).ToList()) f.Dispose();
                seen.Clear();
            });
            Messages.Clear();
            OnForm = null;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) throw new Exception(error.Message, error);
        }

        static readonly HashSet<Form> seen = new HashSet<Form>();

        static void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                seen.Add(f);
                if (!f.Visible) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)Field(f, "msgbox_text"));
                    ((Button[])Field(f, "buttons"))[0].PerformClick();
                }
                else if (OnForm != null && OnForm(f)) OnForm = null;
            }
        }

        /// <summary>
        /// Hands BackgroundWorker completions back to the test thread (Mono's WinForms context posts to the
        /// thread that first used it, which is gone after the first test).
        /// </summary>
        class Posted : SynchronizationContext
        {
            public readonly System.Collections.Concurrent.ConcurrentQueue<Action> Queue = new System.Collections.Concurrent.ConcurrentQueue<Action>();
            public override void Post(SendOrPostCallback d, object state) { Queue.Enqueue(() => d(state)); }
            public override SynchronizationContext CreateCopy() { return this; }
        }
        static readonly Posted posted = new Posted();

        /// <summary>Pumps messages and completions until the condition holds (at most 20 s).</summary>
        public static void Until(Func<bool> done)
        {
            for (int i = 0; i < 2000 && !done(); i++)
            {
                Application.DoEvents();
                Action a;
                while (posted.Queue.TryDequeue(out a)) a();
                Thread.Sleep(10);
            }
            if (!done()) throw new TimeoutException();
        }

        public static object Call(object o, string method, params object[] args)
        {
            SynchronizationContext.SetSynchronizationContext(posted);
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        public static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static T Get<T>(object o, string name) { return (T)Field(o, name); }

        /// <summary>Hands each key of the text, then Enter, to a key listener as WM_KEYDOWN sent to the window.</summary>
        public static void Press(IMessageFilter listener, IntPtr window, string keys)
        {
            foreach (char c in keys + "\r")
            {
                Message m = Message.Create(window, 0x100, (IntPtr)(c == '-' ? 0xBD : c), IntPtr.Zero);
                listener.PreFilterMessage(ref m);
            }
        }
    }
}
