// Stand-in for the host's DockablePaneId: the GUID of a dockable pane.
using System;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.UI
{
    public class DockablePaneId : IEquatable<DockablePaneId>
    {
        public DockablePaneId(Guid guid) { Guid = guid; }

        /// <summary>From the eleven numbers of a GUID written as hexadecimal literals ("0x8e0858a8, 0xd479, ...").</summary>
        internal DockablePaneId(string guidParts)
        {
            ulong[] n = guidParts.Split(',').Select(s => ulong.Parse(s.Trim().Substring(2), NumberStyles.HexNumber)).ToArray();
            Guid = new Guid((uint)n[0], (ushort)n[1], (ushort)n[2], (byte)n[3], (byte)n[4], (byte)n[5], (byte)n[6], (byte)n[7], (byte)n[8], (byte)n[9], (byte)n[10]);
        }

        public Guid Guid { get; }
        public bool Equals(DockablePaneId other) => other != null && other.Guid == Guid;
        public override bool Equals(object obj) => Equals(obj as DockablePaneId);
        public override int GetHashCode() => Guid.GetHashCode();
    }
}
