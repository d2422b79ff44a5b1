/*
 * Declares three static native method handles, one named for each conversion between DateTime and
 * an Int32 Unix timestamp. The class has no other members.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;

namespace RCONServerLib.Utils;

public static class DateTimeExtensions
{
	private static readonly nint NativeMethodInfoPtr_ToUnixTimestamp_Public_Static_Int32_DateTime_0;
	private static readonly nint NativeMethodInfoPtr_UnixTimestamp_Public_Static_Int32_DateTime_0;
	private static readonly nint NativeMethodInfoPtr_FromUnixTimestamp_Public_Static_DateTime_Int32_0;
}
