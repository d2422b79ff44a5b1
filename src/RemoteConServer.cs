using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using RCONServerLib.Utils;

namespace RCONServerLib
{
    public class RemoteConServer
    {
        private readonly TcpListener _listener;

        // Both are guarded by locking _clients: reads and accepts come in on pool threads.
        private readonly List<RemoteConTcpClient> _clients = new List<RemoteConTcpClient>();

        private readonly Dictionary<RemoteConTcpClient, int> _eventClients = new Dictionary<RemoteConTcpClient, int>();

        public RemoteConServer(IPAddress address, int port)
        {
            this._listener = new TcpListener(address, port);
        }

        public CommandManager CommandManager { get; } = new CommandManager();

        public string Password { get; set; }

        public int MaxPasswordTries { get; set; } = 3;

        /// <summary>
        /// The encoding of packet bodies both ways: UTF-8 when set, else ASCII.
        /// </summary>
        public bool UseUtf8 { get; set; } = false;

        public void StartListening()
        {
            this._listener.Start();
            this._listener.BeginAcceptTcpClient(this.OnAccept, null);
        }

        public void StopListening()
        {
            this._listener.Stop();
        }

        private void OnAccept(IAsyncResult result)
        {
            TcpClient tcp;
            try
            {
                tcp = this._listener.EndAcceptTcpClient(result);
                this._listener.BeginAcceptTcpClient(this.OnAccept, null);
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                // The listener was stopped.
                return;
            }

            lock (this._clients)
            {
                this._clients.Add(new RemoteConTcpClient(tcp, this, this.MaxPasswordTries));
            }
        }

        public void ClearClient(RemoteConTcpClient client)
        {
            lock (this._clients)
            {
                this._clients.Remove(client);
                this._eventClients.Remove(client);
            }
        }

        /// <summary>
        /// Sends the client each later log line that is not TRACE, with the given sequence, until
        /// ClearClient forgets it.
        /// </summary>
        public void AddEventClient(RemoteConTcpClient client, int sequence)
        {
            lock (this._clients)
            {
                this._eventClients[client] = sequence;
            }
        }

        /// <summary>
        /// Fills the message's holes, named or numbered, with args in order.
        /// </summary>
        public void OnLog(LogLevel level, string message, params object[] args)
        {
            int next = 0;
            string text = Regex.Replace(message, @"\{[^{}]*\}", hole => next < args.Length ? Convert.ToString(args[next++]) : hole.Value);
            string line = $"[{level}] {text}";
            Console.WriteLine(line);
            if (level == LogLevel.TRACE)
            {
                return;
            }

            KeyValuePair<RemoteConTcpClient, int>[] eventClients;
            lock (this._clients)
            {
                eventClients = this._eventClients.ToArray();
            }

            foreach (var eventClient in eventClients)
            {
                try
                {
                    eventClient.Key.SendPacket(new RemoteConPacket(eventClient.Value, RemoteConPacket.PacketType.ResponseValue, line, this.UseUtf8));
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                {
                    // That client is closing; its own read ends its connection.
                }
            }
        }

        /// <summary>
        /// A packet body as text, its trailing NULs dropped.
        /// </summary>
        public string Decode(byte[] body)
        {
            return (this.UseUtf8 ? Encoding.UTF8 : Encoding.ASCII).GetString(body).TrimEnd('\0');
        }
    }
}
