using System;

namespace MivoVel
{
    /// <summary>
    /// The buttons a ModalDialog shows; the values are the host task dialog's common buttons, so
    /// ModalDialog passes them on as they are.
    /// </summary>
    [Flags]
    public enum ModalDialogButtons
    {
        None = 0,
        Ok = 1,
        Cancel = 8,
        Retry = 16,
    }

    /// <summary>
    /// The button a ModalDialog was closed with; the values are the host task dialog's results.
    /// </summary>
    public enum ModalDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2,
        Retry = 4,
        Yes = 6,
        No = 7,
        Close = 8,
        CommandLink1 = 1001,
        CommandLink2 = 1002,
        CommandLink3 = 1003,
        CommandLink4 = 1004,
    }

    /// <summary>The command links of a ModalDialog; Show returns the same numbers as ModalDialogResult.</summary>
    public enum ModalDialogCommandLinkId
    {
        CommandLink1 = 1001,
        CommandLink2 = 1002,
        CommandLink3 = 1003,
        CommandLink4 = 1004,
    }
}
