/*
 * BillingAccount carries an account's id, status, creation time and an Auth login that is never
 * null after construction. ApiResponse wraps a status code, an optional model, an error message
 * and a refresh token. It is built either by a constructor or by Create followed by chained With
 * and WithToken calls, which modify and return the same instance. A null RefreshToken is left out
 * of JSON, and Password is never serialized.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using System.Net;

namespace velrora.pro.api;

public class BillingAccount
{
    public int Id { get; set; }
    public AccountStatus Status { get; set; }
    public DateTime Created { get; set; }
    public Auth Auth { get; set; } = new Auth();
}

public class ApiResponse<T> {
    public HttpStatusCode Code { get; set; }
    public T? Model { get; set; }
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? RefreshToken { get; set; }
    public string ErrorMessage { get; set; } = string.Empty;

    public ApiResponse() {
    }

    public static ApiResponse<T> Create(HttpStatusCode code) => new() { Code = code };
    public ApiResponse<T> With(T model) {
        Model = model;
        return this;
    }
    public ApiResponse<T> With(string message) {
        ErrorMessage = message;
        return this;
    }
    public ApiResponse<T> WithToken(string token) {
        RefreshToken = token;
        return this;
    }
    
    public ApiResponse(HttpStatusCode code, T model, string responseDescription) {
        Code = code;
        Model = model; 
        ErrorMessage = responseDescription;
    }
    /// <summary>
    /// A null description becomes empty, so ErrorMessage stays non-null. The three-argument
    /// constructor stores whatever description it is given.
    /// </summary>
    public ApiResponse(HttpStatusCode code, string responseDescription) {
        Code = code;
        ErrorMessage = responseDescription ?? string.Empty;
        Model = default;
    }
    public ApiResponse(T model) {
        Code = HttpStatusCode.OK;
        Model = model;
        ErrorMessage = string.Empty;
    }
}

public class Auth
{
    public string Username { get; set; } = string.Empty;
    [DataType(DataType.Password)]
    [JsonIgnore(Condition = JsonIgnoreCondition.Always)]
    public string Password { get; set; } = string.Empty;
}
