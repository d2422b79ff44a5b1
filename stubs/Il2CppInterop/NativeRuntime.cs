// Stand-in for the game's IL2CPP runtime. Native objects are real unmanaged memory laid out as
// [class pointer][payload handle][fields], so the proxies can read and write fields at their
// offsets; strings, arrays, collections, encodings and delegates carry their contents as a managed
// payload. Classes are found by assembly, namespace and name, fields by name, methods by token,
// and each method body is C# that works on the native arguments. No garbage collector runs: what is
// allocated stays allocated.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Il2CppInterop.Runtime.InteropTypes;

namespace Il2CppInterop.Runtime.Runtime
{
    internal unsafe delegate IntPtr NativeBody(IntPtr self, IntPtr* args);

    /// <summary>A native exception object on its way out of a method body.</summary>
    internal sealed class NativeException : Exception
    {
        public NativeException(IntPtr obj)
        {
            this.Object = obj;
        }

        public IntPtr Object { get; }
    }

    /// <summary>What the runtime hands out as a pointer: a handle to the descriptor.</summary>
    internal abstract class NativeHandle
    {
        protected NativeHandle()
        {
            this.Pointer = GCHandle.ToIntPtr(GCHandle.Alloc(this));
        }

        public IntPtr Pointer { get; }
    }

    internal sealed class NativeField : NativeHandle
    {
        public string Name;

        public int Offset;

        public int Size;

        public IntPtr StaticAddress;
    }

    internal sealed class NativeMethod : NativeHandle
    {
        public NativeBody Body;
    }

    internal sealed class NativeClass : NativeHandle
    {
        public string Assembly;

        public string Namespace;

        public string Name;

        public NativeClass Parent;

        public NativeClass DeclaringType;

        public int InstanceSize;

        public Action Init;

        public readonly List<NativeField> Fields = new List<NativeField>();

        public readonly Dictionary<int, NativeMethod> Methods = new Dictionary<int, NativeMethod>();

        private bool _initialized;

        public NativeField Field(string name)
        {
            return this.Fields.FirstOrDefault(f => f.Name == name) ?? this.Parent?.Field(name);
        }

        public NativeField Static(string name, int size)
        {
            var field = new NativeField { Name = name, Size = size, StaticAddress = Marshal.AllocHGlobal(size) };
            this.Fields.Add(field);
            return field;
        }

        public void Method(int token, NativeBody body)
        {
            this.Methods[token] = new NativeMethod { Body = body };
        }

        public void EnsureInitialized()
        {
            lock (this)
            {
                if (!this._initialized)
                {
                    this._initialized = true;
                    this.Init?.Invoke();
                }
            }
        }
    }

    internal static unsafe class NativeRuntime
    {
        /// <summary>
        /// Fixed at 16, which equals two pointer slots only where IntPtr.Size is 8; IL2CPP's object
        /// header is two pointers, so 8 bytes on a 32-bit runtime, while here fields still start at
        /// 16.
        /// </summary>
        public const int HeaderSize = 16;

        private static readonly List<NativeClass> Classes = new List<NativeClass>();

        public static readonly NativeClass ObjectClass = Define("mscorlib.dll", "System", "Object", null);

        public static readonly NativeClass StringClass = Define("mscorlib.dll", "System", "String", ObjectClass);

        public static readonly NativeClass Int32Class = Define("mscorlib.dll", "System", "Int32", ObjectClass, ("m_value", 4));

        public static readonly NativeClass BooleanClass = Define("mscorlib.dll", "System", "Boolean", ObjectClass, ("m_value", 1));

        public static readonly NativeClass ByteArrayClass = Define("mscorlib.dll", "System", "Byte[]", ObjectClass);

        public static readonly NativeClass ExceptionClass = Define("mscorlib.dll", "System", "Exception", ObjectClass, ("_message", IntPtr.Size));

        public static readonly NativeClass MulticastDelegateClass = Define("mscorlib.dll", "System", "MulticastDelegate", ObjectClass);

        public static readonly NativeClass AsyncCallbackClass = Define("mscorlib.dll", "System", "AsyncCallback", MulticastDelegateClass);

        public static readonly NativeClass AsyncResultClass = Define("mscorlib.dll", "System.Runtime.Remoting.Messaging", "AsyncResult", ObjectClass);

        public static readonly NativeClass EncodingClass = Define("mscorlib.dll", "System.Text", "Encoding", ObjectClass);

        public static readonly NativeClass BinaryWriterClass = Define("mscorlib.dll", "System.IO", "BinaryWriter", ObjectClass, ("OutStream", IntPtr.Size));

        public static readonly NativeClass DictionaryClass = Define("mscorlib.dll", "System.Collections.Generic", "Dictionary`2", ObjectClass);

        public static readonly NativeClass ListClass = Define("mscorlib.dll", "System.Collections.Generic", "List`1", ObjectClass);

        static NativeRuntime()
        {
            RCONServerLibNative.Define();
        }

        /// <summary>Adds a class whose instance fields follow its parent's, a pointer-sized slot each.</summary>
        public static NativeClass Define(string assembly, string ns, string name, NativeClass parent, params (string Name, int Size)[] fields)
        {
            var cls = new NativeClass { Assembly = assembly, Namespace = ns, Name = name, Parent = parent, InstanceSize = parent?.InstanceSize ?? HeaderSize };
            foreach (var (fieldName, size) in fields)
            {
                cls.Fields.Add(new NativeField { Name = fieldName, Size = size, Offset = cls.InstanceSize });
                // The step is IntPtr.Size whatever Size says, so a one-byte Boolean field still
                // takes a full slot; IL2CPP lays fields out by their own size and alignment.
                cls.InstanceSize += IntPtr.Size;
            }

            lock (Classes)
            {
                Classes.Add(cls);
            }

            return cls;
        }

        public static IntPtr FindClass(Func<NativeClass, bool> match)
        {
            lock (Classes)
            {
                return Classes.FirstOrDefault(match)?.Pointer ?? IntPtr.Zero;
            }
        }

        public static T From<T>(IntPtr handle)
        {
            return (T)GCHandle.FromIntPtr(handle).Target;
        }

        public static IntPtr New(IntPtr klass, object payload = null)
        {
            return New(From<NativeClass>(klass), payload);
        }

        public static IntPtr New(NativeClass cls, object payload = null)
        {
            var obj = Marshal.AllocHGlobal(cls.InstanceSize);
            new Span<byte>((void*)obj, cls.InstanceSize).Clear();
            ((IntPtr*)obj)[0] = cls.Pointer;
            if (payload != null)
            {
                ((IntPtr*)obj)[1] = GCHandle.ToIntPtr(GCHandle.Alloc(payload));
            }

            return obj;
        }

        public static NativeClass ClassOf(IntPtr obj)
        {
            return From<NativeClass>(((IntPtr*)obj)[0]);
        }

        public static object Payload(IntPtr obj)
        {
            return obj == IntPtr.Zero || ((IntPtr*)obj)[1] == IntPtr.Zero ? null : GCHandle.FromIntPtr(((IntPtr*)obj)[1]).Target;
        }

        public static ref T Field<T>(IntPtr obj, string name) where T : unmanaged
        {
            return ref *(T*)(obj + ClassOf(obj).Field(name).Offset);
        }

        public static IntPtr NewString(string value)
        {
            return value == null ? IntPtr.Zero : New(StringClass, value);
        }

        public static IntPtr Box(int value)
        {
            var obj = New(Int32Class);
            *(int*)(obj + HeaderSize) = value;
            return obj;
        }

        public static IntPtr Box(bool value)
        {
            var obj = New(BooleanClass);
            *(bool*)(obj + HeaderSize) = value;
            return obj;
        }

        /// <summary>Makes an exception of the class with its parameterless constructor, ready to throw.</summary>
        public static NativeException NewException(NativeClass cls, int constructorToken)
        {
            var obj = New(cls);
            cls.Methods[constructorToken].Body(obj, null);
            return new NativeException(obj);
        }

        public static string Describe(IntPtr exception)
        {
            var cls = ClassOf(exception);
            return $"{cls.Namespace}.{cls.Name}: {(string)Payload(Field<IntPtr>(exception, "_message"))}";
        }

        /// <summary>Calls each delegate that a native delegate holds, in order, and returns the last result.</summary>
        public static IntPtr InvokeDelegate(IntPtr del, params IntPtr[] args)
        {
            var result = IntPtr.Zero;
            foreach (Func<IntPtr[], IntPtr> target in ((Delegate)Payload(del)).GetInvocationList())
            {
                result = target(args);
            }

            return result;
        }

        public static object ToManaged(Type type, IntPtr value)
        {
            if (type == typeof(string))
            {
                return Payload(value);
            }

            return value == IntPtr.Zero ? null : Activator.CreateInstance(type, value);
        }

        public static IntPtr ToNative(object value)
        {
            return value is string text ? NewString(text) : (value as Il2CppObjectBase)?.Pointer ?? IntPtr.Zero;
        }
    }
}
