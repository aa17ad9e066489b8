// Stand-in for the host reinforcement kernel's RVTReinforcementFilletingOptions: how bends are drawn.
namespace ReinforcementUtilities
{
    public enum RVTReinforcementFilletingOptions { OFF = 0, Sketch, NonTweakedAsIs, UpdateShowingHooks, FilleratedHooks }
}
