/*
 * Plain data types shared across the API: a role value tied to a service order, a log entry for a
 * service instance, Active, OnPay and Stopped counts, and an SSH key record with validation and
 * display attributes. A JSON converter reads and writes DateTime as a date-only string.
 */
using velrora.pro.api.User;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace velrora.pro.api
{
    public class ServiceAccessRole
    {
        public string ServiceOrderID { get; set; }
        public int RoleValue { get; set; }
    }

    public class DateFormatConverter : JsonConverter<DateTime>
    {
        /// <summary>
        /// Only year, month and day are kept, so any time of day is lost on Write; a value at 14:30
        /// comes back from Read at midnight of the same day.
        /// </summary>
        private readonly string _format = "yyyy-MM-dd";

        public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // ParseExact needs the exact yyyy-MM-dd pattern and throws a FormatException on any
            // other text, so a mismatched value fails the whole deserialization rather than giving
            // a default.
            return DateTime.ParseExact(reader.GetString(), _format, null);
        }

        public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
        {
            // Writing with the same pattern keeps Write symmetric with Read; the Kind and time
            // zone of the value are not written.
            writer.WriteStringValue(value.ToString(_format));
        }
    }

    public class ServiceInstanceLogEvent
    {
        public virtual string ID { get; set; } = string.Empty;
        public virtual string ServiceInstanceID { get; set; } = string.Empty;
        public string Message { get; set; } = string.Empty;
        public DateTime EventTimestamp { get; set; }
    }

    public class ServiceStats
    {
        public int Active { get; set; }
        public int OnPay { get; set; }
        public int Stopped { get; set; }
    }
}

namespace velrora.pro.api.User
{
    public class SshKey
    {
        public virtual string ID { get; set; } = string.Empty;
        public virtual string UserAccountID { get; set; } = string.Empty;
        
        [Required(ErrorMessage = "Required field")]
        [Display(Name = "Name")]
        public string Name { get; set; } = string.Empty;
        
        /// <summary>
        /// Key has no initializer, unlike the other strings, so it stays null until set and fails
        /// the Required check if left that way.
        /// </summary>
        [Required(ErrorMessage = "Required field")]
        [Display(Name = "SSH key")]
        public string Key { get; set; }

        [Display(Name = "Fingerprint")]
        public string Fingerprint { get; set; } = string.Empty;

        [Display(Name = "Use default")]
        public bool Default { get; set; }

        [Display(Name = "Create date")]
        public DateTime Create { get; set; }
    }
}
