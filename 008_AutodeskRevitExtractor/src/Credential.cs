/*
 * JSON-bound key and secret pair consumed when requesting tokens.
 */
using Newtonsoft.Json;

namespace Autodesk.RevitExtractor
{
  public class Credential
  {
    [JsonProperty("key")]
    public string Key { get; set; }
    [JsonProperty("secret")]
    public string Secret { get; set; }
  }
}
