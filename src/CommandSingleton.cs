/*
 * Passes text commands between processes through Resources\command.txt under the application
 * folder. SendCommand overwrites the file, and StartListeningAsync watches it and hands new
 * contents to the caller's delegate until the token is cancelled. Writes and reads take an
 * in-process lock and then a machine-wide named mutex. I/O failures are logged and turn into an
 * empty command rather than an exception.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Text;

public class CommandSingleton {
    private static readonly object _commandFileLock = new object();
    private static readonly Mutex _mutex = new Mutex(false, "KioskCommandFile");
    /// <summary>
    /// Strips every "\bin" and "\Debug" from the base directory, so "C:\kiosk\bin\Debug\" becomes
    /// "C:\kiosk\". The trailing separator kept here lets "Resources" be appended directly.
    /// </summary>
    private static string pathApplication = AppDomain.CurrentDomain.BaseDirectory.Replace("\\bin", "").Replace("\\Debug", "");
    public delegate Task ExecuteCommand(string command);
    /// <summary>
    /// Returns only after cancellation. The token is checked every 100 ms, and the watcher is
    /// disposed on exit.
    /// </summary>
    public static async Task StartListeningAsync(ExecuteCommand commandExecutor, CancellationToken cancellationToken) {
        using (FileSystemWatcher watcher = new FileSystemWatcher(pathApplication + "Resources")) {
            watcher.Filter = "command.txt";
            watcher.NotifyFilter = NotifyFilters.LastWrite;
            // LastWrite fires several times for one write (the file is truncated, then written), so the
            // handler executes a command only when the file's write time differs from the last one it
            // executed; an empty read, caught between truncation and writing, waits for the next change.
            DateTime lastExecuted = DateTime.MinValue;
            watcher.Changed += async (sender, e) => {
                try {
                    // Events that are already queued can still arrive after cancellation, so they
                    // are dropped here.
                    if (cancellationToken.IsCancellationRequested) return;
                    string command = ReadCommand();
                    DateTime written = File.GetLastWriteTimeUtc(e.FullPath);
                    if (command.Length == 0 || written == lastExecuted) return;
                    lastExecuted = written;
                    // The handler is an async lambda with no caller to observe it, so the catch
                    // below is the only place executor failures surface.
                    await commandExecutor(command);
                } catch (Exception ex) {
                    Console.WriteLine($"Error executing command: {ex.Message}");
                }
            };
            watcher.EnableRaisingEvents = true;
            while (!cancellationToken.IsCancellationRequested) {
                await Task.Delay(100);
            }
            watcher.EnableRaisingEvents = false;
        }
    }


    public static void SendCommand(string value) {
        lock (_commandFileLock) {
            // _commandFileLock serializes this process's threads; the named Mutex makes SendCommand and
            // ReadCommand in other kiosk processes wait too.
            if (_mutex.WaitOne()) {
                try {
                    try {
                        File.WriteAllText(pathApplication + "Resources\\command.txt", value, Encoding.UTF8);
                        // The command log is written only when a file named "debug" sits in the
                        // application folder.
                        if (File.Exists(pathApplication + "debug"))
                            File.AppendAllText(pathApplication + "Resources\\command_log", DateTime.Now.ToString() + "\n" + value + "\n", Encoding.UTF8);
                    }
                    catch (IOException ex) {
                        // The write error is logged and swallowed, so SendCommand never reports
                        // failure to its caller.
                        Common.CommonFunctions.WriteLogError(pathApplication, ex.Message + ex.StackTrace + ex.InnerException?.ToString(), true, false);
                    }
                }
                finally {
                    _mutex.ReleaseMutex();
                }
            }
        }
    }
    public static string ReadCommand() {
        lock (_commandFileLock) {
            // WaitOne has no timeout, so a process holding the mutex blocks this one indefinitely.
            if (_mutex.WaitOne()) {
                try {
                    try {
                        string path = pathApplication + "Resources\\command.txt";
                        if (!File.Exists(path)) return string.Empty;
                        return File.ReadAllText(path, Encoding.UTF8);
                    }
                    catch (IOException ex) {
                        Common.CommonFunctions.WriteLogError(pathApplication, ex.Message + ex.StackTrace + ex.InnerException?.ToString(), true, false);
                    }
                }
                finally {
                    _mutex.ReleaseMutex();
                }
            }
        }
        // Reached when reading threw an IOException.
        return string.Empty;
    }
}
