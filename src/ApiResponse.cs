using System.Net;
using System.Text.Json.Serialization;
namespace velrora.pro.api
{
    public class ApiResponse<T>
    {
        public HttpStatusCode Code { get; set; }

        public T? Model { get; set; } //that is Result Object

        /// <summary>
        /// Refresh Token (optional)
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? RefreshToken { get; set; }

        /// <summary>
        /// Error message. Empty if success
        /// </summary>
        public string ErrorMessage { get; set; } = string.Empty; 

        public ApiResponse()
        {
        }

        public static ApiResponse<T> Create(HttpStatusCode code)
        {
            return new ApiResponse<T>() { Code = code };
        }

        public ApiResponse<T> With(T model)
        {
            Model = model;
            return this;
        }

        public ApiResponse<T> With(string message)
        {
            ErrorMessage = message;
            return this;
        }

        public ApiResponse<T> WithToken(string token)
        {
            RefreshToken = token;
            return this;
        }

        public ApiResponse(HttpStatusCode code, T model, string responseDescription)
        {
            Code = code;
            Model = model;
            ErrorMessage = responseDescription;
        }

        public ApiResponse(HttpStatusCode code, string responseDescription)
        {
            Code = code;
            ErrorMessage = responseDescription ?? string.Empty;
            Model = default(T);
        }

        public ApiResponse(T model)
        {
            Code = HttpStatusCode.OK;
            Model = model;
            ErrorMessage = string.Empty;
        }
    }
}
