using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
namespace velrora.pro.api
{
    public class Auth
    {
        public string Username { get; set; } = string.Empty;

        [DataType(DataType.Password)]
        [JsonIgnore(Condition = JsonIgnoreCondition.Always)]
        public string Password { get; set; } = string.Empty;
    }
}
