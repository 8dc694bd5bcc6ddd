using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

// Runs the program from its start (example/, the host's part) in a process of its own, as a player
// would: the given commands on standard input, the saved data in the given folder.
static class Play
{
    // The game in the test process (and every game it starts) keeps its data in a folder of its
    // own and asks no server unless a test starts one (port 9: nothing listens there).
    public const string NO_SERVER = "http://127.0.0.1:9/";

    [ModuleInitializer]
    internal static void Settings()
    {
        Environment.SetEnvironmentVariable("PROGRAM_DATA_DIR", NewDataFolder());
        Environment.SetEnvironmentVariable("PROGRAM_SERVER_URL", NO_SERVER);
    }

    public static string NewDataFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "program-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    public static string Run(string dataFolder, params string[] commands)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            UseShellExecute = false,
        };
        start.Environment["PROGRAM_DATA_DIR"] = dataFolder;
        using Process p = Process.Start(start);
        p.StandardInput.Write(string.Join("\n", commands) + "\nquit\n");
        p.StandardInput.Close();
        string output = p.StandardOutput.ReadToEnd();
        if (!p.WaitForExit(120000))
        {
            p.Kill();
        }
        return output;
    }
}
