/*
 * Service kinds valued 1 to 7 from DOMAIN, so zero matches none.
 */
namespace velrora.pro.api.Billing;

public enum ServiceType { DOMAIN = 1, WEB, DATABASE, VPS, EMAIL, STORAGE, ITSERVICE }
