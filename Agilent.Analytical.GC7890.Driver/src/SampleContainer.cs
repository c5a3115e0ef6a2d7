namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Serializable description of a sample container: its rendering and its addressable blocks.
    /// </summary>
    public class SampleContainer
    {
        public string Version { get; set; }
        public SampleContainerRendering Rendering { get; set; }
        public SampleContainerBlock[] Addressing { get; set; }
    }

    /// <summary>The drawing of a sample container, as XML text.</summary>
    public class SampleContainerRendering
    {
        public string XML { get; set; }
    }

    /// <summary>A named block of locations in a sample container.</summary>
    public class SampleContainerBlock
    {
        public string Id { get; set; }
        public int NumLocations { get; set; }
    }
}
