using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

/// <summary>
/// Starts the printer stand-in (bin/cpputil-printer) on a ports folder of its own and points this
/// process's port libraries at it (CPPUTIL_PORTS).
/// </summary>
public sealed class StandIn : IDisposable
{
    public readonly string Folder;
    public readonly string PaperFile;
    readonly Process process;

    public static string RepoRoot()
    {
        string d = AppDomain.CurrentDomain.BaseDirectory;
        // Walks up from the test binaries until a folder holds CPPUTIL.csproj; TrimEnd('/') keeps
        // GetDirectoryName from merely dropping a trailing slash.
        while (!File.Exists(Path.Combine(d, "CPPUTIL.csproj")))
            d = Path.GetDirectoryName(d.TrimEnd('/'));
        return d;
    }

    public StandIn(byte id, string name = "_CITIZEN", string folder = null)
    {
        Folder = folder ?? Path.Combine(Path.GetTempPath(), "cpputil-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Folder);
        PaperFile = Path.Combine(Folder, "paper.txt");
        Environment.SetEnvironmentVariable("CPPUTIL_PORTS", Folder);
        process = Process.Start(new ProcessStartInfo(Path.Combine(RepoRoot(), "bin", "cpputil-printer"),
            string.Format("--ports \"{0}\" --paper \"{1}\" --state \"{2}\" --id {3} --name \"{4}\"",
                Folder, PaperFile, Path.Combine(Folder, "state"), id, name)) { UseShellExecute = false });
        // Waits up to 50 × 100 ms, or 5 seconds, per port for its file to appear; the constructor
        // returns even if one never does.
        foreach (string port in new[] { "COM1", "USB001", "LPT1" })
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(Folder, port)); i++)
                Thread.Sleep(100);
    }

    public string Paper()
    {
        return File.Exists(PaperFile) ? File.ReadAllText(PaperFile) : "";
    }

    public void Dispose()
    {
        if (!process.HasExited)
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
