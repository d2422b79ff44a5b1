/*
 * Runs a real `RemoteConServer` on a loopback port and talks to it with hand-built packets: a
 * little-endian size, id and type, then the body and two null bytes. Each test opens a `Session`
 * that starts the server, connects a raw TCP client and later disposes both. Each test goes
 * through login, commands, event subscription and malformed input in a fixed order, because each
 * reply is read in the order it is expected to arrive.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using RCONServerLib;
using RCONServerLib.Utils;
using Xunit;

public class ServerTests
{
    /// <summary>
    /// Request type codes the tests send; replies come back with type 0 for responses and events
    /// and type 2 for login results.
    /// </summary>
    private const int ServerMessage = 0, Events = 1, Command = 2, Login = 3;

    /// <summary>A plain TCP client of a RemoteConServer on a free loopback port, with echo registered.</summary>
    private sealed class Session : IDisposable
    {
        private readonly RemoteConServer _server;

        private readonly TcpClient _tcp;

        private readonly NetworkStream _stream;

        public Session()
        {
            // Binding to port 0 lets the OS choose a free port, which is read and released so the
            // server can bind to it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            this._server = new RemoteConServer(IPAddress.Loopback, port) { Password = "secret" };
            // Echo joins its arguments with single spaces, so "echo a b" replies "a b".
            this._server.CommandManager.Add("echo", (Func<string, Il2CppSystem.Collections.Generic.IList<string>, string>)((name, args) => string.Join(" ", Enumerable.Range(0, args.Count).Select(i => args[i]))));
            this._server.StartListening();
            this._tcp = new TcpClient();
            this._tcp.Connect(IPAddress.Loopback, port);
            this._stream = this._tcp.GetStream();
            // With a five-second timeout, a missing reply fails the test with an exception instead
            // of hanging it.
            this._stream.ReadTimeout = 5000;
        }

        public void SendRaw(params int[] words)
        {
            // Each int is written as four bytes in the machine's byte order, which lets tests send
            // packets that are truncated or mislabelled.
            this._stream.Write(words.SelectMany(BitConverter.GetBytes).ToArray());
        }

        public void Send(int id, int type, string body)
        {
            var bytes = new MemoryStream();
            var writer = new BinaryWriter(bytes);
            // The size counts id, type, body and two nulls: 4 + 4 + length + 2, so "echo a b"
            // gives 18. Since it uses the character count, it is right only for ASCII bodies.
            writer.Write(10 + body.Length);
            writer.Write(id);
            writer.Write(type);
            writer.Write(Encoding.ASCII.GetBytes(body + "\0\0"));
            this._stream.Write(bytes.ToArray());
        }

        /// <summary>
        /// Reads the size word, then exactly that many bytes; the body runs from offset 8 and
        /// excludes the two trailing nulls.
        /// </summary>
        public (int Id, int Type, string Body) Receive()
        {
            var size = new byte[4];
            this._stream.ReadExactly(size);
            var packet = new byte[BitConverter.ToInt32(size)];
            this._stream.ReadExactly(packet);
            return (BitConverter.ToInt32(packet, 0), BitConverter.ToInt32(packet, 4), Encoding.ASCII.GetString(packet, 8, packet.Length - 10));
        }

        public bool Closed()
        {
            // A read of zero bytes means the server closed the stream; an open but silent
            // connection would throw on the timeout instead.
            return this._stream.Read(new byte[1]) == 0;
        }

        public void Dispose()
        {
            this._tcp.Dispose();
            this._server.StopListening();
        }
    }

    [Fact]
    public void SessionLogsInAndRunsCommands()
    {
        using var session = new Session();
        session.Send(1, Login, "wrong");
        // A wrong password is answered with id -1 and type 2, not with the request's id.
        Assert.Equal((-1, 2, ""), session.Receive());
        session.Send(2, Login, "secret");
        Assert.Equal((2, 2, ""), session.Receive());
        session.Send(3, Command, "echo a b");
        Assert.Equal((3, 0, "a b"), session.Receive());
        session.Send(4, Command, "nope x");
        // Only the first word of an unknown command appears in the reply.
        Assert.Equal((4, 0, "Unknown command: nope"), session.Receive());
    }

    [Fact]
    public void ConnectionClosesOnLastWrongPasswordAndOnCommandBeforeLogin()
    {
        using (var session = new Session())
        {
            // Each of the first three wrong passwords gets a reply, and the server closes the
            // connection after the third.
            for (int i = 0; i < 3; i++)
            {
                session.Send(i, Login, "wrong");
                Assert.Equal((-1, 2, ""), session.Receive());
            }

            Assert.True(session.Closed());
        }

        using (var session = new Session())
        {
            // A command sent before login gets no reply; the connection is simply closed.
            session.Send(1, Command, "echo a");
            Assert.True(session.Closed());
        }
    }

    [Fact]
    public void ServerMessagesAreAnsweredAndEventsFollowTheLog()
    {
        using var session = new Session();
        session.Send(1, Login, "secret");
        session.Receive();
        // Before any events subscription, a server message gets only its own empty reply.
        session.Send(2, ServerMessage, "before");
        Assert.Equal((2, 0, ""), session.Receive());
        session.Send(9, Events, "");
        Assert.Equal((9, 0, ""), session.Receive());
        session.Send(3, ServerMessage, "hello");
        // Once subscribed, the logged DEBUG line arrives as an event carrying the subscription's
        // id 9, before the reply to the message itself.
        Assert.Equal((9, 0, "[DEBUG] Server message: hello"), session.Receive());
        Assert.Equal((3, 0, ""), session.Receive());
    }

    [Fact]
    public void MalformedPacketsGetNoReplyAndLeaveTheConnectionOpen()
    {
        // Each malformed packet's ERROR line comes back as an event before the next is sent, so
        // each arrives in a read of its own.
        using var session = new Session();
        session.Send(1, Login, "secret");
        session.Receive();
        session.Send(9, Events, "");
        session.Receive();
        // Size 4 covers only an id, which is below the minimum packet length.
        session.SendRaw(4, 5);
        Assert.Equal((9, 0, "[ERROR] Received packet that is too short!"), session.Receive());
        session.Send(6, 7, "");
        Assert.Equal((9, 0, "[ERROR] Received unknown packet of type 7!"), session.Receive());
        // The packet claims size 100 but only id and type follow; the server reports the size and
        // sends no reply.
        session.SendRaw(100, 8, Command);
        Assert.Equal((9, 0, "[ERROR] Received packet with invalid size 100!"), session.Receive());
        // The same connection still serves commands after every malformed packet.
        session.Send(10, Command, "echo still open");
        Assert.Equal((10, 0, "still open"), session.Receive());
    }
}
