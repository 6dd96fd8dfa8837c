using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CopyVideo.Tests
{
    /// <summary>
    /// Drives the program's windows in a test: the test's steps run beside the program's modal
    /// windows on their thread, message boxes are read and closed, private parts are reached.
    /// </summary>
    /// <summary>
    /// Each test starts with no settings file and no message seen.
    /// </summary>
    public abstract class UiTest
    {
        protected UiTest()
        {
            File.Delete(Ui.SettingsFile);
            Ui.Messages.Clear();
            LoggingExtensions.Logging.Log.InitializeWith<LoggingExtensions.Logging.FileLog>();
        }
    }

    static class Ui
    {
        public static readonly string ExeFolder = Path.GetDirectoryName(Application.ExecutablePath);
        public static readonly string TestFolder = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string SettingsFile = Path.Combine(ExeFolder, "RecordSettings");

        /// <summary>
        /// The texts of the message boxes shown so far; each is closed as soon as it is seen.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        private static readonly HashSet<Form> Closed = new HashSet<Form>();

        /// <summary>
        /// All windows of the tests live on this one thread, as in the program.
        /// </summary>
        private static readonly Control Host = StartUiThread();

        private static Control StartUiThread()
        {
            Control host = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                host = new Control();
                host.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return host;
        }

        /// <summary>
        /// Runs start (which may open modal windows) on the windows' thread while script runs its
        /// steps beside it: a step yields a condition to wait for, or a number of milliseconds.
        /// A step that opens a modal window posts it with Post. When the script ends, every
        /// window still open is closed.
        /// </summary>
        public static void Run(Action start, Func<IEnumerable<object>> script = null, int timeoutSeconds = 60)
        {
            Exception failure = null;
            ManualResetEvent finished = new ManualResetEvent(false);
            Host.BeginInvoke((Action)(() =>
            {
                IEnumerator<object> steps = (script ?? Nothing)().GetEnumerator();
                object wait = null;
                DateTime waitStart = DateTime.Now, deadline = DateTime.Now.AddSeconds(timeoutSeconds);
                bool done = false, started = false;
                // Message boxes are closed by a timer of their own, which also ticks while a step
                // waits for one to close.
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += (s, e) => CloseMessages();
                System.Windows.Forms.Timer stepper = new System.Windows.Forms.Timer { Interval = 100 };
                Action finish = () =>
                {
                    CloseAll();
                    if (started)
                    {
                        stepper.Dispose();
                        closer.Dispose();
                        finished.Set();
                    }
                };
                stepper.Tick += (s, e) =>
                {
                    if (!done && Ready(wait, waitStart))
                    {
                        try
                        {
                            done = !steps.MoveNext();
                            wait = done ? null : steps.Current;
                            waitStart = DateTime.Now;
                        }
                        catch (Exception ex)
                        {
                            failure = ex;
                            done = true;
                        }
                    }
                    else if (!done && DateTime.Now > deadline)
                    {
                        failure = new TimeoutException("Waited for: " + wait);
                        done = true;
                    }
                    if (done)
                    {
                        finish();
                    }
                };
                closer.Start();
                stepper.Start();
                try
                {
                    start();
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                    done = true;
                }
                started = true;
                if (done)
                {
                    finish();
                }
            }));
            finished.WaitOne();
            if (failure != null)
            {
                throw new Exception("The program failed: " + failure.Message, failure);
            }
        }

        /// <summary>
        /// Runs the action from the message loop, after the current step.
        /// </summary>
        public static void Post(Action action)
        {
            SynchronizationContext.Current.Post(state => action(), null);
        }

        private static IEnumerable<object> Nothing()
        {
            yield break;
        }

        private static bool Ready(object wait, DateTime since)
        {
            if (wait is int)
            {
                return (DateTime.Now - since).TotalMilliseconds >= (int)wait;
            }
            Func<bool> condition = wait as Func<bool>;
            return condition == null || condition();
        }

        private static void CloseMessages()
        {
            foreach (MessageForm form in Application.OpenForms.OfType<MessageForm>().ToList())
            {
                // A dialog may need closing more than once, but its message counts once.
                if (Closed.Add(form))
                {
                    Messages.Add(form.Controls["MessageLabel"].Text);
                }
                form.Close();
            }
        }

        private static void CloseAll()
        {
            CloseMessages();
            foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
            {
                form.Close();
            }
        }

        /// <summary>
        /// A new empty folder for a test's videos.
        /// </summary>
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "CopyVideoTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// What ffprobe reads of a video file, e.g. "duration=4.2" or "width=320".
        /// </summary>
        public static string Probe(string file, string entries)
        {
            Process ffprobe = Process.Start(new ProcessStartInfo("ffprobe", "-v error -show_entries " + entries + " -of default=nw=1 \"" + file + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            string output = ffprobe.StandardOutput.ReadToEnd();
            ffprobe.WaitForExit();
            return output;
        }

        public static double Duration(string file)
        {
            string line = Probe(file, "format=duration").Trim();
            return double.Parse(line.Substring(line.IndexOf('=') + 1), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Registers PowerPoint at path (or nowhere when null) where Windows programs look for it,
        /// until disposed.
        /// </summary>
        public static IDisposable PowerPointAt(string path)
        {
            const string key = @"Software\Microsoft\Windows\CurrentVersion\App Paths\powerpnt.exe";
            object before;
            using (RegistryKey appPath = Registry.CurrentUser.CreateSubKey(key))
            {
                before = appPath.GetValue(string.Empty);
                if (path == null)
                {
                    appPath.DeleteValue(string.Empty, false);
                }
                else
                {
                    appPath.SetValue(string.Empty, path);
                }
            }
            return new Restore(() =>
            {
                using (RegistryKey appPath = Registry.CurrentUser.CreateSubKey(key))
                {
                    if (before == null)
                    {
                        appPath.DeleteValue(string.Empty, false);
                    }
                    else
                    {
                        appPath.SetValue(string.Empty, before);
                    }
                }
            });
        }

        /// <summary>
        /// Makes folder the desktop, where a recorder saves when no folder is set, until disposed.
        /// </summary>
        public static IDisposable DesktopAt(string folder)
        {
            string before = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", folder);
            return new Restore(() => Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", before));
        }

        /// <summary>
        /// Records for two seconds with the hot keys of a recorder that has no folder saved, and
        /// gives the names of the files that it saved on the desktop.
        /// </summary>
        public static IEnumerable<string> RecordOnTheDesktop(Func<IRecorder> open)
        {
            string desktop = NewFolder();
            IRecorder recorder = null;
            using (DesktopAt(desktop))
            {
                Run(() => { recorder = open(); recorder.ShowDialog(); }, Script);
            }
            return Directory.GetFiles(desktop).Select(Path.GetFileName);

            IEnumerable<object> Script()
            {
                yield return (Func<bool>)(() => ((Form)recorder).Visible);
                recorder.HotKeyStart();
                yield return 2000;
                recorder.HotKeyStop();
            }
        }

        private class Restore : IDisposable
        {
            private readonly Action _restore;

            public Restore(Action restore)
            {
                _restore = restore;
            }

            public void Dispose()
            {
                _restore();
            }
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        public static T Get<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (method != null)
                {
                    return method.Invoke(owner, args);
                }
            }
            throw new MissingMethodException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Writes a .pptx package with one slide for each title.
        /// </summary>
        public static void WriteDeck(string path, params string[] titles)
        {
            const string P = "http://schemas.openxmlformats.org/presentationml/2006/main";
            const string A = "http://schemas.openxmlformats.org/drawingml/2006/main";
            using (ZipArchive package = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Write(package, "ppt/presentation.xml", "<p:presentation xmlns:p=\"" + P + "\"><p:sldSz cx=\"9144000\" cy=\"6858000\"/></p:presentation>");
                for (int i = 0; i < titles.Length; i++)
                {
                    Write(package, "ppt/slides/slide" + (i + 1) + ".xml", "<p:sld xmlns:p=\"" + P + "\" xmlns:a=\"" + A
                        + "\"><p:cSld><p:spTree><p:sp><p:txBody><a:p><a:r><a:t>" + titles[i] + "</a:t></a:r></a:p></p:txBody></p:sp></p:spTree></p:cSld></p:sld>");
                }
            }
        }

        private static void Write(ZipArchive package, string name, string xml)
        {
            using (StreamWriter writer = new StreamWriter(package.CreateEntry(name).Open()))
            {
                writer.Write(xml);
            }
        }

        /// <summary>
        /// Clicks a control of the form as the user would: its Click reaches the form's handler.
        /// </summary>
        public static void Click(Form form, string control)
        {
            Call(Get<Control>(form, control), "OnClick", EventArgs.Empty);
        }
    }
}
