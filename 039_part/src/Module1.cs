/*
 * Moves objects between managed proxy classes and native structures, in both directions, for
 * structural connection, section, steel, geometry and document types. ManagedToNative converters
 * write a proxy's native pointer through a caller-supplied double pointer. A
 * ManagedProxyToNativeParameter decides what a null proxy leads to: no write, a null write, or a
 * thrown ArgumentNullExceptionProxy. ManagedToNativeRef, UnmanagedToManaged and the Creator
 * methods go the other way, wrapping a native pointer in a new proxy with an owned flag. The rest
 * stand in for native constructors, destructors, assignment operators and memory routines, and
 * work directly on raw pointers and the bytes at their start.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1 {
    /// <summary>
    /// Takes no input and returns nothing. Its only effect is the static create call on the hole
    /// definition bridge creator, so calling it twice runs create twice.
    /// </summary>
    internal static void APIIHoleDefinitionServerBridgeCreatorTypeConverter_UnmanagedToManaged() {
        Autodesk.Revit.Proxy.DB.Structure.IHoleDefinitionServerBridgeCreator.create();
    }

    /// <summary>
    /// Runs the same create call as the method above, then returns pNativeObj untouched. The caller
    /// gets back exactly the pointer it passed in, null included, and nothing here reads or writes
    /// through it.
    /// </summary>
    internal static unsafe IHoleDefinitionServerBridgeCreatorConstructor* APIIHoleDefinitionServerBridgeCreatorTypeConverter_IHoleDefinitionServerBridgeCreatorConstructor_Creator(IHoleDefinitionServerBridgeCreatorConstructor* pNativeObj) {
        Autodesk.Revit.Proxy.DB.Structure.IHoleDefinitionServerBridgeCreator.create();
        return pNativeObj;
    }

    /// <summary>
    /// Despite the name, this goes from native to managed. A null nativeObj sets managedObj to
    /// null. Any other pointer is wrapped in a new proxy with false as the second constructor
    /// argument, which is the slot the Creator methods below fill with their owned flag.
    /// </summary>
    internal static unsafe void AModifyConnectionParametersServiceDataProxyTypeConverterTypeConverter_ManagedToNativeRef(ModifyConnectionParametersServiceData* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionParametersServiceDataProxy managedObj) {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionParametersServiceDataProxy(nativeObj, false);
    }

    /// <summary>
    /// Writes the proxy's native pointer through nativeObj. A null proxy is handled by convParam: a
    /// null convParam returns at once, so *nativeObj keeps whatever the caller stored there.
    /// SetNullPointerIfManagedObjectIsNull stores null, and every other option throws.
    /// </summary>
    internal static unsafe void AModifyConnectionParametersServiceDataProxyTypeConverterTypeConverter_ManagedToNative(Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionParametersServiceDataProxy managedObj, ModifyConnectionParametersServiceData** nativeObj, ManagedProxyToNativeParameter convParam) {
        if (managedObj == null) {
            if (convParam == null)
                return;
            if (convParam.Option == ManagedProxyToNativeOption.SetNullPointerIfManagedObjectIsNull) {
                *nativeObj = null;
                return;
            }
            // The exception holds a function id made from a header path, a line number and the
            // converter's name, together with convParam's ArgName and its text. A caller catching
            // it can tell which converter and which argument had the null.
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Structural\StructuralDBAPI\inc\APIModifyConnectionParametersServiceDataProxyTypeConverter.h", 72, @"APIModifyConnectionParametersServiceDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = (ModifyConnectionParametersServiceData*)managedObj.getNativeObjectAsModifyConnectionParametersServiceData();
    }

    /// <summary>
    /// Same shape as the hole definition method above, but the create call goes to the connection
    /// parameters bridge creator.
    /// </summary>
    internal static void AIModifyConnectionParametersServerBridgeCreatorTypeConverterTypeConverter_UnmanagedToManaged() {
        Autodesk.Revit.Proxy.DB.Structure.IModifyConnectionParametersServerBridgeCreator.create();
    }

    /// <summary>
    /// Calls the connection parameters create, then returns the incoming pointer unchanged, null or
    /// not.
    /// </summary>
    internal static unsafe IModifyConnectionParametersServerBridgeCreatorConstructor* AIModifyConnectionParametersServerBridgeCreatorTypeConverterTypeConverter_IModifyConnectionParametersServerBridgeCreatorConstructor_Creator(IModifyConnectionParametersServerBridgeCreatorConstructor* pNativeObj) {
        Autodesk.Revit.Proxy.DB.Structure.IModifyConnectionParametersServerBridgeCreator.create();
        return pNativeObj;
    }

    /// <summary>
    /// Native to managed for connection ranges data. A null pointer gives a null proxy; otherwise a
    /// new proxy wraps the pointer with false passed in the owned position.
    /// </summary>
    internal static unsafe void AModifyConnectionRangesServiceDataProxyTypeConverterTypeConverter_ManagedToNativeRef(ModifyConnectionRangesServiceData* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionRangesServiceDataProxy managedObj) {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionRangesServiceDataProxy(nativeObj, false);
    }

    /// <summary>
    /// Uses the same three-way null handling as the parameters converter: no convParam means no
    /// write, the SetNull option writes null, and any other option throws with this converter's own
    /// function id.
    /// </summary>
    internal static unsafe void AModifyConnectionRangesServiceDataProxyTypeConverterTypeConverter_ManagedToNative(Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionRangesServiceDataProxy managedObj, ModifyConnectionRangesServiceData** nativeObj, ManagedProxyToNativeParameter convParam) {
        if (managedObj == null) {
            if (convParam == null)
                return;
            if (convParam.Option == ManagedProxyToNativeOption.SetNullPointerIfManagedObjectIsNull) {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Structural\StructuralDBAPI\inc\APIModifyConnectionRangesServiceDataProxyTypeConverter.h", 72, @"APIModifyConnectionRangesServiceDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = (ModifyConnectionRangesServiceData*)managedObj.getNativeObjectAsModifyConnectionRangesServiceData();
    }

    /// <summary>
    /// Its only effect is the create call for the connection ranges bridge creator.
    /// </summary>
    internal static void AIModifyConnectionRangesServerBridgeCreatorTypeConverterTypeConverter_UnmanagedToManaged() {
        Autodesk.Revit.Proxy.DB.Structure.IModifyConnectionRangesServerBridgeCreator.create();
    }

    /// <summary>
    /// Runs the ranges create, then hands back pNativeObj as given.
    /// </summary>
    internal static unsafe IModifyConnectionRangesServerBridgeCreatorConstructor* AIModifyConnectionRangesServerBridgeCreatorTypeConverterTypeConverter_IModifyConnectionRangesServerBridgeCreatorConstructor_Creator(IModifyConnectionRangesServerBridgeCreatorConstructor* pNativeObj) {
        Autodesk.Revit.Proxy.DB.Structure.IModifyConnectionRangesServerBridgeCreator.create();
        return pNativeObj;
    }

    /// <summary>
    /// Wraps non-null provider data in a proxy with false as the owned argument and maps a null
    /// pointer to a null proxy.
    /// </summary>
    internal static unsafe void AStructuralConnectionsProviderDataProxyTypeConverterTypeConverter_ManagedToNativeRef(StructuralConnectionsProviderData* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionsProviderDataProxy managedObj) {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionsProviderDataProxy(nativeObj, false);
    }

    /// <summary>
    /// For a non-null proxy, the value written is the provider data pointer from its getter. A null
    /// proxy follows the convParam rules described for the parameters converter.
    /// </summary>
    internal static unsafe void AStructuralConnectionsProviderDataProxyTypeConverterTypeConverter_ManagedToNative(Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionsProviderDataProxy managedObj, StructuralConnectionsProviderData** nativeObj, ManagedProxyToNativeParameter convParam) {
        if (managedObj == null) {
            if (convParam == null)
                return;
            if (convParam.Option == ManagedProxyToNativeOption.SetNullPointerIfManagedObjectIsNull) {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Structural\StructuralDBAPI\inc\APIStructuralConnectionsProviderDataProxyTypeConverter.h", 72, @"APIStructuralConnectionsProviderDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = (StructuralConnectionsProviderData*)managedObj.getNativeObjectAsStructuralConnectionsProviderData();
    }

    /// <summary>
    /// Turns a native type info pointer into a proxy, with false in the owned position, or into
    /// null.
    /// </summary>
    internal static unsafe void AStructuralConnectionTypeInfoDataProxyTypeConverterTypeConverter_ManagedToNativeRef(StructuralConnectionTypeInfoData* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionTypeInfoDataProxy managedObj) {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionTypeInfoDataProxy(nativeObj, false);
    }

    /// <summary>
    /// Its null handling matches the other ManagedToNative converters. Only the exception's
    /// function id and the getter that supplies the stored pointer differ.
    /// </summary>
    internal static unsafe void AStructuralConnectionTypeInfoDataProxyTypeConverterTypeConverter_ManagedToNative(Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionTypeInfoDataProxy managedObj, StructuralConnectionTypeInfoData** nativeObj, ManagedProxyToNativeParameter convParam) {
        if (managedObj == null) {
            if (convParam == null)
                return;
            if (convParam.Option == ManagedProxyToNativeOption.SetNullPointerIfManagedObjectIsNull) {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Structural\StructuralDBAPI\inc\APIStructuralConnectionTypeInfoDataProxyTypeConverter.h", 72, @"APIStructuralConnectionTypeInfoDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = (StructuralConnectionTypeInfoData*)managedObj.getNativeObjectAsStructuralConnectionTypeInfoData();
    }

    /// <summary>
    /// Calls create on the connections provider bridge creator and nothing else.
    /// </summary>
    internal static void AIStructuralConnectionsProviderBridgeCreatorTypeConverterTypeConverter_UnmanagedToManaged() {
        Autodesk.Revit.Proxy.DB.Structure.IStructuralConnectionsProviderBridgeCreator.create();
    }

    /// <summary>
    /// After the provider create call, returns pNativeObj exactly as received.
    /// </summary>
    internal static unsafe IStructuralConnectionsProviderBridgeCreatorConstructor* AIStructuralConnectionsProviderBridgeCreatorTypeConverterTypeConverter_IStructuralConnectionsProviderBridgeCreatorConstructor_Creator(IStructuralConnectionsProviderBridgeCreatorConstructor* pNativeObj) {
        Autodesk.Revit.Proxy.DB.Structure.IStructuralConnectionsProviderBridgeCreator.create();
        return pNativeObj;
    }

    /// <summary>
    /// Maps a native sections service pointer to a new proxy with false as the owned argument, or a
    /// null pointer to null.
    /// </summary>
    internal static unsafe void AStructuralSectionsServiceDataProxyTypeConverterTypeConverter_ManagedToNativeRef(StructuralSectionsServiceData* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.StructuralSectionsServiceDataProxy managedObj) {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new Autodesk.Revit.Proxy.DB.Structure.StructuralSectionsServiceDataProxy(nativeObj, false);
    }

    /// <summary>
    /// Stores the sections service pointer taken from the proxy. A null proxy gives no write, a
    /// null write or an exception, depending on convParam.
    /// </summary>
    internal static unsafe void AStructuralSectionsServiceDataProxyTypeConverterTypeConverter_ManagedToNative(Autodesk.Revit.Proxy.DB.Structure.StructuralSectionsServiceDataProxy managedObj, StructuralSectionsServiceData** nativeObj, ManagedProxyToNativeParameter convParam) {
        if (managedObj == null) {
            if (convParam == null)
                return;
            if (convParam.Option == ManagedProxyToNativeOption.SetNullPointerIfManagedObjectIsNull) {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Structural\StructuralDBAPI\inc\APIStructuralSectionsServiceDataProxyTypeConverter.h", 72, @"APIStructuralSectionsServiceDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = (StructuralSectionsServiceData*)managedObj.getNativeObjectAsStructuralSectionsServiceData();
    }

    /// <summary>
    /// Only effect: the static create on the sections bridge creator.
    /// </summary>
    internal static void AIStructuralSectionsServerBridgeCreatorTypeConverterTypeConverter_UnmanagedToManaged() {
        Autodesk.Revit.Proxy.DB.Structure.IStructuralSectionsServerBridgeCreator.create();
    }

    /// <summary>
    /// Returns its argument unchanged after the sections create call.
    /// </summary>
    internal static unsafe IStructuralSectionsServerBridgeCreatorConstructor* AIStructuralSectionsServerBridgeCreatorTypeConverterTypeConverter_IStructuralSectionsServerBridgeCreatorConstructor_Creator(IStructuralSectionsServerBridgeCreatorConstructor* pNativeObj) {
        Autodesk.Revit.Proxy.DB.Structure.IStructuralSectionsServerBridgeCreator.create();
        return pNativeObj;
    }

    /// <summary>
    /// Wraps a joist system attribute pointer in a beam system type proxy and passes owned through
    /// unchanged. The U1 marshalling means the flag crosses as a single byte, and the object return
    /// type leaves the caller to cast the result.
    /// </summary>
    internal static unsafe object BeamSystemTypeProxy_JoistSystemAttr_Creator(JoistSystemAttr* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
        return new Autodesk.Revit.Proxy.DB.BeamSystemTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// This converter reads the pointer through the const getter and then casts it to a plain
    /// GCurve pointer. As a result, the stored pointer no longer carries const in its type.
    /// </summary>
    internal static unsafe void APICurveProxyTypeConverter_ManagedToNative(Autodesk.Revit.Proxy.DB.CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam) {
        if (managedObj == null) {
            if (convParam == null)
                return;
            if (convParam.Option == ManagedProxyToNativeOption.SetNullPointerIfManagedObjectIsNull) {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Foundation\GeomUtilAPI\inc\APIGCurveProxyTypeConverter.h", 96, @"APIGCurveProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = (GCurve*)managedObj.getNativeObjectAsConstGCurve();
    }

    /// <summary>
    /// Has an empty body, so calling it changes nothing and returns at once.
    /// </summary>
    internal static void NoOperation() {
    }

    /// <summary>
    /// Returns null for any A_0, so callers never receive a string from this method.
    /// </summary>
    internal static unsafe sbyte* CFileStampWrapper_AcmGetFileStampProxy(void* A_0) {
        return null;
    }

    /// <summary>
    /// Forwards nSize to MemAlloc with the fixed values 1 and 0 in its other two arguments, and
    /// returns its pointer as is, whatever MemAlloc yields.
    /// </summary>
    internal static unsafe void* AcmMemAllocProxy(ulong nSize) {
        return MemAlloc(1ul, nSize, 0L);
    }

    /// <summary>
    /// Hands p straight to MemFree with no check of its own.
    /// </summary>
    internal static unsafe void AcmMemFreeProxy(void* p) {
        MemFree(p);
    }

    /// <summary>
    /// This overload forwards the caller's file name and line to MemAllocDebug, alongside the same
    /// fixed values the plain overload uses.
    /// </summary>
    internal static unsafe void* AcmMemAllocProxy(ulong nSize, sbyte* lpszFileName, int nLine) {
        return MemAllocDebug(1ul, nSize, 0L, lpszFileName, nLine);
    }

    /// <summary>
    /// The file name and line arguments are ignored; release goes through MemFree exactly as in the
    /// one-argument overload.
    /// </summary>
    internal static unsafe void AcmMemFreeProxy(void* p, sbyte* __unnamed001, int __unnamed002) {
        MemFree(p);
    }

    /// <summary>
    /// Allocates nothing: the size is ignored and the caller's own p comes back, so the storage
    /// stays the caller's.
    /// </summary>
    internal static unsafe void* AcmMemAllocProxy(ulong __unnamed000, void* p) {
        return p;
    }

    /// <summary>
    /// The counterpart to the overload above does nothing. The storage it would receive came from
    /// the caller, not from MemAlloc.
    /// </summary>
    internal static unsafe void AcmMemFreeProxy(void* A_0, void* A_1) {
    }

    /// <summary>
    /// Ignores the WithFill pointer and frees p through MemFree.
    /// </summary>
    internal static unsafe void AcmMemFreeProxy(void* p, WithFill* __unnamed001) {
        MemFree(p);
    }

    /// <summary>
    /// Reports false whatever h points to, so any caller branching on it always takes the
    /// not-synchronized path.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JoistSystemBaseProxy_JoistSystemBase_IsSystemSynchronized(JoistSystemBase* h) {
        return false;
    }

    /// <summary>
    /// Assignment on raw storage: only the first four bytes, read as an int, are copied from rhs to
    /// h. Returning h lets assignments chain.
    /// </summary>
    [SpecialName]
    internal static unsafe ElementIterationOptions* op_Assignment(ElementIterationOptions* h, ElementIterationOptions* rhs) {
        *(int*)h = *(int*)rhs;
        return h;
    }

    /// <summary>
    /// Destroys the link by treating it as a ProxyLink and passing it to DeleteProxyLink. The cast
    /// relies on the link's storage starting with a ProxyLink.
    /// </summary>
    internal static unsafe void ControlledDocAccessLink_Destructor(ControlledDocAccessLink* h) {
        DeleteProxyLink((ProxyLink*)h);
    }

    /// <summary>
    /// The const link is torn down the same way as the non-const one: cast to ProxyLink, then
    /// DeleteProxyLink.
    /// </summary>
    internal static unsafe void ControlledConstDocAccessLink_Destructor(ControlledConstDocAccessLink* h) {
        DeleteProxyLink((ProxyLink*)h);
    }

    /// <summary>
    /// Both const links are cast to the non-const type so that the shared
    /// ControlledDocAccessLink_Assign does the work. h is returned so the result can be chained
    /// like a C++ assignment.
    /// </summary>
    internal static unsafe ControlledConstDocAccessLink* op_Assignment(ControlledConstDocAccessLink* h, ControlledConstDocAccessLink* A_0) {
        ControlledDocAccessLink_Assign((ControlledDocAccessLink*)h, (ControlledDocAccessLink*)A_0);
        return h;
    }

    /// <summary>
    /// The cast to object makes the null test a plain reference comparison, so any == operator
    /// defined on LevelProxy is not called. Otherwise this follows the usual convParam rules.
    /// </summary>
    internal static unsafe void APILevelProxyTypeConverter_ManagedToNative(Autodesk.Revit.Proxy.DB.LevelProxy managedObj, Level** nativeObj, ManagedProxyToNativeParameter convParam) {
        if ((object)managedObj == null) {
            if (convParam == null)
                return;
            if (convParam.Option == ManagedProxyToNativeOption.SetNullPointerIfManagedObjectIsNull) {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Essentials\EssentialsDBAPI\inc\APILevelProxyTypeConverter.h", 76, @"APILevelProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = (Level*)managedObj.getNativeObjectAsLevel();
    }

    /// <summary>
    /// Uses the same reference null test and convParam handling as the level converter, then stores
    /// the sketch plane pointer taken from the proxy.
    /// </summary>
    internal static unsafe void APISketchPlaneProxyTypeConverter_ManagedToNative(Autodesk.Revit.Proxy.DB.SketchPlaneProxy managedObj, SketchPlane** nativeObj, ManagedProxyToNativeParameter convParam) {
        if ((object)managedObj == null) {
            if (convParam == null)
                return;
            if (convParam.Option == ManagedProxyToNativeOption.SetNullPointerIfManagedObjectIsNull) {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Essentials\EssentialsDBAPI\inc\APISketchPlaneProxyTypeConverter.h", 76, @"APISketchPlaneProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = (SketchPlane*)managedObj.getNativeObjectAsSketchPlane();
    }

    /// <summary>
    /// Constructs in place: zeroes the first eight bytes of the caller's storage and returns the
    /// same pointer. No memory is allocated here.
    /// </summary>
    internal static unsafe ConstDocIdProxy* ConstDocIdProxy_Constructor(ConstDocIdProxy* h) {
        *(long*)h = 0L;
        return h;
    }

    /// <summary>
    /// Wraps a native joist system in a beam system proxy and passes the caller's owned flag
    /// through.
    /// </summary>
    internal static unsafe object BeamSystemProxy_JoistSystem_Creator(JoistSystem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
        return new Autodesk.Revit.Proxy.DB.BeamSystemProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Runs the data destructor, then frees the storage only when bit 0 of A_0 is set. For example,
    /// A_0 = 1 destroys and frees (delete gets 64), while A_0 = 0 only destroys and leaves the
    /// memory with its owner. h is returned either way.
    /// </summary>
    internal static unsafe void* ModifyConnectionParametersServiceDataProxy_ModifyConnectionParametersServiceData_Destructor(ModifyConnectionParametersServiceData* h, uint A_0) {
        ModifyConnectionParametersServiceData_Destructor(h);
        if ((A_0 & 1) != 0)
            delete((void*)h, 64ul);
        return h;
    }

    /// <summary>
    /// Same flag rule as the parameters destructor, but the fixed size handed to delete here is 56.
    /// </summary>
    internal static unsafe void* ModifyConnectionRangesServiceDataProxy_ModifyConnectionRangesServiceData_Destructor(ModifyConnectionRangesServiceData* h, uint A_0) {
        ModifyConnectionRangesServiceData_Destructor(h);
        if ((A_0 & 1) != 0)
            delete((void*)h, 56ul);
        return h;
    }

    /// <summary>
    /// The const variant: it reads the pointer through getNativeObjectAsConstPick. The
    /// reference-proxy-to-Pick mapping and the null handling match the non-const converter below.
    /// </summary>
    internal static unsafe void APIPickProxyTypeConverter_ManagedToNativeConst(Autodesk.Revit.Proxy.DB.ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam) {
        if ((object)managedObj == null) {
            if (convParam == null)
                return;
            if (convParam.Option == ManagedProxyToNativeOption.SetNullPointerIfManagedObjectIsNull) {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Foundation\GeomUtilAPI\inc\APIPickProxyTypeConverter.h", 72, @"APIPickProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = (Pick*)managedObj.getNativeObjectAsConstPick();
    }

    /// <summary>
    /// Differs from the const variant only in using getNativeObjectAsPick and in the line number
    /// recorded in its exception's function id.
    /// </summary>
    internal static unsafe void APIPickProxyTypeConverter_ManagedToNative(Autodesk.Revit.Proxy.DB.ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam) {
        if ((object)managedObj == null) {
            if (convParam == null)
                return;
            if (convParam.Option == ManagedProxyToNativeOption.SetNullPointerIfManagedObjectIsNull) {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Foundation\GeomUtilAPI\inc\APIPickProxyTypeConverter.h", 91, @"APIPickProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = (Pick*)managedObj.getNativeObjectAsPick();
    }

    /// <summary>
    /// Uses the reference null test, then stores the connection handler pointer supplied by the
    /// proxy.
    /// </summary>
    internal static unsafe void APIStructuralConnectionHandlerProxyTypeConverter_ManagedToNative(Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionHandlerProxy managedObj, StructuralConnectionHandler** nativeObj, ManagedProxyToNativeParameter convParam) {
        if ((object)managedObj == null) {
            if (convParam == null)
                return;
            if (convParam.Option == ManagedProxyToNativeOption.SetNullPointerIfManagedObjectIsNull) {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Structural\StructuralDBAPI\inc\APIStructuralConnectionHandlerProxyTypeConverter.h", 76, @"APIStructuralConnectionHandlerProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = (StructuralConnectionHandler*)managedObj.getNativeObjectAsStructuralConnectionHandler();
    }

    /// <summary>
    /// Zeroes the first eight bytes at h and returns h, giving the iterator proxy a cleared
    /// starting value.
    /// </summary>
    internal static unsafe ReferenceArrayIteratorProxy* ReferenceArrayIteratorProxy_Constructor(ReferenceArrayIteratorProxy* h) {
        *(long*)h = 0L;
        return h;
    }

    /// <summary>
    /// Same in-place construction: eight zero bytes written at h, and h returned.
    /// </summary>
    internal static unsafe PlanesArrayProxy* PlanesArrayProxy_Constructor(PlanesArrayProxy* h) {
        *(long*)h = 0L;
        return h;
    }

    /// <summary>
    /// The generic element converter; it follows the shared convParam rules and stores the element
    /// pointer from the proxy.
    /// </summary>
    internal static unsafe void APIElementProxyTypeConverter_ManagedToNative(Autodesk.Revit.Proxy.DB.ElementProxy managedObj, Element** nativeObj, ManagedProxyToNativeParameter convParam) {
        if ((object)managedObj == null) {
            if (convParam == null)
                return;
            if (convParam.Option == ManagedProxyToNativeOption.SetNullPointerIfManagedObjectIsNull) {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Revit\RevitDBAPI\inc\APIElementProxyTypeConverter.h", 76, @"APIElementProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = (Element*)managedObj.getNativeObjectAsElement();
    }

    /// <summary>
    /// Two bits of A_0 decide release. Bit 0 clear means destroy only. With bit 0 set, bit 2
    /// selects how: A_0 = 1 frees through DeleteSteelElementCell, A_0 = 5 frees through delete with
    /// 56, and A_0 = 4 frees nothing.
    /// </summary>
    internal static unsafe void* SteelElementCellProxy_SteelElementCell_Destructor(SteelElementCell* h, uint A_0) {
        SteelElementCell_Destructor(h);
        if ((A_0 & 1) != 0) {
            if ((A_0 & 4) == 0)
                DeleteSteelElementCell((void*)h);
            else
                delete((void*)h, 56ul);
        }
        return h;
    }

    /// <summary>
    /// Clears the first eight bytes of the options proxy and returns the same pointer.
    /// </summary>
    internal static unsafe SteelElementIterationOptionsV2Proxy* SteelElementIterationOptionsV2Proxy_Constructor(SteelElementIterationOptionsV2Proxy* h) {
        *(long*)h = 0L;
        return h;
    }

    /// <summary>
    /// Wraps a steel element cell pointer in a steel element properties proxy, with owned passed
    /// through as given.
    /// </summary>
    internal static unsafe object SteelElementPropertiesProxy_SteelElementCell_Creator(SteelElementCell* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
        return new Autodesk.Revit.Proxy.DB.Steel.SteelElementPropertiesProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Builds a steel proxy element proxy around the native pointer and returns it as object.
    /// </summary>
    internal static unsafe object SteelProxyElementProxy_SteelProxyElement_Creator(SteelProxyElement* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
        return new Autodesk.Revit.Proxy.DB.Steel.SteelProxyElementProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Destroys the type info data, and only when bit 0 of A_0 is set also frees it, with 104
    /// passed to delete.
    /// </summary>
    internal static unsafe void* StructuralConnectionTypeInfoDataProxy_StructuralConnectionTypeInfoData_Destructor(StructuralConnectionTypeInfoData* h, uint A_0) {
        StructuralConnectionTypeInfoData_Destructor(h);
        if ((A_0 & 1) != 0)
            delete((void*)h, 104ul);
        return h;
    }

    /// <summary>
    /// In-place constructor that zeroes eight bytes at h and returns h.
    /// </summary>
    internal static unsafe StructuralConnectionTypeInfoDataProxy* StructuralConnectionTypeInfoDataProxy_Constructor(StructuralConnectionTypeInfoDataProxy* h) {
        *(long*)h = 0L;
        return h;
    }

    /// <summary>
    /// Does no work of its own. It forwards nativeObj, and managedObj by reference, to the
    /// ManagedToNative overload with that shape, so any assignment made there reaches this caller.
    /// </summary>
    internal static unsafe void AStructuralConnectionMatchTypeProxyTypeConverterTypeConverter_ManagedToNativeRef(StructuralConnectionMatchType* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionMatchTypeProxy managedObj) {
        AStructuralConnectionMatchTypeProxyTypeConverterTypeConverter_ManagedToNative(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Applies the usual convParam rules to a null proxy, then stores the match type pointer from
    /// the proxy's getter.
    /// </summary>
    internal static unsafe void APIStructuralConnectionMatchTypeProxyTypeConverter_ManagedToNative(Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionMatchTypeProxy managedObj, StructuralConnectionMatchType** nativeObj, ManagedProxyToNativeParameter convParam) {
        if (managedObj == null) {
            if (convParam == null)
                return;
            if (convParam.Option == ManagedProxyToNativeOption.SetNullPointerIfManagedObjectIsNull) {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Structural\StructuralDBAPI\inc\APIStructuralConnectionMatchTypeProxyTypeConverter.h", 67, @"APIStructuralConnectionMatchTypeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = (StructuralConnectionMatchType*)managedObj.getNativeObjectAsStructuralConnectionMatchType();
    }

    /// <summary>
    /// Runs the match type destructor, then frees with delete and 24 only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* StructuralConnectionMatchTypeProxyTypeConverter_StructuralConnectionMatchType_Destructor(StructuralConnectionMatchType* h, uint A_0) {
        StructuralConnectionMatchType_Destructor(h);
        if ((A_0 & 1) != 0)
            delete((void*)h, 24ul);
        return h;
    }

    /// <summary>
    /// Zeroes the first eight bytes at h and returns it.
    /// </summary>
    internal static unsafe StructuralConnectionMatchTypeProxy* StructuralConnectionMatchTypeProxy_Constructor(StructuralConnectionMatchTypeProxy* h) {
        *(long*)h = 0L;
        return h;
    }

    /// <summary>
    /// Frees the provider data with delete and 40, but only when bit 0 of A_0 is set. The
    /// destructor runs in every case.
    /// </summary>
    internal static unsafe void* StructuralConnectionsProviderDataProxy_StructuralConnectionsProviderData_Destructor(StructuralConnectionsProviderData* h, uint A_0) {
        StructuralConnectionsProviderData_Destructor(h);
        if ((A_0 & 1) != 0)
            delete((void*)h, 40ul);
        return h;
    }

    /// <summary>
    /// Same pattern for the registry: always destroyed, freed with delete and 32 only when bit 0 is
    /// set.
    /// </summary>
    internal static unsafe void* StructuralConnectionsProviderRegistryProxy_StructuralConnectionsProviderRegistry_Destructor(StructuralConnectionsProviderRegistry* h, uint A_0) {
        StructuralConnectionsProviderRegistry_Destructor(h);
        if ((A_0 & 1) != 0)
            delete((void*)h, 32ul);
        return h;
    }

    /// <summary>
    /// Clears eight bytes at h in place and returns h.
    /// </summary>
    internal static unsafe StructuralConnectionsProviderRegistryProxy* StructuralConnectionsProviderRegistryProxy_Constructor(StructuralConnectionsProviderRegistryProxy* h) {
        *(long*)h = 0L;
        return h;
    }

    /// <summary>
    /// Takes a DocumentProxy rather than a proxy named after the native type. The pointer it stores
    /// comes from the proxy's controlled const doc access getter.
    /// </summary>
    internal static unsafe void APIControlledConstDocAccessProxyTypeConverter_ManagedToNative(Autodesk.Revit.Proxy.DB.DocumentProxy managedObj, ControlledConstDocAccess** nativeObj, ManagedProxyToNativeParameter convParam) {
        if ((object)managedObj == null) {
            if (convParam == null)
                return;
            if (convParam.Option == ManagedProxyToNativeOption.SetNullPointerIfManagedObjectIsNull) {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Revit\RevitDBAPI\inc\APIControlledConstDocAccessProxyTypeConverter.h", 37, @"APIControlledConstDocAccessProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = (ControlledConstDocAccess*)managedObj.getNativeObjectAsControlledConstDocAccess();
    }

    /// <summary>
    /// Wraps an approval type pointer in its proxy, carrying the owned flag through.
    /// </summary>
    internal static unsafe object StructuralConnectionApprovalTypeProxy_StructuralConnectionApprovalType_Creator(StructuralConnectionApprovalType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionApprovalTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Zeroes the first eight bytes of the approval type proxy storage and returns the pointer.
    /// </summary>
    internal static unsafe StructuralConnectionApprovalTypeProxy* StructuralConnectionApprovalTypeProxy_Constructor(StructuralConnectionApprovalTypeProxy* h) {
        *(long*)h = 0L;
        return h;
    }

    /// <summary>
    /// Creates a connection handler proxy around the native pointer with the given owned flag.
    /// </summary>
    internal static unsafe object StructuralConnectionHandlerProxy_StructuralConnectionHandler_Creator(StructuralConnectionHandler* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionHandlerProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Uses the reference null test and the convParam rules, then stores the subelement pointer
    /// from the proxy.
    /// </summary>
    internal static unsafe void APISubelementProxyTypeConverter_ManagedToNative(Autodesk.Revit.Proxy.DB.SubelementProxy managedObj, Subelement** nativeObj, ManagedProxyToNativeParameter convParam) {
        if ((object)managedObj == null) {
            if (convParam == null)
                return;
            if (convParam.Option == ManagedProxyToNativeOption.SetNullPointerIfManagedObjectIsNull) {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Revit\RevitDBAPI\inc\APISubelementProxyTypeConverter.h", 80, @"APISubelementProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = (Subelement*)managedObj.getNativeObjectAsSubelement();
    }

    /// <summary>
    /// Same two-bit rule as the steel cell destructor. A_0 = 1 frees through
    /// DeleteConnectionInputPointInfo, A_0 = 5 through delete with 24, and a clear bit 0 frees
    /// nothing.
    /// </summary>
    internal static unsafe void* ConnectionInputPointInfoProxy_ConnectionInputPointInfo_Destructor(ConnectionInputPointInfo* h, uint A_0) {
        ConnectionInputPointInfo_Destructor(h);
        if ((A_0 & 1) != 0) {
            if ((A_0 & 4) == 0)
                DeleteConnectionInputPointInfo((void*)h);
            else
                delete((void*)h, 24ul);
        }
        return h;
    }

    /// <summary>
    /// In-place construction of the handler proxy: eight zero bytes, then h returned.
    /// </summary>
    internal static unsafe StructuralConnectionHandlerProxy* StructuralConnectionHandlerProxy_Constructor(StructuralConnectionHandlerProxy* h) {
        *(long*)h = 0L;
        return h;
    }

    /// <summary>
    /// Wraps a handler type pointer in its proxy and passes owned through.
    /// </summary>
    internal static unsafe object StructuralConnectionHandlerTypeProxy_StructuralConnectionHandlerType_Creator(StructuralConnectionHandlerType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionHandlerTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps connection settings in a proxy with the given owned flag.
    /// </summary>
    internal static unsafe object StructuralConnectionSettingsProxy_StructuralConnectionSettings_Creator(StructuralConnectionSettings* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionSettingsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a connection type pointer in its proxy and returns it as object.
    /// </summary>
    internal static unsafe object StructuralConnectionTypeProxy_StructuralConnectionType_Creator(StructuralConnectionType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps the providers registry pointer in its proxy, carrying the owned flag through.
    /// </summary>
    internal static unsafe object StructuralConnectionsProviderRegistryProxy_StructuralConnectionsProviderRegistry_Creator(StructuralConnectionsProviderRegistry* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionsProviderRegistryProxy(pNativeObj, owned);
    }

    /// <summary>
    /// The holder is read through its first eight bytes as a pointer to the data instance. When
    /// that pointer is null, managedObj becomes null and the holder is left as it was.
    /// </summary>
    internal static unsafe void AStructuralElementDefinitionDataProxyTypeConverterTypeConverter_UnmanagedToManaged(StructuralElementDefinitionDataHolder* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralElementDefinitionDataProxy managedObj) {
        StructuralElementDefinitionData* pDataInstance = *(StructuralElementDefinitionData**)nativeObj;
        if (pDataInstance == null) {
            managedObj = null;
            return;
        }
        *(StructuralElementDefinitionData**)nativeObj = null;
        managedObj = new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralElementDefinitionDataProxy(pDataInstance, true);
    }

    /// <summary>
    /// Wraps a C parallel flange section in its proxy, with owned passed through.
    /// </summary>
    internal static unsafe object StructuralSectionCParallelFlangeProxy_StructuralSectionCParallelFlange_Creator(StructuralSectionCParallelFlange* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionCParallelFlangeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Creates the C profile section proxy around the native pointer with the caller's owned flag.
    /// </summary>
    internal static unsafe object StructuralSectionCProfileProxy_StructuralSectionCProfile_Creator(StructuralSectionCProfile* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionCProfileProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps the C profile with fold section and returns it as object.
    /// </summary>
    internal static unsafe object StructuralSectionCProfileWithFoldProxy_StructuralSectionCProfileWithFold_Creator(StructuralSectionCProfileWithFold* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionCProfileWithFoldProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps the C profile with lips section, carrying the owned flag through.
    /// </summary>
    internal static unsafe object StructuralSectionCProfileWithLipsProxy_StructuralSectionCProfileWithLips_Creator(StructuralSectionCProfileWithLips* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionCProfileWithLipsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Creates the C sloped flange section proxy around the native pointer with the caller's owned
    /// flag.
    /// </summary>
    internal static unsafe object StructuralSectionCSlopedFlangeProxy_StructuralSectionCSlopedFlange_Creator(StructuralSectionCSlopedFlange* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionCSlopedFlangeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a cold formed section pointer in its proxy with the owned flag as given.
    /// </summary>
    internal static unsafe object StructuralSectionColdFormedProxy_StructuralSectionColdFormed_Creator(StructuralSectionColdFormed* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionColdFormedProxy(pNativeObj, owned);
    }
}
