using Zalvotia.Ics.BeamManagement.Infos.Dtos;

namespace Zalvotia.Ics.BeamManagement.Infos;

// The stored beam: the fields a beam is created with, and its id.
public class BeamInfo : CreateBeamInfoDto
{
    public Guid Id { get; set; }
}
