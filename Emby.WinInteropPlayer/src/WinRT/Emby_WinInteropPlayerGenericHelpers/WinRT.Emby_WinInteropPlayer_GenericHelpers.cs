/*
 * Registers, as the module loads, two lookups that tell the WinRT COM wrappers how to expose
 * certain managed types. A type is matched by its exact ToString text. A List or
 * ReadOnlyCollection of RouteInfo is exposed as a read-only vector of objects with four
 * interfaces, and the object enumerator adapter is exposed as an iterator with IDisposable. Any
 * other type gets null from both lookups. A separate class lists the single log-provider interface
 * exposed by the FFmpeg log provider type.
 */
using System;

#pragma warning disable 0169
#pragma warning disable 0649
#pragma warning disable CA1416
#pragma warning disable CS8669
#pragma warning disable CA2020

namespace WinRT.Emby_WinInteropPlayerGenericHelpers
{
    internal static class GlobalVtableLookup
    {
        /// <summary>
        /// The ModuleInitializer attribute runs this once when the module loads, so both lookups
        /// are registered before any of these types is handed to WinRT.
        /// </summary>
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        internal static void InitializeGlobalVtableLookup()
        {
            global::WinRT.ComWrappersSupport.RegisterTypeComInterfaceEntriesLookup(LookupVtableEntries);
            global::WinRT.ComWrappersSupport.RegisterTypeRuntimeClassNameLookup(LookupRuntimeClassName);
        }

        private static global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] LookupVtableEntries(global::System.Type type)
        {
            // Matching compares the whole type name as a string, so a list with any other element
            // type, or a subclass, does not match and falls through to null.
            string comparand = type.ToString();
            if (comparand == "System.Collections.Generic.List`1[Emby.Client.Model.Plugins.Info.RouteInfo]" || comparand == "System.Collections.ObjectModel.ReadOnlyCollection`1[Emby.Client.Model.Plugins.Info.RouteInfo]")
            {
                // Reading Initialized forces the helper class's static Init to run before the
                // vtables are returned.
                _ = global::WinRT.Emby_WinInteropPlayerGenericHelpers.IReadOnlyList_object.Initialized;
                _ = global::WinRT.Emby_WinInteropPlayerGenericHelpers.IEnumerable_object.Initialized;
                // Four entries are returned: the generic read-only list and enumerable over
                // object, then the non-generic IList and IEnumerable, each pairing an IID with its
                // vtable pointer.
                return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]{
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = global::ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID, Vtable = global::ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr },
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = global::ABI.System.Collections.Generic.IEnumerableMethods<object>.IID, Vtable = global::ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr },
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = global::ABI.System.Collections.IListMethods.IID, Vtable = global::ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr },
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = global::ABI.System.Collections.IEnumerableMethods.IID, Vtable = global::ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }}; 
            }

            // This is a workaround for Mono compiler:
            // https://github.com/mono/mono/issues/15462
            // If we don't have any other reference to the IEnumerator_object from our code, the Mono linker
            // can end up removing the IEnumerator_object, throwing exceptions at interop usage time in some cases.
            // To work around that, we access IEnumerator_object.Initialized below if we might need that type.
            if (comparand == "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.Object]")
            {
                _ = global::WinRT.Emby_WinInteropPlayerGenericHelpers.IEnumerator_object.Initialized;
                // The enumerator adapter exposes the generic iterator over object plus
                // IDisposable.
                return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]{
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = global::ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, Vtable = global::ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr },
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = global::ABI.System.IDisposableMethods.IID, Vtable = global::ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }}; 
            }

            return null;
        }

        private static string LookupRuntimeClassName(global::System.Type type)
        {
            string comparand = type.ToString();

            if (comparand == "System.Collections.Generic.List`1[Emby.Client.Model.Plugins.Info.RouteInfo]" || comparand == "System.Collections.ObjectModel.ReadOnlyCollection`1[Emby.Client.Model.Plugins.Info.RouteInfo]")
            {
                // Gives the WinRT runtime class name for the same two collection types matched in
                // LookupVtableEntries, keeping the two lookups consistent.
                return "Windows.Foundation.Collections.IVectorView`1<Object>";
            }

            if (comparand == "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.Object]")
            {
                return "Windows.Foundation.Collections.IIterator`1<Object>";
            }

            return null;
        }
    }
}

namespace WinRT.Emby_WinInteropPlayerVtableClasses
{
    /// <summary>
    /// Supplies the exposed-interface list for the FFmpeg log provider type. It contains exactly
    /// one entry, the FFmpegInteropX ILogProvider interface.
    /// </summary>
    internal sealed class Emby_WinInteropPlayer_Features_Common_FFmpegLogProviderWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
            return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] 
            {
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
                {
                    IID = global::ABI.FFmpegInteropX.ILogProviderMethods.IID,
                    Vtable = global::ABI.FFmpegInteropX.ILogProviderMethods.AbiToProjectionVftablePtr
                }
            };
        }
    }
}
#pragma warning restore 0169
#pragma warning restore 0649
#pragma warning restore CA1416
#pragma warning restore CS8669
#pragma warning restore CA2020
