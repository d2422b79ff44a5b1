// Stand-in for the Il2CppSystem proxies of the game's base library that src/ and its callers use:
// each wraps a native object of the stand-in runtime (NativeRuntime.cs), and collections and
// delegates work on the managed payload that the native object carries.
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppSystem
{
    public class Object : Il2CppObjectBase
    {
        public Object(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class ValueType : Object
    {
        public ValueType(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class Exception : Object
    {
        public Exception(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class Type : Object
    {
        public Type(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class IAsyncResult : Object
    {
        public IAsyncResult(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class Delegate : Object
    {
        public Delegate(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>A new native delegate of a's class (or b's) that calls a's targets, then b's.</summary>
        public static Delegate Combine(Delegate a, Delegate b)
        {
            var targets = global::System.Delegate.Combine((global::System.Delegate)NativeRuntime.Payload(IL2CPP.Il2CppObjectBaseToPtr(a)), (global::System.Delegate)NativeRuntime.Payload(IL2CPP.Il2CppObjectBaseToPtr(b)));
            return targets == null ? null : new Delegate(NativeRuntime.New(NativeRuntime.ClassOf((a ?? b).Pointer), targets));
        }

        /// <summary>A new native delegate of a's class without b's targets, or null when none are left.</summary>
        public static Delegate Remove(Delegate source, Delegate value)
        {
            var targets = global::System.Delegate.Remove((global::System.Delegate)NativeRuntime.Payload(IL2CPP.Il2CppObjectBaseToPtr(source)), (global::System.Delegate)NativeRuntime.Payload(IL2CPP.Il2CppObjectBaseToPtr(value)));
            return targets == null ? null : new Delegate(NativeRuntime.New(NativeRuntime.ClassOf(source.Pointer), targets));
        }
    }

    public class MulticastDelegate : Delegate
    {
        public MulticastDelegate(IntPtr pointer) : base(pointer)
        {
        }
    }

    public sealed class AsyncCallback : MulticastDelegate
    {
        static AsyncCallback()
        {
            Il2CppClassPointerStore<AsyncCallback>.NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System", "AsyncCallback");
        }

        public AsyncCallback(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Il2CppSystem.Text
{
    public class Encoding : Object
    {
        public Encoding(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Il2CppSystem.IO
{
    public class Stream : Object
    {
        public Stream(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class BinaryWriter : Object
    {
        public BinaryWriter(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Il2CppSystem.Collections.Generic
{
    /// <summary>A native list; its payload holds the native pointers of its items.</summary>
    public class IList<T> : Object
    {
        public IList(IntPtr pointer) : base(pointer)
        {
        }

        protected global::System.Collections.Generic.List<IntPtr> Items => (global::System.Collections.Generic.List<IntPtr>)NativeRuntime.Payload(this.Pointer);

        public int Count => this.Items.Count;

        public T this[int index] => (T)NativeRuntime.ToManaged(typeof(T), this.Items[index]);
    }

    public class List<T> : IList<T>
    {
        public List() : base(NativeRuntime.New(NativeRuntime.ListClass, new global::System.Collections.Generic.List<IntPtr>()))
        {
        }

        public List(IntPtr pointer) : base(pointer)
        {
        }

        public void Add(T item)
        {
            this.Items.Add(NativeRuntime.ToNative(item));
        }
    }

    /// <summary>A native dictionary; its payload maps each key to the native pointer of its value.</summary>
    public class Dictionary<TKey, TValue> : Object
    {
        public Dictionary(IntPtr pointer) : base(pointer)
        {
        }

        private global::System.Collections.Generic.Dictionary<TKey, IntPtr> Entries => (global::System.Collections.Generic.Dictionary<TKey, IntPtr>)NativeRuntime.Payload(this.Pointer);

        public int Count => this.Entries.Count;

        public TValue this[TKey key] => (TValue)NativeRuntime.ToManaged(typeof(TValue), this.Entries[key]);

        public bool ContainsKey(TKey key)
        {
            return this.Entries.ContainsKey(key);
        }
    }
}
