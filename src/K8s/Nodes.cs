/*
 * Plain settings records. A database node and a host connection each hold a hostname, port,
 * credentials and extra arguments. A location lists ingress IPs and NFS shares, and a worker node
 * refers to a location by name and carries an Ingress flag.
 */
using System;
using System.Collections.Generic;

namespace velrora.pro.api.K8s
{
    public class DatabaseNode
    {
        public virtual string ID { get; set; }
        public string Tag { get; set; }
        public string Title { get; set; }
        public string Version { get; set; }
        public string Hostname { get; set; }
        public int Port { get; set; }
        public string DbAdmin { get; set; }
        public string DbPassword { get; set; }
        public string ExtraArgs { get; set; }
        public bool Shared { get; set; }
    }

    public class HostConnection
    {
        public virtual string ID { get; set; }
        public ApplicationType AppType { get; set; }
        public string Hostname { get; set; }
        public int Port { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public string ExtraArgs { get; set; }
    }

    public class Location
    {
        public string Name { get; set; }
        /// <summary>
        /// Neither list has an initializer, so both are null unless set or deserialized.
        /// </summary>
        public List<string> IngressIps { get; set; }
        public List<string> NfsShares { get; set; }
    }

    public class WorkerNode
    {
        public string Name { get; set; }
        public string Location { get; set; }
        public bool Ingress { get; set; }
    }
}
