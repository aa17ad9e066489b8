// Stand-in for the host's IExternalService.
using System.Collections.Generic;

namespace Autodesk.Revit.DB.Collaborate.Interface
{
    public class IExternalService
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public Dictionary<string, object> Data { get; set; }
    }
}
