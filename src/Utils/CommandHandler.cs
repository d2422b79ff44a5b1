/*
 * Wraps a native multicast delegate that takes a command string and a list of argument strings and
 * returns a string reply. The static constructor resolves the delegate class and its Invoke,
 * BeginInvoke and EndInvoke methods by token. Each wrapper packs its arguments into a pointer
 * array, calls il2cpp_runtime_invoke and rethrows any native exception. Managed Func delegates
 * convert to this type implicitly, and the + and - operators combine and remove handlers through
 * the native Delegate methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;

namespace RCONServerLib.Utils;

public sealed class CommandHandler : global::Il2CppSystem.MulticastDelegate
{
	private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_Object_IntPtr_0;
	private static readonly nint NativeMethodInfoPtr_Invoke_Public_Virtual_New_String_String_IList_1_String_0;
	private static readonly nint NativeMethodInfoPtr_BeginInvoke_Public_Virtual_New_IAsyncResult_String_IList_1_String_AsyncCallback_Object_0;
	private static readonly nint NativeMethodInfoPtr_EndInvoke_Public_Virtual_New_String_IAsyncResult_0;
	static CommandHandler()
	{
		Il2CppClassPointerStore<CommandHandler>.NativeClassPtr = IL2CPP.GetIl2CppClass("RCONServerLib.dll", "RCONServerLib.Utils", "CommandHandler");
		NativeMethodInfoPtr__ctor_Public_Void_Object_IntPtr_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CommandHandler>.NativeClassPtr, 100663378);
		NativeMethodInfoPtr_Invoke_Public_Virtual_New_String_String_IList_1_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CommandHandler>.NativeClassPtr, 100663379);
		NativeMethodInfoPtr_BeginInvoke_Public_Virtual_New_IAsyncResult_String_IList_1_String_AsyncCallback_Object_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CommandHandler>.NativeClassPtr, 100663380);
		NativeMethodInfoPtr_EndInvoke_Public_Virtual_New_String_IAsyncResult_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CommandHandler>.NativeClassPtr, 100663381);
	}

	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe string Invoke(string command, global::Il2CppSystem.Collections.Generic.IList<string> args)
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		nint exc = default(nint);
		// Two slots: the command converted to a native string, then the argument list as an object
		// pointer, which is zero if the list is null.
		nint* ptr = stackalloc nint[2];
		*ptr = IL2CPP.ManagedStringToIl2Cpp(command);
		ptr[1] = IL2CPP.Il2CppObjectBaseToPtr(args);
		// For a combined delegate, every handler in the invocation list runs, and the returned
		// string comes from the last one called.
		nint ret = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Invoke_Public_Virtual_New_String_String_IList_1_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, out exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
		return IL2CPP.Il2CppStringToManaged(ret);
	}

	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe global::Il2CppSystem.IAsyncResult BeginInvoke(string command, global::Il2CppSystem.Collections.Generic.IList<string> args, global::Il2CppSystem.AsyncCallback callback, global::Il2CppSystem.Object @object)
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		nint exc = default(nint);
		// Four slots: the two call arguments, followed by the callback and the state object, each
		// of which becomes a zero pointer if null.
		nint* ptr = stackalloc nint[4];
		*ptr = IL2CPP.ManagedStringToIl2Cpp(command);
		ptr[1] = IL2CPP.Il2CppObjectBaseToPtr(args);
		ptr[2] = IL2CPP.Il2CppObjectBaseToPtr(callback);
		ptr[3] = IL2CPP.Il2CppObjectBaseToPtr(@object);
		nint ret = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_BeginInvoke_Public_Virtual_New_IAsyncResult_String_IList_1_String_AsyncCallback_Object_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, out exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
		// A zero result maps to null. Otherwise the pointer is wrapped as an IAsyncResult.
		return (ret == 0) ? null : Il2CppObjectPool.Get<global::Il2CppSystem.IAsyncResult>(ret);
	}

	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe string EndInvoke(global::Il2CppSystem.IAsyncResult result)
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		nint exc = default(nint);
		nint* ptr = stackalloc nint[1];
		*ptr = IL2CPP.Il2CppObjectBaseToPtr(result);
		// The result handle from BeginInvoke is the only argument. The native reply string is
		// converted to a managed string on return.
		nint ret = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_EndInvoke_Public_Virtual_New_String_IAsyncResult_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, out exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
		return IL2CPP.Il2CppStringToManaged(ret);
	}

	/// <summary>
	/// Wraps an existing native delegate pointer without creating a new delegate.
	/// </summary>
	public CommandHandler(nint pointer)
		: base(pointer)
	{
	}

	/// <summary>
	/// Allows a managed Func taking a string and an IList of strings and returning a string to be
	/// assigned wherever a CommandHandler is expected. DelegateSupport builds a native delegate
	/// that calls back into that Func.
	/// </summary>
	public static implicit operator CommandHandler(global::System.Func<string, global::Il2CppSystem.Collections.Generic.IList<string>, string> a)
	{
		return DelegateSupport.ConvertDelegate<CommandHandler>(a);
	}

	public static CommandHandler operator +(CommandHandler a, CommandHandler b)
	{
		// Delegate.Combine returns the base Delegate type, so the combined result is cast back to
		// the CommandHandler wrapper.
		return global::Il2CppSystem.Delegate.Combine(a, b).Cast<CommandHandler>();
	}

	public static CommandHandler operator -(CommandHandler a, CommandHandler b)
	{
		// Removing the last handler leaves null, so Cast runs only on a non-null result, and null
		// is returned unchanged.
		global::Il2CppSystem.Delegate val = global::Il2CppSystem.Delegate.Remove(a, b);
		if (val != null)
		{
			val = val.Cast<CommandHandler>();
		}
		return (CommandHandler)val;
	}
}
