// Stand-in for the player framework's PlayerItemDescriptor: one request of the player program,
// queued on the host side until the host runs it.
namespace DynamoPlayer
{
    public class PlayerItemDescriptor
    {
        public enum ProcessingStatus { Waiting, WaitingDynamoUIReady, InProgress, Done, Failed }

        public PlayerItemDescriptor(int id, string kind, string argument)
        {
            Id = id;
            Kind = kind;
            Argument = argument;
            Status = kind == "dynamo" ? ProcessingStatus.WaitingDynamoUIReady : ProcessingStatus.Waiting;
        }

        public int Id { get; }

        /// <summary>"workspace" (run a graph file), "select" (a graph file and an input node's id), "dynamo" (open the UI).</summary>
        public string Kind { get; }

        public string Argument { get; }

        public ProcessingStatus Status { get; set; }
    }
}
