/*
 * Describes one service to deploy: its image, name, hostname and container ID, plus lists of
 * volumes, port ranges and dependency names. The Add methods append to those lists and return the
 * same instance, so calls chain, e.g. new Service(image).AddPort(port).AddDepend(name).
 */
namespace velrora.pro.api.App;

public class Service
{
    public string Name { get; set; } = string.Empty;
    public string Image { get; set; } = string.Empty;
    public string Hostname { get; set; } = string.Empty;
    public string ContainerId { get; set; } = string.Empty;

    /// <summary>
    /// Each list starts empty, so the Add methods work at once; setting a list to null would make
    /// them throw.
    /// </summary>
    public List<Volume> Volumes { get; set; } = Enumerable.Empty<Volume>().ToList();

    public List<Port> Ports { get; set; } = Enumerable.Empty<Port>().ToList();

    public List<string> Depends { get; set; } = Enumerable.Empty<string>().ToList();

    public Service()
    {
    }

    public Service(string image)
    {
        this.Image = image;
    }

    public Service AddVolume(Volume volume)
    {
        this.Volumes.Add(volume);
        return this;
    }

    /// <summary>
    /// AddRange appends in the given order and keeps duplicates.
    /// </summary>
    public Service AddVolumes(IEnumerable<Volume> volumes)
    {
        this.Volumes.AddRange(volumes);
        return this;
    }

    public Service AddPort(Port port)
    {
        this.Ports.Add(port);
        return this;
    }

    public Service AddPorts(IEnumerable<Port> ports)
    {
        this.Ports.AddRange(ports);
        return this;
    }

    public Service AddDepend(string depend)
    {
        this.Depends.Add(depend);
        return this;
    }

    public Service AddDepends(IEnumerable<string> depends)
    {
        this.Depends.AddRange(depends);
        return this;
    }
}
