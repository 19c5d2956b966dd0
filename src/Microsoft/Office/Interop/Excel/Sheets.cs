/*
 * Declares the IDispatch-based COM view of a workbook's sheet collection, letting callers fetch a
 * sheet by an index VARIANT or add new sheets; both return untyped IDispatch objects that callers
 * cast to the sheet interface they need.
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
	[ComImport]
	[Guid("000208D7-0000-0000-C000-000000000046")]
	[TypeIdentifier("000208d7-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.Sheets")]
	public interface Sheets : IEnumerable
	{
		[DispId(170)]
		[IndexerName("Item")]
		object this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[DispId(170)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// LCIDConversion(4) passes the caller's locale id as the fifth unmanaged argument, after
		/// the four optional ones.
		/// </summary>
		[LCIDConversion(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(181)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Add([Optional, In, MarshalAs(UnmanagedType.Struct)] object Before, [Optional, In, MarshalAs(UnmanagedType.Struct)] object After, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Count, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Type);
	}
}
