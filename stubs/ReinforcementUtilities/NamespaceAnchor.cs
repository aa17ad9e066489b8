// Stand-in for the reinforcement kernel's Autodesk.Reinforcement.Utilities namespace, which 020
// imports but whose types nothing calls.
namespace Autodesk.Reinforcement.Utilities { internal static class NamespaceAnchor { } }
