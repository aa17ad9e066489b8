/*
 * Names the tasks an external event can run, with fixed integer values.
 */
namespace ModelBrowser.ExternalEvents
{
    public enum ExternalEventTaskType
    {
        StartWorksharingAndCreateWorksets = 0,
        SaveProjectToA360 = 1
    }
}
