/*
 * Exports a beam's body as boundary-representation solids taken from its detailed modeler bodies,
 * instead of as a profile extrusion. It overrides BuildIFCRepresentations, which in
 * BeamConverter.Convert supplies the product's body, placement and openings. Here the placement is
 * identity and the opening list is empty.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Modeler;
using Autodesk.AdvanceSteel.Profiles;
using Autodesk.AdvanceSteel.Geometry;
using System;
using IFC2X3;
using System.Collections.Generic;
using Autodesk.AdvanceSteel.CADLink.Database;

namespace IFCPlugin
{
    /// <summary>
    /// For curved beams
    /// </summary>
    internal class BeamPolyConverterCoordinationView : BeamConverterCoordinationView
    {
        public BeamPolyConverterCoordinationView(Beam obj) : base(obj)
        {

        }

        protected override List<IfcRepresentation> BuildIFCRepresentations(Beam beamAS, out Matrix3d matBeamPosWCS, out IEnumerable<Tuple<IfcFeatureElementSubtraction, string>> openings)
        {
            // With an identity placement, the Brep coordinates from the modeler bodies are used
            // just as they come.
            matBeamPosWCS = Matrix3d.kIdentity;

            IfcShapeRepresentation ifcShapeRepresent = new IfcShapeRepresentation();
            List<IfcRepresentation> ifcRepresentList = new List<IfcRepresentation>() { (IfcRepresentation)ifcShapeRepresent };

            (ifcShapeRepresent as IfcRepresentation).ContextOfItems = ContextIFC.Instance.IfcGeometricRepresentationContext;
            (ifcShapeRepresent as IfcRepresentation).RepresentationIdentifier = "Body";
            (ifcShapeRepresent as IfcRepresentation).RepresentationType = "Brep";
            (ifcShapeRepresent as IfcRepresentation).Items = new List<IfcRepresentationItem>();

            ModelerBody[] ASBodies;
            // Each detailed body becomes one Brep item in the single Body representation.
            beamAS.GetModelerBodyList(BodyContext.eBodyContext.kDetailed, out ASBodies);

            foreach (ModelerBody ASBody in ASBodies)
            {
                (ifcShapeRepresent as IfcRepresentation).Items.Add(PropertiesUtils.ConvertModelerToIfcBrep(ASBody));
            }

            // Features produce no separate openings here; an empty list is handed back for the
            // void relations.
            openings = new List<Tuple<IfcFeatureElementSubtraction, string>>();

            return ifcRepresentList;
        }

        public override FilerObject.eObjectType GetElementType()
        {
            return FilerObject.eObjectType.kBeamPolyEntity;
        }
    }
}
