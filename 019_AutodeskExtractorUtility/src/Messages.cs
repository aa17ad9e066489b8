using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// A message between the extractor processes; its JSON carries its kind in "type".
    /// </summary>
    public abstract class Message
    {
        [JsonProperty("type")]
        public string Type => GetType().Name;
    }

    /// <summary>
    /// Tells the helper processes whether the property database is ready.
    /// </summary>
    public class DBTaskObjectIDsMsg : Message
    {
        public bool ready;

        public DBTaskObjectIDsMsg(bool ready)
        {
            this.ready = ready;
        }
    }

    /// <summary>
    /// Sent by a helper process with the elements it found in each view it exported.
    /// </summary>
    public class ViewableIdMsg : Message
    {
        public Dictionary<string, List<string>> ViewUniqueIdElemUniqueIdsMap { get; set; } = new Dictionary<string, List<string>>();
    }

    public class Export2DTimeoutNotification : Message
    {
    }

    public class Export2DFailedNotification : Message
    {
    }

    /// <summary>
    /// The status of one part of the job.
    /// </summary>
    public class StatusReportMsg : Message
    {
        public string Message { get; set; }

        public ErrorCodes ErrorCode { get; set; }

        public string Code { get; set; }

        public string FilePath { get; set; }

        public Dictionary<string, string> FileProperties { get; set; }

        public bool Completed { get; set; }
    }

    public class SubmitJobMsg : Message
    {
        public ConvertionOptions Options { get; set; }
    }

    public class StatusRequestMsg : Message
    {
    }

    public delegate void SubmitJobEvent(object sender, SubmitJobMsg job);

    public delegate void StatusRequestEvent(object sender, StatusRequestMsg request);

    /// <summary>
    /// Makes the messages and turns them to and from JSON.
    /// </summary>
    public static class MessageFactory
    {
        private static readonly System.Type[] Kinds =
        {
            typeof(DBTaskObjectIDsMsg), typeof(ViewableIdMsg), typeof(Export2DTimeoutNotification),
            typeof(Export2DFailedNotification), typeof(StatusReportMsg), typeof(SubmitJobMsg), typeof(StatusRequestMsg),
        };

        public static string ToJson(Message message) => JsonConvert.SerializeObject(message);

        /// <summary>
        /// Null when the text is no JSON object or names no known kind.
        /// </summary>
        public static Message FromJson(string json)
        {
            try
            {
                var obj = JObject.Parse(json);
                var name = (string)obj["type"];
                foreach (var kind in Kinds)
                {
                    if (kind.Name == name)
                        return (Message)obj.ToObject(kind);
                }
            }
            catch (JsonException)
            {
            }
            return null;
        }

        public static StatusReportMsg PartComplete(string filePath, Dictionary<string, string> fileProperties)
        {
            return new StatusReportMsg { Message = "Part complete: " + filePath, ErrorCode = ErrorCodes.NoError, FilePath = filePath, FileProperties = fileProperties };
        }

        public static StatusReportMsg Completed()
        {
            return new StatusReportMsg { Message = "Completed", ErrorCode = ErrorCodes.NoError, Completed = true };
        }

        public static StatusReportMsg Error(string message, ErrorCodes errorCode)
        {
            return new StatusReportMsg { Message = message, ErrorCode = errorCode, Code = "ERROR" };
        }
    }
}
