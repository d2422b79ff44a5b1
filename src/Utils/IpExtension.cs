/*
 * Exposes a managed wrapper that forwards a static pattern-versus-IP-address check to a method in
 * the IL2CPP runtime. The static constructor resolves the class and method pointer once, and Match
 * marshals both strings, invokes the method, rethrows any runtime exception and unboxes the
 * boolean result.
 */
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;

namespace RCONServerLib.Utils
{
    public abstract class IpExtension : Il2CppSystem.Object
    {
        private static readonly nint NativeMethodInfoPtr_Match_Public_Static_Boolean_String_String_0;

        static IpExtension()
        {
            Il2CppClassPointerStore<IpExtension>.NativeClassPtr = IL2CPP.GetIl2CppClass("RCONServerLib.dll", "RCONServerLib.Utils", "IpExtension");
            // The class is initialized before the method lookup so that Match never runs against
            // an uninitialized class.
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<IpExtension>.NativeClassPtr);
            NativeMethodInfoPtr_Match_Public_Static_Boolean_String_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IpExtension>.NativeClassPtr, 100663394);
        }

        [CallerCount(1)]
        [CachedScanResults(RefRangeStart = 2431495, RefRangeEnd = 2431496, XrefRangeStart = 2431434, XrefRangeEnd = 2431495, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public static unsafe bool Match(string pattern, string ipAddress)
        {
            nint* arguments = stackalloc nint[2];
            arguments[0] = IL2CPP.ManagedStringToIl2Cpp(pattern);
            arguments[1] = IL2CPP.ManagedStringToIl2Cpp(ipAddress);
            nint exception;
            // The instance pointer is zero because the invoked method is static.
            nint result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Match_Public_Static_Boolean_String_String_0, 0, (void**)arguments, out exception);
            // This check runs before the unbox, so a failed call throws rather than reading a
            // result.
            Il2CppException.RaiseExceptionIfNecessary(exception);
            // The runtime returns the boolean boxed, so it is unboxed and dereferenced.
            return *(bool*)IL2CPP.il2cpp_object_unbox(result);
        }

        public IpExtension(nint pointer) : base(pointer)
        {
        }
    }
}
