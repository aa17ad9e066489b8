/*
 * Defines -1 as the shared default for an unset identifier, such as LastUsedProjectId.
 */
namespace RunEnergySimulationLib
{
    public static class CeaConstants
    {
        public const int ID_UNDEFINED = -1;
    }
}
