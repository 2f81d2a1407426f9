/*
 * COM-imported interface for one property. Its Value, which is also the default member, is read
 * and written as a VARIANT through dispatch id zero.
 */
namespace EnvDTE
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("7B988E06-2581-485E-9322-04881E0600D0"), DefaultMember("Value"), TypeIdentifier]
    public interface Property
    {
        [DispId(0)]
        object Value { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }
}
