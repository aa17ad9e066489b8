/*
 * Defines the JSON shapes DocumentEventObserver sends for tree status and tree items. Each
 * JsonProperty attribute fixes the key the page sees, for example selections is serialized as
 * "Selections".
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ProjectBrowser
{
    public class TreeStatus
    {
        [JsonProperty("Selections")]
        public List<int> selections {
            get; set;
        }
        [JsonProperty("ActiveItems")]
        public List<int> ActiveItems
        {
            get; set;
        }
        [JsonProperty("ExpandedItems")]
        public List<int> ExpandedItems
        {
            get; set;
        }
        /// <summary>
        /// Set to -1 when the event did not ask for a scroll.
        /// </summary>
        [JsonProperty("FirstVisibleIndex")]
        public int FirstVisibleIndex
        {
            get; set;
        }
        /// <summary>
        /// Not assigned by GetBrowserItemTreeStatus, so it is sent as false.
        /// </summary>
        [JsonProperty("ShouldScroll")]
        public bool ShouldScroll
        {
            get; set;
        }
    }
    public class TreeItemData
    {
        [JsonProperty("title")]
        public string TreeItemTitle
        {
            get; set;
        }
        [JsonProperty("id")]
        public int TreeItemId
        {
            get; set;
        }
        [JsonProperty("type")]
        public int TreeItemType
        {
            get; set;
        }
        /// <summary>
        /// Filled from the provider's parent index.
        /// </summary>
        [JsonProperty("data")]
        public int ParentOrOtherData
        {
            get; set;
        }
        /// <summary>
        /// Filled from the provider's state image index for the document.
        /// </summary>
        [JsonProperty("stateIdx")]
        public int StateImageIdx
        {
            get; set;
        }
        [JsonProperty("typeForImage")]
        public int TypeForImage
        {
            get; set;
        }
        [JsonProperty("canExpandByDoubleClick")]
        public bool CanExpandByDoubleClick
        {
            get; set;
        }

        [JsonProperty("isEdited")]
        public bool isEdited
        {
            get; set;
        }
    }
}
