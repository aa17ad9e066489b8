namespace ReinforcementUtilities { public class ReinfUtilitiesWrapper {} public class ListeningDimensionInfo {} public class BendingDetailInternals { public class RebarUtils {} public class ReinfSubelement {} } }
namespace Autodesk.Reinforcement.Utilities { class X {} }
