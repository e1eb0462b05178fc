/*
 * xUnit tests that drive the command channel and the settings class through files in the program's
 * base folder: Resources/command.txt, Resources/command_log, a debug marker file and error_log.
 * Parallel runs are off because these files are shared. The command tests check that logging
 * depends on the debug file, that a read with no pending command gives "", that I/O failures are
 * logged with a date line, and that the listener runs each sent command once, even after a handler
 * throws, then stops on cancel. The settings tests check the name-value listing and that Save
 * writes attributes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Common;
using Xunit;

// The library's paths hang on this program's folder, which all the tests share.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CommandSingletonTests {
    /// <summary>
    /// debug and error_log are joined to this folder by plain concatenation, as WriteLogError does
    /// with its path.
    /// </summary>
    static readonly string folder = AppDomain.CurrentDomain.BaseDirectory;
    static readonly string commandFile = Path.Combine(folder, "Resources", "command.txt");

    /// <summary>
    /// A missing file counts as zero lines, so line counts work before any log exists.
    /// </summary>
    static string[] Lines(string path) {
        return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
    }

    [Fact]
    public void SendCommandWritesTheCommandAndADatedCopyOnlyWhenDebug() {
        string log = Path.Combine(folder, "Resources", "command_log");
        // Deleting the log first lets the send without a debug file prove that no log is written.
        File.Delete(log);
        CommandSingleton.SendCommand("share");
        Assert.False(File.Exists(log));

        File.WriteAllText(folder + "debug", "");
        try {
            CommandSingleton.SendCommand("print");
        } finally {
            File.Delete(folder + "debug");
        }
        Assert.Equal("print", File.ReadAllText(commandFile));
        string[] entry = Lines(log);
        // Two lines are expected, a date and then the command, because the log was deleted above.
        Assert.Equal(2, entry.Length);
        Assert.True(DateTime.TryParse(entry[0], out _));
        Assert.Equal("print", entry[1]);
    }

    [Fact]
    public void ReadCommandGivesThePendingCommandOrEmpty() {
        File.WriteAllText(commandFile, "print");
        Assert.Equal("print", CommandSingleton.ReadCommand());
        File.Delete(commandFile);
        Assert.Equal("", CommandSingleton.ReadCommand());
    }

    [Fact]
    public void IOFailuresGoToTheErrorLog() {
        string errorLog = folder + "error_log";
        int before = Lines(errorLog).Length;
        // FileShare.None locks command.txt, so both the send and the read fail. Each failure
        // should add lines to error_log, and the read should give "".
        using (new FileStream(commandFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None)) {
            CommandSingleton.SendCommand("share");
            int afterSend = Lines(errorLog).Length;
            Assert.True(afterSend > before);
            Assert.Equal("", CommandSingleton.ReadCommand());
            Assert.True(Lines(errorLog).Length > afterSend);
        }
        // The first line added since the start must parse as a date.
        Assert.True(DateTime.TryParse(Lines(errorLog)[before], out _));
    }

    [Fact]
    public async Task ListenerExecutesEachSentCommandOnceUntilCancelled() {
        List<string> executed = new List<string>();
        using (CancellationTokenSource cancel = new CancellationTokenSource()) {
            Task listening = CommandSingleton.StartListeningAsync(command => {
                lock (executed) executed.Add(command);
                // The throw for "share" checks that a failing handler does not stop the listener,
                // so the later "print" must still run.
                if (command == "share") throw new InvalidOperationException("no printer");
                return Task.CompletedTask;
            }, cancel.Token);
            // These pauses give the listener time to start and to pick up each command before the
            // next one is sent.
            await Task.Delay(300, TestContext.Current.CancellationToken);
            foreach (string command in new[] { "print", "share", "print" }) {
                CommandSingleton.SendCommand(command);
                await Task.Delay(500, TestContext.Current.CancellationToken);
            }
            cancel.Cancel();
            // If the listener does not end after cancel, the 5-second delay wins WhenAny and
            // Assert.Same fails.
            Assert.Same(listening, await Task.WhenAny(listening, Task.Delay(5000, TestContext.Current.CancellationToken)));
        }
        Assert.Equal(new[] { "print", "share", "print" }, executed);
    }
}

public class ConfsuConfuTests {
    [Fact]
    public void GetNamesValuesListsEverySetting() {
        Dictionary<string, string> namesValues = new confsuConfu { scPrint = "P" }.GetNamesValues();
        // 29 public settings in all. The unset ones are listed with null values.
        Assert.Equal(29, namesValues.Count);
        Assert.Equal("P", namesValues["scPrint"]);
        Assert.Null(namesValues["minimizePwd"]);
    }

    [Fact]
    public void SaveWritesEverySettingAsAnAttributeOfConfu() {
        // A temp copy keeps the shipped confsu.xml unchanged.
        string copy = Path.GetTempFileName();
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "confsu.xml"), copy, true);
        confsuConfu settings = new confsuConfu { pathXml = copy };
        var properties = typeof(confsuConfu).GetProperties();
        foreach (var property in properties) {
            // Each property's value is built from its own name, so each attribute can be matched
            // to its property.
            property.SetValue(settings, property.Name + "Value", null);
        }
        settings.Save();
        XElement confu = XDocument.Load(copy).Root.Element("Confu");
        File.Delete(copy);
        foreach (var property in properties) {
            Assert.Equal(property.Name + "Value", (string)confu.Attribute(property.Name));
        }
    }
}
