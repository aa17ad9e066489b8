/*
 * Returns an error message as JSON: NewError copies the exception's message, sets AutoClose to
 * false and serializes both fields.
 */
using Newtonsoft.Json;
using System;

namespace Autodesk.CoordinationModelUI.LinksManagement
{
  public class JSInteropObject
  {
    [JsonProperty]
    public string Error; 

    public bool AutoClose;

    public static string NewError(Exception e)
    {
      JSInteropObject result = new JSInteropObject();
      result.AutoClose = false;
      result.Error = e.Message;
      return JsonConvert.SerializeObject(result);
    }
  }
}
