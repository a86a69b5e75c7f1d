// Stand-in for the game server: a loopback TCP server. One JSON line a request,
// {"header":{"no":..,"cmd":..},"body":{..}}, one line a reply with the same header plus "succ" and a
// body. It answers the dragon-info command with the dragon document it was started with, every
// other command with an empty body, and a command that a test refused with succ 0 and an error. It
// keeps the requests it received.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;

public class GameServer
{
    private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    private readonly int dragonInfoCmd;
    private readonly JToken dragonDocument;
    private readonly HashSet<int> refused = new HashSet<int>();

    public readonly List<JObject> requests = new List<JObject>();

    public GameServer(int dragonInfoCmd, string dragonDocument)
    {
        this.dragonInfoCmd = dragonInfoCmd;
        this.dragonDocument = JToken.Parse(dragonDocument);
    }

    public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

    public void Start()
    {
        listener.Start();
        new Thread(Accept) { IsBackground = true }.Start();
    }

    public void Stop() { listener.Stop(); }

    /// <summary>Answers the command with succ 0 from now on.</summary>
    public void Refuse(int cmd)
    {
        lock (refused)
            refused.Add(cmd);
    }

    private void Accept()
    {
        try
        {
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }
        catch (SocketException)
        {
        }
        catch (InvalidOperationException)
        {
        }
    }

    private void Serve(TcpClient client)
    {
        using (client)
        using (var reader = new StreamReader(client.GetStream()))
        using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true })
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                    writer.WriteLine(Reply(JObject.Parse(line)).ToString(Newtonsoft.Json.Formatting.None));
            }
            catch (IOException)
            {
            }
        }
    }

    private JObject Reply(JObject request)
    {
        lock (requests)
            requests.Add(request);
        var header = (JObject)request["header"].DeepClone();
        int cmd = (int)header["cmd"];
        bool refuse;
        lock (refused)
            refuse = refused.Contains(cmd);
        header["succ"] = refuse ? 0 : 1;
        JObject body = refuse ? new JObject { { "error_no", 1 }, { "error_msg", "command " + cmd + " refused" } }
            : cmd == dragonInfoCmd ? new JObject { { "dragon", dragonDocument.DeepClone() } } : new JObject();
        return new JObject { { "header", header }, { "body", body } };
    }
}
