/*
 * COM-imported interface for one project item. It gives the item's name and properties, tells
 * whether the item is open in a given view, opens it, and reaches its document.
 */
namespace EnvDTE
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("0B48100A-473E-433C-AB8F-66B9739AB620"), TypeIdentifier]
    public interface ProjectItem
    {
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(56)]
        Properties Properties { [MethodImpl(MethodImplOptions.InternalCall), DispId(56)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// C# exposes this indexed property under the name IsOpen. The view kind string is the
        /// index, and leaving it out uses the default string shown.
        /// </summary>
        [IndexerName("IsOpen"), DispId(204)]
        bool this[[In, MarshalAs(UnmanagedType.BStr)] string ViewKind = "{FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF}"] { [MethodImpl(MethodImplOptions.InternalCall), DispId(204)] get; }

        /// <summary>
        /// Open returns the window that shows the item, marshalled as a COM interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(205)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Window Open([In, MarshalAs(UnmanagedType.BStr)] string ViewKind = "{00000000-0000-0000-0000-000000000000}");

        [DispId(119)]
        Document Document { [MethodImpl(MethodImplOptions.InternalCall), DispId(119)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
