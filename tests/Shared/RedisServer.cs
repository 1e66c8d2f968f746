using System;
using System.Diagnostics;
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
        Port = Loopback.FreePort();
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
