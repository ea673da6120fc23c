/*
 * Small request bodies: a Name field with Required validation added on top of StringValue, and a
 * checkout toggle that carries an Id and a Period.
 */
using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Requests
{
    public class NameValue : StringValue
    {
        [Required(ErrorMessage = "Required field")]
        public virtual string Name { get; set; } = string.Empty;
    }

    public class ToggleCheckoutRequest
    {
        public string Id { get; set; } = string.Empty;
        public int Period { get; set; }
    }
}
