/*
 * Managed wrappers for native IL2CPP exception types in RCONServerLib.dll, so C# code can create,
 * hold and throw them as Il2CppSystem.Exception objects. In each class the static constructor
 * finds the native class by assembly, namespace and class name, runs its class initializer, and
 * caches method-info pointers for its native constructors. The allocating constructors create a
 * bare native object, invoke the cached native constructor on it, and raise a managed exception if
 * that call reported one. The IntPtr constructor only wraps an existing native object, and every
 * subclass reaches Il2CppSystem.Exception through that pointer chain.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;

namespace RCONServerLib.Utils
{
	/// <summary>
	/// Root of the hierarchy; each exception below derives from it and repeats the same
	/// static-lookup and allocate-then-invoke pattern against its own native class.
	/// </summary>
	public class RconServerException : Il2CppSystem.Exception
	{
		static RconServerException()
		{
			// The name triple must match the native class exactly; the pointer lives in the
			// per-type generic store, so this class and each subclass keep separate entries and
			// never overwrite one another.
			Il2CppClassPointerStore<RconServerException>.NativeClassPtr = IL2CPP.GetIl2CppClass("RCONServerLib.dll", "RCONServerLib.Utils", "RconServerException");
			// Runs the native class's static initialization before any of its methods are looked
			// up or invoked.
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<RconServerException>.NativeClassPtr);
			// Both method infos are looked up in the class resolved just above, so this must stay
			// after the class pointer is set; the parameterless one goes here and the string one
			// on the next line.
			RconServerException.NativeMethodInfoPtr__ctor_Protected_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<RconServerException>.NativeClassPtr, 100663385);
			RconServerException.NativeMethodInfoPtr__ctor_Protected_Void_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<RconServerException>.NativeClassPtr, 100663386);
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2431420, XrefRangeEnd = 2431424, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe RconServerException() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<RconServerException>.NativeClassPtr))
		{
			IntPtr exceptionPtr;
			// Null arguments because the native constructor takes none; any exception thrown
			// natively comes back through exceptionPtr instead of unwinding.
			IL2CPP.il2cpp_runtime_invoke(RconServerException.NativeMethodInfoPtr__ctor_Protected_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exceptionPtr);
			// If the native constructor threw, this raises it as a managed exception and the
			// wrapper's constructor does not return normally.
			Il2CppException.RaiseExceptionIfNecessary(exceptionPtr);
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2431424, XrefRangeEnd = 2431428, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe RconServerException(string message) : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<RconServerException>.NativeClassPtr))
		{
			IntPtr exceptionPtr;
			// The native invoke takes an array of argument pointers, one per parameter, so a
			// single stack slot holds the converted native string for the one string parameter.
			IntPtr* ptr = stackalloc IntPtr[1];
			*ptr = IL2CPP.ManagedStringToIl2Cpp(message);
			IL2CPP.il2cpp_runtime_invoke(RconServerException.NativeMethodInfoPtr__ctor_Protected_Void_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, out exceptionPtr);
			Il2CppException.RaiseExceptionIfNecessary(exceptionPtr);
		}

		/// <summary>
		/// Wraps an object that already exists natively and runs no native constructor; the
		/// allocating constructors and every subclass's pointer constructor route through it.
		/// </summary>
		public RconServerException(IntPtr pointer) : base(pointer)
		{
		}

		/// <summary>
		/// Set once by the static constructor and only read afterwards by the parameterless
		/// constructor.
		/// </summary>
		private static readonly IntPtr NativeMethodInfoPtr__ctor_Protected_Void_0;

		private static readonly IntPtr NativeMethodInfoPtr__ctor_Protected_Void_String_0;
	}

	/// <summary>
	/// Offers only a parameterless native constructor.
	/// </summary>
	public class NotAuthenticatedException : RconServerException
	{
		static NotAuthenticatedException()
		{
			Il2CppClassPointerStore<NotAuthenticatedException>.NativeClassPtr = IL2CPP.GetIl2CppClass("RCONServerLib.dll", "RCONServerLib.Utils", "NotAuthenticatedException");
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<NotAuthenticatedException>.NativeClassPtr);
			NotAuthenticatedException.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<NotAuthenticatedException>.NativeClassPtr, 100663387);
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe NotAuthenticatedException() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<NotAuthenticatedException>.NativeClassPtr))
		{
			IntPtr exceptionPtr;
			// Uses this class's cached method info, not the base class's, so the native
			// constructor run belongs to the exact type that was allocated.
			IL2CPP.il2cpp_runtime_invoke(NotAuthenticatedException.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exceptionPtr);
			Il2CppException.RaiseExceptionIfNecessary(exceptionPtr);
		}

		/// <summary>
		/// Hands the pointer straight up to RconServerException(IntPtr) without any native call.
		/// </summary>
		public NotAuthenticatedException(IntPtr pointer) : base(pointer)
		{
		}

		private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
	}

	/// <summary>
	/// Same shape as NotAuthenticatedException: one parameterless constructor, looked up against
	/// its own native class.
	/// </summary>
	public class EmptyPacketPayloadException : RconServerException
	{
		static EmptyPacketPayloadException()
		{
			Il2CppClassPointerStore<EmptyPacketPayloadException>.NativeClassPtr = IL2CPP.GetIl2CppClass("RCONServerLib.dll", "RCONServerLib.Utils", "EmptyPacketPayloadException");
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<EmptyPacketPayloadException>.NativeClassPtr);
			EmptyPacketPayloadException.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<EmptyPacketPayloadException>.NativeClassPtr, 100663388);
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe EmptyPacketPayloadException() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<EmptyPacketPayloadException>.NativeClassPtr))
		{
			IntPtr exceptionPtr;
			IL2CPP.il2cpp_runtime_invoke(EmptyPacketPayloadException.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exceptionPtr);
			Il2CppException.RaiseExceptionIfNecessary(exceptionPtr);
		}

		public EmptyPacketPayloadException(IntPtr pointer) : base(pointer)
		{
		}

		private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
	}

	/// <summary>
	/// Same shape as NotAuthenticatedException, with its own class lookup and cached parameterless
	/// constructor.
	/// </summary>
	public class PacketTooLongException : RconServerException
	{
		static PacketTooLongException()
		{
			Il2CppClassPointerStore<PacketTooLongException>.NativeClassPtr = IL2CPP.GetIl2CppClass("RCONServerLib.dll", "RCONServerLib.Utils", "PacketTooLongException");
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<PacketTooLongException>.NativeClassPtr);
			PacketTooLongException.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<PacketTooLongException>.NativeClassPtr, 100663389);
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe PacketTooLongException() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<PacketTooLongException>.NativeClassPtr))
		{
			IntPtr exceptionPtr;
			IL2CPP.il2cpp_runtime_invoke(PacketTooLongException.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exceptionPtr);
			Il2CppException.RaiseExceptionIfNecessary(exceptionPtr);
		}

		public PacketTooLongException(IntPtr pointer) : base(pointer)
		{
		}

		private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
	}

	/// <summary>
	/// Only a message-taking constructor exists, so every new instance from managed code must
	/// supply a string.
	/// </summary>
	public class NullTerminatorMissingException : RconServerException
	{
		static NullTerminatorMissingException()
		{
			Il2CppClassPointerStore<NullTerminatorMissingException>.NativeClassPtr = IL2CPP.GetIl2CppClass("RCONServerLib.dll", "RCONServerLib.Utils", "NullTerminatorMissingException");
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<NullTerminatorMissingException>.NativeClassPtr);
			NullTerminatorMissingException.NativeMethodInfoPtr__ctor_Public_Void_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<NullTerminatorMissingException>.NativeClassPtr, 100663390);
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe NullTerminatorMissingException(string message) : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<NullTerminatorMissingException>.NativeClassPtr))
		{
			IntPtr exceptionPtr;
			// One argument slot for the message, converted to a native string before the invoke
			// that reads it.
			IntPtr* ptr = stackalloc IntPtr[1];
			*ptr = IL2CPP.ManagedStringToIl2Cpp(message);
			IL2CPP.il2cpp_runtime_invoke(NullTerminatorMissingException.NativeMethodInfoPtr__ctor_Public_Void_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, out exceptionPtr);
			Il2CppException.RaiseExceptionIfNecessary(exceptionPtr);
		}

		/// <summary>
		/// Lets code wrap an instance that native code has already created or thrown.
		/// </summary>
		public NullTerminatorMissingException(IntPtr pointer) : base(pointer)
		{
		}

		private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_String_0;
	}

	/// <summary>
	/// Same shape as NullTerminatorMissingException: a single constructor taking a message.
	/// </summary>
	public class LengthMismatchException : RconServerException
	{
		static LengthMismatchException()
		{
			Il2CppClassPointerStore<LengthMismatchException>.NativeClassPtr = IL2CPP.GetIl2CppClass("RCONServerLib.dll", "RCONServerLib.Utils", "LengthMismatchException");
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<LengthMismatchException>.NativeClassPtr);
			LengthMismatchException.NativeMethodInfoPtr__ctor_Public_Void_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<LengthMismatchException>.NativeClassPtr, 100663391);
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe LengthMismatchException(string message) : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<LengthMismatchException>.NativeClassPtr))
		{
			IntPtr exceptionPtr;
			// Same single-slot argument array as the other message constructors.
			IntPtr* ptr = stackalloc IntPtr[1];
			*ptr = IL2CPP.ManagedStringToIl2Cpp(message);
			IL2CPP.il2cpp_runtime_invoke(LengthMismatchException.NativeMethodInfoPtr__ctor_Public_Void_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, out exceptionPtr);
			Il2CppException.RaiseExceptionIfNecessary(exceptionPtr);
		}

		public LengthMismatchException(IntPtr pointer) : base(pointer)
		{
		}

		private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_String_0;
	}

	/// <summary>
	/// The only subclass with both a parameterless and a message constructor, so its static
	/// constructor resolves two method infos.
	/// </summary>
	public class InvalidPacketTypeException : RconServerException
	{
		static InvalidPacketTypeException()
		{
			Il2CppClassPointerStore<InvalidPacketTypeException>.NativeClassPtr = IL2CPP.GetIl2CppClass("RCONServerLib.dll", "RCONServerLib.Utils", "InvalidPacketTypeException");
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<InvalidPacketTypeException>.NativeClassPtr);
			InvalidPacketTypeException.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<InvalidPacketTypeException>.NativeClassPtr, 100663392);
			// Looked up in the same class as the line above; each managed constructor must use its
			// own pointer, since passing the string arguments to the parameterless method info
			// would mismatch the native signature.
			InvalidPacketTypeException.NativeMethodInfoPtr__ctor_Public_Void_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<InvalidPacketTypeException>.NativeClassPtr, 100663393);
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe InvalidPacketTypeException() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<InvalidPacketTypeException>.NativeClassPtr))
		{
			IntPtr exceptionPtr;
			IL2CPP.il2cpp_runtime_invoke(InvalidPacketTypeException.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exceptionPtr);
			Il2CppException.RaiseExceptionIfNecessary(exceptionPtr);
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe InvalidPacketTypeException(string message) : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<InvalidPacketTypeException>.NativeClassPtr))
		{
			IntPtr exceptionPtr;
			IntPtr* ptr = stackalloc IntPtr[1];
			*ptr = IL2CPP.ManagedStringToIl2Cpp(message);
			IL2CPP.il2cpp_runtime_invoke(InvalidPacketTypeException.NativeMethodInfoPtr__ctor_Public_Void_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, out exceptionPtr);
			Il2CppException.RaiseExceptionIfNecessary(exceptionPtr);
		}

		/// <summary>
		/// Pointer wrapper shared by both allocating constructors of this class.
		/// </summary>
		public InvalidPacketTypeException(IntPtr pointer) : base(pointer)
		{
		}

		private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

		/// <summary>
		/// Paired with the field above; each is written only by the static constructor.
		/// </summary>
		private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_String_0;
	}
}
