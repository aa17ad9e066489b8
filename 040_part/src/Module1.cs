/*
 * Converts between managed proxy objects and the native objects they wrap, and provides small
 * helpers that native code calls through pointers. Each ProxyToNative or ProxyToConstNative method
 * writes the wrapped native pointer into a slot the caller supplies. When the proxy is null, an
 * options object decides whether the slot gets a zero pointer, an argument error is thrown, or
 * nothing is written. The ToManaged methods go the other way and wrap a native pointer in a new
 * proxy, and two of them also take the pointer out of its holder slot. The Delete helpers run a
 * type-specific call and then free the memory when flag bit 0 is set, ResetHandle overloads zero a
 * handle's first eight bytes, and the critical-block pair brackets a Win32 critical section.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Electrical;
using Autodesk.Revit.Proxy.DB.Lighting;
using Autodesk.Revit.Proxy.Exceptions;

internal partial class Module1
{
  /// <summary>
  /// Writes the view's native pointer into *nativeObj. When the proxy is null, convParam decides
  /// the outcome: a null convParam returns and leaves the slot untouched,
  /// ManagedProxyToNativeOptionSet writes zero, and any other option throws
  /// ArgumentNullExceptionProxy with convParam.ArgName. Every ProxyToNative and ProxyToConstNative
  /// method below repeats this three-way rule.
  /// </summary>
  internal static unsafe void ViewProxyToNative(ViewProxy managedObj, DBView** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    // A non-null proxy always takes this path, and convParam is never read here.
    if (managedObj != null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsDBView();
    }
    else
    {
      // With no options there is no rule for null, so the slot keeps whatever it held before the
      // call.
      if (convParam == null)
        return;
      // Example: for a null proxy, Option set to ManagedProxyToNativeOptionSet yields a zero
      // pointer. Any other Option value reaches the throw, which reports convParam.ArgName.
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIDBViewProxyTypeConverter.h", 76, "APIDBViewProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// The proxy is named for dimension types, but the pointer written comes from
  /// getNativeObjectAsDimensionStyle into a DimensionStyle slot. The slot type, not the proxy name,
  /// shows what is produced.
  /// </summary>
  internal static unsafe void DimensionTypeProxyToNative(
    DimensionTypeProxy managedObj,
    DimensionStyle** nativeObj,
    ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsDimensionStyle();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIDimensionStyleProxyTypeConverter.h", 76, "APIDimensionStyleProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }

  }

  /// <summary>
  /// Const-access variant for arcs that reads the pointer through getNativeObjectAsConstGArc. It
  /// differs from ArcProxyToNative only in that getter and in the arguments passed to
  /// FunctionIdProxy.
  /// </summary>
  internal static unsafe void ArcProxyToConstNative(ArcProxy managedObj, GArc** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    // The null test compares against a null typed as GeometryObjectProxy, so the comparison
    // resolves through that type. Every geometry converter below uses the same form.
    if (managedObj != (GeometryObjectProxy) null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsConstGArc();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGArcProxyTypeConverter.h", 96, "APIGArcProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// Non-const counterpart of ArcProxyToConstNative; it writes the pointer from
  /// getNativeObjectAsGArc.
  /// </summary>
  internal static unsafe void ArcProxyToNative(ArcProxy managedObj, GArc** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != (GeometryObjectProxy) null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsGArc();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGArcProxyTypeConverter.h", 115, "APIGArcProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// A ReferenceProxy maps to a native Pick through the const getter. The null handling matches
  /// ViewProxyToNative.
  /// </summary>
  internal static unsafe void ReferenceProxyToConstNative(ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsConstPick();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPickProxyTypeConverter.h", 72, "APIPickProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// Same as ReferenceProxyToConstNative, except that it uses getNativeObjectAsPick.
  /// </summary>
  internal static unsafe void ReferenceProxyToNative(ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsPick();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPickProxyTypeConverter.h", 91, "APIPickProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// Zeroes the first 8 bytes of the handle and returns the same pointer, so a caller can clear the
  /// handle and use it in one expression. The other ResetHandle overloads do the same for other
  /// pointer types.
  /// </summary>
  internal static unsafe bqh* ResetHandle(bqh* h)
  {
    *(long*) h = 0L;
    return h;
  }

  /// <summary>
  /// Wraps a native AngularDim in a new AngularDimensionProxy and passes owned to the constructor
  /// unchanged. MarshalAs U1 makes owned a one-byte boolean at the native boundary. Every *_Creator
  /// method below has this shape.
  /// </summary>
  internal static unsafe object AngularDimensionProxy_AngularDim_Creator(
    AngularDim* pNativeObj,
    [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    return (object) new AngularDimensionProxy(pNativeObj, owned);
  }

  /// <summary>
  /// Same creator shape, for angular dimension geometry options.
  /// </summary>
  internal static unsafe object AngularDimensionGeometryOptionsProxy_AngularDimensionGeometryOptions_Creator(
    AngularDimensionGeometryOptions* pNativeObj,
    [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    return (object) new AngularDimensionGeometryOptionsProxy(pNativeObj, owned);
  }

  /// <summary>
  /// Same creator shape, for arc length dimension geometry options.
  /// </summary>
  internal static unsafe object ArcLengthDimensionGeometryOptionsProxy_ArcLengthDimensionGeometryOptions_Creator(
    ArcLengthDimensionGeometryOptions* pNativeObj,
    [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    return (object) new ArcLengthDimensionGeometryOptionsProxy(pNativeObj, owned);
  }

  /// <summary>
  /// Stores the critical-section pointer in the block's first 8 bytes before entering. This lets
  /// LeaveCriticalBlock find the section to release without being given it.
  /// </summary>
  internal static unsafe DiscardedObjectsHospice.CriticalBlock* EnterCriticalBlock(
    DiscardedObjectsHospice.CriticalBlock* h,
    _RTL_CRITICAL_SECTION* cs)
  {
    *(long*) h = (long) cs;
    // Blocks until the calling thread owns cs. A Win32 critical section lets the owning thread
    // enter again, and each entry needs its own matching leave.
    EnterCriticalSection(cs);
    return h;
  }

  /// <summary>
  /// Reads back the pointer that EnterCriticalBlock stored in h and leaves that section. It must
  /// run on the thread that entered, and only after EnterCriticalBlock has filled h, because h's
  /// contents are used as they are.
  /// </summary>
  internal static unsafe void LeaveCriticalBlock(DiscardedObjectsHospice.CriticalBlock* h) => LeaveCriticalSection(*(long*) h);

  /// <summary>
  /// Takes a pointer and does nothing with it. The caller keeps full responsibility for that
  /// memory.
  /// </summary>
  internal static unsafe void DoNothing(void* value)
  {
  }

  /// <summary>
  /// Calls pxk on h first, then frees the 32-byte block only if bit 0 of flags is set, and returns
  /// h either way. Example: flags 1 calls pxk and then delete(h, 32), while flags 0 calls pxk only
  /// and leaves the memory allocated. Every other Delete method here uses the same bit 0 test with
  /// its own size.
  /// </summary>
  internal static unsafe void* DeleteAreaBasedLoadBoundaryLineDataAccessor(AreaBasedLoadBoundaryLineDataAccessor* h, 
    uint flags)
  {
    pxk(h);
    if ((flags & 1U) != 0U)
      delete((void*) h, 32UL);
    return (void*) h;
  }

  /// <summary>
  /// Reads the 64-bit pointer stored in the handle. A zero pointer gives a null proxy. Otherwise
  /// the slot is cleared and a proxy is built with owned true, which leaves the proxy as the only
  /// holder of that pointer.
  /// </summary>
  internal static unsafe void AreaBasedLoadBoundaryLineDataToManaged(bqk* nativeObj, ref AreaBasedLoadBoundaryLineDataProxy managedObj)
  {
    long num = *(long*) nativeObj;
    if (num == 0L)
    {
      managedObj = (AreaBasedLoadBoundaryLineDataProxy) null;
    }
    else
    {
      // The pointer is copied into data before the slot is zeroed on the next line. Doing these
      // steps in the other order would lose the pointer.
      AreaBasedLoadBoundaryLineDataAccessor* data = (AreaBasedLoadBoundaryLineDataAccessor*) num;
      *(long*) nativeObj = 0L;
      managedObj = new AreaBasedLoadBoundaryLineDataProxy(data, true);
    }
  }

  /// <summary>
  /// These one-line creators wrap the native pointer in a new proxy and pass owned through, like
  /// AngularDimensionProxy_AngularDim_Creator.
  /// </summary>
  internal static unsafe object BasePointProxy_BasePoint_Creator(BasePoint* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => (object) new BasePointProxy(pNativeObj, owned);

  internal static unsafe object BasicLossFactorProxy_BasicLossFactor_Creator(BasicLossFactor* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => (object) new BasicLossFactorProxy(pNativeObj, owned);

  internal static unsafe object BlendProxy_BlendElem_Creator(BlendElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => (object) new BlendProxy(pNativeObj, owned);

  /// <summary>
  /// Converts a CurveLoopProxy to its native CurveLoop pointer, using the shared null rule.
  /// </summary>
  internal static unsafe void CurveLoopProxyToNative(CurveLoopProxy managedObj, CurveLoop** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsCurveLoop();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APICurveLoopProxyTypeConverter.h", 76, "APICurveLoopProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// Converts a SketchPlaneProxy to its native pointer, using the shared null rule.
  /// </summary>
  internal static unsafe void SketchPlaneProxyToNative(SketchPlaneProxy managedObj, SketchPlane** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsSketchPlane();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APISketchPlaneProxyTypeConverter.h", 76, "APISketchPlaneProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// Calls rvm, then frees 24 bytes if flags bit 0 is set.
  /// </summary>
  internal static unsafe void* DeleteValidateCurveLoopsOptions(ValidateCurveLoopsOptions* h, uint flags)
  {
    rvm(h);
    if ((flags & 1U) != 0U)
      delete((void*) h, 24UL);
    return (void*) h;
  }

  /// <summary>
  /// Calls rvl, then frees 16 bytes if flags bit 0 is set.
  /// </summary>
  internal static unsafe void* DeleteBoundaryValidation(BoundaryValidation* h, uint flags)
  {
    rvl(h);
    if ((flags & 1U) != 0U)
      delete((void*) h, 16UL);
    return (void*) h;
  }

  internal static unsafe bqs* ResetHandle(bqs* h)
  {
    *(long*) h = 0L;
    return h;
  }

  /// <summary>
  /// Builds a new managed string from the character pointer that psl returns. The string is a copy,
  /// so later changes to the native buffer do not reach it.
  /// </summary>
  internal static unsafe void AStringToManaged(AString* nativeObj, ref string managedObj) => managedObj = new string(psl(nativeObj));

  /// <summary>
  /// Hands the native pointer and the reference to fill directly to ltt. Nothing is checked here,
  /// so a null nativeObj reaches ltt unchanged.
  /// </summary>
  internal static unsafe void FolderItemInfoToManaged(FolderItemInfo* nativeObj, ref FolderItemInfoProxy managedObj) => ltt(nativeObj, ref managedObj);

  /// <summary>
  /// Calls pxn, then frees 16 bytes if flags bit 0 is set.
  /// </summary>
  internal static unsafe void* DeleteFolderItemInfo(FolderItemInfo* h, uint flags)
  {
    pxn(h);
    if ((flags & 1U) != 0U)
      delete((void*) h, 16UL);
    return (void*) h;
  }

  /// <summary>
  /// Creator for browser organization proxies, with owned passed through.
  /// </summary>
  internal static unsafe object BrowserOrganizationProxy_BrowserOrganization_Creator(BrowserOrganization* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => (object) new BrowserOrganizationProxy(pNativeObj, owned);

  internal static unsafe object CircleLightShapeProxy_CircleLightShape_Creator(CircleLightShape* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => (object) new CircleLightShapeProxy(pNativeObj, owned);

  internal static unsafe ya* ResetHandle(ya* h)
  {
    *(long*) h = 0L;
    return h;
  }

  internal static unsafe object ColorFillLegendProxy_ColorFillLegend_Creator(ColorFillLegend* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => (object) new ColorFillLegendProxy(pNativeObj, owned);

  /// <summary>
  /// Converts a ConnectorElementProxy to a native ConnectorElem.
  /// ConnectorElementProxy_ConnectorElem_Creator below does the reverse.
  /// </summary>
  internal static unsafe void ConnectorElementProxyToNative(ConnectorElementProxy managedObj, ConnectorElem** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsConnectorElem();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIConnectorElemProxyTypeConverter.h", 76, "APIConnectorElemProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// Edges have only a const converter here; it reads getNativeObjectAsConstGEdge.
  /// </summary>
  internal static unsafe void EdgeProxyToConstNative(EdgeProxy managedObj, GEdge** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != (GeometryObjectProxy) null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsConstGEdge();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGEdgeProxyTypeConverter.h", 96, "APIGEdgeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  internal static unsafe object ConnectorElementProxy_ConnectorElem_Creator(ConnectorElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => (object) new ConnectorElementProxy(pNativeObj, owned);

  /// <summary>
  /// The proxy type, InternalOriginProxy, and the native type, CoordinateSystemDisplayElem, are
  /// named differently. The constructor argument shows which native type is wrapped.
  /// </summary>
  internal static unsafe object InternalOriginProxy_CoordinateSystemDisplayElem_Creator(CoordinateSystemDisplayElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => (object) new InternalOriginProxy(pNativeObj, owned);

  /// <summary>
  /// Converts a CurveElementProxy to a native CurveElem, using the shared null rule.
  /// </summary>
  internal static unsafe void CurveElementProxyToNative(CurveElementProxy managedObj, CurveElem** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsCurveElem();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APICurveElemProxyTypeConverter.h", 76, "APICurveElemProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// Converts a ReferencePointProxy to its native pointer, using the shared null rule.
  /// </summary>
  internal static unsafe void ReferencePointProxyToNative(ReferencePointProxy managedObj, ReferencePoint** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsReferencePoint();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIReferencePointProxyTypeConverter.h", 76, "APIReferencePointProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// Calls pxr, then frees 16 bytes if flags bit 0 is set.
  /// </summary>
  internal static unsafe void* DeleteCurveByPointsUtils(CurveByPointsUtils* h, 
    uint flags)
  {
    pxr(h);
    if ((flags & 1U) != 0U)
      delete((void*) h, 16UL);
    return (void*) h;
  }

  internal static unsafe nk* ResetHandle(nk* h)
  {
    *(long*) h = 0L;
    return h;
  }

  /// <summary>
  /// Const conversion for curves through getNativeObjectAsConstGCurve. It accepts any CurveProxy,
  /// including subclasses such as arcs if they derive from it.
  /// </summary>
  internal static unsafe void CurveProxyToConstNative(CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != (GeometryObjectProxy) null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsConstGCurve();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGCurveProxyTypeConverter.h", 96, "APIGCurveProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// Non-const curve conversion through getNativeObjectAsGCurve.
  /// </summary>
  internal static unsafe void CurveProxyToNative(CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != (GeometryObjectProxy) null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsGCurve();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGCurveProxyTypeConverter.h", 115, "APIGCurveProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  internal static unsafe brb* ResetHandle(brb* h)
  {
    *(long*) h = 0L;
    return h;
  }

  internal static unsafe object CurveElementFilterProxy_CurveElementFilter_Creator(CurveElementFilter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) => (object) new CurveElementFilterProxy(pNativeObj, owned);

  /// <summary>
  /// Hands the native pointer and the reference to fill directly to lvi, with no null check here.
  /// </summary>
  internal static unsafe void ForgeTypeIdToManaged(ForgeTypeId* nativeObj, ref ForgeTypeIdProxy managedObj) => lvi(nativeObj, ref managedObj);

  /// <summary>
  /// Converts a ForgeTypeIdProxy to its native ForgeTypeId pointer, using the shared null rule.
  /// </summary>
  internal static unsafe void ForgeTypeIdProxyToNative(ForgeTypeIdProxy managedObj, ForgeTypeId** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsForgeTypeId();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\UtilityAPI\\inc\\APIForgeTypeIdProxyTypeConverter.h", 67, "APIForgeTypeIdProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// Dereferences the handle and passes the stored 64-bit value, not the handle's address, to lvn.
  /// The slot is left as it was.
  /// </summary>
  internal static unsafe void CustomFieldPropertiesBaseToManaged(brd* nativeObj, ref ICustomFieldPropertiesBase managedObj) => lvn(*(long*) nativeObj, ref managedObj);

  /// <summary>
  /// Calls rsm, then frees 56 bytes if flags bit 0 is set.
  /// </summary>
  internal static unsafe void* DeleteScheduleItem(ScheduleItem* h, 
    uint flags)
  {
    rsm(h);
    if ((flags & 1U) != 0U)
      delete((void*) h, 56UL);
    return (void*) h;
  }

  /// <summary>
  /// Calls pyl, then uses two flag bits to choose how the memory is released.
  /// </summary>
  internal static unsafe void* DeleteCustomFieldData(
    CustomFieldData* h,
    uint flags)
  {
    pyl(h);
    if ((flags & 1U) != 0U)
    {
      // Example: flags 1 sends h to pyk, flags 5 frees it with delete(h, 152), and flags 0 or 4
      // free nothing. Bit 2 is read only when bit 0 is set.
      if ((flags & 4U) == 0U)
        pyk((void*) h);
      else
        delete((void*) h, 152UL);
    }
    return (void*) h;
  }

  /// <summary>
  /// Same ownership transfer as AreaBasedLoadBoundaryLineDataToManaged: a non-zero pointer is taken
  /// out of the slot and wrapped with owned true.
  /// </summary>
  internal static unsafe void CustomFieldDataToManaged(brl* nativeObj, 
    ref CustomFieldDataProxy managedObj)
  {
    long num = *(long*) nativeObj;
    if (num == 0L)
    {
      managedObj = (CustomFieldDataProxy) null;
    }
    else
    {
      CustomFieldData* data = (CustomFieldData*) num;
      *(long*) nativeObj = 0L;
      managedObj = new CustomFieldDataProxy(data, true);
    }
  }

  /// <summary>
  /// Converts a CustomFieldGraphicsProxy to its native pointer, using the shared null rule.
  /// </summary>
  internal static unsafe void CustomFieldGraphicsProxyToNative(
    CustomFieldGraphicsProxy managedObj,
    CustomFieldGraphics** nativeObj,
    ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsCustomFieldGraphics();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APICustomFieldGraphicsProxyTypeConverter.h", 67, "APICustomFieldGraphicsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// Converts a CustomFieldInformationProxy to its native pointer, using the shared null rule.
  /// </summary>
  internal static unsafe void CustomFieldInformationProxyToNative(
    CustomFieldInformationProxy managedObj,
    CustomFieldInformation** nativeObj,
    ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsCustomFieldInformation();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APICustomFieldInformationProxyTypeConverter.h", 67, "APICustomFieldInformationProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// Converts a CustomFieldNecessaryDataProxy to its native pointer, using the shared null rule.
  /// </summary>
  internal static unsafe void CustomFieldNecessaryDataProxyToNative(
    CustomFieldNecessaryDataProxy managedObj,
    CustomFieldNecessaryData** nativeObj,
    ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsCustomFieldNecessaryData();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APICustomFieldNecessaryDataProxyTypeConverter.h", 67, "APICustomFieldNecessaryDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// Unlike the two ToManaged methods that clear their slot, this one leaves the handle slot intact
  /// and builds the proxy with owned false. The native pointer stays with whatever holds the slot.
  /// </summary>
  internal static unsafe void CustomFieldOneRowDataToManaged(
    brm* nativeObj,
    ref CustomFieldOneRowDataProxy managedObj)
  {
    long num = *(long*) nativeObj;
    if (num == 0L)
    {
      managedObj = (CustomFieldOneRowDataProxy) null;
    }
    else
    {
      CustomFieldOneRowData* data = (CustomFieldOneRowData*) num;
      managedObj = new CustomFieldOneRowDataProxy(data, false);
    }
  }

  /// <summary>
  /// Converts a CustomFieldOneRowDataProxy to its native pointer, using the shared null rule.
  /// </summary>
  internal static unsafe void CustomFieldOneRowDataProxyToNative(
    CustomFieldOneRowDataProxy managedObj,
    CustomFieldOneRowData** nativeObj,
    ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsCustomFieldOneRowData();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APICustomFieldOneRowDataProxyTypeConverter.h", 72, "APICustomFieldOneRowDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// The most general geometry converter: any GeometryObjectProxy maps to a const GNode pointer.
  /// </summary>
  internal static unsafe void GeometryObjectProxyToConstNative(
    GeometryObjectProxy managedObj,
    GNode** nativeObj,
    ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != (GeometryObjectProxy) null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsConstGNode();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGNodeProxyTypeConverter.h", 96, "APIGNodeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// Non-const counterpart that writes the pointer from getNativeObjectAsGNode.
  /// </summary>
  internal static unsafe void GeometryObjectProxyToNative(
    GeometryObjectProxy managedObj,
    GNode** nativeObj,
    ManagedProxyToNativeParameter convParam)
  {
    if (managedObj != (GeometryObjectProxy) null)
    {
      *(long*) nativeObj = managedObj.getNativeObjectAsGNode();
    }
    else
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOptionSet)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGNodeProxyTypeConverter.h", 115, "APIGNodeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
  }

  /// <summary>
  /// Calls pym, then frees 64 bytes if flags bit 0 is set.
  /// </summary>
  internal static unsafe void* DeleteCustomFieldInformation(CustomFieldInformation* h, 
    uint flags)
  {
    pym(h);
    if ((flags & 1U) != 0U)
      delete((void*) h, 64UL);
    return (void*) h;
  }

  /// <summary>
  /// Calls pyn, then frees 24 bytes if flags bit 0 is set.
  /// </summary>
  internal static unsafe void* DeleteCustomFieldNecessaryData(CustomFieldNecessaryData* h, 
    uint flags)
  {
    pyn(h);
    if ((flags & 1U) != 0U)
      delete((void*) h, 24UL);
    return (void*) h;
  }

  internal static unsafe brn* ResetHandle(brn* h)
  {
    *(long*) h = 0L;
    return h;
  }

  /// <summary>
  /// Calls pyo, then frees 24 bytes if flags bit 0 is set.
  /// </summary>
  internal static unsafe void* DeleteCustomFieldValue(CustomFieldValue* h, 
    uint flags)
  {
    pyo(h);
    if ((flags & 1U) != 0U)
      delete((void*) h, 24UL);
    return (void*) h;
  }

  /// <summary>
  /// Calls pyp, then frees 232 bytes if flags bit 0 is set.
  /// </summary>
  internal static unsafe void* DeleteCustomFieldOneRowData(
    CustomFieldOneRowData* h,
    uint flags)
  {
    pyp(h);
    if ((flags & 1U) != 0U)
      delete((void*) h, 232UL);
    return (void*) h;
  }

  /// <summary>
  /// Calls pyq, then frees 16 bytes if flags bit 0 is set. The pointer is returned whether or not
  /// it was freed, so callers must not use it when bit 0 was set.
  /// </summary>
  internal static unsafe void* DeleteCustomFieldGraphics(
    CustomFieldGraphics* h,
    uint flags)
  {
    pyq(h);
    if ((flags & 1U) != 0U)
      delete((void*) h, 16UL);
    return (void*) h;
  }
}
