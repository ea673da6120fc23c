/*
 * Holds one catalogue image in settable properties; strings start empty and Labels as an empty
 * array, so a new instance holds no nulls until a caller assigns one.
 */
namespace velrora.pro.api;

/// <summary>
/// One operating system image of the OS catalogue.
/// </summary>
public class OpSystem
{
    public string ShortName { get; set; } = string.Empty;
    public string FullName { get; set; } = string.Empty;
    public OSClass OsClass { get; set; }
    public string Template { get; set; } = string.Empty;
    public int Priority { get; set; }
    public string[] Labels { get; set; } = [];
    public string Picture { get; set; } = string.Empty;
    public bool Enabled { get; set; }
    public string Group { get; set; } = string.Empty;
}
