#pragma warning disable CS8669
#pragma warning disable CA2020
namespace WinRT.Emby_WinInteropPlayerGenericHelpers
{
    internal static partial class IEnumerator_object
    {
        /// <summary>
        /// Reading this property forces the static initializer below to run, so Init has completed
        /// before any vtable built from this class is handed out.
        /// </summary>
        internal static bool Initialized => _initialized;

        // This is a workaround for Mono compiler:
        // https://github.com/mono/mono/issues/15462
        // In static constructor below, if we call Init directly when defining _initialized and
        // don't have any other reference to the IEnumerator_object, the Mono linker
        // can end up removing the IEnumerator_object, throwing exceptions at interop usage time in some cases.
        // To work around that, we access IEnumerator_object.Initialized in the vtable lookup above.
        private static readonly bool _initialized = Init();

        /// <summary>
        /// Exceptions must not escape an UnmanagedCallersOnly method into native code. Every path
        /// therefore ends in an HRESULT: 0 on success, or the code mapped from the caught
        /// exception.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_MoveNext_2(global::System.IntPtr thisPtr, byte* __return_value__)
        {
            // The out-slot is zeroed first, so a native caller sees a defined false even if the
            // call fails.
            bool ____return_value__ = default;

            *__return_value__ = default;

            try
            {
                // The managed bool goes out as one byte, 1 or 0, because that is the size the ABI
                // reserves for a boolean.
                ____return_value__ = global::ABI.System.Collections.Generic.IEnumeratorMethods<object>.Abi_MoveNext_2(thisPtr);
                *__return_value__ = ____return_value__ ? (byte)1 : (byte)0;
            }
            catch (global::System.Exception __exception__)
            {
                // The error info is recorded before the HRESULT is returned, so the native side
                // can recover the exception's details along with the failure code.
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_GetMany_3(global::System.IntPtr thisPtr, int __itemsSize, global::System.IntPtr items, uint* __return_value__)
        {
            // The result count starts at zero, so a failed call reports no items filled.
            uint ____return_value__ = default;

            *__return_value__ = default;

            // The caller's buffer is wrapped as a managed array of __itemsSize elements before the
            // call. Its length caps how many items one call can fill.
            global::System.Object[] __items = global::WinRT.MarshalInspectable<object>.FromAbiArray((__itemsSize, items));

            try
            {
                // Results are written into the managed copy first. They only reach native memory
                // through the copy on the next line.
                ____return_value__ = global::ABI.System.Collections.Generic.IEnumeratorMethods<object>.Abi_GetMany_3(thisPtr, ref __items);
                // Items go back into the caller's buffer before the count is published, so the
                // count never runs ahead of the data it describes.
                global::WinRT.Marshaler<object>.CopyManagedArray(__items, items);
                *__return_value__ = ____return_value__;
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// HasCurrent follows the same rule as MoveNext: false by default, then 1 or 0 once the
        /// call succeeds.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_get_HasCurrent_1(global::System.IntPtr thisPtr, byte* __return_value__)
        {
            bool ____return_value__ = default;

            *__return_value__ = default;

            try
            {
                ____return_value__ = global::ABI.System.Collections.Generic.IEnumeratorMethods<object>.Abi_get_HasCurrent_1(thisPtr);
                *__return_value__ = ____return_value__ ? (byte)1 : (byte)0;
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
    }

    internal static partial class IEnumerable_object
    {
        /// <summary>
        /// Reading this property runs Init for the IEnumerable vtable, in the same way as for the
        /// enumerator above.
        /// </summary>
        internal static bool Initialized => _initialized;

        // This is a workaround for Mono compiler:
        // https://github.com/mono/mono/issues/15462
        // In static constructor below, if we call Init directly when defining _initialized and
        // don't have any other reference to the IEnumerable_object, the Mono linker
        // can end up removing the IEnumerable_object, throwing exceptions at interop usage time in some cases.
        // To work around that, we access IEnumerable_object.Initialized in the vtable lookup above.
        private static readonly bool _initialized = Init();
    }

    internal static partial class IReadOnlyList_object
    {
        /// <summary>
        /// Reading this property runs Init for the IReadOnlyList vtable before LookupVtableEntries
        /// returns entries that point into it.
        /// </summary>
        internal static bool Initialized => _initialized;

        // This is a workaround for Mono compiler:
        // https://github.com/mono/mono/issues/15462
        // In static constructor below, if we call Init directly when defining _initialized and
        // don't have any other reference to the IReadOnlyList_object, the Mono linker
        // can end up removing the IReadOnlyList_object, throwing exceptions at interop usage time in some cases.
        // To work around that, we access IReadOnlyList_object.Initialized in the vtable lookup above.
        private static readonly bool _initialized = Init();

        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_IndexOf_2(global::System.IntPtr thisPtr, global::System.IntPtr value, uint* index, byte* __return_value__)
        {
            // Both out-slots are cleared up front. On a miss or a failure the caller gets index 0
            // and a false result.
            bool ____return_value__ = default;

            *index = default;
            *__return_value__ = default;

            // The index is staged in a local and written to the caller's slot only after the
            // lookup returns.
            uint __index = default;

            try
            {
                // The native object is converted to its managed form inside the try, so a
                // conversion failure becomes an HRESULT instead of escaping.
                global::System.Object __value = global::WinRT.MarshalInspectable<object>.FromAbi(value);
                ____return_value__ = global::ABI.System.Collections.Generic.IReadOnlyListMethods<object>.Abi_IndexOf_2(thisPtr, __value, out __index);
                *index = __index;
                *__return_value__ = ____return_value__ ? (byte)1 : (byte)0;
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_GetMany_3(global::System.IntPtr thisPtr, uint startIndex, int __itemsSize, global::System.IntPtr items, uint* __return_value__)
        {
            uint ____return_value__ = default;

            *__return_value__ = default;

            global::System.Object[] __items = global::WinRT.MarshalInspectable<object>.FromAbiArray((__itemsSize, items));

            try
            {
                ____return_value__ = global::ABI.System.Collections.Generic.IReadOnlyListMethods<object>.Abi_GetMany_3(thisPtr, startIndex, ref __items);
                global::WinRT.Marshaler<object>.CopyManagedArray(__items, items);
                *__return_value__ = ____return_value__;
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// Size is reported as a uint, the count type the ABI uses, and it is 0 if the call fails.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_get_Size_1(global::System.IntPtr thisPtr, uint* __return_value__)
        {
            uint ____return_value__ = default;

            *__return_value__ = default;

            try
            {
                ____return_value__ = global::ABI.System.Collections.Generic.IReadOnlyListMethods<object>.Abi_get_Size_1(thisPtr);
                *__return_value__ = ____return_value__;
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
    }
}
#pragma warning restore CS8669
#pragma warning restore CA2020
