/*
 * Calls a JavaScript function handed over as a COM object by invoking its default member through
 * IDispatch. Arguments are packed in reverse order into a COM-allocated block of VARIANTs and
 * passed as unnamed positional parameters. The VARIANTs are cleared and the block freed
 * afterwards.
 */
using System;
using System.Runtime.InteropServices;
using UIFrameworkServices;

namespace ModelBrowser.WebView2
{
    public static class JavaScriptCallbackHelper
    {
        private static readonly int LOCALE_USER_DEFAULT = 0x0400;
        /// <summary>
        /// Byte stride of one VARIANT slot in the argument block.
        /// </summary>
        private static readonly int NativeVariantSize = 24;
        private static readonly int DISPID_VALUE = 0;
        private static readonly Guid IID_NULL = new Guid();

        enum InvokeFlags : short
        {
            DISPATCH_METHOD = 1,
            DISPATCH_PROPERTYGET = 2,
            DISPATCH_PROPERTYPUT = 4,
            DISPATCH_PROPERTYPUTREF = 8
        }

        [DllImport("oleaut32.dll")]
        private static extern int VariantClear(IntPtr pVArg);

        [ComImport, Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IDispatch
        {
            int GetTypeInfoCount(out int typeInfoCount);
            int GetTypeInfo([MarshalAs(UnmanagedType.U4)] int info, [MarshalAs(UnmanagedType.U4)] int lcid, out System.Runtime.InteropServices.ComTypes.ITypeInfo typeInfo);
            int GetIDsOfNames(ref Guid iid, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr)] string[] names, int nameCount, int lcid, [MarshalAs(UnmanagedType.LPArray)] int[] dispId);
            int Invoke(int dispId, ref Guid iid, int lcid, short flags, ref System.Runtime.InteropServices.ComTypes.DISPPARAMS pDispParams, out object result, ref System.Runtime.InteropServices.ComTypes.EXCEPINFO pExcepInfo, out uint err);
        }

        public static bool ImplementsIDispatch(object obj)
        {
            return obj is IDispatch;
        }

        /// <summary>
        /// A target that is not IDispatch returns at once. A null or empty argument list results in
        /// a call with zero arguments.
        /// </summary>
        public static void Invoke(this object target, params object[] args)
        {
            if (!JavaScriptCallbackHelper.ImplementsIDispatch(target))
            {
                return;
            }

            IDispatch dispatch = (IDispatch)target;
            IntPtr pArgs = IntPtr.Zero;
            var numArgs = args == null ? 0 : args.Length;
            try
            {
                if (numArgs > 0)
                {
                    // One unmanaged block holds every argument; for three arguments that is 3 × 24
                    // = 72 bytes.
                    pArgs = Marshal.AllocCoTaskMem(NativeVariantSize * numArgs);
                    for (int i = 0; i < numArgs; i++)
                    {
                        // IDispatch takes arguments last-first, so args [a, b, c] land in slots
                        // [c, b, a].
                        object arg = args[args.Length - 1 - i];
                        Marshal.GetNativeVariantForObject(arg, pArgs + i * NativeVariantSize);
                    }
                }

                System.Runtime.InteropServices.ComTypes.DISPPARAMS dispatchParams = new System.Runtime.InteropServices.ComTypes.DISPPARAMS();
                dispatchParams.cArgs = numArgs;
                dispatchParams.rgvarg = pArgs;
                dispatchParams.cNamedArgs = 0;
                dispatchParams.rgdispidNamedArgs = IntPtr.Zero;

                System.Runtime.InteropServices.ComTypes.EXCEPINFO excepInfo = new System.Runtime.InteropServices.ComTypes.EXCEPINFO();
                Guid iid = IID_NULL;

                // DISPID_VALUE with DISPATCH_METHOD calls the object itself as a function. The
                // result and the error argument index are not used.
                dispatch.Invoke(DISPID_VALUE, ref iid, LOCALE_USER_DEFAULT, (short)InvokeFlags.DISPATCH_METHOD, ref dispatchParams, out object result, ref excepInfo, out uint argErr);
            }
            catch (Exception e)
            {
                // Exceptions are logged to the journal instead of being rethrown.
                JournalService.outputComment(String.Format("Exception in JavaScriptCallbackHelper::invoke: {0}", e.Message));
            }
            finally
            {
                // Runs even after an exception. Each slot's VARIANT is cleared before the block is
                // freed, so strings and COM references held by the variants are released.
                if (pArgs != IntPtr.Zero)
                {
                    for (int i = 0; i < numArgs; i++)
                    {
                        VariantClear(pArgs + i * NativeVariantSize);
                    }
                    Marshal.FreeCoTaskMem(pArgs);
                }
            }
        }
    }
}
