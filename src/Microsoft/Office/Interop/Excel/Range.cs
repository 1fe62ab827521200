/*
 * Exposes part of Excel's Range dispatch interface (cell count, rows, indexed cells and raw
 * values), each reached through IDispatch by the DispId on its accessor.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// TypeIdentifier with this GUID makes the runtime treat this interface as equivalent to
    /// Excel's own Range type.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    [Guid("00020846-0000-0000-C000-000000000046")]
    public interface Range : IEnumerable
    {
        int Count
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [DispId(118)]
            get;
        }

        /// <summary>
        /// DispId 0 is the dispatch default member; both indices travel as VARIANTs and either may
        /// be omitted.
        /// </summary>
        [IndexerName("_Default")]
        object this[
            [In][Optional][MarshalAs(UnmanagedType.Struct)] object RowIndex,
            [In][Optional][MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [DispId(0)]
            [param: In]
            [param: Optional]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        Range Rows
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [DispId(258)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read and written as a single VARIANT; for a multi-cell range Excel returns a
        /// two-dimensional array rather than one value.
        /// </summary>
        object Value2
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [DispId(1388)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [DispId(1388)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
