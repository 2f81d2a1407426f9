/*
 * COM-imported collection of project items. It can be enumerated, indexed through Item, or
 * extended by adding an existing file.
 */
namespace EnvDTE
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;

    [ComImport, DefaultMember("Item"), Guid("8E2F1269-185E-43C7-8899-950AD2769CCF"), TypeIdentifier]
    public interface ProjectItems : IEnumerable
    {
        /// <summary>
        /// The index is marshalled as a VARIANT, so any object value is handed through to the COM
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectItem Item([In, MarshalAs(UnmanagedType.Struct)] object index);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(202)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectItem AddFromFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }
}
