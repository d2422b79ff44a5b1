/*
 * Reads packets from one TCP connection and hands each one to a handler chosen by its type field.
 * The first constructor starts an asynchronous read loop; OnRead splits each read into packets and
 * passes them to ParsePacket, which checks the header and constructs the matching packet object.
 * CloseConnection logs, removes the client from its server, closes the stream and socket, and
 * clears _connected so the loop stops. SendPacket writes synchronously on the same stream.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net.Sockets;
using System.Text;
using RCONServerLib.Utils;

namespace RCONServerLib
{
    public class RemoteConTcpClient
    {
        /// <summary>
        /// A single read never returns more bytes than this, because the buffer below is this long.
        /// </summary>
        public static readonly int MaxAllowedPacketSize = RemoteConPacket.MaxAllowedPacketSize;

        public bool _isUnitTest = false;

        public NetworkStream _ns;

        public RemoteConServer _remoteConServer;

        public TcpClient _tcp;

        public bool Authenticated;

        public int _authTries = 0;

        public byte[] _buffer = new byte[MaxAllowedPacketSize];

        /// <summary>
        /// Checked by OnRead before each packet and before re-arming, so nothing is read after
        /// CloseConnection.
        /// </summary>
        public bool _connected;

        [SuppressMessage("ReSharper", "ConditionIsAlwaysTrueOrFalse")]
        [SuppressMessage("ReSharper", "HeuristicUnreachableCode")]
        public RemoteConTcpClient(TcpClient tcp, RemoteConServer remoteConServer, int authTries)
        {
            this._tcp = tcp;
            this._remoteConServer = remoteConServer;
            this._authTries = authTries;
            this._ns = tcp.GetStream();
            this._connected = true;

            if (remoteConServer != null)
            {
                remoteConServer.OnLog(LogLevel.DEBUG, $"New TCP client ({this._tcp.Client.RemoteEndPoint})");
            }

            // Each OnRead issues the next BeginRead itself, so only one read is pending and the
            // one buffer is reused.
            this._ns.BeginRead(this._buffer, 0, this._buffer.Length, this.OnRead, null);
        }

        /// <summary>
        /// Sets only the server; stream and socket stay null, so this form supports calling
        /// ParsePacket directly but not methods that touch the stream.
        /// </summary>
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

            // The client is removed from the server before its stream and socket are closed.
            this._remoteConServer.ClearClient(this);

            this._ns.Close();
            this._tcp.Close();
            this._connected = false;
        }

        /// <summary>
        /// Hands each whole packet in what was read to ParsePacket, split on its size field, which
        /// does not count itself. A packet whose size runs past what was read goes as it is, and
        /// ParsePacket logs it. Then reads on while connected.
        /// </summary>
        private void OnRead(IAsyncResult result)
        {
            try
            {
                int bytesRead = this._ns.EndRead(result);
                // A read of zero bytes means the remote side closed the connection.
                if (bytesRead == 0)
                {
                    this.CloseConnection();
                    return;
                }

                int offset = 0;
                while (offset < bytesRead && this._connected)
                {
                    int length = bytesRead - offset;
                    if (length >= 4)
                    {
                        // The size field is read with BitConverter, in the machine's byte order.
                        int size = BitConverter.ToInt32(this._buffer, offset);
                        // With 30 bytes read and a size field of 10, this packet takes 14 bytes
                        // and the next starts at offset 14 with 16 bytes left.
                        if (size > 0 && size <= length - 4)
                        {
                            length = size + 4;
                        }
                    }

                    byte[] rawPacket = new byte[length];
                    Array.Copy(this._buffer, offset, rawPacket, 0, length);
                    offset += length;
                    this.ParsePacket(rawPacket);
                }

                if (this._connected)
                {
                    // A handler may have closed the connection during parsing, so reading resumes
                    // only if it is still open.
                    this._ns.BeginRead(this._buffer, 0, this._buffer.Length, this.OnRead, null);
                }
            }
            catch (Exception e)
            {
                // A closed stream ends the connection quietly; anything else came from a handler.
                if (!(e is IOException || e is ObjectDisposedException))
                {
                    this._remoteConServer.OnLog(LogLevel.ERROR, "Error while handling a packet: {error}", e.Message);
                }

                if (this._connected)
                {
                    this.CloseConnection();
                }
            }
        }

        public void SendPacket(RemoteConPacket packet)
        {
            byte[] packetBytes = packet.GetBytes();
            this._ns.Write(packetBytes, 0, packetBytes.Length);

            this._remoteConServer.OnLog(LogLevel.TRACE, "Sent packet {packet}", packet);
        }


        public void ParsePacket(byte[] rawPacket)
        {
            // Twelve bytes hold the three header integers: size, sequence and type.
            if (rawPacket == null || rawPacket.Length < 12)
            {
                this._remoteConServer.OnLog(LogLevel.ERROR, "Received packet that is too short!");
                return;
            }

            int packetSize = BitConverter.ToInt32(rawPacket, 0);
            int sequence = BitConverter.ToInt32(rawPacket, 4);

            // A size of 10 needs at least 14 bytes and leaves a 2-byte body after the 8 bytes of
            // sequence and type.
            if (packetSize < 8 || packetSize > rawPacket.Length - 4)
            {
                this._remoteConServer.OnLog(LogLevel.ERROR, "Received packet with invalid size {0}!", packetSize);
                return;
            }

            byte[] buffer = new byte[packetSize - 8];

            Array.Copy(rawPacket, 12, buffer, 0, packetSize - 8);
            RemoteConPacketType packetType =
                (RemoteConPacketType)BitConverter.ToInt32(rawPacket, 8);

            switch (packetType)
            {
                case RemoteConPacketType.Login:
                    // Each handler is built only for what its constructor does; the object itself
                    // is not kept.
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
