/*
 * Declares Excel's font COM interface, which the worksheet code reaches through a range's Font
 * property. Each property is called by dispatch ID through IDispatch, and TypeIdentifier lets the
 * runtime treat it as the same type as any interface with this GUID.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier, Guid("0002084D-0000-0000-C000-000000000046")]
    public interface Font
    {
        /// <summary>
        /// Every property passes its value as a VARIANT, hence object, and AutoFitColumn sets only
        /// Size and Name.
        /// </summary>
        object Bold { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x60)][return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x60)][param: In, MarshalAs(UnmanagedType.Struct)] set; }

        object Color { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x63)][return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x63)][param: In, MarshalAs(UnmanagedType.Struct)] set; }

        object Name { [MethodImpl(MethodImplOptions.PreserveSig), DispId(110)][return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(110)][param: In, MarshalAs(UnmanagedType.Struct)] set; }

        object Size { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x68)][return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x68)][param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }
}
