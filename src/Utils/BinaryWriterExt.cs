/*
 * Wraps the native IL2CPP class BinaryWriterExt from RCONServerLib.dll as a subclass of the
 * interop BinaryWriter. The static constructor resolves the native class and two method handles
 * once, and they are shared by every instance. A wrapper is built in one of two ways: it adopts an
 * existing native pointer, or it allocates a fresh native object and runs the native constructor
 * on a stream.
 */
using System;
using Il2CppInterop.Runtime;

namespace RCONServerLib.Utils;

public class BinaryWriterExt : Il2CppSystem.IO.BinaryWriter
{
  private static readonly IntPtr ConstructorMethodPtr;
  private static readonly IntPtr WriteLittleEndianMethodPtr;

  static BinaryWriterExt()
  {
    Il2CppClassPointerStore<BinaryWriterExt>.NativeClassPtr =
        IL2CPP.GetIl2CppClass("RCONServerLib.dll", "RCONServerLib.Utils", "BinaryWriterExt");
    // The class is initialised before its method handles are looked up.
    IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<BinaryWriterExt>.NativeClassPtr);
    ConstructorMethodPtr = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BinaryWriterExt>.NativeClassPtr, 100663359);
    WriteLittleEndianMethodPtr = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BinaryWriterExt>.NativeClassPtr, 100663360);
  }

  /// <summary>
  /// Allocates the native object first through the pointer constructor, then runs the native
  /// constructor on it. A native exception is raised again as a managed one.
  /// </summary>
  public unsafe BinaryWriterExt(Il2CppSystem.IO.Stream stream)
      : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<BinaryWriterExt>.NativeClassPtr))
  {
    IntPtr* args = stackalloc IntPtr[1];
    args[0] = IL2CPP.Il2CppObjectBaseToPtr(stream);
    IL2CPP.il2cpp_runtime_invoke(ConstructorMethodPtr, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, out var exception);
    Il2CppException.RaiseExceptionIfNecessary(exception);
  }

  public BinaryWriterExt(IntPtr pointer) : base(pointer)
  {
  }
}
