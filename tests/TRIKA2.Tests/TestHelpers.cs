using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Miritra.Zaltanex.TRI_KA_2.Businesslogic;

namespace TRIKA2.Tests
{
    /// <summary>
    /// A data folder of its own for each test, deleted afterwards.
    /// </summary>
    public class TempDir : IDisposable
    {
        public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "trika2-test-" + Guid.NewGuid().ToString("N"));

        public TempDir()
        {
            Directory.CreateDirectory(Path);
        }

        public void Dispose()
        {
            if (Directory.Exists(Path))
            {
                Directory.Delete(Path, true);
            }
        }
    }

    internal static class TestHelpers
    {
        /// <summary>
        /// Keeps what is posted to it for the test's own thread: Mono posts a BackgroundWorker's
        /// or WebClient's reports to the thread that first made a Windows Forms context.
        /// </summary>
        private class PostedCalls : SynchronizationContext
        {
            public readonly ConcurrentQueue<Action> Calls = new ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback d, object state)
            {
                Calls.Enqueue(() => d(state));
            }
        }

        /// <summary>
        /// Runs start (which starts the asynchronous work) with a PostedCalls context, then runs
        /// the calls posted back on this thread, as the program's UI thread would, until done or
        /// the given seconds have passed.
        /// </summary>
        public static void RunPosted(Action start, Func<bool> done, int seconds)
        {
            PostedCalls posted = new PostedCalls();
            SynchronizationContext old = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(posted);
            try
            {
                start();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(old);
            }
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                while (posted.Calls.TryDequeue(out Action call))
                {
                    call();
                }
            }
        }

        /// <summary>
        /// Runs action and closes every modal window (message box) that opens meanwhile, with the
        /// answer given; gives how many were closed.
        /// </summary>
        public static int CloseDialogs(Action action, DialogResult answer = DialogResult.Cancel)
        {
            int closed = 0;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        closed++;
                        f.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return closed;
        }

        /// <summary>
        /// A model on dir, loaded the way the main window loads it.
        /// </summary>
        public static TRIKAFileModel LoadModel(string dir)
        {
            TRIKAFileModel model = new TRIKAFileModel { BaseDir = dir, Drive = "HD" };
            model.LoadAll();
            return model;
        }
    }
}
