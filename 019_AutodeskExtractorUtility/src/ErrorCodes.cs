namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// Status codes reported for each part of an extraction. SUCCESS and NoError are one value.
    /// </summary>
    public enum ErrorCodes
    {
        SUCCESS = 0,
        NoError = SUCCESS,
        Undefined,
        InternalError,
        InvalidArgument,
        MissingSeedRVTFileError,
        RequiredServiceNotAvailable,
        PROCESS_REVIT_COMMAND_RETURN_FAILED,
        ExportIgnoredElement,
    }

    /// <summary>
    /// Where the property database goes: a local sqlite file, a cloud urn, or nowhere.
    /// </summary>
    public enum PropertyDbStorageType
    {
        None,
        Sqlite,
        Urn,
    }

    /// <summary>
    /// Supplies the job index file.
    /// </summary>
    public interface IIndexJsonManager
    {
        string IndexJsonFilePath { get; }

        string IndexJsonContend { get; }
    }

    /// <summary>
    /// Tells whether a kind of conversion may run several at once, and how many.
    /// </summary>
    public interface IParallelismProvider
    {
        bool IsEnabled { get; }

        int Parallelism { get; }
    }
}
