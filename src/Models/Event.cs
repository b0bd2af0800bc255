/*
 * Schedule entry carried in a Sync list, with its JSON keys taken from the DataMember names;
 * sorting a list of events orders them by ascending SortOrder.
 */
using System;
using System.Runtime.Serialization;

namespace MiniAlert.Models
{
    [DataContract]
    public class Event : IComparable<Event>
    {
        [DataMember(Name = "iD")]
        public string ID { get; set; }
        [DataMember(Name = "type")]
        public string Type { get; set; }
        [DataMember(Name = "date")]
        public string Date { get; set; }
        [DataMember(Name = "time")]
        public string Time { get; set; }
        [DataMember(Name = "content")]
        public string Content { get; set; }

        [DataMember(Name = "sortOrder")]
        public int SortOrder { get; set; }

        public int CompareTo(Event other)
        {
            return this.SortOrder.CompareTo(other.SortOrder);
        }
    }
}
