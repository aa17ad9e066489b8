using Autodesk.Revit.SSONET;

namespace Autodesk.CoordinationModelDB
{
  /// <summary>Cloud models need the user signed in to the host's web services.</summary>
  public static class Authenticator
  {
    public static bool IsLoginValid()
    {
      return AdWebServices.IsLoggedIn();
    }
  }
}
