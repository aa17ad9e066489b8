// Stand-in for the host's list-conversion tag: picks the conversion between a public API type and its proxy.
using System;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.Proxy.DB.ExtensibleStorage;
using Autodesk.Revit.Proxy.UI;
using Autodesk.Revit.UI;

namespace Autodesk.Revit.Proxy
{
    public class _api_publictype_tag_ilist
    {
        internal static object Convert(object item, Type target)
        {
            if (item == null || target.IsInstanceOfType(item)) return item;
            switch (item)
            {
                case ExternalDataManagerCommand c: return c.getProxy();
                case ExternalDataManagerCommandProxy p: return new ExternalDataManagerCommand(p);
                case Entity e: return new EntityProxy { Entity = e };
                case EntityProxy p: return p.Entity;
            }
            throw new InvalidCastException("No conversion from " + item.GetType().Name + " to " + target.Name + ".");
        }
    }
}
