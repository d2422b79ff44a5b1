/*
 * Reads the port and password from the command line, registers echo with a handler that joins its
 * argument list by index, starts listening, then holds the main thread on an event until Ctrl+C
 * and stops the listener.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using RCONServerLib;
using RCONServerLib.Utils;

// Does the host game's part: serves RCON on 127.0.0.1 with one command, echo, until Ctrl+C.
if (args.Length < 2 || !int.TryParse(args[0], out int port))
{
    Console.WriteLine("Usage: dotnet run --project examples/Server -- <port> <password>");
    return 1;
}

var server = new RemoteConServer(IPAddress.Loopback, port) { Password = args[1] };
server.CommandManager.Add("echo", "echo <words>", "Replies with its arguments joined by spaces",
    (Func<string, Il2CppSystem.Collections.Generic.IList<string>, string>)((command, arguments) =>
        string.Join(" ", Enumerable.Range(0, arguments.Count).Select(i => arguments[i]))));
server.StartListening();
Console.WriteLine($"Listening on 127.0.0.1:{port}; Ctrl+C stops.");

var stopped = new ManualResetEventSlim();
Console.CancelKeyPress += (sender, e) =>
{
    // Cancelling the default termination keeps the process alive, so StopListening still runs and
    // the exit code is 0.
    e.Cancel = true;
    stopped.Set();
};
stopped.Wait();
server.StopListening();
return 0;
