// Stand-in for Il2CppInterop's runtime surface (the attributes, IL2CPP's calls, the object base,
// pool, arrays, exceptions and delegates) as the proxies in src/ call it. Every call is served by
// the stand-in host runtime in NativeRuntime.cs, not by a real IL2CPP game.
using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppInterop.Common.Attributes
{
    public sealed class CallerCountAttribute : Attribute
    {
        public CallerCountAttribute(int count)
        {
        }
    }

    public sealed class CachedScanResultsAttribute : Attribute
    {
        public int RefRangeStart, RefRangeEnd, XrefRangeStart, XrefRangeEnd;

        public long MetadataInitTokenRva, MetadataInitFlagRva;
    }
}

namespace Il2CppInterop.Runtime.InteropTypes
{
    public class Il2CppObjectBase
    {
        public Il2CppObjectBase(IntPtr pointer)
        {
            this.Pointer = pointer;
        }

        public IntPtr Pointer { get; }

        /// <summary>
        /// This stub wraps the pointer as T with no class check; Il2CppInterop's Cast throws
        /// InvalidCastException when the native object is not of T's class.
        /// </summary>
        public T Cast<T>() where T : Il2CppObjectBase
        {
            return Il2CppObjectPool.Get<T>(this.Pointer);
        }
    }
}

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
    /// <summary>A native array whose elements are the managed array it carries.</summary>
    public class Il2CppStructArray<T> : Il2CppObjectBase where T : unmanaged
    {
        public Il2CppStructArray(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// This stub returns the payload array itself, so writes to it reach the native array;
        /// Il2CppInterop's conversion copies the elements into a new T[].
        /// </summary>
        public static implicit operator T[](Il2CppStructArray<T> array)
        {
            return (T[])NativeRuntime.Payload(array?.Pointer ?? IntPtr.Zero);
        }
    }
}

namespace Il2CppInterop.Runtime
{
    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;

        // Reading a proxy's class pointer first runs the proxy's static constructor, which sets it.
        static Il2CppClassPointerStore()
        {
            RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
        }
    }

    public static class Il2CppObjectPool
    {
        public static T Get<T>(IntPtr pointer)
        {
            // This stub builds a new proxy on every call, and for IntPtr.Zero builds one whose
            // Pointer is zero; Il2CppInterop's pool reuses a known proxy and gives null for a zero
            // pointer.
            return (T)Activator.CreateInstance(typeof(T), pointer);
        }
    }

    public class Il2CppException : Exception
    {
        public Il2CppException(IntPtr exception) : base(NativeRuntime.Describe(exception))
        {
        }

        public static void RaiseExceptionIfNecessary(IntPtr exception)
        {
            if (exception != IntPtr.Zero)
            {
                throw new Il2CppException(exception);
            }
        }
    }

    public static class DelegateSupport
    {
        /// <summary>
        /// Wraps a managed delegate as a native one of T's class: calling the native delegate turns
        /// its native arguments into managed ones, runs the managed delegate and turns the result
        /// back.
        /// </summary>
        public static T ConvertDelegate<T>(Delegate managed) where T : Il2CppObjectBase
        {
            var parameters = managed.GetType().GetMethod("Invoke").GetParameters();
            Func<IntPtr[], IntPtr> trampoline = args =>
            {
                var values = new object[args.Length];
                for (int i = 0; i < args.Length; i++)
                {
                    values[i] = NativeRuntime.ToManaged(parameters[i].ParameterType, args[i]);
                }

                return NativeRuntime.ToNative(managed.DynamicInvoke(values));
            };
            return Il2CppObjectPool.Get<T>(NativeRuntime.New(Il2CppClassPointerStore<T>.NativeClassPtr, trampoline));
        }
    }

    public static unsafe class IL2CPP
    {
        public static IntPtr GetIl2CppClass(string assemblyName, string namespaceName, string className)
        {
            return NativeRuntime.FindClass(c => c.Assembly == assemblyName && c.Namespace == namespaceName && c.Name == className && c.DeclaringType == null);
        }

        public static IntPtr GetIl2CppNestedType(IntPtr enclosingType, string nestedTypeName)
        {
            return NativeRuntime.FindClass(c => c.DeclaringType?.Pointer == enclosingType && c.Name == nestedTypeName);
        }

        public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName)
        {
            return NativeRuntime.From<NativeClass>(clazz).Field(fieldName)?.Pointer ?? IntPtr.Zero;
        }

        public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token)
        {
            return NativeRuntime.From<NativeClass>(clazz).Methods.TryGetValue(token, out var method) ? method.Pointer : IntPtr.Zero;
        }

        public static void il2cpp_runtime_class_init(IntPtr klass)
        {
            NativeRuntime.From<NativeClass>(klass).EnsureInitialized();
        }

        public static IntPtr il2cpp_object_new(IntPtr klass)
        {
            return NativeRuntime.New(klass);
        }

        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, out IntPtr exc)
        {
            exc = IntPtr.Zero;
            try
            {
                return NativeRuntime.From<NativeMethod>(method).Body(obj, (IntPtr*)param);
            }
            catch (NativeException e)
            {
                exc = e.Object;
                return IntPtr.Zero;
            }
        }

        public static IntPtr il2cpp_object_unbox(IntPtr obj)
        {
            return obj + NativeRuntime.HeaderSize;
        }

        public static uint il2cpp_field_get_offset(IntPtr field)
        {
            return (uint)NativeRuntime.From<NativeField>(field).Offset;
        }

        public static void il2cpp_field_static_get_value(IntPtr field, void* value)
        {
            var nativeField = NativeRuntime.From<NativeField>(field);
            Buffer.MemoryCopy((void*)nativeField.StaticAddress, value, nativeField.Size, nativeField.Size);
        }

        public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr value)
        {
            *(IntPtr*)targetAddress = value;
        }

        public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj)
        {
            return obj?.Pointer ?? IntPtr.Zero;
        }

        public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj)
        {
            var pointer = Il2CppObjectBaseToPtr(obj);
            return pointer != IntPtr.Zero ? pointer : throw new NullReferenceException("The object has no native pointer");
        }

        public static IntPtr ManagedStringToIl2Cpp(string str)
        {
            return NativeRuntime.NewString(str);
        }

        public static string Il2CppStringToManaged(IntPtr il2CppString)
        {
            return (string)NativeRuntime.Payload(il2CppString);
        }
    }
}
