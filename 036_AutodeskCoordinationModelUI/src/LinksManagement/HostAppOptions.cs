/*
 * Options read from JSON under lowercase names. ShowSettingsPanel defaults to true when the JSON
 * omits it, and the list and dictionary stay null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Autodesk.CoordinationModelUI.LinksManagement
{
  internal class HostAppOptions
  {
    [JsonProperty(PropertyName = "debugmodes")]
    public List<string> DebugModes { get; set; }

    [JsonProperty(PropertyName = "showsettingspanel")]
    public bool ShowSettingsPanel { get; set; } = true;

    [JsonProperty(PropertyName = "positioningoptions")]
    public Dictionary<int, string> PositioningOptions { get; set; }
  }
}
