using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;

namespace Jalranix.ZALRERIO
{
  /// <summary>
  /// Lets stored data be read back as the type it was written as: every type the serializer does
  /// not know by itself is written under its full name in the namespace of its assembly, and read
  /// back by looking that name up in the loaded assemblies.
  /// </summary>
  public class ItDataContractResolver : DataContractResolver
  {
    const string NamespacePrefix = "urn:jalranix:";
    static readonly ConcurrentDictionary<string, Type> s_types = new ConcurrentDictionary<string, Type>();

    public override bool TryResolveType(Type type, Type declaredType, DataContractResolver knownTypeResolver,
      out XmlDictionaryString typeName, out XmlDictionaryString typeNamespace)
    {
      if (knownTypeResolver.TryResolveType(type, declaredType, null, out typeName, out typeNamespace))
        return true;
      var dictionary = new XmlDictionary();
      typeName = dictionary.Add(type.FullName);
      typeNamespace = dictionary.Add(NamespacePrefix + type.Assembly.GetName().Name);
      return true;
    }

    public override Type ResolveName(string typeName, string typeNamespace, Type declaredType, DataContractResolver knownTypeResolver)
    {
      Type known = knownTypeResolver.ResolveName(typeName, typeNamespace, declaredType, null);
      if (known != null || typeNamespace == null || !typeNamespace.StartsWith(NamespacePrefix, StringComparison.Ordinal))
        return known;
      string assemblyName = typeNamespace.Substring(NamespacePrefix.Length);
      return s_types.GetOrAdd(assemblyName + "|" + typeName, key =>
        AppDomain.CurrentDomain.GetAssemblies()
          .Where(a => a.GetName().Name == assemblyName)
          .Select(a => a.GetType(typeName, false))
          .FirstOrDefault(t => t != null));
    }
  }
}
