using System.IO;

namespace Jalranix.ZALRERIO.MachineData
{
    /// <summary>
    /// Data transfer object.
    /// </summary>
    public class CamExportOptions : ICamExportIntOptions
    {
        /// <summary>
        /// Produce a single file or multiple files.
        /// </summary>
        public bool MultipleElementsInOneFile { get; set; }

        /// <summary>
        /// How to handle target files if they already exist.
        /// </summary>
        public CamIntOverwriteMode OverwriteMode { get; internal set; }

        /// <summary>
        /// Export directory.
        /// </summary>
        public DirectoryInfo TargetDirectory { get; set; }

        /// <summary>
        /// Export products into product type subfolders.
        /// </summary>
        public bool SubdirectoryPerProductType { get; internal set; }

        /// <summary>
        /// Export pxml 1.3 files.
        /// </summary>
        public bool ExportPxml13 { get; internal set; }

        /// <summary>
        /// Export uni.cam 5.2 files.
        /// </summary>
        public bool ExportUniCam52 { get; internal set; }

        /// <summary>
        /// Export uni.cam 6 files.
        /// </summary>
        public bool ExportUniCam6 { get; internal set; }

        /// <summary>
        /// Export UXML files.
        /// </summary>
        public bool ExportUxml { get; internal set; }

        /// <summary>
        /// Determines whether multiple export formats are chosen.
        /// </summary>
        /// <returns>True if more than one export format is chosen.</returns>
        public bool MultipleFormats
        {
            // The four format flags are the only ones checked. FileFormat and
            // ExportRebarWithGenCam are not counted.
            get { return IsMoreThanOneTrue(ExportPxml13, ExportUniCam52, ExportUniCam6, ExportUxml);
            }
        }

        /// <summary>
        /// Export rebar cages.
        /// </summary>
        public bool ExportRebarWithGenCam { get; internal set; }

        /// <summary>
        /// Does not do anything anymore.
        /// </summary>
        public bool TurnedElement { get; internal set; }

        /// <summary>
        /// Fix production table width.
        /// </summary>
        public double ProductionTableWidth { get; internal set; }

        /// <summary>
        /// Invalid. Use specifi options instead.
        /// </summary>
        public CamFileFormat FileFormat { get; set; }

        /// <summary>
        /// Counts the flags in a single pass and stops at the second true one, so the result does
        /// not depend on which formats are set. For example, (false, true, false, true) returns
        /// true at the fourth value, while (false, true, false, false) returns false.
        /// </summary>
        private bool IsMoreThanOneTrue(params bool[] values)
        {
            bool result = false;
            foreach (bool v in values)
            {
                // Here result means a true value has already been seen, so a true v is the second
                // one.
                if (v && result) return true;

                // After the first true, result stays true for the rest of the loop.
                result |= v;
            }
            // Reached only with zero or one true value, which also covers an empty array.
            return false;
        }
    }
}
