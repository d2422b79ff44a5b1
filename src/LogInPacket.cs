/*
 * Checks a login body against the server password. A match marks the client authenticated and
 * replies with the request's sequence. A mismatch spends one try and replies with sequence -1, and
 * the connection closes once no tries are left.
 */
namespace RCONServerLib
{
    public class LogInPacket
    {
        public LogInPacket(RemoteConTcpClient client, int sequence, byte[] body)
        {
            RemoteConServer server = client._remoteConServer;

            // The protocol's auth response has type 2, which PacketType names ExecCommand.
            if (server.Decode(body) == server.Password)
            {
                client.Authenticated = true;
                server.OnLog(LogLevel.DEBUG, "Client logged in");
                client.SendPacket(new RemoteConPacket(sequence, RemoteConPacket.PacketType.ExecCommand, string.Empty, server.UseUtf8));
                return;
            }

            client._authTries--;
            server.OnLog(LogLevel.ERROR, "Wrong password, {tries} tries left", client._authTries);
            // Sequence -1 in the reply is how the client learns the password was wrong.
            client.SendPacket(new RemoteConPacket(-1, RemoteConPacket.PacketType.ExecCommand, string.Empty, server.UseUtf8));
            if (client._authTries <= 0)
            {
                client.CloseConnection("Too many wrong passwords");
            }
        }
    }
}
