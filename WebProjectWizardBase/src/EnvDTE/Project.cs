/*
 * COM-imported project interface used to read or rename a project, reach its DTE and its items,
 * read its full name and save it. Each call goes straight to the COM object.
 */
namespace EnvDTE
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Name"), Guid("866311E6-C887-4143-9833-645F5B93F6F1"), TypeIdentifier]
    public interface Project
    {
        /// <summary>
        /// Name can be read and written, and the setter passes the new name to COM as a BSTR.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(200)]
        DTE DTE { [MethodImpl(MethodImplOptions.InternalCall), DispId(200)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// ProjectItems is the way to look up items in the project or add files to it.
        /// </summary>
        [DispId(202)]
        ProjectItems ProjectItems { [MethodImpl(MethodImplOptions.InternalCall), DispId(202)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(209)]
        string FullName { [MethodImpl(MethodImplOptions.InternalCall), DispId(209)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(215)]
        void Save([MarshalAs(UnmanagedType.BStr)] string FileName = "");
    }
}
