namespace AnalyticalAutomation
{
    /// <summary>
    /// The kind of physical element an analytical panel stands for, as found from its structural role
    /// and the wall and floor types that match it.
    /// </summary>
    public enum AnalyticalPanelMatchingTypeEnum
    {
        None,
        Wall,
        Floor
    }
}
