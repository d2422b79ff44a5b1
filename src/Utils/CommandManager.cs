/*
 * Managed proxy for the native RCONServerLib.Utils.CommandManager. Each member forwards to a
 * native method or field whose handle the static constructor resolves once. Each call puts managed
 * strings and wrapper objects into a stack array of native pointers, one per parameter, and turns
 * a returned pointer back into a pooled wrapper or null. Commands goes through the native accessor
 * methods. _Commands_k__BackingField reads and writes the field's memory directly and skips any
 * accessor logic.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;
using Il2CppSystem.Collections.Generic;

namespace RCONServerLib.Utils;

public class CommandManager : Il2CppSystem.Object
{
  /// <summary>
  /// Native field handle, used only to get the backing field's offset inside the object.
  /// </summary>
  private static readonly IntPtr CommandsBackingFieldPtr;
  private static readonly IntPtr ConstructorMethodPtr;
  private static readonly IntPtr GetCommandsMethodPtr;
  private static readonly IntPtr SetCommandsMethodPtr;
  private static readonly IntPtr AddCommandMethodPtr;
  private static readonly IntPtr AddNameHandlerMethodPtr;
  private static readonly IntPtr AddNameDescriptionHandlerMethodPtr;
  private static readonly IntPtr AddNameUsageDescriptionHandlerMethodPtr;
  private static readonly IntPtr GetCommandMethodPtr;

  static CommandManager()
  {
    Il2CppClassPointerStore<CommandManager>.NativeClassPtr =
        IL2CPP.GetIl2CppClass("RCONServerLib.dll", "RCONServerLib.Utils", "CommandManager");
    // The class must be initialised before its field and method handles are resolved below.
    IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<CommandManager>.NativeClassPtr);
    var classPtr = Il2CppClassPointerStore<CommandManager>.NativeClassPtr;
    // The field is looked up by name, while every method is looked up by token.
    CommandsBackingFieldPtr = IL2CPP.GetIl2CppField(classPtr, "<Commands>k__BackingField");
    ConstructorMethodPtr = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663361);
    GetCommandsMethodPtr = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663362);
    SetCommandsMethodPtr = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663363);
    AddCommandMethodPtr = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663364);
    AddNameHandlerMethodPtr = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663365);
    AddNameDescriptionHandlerMethodPtr = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663366);
    AddNameUsageDescriptionHandlerMethodPtr = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663367);
    GetCommandMethodPtr = IL2CPP.GetIl2CppMethodByToken(classPtr, 100663368);
  }

  /// <summary>
  /// Chains to the pointer constructor to allocate an empty native object, then runs the native
  /// parameterless constructor on it.
  /// </summary>
  public unsafe CommandManager()
      : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<CommandManager>.NativeClassPtr))
  {
    IL2CPP.il2cpp_runtime_invoke(ConstructorMethodPtr, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out var exception);
    Il2CppException.RaiseExceptionIfNecessary(exception);
  }

  /// <summary>
  /// Adopts an existing native object without running any native constructor.
  /// </summary>
  public CommandManager(IntPtr pointer) : base(pointer)
  {
  }

  public unsafe Dictionary<string, Command>? Commands
  {
    get
    {
      var result = IL2CPP.il2cpp_runtime_invoke(GetCommandsMethodPtr, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out var exception);
      Il2CppException.RaiseExceptionIfNecessary(exception);
      // A zero pointer becomes null; any other pointer is fetched through the object pool.
      return result == IntPtr.Zero ? null : Il2CppObjectPool.Get<Dictionary<string, Command>>(result);
    }
    set
    {
      IntPtr* args = stackalloc IntPtr[1];
      // A null value is passed on as a pointer here, unlike this, which goes through the NotNull
      // conversion.
      args[0] = IL2CPP.Il2CppObjectBaseToPtr(value);
      IL2CPP.il2cpp_runtime_invoke(SetCommandsMethodPtr, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, out var exception);
      Il2CppException.RaiseExceptionIfNecessary(exception);
    }
  }

  public unsafe Dictionary<string, Command>? _Commands_k__BackingField
  {
    get
    {
      // The field address is the object's base address plus the offset from native metadata. The
      // pointer stored there is the dictionary reference.
      var fieldAddress = (byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(CommandsBackingFieldPtr);
      var fieldValue = *(IntPtr*)fieldAddress;
      return fieldValue == IntPtr.Zero ? null : Il2CppObjectPool.Get<Dictionary<string, Command>>(fieldValue);
    }
    set
    {
      var self = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
      var fieldAddress = (IntPtr)((byte*)self + (int)IL2CPP.il2cpp_field_get_offset(CommandsBackingFieldPtr));
      // Stores through the GC write barrier so the collector sees the new reference, rather than
      // writing the pointer into memory directly.
      IL2CPP.il2cpp_gc_wbarrier_set_field(self, fieldAddress, IL2CPP.Il2CppObjectBaseToPtr(value));
    }
  }

  /// <summary>
  /// The four Add overloads differ only in the native method handle and the number of arguments
  /// packed.
  /// </summary>
  public unsafe void Add(Command command)
  {
    IntPtr* args = stackalloc IntPtr[1];
    args[0] = IL2CPP.Il2CppObjectBaseToPtr(command);
    IL2CPP.il2cpp_runtime_invoke(AddCommandMethodPtr, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, out var exception);
    Il2CppException.RaiseExceptionIfNecessary(exception);
  }

  public unsafe void Add(string name, CommandHandler handler)
  {
    IntPtr* args = stackalloc IntPtr[2];
    // Each call converts the managed string to a new native string.
    args[0] = IL2CPP.ManagedStringToIl2Cpp(name);
    args[1] = IL2CPP.Il2CppObjectBaseToPtr(handler);
    IL2CPP.il2cpp_runtime_invoke(AddNameHandlerMethodPtr, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, out var exception);
    Il2CppException.RaiseExceptionIfNecessary(exception);
  }

  public unsafe void Add(string name, string description, CommandHandler handler)
  {
    IntPtr* args = stackalloc IntPtr[3];
    args[0] = IL2CPP.ManagedStringToIl2Cpp(name);
    args[1] = IL2CPP.ManagedStringToIl2Cpp(description);
    args[2] = IL2CPP.Il2CppObjectBaseToPtr(handler);
    IL2CPP.il2cpp_runtime_invoke(AddNameDescriptionHandlerMethodPtr, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, out var exception);
    Il2CppException.RaiseExceptionIfNecessary(exception);
  }

  /// <summary>
  /// Argument order name, usage, description, handler must match the native signature. Because
  /// usage and description are both strings, swapping them would still compile but store the wrong
  /// text.
  /// </summary>
  public unsafe void Add(string name, string usage, string description, CommandHandler handler)
  {
    IntPtr* args = stackalloc IntPtr[4];
    args[0] = IL2CPP.ManagedStringToIl2Cpp(name);
    args[1] = IL2CPP.ManagedStringToIl2Cpp(usage);
    args[2] = IL2CPP.ManagedStringToIl2Cpp(description);
    args[3] = IL2CPP.Il2CppObjectBaseToPtr(handler);
    IL2CPP.il2cpp_runtime_invoke(AddNameUsageDescriptionHandlerMethodPtr, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, out var exception);
    Il2CppException.RaiseExceptionIfNecessary(exception);
  }

  public unsafe Command? GetCommand(string name)
  {
    IntPtr* args = stackalloc IntPtr[1];
    args[0] = IL2CPP.ManagedStringToIl2Cpp(name);
    var result = IL2CPP.il2cpp_runtime_invoke(GetCommandMethodPtr, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, out var exception);
    Il2CppException.RaiseExceptionIfNecessary(exception);
    // Returns null whenever the native method returns a zero pointer.
    return result == IntPtr.Zero ? null : Il2CppObjectPool.Get<Command>(result);
  }
}
