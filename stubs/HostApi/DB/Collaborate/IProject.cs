// Stand-in for the host's IProject.
using System.Collections.Generic;

namespace Autodesk.Revit.DB.Collaborate.Interface
{
    public class IProject
    {
        public string Name { get; set; }
        public string Id { get; set; }
        public List<IExternalService> ExternalServices { get; set; }
    }
}
