using System;
using System.IO;
using System.Linq;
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
        /// Runs action and closes every modal window (message box) that opens meanwhile, with the
        /// answer given; gives how many were closed.
        /// </summary>
        public static int CloseDialogs(Action action, DialogResult answer = DialogResult.Cancel)
        {
            int closed = 0;
            using (Timer timer = new Timer { Interval = 100 })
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
