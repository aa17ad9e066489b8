// Stand-in for the host's native bridge members that Module1's own copies call but do not define,
// and the conversion options they take. The stand-in keeps no native memory, so the native calls
// that would create, destroy or free a native object have nothing to do.
using System;
using System.Collections.Generic;

internal unsafe partial class Module1
{
    internal enum ManagedProxyToNativeOption
    {
        ManagedProxyToNativeOptionSet,
        ConvertNullToNativeNullPtr,
        SetNullPointerIfManagedObjectIsNull,
        UsePointerAsNull,
    }

    internal class ManagedProxyToNativeParameter
    {
        public ManagedProxyToNativeParameter(string argName, ManagedProxyToNativeOption option) { ArgName = argName; Option = option; }
        public string ArgName { get; }
        public ManagedProxyToNativeOption Option { get; }
        public override string ToString() => ArgName + " (" + Option + ")";
    }

    /// <summary>Null check of a string argument.</summary>
    internal static void lkg(string value, string argName)
    {
        if (value == null)
            throw new Autodesk.Revit.Exceptions.ArgumentNullException(argName, argName);
    }

    internal static Autodesk.Revit.Proxy.UI.AddLinkDialogProxy lxu(string filter, string initialFolder) =>
        new Autodesk.Revit.Proxy.UI.AddLinkDialogProxy { Filter = filter, InitialFolder = initialFolder };

    internal static Autodesk.Revit.Proxy.UI.ColorSelectionDialogProxy lya() => new Autodesk.Revit.Proxy.UI.ColorSelectionDialogProxy();

    internal static Autodesk.Revit.Proxy.UI.Electrical.ElectricalAnalyticalLoadCombinationUIDataProxy lzf() =>
        new Autodesk.Revit.Proxy.UI.Electrical.ElectricalAnalyticalLoadCombinationUIDataProxy();

    /// <summary>Frees a native object; the stand-in allocates none.</summary>
    internal static void op_Delete(void* pObject) { }

    internal static Autodesk.Revit.Proxy.UI.ExternalDataManagerCommandProxy _iConstructorWrapperExternalDataManagerCommand0() =>
        new Autodesk.Revit.Proxy.UI.ExternalDataManagerCommandProxy();

    internal static Autodesk.Revit.Proxy.UI.ExternalDataManagerCommandProxy _iConstructorWrapperExternalDataManagerCommand1(Autodesk.Revit.UI.ExternalDataManagerCommand other) =>
        other.getProxy().Copy();

    internal static Autodesk.Revit.Proxy.DB.ExternalDataPropertyInfoProxy _iConstructorWrapperExternalDataPropertyInfo0() =>
        new Autodesk.Revit.Proxy.DB.ExternalDataPropertyInfoProxy();

    internal static Autodesk.Revit.Proxy.DB.ExternalDataTypeProxy _iConstructorWrapperExternalDataType0(Guid id, Guid serverId, IDictionary<string, string> propertiesInfo) =>
        new Autodesk.Revit.Proxy.DB.ExternalDataTypeProxy { Id = id, ServerId = serverId, Properties = new Dictionary<string, string>(propertiesInfo ?? new Dictionary<string, string>()) };

    internal static void convertDocumentProxyToDocument(Autodesk.Revit.Proxy.DB.DocumentProxy proxy, ref Autodesk.Revit.DB.Document document) =>
        document = proxy?.Document;

    /// <summary>Converts a list between the public types and their proxies (strings stay strings).</summary>
    internal static void convertIGeneralIList_unmanaged_publicTypeToIList<TIn, TOut>(IList<TIn> source, ref IList<TOut> target, Autodesk.Revit.Proxy._api_publictype_tag_ilist tag)
    {
        if (source == null) { target = null; return; }
        var list = new List<TOut>();
        foreach (TIn item in source)
            list.Add((TOut)Autodesk.Revit.Proxy._api_publictype_tag_ilist.Convert(item, typeof(TOut)));
        target = list;
    }
}
