namespace RVT2LMV
{
    /// <summary>
    /// The name and size of a model (a linked file), as written to the extractor's manifest.
    /// </summary>
    public class ModelInformation
    {
        public string ModelName { get; set; }

        /// <summary>
        /// Size in MB; 0 when the file was not found.
        /// </summary>
        public double ModelSize { get; set; }
    }
}
