using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// Free ports on the loopback address, for the servers that the tests start.
/// </summary>
public static class Loopback
{
    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}

/// <summary>
/// A server program of the tests' own on a loopback port, in a process of its own, stopped with the tests.
/// </summary>
public class ServerProcess : IDisposable
{
    private readonly Process process;

    public ServerProcess(string fileName, string arguments, int port)
    {
        Port = port;
        process = Process.Start(new ProcessStartInfo(fileName, arguments) { UseShellExecute = false });
        for (int i = 0; i < 100 && !Accepts(port); i++)
        {
            Thread.Sleep(100);
        }
    }

    public int Port { get; }

    private static bool Accepts(int port)
    {
        try
        {
            new TcpClient("127.0.0.1", port).Close();
            return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }

    public virtual void Dispose()
    {
        process.Kill();
        process.WaitForExit();
    }
}

/// <summary>
/// The server stand-in (stubs/EvnerixServerStub), run by Mono from the tests' output folder.
/// </summary>
public sealed class ServerStandIn : ServerProcess
{
    public ServerStandIn(int port)
        : base("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EvnerixServerStub.exe")}\" {port}", port)
    {
    }

    public string Url => $"http://127.0.0.1:{Port}";
}

/// <summary>
/// Collects the lines that the speech stand-in writes to standard output, its WAV files going to a folder of their own.
/// </summary>
public sealed class SpokenLines : IDisposable
{
    private readonly TextWriter original = Console.Out;
    private readonly StringWriter writer = new StringWriter();

    public SpokenLines()
    {
        Environment.SetEnvironmentVariable("SPEECH_OUT", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "speech-" + Guid.NewGuid().ToString("N"))).FullName);
        Console.SetOut(TextWriter.Synchronized(writer));
    }

    public string[] Lines => writer.ToString().Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

    /// <summary>Pumps the UI thread's messages until count lines were spoken or 30 seconds passed.</summary>
    public string[] WaitFor(int count)
    {
        for (var watch = Stopwatch.StartNew(); Lines.Length < count && watch.Elapsed.TotalSeconds < 30;)
        {
            System.Windows.Forms.Application.DoEvents();
            Thread.Sleep(50);
        }
        return Lines;
    }

    public void Dispose()
    {
        Console.SetOut(original);
        Directory.Delete(Environment.GetEnvironmentVariable("SPEECH_OUT"), true);
    }
}
