using System;
using System.Diagnostics;
using System.IO;

// Runs the program from its start (example/, the host's part) in a process of its own, as a player
// would: the given commands on standard input, the saved data in the given folder.
static class Play
{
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
