// Stand-in for the native classes of RCONServerLib.dll as the game's IL2CPP runtime holds them:
// their fields, and a C# body for each method token that the proxies in src/ resolve, computing
// its result from the native arguments it is given.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using static Il2CppInterop.Runtime.Runtime.NativeRuntime;

namespace Il2CppInterop.Runtime.Runtime
{
    internal static unsafe class RCONServerLibNative
    {
        private const string Assembly = "RCONServerLib.dll";

        private const string Utils = "RCONServerLib.Utils";

        public static void Define()
        {
            var exceptions = DefineExceptions();

            var packet = NativeRuntime.Define(Assembly, "RCONServerLib", "RemoteConPacket", ObjectClass,
                ("_packetEncoding", IntPtr.Size), ("Id", 4), ("Payload", IntPtr.Size), ("Size", 4), ("Type", 4));
            var maxAllowedPacketSize = packet.Static("MaxAllowedPacketSize", 4);
            packet.Init = () => *(int*)maxAllowedPacketSize.StaticAddress = 4096;
            // (int id, PacketType type, string payload, bool useUtf8)
            packet.Method(100663300, (self, args) =>
            {
                var encoding = *(bool*)args[3] ? Encoding.UTF8 : Encoding.ASCII;
                Field<int>(self, "Id") = *(int*)args[0];
                Field<int>(self, "Type") = *(int*)args[1];
                Field<IntPtr>(self, "Payload") = args[2];
                Field<IntPtr>(self, "_packetEncoding") = New(EncodingClass, encoding);
                Field<int>(self, "Size") = 4 + 4 + encoding.GetByteCount((string)Payload(args[2])) + 2;
                if (Field<int>(self, "Size") + 4 > *(int*)maxAllowedPacketSize.StaticAddress)
                {
                    throw NewException(exceptions["PacketTooLongException"], 100663389);
                }

                return IntPtr.Zero;
            });
            packet.Method(100663301, (self, args) => Box(Field<int>(self, "Size") + 4));
            packet.Method(100663302, (self, args) =>
            {
                var encoding = (Encoding)Payload(Field<IntPtr>(self, "_packetEncoding"));
                var bytes = new MemoryStream();
                var writer = new BinaryWriter(bytes);
                writer.Write(Field<int>(self, "Size"));
                writer.Write(Field<int>(self, "Id"));
                writer.Write(Field<int>(self, "Type"));
                writer.Write(encoding.GetBytes((string)Payload(Field<IntPtr>(self, "Payload"))));
                writer.Write((short)0);
                return New(ByteArrayClass, bytes.ToArray());
            });

            var command = DefineCommand();
            DefineCommandManager(command);
            DefineCommandHandler();

            var ipExtension = NativeRuntime.Define(Assembly, Utils, "IpExtension", ObjectClass);
            ipExtension.Method(100663394, (self, args) =>
            {
                var pattern = ((string)Payload(args[0])).Split('.');
                var address = ((string)Payload(args[1])).Split('.');
                return Box(pattern.Length == address.Length && pattern.Zip(address).All(part => part.First == "*" || part.First == part.Second));
            });

            var writerExt = NativeRuntime.Define(Assembly, Utils, "BinaryWriterExt", BinaryWriterClass);
            writerExt.Method(100663359, (self, args) =>
            {
                Field<IntPtr>(self, "OutStream") = args[0];
                return IntPtr.Zero;
            });

            // This assembly holds no MonoBehaviour or ScriptableObject, so its script table is empty.
            var scriptTypes = NativeRuntime.Define(Assembly, "", "UnitySourceGeneratedAssemblyMonoScriptTypes_v1", ObjectClass);
            var scriptData = NativeRuntime.Define(Assembly, "", "MonoScriptData", ObjectClass,
                ("FilePathsData", IntPtr.Size), ("TypesData", IntPtr.Size), ("TotalTypes", 4), ("TotalFiles", 4), ("IsEditorOnly", 1));
            scriptData.DeclaringType = scriptTypes;
            scriptTypes.Method(100663297, (self, args) =>
            {
                var data = New(scriptData);
                Field<IntPtr>(data, "FilePathsData") = New(ByteArrayClass, new byte[0]);
                Field<IntPtr>(data, "TypesData") = New(ByteArrayClass, new byte[0]);
                return data;
            });
            scriptTypes.Method(100663298, (self, args) => IntPtr.Zero);
        }

        private static Dictionary<string, NativeClass> DefineExceptions()
        {
            var server = NativeRuntime.Define(Assembly, Utils, "RconServerException", ExceptionClass);
            var classes = new Dictionary<string, NativeClass> { ["RconServerException"] = server };
            // Each constructor sets the message: its argument, or a text naming the error.
            void Constructor(string name, int token, string text)
            {
                if (!classes.TryGetValue(name, out var cls))
                {
                    classes[name] = cls = NativeRuntime.Define(Assembly, Utils, name, server);
                }

                cls.Method(token, (self, args) =>
                {
                    Field<IntPtr>(self, "_message") = text == null ? args[0] : NewString(text);
                    return IntPtr.Zero;
                });
            }

            Constructor("RconServerException", 100663385, "RCON server error");
            Constructor("RconServerException", 100663386, null);
            Constructor("NotAuthenticatedException", 100663387, "Not authenticated");
            Constructor("EmptyPacketPayloadException", 100663388, "Packet payload is empty");
            Constructor("PacketTooLongException", 100663389, "Packet is too long");
            Constructor("NullTerminatorMissingException", 100663390, null);
            Constructor("LengthMismatchException", 100663391, null);
            Constructor("InvalidPacketTypeException", 100663392, "Invalid packet type");
            Constructor("InvalidPacketTypeException", 100663393, null);
            return classes;
        }

        private static NativeClass DefineCommand()
        {
            string[] properties = { "Name", "Usage", "Description", "Handler" };
            var command = NativeRuntime.Define(Assembly, Utils, "Command", ObjectClass,
                properties.Select(name => ($"<{name}>k__BackingField", IntPtr.Size)).ToArray());
            command.Method(100663369, (self, args) =>
            {
                for (int i = 0; i < properties.Length; i++)
                {
                    Field<IntPtr>(self, $"<{properties[i]}>k__BackingField") = args[i];
                }

                return IntPtr.Zero;
            });
            // get_Name, set_Name, get_Usage, ... follow the constructor's token in that order.
            for (int i = 0; i < properties.Length; i++)
            {
                var field = $"<{properties[i]}>k__BackingField";
                command.Method(100663370 + 2 * i, (self, args) => Field<IntPtr>(self, field));
                command.Method(100663371 + 2 * i, (self, args) =>
                {
                    Field<IntPtr>(self, field) = args[0];
                    return IntPtr.Zero;
                });
            }

            return command;
        }

        private static void DefineCommandManager(NativeClass command)
        {
            const string commandsField = "<Commands>k__BackingField";
            var manager = NativeRuntime.Define(Assembly, Utils, "CommandManager", ObjectClass, (commandsField, IntPtr.Size));
            Dictionary<string, IntPtr> Commands(IntPtr self) => (Dictionary<string, IntPtr>)Payload(Field<IntPtr>(self, commandsField));
            IntPtr Add(IntPtr self, IntPtr name, IntPtr usage, IntPtr description, IntPtr handler)
            {
                var created = New(command);
                IntPtr* args = stackalloc IntPtr[] { name, usage, description, handler };
                command.Methods[100663369].Body(created, args);
                Commands(self)[(string)Payload(name)] = created;
                return IntPtr.Zero;
            }

            manager.Method(100663361, (self, args) =>
            {
                Field<IntPtr>(self, commandsField) = New(DictionaryClass, new Dictionary<string, IntPtr>());
                return IntPtr.Zero;
            });
            manager.Method(100663362, (self, args) => Field<IntPtr>(self, commandsField));
            manager.Method(100663363, (self, args) =>
            {
                Field<IntPtr>(self, commandsField) = args[0];
                return IntPtr.Zero;
            });
            manager.Method(100663364, (self, args) =>
            {
                Commands(self)[(string)Payload(Field<IntPtr>(args[0], "<Name>k__BackingField"))] = args[0];
                return IntPtr.Zero;
            });
            manager.Method(100663365, (self, args) => Add(self, args[0], NewString(""), NewString(""), args[1]));
            manager.Method(100663366, (self, args) => Add(self, args[0], NewString(""), args[1], args[2]));
            manager.Method(100663367, (self, args) => Add(self, args[0], args[1], args[2], args[3]));
            manager.Method(100663368, (self, args) => Commands(self).TryGetValue((string)Payload(args[0]), out var found) ? found : IntPtr.Zero);
        }

        private static void DefineCommandHandler()
        {
            var handler = NativeRuntime.Define(Assembly, Utils, "CommandHandler", MulticastDelegateClass);
            // Invoke(string command, IList<string> args)
            handler.Method(100663379, (self, args) => InvokeDelegate(self, args[0], args[1]));
            // BeginInvoke(command, args, AsyncCallback callback, object state): runs Invoke on the
            // pool; the callback, when given, gets the async result once the call is done.
            handler.Method(100663380, (self, args) =>
            {
                IntPtr name = args[0], list = args[1], callback = args[2];
                var call = Task.Run(() => InvokeDelegate(self, name, list));
                var result = New(AsyncResultClass, call);
                if (callback != IntPtr.Zero)
                {
                    call.ContinueWith(done => InvokeDelegate(callback, result));
                }

                return result;
            });
            handler.Method(100663381, (self, args) => ((Task<IntPtr>)Payload(args[0])).GetAwaiter().GetResult());
        }
    }
}
