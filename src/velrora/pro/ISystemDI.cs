namespace velrora.pro;

/// <summary>
/// Marker for objects that resolve services through the SystemDIExtensions extension methods.
/// </summary>
public interface ISystemDI { }
