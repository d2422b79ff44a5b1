/*
 * Subscribes a logged-in client to later non-TRACE log lines, which arrive under its request's
 * sequence after an empty acknowledgement; other clients are disconnected.
 */
namespace RCONServerLib
{
    public class EventsPacket
    {
        public EventsPacket(RemoteConTcpClient client, int sequence, byte[] body)
        {
            if (!client.Authenticated)
            {
                client.CloseConnection("Not logged in");
                return;
            }

            client.SendPacket(new RemoteConPacket(sequence, RemoteConPacket.PacketType.ResponseValue, string.Empty, client._remoteConServer.UseUtf8));
            client._remoteConServer.AddEventClient(client, sequence);
        }
    }
}
