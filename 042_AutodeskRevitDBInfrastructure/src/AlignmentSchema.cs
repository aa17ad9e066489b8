/*
 * Keeps three strings on an element in one extensible-storage entity: the alignment JSON, a GUID
 * and the stationing units. The schema is found by its fixed GUID or, if none is registered, built
 * on first use. Every getter and setter goes through GetSchema, so the schema exists before any
 * entity is read or written.
 */
using System;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB.Infrastructure
{
    /// <summary>
    /// The alignment's own data on its DirectShape, kept in extensible storage: the alignment JSON,
    /// its GUID and the stationing units its geometry was made in.
    /// </summary>
    internal static class AlignmentSchema
    {
        private static readonly Guid SchemaGuid = new Guid("5b0d3f0e-8f4a-4c61-9a52-0c2f6f1e7a31");
        private const string JsonField = "JSON", GuidField = "GUID", UnitsField = "GeometryStationingUnits";

        private static Schema GetSchema()
        {
            // The builder runs only when Lookup gives null, so later calls reuse the registered
            // schema.
            Schema schema = Schema.Lookup(SchemaGuid);
            if (schema != null)
                return schema;
            SchemaBuilder builder = new SchemaBuilder(SchemaGuid);
            builder.SetSchemaName("AlignmentData");
            builder.AddSimpleField(JsonField, typeof(string));
            builder.AddSimpleField(GuidField, typeof(string));
            builder.AddSimpleField(UnitsField, typeof(string));
            return builder.Finish();
        }

        private static string Get(Element element, string field)
        {
            Entity entity = element.GetEntity(GetSchema());
            // An element with no entity of this schema gives null for every field instead of
            // failing.
            return entity.IsValid() ? entity.Get<string>(field) : null;
        }

        private static void Set(Element element, string field, string value)
        {
            Entity entity = element.GetEntity(GetSchema());
            // Writing one field to an element without an entity starts a new entity, so the other
            // two fields keep their defaults. SetEntity then stores the whole entity in place of
            // the earlier one.
            if (!entity.IsValid())
                entity = new Entity(GetSchema());
            entity.Set(field, value);
            element.SetEntity(entity);
        }

        internal static string GetJSON(Element element) => Get(element, JsonField);
        internal static void SetJSON(Element element, string json) => Set(element, JsonField, json);
        internal static string GetGUID(Element element) => Get(element, GuidField);
        internal static void SetGUID(Element element, string guid) => Set(element, GuidField, guid);
        internal static string GetGeometryStationingUnits(Element element) => Get(element, UnitsField);
        internal static void SetGeometryStationingUnits(Element element, string units) => Set(element, UnitsField, units);
    }
}
