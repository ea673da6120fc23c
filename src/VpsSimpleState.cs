/*
 * VPS power states, serialized by System.Text.Json as names such as "Running", not 2.
 */
using System.Text.Json.Serialization;

namespace velrora.pro.api;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum VpsSimpleState
{
    PowerOff = 0,
    Booting = 1,
    Running = 2,
    ShuttingDown = 3,
    Updating = 4,
    Error = 5,
    Deleted = 6
}
