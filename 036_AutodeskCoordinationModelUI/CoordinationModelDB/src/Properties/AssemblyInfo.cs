using System.Runtime.CompilerServices;

// The link manager (036) compares statuses with this assembly's resource strings.
[assembly: InternalsVisibleTo("Autodesk.CoordinationModelUI")]
