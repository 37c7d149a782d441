/*
 * Beam DTOs share one base. UpdateBeamInfoDto holds the editable fields and, through
 * ExtensibleObject, the extra properties; the create DTO adds the three project ids, and the read
 * DTO adds the id and project names.
 */
using Zalvotia.Ics.BeamManagement.Enums;

namespace Zalvotia.Ics.BeamManagement.Infos.Dtos;

public class UpdateBeamInfoDto : ExtensibleObject
{
    public string Code { get; set; }
    public string BeamType { get; set; }
    public DateTime? PlanTime { get; set; }
    public BeamInfoCurrentState CurrentState { get; set; }
}

public class CreateBeamInfoDto : UpdateBeamInfoDto
{
    public Guid ProjectId { get; set; }
    public Guid UnitProjectId { get; set; }
    public Guid PartProjectId { get; set; }
}

public class BeamInfoDto : UpdateBeamInfoDto
{
    public Guid Id { get; set; }
    public string ProjectName { get; set; }
    public string UnitProjectName { get; set; }
    public string PartProjectName { get; set; }
}

/// <summary>
/// A null or empty Code or BeamType, or a null state, means no filter.
/// </summary>
public record BeamInfoGetListInput(string Code, string BeamType, BeamInfoCurrentState? CurrentState);

public record BeamInfoExtraPropertieItemDto(string Field, string Name);
