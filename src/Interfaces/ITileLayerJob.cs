using System;

namespace Rendario.Applications.Perseus.Base.Interfaces
{
    /// <summary>Identifies a single image-processing job that is associated with a tile.</summary>
    public interface ITileLayerJob : IJob
    {
        /// <summary>Identifies the tile associated with the job.</summary>
        Guid TileLayerGuid { get; }
    }
}
