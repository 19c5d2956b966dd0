/*
 * Declares a late-bound COM view of an Excel cell range that .NET code calls through IDispatch:
 * each member carries a DispId, and the runtime turns every property read, write or method call
 * into an Invoke with that id. Several properties return another Range, so callers step from a
 * range to its cells, rows, whole columns or surrounding filled block, then read or write values
 * through the default indexer or Value2. No member has a managed body; the runtime supplies each
 * accessor.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
	/// <summary>
	/// TypeIdentifier lets this locally declared interface count as the same type as any other
	/// declaration with that identifier and GUID, so Range objects can pass between assemblies that
	/// each embed their own copy.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020846-0000-0000-C000-000000000046")]
	[TypeIdentifier("00020846-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.Range")]
	public interface Range : IEnumerable
	{
		[DispId(238)]
		Range Cells
		{
			[DispId(238)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(237)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object AutoFit();
		[DispId(118)]
		int Count
		{
			[DispId(118)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(243)]
		Range CurrentRegion
		{
			[DispId(243)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// DispId 0 makes this the default member; both indexes are optional VARIANTs, and the
		/// value read or written is also a VARIANT, so callers cast the result themselves.
		/// </summary>
		[DispId(0), IndexerName("_Default")]
		object this[[In][Optional][MarshalAs(UnmanagedType.Struct)] object RowIndex, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(0)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: Optional]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(246)]
		Range EntireColumn
		{
			[DispId(246)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(258)]
		Range Rows
		{
			[DispId(258)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Value2 is a VARIANT in both directions; for a multi-cell range Excel exchanges a
		/// two-dimensional array, so one call can read or fill a whole block.
		/// </summary>
		[DispId(1388)]
		object Value2
		{
			[DispId(1388)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(1388)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
	}
}
