namespace velrora.pro.api;

/// <summary>
/// Codes below 100 are sent after a short delay, codes from 100 after a long one.
/// </summary>
public enum NotificationType { }
