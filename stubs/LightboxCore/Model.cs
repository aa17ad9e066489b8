// Stand-in for the change-tracking core library's model: linked references, their associations
// with elements, and the changes found between two versions of a reference.
using System.Collections.Generic;

namespace LightboxCore.Model
{
    /// <summary>A linked model: the cloud project and item (lineage) it comes from, and the last version read.</summary>
    public class Reference
    {
        public int Id { get; set; }
        public string ProjectId { get; set; }
        public string LineageId { get; set; }
        public int LastKnownVersion { get; set; }

        internal Reference Copy() => (Reference)MemberwiseClone();
    }

    /// <summary>An element tied to an object of a reference, as of a version of it.</summary>
    public class Association
    {
        public int ReferenceId { get; set; }
        public string ExternalId { get; set; }
        public int Version { get; set; }

        internal Association Copy() => (Association)MemberwiseClone();
    }

    public enum ChangeTypeEnum { None, Add, Del, Change }

    public class BoundingBox
    {
        public class Point
        {
            public double X { get; }
            public double Y { get; }
            public double Z { get; }

            public Point(double x, double y, double z)
            {
                X = x;
                Y = y;
                Z = z;
            }
        }

        public Point Min { get; }
        public Point Max { get; }

        public BoundingBox(Point min, Point max)
        {
            Min = min;
            Max = max;
        }
    }

    public class PropertyChange
    {
        public string Category { get; set; }
        public string Name { get; set; }
        public string From { get; set; }
        public string To { get; set; }
    }

    /// <summary>How one object of a reference changed.</summary>
    public class ChangeInfo
    {
        public int ReferenceId { get; set; }
        public string ExternalId { get; set; }
        public ChangeTypeEnum ChangeType { get; set; }
        public List<PropertyChange> PropertyChanges { get; } = new List<PropertyChange>();
        /// <summary>The box before and after; the second is null where the object has none now.</summary>
        public KeyValuePair<BoundingBox, BoundingBox> GeomChange { get; set; }

        public ChangeInfo() { }

        public ChangeInfo(int referenceId, string externalId, ChangeTypeEnum changeType)
        {
            ReferenceId = referenceId;
            ExternalId = externalId;
            ChangeType = changeType;
        }

        public void AddPropertyChange(string category, string name, string from, string to)
        {
            PropertyChanges.Add(new PropertyChange { Category = category, Name = name, From = from, To = to });
        }
    }

    /// <summary>The changes of a reference between two of its versions.</summary>
    public class Changes
    {
        public int ReferenceId { get; }
        public int CurrentVersion { get; }
        public int PreviousVersion { get; }
        public List<ChangeInfo> ElementChanges { get; set; } = new List<ChangeInfo>();

        public Changes(int referenceId, int currentVersion, int previousVersion)
        {
            ReferenceId = referenceId;
            CurrentVersion = currentVersion;
            PreviousVersion = previousVersion;
        }
    }

    /// <summary>The changes of a reference not yet acknowledged, by kind.</summary>
    public class ChangesStatus
    {
        public List<ChangeInfo> Added { get; } = new List<ChangeInfo>();
        public List<ChangeInfo> Modified { get; } = new List<ChangeInfo>();
        public List<ChangeInfo> Deleted { get; } = new List<ChangeInfo>();
    }
}
