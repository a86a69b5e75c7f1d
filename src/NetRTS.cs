using System.IO;
using System.Net.Sockets;

/// <summary>
/// The connection to the game server: one JSON line a request, one line its reply.
/// </summary>
public static class NetRTS
{
    private static TcpClient client;
    private static StreamReader reader;
    private static StreamWriter writer;

    public static string Request(string line)
    {
        if (client == null)
        {
            client = new TcpClient(Settings.ServerHost, Settings.ServerPort);
            reader = new StreamReader(client.GetStream());
            writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
        }
        writer.WriteLine(line);
        return reader.ReadLine();
    }

    public static void Close()
    {
        if (client != null)
            client.Close();
        client = null;
    }

    /// <summary>
    /// Closes the connection and starts the game over from the sign-in.
    /// </summary>
    public static void RestartGame()
    {
        Close();
        GameBoot.SignIn();
    }
}
