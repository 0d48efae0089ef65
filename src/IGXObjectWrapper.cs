/*
 * Declares a vtable-only COM interface whose five methods each return one BSTR named after a part
 * of an assembly identity. It also has a FullName string property and a Wrapper object property.
 */
namespace LorvaLix
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[Guid("8803B076-9725-44C2-BAA7-DA91FCCEA469")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	public interface IGXObjectWrapper
	{
		/// <summary>
		/// Without DispId attributes, these methods are reached only through their vtable slots, so
		/// their declaration order must match the native interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string WrapperType();

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string Version();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Culture();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string PublicKeyToken();

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string AssemblyName();

		[DispId(6)]
		string FullName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Wrapper is the only settable member. It is marshaled as IUnknown both ways, so any COM
		/// object or null can be stored, and callers must cast the returned object to reach its
		/// interfaces.
		/// </summary>
		[DispId(7)]
		object Wrapper
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.IUnknown)]
			set;
		}
	}
}
