using System;

namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// The base class of all parallelism providers that support simultaneous conversions.
    /// Note that not all kinds of files support simultaneous conversions.
    /// </summary>
    public abstract class AbstractParallelismProvider: IParallelismProvider
    {
        /// <summary>
        /// The index JSON object of which the export format settings affect the convert parallelism.
        /// </summary>
        protected readonly IndexJson Index;

        /// <summary>
        /// The format to export such as svf, dwfx, etc.
        /// </summary>
        protected readonly string ExportToType;

        /// <summary>
        /// Constructs a new instance of <see cref="AbstractParallelismProvider"/> with the index JSON object
        /// and the export format.
        /// </summary>
        /// <param name="index">
        /// The index JSON object of which the export format settings affect the convert parallelism.
        /// </param>
        /// <param name="exportToType">
        /// The format to export such as svf, dwfx, etc.
        /// </param>
        protected AbstractParallelismProvider(IndexJson index, string exportToType)
        {
            // A null index is replaced with an empty one so IsEnabled can always call into it; no
            // null checks are needed later.
            this.Index = index ?? new IndexJson((string)null);
            this.ExportToType = exportToType;
        }

        /// <summary>
        /// See <see cref="IParallelismProvider.IsEnabled"/>.
        /// </summary>
        public virtual bool IsEnabled
        {
            // A null or empty export type disables the provider before the index is consulted.
            get { return !string.IsNullOrEmpty(this.ExportToType) && this.Index.IsExportFormatEnabled(this.ExportToType); }
        }

        /// <summary>
        /// See <see cref="IParallelismProvider.Parallelism"/>.
        /// </summary>
        public virtual int Parallelism
        {
            // Every provider shares the single MaxParallelism setting unless a subclass overrides
            // this.
            get { return Config.MaxParallelism; }
        }
    }
}
