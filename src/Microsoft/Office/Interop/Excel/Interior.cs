/*
 * Declares Excel's cell-interior COM interface with a single fill Color property, passed as a
 * VARIANT under dispatch ID 0x63, the same ID as Font.Color.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    [ComImport, TypeIdentifier, Guid("00020870-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Interior
    {
        object Color { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x63)][return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x63)][param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }
}
