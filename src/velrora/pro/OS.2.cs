using System.Collections.Generic;
using System.Linq;
using velrora.pro.api;
namespace velrora.pro
{
    public static class OS
    {
        private static readonly List<OpSystem> _oses = new List<OpSystem>()
        {
            new OpSystem
            {
                ShortName = "ubuntu24", FullName = "Ubuntu 24.04", OsClass = OSClass.UNIX, Template = "Ubuntu 24.04",
                Priority = 10, Labels = new[] { "linux", "promo", "router" },
                Picture = "ubuntu",
                Enabled = true
            },
            new OpSystem
            {
                ShortName = "ubuntu22", FullName = "Ubuntu 22.04", OsClass = OSClass.UNIX, Template = "Ubuntu 22.04",
                Priority = 11,  Labels = new[] { "linux", "promo", "router" },
                Picture = "ubuntu",
                Enabled = true
            },
            new OpSystem
            {
                ShortName = "ubuntu20", FullName = "Ubuntu 20.04", OsClass = OSClass.UNIX, Template = "Ubuntu 20.04",
                Priority = 12,  Labels = new[] { "linux", "promo", "router" },
                Picture = "ubuntu",
                Enabled = false
            },
            new OpSystem
            {
                ShortName = "ubuntu18", FullName = "Ubuntu 18.04", OsClass = OSClass.UNIX, Template = "Ubuntu 18.04",
                Priority = 13,  Labels = new[] { "linux", "promo", "router" },
                Picture = "ubuntu",
                Enabled = false
            },
            new OpSystem
            {
                ShortName = "ubuntu16", FullName = "Ubuntu 16.04", OsClass = OSClass.UNIX, Template = "Ubuntu 16.04",
                Priority = 14,  Labels = new[] { "linux", "promo", "router" },
                Picture = "ubuntu",
                Enabled = false
            },
            new OpSystem
            {
                ShortName = "debian13", FullName = "Debian 13", OsClass = OSClass.UNIX, Template = "Debian 13",
                Priority = 20,  Labels = new[] { "linux", "promo", "router" },
                Picture = "debian",
                Enabled = true
            },
            new OpSystem
            {
                ShortName = "debian12", FullName = "Debian 12", OsClass = OSClass.UNIX, Template = "Debian 12",
                Priority = 21,  Labels = new[] { "linux", "promo", "router" },
                Picture = "debian",
                Enabled = true
            },
            new OpSystem
            {
                ShortName = "debian11", FullName = "Debian 11", OsClass = OSClass.UNIX, Template = "Debian 11",
                Priority = 22,  Labels = new[] { "linux", "promo", "router" },
                Picture = "debian",
                Enabled = true
            },
            new OpSystem
            {
                ShortName = "debian10", FullName = "Debian 10", OsClass = OSClass.UNIX, Template = "Debian 10",
                Priority = 23,  Labels = new[] { "linux", "promo", "router" },
                Picture = "debian",
                Enabled = false
            },
            new OpSystem
            {
                ShortName = "debian9", FullName = "Debian 9", OsClass = OSClass.UNIX, Template = "Debian 9",
                Priority = 24,  Labels = new[] { "linux", "promo" },
                Picture = "debian",
                Enabled = false
            },
            new OpSystem
            {
                ShortName = "centos7", FullName = "CentOS 7", OsClass = OSClass.UNIX, Template = "CentOS 7",
                Priority = 30,  Labels = new[] { "linux", "promo" },
                Picture = "centos",
                Enabled = false
            },
            new OpSystem
            {
                ShortName = "centos8stream", FullName = "CentOS 8 Stream", OsClass = OSClass.UNIX, 
                Template = "CentOS 8 Stream",
                Priority = 31,  Labels = new[] { "linux", "promo" },
                Picture = "centostream",
                Enabled = false
            },
            new OpSystem
            {
                ShortName = "rockylinux8", FullName = "Rocky Linux 8", OsClass = OSClass.UNIX, 
                Template = "Rocky Linux 8",
                Priority = 32,  Labels = new[] { "linux", "promo", "router" },
                Picture = "rockylinux",
                Enabled = true
            },
            new OpSystem
            {
                ShortName = "rockylinux9", FullName = "Rocky Linux 9", OsClass = OSClass.UNIX, 
                Template = "Rocky Linux 9",
                Priority = 33,  Labels = new[] { "linux", "promo", "router" },
                Picture = "rockylinux",
                Enabled = true
            },
            new OpSystem
            {
                ShortName = "almalinux8", FullName = "AlmaLinux 8", OsClass = OSClass.UNIX,
                Template = "AlmaLinux 8",
                Priority = 34,  Labels = new[] { "linux", "promo", "router" },
                Picture = "almalinux",
                Enabled = true
            },
            new OpSystem
            {
                ShortName = "almalinux9", FullName = "AlmaLinux 9", OsClass = OSClass.UNIX,
                Template = "AlmaLinux 9",
                Priority = 35,  Labels = new[] { "linux", "promo", "router" },
                Picture = "almalinux",
                Enabled = true
            },
            new OpSystem
            {
                ShortName = "almalinux10", FullName = "AlmaLinux 10", OsClass = OSClass.UNIX,
                Template = "AlmaLinux 10",
                Priority = 36,  Labels = new[] { "linux", "promo", "router" },
                Picture = "almalinux",
                Enabled = true
            },
            new OpSystem
            {
                ShortName = "alpine321", FullName = "Alpine 3.21", OsClass = OSClass.UNIX,
                Template = "Alpine 3.21",
                Priority = 41,  Labels = new[] { "linux", "promo", "router" },
                Picture = "alpine",
                Enabled = false
            },
            new OpSystem
            {
                ShortName = "windows2019", FullName = "Windows Server 2019", OsClass = OSClass.WINDOWS, 
                Template = "Windows Server 2019", 
                Priority = 102, 
                Labels = new[] { "windows", "promo" },
                Picture = "windows2019",
                Enabled = true
            },
            new OpSystem
            {
                ShortName = "windows2016", FullName = "Windows Server 2016", OsClass = OSClass.WINDOWS, 
                Template = "Windows Server 2016", 
                Priority = 103,  
                Labels = new[] { "windows", "promo" },
                Picture = "windows2016",
                Enabled = true
            },
            new OpSystem
            {
                ShortName = "windows2012", FullName = "Windows Server 2012", OsClass = OSClass.WINDOWS, 
                Template = "Windows Server 2012", 
                Priority = 104,  
                Labels = new[] { "windows", "promo" },
                Picture = "windows2012",
                Enabled = true
            },
            new OpSystem
            {
                ShortName = "mikrotik", FullName = "Mikrotik Cloud Hosted Router", OsClass = OSClass.UNIX, 
                Template = "Cloud Hosted Router", 
                Priority = 1,  Labels = new[] { "router" },
                Picture = "mikrotik",
                Enabled = false
            },
            new OpSystem
            {
                ShortName = "vyos", FullName = "VyOS router", OsClass = OSClass.UNIX, Template = "VyOS router", 
                Priority = 2,  Labels = new[] { "router" },
                Picture = "vyos",
                Enabled = false
            }
        };

        public static IEnumerable<OpSystem> Any()
        {
            return _oses.OrderBy(s => s.Priority);
        }

        public static IEnumerable<OpSystem> ByClass(OSClass osclass)
        {
            return _oses.Where(x => x.OsClass == osclass).OrderBy(s => s.Priority);
        }

        public static IEnumerable<OpSystem> ByClass(OSClass[] osclasses)
        {
            return _oses.Where(x => osclasses.Contains(x.OsClass)).OrderBy(x => x.Priority);
        }

        public static OpSystem? ByShortName(string name)
        {
            return _oses.FirstOrDefault(x => x.ShortName.Contains(name));
        }

        public static IEnumerable<OpSystem> ByLabel(string label)
        {
            return _oses.Where(x => x.Labels.Contains(label)).OrderBy(x => x.Priority);
        }

        public static IEnumerable<OpSystem> ByLabel(string[] labels)
        {
            var r = new List<OpSystem>();
            foreach (var x in _oses)
            {
                var o = x.Labels.Join(labels, o => o, l => l, (o, l) => o).FirstOrDefault();
                if (o != null)
                    r.Add(x);
            }

            return r;
        }
    }
}
