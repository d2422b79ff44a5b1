/*
 * Checks the library's pieces without a network: how command lines are split, how commands are
 * registered and looked up, how handler delegates combine and run asynchronously, how packets are
 * laid out in bytes, how IP patterns match, and what a generated script-type table holds. Handlers
 * are written as managed lambdas and converted to the interop `CommandHandler` type, and their
 * arguments are passed as interop string lists built by `Args`. No state is shared between tests.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using RCONServerLib;
using RCONServerLib.Utils;
using Xunit;
using Il2CppArgs = Il2CppSystem.Collections.Generic.IList<string>;
using Il2CppList = Il2CppSystem.Collections.Generic.List<string>;

public class ProxyTests
{
    /// <summary>
    /// Returning `body` compiles only through an implicit conversion from the managed `Func` to
    /// `CommandHandler`, so each lambda here becomes a callable interop handler.
    /// </summary>
    private static CommandHandler Handler(Func<string, Il2CppArgs, string> body)
    {
        return body;
    }

    /// <summary>
    /// Handlers take an interop `IList&lt;string&gt;`, not a managed array, so the values are
    /// copied into an interop list in the order given.
    /// </summary>
    private static Il2CppList Args(params string[] values)
    {
        var list = new Il2CppList();
        foreach (var value in values)
        {
            list.Add(value);
        }

        return list;
    }

    [Fact]
    public void ParseLineSplitsOnSpacesOutsideQuotes()
    {
        Assert.Equal(new[] { "echo", "a", "b" }, ArgumentParser.ParseLine("echo a b"));
        Assert.Equal(new[] { "say", "\"b c\"", "d" }, ArgumentParser.ParseLine("say \"b c\" d"));
        // Splitting is on each single space, so two spaces in a row yield an empty token between
        // "a" and "b".
        Assert.Equal(new[] { "a", "", "b" }, ArgumentParser.ParseLine("a  b"));
        // An unclosed quote keeps the rest of the line, spaces and quote mark included, as one
        // token.
        Assert.Equal(new[] { "a", "\"b c d" }, ArgumentParser.ParseLine("a \"b c d"));
    }

    [Fact]
    public void CommandsAreRegisteredFoundAndRun()
    {
        var manager = new CommandManager();
        // Formats as "name:arg1,arg2", so invoking "four" with a and b gives "four:a,b".
        var join = Handler((name, args) => name + ":" + string.Join(",", Enumerable.Range(0, args.Count).Select(i => args[i])));
        manager.Add(new Command("one", "one <x>", "first", join));
        manager.Add("two", join);
        manager.Add("three", "third", join);
        manager.Add("four", "four <x>", "fourth", join);

        var one = manager.GetCommand("one");
        Assert.Equal(("one", "one <x>", "first"), (one.Name, one.Usage, one.Description));
        var two = manager.GetCommand("two");
        // When Usage and Description are not passed, they come back as empty strings rather than
        // null.
        Assert.Equal(("two", "", ""), (two.Name, two.Usage, two.Description));
        var three = manager.GetCommand("three");
        Assert.Equal(("three", "", "third"), (three.Name, three.Usage, three.Description));
        var four = manager.GetCommand("four");
        Assert.Equal(("four", "four <x>", "fourth"), (four.Name, four.Usage, four.Description));
        Assert.Equal("four:a,b", four.Handler.Invoke("four", Args("a", "b")));
        // An unknown name returns null instead of throwing.
        Assert.Null(manager.GetCommand("five"));

        Assert.Equal(4, manager.Commands.Count);
        // Adding a name that already exists replaces its entry, so the count stays at 4.
        manager.Add("one", Handler((name, args) => "replaced"));
        Assert.Equal(4, manager.Commands.Count);
        Assert.True(manager.Commands.ContainsKey("one"));
        Assert.Equal("replaced", manager.Commands["one"].Handler.Invoke("one", Args()));
    }

    [Fact]
    public void HandlersCombineRemoveAndRunAsynchronously()
    {
        var calls = new StringBuilder();
        var a = Handler((name, args) => { calls.Append('a'); return "from a"; });
        var b = Handler((name, args) => { calls.Append('b'); return "from b"; });

        // Combining the handlers runs both in order, and the call returns the value of the last
        // one.
        Assert.Equal("from b", (a + b).Invoke("x", Args()));
        Assert.Equal("ab", calls.ToString());
        calls.Clear();
        // Removing b leaves only a to run, so only a's value and mark appear.
        Assert.Equal("from a", (a + b - b).Invoke("x", Args()));
        Assert.Equal("a", calls.ToString());

        var echo = Handler((name, args) => args[0]);
        var called = new ManualResetEventSlim();
        // The managed lambda is converted to an interop `AsyncCallback` and sets the event once
        // the asynchronous call completes.
        Il2CppSystem.AsyncCallback callback = DelegateSupport.ConvertDelegate<Il2CppSystem.AsyncCallback>((Action<Il2CppSystem.IAsyncResult>)(result => called.Set()));
        Assert.Equal("late", echo.EndInvoke(echo.BeginInvoke("echo", Args("late"), callback, null)));
        // The callback may run on another thread after `EndInvoke` returns, so the test waits up
        // to five seconds for it.
        Assert.True(called.Wait(TimeSpan.FromSeconds(5)));
        // A null callback and a null state are accepted, and the result still comes back through
        // `EndInvoke`.
        Assert.Equal("no callback", echo.EndInvoke(echo.BeginInvoke("echo", Args("no callback"), null, null)));
    }

    [Fact]
    public void PacketBytesFollowTheProtocol()
    {
        var packet = new RemoteConPacket(7, RemoteConPacket.PacketType.ExecCommand, "hi", false);
        byte[] bytes = packet.GetBytes();
        // Size 12 counts id (4), type (4), "hi" (2) and two nulls, but not itself; all fields are
        // little-endian, and ExecCommand is type 2.
        Assert.Equal(new byte[] { 12, 0, 0, 0, 7, 0, 0, 0, 2, 0, 0, 0, (byte)'h', (byte)'i', 0, 0 }, bytes);
        // `Length` is the full byte count including the size field: 16 here.
        Assert.Equal(bytes.Length, packet.Length);

        byte[] utf8 = new RemoteConPacket(1, RemoteConPacket.PacketType.ResponseValue, "é", true).GetBytes();
        byte[] ascii = new RemoteConPacket(1, RemoteConPacket.PacketType.ResponseValue, "é", false).GetBytes();
        Assert.Equal(new byte[] { 0xC3, 0xA9 }, utf8[12..14]);
        Assert.Equal((byte)'?', ascii[12]);
        // With the flag set, é is encoded in UTF-8 as two bytes at offset 12, right after the
        // three header fields; without it, é becomes one '?', making that packet one byte shorter.
        Assert.Equal(utf8.Length - 1, ascii.Length);

        // A body as long as the maximum size leaves no room for the header, so construction fails;
        // the exception surfaces as an `Il2CppException` whose message names the inner exception
        // type.
        var tooLong = Assert.Throws<Il2CppException>(() => new RemoteConPacket(1, RemoteConPacket.PacketType.ResponseValue, new string('x', RemoteConPacket.MaxAllowedPacketSize), false));
        Assert.Contains("PacketTooLongException", tooLong.Message);
    }

    [Fact]
    public void IpPatternsMatchPartByPart()
    {
        // A '*' part matches any value in that position.
        Assert.True(IpExtension.Match("192.168.*.*", "192.168.4.20"));
        Assert.True(IpExtension.Match("10.0.0.1", "10.0.0.1"));
        Assert.False(IpExtension.Match("10.0.0.1", "10.0.0.2"));
        // A pattern with fewer parts than the address does not match, so no prefix matching takes
        // place.
        Assert.False(IpExtension.Match("10.0.*", "10.0.0.1"));
    }

    [Fact]
    public void MonoScriptTypesHoldNoScripts()
    {
        var data = UnitySourceGeneratedAssemblyMonoScriptTypes_v1.Get();
        Assert.Equal((0, 0, false), (data.TotalFiles, data.TotalTypes, data.IsEditorOnly));
        // The casts turn the interop arrays into managed byte arrays, so `Assert.Empty` can check
        // them.
        Assert.Empty((byte[])data.FilePathsData);
        Assert.Empty((byte[])data.TypesData);
    }
}
