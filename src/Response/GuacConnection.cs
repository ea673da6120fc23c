/*
 * Describes one remote-desktop connection by id, name, domain, user, type, host name and port;
 * Port is 0 unless set.
 */
using System;

namespace velrora.pro.api.Response
{
    public class GuacConnection
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        public string? Domain { get; set; }
        public string? Username { get; set; }

        public int Port { get; set; }

        public string? Type { get; set; }

        public string? Hostname { get; set; }
    }
}
