// Stand-in for the visual-programming host's DynamoViewModel: the UI's view of a model (no UI is
// shown here; it only exists while the model was started with UI).
using Dynamo.Models;

namespace Dynamo.ViewModels
{
    public class DynamoViewModel
    {
        public DynamoViewModel(DynamoModel model) { Model = model; }

        public DynamoModel Model { get; }
    }
}
