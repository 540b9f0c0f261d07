/*
 * Declares Excel's borders COM interface as an IDispatch type. The runtime matches it to Excel's
 * type by its GUID, and it can be enumerated and exposes one line-style property.
 */
namespace Microsoft.Office.Interop.Excel
{

    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;

    [ComImport(), TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020855-0000-0000-C000-000000000046"), System.Reflection.DefaultMember("_Default")]
    public interface Borders : IEnumerable
    {
        /// <summary>
        /// LineStyle travels as a VARIANT under dispatch ID 119, and AutoFitColumn sets it to
        /// xlContinuous for a whole column.
        /// </summary>
        object LineStyle
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(119)][return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(119)][param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
