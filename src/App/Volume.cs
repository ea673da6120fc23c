/*
 * Declares Volume as an empty class, which the tests' service builders add.
 */
namespace velrora.pro.api.App;

public class Volume { }
