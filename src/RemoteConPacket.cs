/*
 * Wraps a native RCON packet object that lives in the IL2CPP runtime, so managed code can build
 * packets, read and write their fields, and serialize them to bytes. The static constructor runs
 * once before any other member. It resolves the native class, runs its class initializer, then
 * caches the field and method handles that every accessor and call below uses. Field properties
 * read or write memory at the object pointer plus an offset the runtime reports for that field.
 * The constructor, Length and GetBytes instead forward to native methods through
 * il2cpp_runtime_invoke and turn any native exception into a managed one.
 */
using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;
using Object = Il2CppSystem.Object;
using System.Text;

namespace RCONServerLib
{
	public class RemoteConPacket : Il2CppSystem.Object
	{
		/// <summary>
		/// Field handles are combined with il2cpp_field_get_offset inside the property accessors,
		/// while method handles are passed to il2cpp_runtime_invoke.
		/// </summary>
		private static readonly IntPtr NativeFieldInfoPtr_MaxAllowedPacketSize;
		
		private static readonly IntPtr NativeFieldInfoPtr__packetEncoding;
		
		private static readonly IntPtr NativeFieldInfoPtr_Id;
		
		private static readonly IntPtr NativeFieldInfoPtr_Payload;
		
		private static readonly IntPtr NativeFieldInfoPtr_Size;
		
		private static readonly IntPtr NativeFieldInfoPtr_Type;
		
		private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_Il2CppStructArray_1_Byte_Boolean_0;
		
		private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_Int32_PacketType_String_Boolean_0;
		
		private static readonly IntPtr NativeMethodInfoPtr_get_Length_Private_get_Int32_0;
		
		private static readonly IntPtr NativeMethodInfoPtr_GetBytes_Public_Il2CppStructArray_1_Byte_0;
		
		static RemoteConPacket()
		{
			// The class is looked up by assembly file, namespace and type name, and this must
			// happen first because each field and method lookup below takes this class pointer.
			Il2CppClassPointerStore<RemoteConPacket>.NativeClassPtr = IL2CPP.GetIl2CppClass("RCONServerLib.dll", "RCONServerLib", "RemoteConPacket");
			// Running the native class initializer before anything else lets the static
			// MaxAllowedPacketSize field be read with its initialized value.
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<RemoteConPacket>.NativeClassPtr);
			NativeFieldInfoPtr_MaxAllowedPacketSize = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<RemoteConPacket>.NativeClassPtr, "MaxAllowedPacketSize");
			NativeFieldInfoPtr__packetEncoding = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<RemoteConPacket>.NativeClassPtr, "_packetEncoding");
			NativeFieldInfoPtr_Id = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<RemoteConPacket>.NativeClassPtr, "Id");
			NativeFieldInfoPtr_Payload = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<RemoteConPacket>.NativeClassPtr, "Payload");
			NativeFieldInfoPtr_Size = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<RemoteConPacket>.NativeClassPtr, "Size");
			NativeFieldInfoPtr_Type = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<RemoteConPacket>.NativeClassPtr, "Type");
			// Methods are resolved by metadata token rather than by name, so the two constructors,
			// which share the same name, each get their own handle.
			NativeMethodInfoPtr__ctor_Public_Void_Il2CppStructArray_1_Byte_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<RemoteConPacket>.NativeClassPtr, 100663299);
			NativeMethodInfoPtr__ctor_Public_Void_Int32_PacketType_String_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<RemoteConPacket>.NativeClassPtr, 100663300);
			NativeMethodInfoPtr_get_Length_Private_get_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<RemoteConPacket>.NativeClassPtr, 100663301);
			NativeMethodInfoPtr_GetBytes_Public_Il2CppStructArray_1_Byte_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<RemoteConPacket>.NativeClassPtr, 100663302);
		}
		
		/// <summary>
		/// Wraps a native object that already exists, such as a pointer returned by the runtime,
		/// without calling any native constructor.
		/// </summary>
		public RemoteConPacket(IntPtr pointer) : base(pointer) {}
		
		/// <summary>
		/// Allocates a native object through the pointer constructor, then runs the native
		/// four-argument constructor on it, so the packet's fields hold whatever that constructor
		/// sets.
		/// </summary>
		public unsafe RemoteConPacket(int id, RemoteConPacket.PacketType type, string payload, bool useUtf8) : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<RemoteConPacket>.NativeClassPtr))
		{
			IntPtr exc;
			// The argument slots follow the native parameter order; value arguments pass by address.
			IntPtr* ptr = stackalloc IntPtr[4];
			ptr[0] = (IntPtr)(&id);
			ptr[1] = (IntPtr)(&type);
			// The string is passed as a native string pointer rather than by address, because a
			// reference argument is already a pointer.
			ptr[2] = IL2CPP.ManagedStringToIl2Cpp(payload);
			ptr[3] = (IntPtr)(&useUtf8);
			IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_Int32_PacketType_String_Boolean_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, out exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}
		
		
		/// <summary>
		/// These are the raw ints stored in the native Type field, which the Type property reads
		/// through a pointer cast, so they must match the native values; no member here has the
		/// value 1.
		/// </summary>
		public enum PacketType : int
		{
			ResponseValue = 0,
			ExecCommand = 2,
			Auth = 3,
		}
		
		public static unsafe int MaxAllowedPacketSize
		{
			get
			{
				var value = default(int);
				// A static field has no per-instance offset, so the runtime copies its value into
				// the local instead.
				IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr_MaxAllowedPacketSize, (void*)&value);
				return value;
			}
		}
		
		public unsafe Il2CppSystem.Text.Encoding _packetEncoding
		{
			get
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__packetEncoding);
				IntPtr value = *(IntPtr*)fieldPtr;
				// A zero pointer becomes null; any other pointer is turned into an Encoding
				// wrapper by the object pool.
				return value == IntPtr.Zero ? null : Il2CppObjectPool.Get<Il2CppSystem.Text.Encoding>(value);
			}

			set
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__packetEncoding);
				// Reference fields are stored through the GC write barrier so the collector sees
				// the new reference; a null value stores a zero pointer.
				IL2CPP.il2cpp_gc_wbarrier_set_field(IL2CPP.Il2CppObjectBaseToPtrNotNull(this), fieldPtr, IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}
		
		public unsafe int Id
		{
			get
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Id);
				// Value fields are read straight from memory; for example, an offset of 16 reads
				// the four bytes that begin 16 bytes past the start of the object.
				return *(int*)fieldPtr;
			}

			set
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Id);
				*(int*)fieldPtr = value;
			}
		}
		
		public unsafe string Payload
		{
			get
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Payload);
				return IL2CPP.Il2CppStringToManaged(*(IntPtr*)fieldPtr);
			}

			set
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Payload);
				// The managed string is first converted into a native string, and that pointer is
				// then stored through the write barrier.
				IL2CPP.il2cpp_gc_wbarrier_set_field(IL2CPP.Il2CppObjectBaseToPtrNotNull(this), fieldPtr, IL2CPP.ManagedStringToIl2Cpp(value));
			}
		}
		
		public unsafe int Size
		{
			get
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Size);
				return *(int*)fieldPtr;
			}

			set
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Size);
				*(int*)fieldPtr = value;
			}
		}
		
		public unsafe RemoteConPacket.PacketType Type
		{
			get
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Type);
				// The raw int is reinterpreted as PacketType, so a native value that is not listed
				// comes back as an unnamed enum value.
				return *(RemoteConPacket.PacketType*)fieldPtr;
			}

			set
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Type);
				*(RemoteConPacket.PacketType*)fieldPtr = value;
			}
		}
		
		public unsafe int Length
		{
			[CallerCount(0)]
			[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2430861, XrefRangeEnd = 2430864, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
			get
			{
				IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IntPtr exc;
				// Length is backed by a private native getter that can only be reached through the
				// runtime invoke, and its int result comes back boxed.
				IntPtr ret = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Length_Private_get_Int32_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exc);
				Il2CppException.RaiseExceptionIfNecessary(exc);
				// Unboxing gives a pointer to the int stored inside the boxed result, which is
				// then dereferenced.
				return *(int*)IL2CPP.il2cpp_object_unbox(ret);
			}
		}
		
		[CallerCount(1)]
		[CachedScanResults(RefRangeStart = 2430892, RefRangeEnd = 2430893, XrefRangeStart = 2430864, XrefRangeEnd = 2430892, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe Il2CppStructArray<byte> GetBytes()
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exc;
			IntPtr ret = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_GetBytes_Public_Il2CppStructArray_1_Byte_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
			// A zero return becomes null; otherwise the pool wraps the native byte array produced
			// by the native GetBytes.
			return (ret == IntPtr.Zero) ? null : Il2CppObjectPool.Get<Il2CppStructArray<byte>>(ret);
		}
	}
}
