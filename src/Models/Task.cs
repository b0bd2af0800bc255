/*
 * To-do item carried in a Sync list, with its JSON keys taken from the DataMember names; sorting a
 * list of tasks orders them by ascending SortOrder.
 */
using System;
using System.Runtime.Serialization;

namespace MiniAlert.Models
{
    [DataContract]
    public class Task : IComparable<Task>
    {
        [DataMember(Name = "iD")]
        public string ID { get; set; }
        [DataMember(Name = "inDate")]
        public string InDate { get; set; }
        [DataMember(Name = "editDate")]
        public string EditDate { get; set; }
        [DataMember(Name = "status")]
        public string Status { get; set; }
        [DataMember(Name = "title")]
        public string Title { get; set; }
        [DataMember(Name = "sortOrder")]
        public int SortOrder { get; set; }

        public int CompareTo(Task other)
        {
            return this.SortOrder.CompareTo(other.SortOrder);
        }
    }
}
