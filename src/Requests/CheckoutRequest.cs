/*
 * Lists order ids to check out, optionally disabling automatic renewal.
 */
using System;

namespace velrora.pro.api.Requests
{
    public class CheckoutRequest
    {
        public string[] OrderIds { get; set; } = Array.Empty<string>();
        public bool DisableAutoProlong { get; set; }
    }
}
