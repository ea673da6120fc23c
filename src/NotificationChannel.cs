namespace velrora.pro.api;

/// <summary>
/// A channel value is a 1 followed by zeros, so a channel set sums them as decimal-digit flags.
/// </summary>
public enum NotificationChannel { }
