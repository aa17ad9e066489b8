/*
 * Copies an object's [DataMember] properties into a config node tree and back, by reflection.
 * write gives each member one fresh child node, and writeValue turns that member's value into node
 * text or into child nodes, recursing into nested objects, lists and dictionaries. read walks the
 * same members and skips those that have no node. readValue rebuilds each value and reuses the
 * dictionary, list or object the property already holds where it can. Reference-type list items
 * are tagged with a "Type" child so that read can recreate the item's runtime class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO.Config
{
  /// <summary>
  /// Writes an object's data members into config nodes and reads them back: one child node per
  /// [DataMember] property, named after it. Numbers, texts, flags and enums are node values; nested
  /// objects are child trees; lists repeat a child "Item"; dictionaries keep one child per key.
  /// </summary>
  public static class ItCfgSerializer
  {
    static IEnumerable<PropertyInfo> members(Type type)
    {
      return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
        .Where(p => p.CanRead && p.GetCustomAttribute<DataMemberAttribute>() != null);
    }

    /// <summary>
    /// A DataMember Name takes precedence over the property name, so renaming a property that has a
    /// Name still matches nodes written earlier.
    /// </summary>
    static string nodeName(PropertyInfo p) => p.GetCustomAttribute<DataMemberAttribute>().Name ?? p.Name;

    public static void write(object obj, ItCfgNode node)
    {
      foreach (var p in members(obj.GetType()))
      {
        // Old children of that name are removed first, so writing into the same node twice leaves
        // one node per member.
        node.removeChildren(nodeName(p));
        writeValue(p.GetValue(obj), node.appendChild(nodeName(p)));
      }
    }

    static void writeValue(object value, ItCfgNode node)
    {
      if (value == null)
        return;
      // The order of the tests matters: a string is also IEnumerable and a dictionary is also
      // IEnumerable, so both must be caught before the list branch.
      if (value is string s)
        node.value = s;
      else if (value is double d)
        node.valueAsDouble = d;
      else if (value is int i)
        node.valueAsInt = i;
      else if (value is bool b)
        node.valueAsBool = b;
      else if (value is Enum)
        node.value = value.ToString();
      else if (value is IDictionary dict)
      {
        // Each key becomes a node name through ToString; an enum key Red is written as node "Red",
        // and readValue parses it back with Enum.Parse.
        foreach (DictionaryEntry e in dict)
          writeValue(e.Value, node.appendChild(e.Key.ToString()));
      }
      else if (value is IEnumerable list)
      {
        foreach (var item in list)
        {
          var child = node.appendChild("Item");
          // Only reference types other than string carry a "Type" child; value types and strings
          // are read back as the declared item type.
          if (item != null && !(item is string) && !item.GetType().IsValueType)
            child.appendChild("Type").value = item.GetType().FullName;
          writeValue(item, child);
        }
      }
      else
        write(value, node);
    }

    /// <summary>Reads the members that have a node; the others keep their values.</summary>
    public static void read(object obj, ItCfgNode node)
    {
      foreach (var p in members(obj.GetType()))
      {
        var child = node[nodeName(p)];
        // A member with no node keeps its current value.
        if (child == null)
          continue;
        object current = p.GetValue(obj);
        object value = readValue(p.PropertyType, current, child);
        // A property without a setter can still be filled, because readValue fills the dictionary,
        // list or object that the property already holds in place.
        if (p.CanWrite)
          p.SetValue(obj, value);
      }
    }

    static object readValue(Type type, object current, ItCfgNode node)
    {
      if (type == typeof(string))
        return node.value;
      if (type == typeof(double))
        return node.valueAsDouble;
      if (type == typeof(int))
        return node.valueAsInt;
      if (type == typeof(bool))
        return node.valueAsBool;
      // Empty text gives the enum's zero value.
      if (type.IsEnum)
        return string.IsNullOrEmpty(node.value) ? Activator.CreateInstance(type) : Enum.Parse(type, node.value);
      // A dictionary is filled only when the property already holds one; keys from the node are
      // added or overwritten, and other keys are kept.
      if (current is IDictionary dict)
      {
        var valueType = type.GetGenericArguments()[1];
        var keyType = type.GetGenericArguments()[0];
        foreach (var child in node.children())
          dict[keyType.IsEnum ? Enum.Parse(keyType, child.name) : Convert.ChangeType(child.name, keyType, CultureInfo.InvariantCulture)] = readValue(valueType, null, child);
        return dict;
      }
      if (current is IList list)
      {
        var itemType = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
        var items = node.getNamedChildren("Item").Select(c => readValue(itemType, null, c)).ToList();
        if (type.IsArray)
        {
          // An array keeps its length: three "Item" nodes read into a two-element array fill only
          // positions 0 and 1, and slots without an item keep their old values.
          for (int i = 0; i < Math.Min(items.Count, list.Count); i++)
            list[i] = items[i];
          return list;
        }
        // A list is cleared and refilled, so its order and count follow the "Item" nodes.
        list.Clear();
        foreach (var item in items)
          list.Add(item);
        return list;
      }
      var typeName = node["Type"]?.value;
      // A type name not found in the declared type's assembly falls back to the declared type.
      var actual = typeName == null ? type : type.Assembly.GetType(typeName) ?? type;
      // The current object is reused only when its runtime type is exactly the one wanted;
      // otherwise a new instance is made, and a non-public parameterless constructor is accepted.
      var obj = current != null && current.GetType() == actual ? current : Activator.CreateInstance(actual, true);
      read(obj, node);
      return obj;
    }
  }
}
