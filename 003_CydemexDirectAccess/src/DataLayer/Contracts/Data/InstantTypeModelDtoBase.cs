using System.Runtime.Serialization;

namespace Cydemex.DirectAccess.DataLayer.Contracts.Data
{
    /// <summary>Common base of the model's data transfer objects (GlossaryDto, UsageStatDto, ClipboardDatumDto).</summary>
    [DataContract]
    public abstract class InstantTypeModelDtoBase
    {
    }
}
