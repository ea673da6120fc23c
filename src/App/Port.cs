/*
 * Describes a run of Count consecutive ports starting at Destination and renders it as a YAML port
 * mapping string.
 */
namespace velrora.pro.api.App;

public class Port
{
    public int Destination { get; set; }
    public int Count { get; set; }

    public string ToYaml(int source)
    {
        // A zero source or a zero Count yields an empty string instead of a mapping.
        if (source == 0)
        {
            return string.Empty;
        }

        switch (Count)
        {
            case 0:
                return string.Empty;
            case 1:
                return $"{source}:{Destination}";
            default:
                // For source 8000, Destination 80 and Count 3 this gives "8000-8002:80-82".
                return $"{source}-{source + Count - 1}:{Destination}-{Destination + Count - 1}";
        }
    }
}
