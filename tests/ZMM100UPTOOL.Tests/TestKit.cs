// Shared kit of the tests: the device stand-in as a collection fixture, one UI thread for the program's forms,
// and helpers that drive the program's forms and controls as a user does (buttons, text boxes, file and folder
// choices, message boxes) and read what it shows (wait window message, tool tips).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using ZMM100UPTOOL.UI;
using ZMM100UPTOOL.UI.MyTool;

namespace ZMM100UPTOOL.Tests
{
    /// <summary>
    /// Every class in this collection shares one DeviceFixture, and xUnit runs them one after
    /// another.
    /// </summary>
    [CollectionDefinition(Kit.Device)]
    public class DeviceCollection : ICollectionFixture<DeviceFixture> { }

    /// <summary>The device stand-in: started as type 1 once, stopped at the end.</summary>
    public class DeviceFixture : IDisposable
    {
        public int Type { get; private set; }

        // one test run at a time on this machine uses the device: held while a flock child runs (ends with this process)
        readonly Process lockHolder;

        public DeviceFixture()
        {
            // flock prints "locked" only once it holds the lock. cat then keeps the child, and
            // with it the lock, alive until its stdin closes.
            ProcessStartInfo psi = new ProcessStartInfo("flock", Path.Combine(Path.GetTempPath(), "zmm100-device.lock") + " -c 'echo locked; cat'");
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardOutput = true;
            lockHolder = Process.Start(psi);
            // Blocks here while another test run holds the lock.
            lockHolder.StandardOutput.ReadLine();
            // fresh makes the first start lay the device files anew.
            Use(1, true);
        }

        /// <summary>Call first in each test: restarts the device when its type differs (or fresh: always, with its
        /// files laid anew) and resets the program to a fresh start (no SDK link, no telnet session).</summary>
        public void Use(int type, bool fresh = false)
        {
            // Logs out first, so no session is left open on a device about to restart.
            Kit.Logout();
            if (fresh || type != Type)
            {
                Kit.Sh(Kit.Repo + "/stubs/device/start " + type);
                Type = type;
            }
        }

        public void Dispose()
        {
            Kit.Logout();
            Kit.Sh(Kit.Repo + "/stubs/device/stop");
            // Closing stdin ends cat and releases the lock. The same happens when this process
            // dies and the pipe closes.
            lockHolder.StandardInput.Close();
            lockHolder.WaitForExit();
        }
    }

    public static class Kit
    {
        public const string Device = "Device";
        public const string DeviceIp = "10.77.0.2";
        public const string Password = "zkteco";
        public const string Mac = "00:17:61:12:34:56";
        /// <summary>The device's flash, a folder on this machine.</summary>
        public const string Mtd = "/tmp/zmm100-device/mnt/mtdblock";
        public const string Sn1 = "AEH2193160001", Sn2 = "CJDE203760002";

        /// <summary>Repository root (holds ZMM100UPTOOL.sln), found upward from the test assembly.</summary>
        public static readonly string Repo = FindRepo();
        /// <summary>Output folder: ZMM100UPTOOL.exe and its Files/.</summary>
        public static readonly string AppDir = AppDomain.CurrentDomain.BaseDirectory;

        static string FindRepo()
        {
            string d = Path.GetDirectoryName(typeof(Kit).Assembly.Location);
            while (d != null && !File.Exists(Path.Combine(d, "ZMM100UPTOOL.sln"))) d = Path.GetDirectoryName(d);
            return d;
        }

        public static string AppFile(string rel) { return Path.Combine(AppDir, "Files", rel); }

        /// <summary>Runs a bash command; returns its standard output, throws when it fails.</summary>
        public static string Sh(string cmd)
        {
            // Backslashes are doubled before quotes are escaped, so the added escapes are not
            // doubled again. For example, a"b\c becomes a\"b\\c.
            ProcessStartInfo psi = new ProcessStartInfo("bash", "-c \"" + cmd.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                // stderr is read on another task so neither pipe can fill up and stall the child
                // while the other is read.
                Task<string> err = Task.Run(() => p.StandardError.ReadToEnd());
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // Callers rely on the exception message carrying the command's stderr.
                if (p.ExitCode != 0) throw new Exception("`" + cmd + "` failed: " + err.Result);
                return output;
            }
        }

        /// <summary>A new empty folder for the test's files.</summary>
        public static string TempDir(string name)
        {
            string d = Path.Combine(Path.GetTempPath(), "zmm100-tests", name);
            // Any earlier content under the same name is wiped, so two calls with one name in a
            // test share a folder and the second empties it.
            if (Directory.Exists(d)) Directory.Delete(d, true);
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>Unpacks a tgz (after its first skipLines text lines) into a new folder; returns the folder.</summary>
        public static string Unpack(string tgz, int skipLines = 0)
        {
            string d = TempDir("unpack-" + Path.GetFileName(tgz));
            // tail -n +N starts at line N: skipLines 2 gives +3, the first line of the archive.
            Sh("tail -n +" + (skipLines + 1) + " '" + tgz + "' | tar -xzf - -C '" + d + "'");
            return d;
        }

        /// <summary>Paths of all files under dir, relative to it ('/'), sorted.</summary>
        public static string[] Files(string dir)
        {
            // Cuts dir and its separator. TrimEnd keeps the cut right when dir ends in '/': for
            // "/x/" it cuts 3 characters.
            return Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(f => f.Substring(dir.TrimEnd('/').Length + 1)).OrderBy(f => f, StringComparer.Ordinal).ToArray();
        }

        /// <summary>Asserts that each of names (paths relative to both folders) has the same bytes in dir as on the device folder devDir.</summary>
        public static void SameFiles(string dir, string devDir, params string[] names)
        {
            foreach (string n in names)
                Assert.True(File.Exists(Path.Combine(dir, n)) && File.ReadAllBytes(Path.Combine(dir, n)).SequenceEqual(File.ReadAllBytes(Path.Combine(devDir, n))), n + " differs from the device's");
        }

        /// <summary>Value of an option in the device's options.cfg.</summary>
        public static string Option(string name)
        {
            // The first matching line wins; gives null when the option is absent.
            return File.ReadAllLines(Mtd + "/options.cfg").Where(l => l.StartsWith(name + "=")).Select(l => l.Substring(name.Length + 1)).FirstOrDefault();
        }

        /// <summary>Text of a key of the language file (section [STRINGS]), read from the file itself.</summary>
        public static string Str(string key)
        {
            // Without a Language entry, English.ini is read.
            string lang = Ini(AppFile("config.ini"), "CONFIG", "Language") ?? "English.ini";
            return Ini(AppFile(Path.Combine("Language", lang)), "STRINGS", key);
        }

        static string Ini(string file, string section, string key)
        {
            bool inside = false;
            foreach (string line in File.ReadAllLines(file))
            {
                string l = line.TrimStart().TrimEnd('\r');
                // Any section header ends the current section. Keys are matched case-sensitively
                // and values are not trimmed.
                if (l.StartsWith("[")) inside = l.Trim() == "[" + section + "]";
                else if (inside && l.StartsWith(key + "=")) return l.Substring(key.Length + 1);
            }
            return null;
        }

        #region UI thread
        static BlockingCollection<Action> work;
        static Thread ui;

        /// <summary>Runs body on the kit's UI thread (every form of the tests lives there) and waits for it; its
        /// exceptions come back here. Afterwards every form it left open is closed.</summary>
        public static void Ui(Action body, int seconds = 300)
        {
            // A thread that timed out or failed was set to null, so a new one is made here.
            if (ui == null || !ui.IsAlive)
            {
                work = new BlockingCollection<Action>();
                // The thread captures its own queue, so a dropped thread never takes work meant
                // for its successor.
                BlockingCollection<Action> q = work;
                ui = new Thread(() => { foreach (Action a in q.GetConsumingEnumerable()) a(); });
                ui.IsBackground = true;
                // WinForms dialogs need a single-threaded apartment.
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
            }
            ExceptionDispatchInfo error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                finally { CloseAll(); done.Set(); }
            });
            if (!done.Wait(seconds * 1000))
            {
                // The stuck thread is given up and the next Ui call builds a new one.
                ui.Abort();
                ui = null;
                throw new TimeoutException("the program did not come back within " + seconds + " s (an unanswered dialog?)");
            }
            if (error != null)
            {
                ui = null; // a dialog that failed to open leaves Mono's thread state broken: the next test gets a new UI thread
                error.Throw();
            }
        }

        static Form[] OpenForms()
        {
            // A copy, because closing forms changes Application.OpenForms while the loop runs.
            return Application.OpenForms.Cast<Form>().ToArray();
        }

        static void CloseAll()
        {
            foreach (Form f in OpenForms())
            {
                // Errors are ignored so one failing form does not keep the others open.
                try { f.Close(); f.Dispose(); } catch (Exception) { }
            }
        }
        #endregion

        #region program
        /// <summary>Program start as Program.Main does it: StartLogo, then the main window (shown).</summary>
        public static MainForm OpenMain()
        {
            StartLogo logo = new StartLogo();
            logo.Show();
            Application.DoEvents();
            MainForm main = new MainForm();
            logo.Close();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>Presses a main window button that shows a page (DataBak, DataRestore, ...) and returns the page.</summary>
        public static T Page<T>(MainForm main, string button) where T : Control
        {
            Click(main, button);
            Application.DoEvents();
            // The page is the first control in pl_page; a wrong T makes the cast throw.
            return (T)Get<Panel>(main, "pl_page").Controls[0];
        }

        /// <summary>As the user logs in: main window "Connect", then the Login window filled and its button pressed
        /// ("bt_connect" or "bt_sysLogin"). Returns the wait window's final message of the login.</summary>
        public static string Login(MainForm main, string button = "bt_connect", string ip = DeviceIp, string pwd = Password, string comm = "0")
        {
            string msg = null;
            // Registered before pressing Connect: Login is modal and the click returns only after
            // it closes.
            WhenOpen<Login>(l =>
            {
                msg = LoginWith(l, button, ip, pwd, comm);
                // The Login window may already have closed itself after a successful login.
                if (!l.IsDisposed) l.Close();
            });
            // Clears a stale message so the one returned belongs to this login.
            Message();
            Click(main, "bt_connect");
            return msg;
        }

        /// <summary>Fills an open Login window and presses its button; returns the wait window's final message.</summary>
        public static string LoginWith(Login l, string button, string ip = DeviceIp, string pwd = Password, string comm = "0")
        {
            SetText(l, "mtb_ip", ip);
            SetText(l, "mtb_user", "root");
            SetText(l, "mtb_PWD", pwd);
            SetText(l, "mtb_devicePWD", comm);
            Message();
            Click(l, button);
            return Message();
        }

        /// <summary>Back to a fresh program: telnet closed, device info, SDK link and directory cache dropped.</summary>
        public static void Logout()
        {
            // The session is closed before DeviceInfo, which holds it, is replaced.
            if (Global.DeInfo.TelNet != null) Global.DeInfo.TelNet.Close();
            Global.DeInfo = new DeviceInfo();
            Global.SDK = new zkemkeeper.CZKEMClass();
            Global.DevFirmPath.Clear();
            Global.devConRefresh = true;
            ZMM100UPTOOL.classes.WaitFormService.LastMessage = "";
        }

        /// <summary>A telnet session of its own on the device (the program's Telnet class), logged in.</summary>
        public static Telnet OwnSession()
        {
            Telnet t = new Telnet(DeviceIp, 23, 10);
            // WaitFor runs only when Connect succeeded.
            Assert.True(t.Connect() && t.WaitFor("login:") == 0);
            t.Send("root");
            Assert.Equal(0, t.WaitFor("Password:"));
            t.Send(Password);
            Assert.Equal(0, t.WaitFor("#"));
            return t;
        }
        #endregion

        #region controls
        /// <summary>A private field (control) of a form or control.</summary>
        public static T Get<T>(object owner, string field)
        {
            // Each base type is searched in turn, because private fields of a base type do not
            // show up on the derived type.
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        /// <summary>Presses a button (a private Button field) as a user does; it must be visible and enabled.</summary>
        public static void Click(object owner, string button)
        {
            Button b = Get<Button>(owner, button);
            // Fails loudly where a user could not press, rather than letting PerformClick do
            // nothing.
            if (!b.Visible || !b.Enabled) throw new InvalidOperationException(button + " cannot be pressed");
            b.PerformClick();
        }

        /// <summary>Types into a myTextBox.</summary>
        public static void SetText(object owner, string field, string text)
        {
            Get<myTextBox>(owner, field).tbText = text;
        }

        /// <summary>Ticks or unticks a myCheckBox as a click does (raises its click event when it changes).</summary>
        public static void Tick(object owner, string field, bool on = true)
        {
            myCheckBox c = Get<myCheckBox>(owner, field);
            // Raises no event when the box already has the wanted state.
            if (c.Checked == on) return;
            c.Checked = on;
            Raise(c, "UserControlCheckBoxClicked");
        }

        /// <summary>Picks item index of a myComboBox (its menu item clicked).</summary>
        public static void Pick(object owner, string field, int index)
        {
            // A myComboBox's choices are the items of its context menu.
            Get<ContextMenuStrip>(Get<myComboBox>(owner, field), "contextMenuStrip1").Items[index].PerformClick();
        }

        /// <summary>Answers a myFileSelect's file dialog with path (the control must be enabled).</summary>
        public static void ChooseFile(object owner, string field, string path)
        {
            myFileSelect c = Get<myFileSelect>(owner, field);
            if (!c.Enabled) throw new InvalidOperationException(field + " is disabled");
            c.filePath = path;
            Raise(c, "UserContromyFileSelectClicked");
        }

        /// <summary>Answers a myDirectorySelect's folder dialog with path.</summary>
        public static void ChooseDir(object owner, string field, string path)
        {
            myDirectorySelect c = Get<myDirectorySelect>(owner, field);
            if (!c.Enabled) throw new InvalidOperationException(field + " is disabled");
            c.DirectoryPath = path;
            Raise(c, "UserContromyDirectorySelectClicked");
        }

        static void Raise(Control c, string evt)
        {
            // An event with no handler reads as null, and nothing is raised.
            Delegate d = Get<Delegate>(c, evt);
            if (d != null) d.DynamicInvoke(c, EventArgs.Empty);
        }
        #endregion

        #region dialogs and messages
        /// <summary>Once a form of type T is open (and shown), runs act on it (from a timer of the UI thread, so
        /// also inside the program's modal dialogs). Call before the action that opens it.</summary>
        public static void WhenOpen<T>(Action<T> act) where T : Form
        {
            // A Forms timer ticks on the UI thread's message loop, which also runs inside a modal
            // dialog. That is why act reaches dialogs the program shows modally.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            t.Tick += (s, e) =>
            {
                // Only a shown form with a handle counts, so act never runs on a form still being
                // built.
                T f = OpenForms().OfType<T>().FirstOrDefault(x => x.Visible && x.IsHandleCreated);
                if (f == null) return;
                // Stopped before act, so a long act (one that opens a modal dialog) does not get
                // the tick again.
                t.Stop();
                t.Dispose();
                act(f);
            };
            t.Start();
        }

        /// <summary>Answers the next MessageBoxes in turn with answers; the returned list fills with their texts.</summary>
        public static List<string> Answer(params DialogResult[] answers)
        {
            List<string> texts = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            t.Tick += (s, e) =>
            {
                // Message boxes are found by type name; seen keeps each box from being answered
                // twice.
                foreach (Form f in OpenForms().Where(x => x.GetType().Name == "MessageBoxForm" && x.Visible && !seen.Contains(x)))
                {
                    seen.Add(f);
                    texts.Add(Get<string>(f, "msgbox_text"));
                    // Setting DialogResult closes the modal box with that answer.
                    f.DialogResult = answers[texts.Count - 1];
                    if (texts.Count == answers.Length)
                    {
                        t.Stop();
                        t.Dispose();
                    }
                    // One box per tick, so answers go to the boxes in the order they are found.
                    return;
                }
            };
            t.Start();
            return texts;
        }

        /// <summary>The wait window's last final message (then cleared), its window closed.</summary>
        public static string Message()
        {
            string m = ZMM100UPTOOL.classes.WaitFormService.LastMessage;
            ZMM100UPTOOL.classes.WaitFormService.LastMessage = "";
            Form w = OpenForms().FirstOrDefault(f => f.Name == "WaitForm");
            if (w != null) w.Close();
            return m;
        }

        /// <summary>Text of the program's last tool tip message (Global.ToolTipMessage), then cleared.</summary>
        public static string Tip()
        {
            // The field is null before the first tool tip is shown.
            Control w = Get<Control>(Global.ToolTipMessage, "tooltip_window");
            string text = w == null ? "" : w.Text;
            // Cleared so the next call does not return the same message again.
            if (w != null) w.Text = "";
            return text;
        }
        #endregion
    }
}
