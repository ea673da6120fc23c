namespace velrora.pro.api.Interfaces;

/// <summary>
/// Localized text by language and key. The library's caller implements it and registers it in
/// the provider handed to SystemDIExtensions.SetProvider.
/// </summary>
public interface ISysLocalizer
{
    Task<string> GetOrCreate(string lang, string key);
}
