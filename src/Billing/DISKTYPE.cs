/*
 * Declares DISKTYPE without named members; its default value is an unnamed zero.
 */
namespace velrora.pro.api.Billing;

public enum DISKTYPE { }
