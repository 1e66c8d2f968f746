/// <summary>
/// A redis-server of the tests' own on a free loopback port, stopped with the tests.
/// </summary>
public sealed class RedisServer : ServerProcess
{
    public RedisServer()
        : this(Loopback.FreePort())
    {
    }

    private RedisServer(int port)
        : base("redis-server", $"--port {port} --bind 127.0.0.1 --save \"\" --appendonly no --loglevel warning", port)
    {
        Client = new CSRedis.CSRedisClient(ConnectionString);
    }

    public string ConnectionString => $"127.0.0.1:{Port},defaultDatabase=0";

    public CSRedis.CSRedisClient Client { get; }

    public override void Dispose()
    {
        Client.Dispose();
        base.Dispose();
    }
}
