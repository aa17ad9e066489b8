/*
 * Bridges managed proxy objects and native pointers in both directions and supplies the matching
 * release, slot-clearing and locking helpers. ToNative converters write a proxy's native pointer
 * into a caller-supplied slot, or apply the null policy carried by a
 * ManagedProxyToNativeParameter. The Creator and FromNative functions go the other way, wrapping a
 * native pointer in a new proxy and choosing whether that proxy owns it. The Release functions run
 * a per-type helper and free the memory only when the caller's flag asks for it.
 * EnterCriticalBlock and LeaveCriticalBlock must be used as a pair on the same block, because the
 * second reads what the first stored.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    #region Type Converter Definitions
    /// <summary>
    /// Writes the native view pointer for managedObj into *nativeObj. A null proxy is accepted only
    /// when convParam says AllowNull. If both managedObj and convParam are null, nothing is written
    /// and *nativeObj keeps whatever the caller put there.
    /// </summary>
    internal unsafe static void ViewToNative(Autodesk.Revit.Proxy.DB.ViewProxy managedObj, DBView** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // The cast to object makes this a reference check, so no equality operator defined on the
        // proxy type takes part.
        if (null != (object)managedObj)
            *nativeObj = managedObj.getNativeObjectAsDBView();
        else
        {
            // Without a parameter there is no null policy to consult, so the method returns
            // without writing or throwing.
            if (null != (object)convParam)
            {
                // Any option other than AllowNull is treated as forbidding null. The exception
                // carries convParam.ArgName, so the error names the caller's argument rather than
                // this converter.
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIDBViewProxyTypeConverter.h", 76, "APIDBViewProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Follows the same three-way rule as ViewToNative, for dimension types. A non-null proxy
    /// yields its pointer, a null proxy with AllowNull yields null, and a null proxy under any
    /// other option throws.
    /// </summary>
    internal unsafe static void DimensionStyleToNative(Autodesk.Revit.Proxy.DB.DimensionTypeProxy managedObj, DimensionStyle** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (null != (object)managedObj)
            *nativeObj = managedObj.getNativeObjectAsDimensionStyle();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIDimensionStyleProxyTypeConverter.h", 76, "APIDimensionStyleProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Gives callers a pointer taken through getNativeObjectAsConstGArc, for read-only use.
    /// ArcToNative below uses the non-const getter instead.
    /// </summary>
    internal unsafe static void ArcToConstNative(Autodesk.Revit.Proxy.DB.ArcProxy managedObj, GArc** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // The proxy is compared through the GeometryObjectProxy type rather than object. Any
        // equality operator that type defines therefore decides what counts as null here.
        if ((Autodesk.Revit.Proxy.DB.GeometryObjectProxy)managedObj != null)
            *nativeObj = managedObj.getNativeObjectAsConstGArc();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGArcProxyTypeConverter.h", 96, "APIGArcProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// The writable counterpart of ArcToConstNative, with the same null handling. The two differ
    /// only in the getter called and the location recorded in the exception.
    /// </summary>
    internal unsafe static void ArcToNative(Autodesk.Revit.Proxy.DB.ArcProxy managedObj, GArc** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((Autodesk.Revit.Proxy.DB.GeometryObjectProxy)managedObj != null)
            *nativeObj = managedObj.getNativeObjectAsGArc();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGArcProxyTypeConverter.h", 115, "APIGArcProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Converts a reference proxy into a read-only native pick pointer.
    /// </summary>
    internal unsafe static void ReferenceToConstPick(Autodesk.Revit.Proxy.DB.ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (null != (object)managedObj)
            *nativeObj = managedObj.getNativeObjectAsConstPick();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPickProxyTypeConverter.h", 72, "APIPickProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Writable form of ReferenceToConstPick, built on getNativeObjectAsPick.
    /// </summary>
    internal unsafe static void ReferenceToPick(Autodesk.Revit.Proxy.DB.ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (null != (object)managedObj)
            *nativeObj = managedObj.getNativeObjectAsPick();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPickProxyTypeConverter.h", 91, "APIPickProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Zeroes the first eight bytes of the slot, which is its pointer field, and returns the same
    /// address so the call can be used inline. ClearNativeStringSlot, ClearNativeYaSlot,
    /// ClearNativeNkSlot, ClearNativeBrbSlot and ClearNativeBrnSlot do the same for their own slot
    /// types.
    /// </summary>
    internal unsafe static NativeHandleSlot* ClearNativeHandleSlot(NativeHandleSlot* h)
    {
        *(long*)h = 0L;
        return h;
    }
    /// <summary>
    /// Wraps the native pointer in a new proxy. owned is marshalled as a single byte and passed
    /// straight through, so the caller decides whether the proxy takes ownership. The result is
    /// returned as object so that the creators share one signature.
    /// </summary>
    internal unsafe static object AngularDimensionProxy_AngularDim_Creator(AngularDim* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.AngularDimensionProxy(pNativeObj, owned);
    }
    internal unsafe static object AngularDimensionGeometryOptionsProxy_AngularDimensionGeometryOptions_Creator(AngularDimensionGeometryOptions* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.AngularDimensionGeometryOptionsProxy(pNativeObj, owned);
    }
    internal unsafe static object ArcLengthDimensionGeometryOptionsProxy_ArcLengthDimensionGeometryOptions_Creator(ArcLengthDimensionGeometryOptions* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.ArcLengthDimensionGeometryOptionsProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Records cs in the first pointer-sized field of h before entering the section.
    /// LeaveCriticalBlock reads it back from there, so it must receive the same h, and that field
    /// must not change in between.
    /// </summary>
    internal unsafe static DiscardedObjectsHospice.CriticalBlock* EnterCriticalBlock(DiscardedObjectsHospice.CriticalBlock* h, _RTL_CRITICAL_SECTION* cs)
    {
        *(_RTL_CRITICAL_SECTION**)h = cs;
        // EnterCriticalSection blocks until this thread holds the section. The store above happens
        // first, so h is valid even while the thread waits.
        EnterCriticalSection(cs);
        return h;
    }
    /// <summary>
    /// Releases the critical section stored in h by EnterCriticalBlock. Calling it on a block that
    /// was never entered hands an unset pointer to LeaveCriticalSection.
    /// </summary>
    internal unsafe static void LeaveCriticalBlock(DiscardedObjectsHospice.CriticalBlock* h)
    {
        LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)h);
    }
    /// <summary>
    /// A release callback that does nothing, for cases where no native cleanup is needed.
    /// </summary>
    internal unsafe static void ReleaseNothing(void* A_0)
    {
    }
    /// <summary>
    /// Calls pxk on h, then frees the memory only when bit 0 of A_0 is set. For example, A_0 = 1
    /// runs pxk and then deletes 32 bytes, while A_0 = 0 runs only pxk and leaves the memory
    /// allocated. h is returned in both cases.
    /// </summary>
    internal unsafe static void* ReleaseAreaBasedLoadBoundaryAccessor(AreaBasedLoadBoundaryLineDataAccessor* h, uint A_0)
    {
        pxk(h);
        // Only bit 0 is tested, so other bits in A_0 have no effect here.
        if ((A_0 & 1U) != 0u)
            delete((void*)h, 32UL);
        return (void*)h;
    }
    /// <summary>
    /// Moves ownership of the accessor out of the handle. A non-null pointer is taken, the handle's
    /// pointer field is zeroed, and the new proxy is created with owned = true.
    /// </summary>
    internal unsafe static void TakeAreaBasedLoadBoundaryLineData(OwnedNativeHandle* nativeObj, ref Autodesk.Revit.Proxy.DB.Electrical.AreaBasedLoadBoundaryLineDataProxy managedObj)
    {
        AreaBasedLoadBoundaryLineDataAccessor* ptr = *(AreaBasedLoadBoundaryLineDataAccessor**)nativeObj;
        // An empty handle produces a null proxy and leaves the handle unchanged.
        if (ptr != null)
        {
            *(long*)nativeObj = 0L;
            // The handle is cleared before the proxy is built, so the proxy becomes the only
            // holder of the pointer.
            managedObj = new Autodesk.Revit.Proxy.DB.Electrical.AreaBasedLoadBoundaryLineDataProxy(ptr, true);
        }
        else
        {
            managedObj = null;
        }
    }
    /// <summary>
    /// Same creator pattern, for base points. Ownership follows the owned argument.
    /// </summary>
    internal unsafe static object BasePointProxy_BasePoint_Creator(BasePoint* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.BasePointProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Wraps a loss-factor pointer in a proxy from the Lighting namespace.
    /// </summary>
    internal unsafe static object BasicLossFactorProxy_BasicLossFactor_Creator(BasicLossFactor* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Lighting.BasicLossFactorProxy(pNativeObj, owned);
    }
    internal unsafe static object BlendProxy_BlendElem_Creator(BlendElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.BlendProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Converts a curve-loop proxy to its native pointer, using the same AllowNull rule as the
    /// other ToNative converters.
    /// </summary>
    internal unsafe static void CurveLoopToNative(Autodesk.Revit.Proxy.DB.CurveLoopProxy managedObj, CurveLoop** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (null != (object)managedObj)
            *nativeObj = managedObj.getNativeObjectAsCurveLoop();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APICurveLoopProxyTypeConverter.h", 76, "APICurveLoopProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Sketch-plane converter with the same null handling as ViewToNative.
    /// </summary>
    internal unsafe static void SketchPlaneToNative(Autodesk.Revit.Proxy.DB.SketchPlaneProxy managedObj, SketchPlane** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (null != (object)managedObj)
            *nativeObj = managedObj.getNativeObjectAsSketchPlane();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APISketchPlaneProxyTypeConverter.h", 76, "APISketchPlaneProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Runs rvm on h and deletes 24 bytes only when bit 0 of A_0 is set. h is returned either way.
    /// </summary>
    internal unsafe static void* ReleaseValidateCurveLoopsOptions(ValidateCurveLoopsOptions* h, uint A_0)
    {
        rvm(h);
        if ((A_0 & 1U) != 0u)
            delete((void*)h, 24UL);
        return (void*)h;
    }
    /// <summary>
    /// Runs rvl on h, then frees 16 bytes if bit 0 of A_0 is set.
    /// </summary>
    internal unsafe static void* ReleaseBoundaryValidation(BoundaryValidation* h, uint A_0)
    {
        rvl(h);
        if ((A_0 & 1U) != 0u)
            delete((void*)h, 16UL);
        return (void*)h;
    }
    /// <summary>
    /// Zeroes the eight-byte pointer field of a string slot and returns the slot.
    /// </summary>
    internal unsafe static NativeStringSlot* ClearNativeStringSlot(NativeStringSlot* h)
    {
        *(long*)h = 0L;
        return h;
    }
    /// <summary>
    /// Builds a new managed string from the characters psl returns for nativeObj and overwrites
    /// managedObj. Any earlier value in managedObj is replaced, not merged.
    /// </summary>
    internal unsafe static void AStringToString(AString* nativeObj, ref string managedObj)
    {
        managedObj = new string(psl(nativeObj));
    }
    /// <summary>
    /// Hands the whole conversion to ltt, which fills managedObj by reference.
    /// </summary>
    internal unsafe static void FolderItemInfoFromNative(FolderItemInfo* nativeObj, ref Autodesk.Revit.Proxy.DB.FolderItemInfoProxy managedObj)
    {
        ltt(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Calls pxn on h, then frees 16 bytes when bit 0 of A_0 is set.
    /// </summary>
    internal unsafe static void* ReleaseFolderItemInfo(FolderItemInfo* h, uint A_0)
    {
        pxn(h);
        if ((A_0 & 1U) != 0u)
            delete((void*)h, 16UL);
        return (void*)h;
    }
    /// <summary>
    /// Creator for browser organizations, following the usual owned pass-through.
    /// </summary>
    internal unsafe static object BrowserOrganizationProxy_BrowserOrganization_Creator(BrowserOrganization* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.BrowserOrganizationProxy(pNativeObj, owned);
    }
    internal unsafe static object CircleLightShapeProxy_CircleLightShape_Creator(CircleLightShape* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Lighting.CircleLightShapeProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Clears the pointer field of a NativeYaSlot and returns it.
    /// </summary>
    internal unsafe static NativeYaSlot* ClearNativeYaSlot(NativeYaSlot* h)
    {
        *(long*)h = 0L;
        return h;
    }
    internal unsafe static object ColorFillLegendProxy_ColorFillLegend_Creator(ColorFillLegend* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.ColorFillLegendProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Connector-element converter, taking the pointer from getNativeObjectAsConnectorElem.
    /// </summary>
    internal unsafe static void ConnectorElementToNative(Autodesk.Revit.Proxy.DB.ConnectorElementProxy managedObj, ConnectorElem** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (null != (object)managedObj)
            *nativeObj = managedObj.getNativeObjectAsConnectorElem();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIConnectorElemProxyTypeConverter.h", 76, "APIConnectorElemProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Read-only edge converter. Like the other geometry converters, it tests for null through
    /// GeometryObjectProxy.
    /// </summary>
    internal unsafe static void EdgeToConstNative(Autodesk.Revit.Proxy.DB.EdgeProxy managedObj, GEdge** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((Autodesk.Revit.Proxy.DB.GeometryObjectProxy)managedObj != null)
            *nativeObj = managedObj.getNativeObjectAsConstGEdge();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGEdgeProxyTypeConverter.h", 96, "APIGEdgeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Creates a proxy over a connector element, the reverse direction of ConnectorElementToNative.
    /// </summary>
    internal unsafe static object ConnectorElementProxy_ConnectorElem_Creator(ConnectorElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.ConnectorElementProxy(pNativeObj, owned);
    }
    /// <summary>
    /// The proxy type created here is InternalOriginProxy, even though the native type is the
    /// coordinate-system display element.
    /// </summary>
    internal unsafe static object InternalOriginProxy_CoordinateSystemDisplayElem_Creator(CoordinateSystemDisplayElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.InternalOriginProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Converts a curve-element proxy to its native pointer.
    /// </summary>
    internal unsafe static void CurveElementToNative(Autodesk.Revit.Proxy.DB.CurveElementProxy managedObj, CurveElem** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (null != (object)managedObj)
            *nativeObj = managedObj.getNativeObjectAsCurveElem();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APICurveElemProxyTypeConverter.h", 76, "APICurveElemProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Converts a reference-point proxy to its native pointer.
    /// </summary>
    internal unsafe static void ReferencePointToNative(Autodesk.Revit.Proxy.DB.ReferencePointProxy managedObj, ReferencePoint** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (null != (object)managedObj)
            *nativeObj = managedObj.getNativeObjectAsReferencePoint();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIReferencePointProxyTypeConverter.h", 76, "APIReferencePointProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Runs pxr on h and frees 16 bytes if bit 0 of A_0 is set.
    /// </summary>
    internal unsafe static void* ReleaseCurveByPointsUtils(CurveByPointsUtils* h, uint A_0)
    {
        pxr(h);
        if ((A_0 & 1U) != 0u)
            delete((void*)h, 16UL);
        return (void*)h;
    }
    internal unsafe static NativeNkSlot* ClearNativeNkSlot(NativeNkSlot* h)
    {
        *(long*)h = 0L;
        return h;
    }
    /// <summary>
    /// Gives a read-only curve pointer. CurveToNative below returns the writable one.
    /// </summary>
    internal unsafe static void CurveToConstNative(Autodesk.Revit.Proxy.DB.CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((Autodesk.Revit.Proxy.DB.GeometryObjectProxy)managedObj != null)
            *nativeObj = managedObj.getNativeObjectAsConstGCurve();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGCurveProxyTypeConverter.h", 96, "APIGCurveProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Writable curve converter. It records a different location in its exception than the const
    /// form.
    /// </summary>
    internal unsafe static void CurveToNative(Autodesk.Revit.Proxy.DB.CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((Autodesk.Revit.Proxy.DB.GeometryObjectProxy)managedObj != null)
            *nativeObj = managedObj.getNativeObjectAsGCurve();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGCurveProxyTypeConverter.h", 115, "APIGCurveProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Clears the pointer field of a NativeBrbSlot.
    /// </summary>
    internal unsafe static NativeBrbSlot* ClearNativeBrbSlot(NativeBrbSlot* h)
    {
        *(long*)h = 0L;
        return h;
    }
    /// <summary>
    /// Creator for curve-element filters.
    /// </summary>
    internal unsafe static object CurveElementFilterProxy_CurveElementFilter_Creator(CurveElementFilter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.CurveElementFilterProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Delegates to lvi, which writes the converted proxy into managedObj.
    /// </summary>
    internal unsafe static void ForgeTypeIdFromNative(ForgeTypeId* nativeObj, ref Autodesk.Revit.Proxy.DB.ForgeTypeIdProxy managedObj)
    {
        lvi(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Converts a type-id proxy to its native pointer, using the same AllowNull rule.
    /// </summary>
    internal unsafe static void ForgeTypeIdToNative(Autodesk.Revit.Proxy.DB.ForgeTypeIdProxy managedObj, ForgeTypeId** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (null != (object)managedObj)
            *nativeObj = managedObj.getNativeObjectAsForgeTypeId();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\UtilityAPI\\inc\\APIForgeTypeIdProxyTypeConverter.h", 67, "APIForgeTypeIdProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Reads the first eight bytes of the block as a long and passes that value, not the block
    /// address, to lvn.
    /// </summary>
    internal unsafe static void CustomFieldPropertiesFromNative(NativeBlock039* nativeObj, ref Autodesk.Revit.Proxy.DB.ICustomFieldPropertiesBase managedObj)
    {
        lvn(*(long*)nativeObj, ref managedObj);
    }
    /// <summary>
    /// Runs rsm on h and frees 56 bytes when bit 0 of A_0 is set.
    /// </summary>
    internal unsafe static void* ReleaseScheduleItem(ScheduleItem* h, uint A_0)
    {
        rsm(h);
        if ((A_0 & 1U) != 0u)
            delete((void*)h, 56UL);
        return (void*)h;
    }
    /// <summary>
    /// Calls pyl first, then frees only when bit 0 of A_0 is set. Bit 2 then picks how the memory
    /// is freed.
    /// </summary>
    internal unsafe static void* ReleaseCustomFieldData(CustomFieldData* h, uint A_0)
    {
        pyl(h);
        if ((A_0 & 1U) != 0u)
        {
            // With bit 2 clear, pyk frees the memory, as for A_0 = 1. With bit 2 set, as for A_0 =
            // 5, delete frees 152 bytes. A_0 = 4 frees nothing, because bit 0 is clear.
            if ((A_0 & 4U) == 0u)
                pyk((void*)h);
            else
                delete((void*)h, 152UL);
        }
        return (void*)h;
    }
    /// <summary>
    /// Takes ownership in the same way as TakeAreaBasedLoadBoundaryLineData. The slot is zeroed and
    /// the proxy owns the pointer.
    /// </summary>
    internal unsafe static void CustomFieldDataFromNative(NativeCustomFieldDataSlot* nativeObj, ref Autodesk.Revit.Proxy.DB.CustomFieldDataProxy managedObj)
    {
        CustomFieldData* ptr = *(CustomFieldData**)nativeObj;
        if (ptr != null)
        {
            *(long*)nativeObj = 0L;
            managedObj = new Autodesk.Revit.Proxy.DB.CustomFieldDataProxy(ptr, true);
        }
        else
        {
            managedObj = null;
        }
    }
    /// <summary>
    /// Converts a custom-field graphics proxy to its native pointer.
    /// </summary>
    internal unsafe static void CustomFieldGraphicsToNative(Autodesk.Revit.Proxy.DB.CustomFieldGraphicsProxy managedObj, CustomFieldGraphics** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (null != (object)managedObj)
            *nativeObj = managedObj.getNativeObjectAsCustomFieldGraphics();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APICustomFieldGraphicsProxyTypeConverter.h", 67, "APICustomFieldGraphicsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Converts a custom-field information proxy to its native pointer.
    /// </summary>
    internal unsafe static void CustomFieldInformationToNative(Autodesk.Revit.Proxy.DB.CustomFieldInformationProxy managedObj, CustomFieldInformation** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (null != (object)managedObj)
            *nativeObj = managedObj.getNativeObjectAsCustomFieldInformation();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APICustomFieldInformationProxyTypeConverter.h", 67, "APICustomFieldInformationProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Converts a custom-field necessary-data proxy to its native pointer.
    /// </summary>
    internal unsafe static void CustomFieldNecessaryDataToNative(Autodesk.Revit.Proxy.DB.CustomFieldNecessaryDataProxy managedObj, CustomFieldNecessaryData** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (null != (object)managedObj)
            *nativeObj = managedObj.getNativeObjectAsCustomFieldNecessaryData();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APICustomFieldNecessaryDataProxyTypeConverter.h", 67, "APICustomFieldNecessaryDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Unlike CustomFieldDataFromNative, this leaves the slot untouched and creates the proxy with
    /// owned = false. The native side keeps the object, and the proxy only borrows it.
    /// </summary>
    internal unsafe static void CustomFieldOneRowDataFromNative(NativeOneRowDataSlot* nativeObj, ref Autodesk.Revit.Proxy.DB.CustomFieldOneRowDataProxy managedObj)
    {
        CustomFieldOneRowData* ptr = *(CustomFieldOneRowData**)nativeObj;
        if (ptr != null)
            managedObj = new Autodesk.Revit.Proxy.DB.CustomFieldOneRowDataProxy(ptr, false);
        else
            managedObj = null;
    }
    /// <summary>
    /// ToNative counterpart for one-row data, using the usual AllowNull rule.
    /// </summary>
    internal unsafe static void CustomFieldOneRowDataToNative(Autodesk.Revit.Proxy.DB.CustomFieldOneRowDataProxy managedObj, CustomFieldOneRowData** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (null != (object)managedObj)
            *nativeObj = managedObj.getNativeObjectAsCustomFieldOneRowData();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APICustomFieldOneRowDataProxyTypeConverter.h", 72, "APICustomFieldOneRowDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Accepts any geometry proxy and returns its read-only node pointer. The null test uses the
    /// parameter's own declared type.
    /// </summary>
    internal unsafe static void GeometryObjectToConstGNode(Autodesk.Revit.Proxy.DB.GeometryObjectProxy managedObj, GNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj != null)
            *nativeObj = managedObj.getNativeObjectAsConstGNode();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGNodeProxyTypeConverter.h", 96, "APIGNodeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Writable form of GeometryObjectToConstGNode.
    /// </summary>
    internal unsafe static void GeometryObjectToGNode(Autodesk.Revit.Proxy.DB.GeometryObjectProxy managedObj, GNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj != null)
            *nativeObj = managedObj.getNativeObjectAsGNode();
        else
        {
            if (null != (object)convParam)
            {
                if (ManagedProxyToNativeOption.AllowNull == convParam.Option)
                {
                    *nativeObj = null;
                }
                else
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGNodeProxyTypeConverter.h", 115, "APIGNodeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
    }
    /// <summary>
    /// Runs pym on h, then frees 64 bytes if bit 0 of A_0 is set.
    /// </summary>
    internal unsafe static void* ReleaseCustomFieldInformation(CustomFieldInformation* h, uint A_0)
    {
        pym(h);
        if ((A_0 & 1U) != 0u)
            delete((void*)h, 64UL);
        return (void*)h;
    }
    /// <summary>
    /// Runs pyn on h, then frees 24 bytes if bit 0 of A_0 is set.
    /// </summary>
    internal unsafe static void* ReleaseCustomFieldNecessaryData(CustomFieldNecessaryData* h, uint A_0)
    {
        pyn(h);
        if ((A_0 & 1U) != 0u)
            delete((void*)h, 24UL);
        return (void*)h;
    }
    /// <summary>
    /// Zeroes the pointer field of a NativeBrnSlot and returns the slot.
    /// </summary>
    internal unsafe static NativeBrnSlot* ClearNativeBrnSlot(NativeBrnSlot* h)
    {
        *(long*)h = 0L;
        return h;
    }
    /// <summary>
    /// Runs pyo on h, then frees 24 bytes if bit 0 of A_0 is set.
    /// </summary>
    internal unsafe static void* ReleaseCustomFieldValue(CustomFieldValue* h, uint A_0)
    {
        pyo(h);
        if ((A_0 & 1U) != 0u)
            delete((void*)h, 24UL);
        return (void*)h;
    }
    /// <summary>
    /// Runs pyp on h, then frees 232 bytes if bit 0 of A_0 is set.
    /// </summary>
    internal unsafe static void* ReleaseCustomFieldOneRowData(CustomFieldOneRowData* h, uint A_0)
    {
        pyp(h);
        if ((A_0 & 1U) != 0u)
            delete((void*)h, 232UL);
        return (void*)h;
    }
    /// <summary>
    /// Runs pyq on h, then frees 16 bytes if bit 0 of A_0 is set.
    /// </summary>
    internal unsafe static void* ReleaseCustomFieldGraphics(CustomFieldGraphics* h, uint A_0)
    {
        pyq(h);
        if ((A_0 & 1U) != 0u)
            delete((void*)h, 16UL);
        return (void*)h;
    }
    #endregion Type Converter Definitions
}
