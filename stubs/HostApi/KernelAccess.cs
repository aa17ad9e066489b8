// Stand-in for the host's own reinforcement kernel reaching into the API layer: it moves the
// curves of the graphics it makes in place.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ReinforcementUtilities")]
