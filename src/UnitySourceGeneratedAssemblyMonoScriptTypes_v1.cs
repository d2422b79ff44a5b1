/*
 * Exposes a native class from RCONServerLib.dll whose static Get method returns a MonoScriptData
 * struct, which holds file-path and type data as byte arrays along with two counts and an
 * editor-only flag. The outer static constructor resolves the class in the global namespace and
 * caches its two method handles. The nested type's static constructor finds itself through the
 * outer class pointer in the shared pointer store. Get invokes the native static method and wraps
 * the returned pointer in MonoScriptData, whose properties then read and write fields at
 * runtime-reported offsets.
 */
using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;
using Object = Il2CppSystem.Object;
using Type = Il2CppSystem.Type;

public class UnitySourceGeneratedAssemblyMonoScriptTypes_v1 : Il2CppSystem.Object
{
	private static readonly IntPtr NativeMethodInfoPtr_Get_Private_Static_MonoScriptData_0;
	
	private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
	
	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2430777, XrefRangeEnd = 2430788, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public static unsafe MonoScriptData Get()
	{
		IntPtr ex;
		// IntPtr.Zero is passed as the instance because the native method is static, and it takes
		// no arguments.
		IntPtr ret = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Get_Private_Static_MonoScriptData_0, IntPtr.Zero, null, out ex);
		Il2CppException.RaiseExceptionIfNecessary(ex);
		// The pointer is wrapped with no zero check, because a struct result from the runtime
		// invoke comes back as a pointer to a boxed object.
		return new MonoScriptData(ret);
	}
	
	/// <summary>
	/// Wraps a native instance that already exists, without running any native constructor.
	/// </summary>
	public UnitySourceGeneratedAssemblyMonoScriptTypes_v1(IntPtr pointer) : base(pointer) { }
	
	[CallerCount(7)]
	[CachedScanResults(RefRangeStart = 40, RefRangeEnd = 47, XrefRangeStart = 40, XrefRangeEnd = 47, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe UnitySourceGeneratedAssemblyMonoScriptTypes_v1() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1>.NativeClassPtr))
	{
		IntPtr ex;
		IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out ex);
		Il2CppException.RaiseExceptionIfNecessary(ex);
	}
	
	// Nested type: MonoScriptData
	public sealed class MonoScriptData : Il2CppSystem.ValueType
	{
		/// <summary>
		/// The field handles below are filled in by the nested type's own static constructor
		/// further down, and every property of the struct depends on them.
		/// </summary>
		private static readonly IntPtr NativeFieldInfoPtr_FilePathsData;
		
		private static readonly IntPtr NativeFieldInfoPtr_TypesData;
		
		private static readonly IntPtr NativeFieldInfoPtr_TotalTypes;
		
		private static readonly IntPtr NativeFieldInfoPtr_TotalFiles;
		
		private static readonly IntPtr NativeFieldInfoPtr_IsEditorOnly;
		
		public MonoScriptData(IntPtr pointer) : base(pointer) {}
		/// <summary>
		/// Allocates a new native instance of the struct's class but runs no native constructor on
		/// it.
		/// </summary>
		public MonoScriptData() : base(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1.MonoScriptData>.NativeClassPtr)) {
		}
		
		public unsafe Il2CppStructArray<byte> FilePathsData
		{
			get
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_FilePathsData);
				IntPtr value = *(IntPtr*)fieldPtr;
				// A zero pointer becomes null; any other pointer is turned into a byte array
				// wrapper by the object pool.
				return value == IntPtr.Zero ? null : Il2CppObjectPool.Get<Il2CppStructArray<byte>>(value);
			}

			set
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_FilePathsData);
				// The new array reference is stored through the GC write barrier, and a null value
				// stores a zero pointer.
				IL2CPP.il2cpp_gc_wbarrier_set_field(IL2CPP.Il2CppObjectBaseToPtrNotNull(this), fieldPtr, IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}
		
		public unsafe Il2CppStructArray<byte> TypesData
		{
			get
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_TypesData);
				IntPtr value = *(IntPtr*)fieldPtr;
				// This works the same way as FilePathsData: zero becomes null, and any other
				// pointer is wrapped by the object pool.
				return value == IntPtr.Zero ? null : Il2CppObjectPool.Get<Il2CppStructArray<byte>>(value);
			}

			set
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_TypesData);
				// Storing through the barrier keeps the collector aware of the new array, and null
				// stores a zero pointer.
				IL2CPP.il2cpp_gc_wbarrier_set_field(IL2CPP.Il2CppObjectBaseToPtrNotNull(this), fieldPtr, IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}
		
		public unsafe int TotalTypes
		{
			get
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_TotalTypes);
				// The offset is measured from the wrapped object pointer, so the int is read
				// directly at that address.
				return *(int*)fieldPtr;
			}

			set
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_TotalTypes);
				*(int*)fieldPtr = value;
			}
		}
		
		public unsafe int TotalFiles
		{
			get
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_TotalFiles);
				// Like TotalTypes, this reads four bytes at the offset for this field.
				return *(int*)fieldPtr;
			}

			set
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_TotalFiles);
				*(int*)fieldPtr = value;
			}
		}
		
		public unsafe bool IsEditorOnly
		{
			get
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_IsEditorOnly);
				// A C# bool is one byte wide, so exactly one byte is read at the field offset.
				return *(bool*)fieldPtr;
			}

			set
			{
				var fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_IsEditorOnly);
				*(bool*)fieldPtr = value;
			}
		}
		
		static MonoScriptData()
		{
			// The nested type is found by name through the enclosing class pointer, so this
			// depends on the outer static constructor having already stored that pointer.
			Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1.MonoScriptData>.NativeClassPtr = IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1>.NativeClassPtr, "MonoScriptData");
			// The class initializer runs before the field lookups, following the same order as the
			// outer class.
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1.MonoScriptData>.NativeClassPtr);
			NativeFieldInfoPtr_FilePathsData = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1.MonoScriptData>.NativeClassPtr, "FilePathsData");
			NativeFieldInfoPtr_TypesData = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1.MonoScriptData>.NativeClassPtr, "TypesData");
			NativeFieldInfoPtr_TotalTypes = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1.MonoScriptData>.NativeClassPtr, "TotalTypes");
			NativeFieldInfoPtr_TotalFiles = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1.MonoScriptData>.NativeClassPtr, "TotalFiles");
			NativeFieldInfoPtr_IsEditorOnly = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1.MonoScriptData>.NativeClassPtr, "IsEditorOnly");
		}
	}
	static UnitySourceGeneratedAssemblyMonoScriptTypes_v1()
	{
		// An empty namespace string locates the class in the global namespace of
		// RCONServerLib.dll.
		Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1>.NativeClassPtr = IL2CPP.GetIl2CppClass("RCONServerLib.dll", "", "UnitySourceGeneratedAssemblyMonoScriptTypes_v1");
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1>.NativeClassPtr);
		// Get and the constructor are each resolved by metadata token, and each handle must be set
		// before that member is first called.
		NativeMethodInfoPtr_Get_Private_Static_MonoScriptData_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1>.NativeClassPtr, 100663297);
		NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1>.NativeClassPtr, 100663298);
	}
}
