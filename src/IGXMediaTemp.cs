/*
 * Declares a vtable-only COM interface, with no IDispatch support, through which VARIANT data is
 * exchanged with a native object for an integer Target.
 */
namespace LorvaLix
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[Guid("2716DF52-D42D-4134-8B15-CB2155409AB1")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	public interface IGXMediaTemp
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
		void UpdateMediaData([In][MarshalAs(UnmanagedType.Struct)] ref object Data, [In] int Target);

		/// <summary>
		/// The argument order is reversed from UpdateMediaData: here Target comes first and Data is
		/// passed In and Out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
		void GetMediaData([In] int Target, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object Data);
	}
}
