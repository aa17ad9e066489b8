/*
 * Turns an Advance Steel main part and the parts attached to it into one IFC element assembly.
 * Convert picks a main part, gives the assembly that part's world placement, re-expresses every
 * already converted child relative to it, aggregates the children under the assembly and then
 * attaches the property sets. Child products are read from the shared ContextIFC singleton, so
 * they must be converted before the assembly. Each child's context entry is then removed, and the
 * assembly is registered under the main object's id.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Profiles;
using Autodesk.AdvanceSteel.Geometry;
using IFC2X3;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IFCPlugin
{
    internal class AssemblyConverter : ObjectConverter
    {
        public AssemblyConverter(FilerObject obj)
          : base(obj)
        {
        }

        // Just the children + assembly placement out W3D-W3D
        public override IfcProduct Convert()
        {
            MainAlias mainObj = ASObject as MainAlias;

            IfcProduct ifcAssemblyProduct = CreateIfcProduct();

            IEnumerable<ObjectId> arAssemblyChildren;
            // Only parts connected with the on-site assembly location are gathered. They are the
            // children that get aggregated, and for a compound beam they are also the candidates
            // for the main part.
            mainObj.GetConnectedObjects(out arAssemblyChildren, AtomicElement.eAssemblyLocation.kOnSite);

            IfcProduct ifcMainObj = null;
            ObjectId objIdSelf = mainObj.GetObjectId();

            // For a compound beam the main part is the first child that already has an IFC
            // product, not the compound object itself. When no child has one, ifcMainObj stays
            // null and the identity branch below is taken.
            if (mainObj is CompoundBeam)
            {
                // Fix for #142550
                if (arAssemblyChildren != null && arAssemblyChildren.Count() > 0)
                {
                    foreach (var objBeamPart in arAssemblyChildren)
                    {
                        ifcMainObj = ContextIFC.Instance.GetIFCProduct(objBeamPart);
                        if (ifcMainObj != null)
                            break;
                    }
                }
            }
            else
            {
                ifcMainObj = ContextIFC.Instance.GetIFCProduct(mainObj.GetObjectId());
            }

            List<IfcObjectDefinition> ifcAssemblyObjList = new List<IfcObjectDefinition>();

            // Set the ifcAssemblyProduct to be the AS starting member first part
            // Transform the parts to the first part start =
            // current part into the starting part transform
            Matrix3d matMainPartMCS = Matrix3d.kIdentity;
            Matrix3d matMainPartMCS_Inv = Matrix3d.kIdentity;
            // The assembly takes the main part's world placement, and the inverse is kept to move
            // children into the assembly's frame. Example: the main part is translated to
            // (1000,0,0) and a child sits at (1500,200,0). The inverse times the child gives
            // (500,200,0), and placing that relative to the assembly puts the child back at
            // (1500,200,0).
            if (ifcMainObj != null)
            {
                matMainPartMCS = ifcMainObj.ObjectPlacement.ToMatrix3D();

                ifcAssemblyProduct.ObjectPlacement = matMainPartMCS.ToIfcObjectPlacement();
                matMainPartMCS_Inv = matMainPartMCS.GetInverse();
            }
            else
            {
                // With no main part both matrices stay identity, so each child's matrix is
                // unchanged, though it still becomes relative to this identity placement.
                ifcAssemblyProduct.ObjectPlacement = Matrix3d.kIdentity.ToIfcObjectPlacement();
            }

            foreach (ObjectId objId in arAssemblyChildren)
            {
                IfcProduct ifcChildProduct = ContextIFC.Instance.GetIFCProduct(objId);

                if (ifcChildProduct != null)
                {
                    ifcAssemblyObjList.Add(ifcChildProduct);

                    Matrix3d matCurrentPartMCS = ifcChildProduct.ObjectPlacement.ToMatrix3D();
                    Matrix3d matCurrentPartMCS_Transformed = matMainPartMCS_Inv * matCurrentPartMCS;

                    // Set rewrites the child's own placement object, so the child product itself
                    // now carries the relative matrix.
                    ifcChildProduct.ObjectPlacement.Set(matCurrentPartMCS_Transformed);

                    // Only a local placement can point at a parent. Making it relative to the
                    // assembly placement keeps main times relative equal to the child's original
                    // world matrix.
                    if (ifcChildProduct.ObjectPlacement is IfcLocalPlacement)
                    {
                        ((IfcLocalPlacement)ifcChildProduct.ObjectPlacement).PlacementRelTo = ifcAssemblyProduct.ObjectPlacement;
                    }
                }

                // Every child's context entry is dropped once it has been used, including children
                // that had no product and so were not aggregated.
                ContextIFC.Instance.RemoveIFCProduct(objId);
            }

            // The assembly is registered only when the main object's id has no entry yet; an
            // existing entry is left as it is.
            if (!ContextIFC.Instance.m_MapObjAStoIFC.ContainsKey(objIdSelf.ToLongID()))
            {
                ContextIFC.Instance.m_MapObjAStoIFC.Add(objIdSelf.ToLongID(), ifcAssemblyProduct);
            }

            // Children without a product were never added, so if none of the children had been
            // converted, the aggregation receives an empty list.
            RelAggregatesIFC.AddRelAggregates(ifcAssemblyProduct, ifcAssemblyObjList);

            AddProperties(ifcAssemblyProduct as IfcProduct);

            return ifcAssemblyProduct;
        }

        /// <summary>
        /// The assembly gets a GUID of its own, because its main part already carries the object's
        /// GUID; it is named and typed after the main part's role.
        /// </summary>
        protected override IfcProduct CreateIfcProduct()
        {
            MainAlias mainObj = ASObject as MainAlias;
            IfcElementAssembly assembly = new IfcRootElementFactory<IfcElementAssembly>().MakeElement(mainObj.Role, null, ContextIFC.Instance.GetIfcGloballyUniqueId());
            assembly.ObjectType = mainObj.Role;
            assembly.AssemblyPlace = IfcAssemblyPlaceEnum.FACTORY;
            // USERDEFINED goes together with the ObjectType set above, which holds the main part's
            // role as the user-defined assembly type.
            assembly.PredefinedType = IfcElementAssemblyTypeEnum.USERDEFINED;
            return assembly;
        }

        protected override void AddProperties(IfcProduct ifcElementAssembly)
        {
            // Every property set below is built with this same default unit value.
            IfcUnit UnitStructure = default(IfcUnit);

            MainAlias assemblyAS = ASObject as MainAlias;

            // Write Pset (only if parameters are not empty)
            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new List<IfcObject>() { ifcElementAssembly }, AISC_EM11_Psets.PieceIdentification(assemblyAS, UnitStructure, true));
            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new List<IfcObject>() { ifcElementAssembly }, AISC_EM11_Psets.DrawingNumber(assemblyAS, UnitStructure));
            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new List<IfcObject>() { ifcElementAssembly }, AISC_EM11_Psets.VersionInformation(assemblyAS, UnitStructure));
            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new List<IfcObject>() { ifcElementAssembly }, AISC_EM11_Psets.SchedulingInformation(assemblyAS, UnitStructure));
            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new List<IfcObject>() { ifcElementAssembly }, AISC_EM11_Psets.ToleranceForLayout(assemblyAS, UnitStructure));
            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new List<IfcObject>() { ifcElementAssembly }, AISC_EM11_Psets.Material(assemblyAS, UnitStructure));

            // Besides its property sets, the assembly is entered into the context's material
            // dictionary together with its main object, in the same way beams are.
            ContextIFC.Instance.AddToMaterialDict(assemblyAS, ifcElementAssembly);

            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new List<IfcObject>() { ifcElementAssembly }, AISC_EM11_Psets.StatusInformation(assemblyAS, UnitStructure));
        }

        public override FilerObject.eObjectType GetElementType()
        {
            return FilerObject.eObjectType.kAssemblySubEntity;
        }
    }
}
