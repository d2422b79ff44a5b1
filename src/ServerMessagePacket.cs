namespace RCONServerLib
{
    public class ServerMessagePacket
    {
        public ServerMessagePacket(RemoteConTcpClient client, int sequence, byte[] body)
        {
            if (!client.Authenticated)
            {
                client.CloseConnection("Not logged in");
                return;
            }

            client._remoteConServer.OnLog(LogLevel.DEBUG, "Server message: {message}", client._remoteConServer.Decode(body));

            // The empty reply with the same sequence tells the client where a reply ends.
            client.SendPacket(new RemoteConPacket(sequence, RemoteConPacket.PacketType.ResponseValue, string.Empty, client._remoteConServer.UseUtf8));
        }
    }
}
