/*
 * Runs one of three uses of the library, picked by the first command-line argument. listen prints
 * each command passed to the listener callback until Enter is pressed. send hands the text to
 * SendCommand and prints what ReadCommand then returns. save assigns NAME=VALUE pairs to
 * same-named properties of the settings object, saves them to Resources\confsu.xml beside the
 * program, and prints every name and value. A missing or unknown first argument prints the usage
 * line.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// A caller of the library: Example.exe listen | send TEXT | save NAME=VALUE ...
/// </summary>
public class Program {
    public static void Main(string[] args) {
        switch (args.FirstOrDefault()) {
            case "listen":
                using (CancellationTokenSource cancel = new CancellationTokenSource()) {
                    Task listening = CommandSingleton.StartListeningAsync(command => {
                        Console.WriteLine(command);
                        return Task.CompletedTask;
                    }, cancel.Token);
                    Console.WriteLine("Listening; press Enter to stop.");
                    Console.ReadLine();
                    // Cancel first, then wait, so the listening task has ended before the token
                    // source is disposed.
                    cancel.Cancel();
                    listening.Wait();
                }
                break;
            case "send":
                // With no TEXT argument, args[1] throws IndexOutOfRangeException.
                CommandSingleton.SendCommand(args[1]);
                Console.WriteLine(CommandSingleton.ReadCommand());
                break;
            case "save":
                Common.confsuConfu settings = new Common.confsuConfu();
                settings.pathXml = AppDomain.CurrentDomain.BaseDirectory + "Resources\\confsu.xml";
                // A limit of 2 keeps later '=' in the value: "a=b=c" splits to "a" and "b=c".
                foreach (string[] nameValue in args.Skip(1).Select(arg => arg.Split(new[] { '=' }, 2))) {
                    // A name with no matching public property makes GetProperty return null, so
                    // SetValue throws.
                    typeof(Common.confsuConfu).GetProperty(nameValue[0]).SetValue(settings, nameValue[1], null);
                }
                settings.Save();
                foreach (var nameValue in settings.GetNamesValues()) {
                    Console.WriteLine(nameValue.Key + "=" + nameValue.Value);
                }
                break;
            default:
                Console.WriteLine("Usage: Example.exe listen | send TEXT | save NAME=VALUE ...");
                break;
        }
    }
}
