using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Text;
using RCONServerLib.Utils;

namespace RCONServerLib
{
    public class RemoteConTcpClient
    {
        public static readonly int MaxAllowedPacketSize;

        public bool _isUnitTest = false;

        public NetworkStream _ns;

        public RemoteConServer _remoteConServer;

        public TcpClient _tcp;

        public bool Authenticated;

        public int _authTries = 0;

        public byte[] _buffer = new byte[MaxAllowedPacketSize];

        public bool _connected;

        [SuppressMessage("ReSharper", "ConditionIsAlwaysTrueOrFalse")]
        [SuppressMessage("ReSharper", "HeuristicUnreachableCode")]
        public RemoteConTcpClient(TcpClient tcp, RemoteConServer remoteConServer, int authTries)
        {
            this._tcp = tcp;
            this._remoteConServer = remoteConServer;

            // Logging here is skipped without a server, but CloseConnection and SendPacket always
            // use it.
            if (remoteConServer != null)
            {
                remoteConServer.OnLog(LogLevel.DEBUG, $"New TCP client ({this._tcp.Client.RemoteEndPoint})");
            }
        }

        public RemoteConTcpClient(RemoteConServer remoteConServer)
        {
            this._remoteConServer = remoteConServer;
        }

        public void CloseConnection(string reason = "")
        {
            if (string.IsNullOrEmpty(reason))
            {
                this._remoteConServer.OnLog(LogLevel.DEBUG, "Connection to client lost");
            }
            else
            {
                this._remoteConServer.OnLog(LogLevel.DEBUG, "Connection to client lost ({reason})", reason);
            }

            // Removes the client from the server before its stream and socket are closed. This
            // needs _ns and _tcp set, which the server-only constructor does not do.
            this._remoteConServer.ClearClient(this);

            this._ns.Close();
            this._tcp.Close();
            this._connected = false;
        }

        public void SendPacket(RemoteConPacket packet)
        {
            byte[] packetBytes = packet.GetBytes();
            this._ns.Write(packetBytes, 0, packetBytes.Length);

            this._remoteConServer.OnLog(LogLevel.TRACE, "Sent packet {packet}", packet);
        }


        /// <summary>
        /// Expects a 4-byte size, then a 4-byte sequence, a 4-byte type and the body, each integer
        /// in host byte order. Arrays shorter than those 12 header bytes are logged and dropped.
        /// </summary>
        public void ParsePacket(byte[] rawPacket)
        {
            if (rawPacket == null || rawPacket.Length < 12)
            {
                this._remoteConServer.OnLog(LogLevel.ERROR, "Received packet that is too short!");
                return;
            }

            int packetSize = BitConverter.ToInt32(rawPacket, 0);
            int sequence = BitConverter.ToInt32(rawPacket, 4);

            // The size counts sequence, type and body but not itself, so it must cover at least
            // the 8 header bytes and fit in what follows the size field. For example, a 20-byte
            // array with size 16 gives an 8-byte body copied from offsets 12 to 19.
            if (packetSize < 8 || packetSize > rawPacket.Length - 4)
            {
                this._remoteConServer.OnLog(LogLevel.ERROR, "Received packet with invalid size {0}!", packetSize);
                return;
            }

            byte[] buffer = new byte[packetSize - 8];

            Array.Copy(rawPacket, 12, buffer, 0, packetSize - 8);
            RemoteConPacketType packetType =
                (RemoteConPacketType)BitConverter.ToInt32(rawPacket, 8);

            // Each handler is built only for what its constructor does and is not kept. Unknown
            // types are logged and get no reply.
            switch (packetType)
            {
                case RemoteConPacketType.Login:
                    new LogInPacket(this, sequence, buffer);
                    break;
                case RemoteConPacketType.ServerMessage:
                    new ServerMessagePacket(this, sequence, buffer);
                    break;
                case RemoteConPacketType.Command:
                    new CommandPacket(this, sequence, buffer);
                    break;
                case RemoteConPacketType.Events:
                    new EventsPacket(this, sequence, buffer);
                    break;
                default:
                    this._remoteConServer.OnLog(LogLevel.ERROR, "Received unknown packet of type {0}!", packetType);
                    break;
            }
        }
    }
}
