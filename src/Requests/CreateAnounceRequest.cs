/*
 * Declares CreateAnounceRequest as a memberless class, so its instances carry no data.
 */
namespace velrora.pro.api.Requests;

public class CreateAnounceRequest { }
