using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// Forms and ParsedNmeaMsg keep static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GraphLog.Tests
{
    static class TestHelpers
    {
        /// <summary>
        /// A file in a new temporary folder with the given lines.
        /// </summary>
        public static string WriteLines(string name, params string[] lines)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// Runs action while a timer closes every message box that it shows; returns how many
        /// were closed.
        /// </summary>
        public static int CloseMessageBoxes(Action action, params Form[] keep)
        {
            int closed = 0;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (Array.IndexOf(keep, form) < 0 && form.Modal)
                        {
                            form.Close();
                            closed++;
                            break;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return closed;
        }
    }
}
