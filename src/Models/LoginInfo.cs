using System.Runtime.Serialization;

namespace MiniAlert.Models
{
    /// <summary>登陆信息</summary>
    [DataContract]
    public class LoginInfo
    {
        /// <summary>用户账号</summary>
        [DataMember(Name = "userId")]
        public string UserId { get; set; }

        /// <summary>密码</summary>
        [DataMember(Name = "password")]
        public string Password { get; set; }

        /// <summary>用户名</summary>
        [DataMember(Name = "userName")]
        public string UserName { get; set; }

        /// <summary>公司账号</summary>
        [DataMember(Name = "companyId")]
        public string CompanyId { get; set; }

        /// <summary>公司名字</summary>
        [DataMember(Name = "companyName")]
        public string CompanyName { get; set; }

        /// <summary>异常信息</summary>
        [DataMember(Name = "errorMessage")]
        public string ErrorMessage { get; set; }

    }
}
