/*
 * Moves Revit objects between managed proxy wrappers and raw native pointers, and tears down
 * native blocks. Creator methods wrap a native pointer in a new proxy and return it typed as
 * object. ProxyToNative methods write a proxy's native address through an out pointer; for a null
 * proxy they throw, write a null pointer or leave the target alone, depending on the conversion
 * parameter. Delete methods always run a destroy step first and then use the bits of their flag
 * word to decide whether and how the block is freed. Zero…Handle methods clear the first eight
 * bytes of a handle and hand the same pointer back.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Analysis;
using Autodesk.Revit.Proxy.DB.ExtensibleStorage;
using Autodesk.Revit.Proxy.DB.Lighting;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.UI;

internal partial class Module1
{
	/// <summary>
	/// Teardown is split in two. DestroyExternalDataManagerCommand always runs, while freeing the
	/// 56-byte block depends on bit 0 of A_0. With A_0 = 0 the object is destroyed but its storage
	/// stays allocated; with A_0 = 1 it is destroyed and then released.
	/// </summary>
	internal static unsafe void* DeleteExternalDataManagerCommand(ExternalDataManagerCommand* h, uint A_0)
	{
		// Destruction has to come before the free below, because the destroy step still reads the
		// block.
		DestroyExternalDataManagerCommand(h);
		if ((A_0 & 1) != 0)
		{
			// The size passed to the sized delete is the block size for
			// ExternalDataManagerCommand. It has to agree with how large that block was allocated.
			delete((void*)h, 56uL);
		}
		// h is returned whether or not it was freed. After a call with bit 0 set, the returned
		// address must not be dereferenced.
		return h;
	}

	/// <summary>
	/// Same two-step teardown as DeleteExternalDataManagerCommand, with a 16-byte block. For
	/// example, A_0 = 3 still frees the block, because bit 0 is the only bit tested.
	/// </summary>
	internal static unsafe void* DeleteExternalDataManagerUtils(ExternalDataManagerUtils* h, uint A_0)
	{
		DestroyExternalDataManagerUtils(h);
		if ((A_0 & 1) != 0)
		{
			delete((void*)h, 16uL);
		}
		return h;
	}

	/// <summary>
	/// Wraps the pointer without checking it for null and passes owned through unchanged. The
	/// result is typed object, so the caller has to cast it back to ExtrusionProxy.
	/// </summary>
	internal static unsafe object ExtrusionProxy_ExtrusionElem_Creator(ExtrusionElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new ExtrusionProxy(pNativeObj, owned);
	}

	internal static unsafe object FaceSplitterProxy_FaceSplitter_Creator(FaceSplitter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new FaceSplitterProxy(pNativeObj, owned);
	}

	/// <summary>
	/// The native type and the proxy have different names here: a FamilyGeomCombination pointer
	/// becomes a GeomCombinationProxy.
	/// </summary>
	internal static unsafe object GeomCombinationProxy_FamilyGeomCombination_Creator(FamilyGeomCombination* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new GeomCombinationProxy(pNativeObj, owned);
	}

	internal static unsafe object FilledRegionTypeProxy_FilledRegionAttributes_Creator(FilledRegionAttributes* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new FilledRegionTypeProxy(pNativeObj, owned);
	}

	internal static unsafe object FilledRegionProxy_FilledRegion_Creator(FilledRegion* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new FilledRegionProxy(pNativeObj, owned);
	}

	/// <summary>
	/// A GenSweep pointer is wrapped as a GenericFormProxy, with no check on the pointer.
	/// </summary>
	internal static unsafe object GenericFormProxy_GenSweep_Creator(GenSweep* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new GenericFormProxy(pNativeObj, owned);
	}

	/// <summary>
	/// Writes the native GeoSite address for managedObj into *nativeObj as an 8-byte value. For a
	/// null managedObj there are three outcomes. If convParam is null, nothing is written and
	/// *nativeObj keeps whatever it held. If convParam.Option is nullNotAllowed, the method throws.
	/// With any other option it writes 0, a null pointer.
	/// </summary>
	internal static unsafe void SiteLocationProxyToNative(SiteLocationProxy managedObj, GeoSite** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			// A null convParam skips both the throw and the zero write, so the caller's slot is
			// left untouched.
			if (convParam != null)
			{
				// The exception is raised before anything is written, so *nativeObj keeps its
				// earlier value. The function id names the converter, and the argument name and
				// convParam's text are passed into the exception.
				if (convParam.Option == ManagedProxyToNativeOption.nullNotAllowed)
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIGeoSiteProxyTypeConverter.h", 76, "APIGeoSiteProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
				*(long*)nativeObj = 0L;
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsGeoSite();
		}
	}

	/// <summary>
	/// Same null rules as SiteLocationProxyToNative. A non-null proxy yields
	/// getNativeObjectAsProjectPosition's value, stored as an 8-byte address.
	/// </summary>
	internal static unsafe void ProjectPositionProxyToNative(ProjectPositionProxy managedObj, ProjectPosition** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (convParam != null)
			{
				if (convParam.Option == ManagedProxyToNativeOption.nullNotAllowed)
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIProjectPositionProxyTypeConverter.h", 67, "APIProjectPositionProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
				*(long*)nativeObj = 0L;
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsProjectPosition();
		}
	}

	/// <summary>
	/// A GeoLocation pointer becomes a ProjectLocationProxy, and owned is forwarded as given.
	/// </summary>
	internal static unsafe object ProjectLocationProxy_GeoLocation_Creator(GeoLocation* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new ProjectLocationProxy(pNativeObj, owned);
	}

	internal static unsafe object SiteLocationProxy_GeoSite_Creator(GeoSite* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new SiteLocationProxy(pNativeObj, owned);
	}

	internal static unsafe object GridTypeProxy_GridAttributes_Creator(GridAttributes* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new GridTypeProxy(pNativeObj, owned);
	}

	/// <summary>
	/// Same three-way null handling as the other converters. For a non-null GridProxy,
	/// getNativeObjectAsGrid supplies the address written through nativeObj.
	/// </summary>
	internal static unsafe void GridProxyToNative(GridProxy managedObj, Grid** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (convParam != null)
			{
				if (convParam.Option == ManagedProxyToNativeOption.nullNotAllowed)
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIGridProxyTypeConverter.h", 76, "APIGridProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
				*(long*)nativeObj = 0L;
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsGrid();
		}
	}

	/// <summary>
	/// A GridChain pointer is wrapped as a MultiSegmentGridProxy, and owned is forwarded unchanged.
	/// </summary>
	internal static unsafe object MultiSegmentGridProxy_GridChain_Creator(GridChain* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new MultiSegmentGridProxy(pNativeObj, owned);
	}

	/// <summary>
	/// GridProxy is built here from a Grid pointer, while GridProxyToNative above goes the other
	/// way. A round trip therefore uses both methods.
	/// </summary>
	internal static unsafe object GridProxy_Grid_Creator(Grid* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new GridProxy(pNativeObj, owned);
	}

	internal static unsafe object HVACLoadBuildingTypeProxy_HVACLoadBuildingTypeElem_Creator(HVACLoadBuildingTypeElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new HVACLoadBuildingTypeProxy(pNativeObj, owned);
	}

	internal static unsafe object HVACLoadSpaceTypeProxy_HVACLoadSpaceTypeElem_Creator(HVACLoadSpaceTypeElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new HVACLoadSpaceTypeProxy(pNativeObj, owned);
	}

	internal static unsafe object HVACLoadTypeProxy_HVACLoadTypeElem_Creator(HVACLoadTypeElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new HVACLoadTypeProxy(pNativeObj, owned);
	}

	/// <summary>
	/// The pointer and owned flag go straight into the HemisphericalLightDistributionProxy
	/// constructor, with no check on either.
	/// </summary>
	internal static unsafe object HemisphericalLightDistributionProxy_HemisphericalLightDistribution_Creator(HemisphericalLightDistribution* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new HemisphericalLightDistributionProxy(pNativeObj, owned);
	}

	/// <summary>
	/// Reinterprets the NativeBufferBase pointer as a NativeBufferWrapper pointer without changing
	/// the address, and passes it to nch.
	/// </summary>
	internal unsafe static void ReleaseNativeBuffer(NativeBufferBase* h)
	{
		nch((NativeBufferWrapper*)h);
	}

	/// <summary>
	/// Calls the static create and discards whatever it returns. Any effect comes from the call
	/// alone.
	/// </summary>
	internal static void CreatePropertiesBridge()
	{
		ICustomFieldPropertiesBridgeCreator.create();
	}

	/// <summary>
	/// Makes the same create call as CreatePropertiesBridge and returns h unchanged, so the caller
	/// can chain on the handle. h itself is neither read nor written.
	/// </summary>
	internal unsafe static f.ICustomFieldPropertiesBridgeCreatorConstructor* CreatePropertiesBridgeWithHandle(f.ICustomFieldPropertiesBridgeCreatorConstructor* h)
	{
		ICustomFieldPropertiesBridgeCreator.create();
		return h;
	}

	/// <summary>
	/// Null maps to null. Any other pointer gets a new ScheduleFieldProxy built with owned = false,
	/// unlike the creators, which take owned from their caller. A native pointer passed twice
	/// yields two distinct proxies, not a shared one.
	/// </summary>
	internal unsafe static void ScheduleFieldProxyFromNative(ScheduleField* nativeObj, ref ScheduleFieldProxy managedObj)
	{
		if (nativeObj == null)
		{
			managedObj = null;
		}
		else
		{
			managedObj = new ScheduleFieldProxy(nativeObj, false);
		}
	}

	/// <summary>
	/// Same null handling as the other converters. A non-null proxy yields
	/// getNativeObjectAsScheduleField's address.
	/// </summary>
	internal static unsafe void ScheduleFieldProxyToNative(ScheduleFieldProxy managedObj, ScheduleField** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (convParam != null)
			{
				// Only the nullNotAllowed option throws. Every other option falls through to the
				// zero write.
				if (convParam.Option == ManagedProxyToNativeOption.nullNotAllowed)
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIScheduleFieldProxyTypeConverter.h", 72, "APIScheduleFieldProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
				*(long*)nativeObj = 0L;
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsScheduleField();
		}
	}

	/// <summary>
	/// Stores 0 as an 8-byte value at h and returns h for chaining. Only the first eight bytes are
	/// cleared, so any bytes past them are left as they were.
	/// </summary>
	internal unsafe static NativeSessionHandle* ZeroSessionHandle(NativeSessionHandle* h)
	{
		*(long*)h = 0L;
		return h;
	}

	/// <summary>
	/// Same eight-byte clear as ZeroSessionHandle, applied to a stream handle.
	/// </summary>
	internal unsafe static NativeStreamHandle* ZeroStreamHandle(NativeStreamHandle* h)
	{
		*(long*)h = 0L;
		return h;
	}

	/// <summary>
	/// Clears the first eight bytes of the NativeBlock039 at h and returns the same pointer. A null
	/// h is not checked, so the write itself would fault.
	/// </summary>
	internal unsafe static NativeBlock039* ZeroReaderHandle(NativeBlock039* h)
	{
		*(long*)h = 0L;
		return h;
	}

	/// <summary>
	/// Calls IExternalDataManagerServerBridgeCreator's counterpart for custom fields,
	/// ICustomFieldServerBridgeCreator.create, and ignores any result.
	/// </summary>
	internal static void CreateFieldServerBridge()
	{
		ICustomFieldServerBridgeCreator.create();
	}

	/// <summary>
	/// Performs the same create call, then returns h untouched so it can be used in an expression.
	/// </summary>
	internal unsafe static f.ICustomFieldServerBridgeCreatorConstructor* CreateFieldServerBridgeWithHandle(f.ICustomFieldServerBridgeCreatorConstructor* h)
	{
		ICustomFieldServerBridgeCreator.create();
		return h;
	}

	/// <summary>
	/// Zeroes the leading eight bytes of a table handle and returns the same pointer.
	/// </summary>
	internal unsafe static NativeTableHandle* ZeroTableHandle(NativeTableHandle* h)
	{
		*(long*)h = 0L;
		return h;
	}

	/// <summary>
	/// Same null handling as the other converters. For a non-null proxy, getNativeObjectAsESEntity
	/// supplies the address stored in *nativeObj.
	/// </summary>
	internal static unsafe void EntityProxyToNative(EntityProxy managedObj, ESEntity** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (convParam != null)
			{
				if (convParam.Option == ManagedProxyToNativeOption.nullNotAllowed)
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Foundation\\UtilityAPI\\inc\\APIESEntityProxyTypeConverter.h", 67, "APIESEntityProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
				*(long*)nativeObj = 0L;
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsESEntity();
		}
	}

	/// <summary>
	/// Same eight-byte clear, for a view handle.
	/// </summary>
	internal unsafe static NativeViewHandle* ZeroViewHandle(NativeViewHandle* h)
	{
		*(long*)h = 0L;
		return h;
	}

	internal unsafe static NativeWriterHandle* ZeroWriterHandle(NativeWriterHandle* h)
	{
		*(long*)h = 0L;
		return h;
	}

	internal unsafe static NativeJobHandle* ZeroJobHandle(NativeJobHandle* h)
	{
		*(long*)h = 0L;
		return h;
	}

	/// <summary>
	/// Calls IExternalDataManagerServerBridgeCreator.create with no arguments and discards the
	/// result.
	/// </summary>
	internal static void CreateExternalDataServerBridge()
	{
		IExternalDataManagerServerBridgeCreator.create();
	}

	/// <summary>
	/// Same create call, with the handle passed back unchanged for chaining.
	/// </summary>
	internal unsafe static f.IExternalDataManagerServerBridgeCreatorConstructor* CreateExternalDataServerBridgeWithHandle(f.IExternalDataManagerServerBridgeCreatorConstructor* h)
	{
		IExternalDataManagerServerBridgeCreator.create();
		return h;
	}

	/// <summary>
	/// Converts an ImagePlacementOptionsProxy with the same rules: throw under nullNotAllowed, zero
	/// under other options, and no write when convParam is null.
	/// </summary>
	internal static unsafe void ImagePlacementOptionsProxyToNative(ImagePlacementOptionsProxy managedObj, ImagePlacementOptions** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (convParam != null)
			{
				if (convParam.Option == ManagedProxyToNativeOption.nullNotAllowed)
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIImagePlacementOptionsProxyTypeConverter.h", 80, "APIImagePlacementOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
				*(long*)nativeObj = 0L;
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsImagePlacementOptions();
		}
	}

	/// <summary>
	/// An ImageInstance pointer is wrapped as an ImageInstanceProxy.
	/// </summary>
	internal static unsafe object ImageInstanceProxy_ImageInstance_Creator(ImageInstance* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new ImageInstanceProxy(pNativeObj, owned);
	}

	/// <summary>
	/// An ImageSymbol pointer becomes an ImageTypeProxy, so the native and proxy names differ.
	/// </summary>
	internal static unsafe object ImageTypeProxy_ImageSymbol_Creator(ImageSymbol* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new ImageTypeProxy(pNativeObj, owned);
	}

	/// <summary>
	/// Converts an ExternalResourceReferenceProxy under the same null rules. The non-null case
	/// stores getNativeObjectAsExternalResourceReference's value.
	/// </summary>
	internal static unsafe void ExternalResourceReferenceProxyToNative(ExternalResourceReferenceProxy managedObj, ExternalResourceReference** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (convParam != null)
			{
				if (convParam.Option == ManagedProxyToNativeOption.nullNotAllowed)
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIExternalResourceReferenceProxyTypeConverter.h", 80, "APIExternalResourceReferenceProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
				*(long*)nativeObj = 0L;
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsExternalResourceReference();
		}
	}

	/// <summary>
	/// Same pattern with a 136-byte block. Bit 0 of A_0 decides whether the storage is freed after
	/// DestroyImageTypeOptions runs.
	/// </summary>
	internal static unsafe void* DeleteImageTypeOptions(ImageTypeOptions* h, uint A_0)
	{
		// The destroy step runs even when A_0 is 0, so a zero flag still leaves the object torn
		// down.
		DestroyImageTypeOptions(h);
		if ((A_0 & 1) != 0)
		{
			delete((void*)h, 136uL);
		}
		// Returns the original pointer. When bit 0 was set it now points at released memory.
		return h;
	}

	/// <summary>
	/// Same eight-byte clear, for an anchor handle.
	/// </summary>
	internal unsafe static NativeAnchorHandle* ZeroAnchorHandle(NativeAnchorHandle* h)
	{
		*(long*)h = 0L;
		return h;
	}

	internal unsafe static NativeZoneHandle* ZeroZoneHandle(NativeZoneHandle* h)
	{
		*(long*)h = 0L;
		return h;
	}

	/// <summary>
	/// DGN import options follow the shared null rules. A non-null proxy supplies
	/// getNativeObjectAsDGNImportOptions.
	/// </summary>
	internal static unsafe void DGNImportOptionsProxyToNative(DGNImportOptionsProxy managedObj, DGNImportOptions** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (convParam != null)
			{
				if (convParam.Option == ManagedProxyToNativeOption.nullNotAllowed)
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIDGNImportOptionsProxyTypeConverter.h", 76, "APIDGNImportOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
				*(long*)nativeObj = 0L;
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsDGNImportOptions();
		}
	}

	/// <summary>
	/// DWG import options follow the same null rules. The address comes from
	/// getNativeObjectAsDWGImportOptions.
	/// </summary>
	internal static unsafe void DWGImportOptionsProxyToNative(DWGImportOptionsProxy managedObj, DWGImportOptions** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (convParam != null)
			{
				if (convParam.Option == ManagedProxyToNativeOption.nullNotAllowed)
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIDWGImportOptionsProxyTypeConverter.h", 76, "APIDWGImportOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
				*(long*)nativeObj = 0L;
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsDWGImportOptions();
		}
	}

	/// <summary>
	/// Same null rules for the 3DM import options proxy.
	/// </summary>
	internal static unsafe void ImportOptions3DMProxyToNative(ImportOptions3DMProxy managedObj, ImportOptions3DM** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (convParam != null)
			{
				if (convParam.Option == ManagedProxyToNativeOption.nullNotAllowed)
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIImportOptions3DMProxyTypeConverter.h", 76, "APIImportOptions3DMProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
				*(long*)nativeObj = 0L;
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsImportOptions3DM();
		}
	}

	/// <summary>
	/// Same null rules for the OBJ import options proxy.
	/// </summary>
	internal static unsafe void OBJImportOptionsProxyToNative(OBJImportOptionsProxy managedObj, OBJImportOptions** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (convParam != null)
			{
				if (convParam.Option == ManagedProxyToNativeOption.nullNotAllowed)
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIOBJImportOptionsProxyTypeConverter.h", 76, "APIOBJImportOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
				*(long*)nativeObj = 0L;
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsOBJImportOptions();
		}
	}

	/// <summary>
	/// Same null rules for the SAT import options proxy.
	/// </summary>
	internal static unsafe void SATImportOptionsProxyToNative(SATImportOptionsProxy managedObj, SATImportOptions** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (convParam != null)
			{
				if (convParam.Option == ManagedProxyToNativeOption.nullNotAllowed)
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APISATImportOptionsProxyTypeConverter.h", 76, "APISATImportOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
				*(long*)nativeObj = 0L;
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsSATImportOptions();
		}
	}

	/// <summary>
	/// Same null rules for the SKP import options proxy.
	/// </summary>
	internal static unsafe void SKPImportOptionsProxyToNative(SKPImportOptionsProxy managedObj, SKPImportOptions** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (convParam != null)
			{
				if (convParam.Option == ManagedProxyToNativeOption.nullNotAllowed)
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APISKPImportOptionsProxyTypeConverter.h", 76, "APISKPImportOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
				*(long*)nativeObj = 0L;
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsSKPImportOptions();
		}
	}

	/// <summary>
	/// Same null rules for the STL import options proxy. Here the getter is
	/// getNativeObjectAsSTLImportOptions.
	/// </summary>
	internal static unsafe void STLImportOptionsProxyToNative(STLImportOptionsProxy managedObj, STLImportOptions** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (convParam != null)
			{
				if (convParam.Option == ManagedProxyToNativeOption.nullNotAllowed)
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Revit\\RevitDBAPI\\inc\\APISTLImportOptionsProxyTypeConverter.h", 76, "APISTLImportOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
				*(long*)nativeObj = 0L;
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsSTLImportOptions();
		}
	}

	/// <summary>
	/// The flag word has two bits in play. Bit 0 asks for the storage to be released at all. When
	/// bit 0 is set, bit 2 (value 4) picks the route: clear sends h to ReleaseLinkLoadResultMemory,
	/// set frees it with a sized delete of 256 bytes. For example, A_0 = 1 goes through
	/// ReleaseLinkLoadResultMemory, A_0 = 5 goes through delete, and A_0 = 0 or 4 frees nothing.
	/// </summary>
	internal static unsafe void* DeleteLinkLoadResult(LinkLoadResult* h, uint A_0)
	{
		// This destroy call runs for every flag value, including 0 and 4. Only the freeing step
		// below depends on the bits.
		DestroyLinkLoadResult(h);
		if ((A_0 & 1) != 0)
		{
			if ((A_0 & 4) == 0)
			{
				ReleaseLinkLoadResultMemory(h);
			}
			else
			{
				delete((void*)h, 256uL);
			}
		}
		// Hands back h in every case. After A_0 = 1 or 5 the block has been released and must not
		// be touched through this address.
		return h;
	}

	/// <summary>
	/// An ImportInstance pointer is wrapped as an ImportInstanceProxy.
	/// </summary>
	internal static unsafe object ImportInstanceProxy_ImportInstance_Creator(ImportInstance* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new ImportInstanceProxy(pNativeObj, owned);
	}

	internal static unsafe object IndependentTagProxy_IndependentTag_Creator(IndependentTag* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new IndependentTagProxy(pNativeObj, owned);
	}

	/// <summary>
	/// Same null rules as the other converters. The address comes from
	/// getNativeObjectAsInitialColor.
	/// </summary>
	internal static unsafe void InitialColorProxyToNative(InitialColorProxy managedObj, InitialColor** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (convParam != null)
			{
				if (convParam.Option == ManagedProxyToNativeOption.nullNotAllowed)
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIInitialColorProxyTypeConverter.h", 76, "APIInitialColorProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
				*(long*)nativeObj = 0L;
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsInitialColor();
		}
	}

	/// <summary>
	/// Builds the managed side for InitialColor, the reverse of InitialColorProxyToNative above.
	/// </summary>
	internal static unsafe object InitialColorProxy_InitialColor_Creator(InitialColor* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new InitialColorProxy(pNativeObj, owned);
	}

	internal static unsafe object InitialFluxIntensityProxy_InitialFluxIntensity_Creator(InitialFluxIntensity* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new InitialFluxIntensityProxy(pNativeObj, owned);
	}

	internal static unsafe object InitialIlluminanceIntensityProxy_InitialIlluminanceIntensity_Creator(InitialIlluminanceIntensity* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new InitialIlluminanceIntensityProxy(pNativeObj, owned);
	}

	/// <summary>
	/// InitialIntensity follows the shared null handling. A non-null proxy yields
	/// getNativeObjectAsInitialIntensity.
	/// </summary>
	internal static unsafe void InitialIntensityProxyToNative(InitialIntensityProxy managedObj, InitialIntensity** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (convParam != null)
			{
				if (convParam.Option == ManagedProxyToNativeOption.nullNotAllowed)
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIInitialIntensityProxyTypeConverter.h", 76, "APIInitialIntensityProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
				*(long*)nativeObj = 0L;
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsInitialIntensity();
		}
	}

	/// <summary>
	/// Wraps an InitialIntensity pointer. The more specific intensity kinds have their own creators
	/// next to this one.
	/// </summary>
	internal static unsafe object InitialIntensityProxy_InitialIntensity_Creator(InitialIntensity* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new InitialIntensityProxy(pNativeObj, owned);
	}

	internal static unsafe object InitialLuminousIntensityProxy_InitialLuminousIntensity_Creator(InitialLuminousIntensity* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new InitialLuminousIntensityProxy(pNativeObj, owned);
	}

	internal static unsafe object InitialWattageIntensityProxy_InitialWattageIntensity_Creator(InitialWattageIntensity* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new InitialWattageIntensityProxy(pNativeObj, owned);
	}

	/// <summary>
	/// The InsertableObj pointer is cast to ElementType* before being handed to the constructor. In
	/// C# such a pointer cast keeps the same address and applies no offset.
	/// </summary>
	internal static unsafe object InsertableObjectProxy_InsertableObj_Creator(InsertableObj* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new InsertableObjectProxy((ElementType*)pNativeObj, owned);
	}

	/// <summary>
	/// An Instance pointer is wrapped as an InstanceProxy.
	/// </summary>
	internal static unsafe object InstanceProxy_Instance_Creator(Instance* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new InstanceProxy(pNativeObj, owned);
	}

	/// <summary>
	/// Same two-bit scheme as the LinkLoadResult deleter, with a 144-byte block. A_0 = 1 routes
	/// through ReleaseLeaderMemory and A_0 = 5 through sized delete. In both cases DestroyLeader has
	/// already run.
	/// </summary>
	internal static unsafe void* DeleteLeader(Leader* h, uint A_0)
	{
		DestroyLeader(h);
		if ((A_0 & 1) != 0)
		{
			// When bit 2 is clear, the storage goes through ReleaseLeaderMemory instead of the sized
			// delete below. Keep the 144 in step with the Leader allocation.
			if ((A_0 & 4) == 0)
			{
				ReleaseLeaderMemory(h);
			}
			else
			{
				delete((void*)h, 144uL);
			}
		}
		// Returns h after destruction and any release, matching the other deleters.
		return h;
	}

	/// <summary>
	/// Wraps a Leader pointer. DeleteLeader above is the matching teardown for the native side.
	/// </summary>
	internal static unsafe object LeaderProxy_Leader_Creator(Leader* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new LeaderProxy(pNativeObj, owned);
	}

	/// <summary>
	/// A LevelAssociationCell pointer becomes a LevelAssociationDataProxy.
	/// </summary>
	internal static unsafe object LevelAssociationDataProxy_LevelAssociationCell_Creator(LevelAssociationCell* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new LevelAssociationDataProxy(pNativeObj, owned);
	}

	internal static unsafe object LevelTypeProxy_LevelAttributes_Creator(LevelAttributes* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new LevelTypeProxy(pNativeObj, owned);
	}

	/// <summary>
	/// A Level pointer is wrapped as a LevelProxy, and owned is passed through.
	/// </summary>
	internal static unsafe object LevelProxy_Level_Creator(Level* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new LevelProxy(pNativeObj, owned);
	}

	/// <summary>
	/// LightDistribution follows the same rules. With convParam null and managedObj null,
	/// *nativeObj keeps its earlier value; under nullNotAllowed the method throws; under any other
	/// option it writes 0.
	/// </summary>
	internal static unsafe void LightDistributionProxyToNative(LightDistributionProxy managedObj, LightDistribution** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (convParam != null)
			{
				if (convParam.Option == ManagedProxyToNativeOption.nullNotAllowed)
				{
					throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship24.3.5\\2024_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APILightDistributionProxyTypeConverter.h", 76, "APILightDistributionProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
				}
				*(long*)nativeObj = 0L;
			}
		}
		else
		{
			*(long*)nativeObj = managedObj.getNativeObjectAsLightDistribution();
		}
	}
}
