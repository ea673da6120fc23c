/*
 * Holds a fixed in-memory catalogue of server operating system images and answers lookups against
 * it. Every query reads the same static list. The filters by class and by a single label sort
 * their results by Priority, while the short-name lookup and the multi-label filter walk the list
 * in declaration order. None of the queries filter on Enabled, so disabled entries such as
 * ubuntu20 or vyos come back too, and any caller that wants only enabled images has to check
 * Enabled on the result.
 */
using velrora.pro.api;

namespace velrora.pro;
public static class OS
{
    /// <summary>
    /// Priorities rise in declaration order: Linux images run from 10 to 42, Windows from 101 and
    /// routers from 201. Because of this, the unsorted lookups currently return entries in the same
    /// order as the sorted ones. Inserting an entry out of that order would make the two orders
    /// differ.
    /// </summary>
    private static readonly List<OpSystem> _oses = new List<OpSystem>() {
        // ubuntu
        new OpSystem{ ShortName = "ubuntu26", FullName="Ubuntu 26.04", OsClass= OSClass.UNIX, Template="Ubuntu 26.04", Priority=10, Labels=new[]{ "linux", "promo", "router" }, Picture="ubuntu", Enabled=true, Group="Ubuntu"},
        new OpSystem{ ShortName = "ubuntu24", FullName="Ubuntu 24.04", OsClass= OSClass.UNIX, Template="Ubuntu 24.04", Priority=11, Labels=new[]{ "linux", "promo", "router" }, Picture="ubuntu", Enabled=true, Group="Ubuntu"},
        new OpSystem{ ShortName = "ubuntu22", FullName="Ubuntu 22.04", OsClass= OSClass.UNIX, Template="Ubuntu 22.04", Priority=12, Labels=new[]{ "linux", "promo", "router" }, Picture="ubuntu", Enabled=true, Group="Ubuntu"},
        new OpSystem{ ShortName = "ubuntu20", FullName="Ubuntu 20.04", OsClass= OSClass.UNIX, Template="Ubuntu 20.04", Priority=13, Labels=new[]{ "linux", "promo", "router" }, Picture="ubuntu", Enabled=false, Group="Ubuntu"},
        new OpSystem{ ShortName = "ubuntu18", FullName="Ubuntu 18.04", OsClass= OSClass.UNIX, Template="Ubuntu 18.04", Priority=14, Labels=new[]{ "linux", "promo", "router" }, Picture="ubuntu", Enabled=false, Group="Ubuntu"},
        new OpSystem{ ShortName = "ubuntu16", FullName="Ubuntu 16.04", OsClass= OSClass.UNIX, Template="Ubuntu 16.04", Priority=15, Labels=new[]{ "linux", "promo", "router" }, Picture="ubuntu", Enabled=false, Group="Ubuntu"},
        // debian
        new OpSystem{ ShortName = "debian13", FullName="Debian 13", OsClass= OSClass.UNIX, Template="Debian 13", Priority=20, Labels=new[]{ "linux", "promo", "router" }, Picture="debian", Enabled=true, Group="Debian"},
        new OpSystem{ ShortName = "debian12", FullName="Debian 12", OsClass= OSClass.UNIX, Template="Debian 12", Priority=21, Labels=new[]{ "linux", "promo", "router" }, Picture="debian", Enabled=true, Group="Debian"},
        new OpSystem{ ShortName = "debian11", FullName="Debian 11", OsClass= OSClass.UNIX, Template="Debian 11", Priority=22, Labels=new[]{ "linux", "promo", "router" }, Picture="debian", Enabled=true, Group="Debian"},
        new OpSystem{ ShortName = "debian10", FullName="Debian 10", OsClass= OSClass.UNIX, Template="Debian 10", Priority=23, Labels=new[]{ "linux", "promo", "router" }, Picture="debian", Enabled=false, Group="Debian"},
        new OpSystem{ ShortName = "debian9", FullName="Debian 9", OsClass= OSClass.UNIX, Template="Debian 9", Priority=24, Labels=new[]{ "linux", "promo" }, Picture="debian", Enabled=false, Group="Debian"},
        
         // centos
        new OpSystem{ ShortName = "centos8stream", FullName="CentOS 8 Stream", OsClass= OSClass.UNIX, Template="CentOS 8 Stream", Priority=30, Labels=new[]{ "linux", "promo" },Picture="centostream", Enabled=false, Group="CentOS"},
        new OpSystem{ ShortName = "centos7", FullName="CentOS 7", OsClass= OSClass.UNIX, Template="CentOS 7", Priority=31, Labels=new[]{ "linux", "promo" }, Picture="centos", Enabled=false, Group="CentOS"},
        // rockylinux
        new OpSystem{ ShortName = "rockylinux10", FullName="Rocky Linux 10", OsClass= OSClass.UNIX, Template="Rocky Linux 10", Priority=32, Labels=new[]{ "linux", "promo", "router" },Picture="rockylinux", Enabled=true, Group="Rocky Linux"},
        new OpSystem{ ShortName = "rockylinux9", FullName="Rocky Linux 9", OsClass= OSClass.UNIX, Template="Rocky Linux 9", Priority=33, Labels=new[]{ "linux", "promo", "router" },Picture="rockylinux", Enabled=true, Group="Rocky Linux"},
        new OpSystem{ ShortName = "rockylinux8", FullName="Rocky Linux 8", OsClass= OSClass.UNIX, Template="Rocky Linux 8", Priority=34, Labels=new[]{ "linux", "promo", "router" },Picture="rockylinux", Enabled=true, Group="Rocky Linux"},
        // alma
        new OpSystem{ ShortName = "almalinux10", FullName="AlmaLinux 10", OsClass= OSClass.UNIX, Template="AlmaLinux 10", Priority=35, Labels=new[]{ "linux", "promo", "router" }, Picture="almalinux", Enabled=true, Group="AlmaLinux"},
        new OpSystem{ ShortName = "almalinux9", FullName="AlmaLinux 9", OsClass= OSClass.UNIX, Template="AlmaLinux 9", Priority=36, Labels=new[]{ "linux", "promo", "router" }, Picture="almalinux", Enabled=true, Group="AlmaLinux"},
        new OpSystem{ ShortName = "almalinux8", FullName="AlmaLinux 8", OsClass= OSClass.UNIX, Template="AlmaLinux 8", Priority=37, Labels=new[]{ "linux", "promo", "router" }, Picture="almalinux", Enabled=true, Group="AlmaLinux"},
        // alpine
        new OpSystem{ ShortName = "alpine324", FullName="Alpine 3.24", OsClass= OSClass.UNIX, Template="Alpine 3.24", Priority=41, Labels=new[]{ "linux", "promo", "router" }, Picture="alpine", Enabled=false, Group="Alpine"},
        new OpSystem{ ShortName = "alpine321", FullName="Alpine 3.21", OsClass= OSClass.UNIX, Template="Alpine 3.21", Priority=42, Labels=new[]{ "linux", "promo", "router" }, Picture="alpine", Enabled=false, Group="Alpine"},
        
        // windows
        new OpSystem{ ShortName = "windows2022", FullName="Windows Server 2022", OsClass= OSClass.WINDOWS, Template="Windows Server 2022", Priority=101, Labels=new[]{ "windows", "promo" }, Picture = "windows2022", Enabled=true, Group="Windows Server"},
        new OpSystem{ ShortName = "windows2019", FullName="Windows Server 2019", OsClass= OSClass.WINDOWS, Template="Windows Server 2019", Priority=102, Labels=new[]{ "windows", "promo" }, Picture = "windows2019", Enabled=true, Group="Windows Server"},
        new OpSystem{ ShortName = "windows2016", FullName="Windows Server 2016", OsClass= OSClass.WINDOWS, Template="Windows Server 2016", Priority=103, Labels=new[]{ "windows", "promo" }, Picture = "windows2016", Enabled=true, Group="Windows Server"},
        new OpSystem{ ShortName = "windows2012", FullName="Windows Server 2012", OsClass= OSClass.WINDOWS, Template="Windows Server 2012", Priority=104, Labels=new[]{ "windows", "promo" }, Picture = "windows2012",Enabled=true, Group="Windows Server"},

        // router os
        new OpSystem{ ShortName = "mikrotik", FullName="Mikrotik Cloud Hosted Router", OsClass= OSClass.UNIX, Template="Cloud Hosted Router", Priority=201, Labels=new[]{ "linux", "router" }, Picture = "mikrotik", Enabled=true, Group="Mikrotik"},
        new OpSystem{ ShortName = "vyos", FullName="VyOS router", OsClass= OSClass.UNIX, Template="VyOS router", Priority=202, Labels=new[]{ "router" }, Picture = "vyos", Enabled=false, Group="VyOS"},
    };

    /// <summary>
    /// Returns every entry, enabled or not, ordered by ascending Priority. OrderBy is a stable
    /// sort, so entries with equal priorities would keep their list order.
    /// </summary>
    public static IEnumerable<OpSystem> Any() => _oses.OrderBy(s => s.Priority);
    public static IEnumerable<OpSystem> ByClass(OSClass osclass) => _oses.Where(x => x.OsClass == osclass).OrderBy(s => s.Priority);
    /// <summary>
    /// Matches entries whose class is any of osclasses. An empty array yields nothing, and a class
    /// repeated in the array does not duplicate results, because the filter runs once per entry.
    /// </summary>
    public static IEnumerable<OpSystem> ByClass(OSClass[] osclasses) => _oses.Where(x => osclasses.Contains(x.OsClass)).OrderBy(s => s.Priority);
    /// <summary>
    /// Does a case-sensitive substring match on ShortName and returns the first hit in list order,
    /// not by Priority. For example, "debian1" gives debian13, and "ubuntu2" gives ubuntu26 even
    /// though ubuntu24 and ubuntu22 also contain it. A null name makes string.Contains throw.
    /// </summary>
    public static OpSystem? ByShortName(string name) => _oses.FirstOrDefault(x => x.ShortName.Contains(name));
    /// <summary>
    /// Matches labels exactly and case-sensitively against each entry's Labels array. For example,
    /// "router" returns the Ubuntu, Debian 10 to 13, Rocky, Alma, Alpine, Mikrotik and VyOS
    /// entries, sorted by Priority.
    /// </summary>
    public static IEnumerable<OpSystem> ByLabel(string label) => _oses.Where(x => x.Labels.Contains(label)).OrderBy(s => s.Priority);
    /// <summary>
    /// Returns entries carrying at least one of the given labels, in list order with no Priority
    /// sort. Each entry is added at most once, an empty labels array gives an empty list, and the
    /// result is a new List that the caller may change.
    /// </summary>
    public static IEnumerable<OpSystem> ByLabel(string[] labels)
    {
        var oss = new List<OpSystem>();
        foreach (var os in _oses)
        {
            // The join pairs each of the entry's labels with equal requested labels, and
            // FirstOrDefault only checks whether any pair exists. For example, labels
            // {"windows","router"} match windows2022 through "windows" and mikrotik through
            // "router".
            if (os.Labels.Join(labels, o => o, l => l, (o, l) => o).FirstOrDefault() != null)
                oss.Add(os); 
        }  
        return oss;
    }
}
