using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MiniAlert.Models
{
    /// <summary>同步信息</summary>
    [DataContract]
    public class Sync
    {
        /// <summary>序列号</summary>
        [DataMember(Name = "recordId")]
        public int RecordId { get; set; }

        /// <summary>用户账号</summary>
        [DataMember(Name = "userId")]
        public string UserId { get; set; }

        /// <summary>时间</summary>
        [DataMember(Name = "inTime")]
        public DateTime InTime { get; set; }

        /// <summary>备注</summary>
        [DataMember(Name = "memo")]
        public string Memo { get; set; }

        /// <summary>日程列表</summary>
        [DataMember(Name = "events")]
        public List<Event> Events { get; set; }

        /// <summary>任务列表</summary>
        [DataMember(Name = "tasks")]
        public List<Task> Tasks { get; set; }
    }
}
