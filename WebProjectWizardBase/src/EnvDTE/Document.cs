/*
 * COM-imported interface for an open document, giving its window, its name and a way to close it.
 * Each member is forwarded to the COM object by its DispId.
 */
namespace EnvDTE
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Name"), Guid("63EB5C39-CA8F-498E-9A66-6DD4A27AC95B"), TypeIdentifier]
    public interface Document
    {
        [DispId(102)]
        Window ActiveWindow { [MethodImpl(MethodImplOptions.InternalCall), DispId(102)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Close prompts about unsaved changes unless the caller passes another vsSaveChanges
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(123)]
        void Close([In] vsSaveChanges Save = vsSaveChanges.vsSaveChangesPrompt);
    }
}
