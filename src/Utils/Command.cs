/*
 * Wraps a native RCON command object so managed code can create one and read its name, usage text,
 * description and handler delegate. The static constructor resolves the native class and the field
 * and method handles once. Each property accessor then forwards through il2cpp_runtime_invoke to
 * the matching native getter or setter, converting strings and objects at the boundary and
 * rethrowing any native exception. The underscore-prefixed properties skip those methods and read
 * or write the native backing fields directly in object memory. Instances come either from the
 * four-argument constructor, which allocates a new native object, or from wrapping an existing
 * pointer.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;
using Object = Il2CppSystem.Object;

namespace RCONServerLib.Utils;

public class Command : Object
{
	/// <summary>
	/// Field-info handles for the four backing fields. The raw accessors at the end of the class
	/// turn each one into a byte offset within the native object.
	/// </summary>
	private static readonly nint NativeFieldInfoPtr__Name_k__BackingField;
	private static readonly nint NativeFieldInfoPtr__Usage_k__BackingField;
	private static readonly nint NativeFieldInfoPtr__Description_k__BackingField;
	private static readonly nint NativeFieldInfoPtr__Handler_k__BackingField;
	/// <summary>
	/// Method-info handles for the native constructor and the eight accessors. Each constructor or
	/// property body passes one of these to il2cpp_runtime_invoke.
	/// </summary>
	private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_String_String_String_CommandHandler_0;
	private static readonly nint NativeMethodInfoPtr_get_Name_Public_get_String_0;
	private static readonly nint NativeMethodInfoPtr_set_Name_Private_set_Void_String_0;
	private static readonly nint NativeMethodInfoPtr_get_Usage_Public_get_String_0;
	private static readonly nint NativeMethodInfoPtr_set_Usage_Private_set_Void_String_0;
	private static readonly nint NativeMethodInfoPtr_get_Description_Public_get_String_0;
	private static readonly nint NativeMethodInfoPtr_set_Description_Private_set_Void_String_0;
	private static readonly nint NativeMethodInfoPtr_get_Handler_Public_get_CommandHandler_0;
	private static readonly nint NativeMethodInfoPtr_set_Handler_Private_set_Void_CommandHandler_0;
	static Command()
	{
		// The class pointer is stored first because every field and method lookup below reads it
		// from Il2CppClassPointerStore.
		Il2CppClassPointerStore<Command>.NativeClassPtr = IL2CPP.GetIl2CppClass("RCONServerLib.dll", "RCONServerLib.Utils", "Command");
		// Runs the native class's static initialisation before any of its fields or methods are
		// reached through this wrapper.
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<Command>.NativeClassPtr);
		NativeFieldInfoPtr__Name_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<Command>.NativeClassPtr, "<Name>k__BackingField");
		NativeFieldInfoPtr__Usage_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<Command>.NativeClassPtr, "<Usage>k__BackingField");
		NativeFieldInfoPtr__Description_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<Command>.NativeClassPtr, "<Description>k__BackingField");
		NativeFieldInfoPtr__Handler_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<Command>.NativeClassPtr, "<Handler>k__BackingField");
		// Methods are found by metadata token rather than by name, so these handles are tied to
		// the exact native assembly loaded.
		NativeMethodInfoPtr__ctor_Public_Void_String_String_String_CommandHandler_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Command>.NativeClassPtr, 100663369);
		NativeMethodInfoPtr_get_Name_Public_get_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Command>.NativeClassPtr, 100663370);
		NativeMethodInfoPtr_set_Name_Private_set_Void_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Command>.NativeClassPtr, 100663371);
		NativeMethodInfoPtr_get_Usage_Public_get_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Command>.NativeClassPtr, 100663372);
		NativeMethodInfoPtr_set_Usage_Private_set_Void_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Command>.NativeClassPtr, 100663373);
		NativeMethodInfoPtr_get_Description_Public_get_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Command>.NativeClassPtr, 100663374);
		NativeMethodInfoPtr_set_Description_Private_set_Void_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Command>.NativeClassPtr, 100663375);
		NativeMethodInfoPtr_get_Handler_Public_get_CommandHandler_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Command>.NativeClassPtr, 100663376);
		NativeMethodInfoPtr_set_Handler_Private_set_Void_CommandHandler_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Command>.NativeClassPtr, 100663377);
	}

	/// <summary>
	/// Chains to the pointer constructor with a freshly allocated native object that has not yet
	/// been constructed. It then runs the native constructor on that object with the four
	/// arguments.
	/// </summary>
	[CallerCount(5)]
	[CachedScanResults(RefRangeStart = 207751, RefRangeEnd = 207756, XrefRangeStart = 207751, XrefRangeEnd = 207756, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe Command(string name, string usage, string description, CommandHandler handler)
		: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<Command>.NativeClassPtr))
	{
		nint exc = default(nint);
		// One pointer-sized slot per native parameter, in declaration order: name, usage,
		// description, handler.
		nint* ptr = stackalloc nint[4];
		*ptr = IL2CPP.ManagedStringToIl2Cpp(name);
		ptr[1] = IL2CPP.ManagedStringToIl2Cpp(usage);
		ptr[2] = IL2CPP.ManagedStringToIl2Cpp(description);
		// Uses the conversion without the NotNull check, so a null handler is passed as a zero
		// pointer instead of throwing here.
		ptr[3] = IL2CPP.Il2CppObjectBaseToPtr(handler);
		IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_String_String_String_CommandHandler_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, out exc);
		// A native exception comes back through exc instead of unwinding. This call turns it into
		// a managed throw once the native call has returned.
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	/// <summary>
	/// Read and written through the native accessors. Strings are converted to native form on set
	/// and back to managed form on get.
	/// </summary>
	public unsafe string Name
	{
		[CallerCount(12)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 12, XrefRangeStart = 0, XrefRangeEnd = 12, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		get
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			nint exc = default(nint);
			// The argument array is null because the getter takes no parameters. The returned
			// value is a native string pointer.
			nint ret = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Name_Public_get_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
			return IL2CPP.Il2CppStringToManaged(ret);
		}
		[CallerCount(77)]
		[CachedScanResults(RefRangeStart = 1028, RefRangeEnd = 1105, XrefRangeStart = 1028, XrefRangeEnd = 1105, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		set
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			nint exc = default(nint);
			// One slot for the single string argument, converted to a native string before the
			// native setter runs.
			nint* ptr = stackalloc nint[1];
			*ptr = IL2CPP.ManagedStringToIl2Cpp(value);
			IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_set_Name_Private_set_Void_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, out exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}
	}

	/// <summary>
	/// Wrapped the same way as Name: the native getter or setter is invoked by handle, and any
	/// exception is rethrown afterwards.
	/// </summary>
	public unsafe string Usage
	{
		[CallerCount(5)]
		[CachedScanResults(RefRangeStart = 746, RefRangeEnd = 751, XrefRangeStart = 746, XrefRangeEnd = 751, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		get
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			nint exc = default(nint);
			nint ret = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Usage_Public_get_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
			return IL2CPP.Il2CppStringToManaged(ret);
		}
		[CallerCount(71)]
		[CachedScanResults(RefRangeStart = 251, RefRangeEnd = 322, XrefRangeStart = 251, XrefRangeEnd = 322, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		set
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			nint exc = default(nint);
			nint* ptr = stackalloc nint[1];
			*ptr = IL2CPP.ManagedStringToIl2Cpp(value);
			IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_set_Usage_Private_set_Void_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, out exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}
	}

	/// <summary>
	/// Follows the same forwarding pattern as Name and Usage, with its own pair of native method
	/// handles.
	/// </summary>
	public unsafe string Description
	{
		[CallerCount(2)]
		[CachedScanResults(RefRangeStart = 1182, RefRangeEnd = 1184, XrefRangeStart = 1182, XrefRangeEnd = 1184, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		get
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			nint exc = default(nint);
			nint ret = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Description_Public_get_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
			return IL2CPP.Il2CppStringToManaged(ret);
		}
		[CallerCount(41)]
		[CachedScanResults(RefRangeStart = 1184, RefRangeEnd = 1225, XrefRangeStart = 1184, XrefRangeEnd = 1225, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		set
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			nint exc = default(nint);
			nint* ptr = stackalloc nint[1];
			*ptr = IL2CPP.ManagedStringToIl2Cpp(value);
			IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_set_Description_Private_set_Void_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, out exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}
	}

	/// <summary>
	/// Unlike the string properties, this value crosses the boundary as an object pointer rather
	/// than a converted string.
	/// </summary>
	public unsafe CommandHandler Handler
	{
		[CallerCount(7)]
		[CachedScanResults(RefRangeStart = 16482, RefRangeEnd = 16489, XrefRangeStart = 16482, XrefRangeEnd = 16489, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		get
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			nint exc = default(nint);
			nint ret = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Handler_Public_get_CommandHandler_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
			// A zero pointer means no handler and becomes null. Any other pointer is wrapped as a
			// CommandHandler through Il2CppObjectPool.
			return (ret == 0) ? null : Il2CppObjectPool.Get<CommandHandler>(ret);
		}
		[CallerCount(67)]
		[CachedScanResults(RefRangeStart = 213357, RefRangeEnd = 213424, XrefRangeStart = 213357, XrefRangeEnd = 213424, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		set
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			nint exc = default(nint);
			nint* ptr = stackalloc nint[1];
			*ptr = IL2CPP.Il2CppObjectBaseToPtr(value);
			IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_set_Handler_Private_set_Void_CommandHandler_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, out exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}
	}

	/// <summary>
	/// Wraps an existing native object without running the native constructor, so the fields keep
	/// whatever values that object already holds.
	/// </summary>
	public Command(nint pointer)
		: base(pointer)
	{
	}

	/// <summary>
	/// Reads and writes the backing field straight in object memory, so any logic in the native
	/// accessors is bypassed.
	/// </summary>
	public unsafe string _Name_k__BackingField
	{
		get
		{
			// The field address is the object pointer plus the field offset. For example, with the
			// object at 0x1000 and an offset of 16, the string pointer is read from 0x1010.
			nint fieldPtr = (nint)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__Name_k__BackingField));
			// The field holds a native string pointer, which is converted to a managed string
			// here.
			return IL2CPP.Il2CppStringToManaged(*(nint*)fieldPtr);
		}
		set
		{
			nint il2CppObjectBaseToPtrNotNull = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// Stores through the GC write barrier rather than a plain memory write, so the
			// collector records the new reference held by this object.
			IL2CPP.il2cpp_gc_wbarrier_set_field(il2CppObjectBaseToPtrNotNull, (nint)((byte*)il2CppObjectBaseToPtrNotNull + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__Name_k__BackingField)), IL2CPP.ManagedStringToIl2Cpp(value));
		}
	}

	/// <summary>
	/// Direct field access to the usage text, using the same offset arithmetic and write barrier as
	/// _Name_k__BackingField.
	/// </summary>
	public unsafe string _Usage_k__BackingField
	{
		get
		{
			nint fieldPtr = (nint)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__Usage_k__BackingField));
			return IL2CPP.Il2CppStringToManaged(*(nint*)fieldPtr);
		}
		set
		{
			nint il2CppObjectBaseToPtrNotNull = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IL2CPP.il2cpp_gc_wbarrier_set_field(il2CppObjectBaseToPtrNotNull, (nint)((byte*)il2CppObjectBaseToPtrNotNull + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__Usage_k__BackingField)), IL2CPP.ManagedStringToIl2Cpp(value));
		}
	}

	/// <summary>
	/// Direct field access to the description text, using the same offset arithmetic and write
	/// barrier as _Name_k__BackingField.
	/// </summary>
	public unsafe string _Description_k__BackingField
	{
		get
		{
			nint fieldPtr = (nint)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__Description_k__BackingField));
			return IL2CPP.Il2CppStringToManaged(*(nint*)fieldPtr);
		}
		set
		{
			nint il2CppObjectBaseToPtrNotNull = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IL2CPP.il2cpp_gc_wbarrier_set_field(il2CppObjectBaseToPtrNotNull, (nint)((byte*)il2CppObjectBaseToPtrNotNull + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__Description_k__BackingField)), IL2CPP.ManagedStringToIl2Cpp(value));
		}
	}

	public unsafe CommandHandler _Handler_k__BackingField
	{
		get
		{
			nint fieldPtr = (nint)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__Handler_k__BackingField));
			nint ptr = *(nint*)fieldPtr;
			// Uses the same null mapping as the Handler getter: zero becomes null, and any other
			// pointer becomes a CommandHandler wrapper.
			return (ptr == 0) ? null : Il2CppObjectPool.Get<CommandHandler>(ptr);
		}
		set
		{
			nint il2CppObjectBaseToPtrNotNull = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// A null value stores a zero pointer, again written through the barrier.
			IL2CPP.il2cpp_gc_wbarrier_set_field(il2CppObjectBaseToPtrNotNull, (nint)((byte*)il2CppObjectBaseToPtrNotNull + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__Handler_k__BackingField)), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}
}
