/*
 * Drives a browser process through a companion extension that polls a local listener. Execute
 * publishes a Command as WaitScanCommand and blocks on that command's monitor. A "scan" request
 * hands the command out and moves it to WaitBackCommand, and a "back <json>" request stores the
 * result and wakes the caller. TimeoutCheck finishes commands that expire or are left waiting
 * after the browser exits. Init must run first: it edits the profile's Preferences, starts the
 * listener, launches the browser and waits for its window. Element operations store a found
 * element as a window property through FindControl, then act on it by name.
 */
using BrowserController.Commands;
using BrowserController.Models;
using BrowserController.Utils;
using ChromeController.Models;
using ChromeController.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace ChromeController
{
    public class Chrome : BrowserController.IBrowser
    {
        /// <summary>
        /// Full path of Default\Preferences inside the profile. Init sets it before
        /// ChangeSavePasswordTip, ClosePrivacyAdsSettings and the read/save helpers use it, so
        /// those helpers depend on Init having computed it first.
        /// </summary>
        private string PreferencesPath;
        public string HttpDebugAddress { get; set; } = string.Empty;
        /// <summary>
        /// Copied from the webSocketDebuggerUrl field of that same /json/version reply, so it is
        /// filled in together with HttpDebugAddress or not at all.
        /// </summary>
        public string WSDebugAddress { get; set; } = string.Empty;
        /// <summary>
        /// Chosen by GetDriverPath from the static folders registered through SetDriverPath,
        /// according to which browser executable Init launched.
        /// </summary>
        public string DriverPath { get; set; } = string.Empty;
        /// <summary>
        /// Seconds a command may wait. Init overwrites it, Execute stamps Expires with it, and a
        /// scan renews the stamp, so the extension gets the full time again once it has taken the
        /// command.
        /// </summary>
        private int CommandExecuteTimeout { get; set; } = 60;
        /// <summary>
        /// Helper executable that UploadFile runs with the dialog title and file path as quoted
        /// arguments; when the file is missing, UploadFile fails without starting anything.
        /// </summary>
        private string upload_exe_path { get; set; } = Application.StartupPath + "\\upload_file.exe";
        /// <summary>
        /// Template profile folder. Device mode copies it into the user data directory, and the
        /// Preferences writers copy its First Run file when they create Preferences from scratch.
        /// </summary>
        private string default_config_path { get; set; } = Application.StartupPath + "\\cm";
        /// <summary>
        /// Appended after any caller-supplied args, so the final command line is: caller args,
        /// these switches, then user-data-dir, extension, device, language and debugging switches.
        /// </summary>
        private string[] command_lines = new string[] { "--no-default-browser-check", "--disable-popup-blocking", "--disable-prompt-on-repost", "--disable-component-update", "--force-color-profile=srgb", "--metrics-recording-only", "--no-first-run", "--password-store=basic", "--use-mock-keychain", "--export-tagged-pdf", "--disable-background-mode" };
        /// <summary>
        /// Static, so a window handle claimed by one controller is skipped by every other
        /// controller in the process when Recall and ChildRecall look for a new tab window.
        /// </summary>
        private static List<nint> GlobalWindowPtrList { get; set; } = new List<nint>();
        /// <summary>
        /// Per-instance cache of title/url/handle entries for tab windows this controller has
        /// found; the tab methods search it by exact title and url before enumerating windows
        /// again.
        /// </summary>
        private List<WindowPtr> WindowPtrList { get; set; } = new List<WindowPtr>();
        public Process BrowserProcess { get; set; }
        /// <summary>
        /// Window that activation and posted mouse messages target. It starts as the main window
        /// after launch and is moved by the tab methods, GetCureentPtr and the enumeration
        /// callbacks.
        /// </summary>
        public nint CurrentWindowPtr { get; set; }
        /// <summary>
        /// Receives the extension's polling requests on Port and passes each request body to
        /// Request; Dispose stops it.
        /// </summary>
        private LocalListener localListener = null;

        /// <summary>
        /// Shared by every instance: one 10 ms timer that hides DevTools windows for all browsers.
        /// While the flag below is set, Init does not start its own per-process hiding thread.
        /// </summary>
        private static Timer timer_hideDevTools = null;
        private static bool devtools_listener_turnon = false;

        /// <summary>
        /// Static, so Execute serializes commands across all Chrome instances, not just within one.
        /// Dispose also takes this lock, so it waits for an in-flight command to return before
        /// setting the stop flag.
        /// </summary>
        private static object BrowserLock = new object();

        /// <summary>
        /// Listener port the extension polls; the constructor picks it at random from the ports
        /// that can currently be bound.
        /// </summary>
        public int Port { get; set; }
        public string UserDataDir { get; private set; }
        private string guid { get; set; }
        /// <summary>
        /// Cooperative stop flag read by every polling loop in the class. Dispose sets it to true;
        /// nothing in this class sets it back.
        /// </summary>
        private bool StopAllThreads = false;
        /// <summary>
        /// Title and Url of the tab being looked up. The tab methods set them just before
        /// EnumWindows so the Recall callbacks can match the window and record it with these
        /// values.
        /// </summary>
        private string Title = "";
        private string Url = "";
        /// <summary>
        /// Command published by Execute that no scan has fetched yet; lock(this) guards the
        /// hand-off between Request and the expiry branch of TimeoutCheck.
        /// </summary>
        private Command WaitScanCommand { get; set; }
        /// <summary>
        /// Command the extension has fetched and is executing; it is cleared when its result
        /// arrives or when TimeoutCheck expires it.
        /// </summary>
        private Command WaitBackCommand { get; set; }
        /// <summary>
        /// Random must exist before CreatePort, which draws from it. The debug port is drawn with
        /// Port excluded so the two ports differ, and guid tags every line this instance writes
        /// through Log.
        /// </summary>
        public Chrome()
        {
            Random = new Random();
            Port = CreatePort(0);
            RemoteDebugPort = CreatePort(Port);
            guid = System.Guid.NewGuid().ToString("N");
            Log("构造");
        }
        /// <summary>
        /// Port passed as --remote-debugging-port and queried for /json/version; Init skips both
        /// when it is not positive.
        /// </summary>
        private int RemoteDebugPort { get; set; }
        private Random Random { get; set; }
        #region 创建Port
        /// <summary>
        /// Draws random ports in [12345, 65534] until one binds on all interfaces, skipping
        /// used_port. The probe socket is closed before returning, which leaves the port free for
        /// the listener or the browser to bind. Example: a draw of 40000 that binds is returned,
        /// and a draw that throws goes round again. Once StopAllThreads is set, it returns 5555
        /// without probing.
        /// </summary>
        private int CreatePort(int used_port = 0)
        {
            int port;
            while (true)
            {
                if (StopAllThreads)
                {
                    port = 5555;
                    break;
                }
                port = Random.Next(12345, IPEndPoint.MaxPort);
                if (port == used_port) continue;
                var addr = new IPEndPoint(IPAddress.Any, port);
                try
                {
                    using (var socket = new Socket(addr.AddressFamily, SocketType.Stream, ProtocolType.Tcp))
                    {
                        socket.Bind(addr);
                    }
                    break;
                }
                catch
                {
                    continue;
                }
            }
            return port;
        }
        #endregion
        #region 初始化 Init
        /// <summary>
        /// Short overload: forwards to the full Init with no user agent, extensions, device or
        /// language, no launch callback, the bundled extension off and password saving on.
        /// </summary>
        public BrowserResult Init(string browser_path, string user_data_dir, List<string> args = null, int cmd_execute_timeout = 10)
        => Init(browser_path, user_data_dir, null, null, null, null, null, args, cmd_execute_timeout, null, false, true);
        /// <summary>
        /// Success is true only when a main window handle appears. Profile, argument and listener
        /// setup all happen before the launch, and any exception is reported both in Error and in a
        /// message box.
        /// </summary>
        public BrowserResult Init(string browser_path, string user_data_dir, string useragent = null, List<string> extension_paths = null, string mobile_device = null, string language = null, string language_ex = null, List<string> args = null, int cmd_execute_timeout = 10, Action browser_launched_action = null, bool load_gte = false, bool enableSavePassword = true)
        {
            BrowserResult result = new BrowserResult();
            Log("初始化 start");
            try
            {
                // Set before anything else so every command in this session uses the caller's
                // timeout, in seconds.
                CommandExecuteTimeout = cmd_execute_timeout;
                if (!Directory.Exists(user_data_dir))
                    Directory.CreateDirectory(user_data_dir);
                UserDataDir = user_data_dir;
                //PreferencesPath
                PreferencesPath = Path.Combine(UserDataDir, "Default");
                if (!Directory.Exists(PreferencesPath))
                    Directory.CreateDirectory(PreferencesPath);
                PreferencesPath = Path.Combine(PreferencesPath, "Preferences");

                // The caller's list is extended in place, so a list passed in comes back holding
                // every switch added below.
                if (args == null)
                    args = new List<string>();
                args.AddRange(command_lines);

                // Quoted so a profile path containing spaces stays a single argument on the
                // space-joined command line.
                if (!string.IsNullOrEmpty(user_data_dir))
                    args.Add($"--user-data-dir=\"{user_data_dir}\"");
                // When requested and present, the bundled crx folder under the application's GTE
                // directory is loaded as one more unpacked extension.
                if (load_gte)
                {
                    string gte_crx = Path.Combine(Application.StartupPath, "GTE", "crx");
                    if (Directory.Exists(gte_crx))
                    {
                        if (extension_paths == null)
                            extension_paths = new List<string>();
                        extension_paths.Add(gte_crx);
                    }
                }
                // Each existing file or folder is quoted and comma-joined, and Substring(1) drops
                // the leading comma. Example: paths C:\a and C:\b give
                // --load-extension="C:\a","C:\b". Missing paths are skipped, and no switch is
                // added when none exist.
                if (extension_paths != null && extension_paths.Count > 0)
                {
                    string extstr = "";
                    foreach (var extension_path in extension_paths)
                    {
                        if (!string.IsNullOrEmpty(extension_path) && (Directory.Exists(extension_path) || File.Exists(extension_path)))
                            extstr += ",\"" + extension_path + "\"";
                    }
                    if (extstr.Length > 0)
                        args.Add($"--load-extension={extstr.Substring(1)}");
                }
                // Device mode needs both a device name and the template folder. It copies the
                // template over the profile, fills in the device placeholders, and asks the
                // browser to open DevTools for every tab.
                bool isDeviceMode = (!string.IsNullOrEmpty(mobile_device) && !string.IsNullOrEmpty(default_config_path));
                if (isDeviceMode)
                {
                    //SetDeviceMode
                    SetDeviceMode(default_config_path, user_data_dir, mobile_device, false);
                    args.Add("--auto-open-devtools-for-tabs");
                }
                //语言
                if (!string.IsNullOrEmpty(language))
                    args.Add("--lang=" + language);
                // language only sets the --lang switch above; language_ex instead rewrites the
                // intl accept and selected language entries in Preferences.
                if (!string.IsNullOrEmpty(language_ex))
                    AddOrUpdatePreferences(default_config_path, user_data_dir, true, language_ex);

                // Second half of the bundled extension setup: pin the extension id in Preferences
                // and seed its Local Extension Settings folder from the bundled les folder.
                if (load_gte)
                {
                    string gte_les = Path.Combine(Application.StartupPath, "GTE", "les");
                    if (Directory.Exists(gte_les))
                    {
                        // Default id, replaced by the first line of eid.txt when that file exists
                        // and the line is non-empty.
                        string id = "aapbdbdomjkkjkaonfhkkikfgjllcleb";
                        string idfile = Path.Combine(Application.StartupPath, "GTE", "eid.txt");
                        if (File.Exists(idfile))
                        {
                            string tempid = File.ReadAllLines(idfile, System.Text.Encoding.UTF8)[0];
                            if (tempid != null && !string.IsNullOrEmpty(tempid))
                            {
                                id = tempid;
                            }
                        }
                        // Pinning runs after the device-mode copy and the language edit, so it
                        // modifies the Preferences those steps produced.
                        AddOrUpdatePreferences_Extensions(default_config_path, user_data_dir, id);
                        var les_dest_path = Path.Combine(user_data_dir, "Default", "Local Extension Settings", id);
                        if (!Directory.Exists(les_dest_path)) Directory.CreateDirectory(les_dest_path);
                        Tool.CopyFilesToDirectory(gte_les, les_dest_path);
                    }

                }
                // These three text edits run in this order on the same Preferences file, each
                // reading the previous one's output, before the browser starts and reads the file.
                ChangeSavePasswordTip(enableSavePassword);
                ClosePrivacyAdsSettings();
                ChangeExitType(user_data_dir);

                //0.创建端口监听器
                localListener = new LocalListener(Port, Request);
                // The listener must be running before launch because the extension polls Port once
                // the browser loads it. If the listener fails to start, Init returns without
                // starting the browser.
                var success = localListener.Start();
                if (!success)
                {
                    result.Error = "Failed to start up the listener service";
                    return result;
                }
                // One TimeoutCheck thread per instance; it exits only when StopAllThreads is set.
                new Thread(TimeoutCheck) { IsBackground = true }.Start();

                if (RemoteDebugPort > 0)
                    args.Add($"--remote-debugging-port={RemoteDebugPort}");

                // Args are joined with single spaces plus a trailing space. Values are not quoted
                // here, so only the switches built above carry their own quotes.
                string arguments = "";
                foreach (var arg in args)
                {
                    arguments += arg + " ";
                }
                Console.WriteLine("浏览器启动参数：" + arguments);
                // Process.Start does not wait for the browser to be ready; the loop below polls
                // for a main window.
                var process = BrowserProcess = Process.Start(browser_path, arguments);
                int browserWindow = 0;
                // 3000 polls with 10 ms sleeps give roughly 30 seconds, and 6000 give about 60
                // seconds in device mode. The loop also ends early if the process exits or Dispose
                // runs.
                int time_out = 3000;
                if (isDeviceMode)
                    time_out = 6000;
                while (time_out-- > 0)
                {
                    if (StopAllThreads)
                    {
                        break;
                    }
                    try
                    {
                        // HasExited and MainWindowHandle can throw while the process is starting;
                        // the empty catch just retries on the next poll.
                        if (process.HasExited)
                        {
                            break;
                        }
                        if (process.MainWindowHandle != IntPtr.Zero)
                        {
                            // The first non-zero main window handle counts as proof that the
                            // browser is up. It is also kept so that later windows which differ
                            // from it can be checked for DevTools.
                            browserWindow = process.MainWindowHandle.ToInt32();
                            break;
                        }
                    }
                    catch
                    {

                    }
                    Thread.Sleep(10);
                }

                // Per-process DevTools hiding runs only when a window appeared, device mode asked
                // for DevTools, and the static timer listener is not already doing the same job.
                if (browserWindow > 0 && isDeviceMode && !devtools_listener_turnon)
                {
                    // Polls every 5 ms. Whenever the process's main window differs from the first
                    // one and its title contains "DEVTOOLS -" in any case, that window is hidden
                    // with show command 0. Any exception, for example after the process exits,
                    // ends the thread.
                    var _windowVisable_thread = new Thread(() =>
                    {
                        int mainWindow = 0;
                        while (true)
                        {
                            if (StopAllThreads) return;
                            try
                            {
                                mainWindow = System.Diagnostics.Process.GetProcessById(process.Id).MainWindowHandle.ToInt32();
                                if (mainWindow != browserWindow)
                                {
                                    byte[] name = new byte[1024];
                                    int nLn = BrowserController.Utils.Win32Control.GetWindowText(new IntPtr(mainWindow), name, 1024);
                                    string linkName = Encoding.Default.GetString(name, 0, nLn);
                                    if (!string.IsNullOrEmpty(linkName) && linkName.ToUpper().Contains("DEVTOOLS -"))
                                        BrowserController.Utils.Win32Control.ShowWindow(new IntPtr(mainWindow), 0);
                                }
                            }
                            catch
                            {
                                return;
                            }
                            Thread.Sleep(5);
                        }
                    })
                    { IsBackground = true };
                    _windowVisable_thread.Start();
                }
                // Success requires a main window; a process that exited or a timeout leads to the
                // error branch with Success false.
                if (browserWindow > 0)
                {
                    result.Success = true;
                    CurrentWindowPtr = BrowserProcess.MainWindowHandle;
                    // Invoked synchronously before the debug address lookup, so the callback still
                    // sees HttpDebugAddress and WSDebugAddress empty.
                    browser_launched_action?.Invoke();
                    //获取debug地址
                    if (RemoteDebugPort > 0)
                    {
                        // Queries the browser's standard /json/version endpoint on the debugging
                        // port. A failure here is swallowed and leaves the debug fields empty,
                        // while Init still reports success.
                        WebClient tempwc = null;
                        string result_debug = string.Empty;
                        try
                        {
                            using (tempwc = new WebClient())
                            {
                                tempwc.Encoding = System.Text.Encoding.UTF8;
                                result_debug = tempwc.DownloadString(string.Format("http://127.0.0.1:{0}/json/version", RemoteDebugPort));
                            }
                            if (!string.IsNullOrEmpty(result_debug) && JsonConvert.DeserializeObject(result_debug) is JObject _resultObject)
                            {
                                HttpDebugAddress = string.Format("127.0.0.1:{0}", RemoteDebugPort);
                                WSDebugAddress = _resultObject.SelectToken("webSocketDebuggerUrl").ToString();
                                DriverPath = GetDriverPath(browser_path);
                            }
                        }
                        catch
                        {
                            try
                            {
                                if (tempwc != null) tempwc.Dispose();
                            }
                            catch { }
                        }
                    }
                }
                else result.Error = "No open browser detected";
                // Normal exit path; the end-of-Init log line below is reached only after an
                // exception.
                return result;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
                MessageBox.Show(ex.Message);
            }
            Log("初始化 end");
            return result;
        }
        #endregion
        #region 释放资源
        /// <summary>
        /// Sets the stop flag under BrowserLock, so it waits for any command still inside Execute.
        /// It then sleeps 2 s so every polling loop sees the flag before the listener stops and the
        /// process is killed. Kill errors, such as an already exited process, are ignored.
        /// </summary>
        public void Dispose()
        {
            Log("关闭释放 start");
            lock (BrowserLock)
            {
                StopAllThreads = true;
            }
            Thread.Sleep(2000);
            if (localListener != null)
                localListener.Stop();
            try
            {
                if (BrowserProcess != null)
                    BrowserProcess.Kill();
            }
            catch
            {
            }
            LockHelper.UnLock();
            Log("关闭释放 end");
        }
        #endregion
        #region 超时处理
        /// <summary>
        /// 超时处理
        /// </summary>
        private void TimeoutCheck()
        {
            // Once a second: with nothing in flight, a published command is failed if the browser
            // has exited, or timed out once its Expires passes. With a command in flight, that
            // command is timed out when it has no result and Expires has passed. Each finish sets
            // Result and pulses the command's monitor, which is what releases Execute.
            while (true)
            {
                if (StopAllThreads) return;
                Thread.Sleep(1000);
                // Snapshot read, because Request may clear WaitBackCommand at any moment on the
                // listener thread.
                var backCommand = WaitBackCommand;
                if (backCommand == null)
                {
                    // The browser-exit check happens only when nothing is in flight; a command the
                    // extension already holds is left to its own expiry.
                    if (BrowserProcess != null)
                    {
                        if (BrowserProcess.HasExited)
                        {
                            //浏览器已关闭，所有等待中的命令都应退出
                            if (WaitScanCommand == null) continue;
                            // This Fail result wakes the waiting Execute, which then throws
                            // "Command execution failed".
                            backCommand = WaitScanCommand;
                            try
                            {
                                MonitorLog("Monitor.Enter 1");
                                Monitor.Enter(backCommand);
                                backCommand.Result = JsonConvert.SerializeObject(new Result() { Id = backCommand.Id, State = ResultState.Fail });
                                MonitorLog("Monitor.PulseAll 1");
                                Monitor.PulseAll(backCommand);
                            }
                            catch
                            {
                            }
                            finally
                            {
                                MonitorLog("Monitor.Exit 1");
                                Monitor.Exit(backCommand);
                            }
                        }
                        else
                        {
                            //扩展一直没有取走的命令，到期同样超时
                            lock (this)
                            {
                                // Re-read under lock(this), the lock Request holds while handing a
                                // command out, so a command cannot be both expired here and given
                                // to the extension.
                                backCommand = WaitScanCommand;
                                // Example: with a 10 s timeout, a command published at time t and
                                // never scanned gets a Timeout result on the first check after t +
                                // 10 s.
                                if (backCommand != null && DateTime.Now > backCommand.Expires)
                                {
                                    WaitScanCommand = null;
                                    lock (backCommand)
                                    {
                                        backCommand.Result = JsonConvert.SerializeObject(new Result() { Id = backCommand.Id, State = ResultState.Timeout });
                                        Monitor.PulseAll(backCommand);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    try
                    {
                        MonitorLog("Monitor.Enter 2");
                        Monitor.Enter(backCommand);
                        // A non-null Result means the back reply already arrived. Checking it
                        // while holding the monitor keeps a real result from being overwritten
                        // with Timeout.
                        if (backCommand.Result == null && DateTime.Now > backCommand.Expires)
                        {
                            WaitBackCommand = null;
                            backCommand.Result = JsonConvert.SerializeObject(new Result()
                            { Id = backCommand.Id, State = ResultState.Timeout });
                            MonitorLog("Monitor.PulseAll 2");
                            Monitor.PulseAll(backCommand);
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        MonitorLog("Monitor.Exit 2");
                        Monitor.Exit(backCommand);
                    }
                }
            }
        }
        #endregion
        #region 浏览器操作请求处理
        /// <summary>
        /// Answers the listener's request body. Empty or unknown input gets {"Id":0}, "scan" hands
        /// out the pending command as JSON, and "back &lt;json&gt;" delivers a result and gets
        /// {"Id":0} as acknowledgement.
        /// </summary>
        private string Request(string data)
        {
            if (string.IsNullOrEmpty(data)) return "{\"Id\":0}";
            else if (data == "scan")
            {
                // lock(this) pairs with the expiry branch of TimeoutCheck, so a command is either
                // taken here or expired there, not both.
                lock (this)
                {
                    var command = WaitScanCommand;
                    //没有待处理的命令
                    if (command == null) return "{\"Id\":0}";
                    // Serialized before the move, so the extension receives the command exactly as
                    // Execute published it.
                    string json = JsonConvert.SerializeObject(command);
                    try
                    {
                        // Entering the command's monitor blocks until Execute has reached
                        // Monitor.Wait, because Execute holds that monitor from publishing until
                        // it waits. The hand-off therefore never happens before the caller is
                        // waiting.
                        Monitor.Enter(command);
                        MonitorLog("Monitor.Enter 3");
                        // Expires is renewed at hand-off, so the execution timeout counts from
                        // when the extension took the command, not from when it was published.
                        command.Expires = DateTime.Now.AddSeconds(CommandExecuteTimeout);
                        WaitScanCommand = null;
                        WaitBackCommand = command;
                    }
                    catch
                    {
                    }
                    finally
                    {
                        Monitor.Exit(command);
                        MonitorLog("Monitor.Exit 3");
                    }
                    return json;
                }
            }
            else if (data.IndexOf("back ") == 0)
            {
                // Results are accepted only for the command currently in flight; a reply that does
                // not contain that command's Id is dropped.
                var command = WaitBackCommand;
                if (command == null) return "{\"Id\":0}";
                // A substring test over the whole request, so the Id may appear anywhere in the
                // reply text.
                if (!data.Contains(command.Id)) return "{\"Id\":0}";
                // Strips the five-character "back " prefix. Example: back {"Id":"x1"} stores
                // {"Id":"x1"} as the result.
                string json = data.Substring(5, data.Length - 5);
                try
                {
                    MonitorLog("Monitor.Enter 4");
                    Monitor.Enter(command);
                    // Result is set and WaitBackCommand cleared before PulseAll, so the woken
                    // Execute sees the reply and TimeoutCheck stops watching this command.
                    command.Result = json;
                    WaitBackCommand = null;
                    MonitorLog("Monitor.PulseAll 4");
                    Monitor.PulseAll(command);
                }
                catch
                {
                }
                finally
                {
                    MonitorLog("Monitor.Exit 4");
                    Monitor.Exit(command);
                }
                return "{\"Id\":0}";
            }
            else
            {
                return "{\"Id\":0}";
            }

        }
        #endregion
        #region 执行浏览器命令
        /// <summary>
        /// Blocks the caller until the command finishes. It throws at once if the browser process
        /// is gone, then deserializes Result into T and turns Timeout and Fail states into
        /// exceptions, which the public wrappers catch into BrowserResult.Error.
        /// </summary>
        private T Execute<T>(Command cmd) where T : Result
        {
            if (BrowserProcess == null || BrowserProcess.HasExited)
                throw new Exception("Browser closed.");

            if (BrowserLock != null)
            {
                // Held across the whole wait, so only one command is outstanding at a time, and
                // because BrowserLock is static this holds across all instances.
                lock (BrowserLock)
                {
                    if (!StopAllThreads)
                    {
                        try
                        {
                            ExecuteCommandLog("Command[" + cmd.Id + ". " + cmd.Name + "] start");
                            MonitorLog("Monitor.Enter 5");
                            // The monitor is entered before the command is published, so the
                            // listener cannot change the command until Monitor.Wait releases the
                            // monitor.
                            Monitor.Enter(cmd);
                            cmd.Expires = DateTime.Now.AddSeconds(CommandExecuteTimeout);
                            WaitScanCommand = cmd;
                            MonitorLog("Monitor.Wait 5");
                            // Waits with no time limit. Only a back reply, a TimeoutCheck expiry
                            // or the browser-exit branch pulses it, which is why TimeoutCheck must
                            // keep running.
                            Monitor.Wait(cmd);
                        }
                        catch (Exception)
                        {
                            ExecuteCommandLog("Command[" + cmd.Id + ". " + cmd.Name + "] end");
                        }
                        finally
                        {
                            MonitorLog("Monitor.Exit 5");
                            Monitor.Exit(cmd);
                            ExecuteCommandLog("Command[" + cmd.Id + ". " + cmd.Name + "] end");
                        }
                    }
                }
            }
            // Result holds either the raw JSON from the back reply or the JSON TimeoutCheck built.
            // Members that T lacks are ignored by the deserializer's default settings.
            var obj = JsonConvert.DeserializeObject<T>(cmd.Result);
            if (obj.State == ResultState.Timeout)
            {
                Console.WriteLine("执行超时");
                CheckAlert();
                throw new TimeoutException("Command execution timeout.");
            }
            if (obj.State == ResultState.Fail)
            {
                Console.WriteLine("执行失败");
                CheckAlert();
                throw new Exception("Command execution failed, " + obj.Error);
            }
            return obj;
        }
        #endregion
        #region 相关辅助方法 > Init中用到的方法 
        /// <summary>
        /// Copies the template folder's files into the profile, optionally wiping the profile
        /// first, and then personalises Preferences for the device. It does nothing unless the
        /// template folder exists and a profile path is given.
        /// </summary>
        private void SetDeviceMode(string default_config_path, string user_data_dir, string deviceName, bool deletetarget = false)
        {
            if (!string.IsNullOrEmpty(default_config_path) && Directory.Exists(default_config_path) && !string.IsNullOrEmpty(user_data_dir))
            {
                if (!Directory.Exists(user_data_dir))
                    Directory.CreateDirectory(user_data_dir);
                else if (deletetarget)
                {
                    Directory.Delete(user_data_dir, true);
                    Directory.CreateDirectory(user_data_dir);
                }

                Tool.CopyFilesToDirectory(default_config_path, user_data_dir);
                SelectDevice(user_data_dir, deviceName);
            }

        }
        /// <summary>
        /// Text substitution in the copied Preferences: [DEVICE_ID_SALT] becomes a fresh
        /// 32-hex-digit GUID and [DEVICE_NAME] the requested device. Read and write errors are
        /// swallowed, leaving the file as copied.
        /// </summary>
        private void SelectDevice(string user_data_dir, string deviceName)
        {
            if (!string.IsNullOrEmpty(user_data_dir) && Directory.Exists(user_data_dir))
            {
                if (!user_data_dir.EndsWith("\\"))
                    user_data_dir += "\\";

                var pr_filePath = Path.Combine(user_data_dir, "Default", "Preferences");
                if (File.Exists(pr_filePath))
                {
                    try
                    {
                        var text = File.ReadAllText(pr_filePath);
                        text = text.Replace("[DEVICE_ID_SALT]", System.Guid.NewGuid().ToString("N"));
                        text = text.Replace("[DEVICE_NAME]", deviceName);
                        File.WriteAllText(pr_filePath, text, System.Text.Encoding.UTF8);
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Acts only when set_language is true and language is non-empty. Existing Preferences are
        /// parsed and rewritten compactly with intl.accept_languages and intl.selected_languages
        /// replaced when those keys exist. A missing file is created with just those keys, and
        /// First Run is copied from the template. All errors are swallowed.
        /// </summary>
        private void AddOrUpdatePreferences(string default_config_path, string user_data_dir, bool set_language, string language)
        {
            if (set_language && !string.IsNullOrEmpty(language))
            {
                try
                {
                    string pr_dir_path = Path.Combine(user_data_dir, "Default");
                    if (!Directory.Exists(pr_dir_path))
                        Directory.CreateDirectory(pr_dir_path);
                    string pr_filePath = Path.Combine(pr_dir_path, "Preferences");
                    if (File.Exists(pr_filePath))
                    {
                        string json = null;
                        using (System.IO.StreamReader rt = new System.IO.StreamReader(pr_filePath, System.Text.Encoding.UTF8))
                        {
                            json = rt.ReadToEnd();
                        }
                        JObject _resultObject;
                        if (!string.IsNullOrEmpty(json) && (_resultObject = JsonConvert.DeserializeObject(json) as JObject) != null)
                        {
                            JToken jt;
                            // Keys absent from intl are not added, and a file without an intl
                            // object is written back with only its formatting changed.
                            if (set_language && (jt = _resultObject.SelectToken("intl")) != null)
                            {
                                JToken jtn = jt.SelectToken("accept_languages");
                                if (jtn != null) jtn.Replace(language);
                                jtn = jt.SelectToken("selected_languages");
                                if (jtn != null) jtn.Replace(language);
                            }
                            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(pr_filePath, false, Encoding.UTF8))
                            {
                                sw.Write(JsonConvert.SerializeObject(_resultObject));
                            }
                        }
                    }
                    else
                    {
                        // New file: a minimal JSON object whose intl block holds the language in
                        // both keys. Example: "en-US" gives {"intl":
                        // {"accept_languages":"en-US","selected_languages":"en-US"}}.
                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(pr_filePath, false, Encoding.UTF8))
                        {
                            if (set_language)
                                sw.Write("{\"intl\": {\"accept_languages\":\"" + language + "\",\"selected_languages\":\"" + language + "\"}}");
                        }
                        try
                        {
                            // Copy failures, for example a template without a First Run file, are
                            // ignored.
                            File.Copy(default_config_path + "\\First Run", user_data_dir + "\\First Run", true);
                        }
                        catch
                        {

                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Ensures the extension id is listed in extensions.pinned_extensions. With an extensions
        /// object, the id is appended unless already present and the file is re-serialized. Without
        /// one, a fixed extensions object is spliced in as text after the opening brace. Without a
        /// file, a new file holds only that object and First Run is copied.
        /// </summary>
        private void AddOrUpdatePreferences_Extensions(string default_config_path, string user_data_dir, string eid)
        {
            try
            {
                string pr_dir_path = Path.Combine(user_data_dir, "Default");
                if (!Directory.Exists(pr_dir_path))
                    Directory.CreateDirectory(pr_dir_path);
                string pr_filePath = Path.Combine(pr_dir_path, "Preferences");
                if (File.Exists(pr_filePath))
                {
                    string json = null;
                    using (System.IO.StreamReader rt = new System.IO.StreamReader(pr_filePath, System.Text.Encoding.UTF8))
                    {
                        json = rt.ReadToEnd();
                    }
                    JObject _resultObject;
                    if (!string.IsNullOrEmpty(json) && (_resultObject = JsonConvert.DeserializeObject(json) as JObject) != null)
                    {
                        JObject jt = _resultObject.SelectToken("extensions") as JObject;
                        if (jt != null)
                        {
                            var ss = jt.SelectToken("pinned_extensions") as JArray;
                            if (ss != null)
                            {
                                // Duplicate check: the array's JSON text is searched for the id in
                                // double quotes, so repeated Init calls do not pin it twice.
                                if (!ss.ToString().Contains("\"" + eid + "\""))
                                {
                                    ss.Add(eid);
                                }
                            }
                            else
                            {
                                jt.Add("pinned_extensions", new JArray(eid));
                            }
                            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(pr_filePath, false, Encoding.UTF8))
                            {
                                sw.Write(JsonConvert.SerializeObject(_resultObject));
                            }

                        }
                        else
                        {
                            // Insert(1, ...) places the object right after the opening brace and
                            // ends it with a comma so the existing first key follows. Example:
                            // {"a":1} becomes {"extensions":{...}, "a":1}.
                            json = json.Insert(1, "\"extensions\":{\"alerts\":{\"initialized\":true},\"chrome_url_overrides\":{},\"last_chrome_version\":\"118.0.5993.71\",\"pinned_extensions\":[\"" + eid + "\"]}, ");

                            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(pr_filePath, false, Encoding.UTF8))
                            {
                                sw.Write(json);
                            }
                        }
                    }
                }
                else
                {
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(pr_filePath, false, Encoding.UTF8))
                    {
                        sw.Write("{\"extensions\":{\"alerts\":{\"initialized\":true},\"chrome_url_overrides\":{},\"last_chrome_version\":\"118.0.5993.71\",\"pinned_extensions\":[\"" + eid + "\"]}}");
                    }
                    try
                    {
                        File.Copy(default_config_path + "\\First Run", user_data_dir + "\\First Run", true);
                    }
                    catch
                    {

                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private bool CheckPreferencesExist()
        {
            return File.Exists(PreferencesPath);
        }
        /// <summary>
        /// Returns an empty string on any read error instead of throwing.
        /// </summary>
        private string ReadPreferences()
        {
            string pr = "";
            try
            {
                pr = File.ReadAllText(PreferencesPath);
            }
            catch
            {
            }
            return pr;
        }
        /// <summary>
        /// Null or empty text is not written, so callers can pass null to mean no change.
        /// </summary>
        private void SavePreferences(string preferences)
        {
            if (!string.IsNullOrEmpty(preferences))
                File.WriteAllText(PreferencesPath, preferences, Encoding.UTF8);
        }

        /// <summary>
        /// Edits Preferences as text, case-insensitively. If the privacy_sandbox marker exists and
        /// no ':{"ad_measurement_enabled":' follows it anywhere later in the file, an "m1" object
        /// is inserted right after the marker's true. If the marker is missing, a whole
        /// privacy_sandbox object goes after the opening brace. With no file, one is created
        /// holding only that object.
        /// </summary>
        private void ClosePrivacyAdsSettings()
        {
            string pr;
            if (CheckPreferencesExist())
            {
                pr = ReadPreferences();
                int index = pr.IndexOf("\"privacy_sandbox\":{\"first_party_sets_data_access_allowed_initialized\":true", StringComparison.OrdinalIgnoreCase);
                if (index > -1)
                {
                    // Example:
                    // {"privacy_sandbox":{"first_party_sets_data_access_allowed_initialized":true,"x":1}}
                    // becomes ...true,"m1":{...},"x":1}}; because the inserted text starts with a
                    // comma, the JSON stays valid.
                    index += "\"privacy_sandbox\":{\"first_party_sets_data_access_allowed_initialized\":true".Length;
                    if (pr.IndexOf(":{\"ad_measurement_enabled\":", index, StringComparison.OrdinalIgnoreCase) == -1)
                    {
                        pr = pr.Insert(index, ",\"m1\":{\"ad_measurement_enabled\":true,\"fledge_enabled\":true,\"row_notice_acknowledged\":true,\"topics_enabled\":true}");
                    }
                }
                else
                {
                    pr = pr.Insert(1, "\"privacy_sandbox\":{\"first_party_sets_data_access_allowed_initialized\":true,\"m1\":{\"ad_measurement_enabled\":true,\"fledge_enabled\":true,\"row_notice_acknowledged\":true,\"topics_enabled\":true}},");
                }
            }
            else
            {
                pr = "{\"privacy_sandbox\":{\"first_party_sets_data_access_allowed_initialized\":true,\"m1\":{\"ad_measurement_enabled\":true,\"fledge_enabled\":true,\"row_notice_acknowledged\":true,\"topics_enabled\":true}}}";
            }
            SavePreferences(pr);
        }
        /// <summary>
        /// Sets credentials_enable_service to enable. For an existing key, the value text up to the
        /// next ',' or '}' is replaced; a missing key is inserted after the opening brace. With no
        /// file, a file is created only when enable is false, because a null pr makes
        /// SavePreferences write nothing.
        /// </summary>
        private void ChangeSavePasswordTip(bool enable)
        {
            string pr = null;
            if (CheckPreferencesExist())
            {
                pr = ReadPreferences();
                int index = pr.IndexOf("\"credentials_enable_service\":", StringComparison.OrdinalIgnoreCase);
                if (index > -1)
                {
                    index += "\"credentials_enable_service\":".Length;
                    // Example: "credentials_enable_service":true,"x" with enable false: index
                    // lands after the colon, end_index at the comma, "true" is removed and "false"
                    // inserted.
                    int end_index = pr.IndexOfAny(new[] { ',', '}' }, index);
                    pr = pr.Remove(index, end_index - index);
                    pr = pr.Insert(index, enable.ToString().ToLower());
                }
                else
                {
                    pr = pr.Insert(1, "\"credentials_enable_service\": " + enable.ToString().ToLower() + ",");
                }
            }
            else
            {
                if (!enable)
                    pr = "{\"credentials_enable_service\": false}";
            }
            SavePreferences(pr);
        }
        /// <summary>
        /// Rewrites the exact text ,"exit_type":"Crashed", to ,"exit_type":"Normal", in
        /// Preferences. Text spaced or placed differently is left alone, and errors are swallowed.
        /// </summary>
        private void ChangeExitType(string user_data_dir)
        {
            if (!string.IsNullOrEmpty(user_data_dir) && Directory.Exists(user_data_dir))
            {
                if (!user_data_dir.EndsWith("\\"))
                    user_data_dir += "\\";

                var pr_filePath = Path.Combine(user_data_dir, "Default", "Preferences");
                if (File.Exists(pr_filePath))
                {
                    try
                    {
                        var text = File.ReadAllText(pr_filePath);
                        text = text.Replace(",\"exit_type\":\"Crashed\",", ",\"exit_type\":\"Normal\",");
                        File.WriteAllText(pr_filePath, text, System.Text.Encoding.UTF8);

                    }
                    catch
                    {
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 执行js(同步阻塞)
        /// js编写规范：如 return "hello world"，而不是 return ("Here is the result:" + "hello world")
        /// </summary>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        public BrowserResult ExecuteJs(string js, bool allFrames = false, string frameInnerElementSelector = null)
        {
            BrowserResult result = new BrowserResult();
            try
            {
                // Without a frame selector, the script is wrapped in braces as a block. With a
                // selector, it runs only in documents containing a match, whatever allFrames is.
                // Single quotes in the selector are replaced with Tool.SingleQuotationMarks so the
                // selector stays inside its quoted literal.
                var cmd = new JsCommand()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "Js",
                    Js = string.IsNullOrEmpty(frameInnerElementSelector) ? "{" + js + "}" : "if(document.querySelectorAll('" + frameInnerElementSelector.Replace("'", Tool.SingleQuotationMarks) + "').length>0){" + js + "}",
                    AllFrames = allFrames
                };

                var r = Execute<JsResult>(cmd);
                result.Success = true;
                result.Data = r.Data;
                result.DataStr = r.Data;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 加载网页(同步阻塞)
        /// </summary>
        /// <param name="WaitPageLoadTime">等待页面加载完成时间。默认40秒。如果设置为0，则代表不等待页面加载完成，立即返回；</param>
        public BrowserResult LoadUrl(string url, bool newWindow, int WaitPageLoadTime = 40)
        {
            var result = new BrowserResult();
            if (string.IsNullOrEmpty(url))
            {
                result.Error = "url can't empty";
                return result;
            }
            try
            {
                // Name is CreateTab when newWindow is set and LoadUrl otherwise. Execute returns
                // when the extension replies, which need not be after the page has loaded.
                var cmd = new LoadUrlCommand()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = newWindow ? "CreateTab" : "LoadUrl",
                    Url = url
                };
                Execute<Result>(cmd);
                // 0 means return right after the command, with Success true and no readiness
                // check.
                if (WaitPageLoadTime == 0)
                {
                    result.Success = true;
                    return result;
                }
                // After a 1 s pause, document.readyState is polled back to back until it reads
                // "complete" or WaitPageLoadTime seconds pass. Example: with 40, polling stops
                // about 41 s after the command. On timeout, Success stays false and Error stays
                // empty.
                Thread.Sleep(1000);
                DateTime dtend = DateTime.Now.AddSeconds(WaitPageLoadTime);
                while (DateTime.Now < dtend)
                {
                    if (StopAllThreads)
                    {
                        break;
                    }
                    try
                    {
                        // Each poll is a full command round trip through Execute; a script error
                        // or timeout is printed and polling continues.
                        string loadres = ExecuteJs("document.readyState;").DataStr;
                        if (!string.IsNullOrEmpty(loadres) && loadres.Equals("complete"))
                        {
                            result.Success = true;
                            break;
                        }
                    }
                    catch (Exception exx)
                    {
                        Console.WriteLine(exx.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 获得所有的TAB URL (同步阻塞)
        /// </summary>
        public BrowserResult GetTabUrls()
        {
            var result = new BrowserResult();
            try
            {
                var cmd = new Command()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "GetTabUrls"
                };
                // The extension replies with one string whose urls are separated by "|||[|||]|||".
                // DataStr keeps the raw string and Data holds the split array. An empty reply
                // still counts as success, with Data unset.
                var r = Execute<JsResult>(cmd);
                if (!string.IsNullOrEmpty(r.Data))
                {
                    result.DataStr = r.Data;
                    try
                    {
                        string[] temparr = r.Data.Split(new string[] { "|||[|||]|||" }, StringSplitOptions.None);
                        result.Data = temparr;
                    }
                    catch { }
                }
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 重置所有的TAB URL (同步阻塞)
        /// </summary>
        public BrowserResult ResetTabUrls(string[] urls)
        {
            var result = new BrowserResult();
            try
            {
                // The urls travel as the command's array, and whatever the extension replies is
                // passed through in Data.
                var cmd = new ResetTabUrlsCommand()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "ResetTabUrls",
                    Urls = urls
                };
                var r = Execute<JsResult>(cmd);
                result.Success = true;
                result.Data = r.Data;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 设置当前操作的TAB窗口 (同步阻塞)
        /// </summary>
        public BrowserResult SetCurrentTab(string url, bool IsNewWindow = false)
        {
            var result = new BrowserResult();
            try
            {
                // Reuses LoadUrlCommand under the name SetTab, so Url tells the extension which
                // tab to switch to.
                var cmd = new LoadUrlCommand()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "SetTab",
                    Url = url
                };
                var r = Execute<JsResult>(cmd);
                if (!string.IsNullOrEmpty(r.Data))
                {
                    result.Data = r.Data;
                    // With IsNewWindow, the reply "title|||||url" points CurrentWindowPtr at the
                    // tab's native window. A cached entry with equal title and url wins. Otherwise
                    // Title and Url are set for Recall and all top-level windows are enumerated,
                    // falling back to the main window when none matches.
                    if (IsNewWindow)
                    {
                        try
                        {
                            string[] strs = r.Data.Split(new string[] { "|||||" }, StringSplitOptions.None);
                            // A reply without the separator makes strs[1] throw; the catch records
                            // the message in Error, and Success is still set true below.
                            if (!string.IsNullOrEmpty(strs[0]) && !string.IsNullOrEmpty(strs[1]))
                            {
                                if (WindowPtrList.Any(aa => aa.Title.Equals(strs[0]) && aa.Url.Equals(strs[1])))
                                {
                                    CurrentWindowPtr = WindowPtrList.FirstOrDefault(aa => aa.Title.Equals(strs[0])
                                    && aa.Url.Equals(strs[1])).Handle;
                                }
                                else
                                {
                                    Title = strs[0];
                                    Url = strs[1];
                                    // Cleared first, so a zero handle after EnumWindows means no
                                    // window matched.
                                    CurrentWindowPtr = 0;
                                    BrowserController.Utils.Win32Control.CallBack Callback = new BrowserController.Utils.Win32Control.CallBack(Recall);
                                    BrowserController.Utils.Win32Control.EnumWindows(Callback, 0);
                                    if (CurrentWindowPtr == IntPtr.Zero) CurrentWindowPtr = BrowserProcess.MainWindowHandle;
                                }
                            }
                        }
                        catch (Exception edx)
                        {
                            result.Error = edx.Message;
                        }
                    }
                }
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 设置上一个操作的TAB窗口 (同步阻塞)
        /// </summary>
        public BrowserResult SetLastCurrentTab(bool IsNewWindow = false)
        {
            var result = new BrowserResult();
            try
            {
                var cmd = new Command()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "SetLastCurrentTab"
                };
                // Same flow as SetCurrentTab, except the extension picks the previously used tab;
                // with IsNewWindow its reply is read in the same "title|||||url" form.
                var r = Execute<JsResult>(cmd);
                if (!string.IsNullOrEmpty(r.Data))
                {
                    result.Data = r.Data;
                    if (IsNewWindow)
                    {
                        try
                        {
                            string[] strs = r.Data.Split(new string[] { "|||||" }, StringSplitOptions.None);
                            if (!string.IsNullOrEmpty(strs[0]) && !string.IsNullOrEmpty(strs[1]))
                            {
                                if (WindowPtrList.Any(aa => aa.Title.Equals(strs[0]) && aa.Url.Equals(strs[1])))
                                {
                                    CurrentWindowPtr = WindowPtrList.FirstOrDefault(aa => aa.Title.Equals(strs[0])
                                    && aa.Url.Equals(strs[1])).Handle;
                                }
                                else
                                {
                                    Title = strs[0];
                                    Url = strs[1];
                                    CurrentWindowPtr = 0;
                                    BrowserController.Utils.Win32Control.CallBack Callback = new BrowserController.Utils.Win32Control.CallBack(Recall);
                                    BrowserController.Utils.Win32Control.EnumWindows(Callback, 0);
                                    if (CurrentWindowPtr == IntPtr.Zero) CurrentWindowPtr = BrowserProcess.MainWindowHandle;
                                }
                            }
                        }
                        catch (Exception edx)
                        {
                            result.Error = edx.Message;
                        }
                    }
                }
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 关闭指定的TAB窗口 (同步阻塞)
        /// </summary>
        /// <param name="closeOhter">true:关闭其余的窗口;false:关闭以此为首的窗口;</param>
        public BrowserResult CloseTab(string url, bool closeOhter = false, bool IsNewWindow = false)
        {
            var result = new BrowserResult();
            try
            {
                var cmd = new CloseTabCommand()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "CloseTab",
                    Url = url,
                    CloseOhter = closeOhter
                };
                // CloseOhter is forwarded unchanged; the extension decides which tabs close and
                // reports them in the reply.
                var r = Execute<JsResult>(cmd);
                if (!string.IsNullOrEmpty(r.Data))
                {
                    result.Data = r.Data;
                    if (IsNewWindow)
                    {
                        try
                        {
                            // Reply layout: titles and urls form two lists separated by
                            // "|||[|||]|||", with items inside each list joined by "|||||" and
                            // paired by position. Example: "A|||||B|||[|||]|||u1|||||u2" gives
                            // tabs (A,u1) and (B,u2).
                            var closestrarr = r.Data.Split(new string[] { "|||[|||]|||" }, StringSplitOptions.None);
                            string[] titles = closestrarr[0].Split(new string[] { "|||||" }, StringSplitOptions.None);
                            string[] urls = closestrarr[1].Split(new string[] { "|||||" }, StringSplitOptions.None);
                            bool changed = false;
                            for (int i = 0; i < titles.Count(); i++)
                            {
                                if (WindowPtrList.Any(aa => aa.Title.Equals(titles[i]) && aa.Url.Equals(urls[i])))
                                {
                                    var wp = WindowPtrList.FirstOrDefault(aa => aa.Title.Equals(titles[i])
                                    && aa.Url.Equals(urls[i]));
                                    var index = WindowPtrList.IndexOf(wp);
                                    // For each closed tab found in the cache, focus moves to the
                                    // entry before it. The first match passes changed=false so
                                    // GetCureentPtr may set CurrentWindowPtr; later matches pass
                                    // true, so it only prunes dead entries. An entry at index 0
                                    // resets focus to the main window.
                                    if (index > 0)
                                        GetCureentPtr(WindowPtrList[index - 1], changed);
                                    else CurrentWindowPtr = BrowserProcess.MainWindowHandle;
                                    if (!changed)
                                        changed = true;
                                    // Removed from the static list too, so any controller may
                                    // claim the handle again.
                                    if (GlobalWindowPtrList.Contains(wp.Handle))
                                        GlobalWindowPtrList.Remove(wp.Handle);
                                    WindowPtrList.Remove(wp);
                                }
                            }
                        }
                        catch (Exception edx)
                        {
                            result.Error = edx.Message;
                        }
                    }
                }
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 关闭空白TAB窗口 (同步阻塞)
        /// </summary>
        public BrowserResult CloseEmptyTabs()
        {
            BrowserResult result = new BrowserResult();
            try
            {
                Command cmd = new Command()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "CloseEmptyTabs"
                };
                // Blank tabs are closed by the extension; this method passes through its reply and
                // leaves both window caches untouched.
                var r = Execute<JsResult>(cmd);
                if (!string.IsNullOrEmpty(r.Data))
                {
                    result.Data = r.Data;
                }
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 关闭上一个操作的TAB窗口 (同步阻塞)
        /// </summary>
        public BrowserResult CloseLastOpenTab(bool IsNewWindow = false)
        {
            var result = new BrowserResult();
            try
            {
                var cmd = new Command()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "CloseLastOpenTab"
                };
                var r = Execute<JsResult>(cmd);
                if (!string.IsNullOrEmpty(r.Data))
                {
                    result.Data = r.Data;
                    // With IsNewWindow, the reply "title|||||url" names the closed tab. If it is
                    // cached, focus steps back to the previous entry through GetCureentPtr, or to
                    // the main window for the first entry, and the entry is dropped from both
                    // lists.
                    if (IsNewWindow)
                    {
                        try
                        {
                            string[] strs = r.Data.Split(new string[] { "|||||" }, StringSplitOptions.None);
                            if (WindowPtrList.Any(aa => aa.Title.Equals(strs[0]) && aa.Url.Equals(strs[1])))
                            {
                                var wp = WindowPtrList.FirstOrDefault(aa => aa.Title.Equals(strs[0])
                                && aa.Url.Equals(strs[1]));
                                var index = WindowPtrList.IndexOf(wp);
                                if (index > 0)
                                    GetCureentPtr(WindowPtrList[index - 1], false);
                                else CurrentWindowPtr = BrowserProcess.MainWindowHandle;
                                if (GlobalWindowPtrList.Contains(wp.Handle))
                                    GlobalWindowPtrList.Remove(wp.Handle);
                                WindowPtrList.Remove(wp);
                            }
                        }
                        catch (Exception edx)
                        {
                            result.Error = edx.Message;
                        }
                    }
                }
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 循环执行方法，如果方法返回true就结束执行
        /// </summary>
        /// <param name="func">执行的方法</param>
        /// <param name="LoopCount">执行循环次数</param>
        /// <param name="IntervalTime">循环的间隔时间，单位：s</param>
        public bool LoopRunFunction(Func<bool> func, int LoopCount = 60, int IntervalTime = 1)
        {
            // Sleeps before each attempt, so even a first-try success takes IntervalTime seconds.
            // Example: the defaults 60 and 1 allow up to 60 attempts over roughly a minute plus
            // call time. Exceptions from func are printed and count as a failed attempt, and
            // Dispose ends the loop with false.
            int count = 0;
            while (count++ < LoopCount)
            {
                if (StopAllThreads)
                {
                    break;
                }
                Thread.Sleep(IntervalTime * 1000);
                try
                {
                    if (func.Invoke())
                        return true;
                }
                catch (Exception exx)
                {
                    Console.WriteLine(exx.Message);
                }
            }
            return false;
        }
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        public BrowserResult FindControl(string name, string selector, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false)
        {
            var result = new BrowserResult();
            // The script stores the chosen element as window.<name> and evaluates to that name
            // when found, or to null otherwise; callers compare DataStr with the name they passed
            // to know whether a match exists.
            if (string.IsNullOrEmpty(name))
            {
                result.Error = "Control name can't be empty!";
                return result;
            }
            // Filters become JavaScript continue statements in the candidate loop. A candidate
            // lacking the attribute is skipped. Then notext skips values containing the text, text
            // skips values lacking it, and regexp skips values not matching the case-insensitive
            // pattern. Example: innerText with text "Login" gives
            // if(obj.innerText==undefined){continue;}if(obj.innerText.indexOf('Login')<0){continue;}.
            string temp = "";
            if (filters != null && filters.Count > 0)
            {
                foreach (var info in filters)
                {
                    //处理attribute不存在的情况
                    temp += $"if(obj.{info.attribute}==undefined)" + "{continue;}";

                    if (info.matchType == MatchType.notext)
                        temp += $"if(obj.{info.attribute}.indexOf('{info.value.Replace("'", Tool.SingleQuotationMarks)}')>=0)" + "{continue;}";
                    else if (info.matchType == MatchType.text)
                        temp += $"if(obj.{info.attribute}.indexOf('{info.value.Replace("'", Tool.SingleQuotationMarks)}')<0)" + "{continue;}";
                    else if (info.matchType == MatchType.regexp)
                        temp += $"if(obj.{info.attribute}.search(/{info.value.Replace("'", Tool.SingleQuotationMarks)}/i)<0)" + "{continue;}";
                }
            }
            string jsFind = string.Empty;
            // CSS path: querySelectorAll runs on document or on the parent expression, which is
            // inserted verbatim and must name something in scope, such as a name stored by an
            // earlier FindControl. The index-th filtered match (0-based) is stored. Example: index
            // 2 with five matches stores the third, and index 5 stores nothing, so the script
            // yields null.
            if (!IsXpath)
            {
                jsFind = $"var arr={(string.IsNullOrEmpty(parent)?"document":parent)}.querySelectorAll('{selector.Replace("'", Tool.SingleQuotationMarks)}'); var find_name=null; var finds=[]; for(var i=0;i<arr.length;i++)" +
               "{var obj=arr[i]; " + temp + " finds.push(obj); } " +
               " for(var i=0;i<finds.length;i++){var obj=finds[i];" +
               " if(i==" + index + "){ window." + name + "=obj;" +
               " find_name='" + name + "'; break;}} find_name;";
            }
            else
            {
                // XPath path: takes the first node in document order under
                // document.documentElement or window.<parent>; the filter clauses and index are
                // not part of this script.
                jsFind = $"var obj = new XPathEvaluator().evaluate('{selector.Replace("'", Tool.SingleQuotationMarks)}', {(string.IsNullOrEmpty(parent) ? "document.documentElement" : "window." + parent)}, null, XPathResult.FIRST_ORDERED_NODE_TYPE, null).singleNodeValue; var find_name=null; if(obj != null){{window.{name}=obj;find_name='{name}'}} find_name;";
            }
            try
            {
                // The frame guard wraps the search the same way ExecuteJs wraps scripts, so a
                // frame whose document lacks a match for the selector stores nothing.
                var cmd = new JsCommand()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "Js",
                    Js = string.IsNullOrEmpty(frameInnerElementSelector) ? "{" + jsFind + "}":"if(document.querySelectorAll('" + frameInnerElementSelector.Replace("'", Tool.SingleQuotationMarks) + "').length>0){" + jsFind + "}",
                    AllFrames = allFrames
                };
                var r = Execute<JsResult>(cmd);
                result.Data = r.Data;
                result.DataStr = r.Data;
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 等待查找某个元素出现
        /// </summary>
        /// <param name="name">指定节点的name</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        /// <param name="LoopCount">循环的执行次数</param>
        /// <param name="IntervalTime">循环间隔时间，单位：s。默认1s</param>
        public BrowserResult PageLoadWait(string name, string selector, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null,
            bool IsXpath = false, int LoopCount = 60, int IntervalTime = 1)
        {
            // Repeats FindControl through LoopRunFunction until it yields the given name. result
            // keeps the last value seen, and Success is derived from it being non-empty. An empty
            // name skips the search and returns "Not Find Control".
            string result = string.Empty;
            if (!string.IsNullOrEmpty(name))
            {
                LoopRunFunction(() =>
                {
                    result = FindControl(name, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
                    if (!string.IsNullOrEmpty(result) && result.Equals(name)) return true;
                    else return false;


                }, LoopCount, IntervalTime);
            }
            // Data and DataStr both hold the last FindControl value seen, or the empty string when
            // nothing ran or matched.
            return new BrowserResult()
            {
                Data = result,
                DataStr = result,
                Success = !string.IsNullOrEmpty(result),
                Error = string.IsNullOrEmpty(result) ? "Not Find Control" : ""
            };
        }
        /// <summary>
        /// 获取当前页面的html
        /// </summary>
        public BrowserResult GetPageHtml(bool allFrames = false, string frameInnerElementSelector = null)
        {
            // The page text comes back as the script result through ExecuteJs, so frame selection
            // follows ExecuteJs's guard rules.
            return ExecuteJs("document.documentElement.outerHTML", allFrames, frameInnerElementSelector);
        }
        /// <summary>
        /// 获取当前页面的title
        /// </summary>
        public BrowserResult GetPageTitle(bool allFrames = false, string frameInnerElementSelector = null)
        {
            return ExecuteJs("document.title", allFrames, frameInnerElementSelector);
        }
        /// <summary>
        /// 获取当前页面body的html
        /// </summary>
        public BrowserResult GetPageBodyHtml(bool allFrames = false, string frameInnerElementSelector = null)
        {
            return ExecuteJs("document.body.outerHTML", allFrames, frameInnerElementSelector);
        }
        /// <summary>
        /// 获取当前页面的url
        /// </summary>
        public BrowserResult GetPageUrl(bool allFrames = false, string frameInnerElementSelector = null)
        {
            return ExecuteJs("document.location.href", allFrames, frameInnerElementSelector);
        }
        /// <summary>
        /// 获得指定name的属性值
        /// </summary>
        public BrowserResult GetOneText(string name, string property, bool allFrames)
        {
            // Reads name.property when window.<name> is set. The if-block's completion value
            // becomes the script result, so an unset name gives no value.
            return ExecuteJs($"if(window.{name}!=null" + "){" + name + $".{property};" + "}", allFrames);
        }
        /// <summary>
        /// 获得单个的属性值
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="property">属性</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult GetOneText(string selector, string property, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false)
        {
            var result = new BrowserResult();
            // A random five-hex-digit suffix keeps each lookup's global name distinct. The element
            // is read through the name overload only when FindControl returned exactly that name.
            string findItemName = "GetOneText" + Guid.NewGuid().ToString("N").Substring(0, 5);
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName))
                result = GetOneText(rName, property, allFrames);
            else
                result.Error = "Not Find Control";
            return result;
        }        
        /// <summary>
        /// 获得多个的属性值
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="property">属性</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult GetSomeText(string selector, string property, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false)
        {
            var result = new BrowserResult();
            List<string> texts = new List<string>();
            // Uses the same filter clauses as FindControl, but every filtered match's property is
            // collected. The script evaluates to their JSON array text, which is deserialized into
            // List<string>.
            string temp = "";
            if (filters != null && filters.Count > 0)
            {
                foreach (var info in filters)
                {
                    //处理attribute不存在的情况
                    temp += $"if(obj.{info.attribute}==undefined)" + "{continue;}";

                    if (info.matchType == MatchType.notext)
                        temp += $"if(obj.{info.attribute}.indexOf('{info.value.Replace("'", Tool.SingleQuotationMarks)}')>=0)" + "{continue;}";
                    else if (info.matchType == MatchType.text)
                        temp += $"if(obj.{info.attribute}.indexOf('{info.value.Replace("'", Tool.SingleQuotationMarks)}')<0)" + "{continue;}";
                    else if (info.matchType == MatchType.regexp)
                        temp += $"if(obj.{info.attribute}.search(/{info.value.Replace("'", Tool.SingleQuotationMarks)}/i)<0)" + "{continue;}";
                }
            }
            string jsFind = string.Empty;
            if (!IsXpath)
            {
                jsFind = $"var arr={(string.IsNullOrEmpty(parent) ? "document" : parent)}.querySelectorAll('{selector.Replace("'", Tool.SingleQuotationMarks)}'); var finds=[]; for(var i=0;i<arr.length;i++)" +
               "{var obj=arr[i]; " + temp + " finds.push(obj); } " +
               " var list=[];" +
               " for(var i=0;i<finds.length;i++){var obj=finds[i]; "
               + $" list.push(obj.{property});" + "}" +
               " JSON.stringify(list);";
            }
            else
            {
                // In the XPath iterator, iterateNext is called before the filter clauses run, so a
                // continue still advances to the next node instead of looping on the same one.
                jsFind = $"var arr = new XPathEvaluator().evaluate('{selector.Replace("'", Tool.SingleQuotationMarks)}', {(string.IsNullOrEmpty(parent) ? "document.documentElement" : "window." + parent)}, null, XPathResult.ORDERED_NODE_ITERATOR_TYPE, null); var finds=[];var list=[]; if(arr){{ var node = arr.iterateNext(); while(node)" +
                    "{ var obj=node; node=arr.iterateNext(); " + temp + " finds.push(obj); } for(var i=0;i<finds.length;i++){var obj=finds[i]; "
               + $" list.push(obj.{property});"
               + "}} JSON.stringify(list);";
            }
            try
            {
                var cmd = new JsCommand()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "Js",
                    Js = string.IsNullOrEmpty(frameInnerElementSelector) ? "{" + jsFind + "}" : "if(document.querySelectorAll('" + frameInnerElementSelector.Replace("'", Tool.SingleQuotationMarks) + "').length>0){" + jsFind + "}",
                    AllFrames = allFrames
                };
                var r = Execute<JsResult>(cmd);
                // A reply that is not a JSON array makes the deserializer throw, and the message
                // ends up in Error.
                texts = JsonConvert.DeserializeObject<List<string>>(r.Data);
                result.Success = true;
                result.Data = texts;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 单击事件
        /// </summary>
        /// <param name="name">指定节点的name</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        public BrowserResult ControlClickOperate(string name, bool allFrames)
        {
            // Calls the element's own click() method through ControlOperate rather than
            // dispatching a synthetic MouseEvent.
            return ControlOperate(name, "click", allFrames);
        }

        /// <summary>
        /// 单击事件
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult ControlClickOperate(string selector, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false)
        {
            var result = new BrowserResult();
            // The usual find-then-act pattern: a random name, FindControl, then the name overload
            // only when the script returned that name.
            string findItemName = "Click" + Guid.NewGuid().ToString("N").Substring(0, 5);
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName))
                return ControlClickOperate(rName, allFrames);
            else
            {
                result.Error = "Not Find Control";
                return result;
            }
        }

        /// <summary>
        /// 触屏事件
        /// </summary>
        /// <param name="name">指定节点的name</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        public BrowserResult ControlTouchOperate(string name, bool allFrames)
        {
            // Activates the current window, then picks a random point inside the element's
            // viewport rectangle. Random.Next(1, width) gives an offset of 1..width-1 pixels;
            // example: x=100, width=40 gives 101..139. GetRect's own result is returned when the
            // rectangle is unavailable.
            Win32Control.Win32ActiveWindow(CurrentWindowPtr, 500);
            var rectR = GetRect(name, allFrames);
            if (rectR.Data == null) return rectR;
            var rect = rectR.Data as BrowserRect;
            int x = (int)rect.x + Random.Next(1, (int)rect.width);
            int y = (int)rect.y + Random.Next(1, (int)rect.height);
            // The script dispatches one touchstart and three touchmove events at the C# point,
            // with each move 10 px lower than the last (10, 20, 30), and then scrolls the window
            // to y=30.
            var js = "function touchstart(x, y, number) {var touch = new Touch({identifier: number,target: window." + name + ", clientX: " + x.ToString() + ",clientY: " + y.ToString() + "}); var event = new TouchEvent('touchstart', {touches: [touch],targetTouches: [touch],changedTouches: [touch]});document.body.dispatchEvent(event); }" +
                "function touchmove(x, y, interval, number){var touch = new Touch({identifier: number,target: window." + name + ", clientX: " + x.ToString() + ",clientY: " + y.ToString() + " + interval }); var event = new TouchEvent('touchmove', {touches: [touch],targetTouches: [touch],changedTouches: [touch]});document.body.dispatchEvent(event); }" +
                "function touch(){var x = 200,y = 200,number = 1, interval = 10; touchstart(x, y, number); number++;touchmove(x, y, interval, number);number++;interval += 10;touchmove(x, y, interval, number);number++; interval += 10;touchmove(x, y, interval, number);window.scroll(0, interval);}touch();";
            return ExecuteJs(js, allFrames);
        }
        /// <summary>
        /// 触屏事件
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult ControlTouchOperate(string selector, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false)
        {
            var result = new BrowserResult();
            string findItemName = "Touch" + Guid.NewGuid().ToString("N").Substring(0, 5);
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName))
                return ControlTouchOperate(rName, allFrames);
            else
            {
                result.Error = "Not Find Control";
                return result;
            }
        }
        /// <summary>
        /// 真实鼠标点击
        /// </summary>
        /// <param name="name">指定节点的name</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        public BrowserResult ControlMouseClickOperate(string name, bool allFrames, bool isRightClick = false)
        {
            var result = new BrowserResult();
            try
            {

                try
                {


                    RealMouseClickLog("【真实鼠标点击】开始");

                    RealMouseClickLog(string.Format("【真实鼠标点击】激活窗口：{0}", CurrentWindowPtr));
                    // The window is brought forward first so the real click below lands on the
                    // browser.
                    Win32Control.Win32ActiveWindow(CurrentWindowPtr, 500);

                    var rectR = GetRect(name, allFrames);
                    if (rectR.Data == null)
                    {
                        RealMouseClickLog("【真实鼠标点击】获取标签位置和大小失败");
                        return rectR;
                    }
                    var rect = rectR.Data as BrowserRect;

                    // Screen x is the element centre plus window.screenX and a fixed +10; screen y
                    // is the centre plus screenY, the chrome height (outerHeight - innerHeight)
                    // and a fixed -8. Example: x=100,w=50, screenX=0 gives 135; y=200,h=40,
                    // screenY=0, chrome 80 gives 292.
                    int x = (int)rect.x + (int)rect.width / 2 + 10 + Convert.ToInt32(ExecuteJs("(window.screenX)").DataStr);
                    int y = (int)rect.y + (int)rect.height / 2 - 8 + Convert.ToInt32(ExecuteJs("(window.screenY + window.outerHeight - window.innerHeight)").DataStr);
                    RealMouseClickLog(string.Format("【真实鼠标点击】点击屏幕位置：{0},{1}", x, y));
                    // The screen coordinates, the 500 value and the right-button flag are handed
                    // to Win32MouseClick for a real cursor click.
                    Win32Control.Win32MouseClick(x, y, 500, isRightClick);
                    result.Success = true;
                }
                catch (Exception ex)
                {
                    result.Error = ex.Message;
                }
            }
            finally
            {

                RealMouseClickLog("【真实鼠标点击】结束");
            }
            return result;
        }
        /// <summary>
        /// 真实鼠标点击
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult ControlMouseClickOperate(string selector, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false, bool isRightClick = false)
        {
            var result = new BrowserResult();
            string findItemName = "MouseClick" + Guid.NewGuid().ToString("N").Substring(0, 5);
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName))
                return ControlMouseClickOperate(rName, allFrames, isRightClick);
            else
            {
                result.Error = "Not Find Control";
                return result;
            }
        }

        /// <summary>
        /// 真实鼠标点击2
        /// </summary>
        /// <param name="name">指定节点的name</param>
        public BrowserResult ControlMouseClickOperate2(string name, bool allFrames, bool moveto = true, BrowserResult Rect = null)
        {
            var result = new BrowserResult();
            try
            {
                try
                {
                    // scrollIntoView runs in the top frame only (allFrames false). The 100 ms
                    // pause that follows lets the scroll settle before the rectangle is measured.
                    if (moveto)
                    {
                        string js = "if(window." + name + "!=null){" + name + ".scrollIntoView(true);}";
                        ExecuteJs(js, false);
                    }
                    System.Threading.Thread.Sleep(100);
                    var rectR = GetRect(name, allFrames);
                    if (rectR.Data == null) return rectR;
                    var rect = rectR.Data as BrowserRect;
                    Point point;
                    // Inside frames, the element's rectangle is relative to its own frame, so the
                    // frame element's rectangle, passed in as Rect, is added by GetElementPoint.
                    if (allFrames)
                    {
                        // With allFrames and no frame rectangle, the method fails here rather than
                        // falling back to top-frame coordinates.
                        if (Rect == null || Rect.Data == null)
                        {
                            result.Error = "Iframe Rect is empty";
                            return result;
                        }
                        var iframerect = Rect.Data as BrowserRect;
                        point = GetElementPoint(rect, iframerect);
                    }
                    else
                    {
                        point = GetElementPoint(rect, null);
                    }
                    Win32Control.Win32ActiveWindow(CurrentWindowPtr, 100);
                    //鼠标消息使用窗口客户区坐标
                    Win32Control.ScreenToClient(CurrentWindowPtr, ref point);
                    // lParam packs client x in the low 16 bits and y in the high 16 bits. Example:
                    // (120, 300) gives 120 + (300 << 16) = 19660920. Posted messages click without
                    // moving the real cursor.
                    Win32Control.PostMessage(CurrentWindowPtr, Win32Control.WM_LBUTTONDOWN, 0, point.X + (point.Y << 16));
                    System.Threading.Thread.Sleep(100);
                    Win32Control.PostMessage(CurrentWindowPtr, Win32Control.WM_LBUTTONUP, 0, point.X + (point.Y << 16));
                    System.Threading.Thread.Sleep(100);
                    result.Success = true;
                }
                catch (Exception ex)
                {
                    result.Error = ex.Message;
                }
            }
            finally
            {
            }
            return result;
        }
        /// <summary>
        /// 真实鼠标点击2
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult ControlMouseClickOperate2(string selector, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false, bool isRightClick = false)
        {
            var result = new BrowserResult();
            string findItemName = "MouseClick2" + Guid.NewGuid().ToString("N").Substring(0, 5);
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName))
            {
                // With allFrames, frameInnerElementSelector is also used as a CSS selector for the
                // frame element itself in the top document, and its rectangle becomes the offset
                // for the inner element.
                if (allFrames)
                {
                    string findIframeItemName = "IframeRect" + Guid.NewGuid().ToString("N").Substring(0, 5);
                    var rIFrameName = FindControl(findIframeItemName, frameInnerElementSelector, null, 0, null, false, null, false).DataStr;
                    if (!string.IsNullOrEmpty(rIFrameName) && rIFrameName.Equals(findIframeItemName))
                    {
                        var rRect = GetRect(rIFrameName, allFrames);
                        return ControlMouseClickOperate2(rName, allFrames, Rect: rRect);
                    }
                    else result.Error = "Not Find Iframe Control";
                }
                else return ControlMouseClickOperate2(rName, allFrames);
            }
            else result.Error = "Not Find Control";
            return result;
        }
        /// <summary>
        /// 真实鼠标点击3
        /// </summary>
        /// <param name="name">指定节点的name</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        public BrowserResult ControlMouseClickOperate3(string name, bool allFrames, bool moveto = true, int scroll = -150, BrowserResult Rect = null)
        {
            var result = new BrowserResult();
            try
            {
                // After scrollIntoView aligns the element to the top, scrollBy moves the page by
                // scroll pixels. The default -150 leaves the element 150 px below the top edge
                // when the page can scroll that far.
                if (moveto)
                {
                    string js = "if(window." + name + "!=null){" + name + ".scrollIntoView(true);}";
                    ExecuteJs(js, false);
                    if (scroll != 0)
                    {
                        js = string.Format("window.scrollBy(0,{0});", scroll);
                        ExecuteJs(js, false);
                    }
                }
                System.Threading.Thread.Sleep(100);
                int x = 0, y = 0;
                // Frame case: the centre plus the fixed +10/-8 offsets, the chrome height and the
                // frame's rectangle. The values are posted as client coordinates with no
                // ScreenToClient step.
                if (allFrames)
                {
                    var rectR = GetRect(name, allFrames);
                    if (rectR.Data == null) return rectR;
                    var rect = rectR.Data as BrowserRect;
                    if (allFrames)
                    {
                        if (Rect == null || Rect.Data == null)
                        {
                            result.Error = "Iframe Rect is empty";
                            return result;
                        }
                        var iframerect = Rect.Data as BrowserRect;
                        int gj = Convert.ToInt32(ExecuteJs("(window.outerHeight - window.innerHeight)").DataStr);
                        x = (int)rect.x + (int)rect.width / 2 + 10 + (int)iframerect.x;
                        y = (int)rect.y + (int)rect.height / 2 - 8 + gj + (int)iframerect.y;
                    }
                }
                else
                {
                    // Non-frame case: GetRect with addTool adds the chrome height to y, and the
                    // centre is used. Example: rect y=100, h=20, chrome 80 gives y=190.
                    var rectR = GetRect(name, allFrames, true);
                    if (rectR.Data == null) return rectR;
                    var rect = rectR.Data as BrowserRect;
                    x = Convert.ToInt32(rect.x + rect.width / 2);
                    y = Convert.ToInt32(rect.y + rect.height / 2);
                }

                System.Threading.Thread.Sleep(100);
                Win32Control.PostMessage(CurrentWindowPtr, Win32Control.WM_LBUTTONDOWN, 0, x + (y << 16));
                System.Threading.Thread.Sleep(100);
                Win32Control.PostMessage(CurrentWindowPtr, Win32Control.WM_LBUTTONUP, 0, x + (y << 16));
                System.Threading.Thread.Sleep(100);
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 真实鼠标点击3
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult ControlMouseClickOperate3(string selector, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null,
            bool IsXpath = false, bool moveto = true, int scroll = -150, BrowserResult appendRect = null)
        {
            var result = new BrowserResult();
            string findItemName = "MouseClick2" + Guid.NewGuid().ToString("N").Substring(0, 5);
            // Unlike the other selector overloads, the element search is made without the frame
            // guard (null). frameInnerElementSelector only locates the frame element whose
            // rectangle offsets the click; without it, appendRect is passed through unchanged.
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, null, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName))
            {
                if (!string.IsNullOrEmpty(frameInnerElementSelector))
                {
                    string findIframeItemName = "IframeRect" + Guid.NewGuid().ToString("N").Substring(0, 5);
                    var rIFrameName = FindControl(findIframeItemName, frameInnerElementSelector, null, 0, null, false, null, false).DataStr;
                    if (!string.IsNullOrEmpty(rIFrameName) && rIFrameName.Equals(findIframeItemName))
                    {
                        var rRect = GetRect(rIFrameName, allFrames);
                        return ControlMouseClickOperate3(rName, allFrames, moveto, scroll, rRect);
                    }
                    else result.Error = "Not Find Iframe Control";
                }
                else return ControlMouseClickOperate3(rName, allFrames, moveto, scroll, appendRect);
            }
            else result.Error = "Not Find Control";
            return result;
        }

        /// <summary>
        /// 真实鼠标拖拽
        /// </summary>
        /// <param name="name">指定节点的name</param>
        public BrowserResult ControlDragOperate(string name, Point MovePoint, int WaitTime, bool allFrames, BrowserResult Rect = null)
        {
            var result = new BrowserResult();
            try
            {
                // Restores a minimised window, brings it forward and waits 500 ms, because the
                // drag below moves the real cursor and acts on whatever window is under it.
                if (Win32Control.IsIconic(CurrentWindowPtr) == 1)
                    Win32Control.ShowWindow(CurrentWindowPtr, Win32Control.SW_RESTORE);
                Win32Control.SetForegroundWindow(CurrentWindowPtr);
                Win32Control.SetActiveWindow(CurrentWindowPtr);
                System.Threading.Thread.Sleep(500);

                var rectR = GetRect(name, allFrames);
                if (rectR.Data == null) return rectR;
                var rect = rectR.Data as BrowserRect;
                Point point;
                if (allFrames)
                {
                    if (Rect == null || Rect.Data == null)
                    {
                        result.Error = "Iframe Rect is empty";
                        return result;
                    }
                    var iframerect = Rect.Data as BrowserRect;
                    point = GetElementPoint(rect, iframerect);
                }
                else
                {
                    point = GetElementPoint(rect, null);
                }
                // Presses at the element point, then makes 99 cursor steps of (MovePoint / 100) *
                // i with integer division, 10 ms apart, then jumps to the exact end, holds
                // WaitTime seconds and releases. A step that is not positive is replaced by 1.
                // Example: X=250 steps by 2 up to 198, then jumps to 250; a move under 100 px or a
                // negative one stays at +1 until the final jump.
                Win32Control.SetCursorPos(point.X, point.Y);
                Win32Control.mouse_event(Win32Control.MOUSEEVENTF_LEFTDOWN, 0, 0, 0, 0);
                for (int i = 1; i < 100; i++)
                {
                    int movex = (MovePoint.X / 100) * i <= 0 ? 1 : (MovePoint.X / 100) * i;
                    int movey = (MovePoint.Y / 100) * i <= 0 ? 1 : (MovePoint.Y / 100) * i;
                    Win32Control.SetCursorPos(point.X + movex, point.Y + movey);
                    System.Threading.Thread.Sleep(10);
                }
                Win32Control.SetCursorPos(point.X + MovePoint.X, point.Y + MovePoint.Y);
                System.Threading.Thread.Sleep(WaitTime * 1000);
                Win32Control.mouse_event(Win32Control.MOUSEEVENTF_LEFTUP, 0, 0, 0, 0);
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            finally
            {
            }
            return result;
        }
        /// <summary>
        /// 真实鼠标拖拽
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult ControlDragOperate(string selector, Point MovePoint, int WaitTime, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false)
        {
            var result = new BrowserResult();
            string findItemName = "MouseDrag" + Guid.NewGuid().ToString("N").Substring(0, 5);
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName))
            {
                // Same frame-rectangle lookup as the ControlMouseClickOperate2 selector overload,
                // with the frame element found by frameInnerElementSelector in the top document.
                if (allFrames)
                {
                    string findIframeItemName = "IframeRect" + Guid.NewGuid().ToString("N").Substring(0, 5);
                    var rIFrameName = FindControl(findIframeItemName, frameInnerElementSelector, null, 0, null, false, null, false).DataStr;
                    if (!string.IsNullOrEmpty(rIFrameName) && rIFrameName.Equals(findIframeItemName))
                    {
                        var rRect = GetRect(rIFrameName, allFrames);
                        return ControlDragOperate(rName, MovePoint, WaitTime, allFrames, rRect);
                    }
                    else result.Error = "Not Find Iframe Control";
                }
                else return ControlDragOperate(rName, MovePoint, WaitTime, allFrames);
            }
            else result.Error = "Not Find Control";
            return result;
        }
        /// <summary>
        /// 真实鼠标拖拽
        /// </summary>
        /// <param name="name">指定节点的name</param>
        public BrowserResult ControlDragOperate2(string name, Point MovePoint, int WaitTime, bool allFrames, BrowserResult Rect = null)
        {
            var result = new BrowserResult();
            try
            {
                if (Win32Control.IsIconic(CurrentWindowPtr) == 1)
                    Win32Control.ShowWindow(CurrentWindowPtr, Win32Control.SW_RESTORE);
                Win32Control.SetForegroundWindow(CurrentWindowPtr);
                Win32Control.SetActiveWindow(CurrentWindowPtr);
                System.Threading.Thread.Sleep(500);

                var rectR = GetRect(name, allFrames);
                if (rectR.Data == null) return rectR;
                var rect = rectR.Data as BrowserRect;
                // Uses the element centre, plus the frame's rectangle inside frames, directly as
                // client coordinates and drives the drag with posted messages instead of the real
                // cursor; every move message carries wParam 5.
                Point point = new Point();
                if (allFrames)
                {
                    if (Rect == null || Rect.Data == null)
                    {
                        result.Error = "Iframe Rect is empty";
                        return result;
                    }
                    var iframerect = Rect.Data as BrowserRect;
                    point.X = (int)rect.x + (int)rect.width / 2 + (int)iframerect.x;
                    point.Y = (int)rect.y + (int)rect.height / 2 + (int)iframerect.y;
                }
                else
                {
                    point.X = Convert.ToInt32(rect.x + rect.width / 2);
                    point.Y = Convert.ToInt32(rect.y + rect.height / 2);
                }
                Win32Control.PostMessage(CurrentWindowPtr, Win32Control.WM_LBUTTONDOWN, 0, point.X + (point.Y << 16));
                for (int i = 1; i < 100; i++)
                {
                    // Same 99-step rule as ControlDragOperate, but each step is an absolute client
                    // position: point plus (MovePoint / 100) * i, or point plus 1 when that
                    // product is not positive.
                    int movex = (MovePoint.X / 100) * i <= 0 ? point.X + 1 : ((MovePoint.X / 100) * i + point.X);
                    int movey = (MovePoint.Y / 100) * i <= 0 ? point.Y + 1 : ((MovePoint.Y / 100) * i + point.Y);
                    Win32Control.PostMessage(CurrentWindowPtr, Win32Control.WM_MOUSEMOVE, 5, movex + (movey << 16));
                    System.Threading.Thread.Sleep(10);
                }
                Win32Control.PostMessage(CurrentWindowPtr, Win32Control.WM_MOUSEMOVE, 5, (MovePoint.X + point.X) + ((MovePoint.Y + point.Y) << 16));
                System.Threading.Thread.Sleep(WaitTime * 1000);
                Win32Control.PostMessage(CurrentWindowPtr, Win32Control.WM_LBUTTONUP, 0, (MovePoint.X + point.X) + ((MovePoint.Y + point.Y) << 16));
                System.Threading.Thread.Sleep(100);
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            finally
            {
            }
            return result;
        }
        /// <summary>
        /// 真实鼠标拖拽
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult ControlDragOperate2(string selector, Point MovePoint, int WaitTime, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false)
        {
            var result = new BrowserResult();
            string findItemName = "MouseDrag2" + Guid.NewGuid().ToString("N").Substring(0, 5);
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName))
            {
                // Frame handling mirrors the other drag overload: the frame element's rectangle is
                // looked up in the top document and passed on as Rect.
                if (allFrames)
                {
                    string findIframeItemName = "IframeRect" + Guid.NewGuid().ToString("N").Substring(0, 5);
                    var rIFrameName = FindControl(findIframeItemName, frameInnerElementSelector, null, 0, null, false, null, false).DataStr;
                    if (!string.IsNullOrEmpty(rIFrameName) && rIFrameName.Equals(findIframeItemName))
                    {
                        var rRect = GetRect(rIFrameName, allFrames);
                        return ControlDragOperate2(rName, MovePoint, WaitTime, allFrames, rRect);
                    }
                    else result.Error = "Not Find Iframe Control";
                }
                else return ControlDragOperate2(rName, MovePoint, WaitTime, allFrames);
            }
            else result.Error = "Not Find Control";
            return result;
        }
        /// <summary>
        /// 真实鼠标拖拽
        /// </summary>
        /// <param name="name">指定节点的name</param>
        public BrowserResult ControlDragOperate2(string name, string DragEndControl, int WaitTime, bool allFrames, BrowserResult Rect = null)
        {
            var result = new BrowserResult();
            try
            {
                if (Win32Control.IsIconic(CurrentWindowPtr) == 1)
                    Win32Control.ShowWindow(CurrentWindowPtr, Win32Control.SW_RESTORE);
                Win32Control.SetForegroundWindow(CurrentWindowPtr);
                Win32Control.SetActiveWindow(CurrentWindowPtr);
                System.Threading.Thread.Sleep(500);

                var rectR = GetRect(name, allFrames);
                if (rectR.Data == null) return rectR;
                var rect = rectR.Data as BrowserRect;
                Point point = new Point();
                if (allFrames)
                {
                    if (Rect == null || Rect.Data == null)
                    {
                        result.Error = "Iframe Rect is empty";
                        return result;
                    }
                    var iframerect = Rect.Data as BrowserRect;
                    point.X = (int)rect.x + (int)rect.width / 2 + (int)iframerect.x;
                    point.Y = (int)rect.y + (int)rect.height / 2 + (int)iframerect.y;
                }
                else
                {
                    point.X = Convert.ToInt32(rect.x + rect.width / 2);
                    point.Y = Convert.ToInt32(rect.y + rect.height / 2);
                }
                // MovePoint is the start centre minus the target centre, so the path runs from
                // point toward point - MovePoint. Example: start (300,200) and target (100,200)
                // give MovePoint (200,0). The steps go 298, 296 ... 102 in x while y stays at 199,
                // and the final move and release land on (100,200).
                Point MovePoint = new Point();
                // DragEndControl is a stored element name, not a selector, so it must already have
                // been set by an earlier FindControl.
                var dtecR = GetRect(DragEndControl, allFrames);
                var dtec = dtecR.Data as BrowserRect;
                //MovePoint为目标中心到元素中心的距离，point - MovePoint即目标中心
                MovePoint.X = point.X - Convert.ToInt32(dtec.x + dtec.width / 2);
                MovePoint.Y = point.Y - Convert.ToInt32(dtec.y + dtec.height / 2);

                Win32Control.PostMessage(CurrentWindowPtr, Win32Control.WM_LBUTTONDOWN, 0, point.X + (point.Y << 16));
                for (int i = 1; i < 100; i++)
                {
                    // MovePoint / 100 is integer division done before the double conversion, so
                    // the step size is always a whole number of pixels.
                    int movex = point.X - (Convert.ToDouble(MovePoint.X / 100) * i <= 0 ? 1 : Convert.ToInt32(Convert.ToDouble(MovePoint.X / 100) * i));
                    int movey = point.Y - (Convert.ToDouble(MovePoint.Y / 100) * i <= 0 ? 1 : Convert.ToInt32(Convert.ToDouble(MovePoint.Y / 100) * i));
                    Win32Control.PostMessage(CurrentWindowPtr, Win32Control.WM_MOUSEMOVE, 5, movex + (movey << 16));
                    System.Threading.Thread.Sleep(10);
                }
                Win32Control.PostMessage(CurrentWindowPtr, Win32Control.WM_MOUSEMOVE, 5, (point.X - MovePoint.X) + ((point.Y - MovePoint.Y) << 16));
                System.Threading.Thread.Sleep(WaitTime * 1000);
                Win32Control.PostMessage(CurrentWindowPtr, Win32Control.WM_LBUTTONUP, 0, (point.X - MovePoint.X) + ((point.Y - MovePoint.Y) << 16));
                System.Threading.Thread.Sleep(100);
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            finally
            {
            }
            return result;
        }
        /// <summary>
        /// 真实鼠标拖拽
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult ControlDragOperate2(string selector, string DragEndControl, int WaitTime, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false)
        {
            var result = new BrowserResult();
            string findItemName = "MouseDrag2" + Guid.NewGuid().ToString("N").Substring(0, 5);
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName))
            {
                // Same frame-rectangle lookup as the other ControlDragOperate2 selector overload;
                // DragEndControl is passed through untouched as a name.
                if (allFrames)
                {
                    string findIframeItemName = "IframeRect" + Guid.NewGuid().ToString("N").Substring(0, 5);
                    var rIFrameName = FindControl(findIframeItemName, frameInnerElementSelector, null, 0, null, false, null, false).DataStr;
                    if (!string.IsNullOrEmpty(rIFrameName) && rIFrameName.Equals(findIframeItemName))
                    {
                        var rRect = GetRect(rIFrameName, allFrames);
                        return ControlDragOperate2(rName, DragEndControl, WaitTime, allFrames, rRect);
                    }
                    else result.Error = "Not Find Iframe Control";
                }
                else return ControlDragOperate2(rName, DragEndControl, WaitTime, allFrames);
            }
            else result.Error = "Not Find Control";
            return result;
        }
        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="name">指定节点的name</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        public BrowserResult ControlDoubleClickOperate(string name, bool allFrames)
        {
            // Dispatches a bubbling, cancelable dblclick MouseEvent on the element; no separate
            // click events are sent before it.
            return ExecuteJs("if(window." + name + "!=null){window." + name + ".dispatchEvent(new MouseEvent('dblclick', {bubbles:true,cancelable:true,view:window}));}", allFrames);
        }

        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult ControlDoubleClickOperate(string selector, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false)
        {
            var result = new BrowserResult();
            string findItemName = "DBLClick" + Guid.NewGuid().ToString("N").Substring(0, 5);
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName))
                return ControlDoubleClickOperate(rName, allFrames);
            else
            {
                result.Error = "Not Find Control";
                return result;
            }
        }

        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="name">指定节点的name</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        public BrowserResult ControlMouseDoubleClickOperate(string name, bool allFrames)
        {
            // Dispatches one click event whose detail is 2, the click count that the second click
            // of a double click carries.
            return ExecuteJs("if(window." + name + "!=null){window." + name + ".dispatchEvent(new MouseEvent('click', {bubbles:true,cancelable:true,view:window,detail:2}));}", allFrames);
        }

        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult ControlMouseDoubleClickOperate(string selector, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false)
        {
            var result = new BrowserResult();
            string findItemName = "MouseDBLClick" + Guid.NewGuid().ToString("N").Substring(0, 5);
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName))
                return ControlMouseDoubleClickOperate(rName, allFrames);
            else
            {
                result.Error = "Not Find Control";
                return result;
            }
        }
        /// <summary>
        /// 虚拟鼠标移动
        /// </summary>
        /// <param name="name">指定节点的name</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        public BrowserResult ControlMouseMoveOperate(string name, int time, bool allFrames)
        {
            var result = new BrowserResult();
            try
            {
                // Activation targets the main window, not CurrentWindowPtr. The real cursor is
                // then placed at the same screen point ControlMouseClickOperate would click and
                // left there for time seconds.
                Win32Control.Win32ActiveWindow(BrowserProcess.MainWindowHandle, 500);

                var rectR = GetRect(name, allFrames);
                if (rectR.Data == null) return rectR;
                var rect = rectR.Data as BrowserRect;

                int x = (int)rect.x + (int)rect.width / 2 + 10 + Convert.ToInt32(ExecuteJs("(window.screenX)").DataStr);
                int y = (int)rect.y + (int)rect.height / 2 - 8 + Convert.ToInt32(ExecuteJs("(window.screenY + window.outerHeight - window.innerHeight)").DataStr);
                Win32Control.SetCursorPos(x, y);
                System.Threading.Thread.Sleep(time * 1000);

                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            finally
            {
            }
            return result;
        }
        /// <summary>
        /// 虚拟鼠标移动
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult ControlMouseMoveOperate(string selector, int time, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false)
        {
            var result = new BrowserResult();
            string findItemName = "MouseMove" + Guid.NewGuid().ToString("N").Substring(0, 5);
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName))
                return ControlMouseMoveOperate(rName, time, allFrames);
            else
            {
                result.Error = "Not Find Control";
                return result;
            }
        }
        /// <summary>
        /// 控件滚位置到最上方
        /// </summary>
        /// <param name="name">指定节点的name</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        public BrowserResult ControlScrollTop(string name, bool allFrames)
        {
            // Scrolling to 0 first makes getBoundingClientRect().y equal to the element's document
            // offset, so the second scroll puts its top edge at the viewport top.
            return ExecuteJs("if(window." + name + "!=null){window.scroll(0, 0);window.scroll(0, window." + name + ".getBoundingClientRect().y);}", allFrames);
        }

        /// <summary>
        /// 控件滚位置到最上方
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult ControlScrollTop(string selector, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false)
        {
            var result = new BrowserResult();
            string findItemName = "ScrollTop" + Guid.NewGuid().ToString("N").Substring(0, 5);
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName))
                return ControlScrollTop(rName, allFrames);
            else
            {
                result.Error = "Not Find Control";
                return result;
            }
        }

        /// <summary>
        /// 控件滚位置到最下方
        /// </summary>
        /// <param name="name">指定节点的name</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        public BrowserResult ControlScrollBottom(string name, bool allFrames)
        {
            // Bottom alignment: after resetting to 0, the window scrolls to top + height -
            // innerHeight. Example: top 1500, height 100 and innerHeight 800 scroll to 800, so the
            // element's bottom meets the viewport bottom.
            return ExecuteJs("if(window." + name + "!=null){window.scroll(0, 0);window.scroll(0, window." + name + ".getBoundingClientRect().y - window.innerHeight + window." + name + ".getBoundingClientRect().height);}", allFrames);
        }

        /// <summary>
        /// 控件滚位置到最下方
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult ControlScrollBottom(string selector, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false)
        {
            var result = new BrowserResult();
            string findItemName = "ScrollBottom" + Guid.NewGuid().ToString("N").Substring(0, 5);
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName))
                return ControlScrollBottom(rName, allFrames);
            else
            {
                result.Error = "Not Find Control";
                return result;
            }
        }
        /// <summary>
        /// 控件滚动指定距离
        /// </summary>
        /// <param name="name">指定节点的name</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        public BrowserResult ControlScrollPx(string name, int MovePx, bool allFrames)
        {
            // Changes the element's own scrollTop, which scrolls its content rather than the
            // window; negative values scroll up.
            return ExecuteJs("if(window." + name + "!=null){ window." + name + ".scrollTop += " + MovePx.ToString() + ";}", allFrames);
        }

        /// <summary>
        /// 控件滚动指定距离
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult ControlScrollPx(string selector, int MovePx, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false)
        {
            var result = new BrowserResult();
            string findItemName = "ScrollPx" + Guid.NewGuid().ToString("N").Substring(0, 5);
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName))
                return ControlScrollPx(rName, MovePx, allFrames);
            else
            {
                result.Error = "Not Find Control";
                return result;
            }
        }
        /// <summary>
        /// 控件操作
        /// </summary>
        /// <param name="name">指定的name</param>
        /// <param name="eventName">对应的HTML事件属性名，例如：click,dblclick,focus,blur等</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        public BrowserResult ControlOperate(string name, string eventName, bool allFrames)
        {
            // eventName is called as a method on the element, for example click(), focus() or
            // blur(); nothing happens when window.<name> is unset.
            return ExecuteJs("if(window." + name + "!=null){" + name + "." + eventName + "()}", allFrames);
        }
        /// <summary>
        /// 设置Cookie
        /// </summary>
        public BrowserResult SetCookie(string json)
        {
            var result = new BrowserResult();
            try
            {
                // The cookie JSON is forwarded as is. This Id has only 5 hex digits, which
                // Request's substring match still finds in the reply.
                var cmd = new CookieCommand()
                {
                    Id = Guid.NewGuid().ToString("N").Substring(0, 5),
                    Name = "SetCookie",
                    Cookies = json
                };
                var r = Execute<JsResult>(cmd);
                result.Success = true;
                result.Data = r.Data;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }

        public BrowserResult GetCookie(string url)
        {
            var result = new BrowserResult();
            try
            {
                // Url tells the extension which site's cookies to return, and the raw reply goes
                // into Data.
                var cmd = new CookieCommand()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "GetCookie",
                    Url = url
                };
                var r = Execute<JsResult>(cmd);
                result.Success = true;
                result.Data = r.Data;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }

        public BrowserResult GetAllCookie()
        {
            var result = new BrowserResult();
            try
            {
                var cmd = new Command()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "GetAllCookie"
                };
                var r = Execute<JsResult>(cmd);
                result.Success = true;
                result.Data = r.Data;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 清空Cookie
        /// </summary>
        public BrowserResult ClearCookies()
        {
            var result = new BrowserResult();
            try
            {
                // Command name ClearCookie; the reply, if any, is passed through in Data.
                var cmd = new Command()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "ClearCookie"
                };
                var r = Execute<JsResult>(cmd);
                result.Success = true;
                result.Data = r.Data;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 设置控件Value
        /// </summary>
        /// <param name="name">指定节点的name</param>
        /// <param name="property">属性名称</param>
        /// <param name="value">值</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        public BrowserResult SetValue(string name, string property, string value, bool allFrames)
        {
            // Escapes the value for a single-quoted script literal. Backslashes go first so the
            // backslashes added for CR and LF are not doubled. Example: a\b followed by a newline
            // becomes a\\b\n as literal text.
            value = value.Replace("\\", "\\\\").Replace("'", Tool.SingleQuotationMarks).Replace("\r", "\\r").Replace("\n", "\\n");
            // Assigns the property directly; unlike SetValueAndRefresh, no change event is fired.
            return ExecuteJs("if(window." + name + "!=null){" + name + "." + property + $"='{value}'" + "}", allFrames);
        }

        /// <summary>
        /// 设置控件Value
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult SetValue(string selector, string property, string value, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false)
        {
            var result = new BrowserResult();
            string findItemName = "SetValue" + Guid.NewGuid().ToString("N").Substring(0, 5);
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName))
                return SetValue(rName, property, value, allFrames);
            else
            {
                result.Error = "Not Find Control";
                return result;
            }
        }

        /// <summary>
        /// 设置控件Value并且刷新
        /// </summary>
        /// <param name="name">指定节点的name</param>
        /// <param name="property">属性名称</param>
        /// <param name="value">值</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        public BrowserResult SetValueAndRefresh(string name, string property, string value, bool allFrames)
        {
            value = value.Replace("\\", "\\\\").Replace("'", Tool.SingleQuotationMarks).Replace("\r", "\\r").Replace("\n", "\\n");
            // After the assignment, dispatches a bubbling, cancelable change event built with
            // initEvent so listeners on the element or its ancestors react to the new value.
            return ExecuteJs("if(window." + name + "!=null){var ele=window." + name + "; " + "ele." + property + $"='{value}'" + "; var myevent = document.createEvent(\"UIEvents\"); myevent.initEvent(\"change\", true, true); ele.dispatchEvent(myevent);}", allFrames);
        }

        /// <summary>
        /// 设置控件Value并且刷新
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult SetValueAndRefresh(string selector, string property, string value, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false)
        {
            var result = new BrowserResult();
            string findItemName = "SetValueRefresh" + Guid.NewGuid().ToString("N").Substring(0, 5);
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName))
                return SetValueAndRefresh(rName, property, value, allFrames);
            else
            {
                result.Error = "Not Find Control";
                return result;
            }
        }

        /// <summary>
        /// 单点虚拟键盘事件
        /// </summary>
        /// <param name="specialKey">SpecialKey 键盘事件</param>
        /// <param name="SendTimes">发送几次的数量,默认为 1</param>
        /// <param name="MinMilliseconds">从最小到最大延迟的事件，单位毫秒</param>
        /// <param name="MaxMilliseconds">从最小到最大延迟的事件，单位毫秒</param>
        public BrowserResult KeywordEmulationSpecialKeys(SpecialKey specialKey, int SendTimes = 1, int MinMilliseconds = 50, int MaxMilliseconds = 50)
        {
            var result = new BrowserResult();
            try
            {
                // SendKeys types into the foreground window, so the main browser window is
                // activated first and every key goes to whatever has focus there.
                Win32Control.Win32ActiveWindow(BrowserProcess.MainWindowHandle, 500);
                for (int i = 0; i < SendTimes; i++)
                {
                    // The enum name is wrapped in braces to form a SendKeys code, so each
                    // SpecialKey name has to be one SendKeys recognises, such as ENTER or TAB.
                    SendKeys.SendWait("{" + specialKey.ToString() + "}");
                    SendKeys.Flush();
                    int sleepTime = 50;
                    // Random.Next excludes its upper bound: 50..100 waits 50-99 ms, and equal
                    // bounds such as the defaults give exactly that value.
                    if (MinMilliseconds <= MaxMilliseconds)
                        sleepTime = Random.Next(MinMilliseconds, MaxMilliseconds);
                    else if (MinMilliseconds > MaxMilliseconds)
                        sleepTime = Random.Next(MaxMilliseconds, MinMilliseconds);
                    else
                        sleepTime = MinMilliseconds;
                    Thread.Sleep(sleepTime);
                }
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            finally
            {
            }
            return result;
        }

        /// <summary>
        /// 模拟键盘事件
        /// </summary>
        public BrowserResult KeywordEmulation(string text, int MinMilliseconds = 50, int MaxMilliseconds = 50)
        {
            var result = new BrowserResult();
            try
            {
                Win32Control.Win32ActiveWindow(BrowserProcess.MainWindowHandle, 500);
                for (int i = 0; i < text.Length; i++)
                {
                    char c = text[i];
                    // Characters listed in Tool.charSource (checked in lower case) are sent as is,
                    // and space and CR have their own forms. Any other character is wrapped in
                    // braces so SendKeys treats symbols like + ^ % ~ ( ) literally rather than as
                    // modifiers.
                    if (Tool.charSource.Contains(c.ToString().ToLower()))
                    {
                        SendKeys.SendWait(c.ToString());
                    }
                    else if (c == ' ')
                    {
                        SendKeys.SendWait(" ");
                    }
                    else if (c == '\r')
                    {
                        SendKeys.SendWait("{ENTER}");
                    }
                    else
                    {
                        SendKeys.SendWait("{" + c.ToString() + "}");
                    }
                    SendKeys.Flush();
                    int sleepTime = 50;
                    // Here equal bounds take the else branch and wait exactly MinMilliseconds,
                    // while reversed bounds are swapped before drawing.
                    if (MinMilliseconds < MaxMilliseconds)
                        sleepTime = Random.Next(MinMilliseconds, MaxMilliseconds);
                    else if (MinMilliseconds > MaxMilliseconds)
                        sleepTime = Random.Next(MaxMilliseconds, MinMilliseconds);
                    else
                        sleepTime = MinMilliseconds;
                    Thread.Sleep(sleepTime);
                }
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            finally
            {
            }
            return result;
        }
        /// <summary>
        /// 触发本地文件上传
        /// </summary>
        /// <param name="FilePath">上传文件的路径</param>
        /// <param name="OpenName">上传控件文件选择框的Title</param>
        public BrowserResult UploadFile(string FilePath, string OpenName)
        {
            var result = new BrowserResult();
            try
            {
                string exepath = upload_exe_path;
                if (!File.Exists(exepath))
                {
                    result.Error = "EX_The upload_file.exe is not exist";
                    return result;
                }
                System.Diagnostics.Process pro = null;
                System.Diagnostics.ProcessStartInfo sinfo = new System.Diagnostics.ProcessStartInfo();
                sinfo.FileName = exepath;
                // Both arguments are quoted so a title or path containing spaces arrives as one
                // argument each.
                sinfo.Arguments = string.Format("\"{0}\" \"{1}\"", OpenName, FilePath);
                pro = System.Diagnostics.Process.Start(sinfo);
                DateTime dt = DateTime.Now;
                // Waits for the helper to exit, checking every 100 ms and pumping UI messages.
                // After 60 s it returns SelectFileTimeOut, and Dispose ends the wait with Success
                // true.
                while (true)
                {
                    if (pro.HasExited)
                    {
                        break;
                    }
                    if (StopAllThreads)
                    {
                        break;
                    }
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    if ((DateTime.Now - dt).TotalSeconds > 60)
                    {
                        result.Error = "SelectFileTimeOut";
                        return result;
                    }
                }
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            finally
            {
            }
            return result;
        }

        /// <summary>
        /// 获取Rect
        /// </summary>
        /// <param name="name">指定节点的name</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        public BrowserResult GetRect(string name, bool allFrames = false)
        {
            var result = new BrowserResult();
            // The rectangle comes from JSON.stringify(getBoundingClientRect()) in viewport pixels
            // of the frame holding the element. Data stays null when the name is unset or the call
            // fails, and callers check that before using it.
            var rectR = ExecuteJs("if(window." + name + "!=null){JSON.stringify(" + name + ".getBoundingClientRect());}", allFrames);
            if (rectR.Data != null)
            {
                try
                {
                    result.Data = JsonConvert.DeserializeObject<BrowserRect>(rectR.Data.ToString());
                    result.Success = true;
                }
                catch (Exception ex) { result.Error = ex.Message; }
            }
            return result;
        }

        /// <summary>
        /// A two-argument call binds to the overload above, since C# prefers the candidate that
        /// needs no omitted defaults, so this one is reached only when addTool is given. addTool
        /// adds the top frame's outerHeight - innerHeight to y.
        /// </summary>
        public BrowserResult GetRect(string name, bool allFrames = false, bool addTool = false)
        {
            var result = new BrowserResult();
            var rectR = ExecuteJs("if(window." + name + "!=null){JSON.stringify(" + name + ".getBoundingClientRect());}", allFrames);
            if (rectR.Data != null)
            {
                try
                {
                    var data = JsonConvert.DeserializeObject<BrowserRect>(rectR.Data.ToString());
                    if (addTool)
                    {
                        var gjr=ExecuteJs("var gj=window.outerHeight-window.innerHeight;gj;");
                        if (gjr.Data != null)
                            data.y += Convert.ToInt32(gjr.DataStr);
                    }
                    result.Data = data;
                    result.Success = true;
                }
                catch (Exception ex) { result.Error = ex.Message; }
            }
            return result;
        }
        /// <summary>
        ///  保存浏览器窗口图片
        /// </summary>
        /// <param name="filePath">保存的文件路径</param>
        /// <param name="format">图片格式</param>
        public BrowserResult GetChromeWindowImage(string filePath, ImageFormat format)
        {
            var result = new BrowserResult();
            try
            {
                var cmd = new ImageCommand()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "GetImage",
                    Js = "",
                    filePath = filePath
                };
                var r = Execute<JsResult>(cmd);
                if (!string.IsNullOrEmpty(r.Data))
                {
                    // Strips the 22-character PNG data-URL prefix by length, which relies on the
                    // reply starting with it. The image is then decoded and re-encoded in the
                    // requested format at the trimmed path. An empty reply leaves Success false
                    // with no Error.
                    var imgBase64 = r.Data.Substring("data:image/png;base64,".Length);
                    byte[] b = Convert.FromBase64String(imgBase64);
                    Image image;
                    var ms = new MemoryStream(b);
                    image = Image.FromStream(ms);
                    image.Save(filePath.Trim(), format);
                    image.Dispose();
                    ms.Dispose();
                    result.Success = true;
                    result.Data = filePath;
                }
            }
            catch (Exception ex) { result.Error = ex.Message; }
            return result;
        }
        /// <summary>
        /// 保存控件图片
        /// </summary>
        /// <param name="selector">css选择器或者xpath</param>
        /// <param name="filePath">保存的文件路径</param>
        /// <param name="format">图片格式</param>
        /// <param name="filters">筛选条件属性列表</param>
        /// <param name="index">符合筛选条件的位置</param>
        /// <param name="parent">父元素，默认为document</param>
        /// <param name="allFrames">执行所有的frame(iframe|frame)，默认 false</param>
        /// <param name="frameInnerElementSelector">某个iframe|frame的子元素，传元素css选择器，如果allFrames为false，此参数无效</param>
        /// <param name="IsXpath">使用xpath语法进行选择查询</param>
        public BrowserResult GetImage(string selector, string filePath, ImageFormat format, List<FilterConditionInfo> filters = null,
            int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false)
        {

            var result = new BrowserResult();
            string findItemName = "Image" + Guid.NewGuid().ToString("N").Substring(0, 5);
            var rName = FindControl(findItemName, selector, filters, index, parent, allFrames, frameInnerElementSelector, IsXpath).DataStr;
            if (!string.IsNullOrEmpty(rName) && rName.Equals(findItemName)) return GetImage(rName, filePath, format, allFrames);
            else
            {
                result.Error = "Not Find Control";
                return result;
            }
        }
        /// <summary>
        /// 保存控件图片
        /// </summary>
        /// <param name="control">指定节点的name</param>
        /// <param name="filePath">保存的文件路径</param>
        /// <param name="format">图片格式</param>
        public BrowserResult GetImage(string control, string filePath, ImageFormat format, bool allFrames)
        {
            var result = new BrowserResult();
            try
            {
                // Measures the element first, then has the extension capture the tab and hands the
                // capture and rectangle to Tool.SaveImage; an empty capture leaves Success false
                // with no Error.
                var rect = GetRect(control, allFrames);
                if (!rect.Success || rect.Data == null)
                {
                    rect.Error = "Get Rect Failed!";
                    return rect;
                }
                var cmd = new ImageCommand()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "GetImage",
                    Js = "",
                    filePath = ""
                };
                var r = Execute<JsResult>(cmd);
                if (!string.IsNullOrEmpty(r.Data))
                {
                    Tool.SaveImage(r.Data, (BrowserRect)rect.Data, filePath);
                    result.Success = true;
                    result.Data = filePath;
                }
            }
            catch (Exception ex) { result.Error = ex.Message; }
            return result;
        }
        /// <summary>
        /// 激活浏览器窗口
        /// </summary>
        public BrowserResult ActiveBrowser()
        {
            var result = new BrowserResult();
            try
            {
                // Exceptions are swallowed, so a failure shows only as Success false.
                Win32Control.Win32ActiveWindow(BrowserProcess.MainWindowHandle, 1000);
                result.Success = true;
            }
            catch { }
            finally
            {
            }
            return result;
        }
        /// <summary>
        /// 设置本地储存
        /// Key只能为字母类型
        /// </summary>
        /// <param name="key">null代表全部</param>
        public BrowserResult SetLocalStorage(string key, string value)
        {
            try
            {
                var cmd = new StorageCommand()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "SetStorage",
                    TheKey = key,
                    TheValue = value
                };
                Execute<Result>(cmd);
                return new BrowserResult()
                {
                    Success = true
                };
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // Returns null rather than a failed BrowserResult when the command throws, so callers
            // must check for null; the two methods below do the same.
            return null;
        }

        /// <summary>
        /// 获取本地储存
        /// Key只能为字母类型
        /// </summary>
        /// <param name="key">null代表全部</param>
        public BrowserResult GetLocalStorage(string key)
        {
            try
            {
                var cmd = new StorageCommand()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "GetStorage",
                    TheKey = key,
                };
                var r = Execute<JsResult>(cmd);
                return new BrowserResult()
                {
                    Success = true,
                    Data = r.Data
                };
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // Same null-on-failure contract as SetLocalStorage; on success, Data holds the
            // extension's raw reply for the key.
            return null;
        }

        /// <summary>
        /// Get All Frames
        /// </summary>
        public BrowserResult GetAllFrames()
        {
            try
            {
                var cmd = new GetAllFramesCommand()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "GetAllFrames"
                };
                var r = Execute<JsResult>(cmd);
                return new BrowserResult()
                {
                    Success = true,
                    Data = r.Data
                };
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// 执行JS 
        /// js编写规范：直接编写要执行的脚本内容，返回用{ return xxx;},方法内可以声明大块代码；注意JS中没有return,不可以包含中文(转义符除外)
        /// </summary>
        /// <param name="fid">frame Id</param>
        public BrowserResult NewExccuteJS(string js, int fid = 0)
        {
            var result = new BrowserResult();
            try
            {
                // Negative frame ids are clamped to 0 before being sent along with the script.
                if (fid < 0) fid = 0;
                var cmd = new ExecuteJsCommand()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "ExcuteJS",
                    frameId = fid,
                    script = js
                };
                var r = Execute<JsResult>(cmd);
                result.Success = true;
                result.Data = r.Data;
                result.DataStr = r.Data;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 执行JS(前台窗口) 
        /// js编写规范：直接编写要执行的脚本内容，返回用{ return xxx;},方法内可以声明大块代码；注意JS中没有return,不可以包含中文(转义符除外)
        /// </summary>
        /// <param name="fid">frame Id</param>
        public BrowserResult ExcuteJSFront(string js, int fid = 0)
        {
            var result = new BrowserResult();
            try
            {
                if (fid < 0) fid = 0;
                // Same as NewExccuteJS apart from the ExcuteJSFront command name, which the
                // extension uses to pick how the script runs.
                var cmd = new ExecuteJsCommand()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "ExcuteJSFront",
                    frameId = fid,
                    script = js
                };
                var r = Execute<JsResult>(cmd);
                result.Success = true;
                result.Data = r.Data;
                result.DataStr = r.Data;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 设置HTML5内容权限
        /// </summary>
        public BrowserResult SetContentSettings(ContentSettingsType type, ContentSettingsValue value)
        {
            var result = new BrowserResult();
            try
            {
                var cmd = new SetContentSettingsCommand()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "SetContentSettings",
                    SettingType = type,
                    SettingValue = value
                };
                // Both enums are serialized into the command; the reply data is discarded, and
                // only Execute's exceptions decide success.
                Execute<JsResult>(cmd);
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// Sets the proxy the browser uses; empty credentials mean no proxy login.
        /// </summary>
        public BrowserResult SetProxy(string scheme, string host, int port, string username, string password)
        {
            var result = new BrowserResult();
            try
            {
                var cmd = new SetProxyCommand()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Name = "SetProxy",
                    scheme = scheme,
                    host = host,
                    port = port,
                    username = username,
                    password = password
                };
                // The reply data is discarded; success means only that Execute returned without a
                // Timeout or Fail state.
                Execute<JsResult>(cmd);
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// Walks backwards through WindowPtrList from wp to a live window. A dead handle is dropped
        /// from both lists, and unless IsChanged is set the walk continues with the previous entry,
        /// reaching the main window at index 0. A live wp becomes current only when IsChanged is
        /// false. Example: with [A,B,C], calling it on a dead B with A alive removes B and makes A
        /// current.
        /// </summary>
        private void GetCureentPtr(WindowPtr wp, bool IsChanged)
        {
            if (Win32Control.IsWindow(wp.Handle) == 0)
            {
                // The index is taken before removal, so index - 1 still names the entry that
                // preceded wp.
                var index = WindowPtrList.IndexOf(wp);
                if (GlobalWindowPtrList.Contains(wp.Handle))
                    GlobalWindowPtrList.Remove(wp.Handle);
                WindowPtrList.Remove(wp);
                if (!IsChanged)
                {
                    if (index > 0)
                    {
                        GetCureentPtr(WindowPtrList[index - 1], IsChanged);
                    }
                    else CurrentWindowPtr = BrowserProcess.MainWindowHandle;
                }
            }
            else if (!IsChanged)
            {
                CurrentWindowPtr = wp.Handle;
            }
        }
        /// <summary>
        /// Screen point for an element: its centre, or a random pixel inside it when IsRandom, plus
        /// screenX and a fixed +10 horizontally, plus screenY, the chrome height and a fixed -8
        /// vertically. The frame element's x and y are added when irect is given. Each call costs
        /// two script round trips.
        /// </summary>
        private Point GetElementPoint(BrowserRect rct, BrowserRect irect, bool IsRandom = false)
        {
            Point point = new Point();
            if (IsRandom)
            {
                if (irect != null)
                {
                    point.X = (int)rct.x + Random.Next(0, (int)rct.width) + 10 + Convert.ToInt32(ExecuteJs("(window.screenX)").DataStr) + (int)irect.x;
                    point.Y = (int)rct.y + Random.Next(0, (int)rct.height) - 8 + Convert.ToInt32(ExecuteJs("(window.screenY + window.outerHeight - window.innerHeight)").DataStr) + (int)irect.y;

                }
                else
                {
                    point.X = (int)rct.x + Random.Next(0, (int)rct.width) + 10 + Convert.ToInt32(ExecuteJs("(window.screenX)").DataStr);
                    point.Y = (int)rct.y + Random.Next(0, (int)rct.height) - 8 + Convert.ToInt32(ExecuteJs("(window.screenY + window.outerHeight - window.innerHeight)").DataStr);
                }
            }
            else
            {
                if (irect != null)
                {
                    point.X = (int)rct.x + (int)rct.width / 2 + 10 + Convert.ToInt32(ExecuteJs("(window.screenX)").DataStr) + (int)irect.x;
                    point.Y = (int)rct.y + (int)rct.height / 2 - 8 + Convert.ToInt32(ExecuteJs("(window.screenY + window.outerHeight - window.innerHeight)").DataStr) + (int)irect.y;
                }
                else
                {
                    point.X = (int)rct.x + (int)rct.width / 2 + 10 + Convert.ToInt32(ExecuteJs("(window.screenX)").DataStr);
                    point.Y = (int)rct.y + (int)rct.height / 2 - 8 + Convert.ToInt32(ExecuteJs("(window.screenY + window.outerHeight - window.innerHeight)").DataStr);
                }
            }
            return point;
        }
        /// <summary>
        /// EnumWindows callback. The first window whose title or class name contains Title, is not
        /// claimed in the static list and is not the main window becomes current and is cached;
        /// returning false stops enumeration there.
        /// </summary>
        private bool Recall(int hwnd, int lParam)
        {
            StringBuilder title = new StringBuilder(256);
            IntPtr PW = new IntPtr(hwnd);
            Win32Control.GetWindowTextW(PW, title, title.Capacity);//获取句柄对应的窗口标题
            string _title = title.ToString();
            // The same StringBuilder is reused for the class name after the title has been copied
            // out of it.
            Win32Control.GetClassNameW(PW, title, title.Capacity);//获取句柄对应的窗口类型
            string _className = title.ToString();
            if ((_title.IndexOf(Title) >= 0 || _className.IndexOf(Title) >= 0) && !GlobalWindowPtrList.Contains(PW)
                && !BrowserProcess.MainWindowHandle.Equals(PW))
            {
                WindowPtrList.Add(new WindowPtr() { Title = Title, Url = Url, Handle = PW });
                GlobalWindowPtrList.Add(PW);
                CurrentWindowPtr = PW;
                return false;
            }
            else
            {
                //主窗口可能是假窗口，必须检查子窗口
                if (BrowserProcess.MainWindowHandle.Equals(PW))
                {
                    // Whatever the child search finds, this callback returns true, so top-level
                    // enumeration continues and a later top-level match can still replace
                    // CurrentWindowPtr.
                    var ChildCallback = new Win32Control.NewCallBack(ChildRecall);
                    Win32Control.EnumChildWindows(BrowserProcess.MainWindowHandle, ChildCallback, 0);//枚举子窗口
                }
                return true;
            }
        }
        /// <summary>
        /// Uses the same match rule as Recall for child windows. A non-match has its own children
        /// enumerated, so the search reaches descendants at any depth, and a match stops
        /// enumeration at its level.
        /// </summary>
        private bool ChildRecall(IntPtr PW, int lParam)
        {
            StringBuilder title = new StringBuilder(256);
            Win32Control.GetWindowTextW(PW, title, title.Capacity);//获取句柄对应的窗口标题
            string _title = title.ToString();
            Win32Control.GetClassNameW(PW, title, title.Capacity);//获取句柄对应的窗口类型
            string _className = title.ToString();
            if ((_title.IndexOf(Title) >= 0 || _className.IndexOf(Title) >= 0) && !GlobalWindowPtrList.Contains(PW)
                && !BrowserProcess.MainWindowHandle.Equals(PW))
            {
                WindowPtrList.Add(new WindowPtr() { Title = Title, Url = Url, Handle = PW });
                GlobalWindowPtrList.Add(PW);
                CurrentWindowPtr = PW;
                return false;
            }
            else
            {
                var ChildCallback = new Win32Control.NewCallBack(ChildRecall);
                Win32Control.EnumChildWindows(PW, ChildCallback, 0);//枚举子窗口
                return true;
            }
        }
        private void CheckAlert()
        {
        }

        #region 日志
        private void FileLog(string log)
        {
            LogHelper.Log(log);
        }
        private void ConsoleLog(string log)
        {
            if (!string.IsNullOrEmpty(log))
            {
                Console.WriteLine(string.Format("{0:yyyyMMdd/HHmmss.fff}  {1}", DateTime.Now, log));
            }
        }
        private void MonitorLog(string log)
        {
        }
        private void RealMouseClickLog(string log)
        {
        }
        private void ExecuteCommandLog(string log)
        {
        }
        /// <summary>
        /// Every file log line carries this instance's guid, so output from several controllers
        /// writing to the same log can be told apart.
        /// </summary>
        private void Log(string log)
        {
            FileLog("[ID: " + guid + "]" + log);
        }
        #endregion

        #region 静态方法
        /// <summary>
        /// Starts a static 10 ms timer that scans every top-level window and hides DevTools windows
        /// of any browser. The flag it sets keeps Init from starting per-instance hiding threads.
        /// </summary>
        public static void StartDevToolsListener()
        {
            timer_hideDevTools = new Timer() { Interval = 10 };
            timer_hideDevTools.Elapsed += new System.Timers.ElapsedEventHandler(timer_HideDevTools_Tick);
            timer_hideDevTools.Start();
            devtools_listener_turnon = true;
        }
        /// <summary>
        /// Stops the timer and clears the flag; the timer object is kept, and StartDevToolsListener
        /// creates a new one.
        /// </summary>
        public static void StopDevToolsListener()
        {
            if (timer_hideDevTools != null)
            {
                timer_hideDevTools.Stop();
                devtools_listener_turnon = false;
            }
        }
        private static void timer_HideDevTools_Tick(object sender, EventArgs e)
        {
            BrowserController.Utils.Win32Control.EnumWindows(new BrowserController.Utils.Win32Control.EnumThreadDelegate(EnumWindowProcCallback), IntPtr.Zero);
        }
        /// <summary>
        /// Hides, with show command 0, windows of class Chrome_WidgetWin_1 whose ANSI title
        /// contains "DEVTOOLS -" in any case. It returns true for every window, so the enumeration
        /// covers all of them.
        /// </summary>
        private static bool EnumWindowProcCallback(IntPtr hWnd, IntPtr parameter)
        {
            if (hWnd != IntPtr.Zero)
            {
                StringBuilder strBuilder = new StringBuilder(256);
                BrowserController.Utils.Win32Control.GetClassName(hWnd, strBuilder, 256);
                if ("Chrome_WidgetWin_1".Equals(strBuilder.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    byte[] name = new byte[1024];
                    int nLn = BrowserController.Utils.Win32Control.GetWindowText(hWnd, name, 1024);
                    string linkName = Encoding.Default.GetString(name, 0, nLn);
                    if (!string.IsNullOrEmpty(linkName) && linkName.ToUpper().Contains("DEVTOOLS -"))
                    {
                        Console.WriteLine("Class: " + strBuilder.ToString() + "    Title: " + linkName);
                        BrowserController.Utils.Win32Control.ShowWindow(hWnd, 0);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Keeps chromedriver.exe in the folder matched to the browser's major.minor.build version,
        /// which is recorded in chromever.dat. A download happens when the exe is missing or
        /// chromever.dat holds another version; an exe without chromever.dat is accepted. Returns
        /// true when error stays empty, and in that case rewrites chromever.dat.
        /// </summary>
        public static bool CheckChromeDriver(string chromepath, string chromedriverfolder, bool downloadfromgoogle, bool backgrounddownload, Func<string, string, bool> funcExtractorFile, out string error)
        {
            error = string.Empty;
            var vi = FileVersionInfo.GetVersionInfo(chromepath);
            // Only the first three version parts are compared, so a change in the fourth part
            // triggers no download.
            string chromever = string.Format("{0}.{1}.{2}", vi.ProductMajorPart.ToString(), vi.ProductMinorPart.ToString(), vi.ProductBuildPart.ToString());
            // Default folder: drivers under the user's Personal (Documents) folder, created when
            // missing.
            if (string.IsNullOrEmpty(chromedriverfolder))
                chromedriverfolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "drivers");
            if (!Directory.Exists(chromedriverfolder))
                Directory.CreateDirectory(chromedriverfolder);
            bool downloaded = false;
            if (!File.Exists(chromedriverfolder + "\\chromedriver.exe"))
            {
                downloaded = true;
            }
            else
            {
                if (File.Exists(chromedriverfolder + "\\chromever.dat"))
                {
                    var saveedver = File.ReadAllText(chromedriverfolder + "\\chromever.dat");
                    if (saveedver != chromever)
                    {
                        downloaded = true;
                    }
                }
            }
            if (downloaded)
            {
                if (funcExtractorFile == null)
                {
                    error = "The extractor function is not found";
                    return false;
                }
                string chromedriverzip = chromedriverfolder + "\\chromedriver_win32.zip";
                string downloadurl = string.Empty;
                WebClient wc = null;
                bool Isfailed = false;
                while (true)
                {
                    try
                    {
                        // Public storage path: ask for the latest driver release matching
                        // chromever, then build the zip download url from the trimmed reply.
                        if (downloadfromgoogle)
                        {
                            string APIurl = "https://chromedriver.storage.googleapis.com/LATEST_RELEASE_" + chromever;
                            string versionstring = string.Empty;
                            using (wc = new WebClient())
                            {
                                versionstring = wc.DownloadString(APIurl);
                            }
                            downloadurl = string.Format("https://chromedriver.storage.googleapis.com/{0}/chromedriver_win32.zip", versionstring.Trim());
                        }
                        else
                        {
                            // Other path: a background thread polls the download service until its
                            // reply begins with "1|" and takes the url after that prefix. It
                            // retries every 10 s and gives up after 30 s, while the calling thread
                            // waits in 200 ms steps and pumps UI messages.
                            string result;
                            DateTime dt_start = DateTime.Now;
                            string requestUrl = string.Format("http://license1.vendor.example/DownloadChromedriver.aspx?v={0}", chromever);
                            string getchromedriver_err = string.Empty;
                            bool isEndThread = false;
                            new Thread(() =>
                            {
                                try
                                {
                                    while (true)
                                    {
                                        result = string.Empty;
                                        WebRequest request = WebRequest.Create(requestUrl);
                                        using (WebResponse response = request.GetResponse())
                                        {
                                            using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                                            {
                                                result = sr.ReadToEnd();
                                            }
                                        }
                                        if (result.StartsWith("1|"))
                                        {
                                            downloadurl = result.Substring(2);
                                            break;
                                        }
                                        if ((DateTime.Now - dt_start).TotalSeconds > 30)
                                        {
                                            getchromedriver_err = "Download chromedriver timeout, please try again later!";
                                            break;
                                        }
                                        DateTime now2 = DateTime.Now;
                                        while ((DateTime.Now - now2).TotalSeconds < 10d)
                                        {
                                            Thread.Sleep(200);
                                        }
                                    }
                                }
                                catch (Exception thex)
                                {
                                    getchromedriver_err = thex.Message;
                                }
                                isEndThread = true;
                            })
                            { IsBackground = true }.Start();
                            // isEndThread is set on every exit from the thread (success, timeout
                            // or exception), so this wait ends.
                            while (!isEndThread)
                            {
                                Thread.Sleep(200);
                                Application.DoEvents();
                            }
                            if (!string.IsNullOrEmpty(getchromedriver_err))
                            {
                                error = getchromedriver_err;
                                return false;
                            }
                        }
                        // Progress is shown in a form unless backgrounddownload is set. Success is
                        // judged first by the zip existing, then by the caller-supplied extractor
                        // returning true.
                        DownloadFileHelper downloadHelper = new DownloadFileHelper(downloadurl, chromedriverzip);
                        downloadHelper.ShowDownloadForm = !backgrounddownload;
                        downloadHelper.StartDownloadWithParam("chromedriver_win32.zip");
                        if (File.Exists(chromedriverzip))
                        {
                            if (!funcExtractorFile(chromedriverzip, chromedriverfolder))
                            {
                                error = "Extractor chromedriver_win32.zip failed!";
                            }
                            else Tool.DeleteFile(chromedriverfolder + "\\checkerr.log");
                        }
                        else
                        {
                            error = "Download chromedriver_win32.zip failed!";
                        }
                    }
                    catch (Exception exwc)
                    {
                        try
                        {
                            if (wc != null) wc.Dispose();
                        }
                        catch { }
                        error = exwc.Message;
                        Isfailed = true;
                    }
                    finally
                    {
                        // The zip is deleted in every case, whether extraction worked or not.
                        Tool.DeleteFile(chromedriverzip);
                    }
                    // An exception on the public storage path gets one retry through the other
                    // service, with the error cleared. Failures there, or a failed download or
                    // extraction, end the loop with error set.
                    if (downloadfromgoogle && Isfailed)
                    {
                        downloadfromgoogle = false;
                        Isfailed = false;
                        error = "";
                        continue;
                    }
                    else break;
                }
            }
            if (string.IsNullOrEmpty(error))
            {
                // The version stamp is written only on success, so after a failed attempt the next
                // call downloads again.
                using (StreamWriter sw = new StreamWriter(chromedriverfolder + "\\chromever.dat", false, Encoding.UTF8))
                {
                    sw.Write(chromever);
                }
            }
            return string.IsNullOrEmpty(error);
        }
        private static string _hsBrowserPath = "";        
        private static string _chromeDriverPath = "";
        private static string _chromiumDriverPath = "";
        /// <summary>
        /// Each folder is accepted only if it exists; an empty or missing path leaves the previous
        /// value in place.
        /// </summary>
        public static void SetDriverPath(string chromeDriverPath, string chromiumDriverPath)
        {
            if (!string.IsNullOrEmpty(chromeDriverPath) && Directory.Exists(chromeDriverPath))
            {
                _chromeDriverPath = chromeDriverPath;
            }
            if (!string.IsNullOrEmpty(chromiumDriverPath) && Directory.Exists(chromiumDriverPath))
            {
                _chromiumDriverPath = chromiumDriverPath;
            }
        }
        /// <summary>
        /// A browser launched from one fixed path gets _chromiumDriverPath; any other browser path
        /// gets _chromeDriverPath.
        /// </summary>
        private static string GetDriverPath(string browserPath)
        {
            return CheckIsHS(browserPath) ? _chromiumDriverPath : _chromeDriverPath;
        }
        /// <summary>
        /// The fixed path is built once, on first use, under the common application data folder.
        /// The match ignores case and also requires the browser file to exist.
        /// </summary>
        private static bool CheckIsHS(string browserPath)
        {
            if (string.IsNullOrEmpty(_hsBrowserPath))
            {
                _hsBrowserPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                _hsBrowserPath = Path.Combine(_hsBrowserPath, "SharkBrowser", "SharkBrowser", "chrome.exe");
            }
            return !string.IsNullOrEmpty(browserPath) && File.Exists(browserPath) && browserPath.Equals(_hsBrowserPath, StringComparison.InvariantCultureIgnoreCase);
        }
        #endregion
    }
}
