namespace velrora.pro.api;

/// <summary>
/// A role value is a 1 followed by zeros, so a role set sums them as decimal-digit flags.
/// </summary>
public enum SystemRole { }
