/*
 * Gives each test a fresh temp folder with a copy of the sample entries.txt. Before any test runs,
 * the static constructor finds the repository root and copies the shipped config files and sample
 * images into the application data folder. StartForm opens Form1 on that copy, and the helpers
 * drive its controls and non-public members by reflection. WithDialogs answers the modal dialogs
 * an action opens, and Dispose closes every open form before deleting the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Appreciative.Tests
{
    /// <summary>
    /// Lays the shipped config files and sample photos where the program looks for them, starts
    /// the main form on a copy of the sample entries, and works its controls as a user would.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected static readonly string Root;
        protected static readonly string AppData;
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "appreciative-" + Guid.NewGuid().ToString("N"));
        protected Form1 form;

        static AppTest()
        {
            Root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binary's folder to the first ancestor holding a sample
            // folder; TrimEnd matters because BaseDirectory ends with a slash, and
            // GetDirectoryName of "a/b/" only strips that slash.
            while (!Directory.Exists(Path.Combine(Root, "sample")))
            {
                Root = Path.GetDirectoryName(Root.TrimEnd('/'));
            }
            // Set before UserAppDataPath is read, so that where that path follows XDG_CONFIG_HOME,
            // as on Linux, the copies go under the temp folder rather than the user's own config.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "appreciative-appdata"));
            // Cuts the trailing version folder out of the path, so config and images sit in the
            // product folder and not in a versioned one.
            AppData = Application.UserAppDataPath.Replace(Application.ProductVersion, "");
            CopyFiles(Path.Combine(Root, "src", "config"), Path.Combine(AppData, "config"));
            CopyFiles(Path.Combine(Root, "sample", "images"), Path.Combine(AppData, "images"));
        }

        protected static void CopyFiles(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
            }
        }

        protected AppTest()
        {
            Directory.CreateDirectory(Folder);
            File.Copy(Path.Combine(Root, "sample", "entries.txt"), Path.Combine(Folder, "entries.txt"));
        }

        protected Form1 StartForm()
        {
            form = new Form1(Path.Combine(Folder, "entries.txt"));
            form.Show();
            return form;
        }

        public virtual void Dispose()
        {
            // The list is copied first because each disposed form leaves Application.OpenForms,
            // which would otherwise change under the loop.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                open.Dispose();
            }
            Directory.Delete(Folder, true);
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        protected static object Call(object target, string method, params object[] args)
        {
            // Looks the method up by name only, so an overloaded name throws
            // AmbiguousMatchException and an unknown one a NullReferenceException; errors inside
            // the method arrive wrapped in TargetInvocationException.
            return target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        protected static void Click(Control parent, string name)
        {
            Call(Find<Control>(parent, name), "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// A key as the viewer gets it: arrows through ProcessCmdKey, the rest through KeyDown.
        /// </summary>
        protected static void Key(Slideshow slideshow, Keys key)
        {
            if (key == Keys.Left || key == Keys.Right || key == Keys.Up || key == Keys.Down)
            {
                Call(slideshow, "ProcessCmdKey", new Message(), key);
            }
            else
            {
                Call(slideshow, "Slideshow_KeyDown", slideshow, new KeyEventArgs(key));
            }
        }

        /// <summary>
        /// Runs action; each modal dialog it opens is handed to answer. Returns the texts of the
        /// message boxes, which are answered with result.
        /// </summary>
        protected static List<string> WithDialogs(Action action, DialogResult result = DialogResult.OK, Action<Form> answer = null)
        {
            List<string> shown = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Runs inside a modal dialog's nested message loop, since this timer ticks on the
                // UI thread; forms with a msgbox_text field are closed by setting DialogResult,
                // while answer is called again on every tick for as long as its dialog stays open.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        shown.Add((string)text.GetValue(open));
                        open.DialogResult = result;
                    }
                    else if (answer != null)
                    {
                        answer(open);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }
    }
}
