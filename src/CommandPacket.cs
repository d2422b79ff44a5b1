/*
 * Handles a command packet. A sender that is not logged in is logged and disconnected with no
 * reply. Otherwise the decoded body is parsed into words, and the first word is looked up as a
 * command. The remaining words are copied into a native list for the command's handler. The
 * resulting text goes back as a ResponseValue carrying the request's sequence.
 */
using System.Collections.Generic;
using RCONServerLib.Utils;

namespace RCONServerLib
{
    public class CommandPacket
    {
        public CommandPacket(RemoteConTcpClient client, int sequence, byte[] body)
        {
            RemoteConServer server = client._remoteConServer;
            if (!client.Authenticated)
            {
                server.OnLog(LogLevel.ERROR, "Command from a client that is not logged in");
                client.CloseConnection();
                return;
            }

            // The command name comes first, its arguments after.
            IList<string> words = ArgumentParser.ParseLine(server.Decode(body));
            string name = words.Count > 0 ? words[0] : string.Empty;
            Command command = server.CommandManager.GetCommand(name);
            string response;
            if (command != null)
            {
                var arguments = new Il2CppSystem.Collections.Generic.List<string>();
                // Word 0 is the name, so only later words become arguments: if the body parses to
                // echo, a, b, the handler gets the list [a, b] and echo replies "a b".
                for (int i = 1; i < words.Count; i++)
                {
                    arguments.Add(words[i]);
                }

                response = command.Handler.Invoke(name, arguments);
            }
            else
            {
                response = name == string.Empty ? "Empty command" : $"Unknown command: {name}";
            }

            client.SendPacket(new RemoteConPacket(sequence, RemoteConPacket.PacketType.ResponseValue, response, server.UseUtf8));
        }
    }
}
