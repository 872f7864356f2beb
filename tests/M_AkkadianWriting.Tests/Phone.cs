using System.Diagnostics;
using System.Text;
using Xunit;

namespace M_AkkadianWriting.Tests;

// Starts the app on the phone stand-in, a process of its own with its own app data folder, and taps through it.
// Gives what the phone printed after each step: [0] after the start, [n] after input line n.
sealed class Phone
{
    /// <summary>
    /// Each phone gets its own temporary app data folder. Settings and stored text last across its
    /// starts but are never shared between tests.
    /// </summary>
    public readonly string appData = Directory.CreateTempSubdirectory("akkadian").FullName;

    public static string[] Run(params string[] input) => new Phone().Start(input);

    public string[] Start(params string[] input)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Phone.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            StandardInputEncoding = new UTF8Encoding(false),
            StandardOutputEncoding = Encoding.UTF8,
        };
        start.Environment["APP_DATA_DIR"] = appData;
        // A fixed locale keeps the expected texts from depending on the test machine.
        start.Environment["LC_ALL"] = "C";
        using var phone = Process.Start(start)!;
        phone.StandardInput.Write(string.Join("\n", input) + "\n");
        // Closing input lets the app reach the end of its steps and exit. Without it, ReadToEnd
        // would never return.
        phone.StandardInput.Close();
        // Reading all output before waiting keeps a full output pipe from blocking the exit.
        string output = phone.StandardOutput.ReadToEnd();
        phone.WaitForExit();
        Assert.DoesNotContain("CRASH", output);
        // Each "> " prompt starts a new piece, which begins with the echoed input line.
        return output.Split("\n> ");
    }
}
