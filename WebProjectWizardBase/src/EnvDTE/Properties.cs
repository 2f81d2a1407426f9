/*
 * COM-imported, enumerable collection of item properties. Item looks up one Property by an index
 * that is marshalled as a VARIANT.
 */
namespace EnvDTE
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;


    [ComImport, Guid("4CC8CCF5-A926-4646-B17F-B4940CAED472"), DefaultMember("Item"), TypeIdentifier]
    public interface Properties: IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Property Item([In, MarshalAs(UnmanagedType.Struct)] object index);
    }
}
