/*
 * Converts between managed proxy objects and native pointers. The ...ProxyToNative methods write a
 * proxy's native pointer into a slot the caller provides. The _Creator methods wrap a native
 * pointer and an ownership flag in a new proxy. The FromNative methods build a proxy from a native
 * value, or set it to null. The ToNative methods share one rule for a null proxy: with no
 * conversion parameter they return and leave the slot as it was, with AllowNull they write zero,
 * and otherwise they throw an ArgumentNullExceptionProxy. The Release methods run a per-type call
 * on a native object and, depending on flag bits, free it. The ClearHandle overloads zero a handle
 * in place; no method keeps state between calls.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
/// <summary>
/// Writes a 64-bit zero at h and returns the same pointer, so the call can sit inside an
/// expression; the later ClearHandle overloads repeat this and differ only in pointer type.
/// </summary>
internal static unsafe pb* ClearHandle(pb* h)
{
  *(long*) h = 0L;
  return h;
}

/// <summary>
/// Stores the proxy's native pointer into the slot nativeObj points to, or applies the shared null
/// rule; for example a null proxy with Option AllowNull leaves the slot holding 0, and a null proxy
/// with any other option throws.
/// </summary>
internal static unsafe void CustomFieldValueProxyToNative(
  Autodesk.Revit.Proxy.DB.CustomFieldValueProxy managedObj,
  CustomFieldValue** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  // Uses == directly rather than an object cast, so any equality operator the proxy type declares
  // decides whether this branch runs.
  if (managedObj == null)
  {
    // With no conversion parameter there is no option to consult, so the method returns and the
    // slot keeps whatever it held before the call.
    if ((object) convParam == null)
      return;
    // AllowNull is the only option that turns a null proxy into a written null pointer instead of
    // an exception.
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    // The exception gets a function identifier built from fixed text, the argument name held by
    // convParam, and convParam's own string form.
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APICustomFieldValueProxyTypeConverter.h", 67, "APICustomFieldValueProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsCustomFieldValue();
}

/// <summary>
/// Wraps the native pointer in a new proxy and returns it typed as object; the owned flag arrives
/// as a one-byte boolean and is passed to the constructor unchanged.
/// </summary>
internal static unsafe object CustomInitialColorProxy_CustomInitialColor_Creator(
  CustomInitialColor* pNativeObj,
  [MarshalAs(UnmanagedType.U1)] bool owned)
{
  return (object) new Autodesk.Revit.Proxy.DB.Lighting.CustomInitialColorProxy(pNativeObj, owned);
}

/// <summary>
/// Follows the same null rule as CustomFieldValueProxyToNative, but the slot is typed for
/// BoundedSpace and is filled from getNativeObjectAsBoundedSpace.
/// </summary>
internal static unsafe void BoundingBoxXYZProxyToNative(
  Autodesk.Revit.Proxy.DB.BoundingBoxXYZProxy managedObj,
  BoundedSpace** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  // The object cast bypasses any equality operator on the proxy type, so only a real null
  // reference takes this branch.
  if ((object) managedObj == null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\UtilityAPI\\inc\\APIBoundedSpaceProxyTypeConverter.h", 72, "APIBoundedSpaceProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsBoundedSpace();
}

/// <summary>
/// Follows the shared null rule; a non-null proxy supplies its pointer through
/// getNativeObjectAsGRenderSettings.
/// </summary>
internal static unsafe void RenderingSettingsProxyToNative(
  Autodesk.Revit.Proxy.DB.RenderingSettingsProxy managedObj,
  GRenderSettings** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if ((object) managedObj == null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\GraphicsAPI\\inc\\APIGRenderSettingsProxyTypeConverter.h", 80, "APIGRenderSettingsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsGRenderSettings();
}

/// <summary>
/// Follows the shared null rule for ViewOrientation3D slots; the null test uses == without a cast.
/// </summary>
internal static unsafe void ViewOrientation3DProxyToNative(
  Autodesk.Revit.Proxy.DB.ViewOrientation3DProxy managedObj,
  ViewOrientation3D** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if (managedObj == null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIViewOrientation3DProxyTypeConverter.h", 67, "APIViewOrientation3DProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsViewOrientation3D();
}

/// <summary>
/// Same wrapping as the other _Creator methods, returning a View3DProxy around a DBView3d pointer.
/// </summary>
internal static unsafe object View3DProxy_DBView3d_Creator(
  DBView3d* pNativeObj,
  [MarshalAs(UnmanagedType.U1)] bool owned)
{
  return (object) new Autodesk.Revit.Proxy.DB.View3DProxy(pNativeObj, owned);
}

/// <summary>
/// Returns a ViewDraftingProxy built around a DBViewAnonDrafting pointer, passing owned through.
/// </summary>
internal static unsafe object ViewDraftingProxy_DBViewAnonDrafting_Creator(
  DBViewAnonDrafting* pNativeObj,
  [MarshalAs(UnmanagedType.U1)] bool owned)
{
  return (object) new Autodesk.Revit.Proxy.DB.ViewDraftingProxy(pNativeObj, owned);
}

/// <summary>
/// Follows the shared null rule; a non-null proxy's pointer comes from getNativeObjectAsViewport.
/// </summary>
internal static unsafe void ViewportProxyToNative(
  Autodesk.Revit.Proxy.DB.ViewportProxy managedObj,
  Viewport** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if ((object) managedObj == null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIViewportProxyTypeConverter.h", 76, "APIViewportProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsViewport();
}

/// <summary>
/// Returns a ViewSheetProxy built around a DBViewDrafting pointer, passing owned through.
/// </summary>
internal static unsafe object ViewSheetProxy_DBViewDrafting_Creator(
  DBViewDrafting* pNativeObj,
  [MarshalAs(UnmanagedType.U1)] bool owned)
{
  return (object) new Autodesk.Revit.Proxy.DB.ViewSheetProxy(pNativeObj, owned);
}

/// <summary>
/// Follows the shared null rule for PlanViewRange slots, testing null with == directly.
/// </summary>
internal static unsafe void PlanViewRangeProxyToNative(
  Autodesk.Revit.Proxy.DB.PlanViewRangeProxy managedObj,
  PlanViewRange** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if (managedObj == null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIPlanViewRangeProxyTypeConverter.h", 67, "APIPlanViewRangeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsPlanViewRange();
}

/// <summary>
/// Returns a ViewPlanProxy around the DBViewPlan pointer, passing owned through.
/// </summary>
internal static unsafe object ViewPlanProxy_DBViewPlan_Creator(
  DBViewPlan* pNativeObj,
  [MarshalAs(UnmanagedType.U1)] bool owned)
{
  return (object) new Autodesk.Revit.Proxy.DB.ViewPlanProxy(pNativeObj, owned);
}

/// <summary>
/// Follows the shared null rule; a non-null proxy's pointer comes from
/// getNativeObjectAsImageTypeOptions.
/// </summary>
internal static unsafe void ImageTypeOptionsProxyToNative(
  Autodesk.Revit.Proxy.DB.ImageTypeOptionsProxy managedObj,
  ImageTypeOptions** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if (managedObj == null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIImageTypeOptionsProxyTypeConverter.h", 72, "APIImageTypeOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsImageTypeOptions();
}

/// <summary>
/// Returns an ImageViewProxy around the DBViewRendering pointer, passing owned through.
/// </summary>
internal static unsafe object ImageViewProxy_DBViewRendering_Creator(
  DBViewRendering* pNativeObj,
  [MarshalAs(UnmanagedType.U1)] bool owned)
{
  return (object) new Autodesk.Revit.Proxy.DB.ImageViewProxy(pNativeObj, owned);
}

/// <summary>
/// Builds a new ColorProxy from the 32-bit value nativeObj points to, replacing whatever managedObj
/// referred to.
/// </summary>
internal static unsafe void ColorProxyFromNative(uint* nativeObj, ref Autodesk.Revit.Proxy.DB.ColorProxy managedObj)
{
  // The value is read as a signed int and cast to uint, which keeps the bit pattern; a stored
  // value with all 32 bits set reads as -1 and becomes 4294967295.
  managedObj = new Autodesk.Revit.Proxy.DB.ColorProxy((uint) *(int*) nativeObj);
}

/// <summary>
/// Writes the color value itself, 32 bits wide, rather than a pointer as the other ToNative methods
/// do.
/// </summary>
internal static unsafe void ColorProxyToNative(
  Autodesk.Revit.Proxy.DB.ColorProxy managedObj,
  uint* nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if ((object) managedObj == null)
  {
    // With AllowNull a null color writes nothing, so the 32-bit slot keeps its earlier value; any
    // other option throws.
    if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
      throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\UtilityAPI\\Source\\APIAColorProxyTypeConverter.h", 40, "APIAColorProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  else
    *(int*) nativeObj = (int) managedObj.getAColor();
}

/// <summary>
/// Moves a native pointer out of a 64-bit slot into a new owning proxy, or sets managedObj to null
/// when the slot holds zero.
/// </summary>
internal static unsafe void ScheduleHeightsOnSheetProxyFromNative(
  brv* nativeObj,
  ref Autodesk.Revit.Proxy.DB.ScheduleHeightsOnSheetProxy managedObj)
{
  // The slot is read as a 64-bit integer so that zero can be tested before any cast to a pointer.
  long num = *(long*) nativeObj;
  if (num == 0L)
  {
    managedObj = null;
  }
  else
  {
    ScheduleHeightsOnSheet* heightsOnSheetPtr = (ScheduleHeightsOnSheet*) num;
    *(long*) nativeObj = 0L;
    managedObj = new Autodesk.Revit.Proxy.DB.ScheduleHeightsOnSheetProxy(heightsOnSheetPtr, true);
  }
}

/// <summary>
/// Scales count by four and passes the result to pmb twice, once after toObj and once after
/// fromObj; a count of 5 gives 20 for both, and a count of 0 gives 0.
/// </summary>
internal static unsafe void CopyBytesCounted(void* toObj, void* fromObj, ulong count)
{
  ulong ulMaxCount = count * 4UL;
  ulong ulCount = ulMaxCount;
  pmb(toObj, ulMaxCount, fromObj, ulCount);
}

/// <summary>
/// Ignores both arguments and returns at once.
/// </summary>
internal static unsafe void DoNothing(ulong size, void* location)
{
}

/// <summary>
/// Wraps a ScheduleSchema pointer with owned = false, leaving the caller's pointer untouched; a
/// null pointer gives a null proxy.
/// </summary>
internal static unsafe void ScheduleDefinitionProxyFromNative(
  ScheduleSchema* nativeObj,
  ref Autodesk.Revit.Proxy.DB.ScheduleDefinitionProxy managedObj)
{
  if (nativeObj == null)
  {
    managedObj = null;
  }
  else
  {
    managedObj = new Autodesk.Revit.Proxy.DB.ScheduleDefinitionProxy(nativeObj, false);
  }
}

/// <summary>
/// Follows the shared null rule; a non-null proxy's pointer comes from
/// getNativeObjectAsViewScheduleExportOptions.
/// </summary>
internal static unsafe void ViewScheduleExportOptionsProxyToNative(
  Autodesk.Revit.Proxy.DB.ViewScheduleExportOptionsProxy managedObj,
  ViewScheduleExportOptions** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if (managedObj == null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIViewScheduleExportOptionsProxyTypeConverter.h", 67, "APIViewScheduleExportOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsViewScheduleExportOptions();
}

/// <summary>
/// Always calls pzv on h, then calls delete with size 40 only when bit 1 of flags is set: flags 1
/// runs both, and flags 0 runs only pzv.
/// </summary>
internal static unsafe void* ReleaseScheduleHeightsOnSheet(ScheduleHeightsOnSheet* h, uint flags)
{
  pzv(h);
  if ((flags & 1u) != 0u)
    delete((void*) h, 40UL);
  // h is returned in every case, so after a flags value with bit 1 set it refers to memory that
  // delete has already received.
  return (void*) h;
}

/// <summary>
/// Returns a ViewScheduleProxy around the DBViewSchedule pointer, passing owned through.
/// </summary>
internal static unsafe object ViewScheduleProxy_DBViewSchedule_Creator(
  DBViewSchedule* pNativeObj,
  [MarshalAs(UnmanagedType.U1)] bool owned)
{
  return (object) new Autodesk.Revit.Proxy.DB.ViewScheduleProxy(pNativeObj, owned);
}

/// <summary>
/// Returns a ViewSectionProxy around the DBViewSection pointer, passing owned through.
/// </summary>
internal static unsafe object ViewSectionProxy_DBViewSection_Creator(
  DBViewSection* pNativeObj,
  [MarshalAs(UnmanagedType.U1)] bool owned)
{
  return (object) new Autodesk.Revit.Proxy.DB.ViewSectionProxy(pNativeObj, owned);
}

/// <summary>
/// Same shape as ReleaseScheduleHeightsOnSheet, calling pzw first and calling delete with size 40
/// when bit 1 of flags is set.
/// </summary>
internal static unsafe void* ReleaseDatasmithRevitExporterOptions(DatasmithRevitExporterOptions* h, uint flags)
{
  pzw(h);
  if ((flags & 1u) != 0u)
    delete((void*) h, 40UL);
  return (void*) h;
}

/// <summary>
/// Wraps the native options pointer in its proxy, passing owned through.
/// </summary>
internal static unsafe object DatasmithRevitExporterOptionsProxy_DatasmithRevitExporterOptions_Creator(
  DatasmithRevitExporterOptions* pNativeObj,
  [MarshalAs(UnmanagedType.U1)] bool owned)
{
  return (object) new Autodesk.Revit.Proxy.DB.DatasmithRevitExporterOptionsProxy(pNativeObj, owned);
}

/// <summary>
/// Follows the shared null rule; a non-null proxy's pointer comes from getNativeObjectAsLeader.
/// </summary>
internal static unsafe void LeaderProxyToNative(
  Autodesk.Revit.Proxy.DB.LeaderProxy managedObj,
  Leader** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if ((object) managedObj == null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APILeaderProxyTypeConverter.h", 76, "APILeaderProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsLeader();
}

/// <summary>
/// Returns a DatumPlaneProxy around the DatumPlane pointer, passing owned through.
/// </summary>
internal static unsafe object DatumPlaneProxy_DatumPlane_Creator(
  DatumPlane* pNativeObj,
  [MarshalAs(UnmanagedType.U1)] bool owned)
{
  return (object) new Autodesk.Revit.Proxy.DB.DatumPlaneProxy(pNativeObj, owned);
}

/// <summary>
/// Returns the matching options proxy around the native pointer, passing owned through.
/// </summary>
internal static unsafe object DiameterDimensionGeometryOptionsProxy_DiameterDimensionGeometryOptions_Creator(
  DiameterDimensionGeometryOptions* pNativeObj,
  [MarshalAs(UnmanagedType.U1)] bool owned)
{
  return (object) new Autodesk.Revit.Proxy.DB.DiameterDimensionGeometryOptionsProxy(pNativeObj, owned);
}

/// <summary>
/// Follows the shared null rule; a non-null proxy's pointer comes from
/// getNativeObjectAsFormatOptions.
/// </summary>
internal static unsafe void FormatOptionsProxyToNative(
  Autodesk.Revit.Proxy.DB.FormatOptionsProxy managedObj,
  FormatOptions** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if ((object) managedObj == null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\UtilityAPI\\inc\\APIFormatOptionsProxyTypeConverter.h", 67, "APIFormatOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsFormatOptions();
}

/// <summary>
/// Always calls rjl on h; only when bit 1 of flags is set is the memory released, by pxe when bit 4
/// is clear or by delete with size 80 when bit 4 is set.
/// </summary>
internal static unsafe void* ReleaseDimensionEqualityLabelFormatting(DimensionEqualityLabelFormatting* h, uint flags)
{
  rjl(h);
  // Bit 1 gates both release paths, so flags 4 alone runs only rjl, flags 1 runs pxe, and flags 5
  // runs delete(h, 80).
  if ((flags & 1u) != 0u)
  {
    if ((flags & 4u) == 0u)
      pxe((void*) h);
    else
      delete((void*) h, 80UL);
  }
  return (void*) h;
}

/// <summary>
/// Passes the pointer and managedObj by reference to lzt, so lzt can set the caller's proxy
/// variable.
/// </summary>
internal static unsafe void DimensionEqualityLabelFormattingFromNative(
  DimensionEqualityLabelFormatting* nativeObj,
  ref Autodesk.Revit.Proxy.DB.DimensionEqualityLabelFormattingProxy managedObj)
{
  lzt(nativeObj, ref managedObj);
}

/// <summary>
/// Follows the shared null rule; a non-null proxy's pointer comes from
/// getNativeObjectAsDimensionEqualityLabelFormatting.
/// </summary>
internal static unsafe void DimensionEqualityLabelFormattingProxyToNative(
  Autodesk.Revit.Proxy.DB.DimensionEqualityLabelFormattingProxy managedObj,
  DimensionEqualityLabelFormatting** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if (managedObj == null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIDimensionEqualityLabelFormattingProxyTypeConverter.h", 80, "APIDimensionEqualityLabelFormattingProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsDimensionEqualityLabelFormatting();
}

/// <summary>
/// Differs from LineProxyToNative only in using getNativeObjectAsConstGLine and in the number
/// placed in the exception's function identifier.
/// </summary>
internal static unsafe void LineProxyToConstNative(
  Autodesk.Revit.Proxy.DB.LineProxy managedObj,
  GLine** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  // The cast makes the null test compare as GeometryObjectProxy, so any equality operator declared
  // for that type decides this branch.
  if (managedObj == (Autodesk.Revit.Proxy.DB.GeometryObjectProxy) null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGLineProxyTypeConverter.h", 96, "APIGLineProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsConstGLine();
}

/// <summary>
/// Non-const counterpart of LineProxyToConstNative, filling the slot from getNativeObjectAsGLine.
/// </summary>
internal static unsafe void LineProxyToNative(
  Autodesk.Revit.Proxy.DB.LineProxy managedObj,
  GLine** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if (managedObj == (Autodesk.Revit.Proxy.DB.GeometryObjectProxy) null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGLineProxyTypeConverter.h", 115, "APIGLineProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsGLine();
}

internal static unsafe bsg* ClearHandle(bsg* h)
{
  *(long*) h = 0L;
  return h;
}

internal static unsafe NativeBlock009* ClearHandle(NativeBlock009* h)
{
  *(long*) h = 0L;
  return h;
}

internal static unsafe bsh* ClearHandle(bsh* h)
{
  *(long*) h = 0L;
  return h;
}

internal static unsafe bsi* ClearHandle(bsi* h)
{
  *(long*) h = 0L;
  return h;
}

internal static unsafe yc* ClearHandle(yc* h)
{
  *(long*) h = 0L;
  return h;
}

/// <summary>
/// Follows the shared null rule; a non-null proxy's pointer comes from
/// getNativeObjectAsDimensionGeometryOptions.
/// </summary>
internal static unsafe void DimensionGeometryOptionsProxyToNative(
  Autodesk.Revit.Proxy.DB.DimensionGeometryOptionsProxy managedObj,
  DimensionGeometryOptions** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if (managedObj == null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIDimensionGeometryOptionsProxyTypeConverter.h", 76, "APIDimensionGeometryOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsDimensionGeometryOptions();
}

/// <summary>
/// Returns a DimensionGeometryOptionsProxy around the native pointer, passing owned through.
/// </summary>
internal static unsafe object DimensionGeometryOptionsProxy_DimensionGeometryOptions_Creator(
  DimensionGeometryOptions* pNativeObj,
  [MarshalAs(UnmanagedType.U1)] bool owned)
{
  return (object) new Autodesk.Revit.Proxy.DB.DimensionGeometryOptionsProxy(pNativeObj, owned);
}

/// <summary>
/// Returns a DimensionProxy around the Dimension pointer, passing owned through.
/// </summary>
internal static unsafe object DimensionProxy_Dimension_Creator(
  Dimension* pNativeObj,
  [MarshalAs(UnmanagedType.U1)] bool owned)
{
  return (object) new Autodesk.Revit.Proxy.DB.DimensionProxy(pNativeObj, owned);
}

/// <summary>
/// Follows the shared null rule; the managed type is OrdinateDimensionSettingProxy, while the slot
/// and getter use OrdinateDimSetting.
/// </summary>
internal static unsafe void OrdinateDimensionSettingProxyToNative(
  Autodesk.Revit.Proxy.DB.OrdinateDimensionSettingProxy managedObj,
  OrdinateDimSetting** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if (managedObj == null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIOrdinateDimSettingProxyTypeConverter.h", 80, "APIOrdinateDimSettingProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsOrdinateDimSetting();
}

internal static unsafe acb* ClearHandle(acb* h)
{
  *(long*) h = 0L;
  return h;
}

/// <summary>
/// Returns a DimensionTypeProxy around a DimensionStyle pointer, passing owned through.
/// </summary>
internal static unsafe object DimensionTypeProxy_DimensionStyle_Creator(
  DimensionStyle* pNativeObj,
  [MarshalAs(UnmanagedType.U1)] bool owned)
{
  return (object) new Autodesk.Revit.Proxy.DB.DimensionTypeProxy(pNativeObj, owned);
}

/// <summary>
/// Returns an ElementIntersectsElementFilterProxy around the native filter pointer, passing owned
/// through.
/// </summary>
internal static unsafe object ElementIntersectsElementFilterProxy_ElementIntersectsElementFilter_Creator(
  ElementIntersectsElementFilter* pNativeObj,
  [MarshalAs(UnmanagedType.U1)] bool owned)
{
  return (object) new Autodesk.Revit.Proxy.DB.ElementIntersectsElementFilterProxy(pNativeObj, owned);
}

/// <summary>
/// Follows the shared null rule; a non-null proxy's pointer comes from getNativeObjectAsElement.
/// </summary>
internal static unsafe void ElementProxyToNative(
  Autodesk.Revit.Proxy.DB.ElementProxy managedObj,
  Element** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if ((object) managedObj == null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIElementProxyTypeConverter.h", 76, "APIElementProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsElement();
}

/// <summary>
/// Like LineProxyToConstNative, it tests null through GeometryObjectProxy and fills the GBRep slot
/// from the const getter.
/// </summary>
internal static unsafe void SolidProxyToConstNative(
  Autodesk.Revit.Proxy.DB.SolidProxy managedObj,
  GBRep** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if (managedObj == (Autodesk.Revit.Proxy.DB.GeometryObjectProxy) null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGBRepProxyTypeConverter.h", 96, "APIGBRepProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsConstGBRep();
}

/// <summary>
/// Returns an ElementIntersectsFilterProxy around the native filter pointer, passing owned through.
/// </summary>
internal static unsafe object ElementIntersectsFilterProxy_ElementIntersectsFilter_Creator(
  ElementIntersectsFilter* pNativeObj,
  [MarshalAs(UnmanagedType.U1)] bool owned)
{
  return (object) new Autodesk.Revit.Proxy.DB.ElementIntersectsFilterProxy(pNativeObj, owned);
}

/// <summary>
/// Returns an ElementIntersectsSolidFilterProxy around the native filter pointer, passing owned
/// through.
/// </summary>
internal static unsafe object ElementIntersectsSolidFilterProxy_ElementIntersectsSolidFilter_Creator(
  ElementIntersectsSolidFilter* pNativeObj,
  [MarshalAs(UnmanagedType.U1)] bool owned)
{
  return (object) new Autodesk.Revit.Proxy.DB.ElementIntersectsSolidFilterProxy(pNativeObj, owned);
}

/// <summary>
/// Follows the shared null rule; a non-null proxy's pointer comes from
/// getNativeObjectAsCopyPasteOptions.
/// </summary>
internal static unsafe void CopyPasteOptionsProxyToNative(
  Autodesk.Revit.Proxy.DB.CopyPasteOptionsProxy managedObj,
  CopyPasteOptions** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if ((object) managedObj == null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APICopyPasteOptionsProxyTypeConverter.h", 72, "APICopyPasteOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsCopyPasteOptions();
}

/// <summary>
/// Always calls pun on h; with bit 1 set, the memory goes to qaf when bit 4 is clear or to delete
/// with size 128 when bit 4 is set, so flags 5 gives delete(h, 128).
/// </summary>
internal static unsafe void* ReleasePlane(Plane* h, uint flags)
{
  pun(h);
  if ((flags & 1u) != 0u)
  {
    if ((flags & 4u) == 0u)
      qaf((void*) h);
    else
      delete((void*) h, 128UL);
  }
  return (void*) h;
}

/// <summary>
/// Follows the shared null rule; a non-null proxy's pointer comes from getNativeObjectAsPlane.
/// </summary>
internal static unsafe void PlaneProxyToNative(
  Autodesk.Revit.Proxy.DB.PlaneProxy managedObj,
  Plane** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if ((object) managedObj == null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPlaneProxyTypeConverter.h", 70, "APIPlaneProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsPlane();
}

/// <summary>
/// Follows the shared null rule for Trf slots; a non-null TransformProxy supplies its pointer
/// through getNativeObjectAsTrf.
/// </summary>
internal static unsafe void TransformProxyToNative(
  Autodesk.Revit.Proxy.DB.TransformProxy managedObj,
  Trf** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if ((object) managedObj == null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\UtilityAPI\\inc\\APITrfProxyTypeConverter.h", 67, "APITrfProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsTrf();
}

/// <summary>
/// Passes the pointer and managedObj by reference to mbv, so mbv can set the caller's proxy
/// variable.
/// </summary>
internal static unsafe void ExternalDataManagerCommandFromNative(
  ExternalDataManagerCommand* nativeObj,
  ref Autodesk.Revit.Proxy.UI.ExternalDataManagerCommandProxy managedObj)
{
  Module1.mbv(nativeObj, ref managedObj);
}

/// <summary>
/// Follows the shared null rule; a non-null proxy's pointer comes from
/// getNativeObjectAsExternalDataManagerCommand.
/// </summary>
internal static unsafe void ExternalDataManagerCommandProxyToNative(
  Autodesk.Revit.Proxy.UI.ExternalDataManagerCommandProxy managedObj,
  ExternalDataManagerCommand** nativeObj,
  ManagedProxyToNativeParameter convParam)
{
  if (managedObj == null)
  {
    if ((object) convParam == null)
      return;
    if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
    {
      *(long*) nativeObj = 0L;
      return;
    }
    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIExternalDataManagerCommandProxyTypeConverter.h", 67, "APIExternalDataManagerCommandProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
  }
  *(long*) nativeObj = managedObj.getNativeObjectAsExternalDataManagerCommand();
}
}
