using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// A redis-server of the tests' own on a free loopback port, stopped with the tests.
/// </summary>
public sealed class RedisServer : IDisposable
{
    private readonly Process process;

    public RedisServer()
    {
        Port = FreePort();
        process = Process.Start(new ProcessStartInfo("redis-server", $"--port {Port} --bind 127.0.0.1 --save \"\" --appendonly no --loglevel warning") { UseShellExecute = false });
        for (int i = 0; i < 100 && !Accepts(Port); i++)
        {
            Thread.Sleep(100);
        }
        Client = new CSRedis.CSRedisClient(ConnectionString);
    }

    public int Port { get; }

    public string ConnectionString => $"127.0.0.1:{Port},defaultDatabase=0";

    public CSRedis.CSRedisClient Client { get; }

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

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

    public void Dispose()
    {
        Client.Dispose();
        process.Kill();
    }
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
