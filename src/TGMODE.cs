namespace velrora.pro.api;

/// <summary>
/// A Telegram mode value is a 1 followed by zeros, up to 100, so a mode set sums them as
/// decimal-digit flags.
/// </summary>
public enum TGMODE { }
