/*
 * Converts Revit API proxy objects to and from the native pointers they wrap, and builds proxies
 * around native view, schedule, dimension, filter and geometry objects. Every pointer-based
 * ...ToNative method follows one null rule: with no conversion parameter a null proxy is skipped,
 * with the ConvertNullToNativeNullPtr option it becomes a zero pointer, and otherwise it raises
 * ArgumentNullExceptionProxy; a non-null proxy writes its native address into the caller's slot.
 * The ..._Creator methods wrap a native pointer in a new proxy and pass the caller's ownership
 * flag through, while the ...FromNative methods go the other way. The Release methods run a
 * per-type step and then free memory according to bits in a flag word. No method keeps state
 * between calls; each works only on its arguments.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Lighting;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.Internal;
using Autodesk.Revit.Proxy.UI;

internal partial class Module1
{
  /// <summary>
  /// Writes a zero 64-bit value at h and returns the same pointer, so the call can be nested in an
  /// expression that needs the cleared slot. Any address stored there before is overwritten without
  /// being released.
  /// </summary>
  internal unsafe static pb* ClearHandle(pb* h)
  {
    *((long*)h) = 0L;
    return h;
  }

  /// <summary>
  /// Stores the address returned by getNativeObjectAsCustomFieldValue into the 8-byte slot that
  /// nativeObj points to. The slot is written only on success or on the allowed-null path, so when
  /// the method throws, the slot keeps its earlier contents.
  /// </summary>
  internal unsafe static void CustomFieldValueProxyToNative(Autodesk.Revit.Proxy.DB.CustomFieldValueProxy managedObj, CustomFieldValue** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    // The null test must come before the accessor call, because the accessor cannot be called on a
    // null proxy. A null proxy then takes one of three outcomes, depending on convParam.
    if (managedObj == null)
    {
      // With no conversion parameter, a null proxy is accepted silently and *nativeObj is left
      // untouched rather than zeroed, so the caller sees whatever value it placed there
      // beforehand.
      if (convParam == null)
        return;
      // Only the ConvertNullToNativeNullPtr option turns null into a zero pointer; any other
      // option value falls through to the exception.
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      // The exception carries the parameter's ArgName and its ToString text, so the failure names
      // the argument that was null.
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APICustomFieldValueProxyTypeConverter.h", 67, "APICustomFieldValueProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsCustomFieldValue();
  }

  /// <summary>
  /// Wraps a native CustomInitialColor in a new proxy, passing owned through unchanged, and returns
  /// it typed as object, as every ..._Creator here does. The default assignment is overwritten at
  /// once, so the result is never null.
  /// </summary>
  internal unsafe static object CustomInitialColorProxy_CustomInitialColor_Creator(CustomInitialColor* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    CustomInitialColorProxy result = default;
    result = new CustomInitialColorProxy(pNativeObj, owned);
    return (object)result;
  }

  /// <summary>
  /// A managed BoundingBoxXYZProxy maps to a native BoundedSpace, so the address handed out comes
  /// from getNativeObjectAsBoundedSpace.
  /// </summary>
  internal unsafe static void BoundingBoxXYZProxyToNative(Autodesk.Revit.Proxy.DB.BoundingBoxXYZProxy managedObj, BoundedSpace** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    // Casting to object makes this a plain reference comparison that ignores any == operator the
    // proxy type may define. Several converters below use the same cast, and others compare
    // without it.
    if ((object)managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\UtilityAPI\\inc\\APIBoundedSpaceProxyTypeConverter.h", 72, "APIBoundedSpaceProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsBoundedSpace();
  }

  /// <summary>
  /// A RenderingSettingsProxy is handed out as the address of its native GRenderSettings, with the
  /// same three-way null handling.
  /// </summary>
  internal unsafe static void RenderingSettingsProxyToNative(Autodesk.Revit.Proxy.DB.RenderingSettingsProxy managedObj, GRenderSettings** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if ((object)managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\GraphicsAPI\\inc\\APIGRenderSettingsProxyTypeConverter.h", 80, "APIGRenderSettingsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsGRenderSettings();
  }

  /// <summary>
  /// There is no cast to object here, so the null test uses the == operator resolved for
  /// ViewOrientation3DProxy, if that type defines one.
  /// </summary>
  internal unsafe static void ViewOrientation3DProxyToNative(Autodesk.Revit.Proxy.DB.ViewOrientation3DProxy managedObj, ViewOrientation3D** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIViewOrientation3DProxyTypeConverter.h", 67, "APIViewOrientation3DProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsViewOrientation3D();
  }

  /// <summary>
  /// Wraps a DBView3d; the owned flag is passed on without any check, and the proxy constructor
  /// decides what it means.
  /// </summary>
  internal unsafe static object View3DProxy_DBView3d_Creator(DBView3d* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    View3DProxy result = default;
    result = new View3DProxy(pNativeObj, owned);
    return (object)result;
  }

  /// <summary>
  /// A ViewDraftingProxy is built over a DBViewAnonDrafting pointer, not a DBViewDrafting one; the
  /// DBViewDrafting type is wrapped by the sheet creator below.
  /// </summary>
  internal unsafe static object ViewDraftingProxy_DBViewAnonDrafting_Creator(DBViewAnonDrafting* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    ViewDraftingProxy result = default;
    result = new ViewDraftingProxy(pNativeObj, owned);
    return (object)result;
  }

  /// <summary>
  /// Hands out the native Viewport behind the proxy; the null test uses the object cast, so it is a
  /// reference check.
  /// </summary>
  internal unsafe static void ViewportProxyToNative(Autodesk.Revit.Proxy.DB.ViewportProxy managedObj, Viewport** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if ((object)managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIViewportProxyTypeConverter.h", 76, "APIViewportProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsViewport();
  }

  /// <summary>
  /// Note the pairing here: a DBViewDrafting pointer becomes a ViewSheetProxy.
  /// </summary>
  internal unsafe static object ViewSheetProxy_DBViewDrafting_Creator(DBViewDrafting* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    ViewSheetProxy result = default;
    result = new ViewSheetProxy(pNativeObj, owned);
    return (object)result;
  }

  /// <summary>
  /// A PlanViewRangeProxy becomes the address of its native PlanViewRange; a null proxy follows the
  /// shared three-way rule.
  /// </summary>
  internal unsafe static void PlanViewRangeProxyToNative(Autodesk.Revit.Proxy.DB.PlanViewRangeProxy managedObj, PlanViewRange** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIPlanViewRangeProxyTypeConverter.h", 67, "APIPlanViewRangeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsPlanViewRange();
  }

  /// <summary>
  /// Wraps a DBViewPlan in a ViewPlanProxy with the caller's ownership flag.
  /// </summary>
  internal unsafe static object ViewPlanProxy_DBViewPlan_Creator(DBViewPlan* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    ViewPlanProxy result = default;
    result = new ViewPlanProxy(pNativeObj, owned);
    return (object)result;
  }

  /// <summary>
  /// Hands out the native ImageTypeOptions pointer through getNativeObjectAsImageTypeOptions.
  /// </summary>
  internal unsafe static void ImageTypeOptionsProxyToNative(Autodesk.Revit.Proxy.DB.ImageTypeOptionsProxy managedObj, ImageTypeOptions** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIImageTypeOptionsProxyTypeConverter.h", 72, "APIImageTypeOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsImageTypeOptions();
  }

  /// <summary>
  /// A DBViewRendering pointer becomes an ImageViewProxy.
  /// </summary>
  internal unsafe static object ImageViewProxy_DBViewRendering_Creator(DBViewRendering* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    ImageViewProxy result = default;
    result = new ImageViewProxy(pNativeObj, owned);
    return (object)result;
  }

  /// <summary>
  /// Reads the 32-bit color stored at nativeObj and always builds a new ColorProxy, so managedObj
  /// is never null afterwards. Reading as int and casting back to uint keeps the bits: 0xFF000000
  /// reads as a negative int, and the cast restores 0xFF000000.
  /// </summary>
  internal unsafe static void ColorProxyFromNative(uint* nativeObj, ref Autodesk.Revit.Proxy.DB.ColorProxy managedObj)
  {
    managedObj = new ColorProxy(((uint)(*((int*)nativeObj))));
    return;
  }

  /// <summary>
  /// Unlike the pointer converters, the color is passed by value: the 32 bits from getAColor are
  /// written into the 4 bytes at nativeObj.
  /// </summary>
  internal unsafe static void ColorProxyToNative(Autodesk.Revit.Proxy.DB.ColorProxy managedObj, uint* nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if ((object)managedObj == null)
    {
      // A color slot holds a value, not a pointer, so the allowed-null case returns with the slot
      // unchanged instead of writing zero.
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
        return;
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\UtilityAPI\\Source\\APIAColorProxyTypeConverter.h", 40, "APIAColorProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((int*)nativeObj) = (int)managedObj.getAColor();
  }

  /// <summary>
  /// Takes over a native ScheduleHeightsOnSheet held in the slot at nativeObj. The proxy is created
  /// with true as its ownership flag, and the slot is zeroed, so afterwards the slot no longer
  /// refers to the object.
  /// </summary>
  internal unsafe static void ScheduleHeightsOnSheetProxyFromNative(brv* nativeObj, ref Autodesk.Revit.Proxy.DB.ScheduleHeightsOnSheetProxy managedObj)
  {
    long handle = *((long*)nativeObj);
    // A zero slot gives a null proxy and leaves the slot as it is.
    if (handle == 0L)
    {
      managedObj = null;
      return;
    }
    // The address is copied into a local before the slot is cleared; clearing first would lose it.
    ScheduleHeightsOnSheet* heightsOnSheet = (ScheduleHeightsOnSheet*)handle;
    *((long*)nativeObj) = 0L;
    managedObj = new ScheduleHeightsOnSheetProxy(heightsOnSheet, true);
    return;
  }

  /// <summary>
  /// count is measured in 4-byte units: the byte size is count times 4, so count 3 gives 12. That
  /// single size goes to pmb as both the destination and source size, and a count of 0 gives a size
  /// of 0.
  /// </summary>
  internal unsafe static void CopyBytesCounted(void* toObj, void* fromObj, ulong count)
  {
    ulong size = count * 4UL;
    pmb(toObj, size, fromObj, size);
  }

  /// <summary>
  /// The body is empty, so both arguments are ignored and the call has no effect.
  /// </summary>
  internal unsafe static void DoNothing(ulong A_0, void* A_1)
  {
  }

  /// <summary>
  /// Wraps a native ScheduleSchema with false as the ownership flag, unlike the schedule-heights
  /// conversion above, which passes true; the slot is not cleared either. A null pointer gives a
  /// null proxy.
  /// </summary>
  internal unsafe static void ScheduleDefinitionProxyFromNative(ScheduleSchema* nativeObj, ref Autodesk.Revit.Proxy.DB.ScheduleDefinitionProxy managedObj)
  {
    if (nativeObj == null)
    {
      managedObj = null;
      return;
    }
    managedObj = new ScheduleDefinitionProxy(nativeObj, false);
    return;
  }

  /// <summary>
  /// Hands out the native ViewScheduleExportOptions pointer; a null proxy follows the shared rule.
  /// </summary>
  internal unsafe static void ViewScheduleExportOptionsProxyToNative(Autodesk.Revit.Proxy.DB.ViewScheduleExportOptionsProxy managedObj, ViewScheduleExportOptions** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIViewScheduleExportOptionsProxyTypeConverter.h", 67, "APIViewScheduleExportOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsViewScheduleExportOptions();
  }

  /// <summary>
  /// pzv(h) runs on every call, and memory is freed only when bit 0x0001 of A_0 is set, as a sized
  /// delete of 40 bytes. For example, A_0 = 1 runs pzv and then frees, while A_0 = 0 runs only pzv.
  /// The same pointer is returned either way, so after a freeing call it no longer refers to live
  /// memory.
  /// </summary>
  internal unsafe static void* ReleaseScheduleHeightsOnSheet(ScheduleHeightsOnSheet* h, uint A_0)
  {
    pzv(h);
    if ((A_0 & 0x0001) != 0)
    {
      delete(h, 40UL);
    }
    return h;
  }

  /// <summary>
  /// Wraps a DBViewSchedule in a ViewScheduleProxy, passing owned through.
  /// </summary>
  internal unsafe static object ViewScheduleProxy_DBViewSchedule_Creator(DBViewSchedule* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    ViewScheduleProxy result = default;
    result = new ViewScheduleProxy(pNativeObj, owned);
    return (object)result;
  }

  /// <summary>
  /// Wraps a DBViewSection in a ViewSectionProxy, passing owned through.
  /// </summary>
  internal unsafe static object ViewSectionProxy_DBViewSection_Creator(DBViewSection* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    ViewSectionProxy result = default;
    result = new ViewSectionProxy(pNativeObj, owned);
    return (object)result;
  }

  /// <summary>
  /// This follows the same rule as ReleaseScheduleHeightsOnSheet: pzw always runs, and the 40-byte
  /// block is freed only when bit 0x0001 is set.
  /// </summary>
  internal unsafe static void* ReleaseDatasmithRevitExporterOptions(DatasmithRevitExporterOptions* h, uint A_0)
  {
    pzw(h);
    // For example, A_0 = 3 has bit 0x0001 set and frees the block, while A_0 = 2 does not, so only
    // pzw runs.
    if ((A_0 & 0x0001) != 0)
    {
      delete(h, 40UL);
    }
    return h;
  }

  /// <summary>
  /// Wraps a native DatasmithRevitExporterOptions; when the proxy holds ownership, the native
  /// object is the kind that ReleaseDatasmithRevitExporterOptions above handles.
  /// </summary>
  internal unsafe static object DatasmithRevitExporterOptionsProxy_DatasmithRevitExporterOptions_Creator(DatasmithRevitExporterOptions* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    DatasmithRevitExporterOptionsProxy result = default;
    result = new DatasmithRevitExporterOptionsProxy(pNativeObj, owned);
    return (object)result;
  }

  /// <summary>
  /// Hands out the native Leader behind the proxy; the null test is a reference check because of
  /// the object cast.
  /// </summary>
  internal unsafe static void LeaderProxyToNative(Autodesk.Revit.Proxy.DB.LeaderProxy managedObj, Leader** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if ((object)managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APILeaderProxyTypeConverter.h", 76, "APILeaderProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsLeader();
  }

  /// <summary>
  /// Wraps a DatumPlane pointer in a DatumPlaneProxy.
  /// </summary>
  internal unsafe static object DatumPlaneProxy_DatumPlane_Creator(DatumPlane* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    DatumPlaneProxy result = default;
    result = new DatumPlaneProxy(pNativeObj, owned);
    return (object)result;
  }

  /// <summary>
  /// Wraps a DiameterDimensionGeometryOptions pointer with the caller's ownership flag.
  /// </summary>
  internal unsafe static object DiameterDimensionGeometryOptionsProxy_DiameterDimensionGeometryOptions_Creator(DiameterDimensionGeometryOptions* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    DiameterDimensionGeometryOptionsProxy result = default;
    result = new DiameterDimensionGeometryOptionsProxy(pNativeObj, owned);
    return (object)result;
  }

  /// <summary>
  /// Hands out the native FormatOptions pointer; a null proxy is skipped, zeroed or rejected
  /// according to convParam.
  /// </summary>
  internal unsafe static void FormatOptionsProxyToNative(Autodesk.Revit.Proxy.DB.FormatOptionsProxy managedObj, FormatOptions** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if ((object)managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\UtilityAPI\\inc\\APIFormatOptionsProxyTypeConverter.h", 67, "APIFormatOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsFormatOptions();
  }

  /// <summary>
  /// rjl(h) always runs first. Bit 0x0001 asks for the memory to be freed, and bit 0x0004 then
  /// chooses how: when it is clear, pxe(h) is called; when it is set, a sized delete of 80 bytes is
  /// used. For example, A_0 = 1 calls pxe, A_0 = 5 deletes 80 bytes, and A_0 = 4 alone does nothing
  /// beyond rjl.
  /// </summary>
  internal unsafe static void* ReleaseDimensionEqualityLabelFormatting(DimensionEqualityLabelFormatting* h, uint A_0)
  {
    rjl(h);
    if ((A_0 & 0x0001) != 0)
    {
      if ((A_0 & 0x0004) == 0)
      {
        pxe(h);
      }
      else
      {
        delete(h, 80UL);
      }
    }
    return h;
  }

  /// <summary>
  /// Forwards both arguments to lzt; managedObj is passed by ref, so any proxy that lzt assigns
  /// reaches the caller.
  /// </summary>
  internal unsafe static void DimensionEqualityLabelFormattingFromNative(DimensionEqualityLabelFormatting* nativeObj, ref Autodesk.Revit.Proxy.DB.DimensionEqualityLabelFormattingProxy managedObj)
  {
    lzt(nativeObj, ref managedObj);
  }

  /// <summary>
  /// Hands out the native DimensionEqualityLabelFormatting pointer; a non-null proxy always writes
  /// its address.
  /// </summary>
  internal unsafe static void DimensionEqualityLabelFormattingProxyToNative(Autodesk.Revit.Proxy.DB.DimensionEqualityLabelFormattingProxy managedObj, DimensionEqualityLabelFormatting** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIDimensionEqualityLabelFormattingProxyTypeConverter.h", 80, "APIDimensionEqualityLabelFormattingProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsDimensionEqualityLabelFormatting();
  }

  /// <summary>
  /// This form hands out the native line through the const accessor. LineProxyToNative below hands
  /// it out through the non-const accessor, so callers that will modify the native line must use
  /// LineProxyToNative.
  /// </summary>
  internal unsafe static void LineProxyToConstNative(Autodesk.Revit.Proxy.DB.LineProxy managedObj, GLine** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    // The comparison is made on the GeometryObjectProxy type, so any == operator defined for that
    // type applies rather than a plain reference check.
    if ((GeometryObjectProxy)managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGLineProxyTypeConverter.h", 96, "APIGLineProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsConstGLine();
  }

  /// <summary>
  /// This matches LineProxyToConstNative except that getNativeObjectAsGLine is used, which gives
  /// mutable access to the native line.
  /// </summary>
  internal unsafe static void LineProxyToNative(Autodesk.Revit.Proxy.DB.LineProxy managedObj, GLine** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if ((GeometryObjectProxy)managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGLineProxyTypeConverter.h", 115, "APIGLineProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsGLine();
  }

  /// <summary>
  /// Like ClearHandle(pb*), this zeroes the handle and returns it for chaining.
  /// </summary>
  internal unsafe static bsg* ClearHandle(bsg* h)
  {
    *((long*)h) = 0L;
    return h;
  }

  /// <summary>
  /// The remaining ClearHandle overloads differ only in pointer type; each writes the same 8 zero
  /// bytes whatever the size of the pointed-to type.
  /// </summary>
  internal unsafe static hb* ClearHandle(hb* h)
  {
    *((long*)h) = 0L;
    return h;
  }

  internal unsafe static bsh* ClearHandle(bsh* h)
  {
    *((long*)h) = 0L;
    return h;
  }

  internal unsafe static bsi* ClearHandle(bsi* h)
  {
    *((long*)h) = 0L;
    return h;
  }

  internal unsafe static yc* ClearHandle(yc* h)
  {
    *((long*)h) = 0L;
    return h;
  }

  /// <summary>
  /// Hands out the native DimensionGeometryOptions pointer, keeping the shared null rule.
  /// </summary>
  internal unsafe static void DimensionGeometryOptionsProxyToNative(Autodesk.Revit.Proxy.DB.DimensionGeometryOptionsProxy managedObj, DimensionGeometryOptions** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIDimensionGeometryOptionsProxyTypeConverter.h", 76, "APIDimensionGeometryOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsDimensionGeometryOptions();
  }

  /// <summary>
  /// Wraps a DimensionGeometryOptions pointer; this pairs with the converter above, which goes the
  /// other direction.
  /// </summary>
  internal unsafe static object DimensionGeometryOptionsProxy_DimensionGeometryOptions_Creator(DimensionGeometryOptions* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    DimensionGeometryOptionsProxy result = default;
    result = new DimensionGeometryOptionsProxy(pNativeObj, owned);
    return (object)result;
  }

  /// <summary>
  /// Wraps a native Dimension in a DimensionProxy with the caller's ownership flag.
  /// </summary>
  internal unsafe static object DimensionProxy_Dimension_Creator(Dimension* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    DimensionProxy result = default;
    result = new DimensionProxy(pNativeObj, owned);
    return (object)result;
  }

  /// <summary>
  /// An OrdinateDimensionSettingProxy maps to a native OrdinateDimSetting.
  /// </summary>
  internal unsafe static void OrdinateDimensionSettingProxyToNative(Autodesk.Revit.Proxy.DB.OrdinateDimensionSettingProxy managedObj, OrdinateDimSetting** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIOrdinateDimSettingProxyTypeConverter.h", 80, "APIOrdinateDimSettingProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsOrdinateDimSetting();
  }

  internal unsafe static acb* ClearHandle(acb* h)
  {
    *((long*)h) = 0L;
    return h;
  }

  /// <summary>
  /// A DimensionStyle pointer becomes a DimensionTypeProxy.
  /// </summary>
  internal unsafe static object DimensionTypeProxy_DimensionStyle_Creator(DimensionStyle* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    DimensionTypeProxy result = default;
    result = new DimensionTypeProxy(pNativeObj, owned);
    return (object)result;
  }

  /// <summary>
  /// Wraps an ElementIntersectsElementFilter pointer in its proxy.
  /// </summary>
  internal unsafe static object ElementIntersectsElementFilterProxy_ElementIntersectsElementFilter_Creator(ElementIntersectsElementFilter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    ElementIntersectsElementFilterProxy result = default;
    result = new ElementIntersectsElementFilterProxy(pNativeObj, owned);
    return (object)result;
  }

  /// <summary>
  /// Hands out the native Element behind the proxy; the null test uses the object cast, so it is a
  /// reference check.
  /// </summary>
  internal unsafe static void ElementProxyToNative(Autodesk.Revit.Proxy.DB.ElementProxy managedObj, Element** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if ((object)managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIElementProxyTypeConverter.h", 76, "APIElementProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsElement();
  }

  /// <summary>
  /// Uses the const accessor for the native GBRep, and the null test goes through the
  /// GeometryObjectProxy type, as in the line converters.
  /// </summary>
  internal unsafe static void SolidProxyToConstNative(Autodesk.Revit.Proxy.DB.SolidProxy managedObj, GBRep** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if ((GeometryObjectProxy)managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGBRepProxyTypeConverter.h", 96, "APIGBRepProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsConstGBRep();
  }

  /// <summary>
  /// Wraps an ElementIntersectsFilter pointer, passing owned through.
  /// </summary>
  internal unsafe static object ElementIntersectsFilterProxy_ElementIntersectsFilter_Creator(ElementIntersectsFilter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    ElementIntersectsFilterProxy result = default;
    result = new ElementIntersectsFilterProxy(pNativeObj, owned);
    return (object)result;
  }

  /// <summary>
  /// Wraps an ElementIntersectsSolidFilter pointer, passing owned through.
  /// </summary>
  internal unsafe static object ElementIntersectsSolidFilterProxy_ElementIntersectsSolidFilter_Creator(ElementIntersectsSolidFilter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
  {
    ElementIntersectsSolidFilterProxy result = default;
    result = new ElementIntersectsSolidFilterProxy(pNativeObj, owned);
    return (object)result;
  }

  /// <summary>
  /// Hands out the native CopyPasteOptions pointer; a null proxy follows the shared three-way rule.
  /// </summary>
  internal unsafe static void CopyPasteOptionsProxyToNative(Autodesk.Revit.Proxy.DB.CopyPasteOptionsProxy managedObj, CopyPasteOptions** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if ((object)managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APICopyPasteOptionsProxyTypeConverter.h", 72, "APICopyPasteOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsCopyPasteOptions();
  }

  /// <summary>
  /// This is the Plane counterpart of ReleaseDimensionEqualityLabelFormatting. pun always runs. Bit
  /// 0x0001 requests release. With bit 0x0004 clear, qaf is called; with it set, a sized delete of
  /// 128 bytes is used.
  /// </summary>
  internal unsafe static void* ReleasePlane(Plane* h, uint A_0)
  {
    pun(h);
    // For example, A_0 = 1 calls qaf, A_0 = 5 deletes 128 bytes, and A_0 = 4 runs only pun.
    if ((A_0 & 0x0001) != 0)
    {
      if ((A_0 & 0x0004) == 0)
      {
        qaf(h);
      }
      else
      {
        delete(h, 128UL);
      }
    }
    return h;
  }

  /// <summary>
  /// Hands out the native Plane; this is the kind of object that ReleasePlane handles.
  /// </summary>
  internal unsafe static void PlaneProxyToNative(Autodesk.Revit.Proxy.DB.PlaneProxy managedObj, Plane** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if ((object)managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPlaneProxyTypeConverter.h", 70, "APIPlaneProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsPlane();
  }

  /// <summary>
  /// A TransformProxy maps to a native Trf through getNativeObjectAsTrf.
  /// </summary>
  internal unsafe static void TransformProxyToNative(Autodesk.Revit.Proxy.DB.TransformProxy managedObj, Trf** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if ((object)managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Foundation\\UtilityAPI\\inc\\APITrfProxyTypeConverter.h", 67, "APITrfProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsTrf();
  }

  /// <summary>
  /// Forwards both arguments to mbv; managedObj is passed by ref, so the proxy mbv sets is what the
  /// caller receives.
  /// </summary>
  internal static unsafe void ExternalDataManagerCommandFromNative(ExternalDataManagerCommand* nativeObj, ref Autodesk.Revit.Proxy.UI.ExternalDataManagerCommandProxy managedObj)
  {
    mbv(nativeObj, ref managedObj);
  }

  /// <summary>
  /// The UI-side ExternalDataManagerCommandProxy follows the same null rule as the DB-side
  /// converters.
  /// </summary>
  internal unsafe static void ExternalDataManagerCommandProxyToNative(Autodesk.Revit.Proxy.UI.ExternalDataManagerCommandProxy managedObj, ExternalDataManagerCommand** nativeObj, ManagedProxyToNativeParameter convParam)
  {
    if (managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.ConvertNullToNativeNullPtr)
      {
        *((long*)nativeObj) = 0L;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.6\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIExternalDataManagerCommandProxyTypeConverter.h", 67, "APIExternalDataManagerCommandProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
    }
    *((long*)nativeObj) = (long)managedObj.getNativeObjectAsExternalDataManagerCommand();
  }
}
