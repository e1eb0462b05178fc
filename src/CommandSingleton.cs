using System;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Text;

public class CommandSingleton {
    private static readonly object _numLock = new object();
    private static readonly Mutex _mutex = new Mutex();
    /// <summary>
    /// Stripping "\bin" and "\Debug" makes a debug build share the project folder's Resources, so
    /// both sides must resolve the same path.
    /// </summary>
    private static string pathApplication = AppDomain.CurrentDomain.BaseDirectory.Replace("\\bin", "").Replace("\\Debug", "");
    public delegate Task ExecuteCommand(string command);
    public static async Task StartListeningAsync(ExecuteCommand commandExecutor, CancellationToken cancellationToken) {
        using (FileSystemWatcher watcher = new FileSystemWatcher(pathApplication + "Resources")) {
            watcher.Filter = "command.txt";
            watcher.NotifyFilter = NotifyFilters.LastWrite;
            // LastWrite can fire several times for one write, so the same command may be executed
            // more than once; the handler reads the whole file rather than using event data.
            watcher.Changed += async (sender, e) => {
                try {
                    if (cancellationToken.IsCancellationRequested) return;
                    string command = ReadCommand();
                    await commandExecutor(command);
                } catch (Exception ex) {
                    Console.WriteLine($"Error executing command: {ex.Message}");
                }
            };
            watcher.EnableRaisingEvents = true;
            // Polling every 100 ms keeps the watcher alive until cancellation; the delay itself
            // ignores the token, so stopping can lag by up to one interval.
            while (!cancellationToken.IsCancellationRequested) {
                await Task.Delay(100);
            }
            watcher.EnableRaisingEvents = false;
        }
    }


    public static void SendCommand(string value) {
        lock (_numLock) {
            // The Mutex is unnamed, so it only serializes within this process; _numLock already
            // does that, and another kiosk process writing the file is not excluded.
            if (_mutex.WaitOne()) {
                try {
                    try {
                        File.WriteAllText(pathApplication + "Resources\\command.txt", value, Encoding.UTF8);
                        if (File.Exists(pathApplication + "debug"))
                            File.AppendAllText(pathApplication + "Resources\\command_log", DateTime.Now.ToString() + "\n" + value + "\n", Encoding.UTF8);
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
    }
    public static string ReadCommand() {
        lock (_numLock) {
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
        // Reached when the read throws an IOException; callers then get an empty command, same as
        // when the file is missing.
        return string.Empty;
    }
}
