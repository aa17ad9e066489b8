/*
 * Fills the STEP header section of the exported file from the export's view description, the
 * project's creation time and the product's identification constants, and declares the IFC2X3
 * schema. In autotest mode the author string is left empty. The time stamp and preprocessor
 * version are then overwritten with fixed values so that repeated test runs write the same header.
 */
using Autodesk.AdvanceSteel.Modelling;
using SchemaModel;
using EbInstanceModel;

namespace IFCPlugin
{
        class HeaderIFC
        {
            public static void CreateHeader(string filename, ObjectExport ifcExport)
            {
                string desc = ifcExport.GetDescription();
                int level = 2;
                int confLevel = 1;
                ProjectData prData = ProjectDataManager.GetProjectData();
                string name = "";
                string timeStamp = prData.GetData(ProjectData.eID.CREATION_TIME);
                string authorString = ContextIFC.Instance._bAutoTest ? "" : ConstantsIFC.originatingSystem;
                string auth = ConstantsIFC.authorization;
                string schema = SchemaModel.RegisteredSchema.IFC2X3.ToString();
                HeaderSection.SetHeader(desc, level, confLevel, filename, name, timeStamp, authorString, auth, schema);
                if (ContextIFC.Instance._bAutoTest)
                {
                    (HeaderSection.FileName.TIME_STAMP as STRING).Value = "2015-01-01T12:00:00";
                    HeaderSection.FileName.PREPROCESSOR_VERSION.Value = null;
                }
            }
        }
}
