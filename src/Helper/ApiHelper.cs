/*
 * Sends JSON requests to a server whose base address comes from the MINIALERT_API_URL environment
 * variable or a built-in default, and turns failed responses into readable messages. Each call
 * builds a fresh HttpClient through GetHttpClient, which, unless anonymous access is requested,
 * needs the shared static LoginInfo to be set first and sends its UserId and Password as Basic
 * credentials. GetAsync deserializes successful bodies and throws on failure. PostAsync returns
 * the raw response and only rewrites its ReasonPhrase through SetReasonPhrase and GetErrorMessage.
 */
using MiniAlert.Models;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace MiniAlert.Helper
{
    /// <summary>API帮助类</summary>
    public class ApiHelper
    {
        /// <summary>登陆信息</summary>
        public static LoginInfo LoginInfo { get; set; }

        /// <summary>是否登陆</summary>
        public static bool IsLogin
        {
            get
            {
                // Only UserId is checked, so a LoginInfo with an empty Password still counts as
                // logged in.
                return LoginInfo != null && !string.IsNullOrEmpty(LoginInfo.UserId);
            }
        }

        /// <summary>Get方式调用API</summary>
        /// <typeparam name="T">响应内容的类型</typeparam>
        /// <param name="url">请求地址</param>
        /// <param name="allowAnonymous">是否允许匿名访问</param>
        public async static Task<T> GetAsync<T>(string url,bool allowAnonymous=false)
        {
            using (var client = GetHttpClient(allowAnonymous))
            {
                try
                {
                    // The url is appended directly to ApiBaseAddress, so with the default address
                    // ending in a slash, "events" becomes the base followed by "events".
                    using (var response = await client.GetAsync(ApiBaseAddress + url))
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            return await GetResponseMessage<T>(response);
                        }
                        else if (response.StatusCode == HttpStatusCode.NotFound)
                        {
                            // A 404 is not an error here: reference types come back as null and
                            // value types as their default, such as 0 for int.
                            return default(T);
                        }
                        // Any other failure status throws with the text built by GetErrorMessage,
                        // which reads the response body.
                        throw new ApplicationException(await GetErrorMessage(response));
                    }
                }
                catch (HttpRequestException ex)
                {
                    // When the request failure wraps an inner exception, that inner exception is
                    // rethrown, so callers see the underlying network error instead of the
                    // wrapper.
                    if (ex.InnerException != null)
                    {
                        throw ex.InnerException;
                    }
                    throw ex;
                }
                catch (ApplicationException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }


        /// <summary>Post方式调用API</summary>
        /// <typeparam name="T">消息主体的类型</typeparam>
        /// <param name="t">消息主体</param>
        /// <param name="url">API地址</param>
        /// <returns></returns>
        public async static Task<HttpResponseMessage> PostAsync<T>(T t, string url, bool allowAnonymous = false)
        {
            using (var client = GetHttpClient(allowAnonymous))
            {
                HttpContent content = new StringContent(JsonConvert.SerializeObject(t), Encoding.UTF8, "application/json");                
                // PostAsync does not throw on an error status; callers check the returned status
                // and read the rewritten ReasonPhrase.
                HttpResponseMessage result = await client.PostAsync(ApiBaseAddress + url, content);
                await SetReasonPhrase(result);
                return result;
            }
        }


        /// <summary>类型转换</summary>
        /// <typeparam name="T">目标类型</typeparam>
        /// <param name="result">响应内容</param>
        public async static Task<T> GetResponseMessage<T>(HttpResponseMessage result)
        {            
            return JsonConvert.DeserializeObject<T>(await result.Content.ReadAsStringAsync());
        }


        /// <summary>获取HttpClient对象</summary>
        /// <param name="allowAnonymous">是否允许匿名访问</param>
        private static HttpClient GetHttpClient(bool allowAnonymous = false)
        {
            var httpClient = new HttpClient(new HttpClientHandler() { Proxy = new WebProxy() { UseDefaultCredentials = true } });
            httpClient.BaseAddress = new Uri(ApiBaseAddress);
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // This setting applies to the whole process, so every later request also sends its
            // body without waiting for a 100-Continue reply.
            ServicePointManager.Expect100Continue = false;
            if (!allowAnonymous)
            {
                if (!IsLogin)
                {
                    // The client is disposed here because the caller never receives it when this
                    // exception is thrown.
                    httpClient.Dispose();
                    throw new ApplicationException("登陆信息丢失，请重新登陆！");
                }
                // For example, UserId "u1" and Password "p" give the UTF-8 text "u1:p", which is
                // then Base64 encoded.
                var authorization = ToBase64(string.Format("{0}:{1}", LoginInfo.UserId, LoginInfo.Password));
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", authorization);
            }
            return httpClient;
        }


        /// <summary>设置自定义错误信息</summary>
        /// <param name="result">响应内容</param>
        private async static System.Threading.Tasks.Task SetReasonPhrase(HttpResponseMessage result)
        {
            var errorMessage = await GetErrorMessage(result);
            if (!string.IsNullOrWhiteSpace(errorMessage))
            {
                result.ReasonPhrase = errorMessage;
            }
        }


        /// <summary>获取异常消息</summary>
        /// <param name="result">响应内容</param>
        private async static Task<string> GetErrorMessage(HttpResponseMessage result)
        {
            // Only 200 and 204 count as no error; other success codes such as 201 fall through to
            // the body parsing below.
            if (result.StatusCode == HttpStatusCode.OK
                || result.StatusCode == HttpStatusCode.NoContent)
            {
                return string.Empty;
            }
            else if (result.StatusCode == HttpStatusCode.Unauthorized)
            {
                return "您没有权限操作该功能！";
            }
            else
            {
                var content = await result.Content.ReadAsStringAsync();
                if (string.IsNullOrEmpty(content))
                {
                    return "请求异常，请重试！";
                }
                if (result.StatusCode == HttpStatusCode.BadRequest)
                {
                    try
                    {
                        // A 400 body is expected to be a JSON string literal; if it is not, the
                        // raw body text is returned.
                        return JsonConvert.DeserializeObject<string>(content);
                    }
                    catch (Exception)
                    {
                        return content;
                    }
                }
                else
                {
                    try
                    {
                        // For other statuses the body is read as a ResponseMessage object, and
                        // only its Message field is shown. If parsing fails, the parser's own
                        // error text is returned.
                        var responseMessage = JsonConvert.DeserializeObject<ResponseMessage>(content);
                        if (responseMessage != null && !string.IsNullOrWhiteSpace(responseMessage.Message))
                        {
                            var des = "抱歉，请求异常，请联系管理员，谢谢！"
                                + Environment.NewLine + "异常详情："
                                + Environment.NewLine + responseMessage.Message;
                            return des;
                        }
                    }
                    catch (Exception ex)
                    {
                        return ex.Message;
                    }
                    return "抱歉，发生未知异常，请联系管理员，谢谢！";
                }
            }
        }


        /// <summary>Base64编码</summary>
        /// <param name="text">内容</param>
        private static string ToBase64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }


        /// <summary>API请求地址，环境变量 MINIALERT_API_URL 可指向其他地址</summary>
        static readonly string ApiBaseAddress = Environment.GetEnvironmentVariable("MINIALERT_API_URL") ?? "http://www.erp-service.example/";


        /// <summary>调用API的响应内容</summary>
        public class ResponseMessage
        {
            /// <summary>
            /// Only Message is read by GetErrorMessage; the other fields are filled by
            /// deserialization but not used here.
            /// </summary>
            public string Message { get; set; }

            public string ExceptionMessage { get; set; }

            public string ExceptionType { get; set; }

            public string StackTrace { get; set; }

        }
    }
}
