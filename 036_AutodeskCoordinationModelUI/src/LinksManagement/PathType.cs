namespace Autodesk.CoordinationModelUI.LinksManagement
{
  /// <summary>A choice of the Path Type column: the stored name and the text shown for it.</summary>
  public class PathType
  {
    public string Name { get; set; }
    public string DisplayedName { get; set; }

    public override bool Equals(object obj)
    {
      return obj is PathType other && other.Name == Name;
    }

    public override int GetHashCode()
    {
      return Name == null ? 0 : Name.GetHashCode();
    }
  }
}
