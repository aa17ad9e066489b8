namespace Revit.PrintHarness
{
    /// <summary>
    /// Names and fixed answers of the pipe between Print Harness and the add-in inside the host.
    /// </summary>
    public static class PHPipeInfo
    {
        public const string PHPipeName = "PrintHarnessPipe";
        // Separates the command from its GUID.
        public const string SeparatorGUID = "|";
        // Ends a message whose sender wants the answer before the message is handled.
        public const string NoWaitMsgBackID = "|NoWaitForCallBack";
        // Answer to a post message.
        public const string OkStringGUID = "adbae551-89c5-41b4-afc2-2a4e4ff08600";
        // Answer to a question that has an empty answer.
        public const string EmptyStringGUID = "2627d437-b539-49f8-bdfc-0f857999dead";
    }
}
