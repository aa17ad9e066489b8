/*
 * Turns the features attached to a part into IFC geometry. Holes and notches become opening
 * elements, each paired with a label, which the caller receives. Generic cut features are instead
 * folded into the part's own shape as a chain of boolean differences against half-space solids.
 * BuildIfcFeatures drives the loop and calls CreateShotening once per cut, passing the growing
 * clipping result through each call. At the end it replaces the representation's items with that
 * result.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using IFC2X3;
using System.Collections.Generic;

namespace IFCPlugin
{
    partial class FeatureConverter
    {
        /// <summary>
        /// Chains the cuts. On the first call, the passed-in result object is filled in as the
        /// extruded solid minus a half-space. On later calls, a new result is created whose first
        /// operand is the previous result, so three cuts give ((solid − h1) − h2) − h3.
        /// </summary>
        public static IfcBooleanClippingResult CreateShotening(Matrix3d matFeatPlacement, bool bFirstTime, IfcBooleanClippingResult booleanClippingResult, IfcSweptAreaSolid extrudedSolid)
        {
            IfcBooleanClippingResult resultIfcShotening;
            // The plane's normal is the z axis of the feature placement. With AgreementFlag true,
            // the half-space lies on the side the normal points away from, and that side is what
            // the DIFFERENCE below removes.
            IfcHalfSpaceSolid halfSpaceSolid = new IfcHalfSpaceSolid
            {
                BaseSurface = new IfcPlane
                {
                    Position = matFeatPlacement.ToIfcAxis2Placement3D()
                },
                AgreementFlag = true
            };

            if (bFirstTime)
            {
                resultIfcShotening = booleanClippingResult;
                resultIfcShotening.FirstOperand = new IfcBooleanOperand { Value = extrudedSolid };
            }
            else
            {
                resultIfcShotening = new IfcBooleanClippingResult();
                resultIfcShotening.FirstOperand = new IfcBooleanOperand { Value = booleanClippingResult };
            }

            resultIfcShotening.Operator = IfcBooleanOperator.DIFFERENCE;
            resultIfcShotening.SecondOperand = new IfcBooleanOperand { Value = halfSpaceSolid };
            // Every link in the chain is registered, including the reused first object.
            EbInstanceModel.EarlyBindingInstanceModel.Add(resultIfcShotening);
            return resultIfcShotening;
        }


        public static IEnumerable<System.Tuple<IfcFeatureElementSubtraction, string>> BuildIfcFeatures(
                                                IEnumerable<ObjectId> feats, Matrix3d matPosInverse,
            bool bParentIsMirrored, IfcShapeRepresentation shapeRepresentation, IfcSweptAreaSolid extrudedSolid)
        {
            List<System.Tuple<IfcFeatureElementSubtraction, string>> ifcFeatures = new List<System.Tuple<IfcFeatureElementSubtraction, string>>();
            // Placeholder that the first generic cut fills in place rather than replaces.
            IfcBooleanClippingResult booleanClippingResult = new IfcBooleanClippingResult();
            bool isFirst = true;
            foreach (ObjectId objectIdFeat in feats)
            {
                // Entries that do not open as a FeatureObject, or that have no recipe, are skipped
                // and produce no output.
                FeatureObject feature = DatabaseManager.Open(objectIdFeat) as FeatureObject;
                if (feature == null) continue;

                IBodyRecipe bRecipe = feature.Recipe;
                if (bRecipe == null) continue;

                Matrix3d matFeatRelPos = bRecipe.Mat2WCS;
                // Premultiplying by matPosInverse expresses the feature's world matrix relative to
                // the frame that matPosInverse inverts.
                Matrix3d matFeatAbsPosMatrix = matPosInverse * matFeatRelPos;

                switch (bRecipe.Type)
                {
                    case eRecipeType.eHoleBody:
                        {
                            string name = "Opening";
                            foreach (IfcOpeningElement openingElementNext in FeatureConverter.CreateOpening(feature, matFeatAbsPosMatrix, bRecipe, name))
                            {
                                // Holes and notches both produce openings named Opening; only the
                                // paired label tells them apart.
                                ifcFeatures.Add(new System.Tuple<IfcFeatureElementSubtraction, string>(openingElementNext, "Hole"));
                            }
                        }
                        break;
                    case eRecipeType.eNotchBody:
                        {
                            string name = "Opening";
                            foreach (IfcOpeningElement openingElementNext in FeatureConverter.CreateOpening(feature, matFeatAbsPosMatrix, bRecipe, name))
                            {
                                ifcFeatures.Add(new System.Tuple<IfcFeatureElementSubtraction, string>(openingElementNext, "Contour Cut"));
                            }
                        }
                        break;
                    case eRecipeType.eGenericGK:
                        // Marks the representation so that its items are swapped for the clipping
                        // result after the loop.
                        shapeRepresentation.RepresentationType = "Clipping";
                        booleanClippingResult = CreateShotening(matFeatAbsPosMatrix, isFirst, booleanClippingResult, extrudedSolid);
                        isFirst = false;
                        break;
                    default:
                        // Any other recipe type produces nothing.
                        continue;
                }
            }

            // Items are replaced as a whole, so the chained result becomes the only item, and the
            // extruded solid is reached only through it as the first operand.
            if ((string)shapeRepresentation.RepresentationType == "Clipping")
                shapeRepresentation.Items = new List<IfcRepresentationItem> { booleanClippingResult };

            return ifcFeatures;
        }

    }
}
