/*
 * Reads and writes beams through the database context. ToDto turns each entity into a DTO and
 * resolves its three project ids to names through ProjectLookup. Create and update copy DTO
 * properties onto the entity by name.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.BeamManagement.Infos.Dtos;
using Zalvotia.Ics.Projects;

namespace Zalvotia.Ics.BeamManagement.Infos;

public class BeamInfoAppService(BeamManagementDbContext dbContext, ProjectLookup projectLookup, IConfiguration configuration)
    : IBeamInfoAppService, ITransientDependency
{
    public async Task<ListResultDto<BeamInfoDto>> GetListAsync(BeamInfoGetListInput input)
    {
        // Each filter applies only when its input is set. Code and BeamType match as substrings
        // and the state matches exactly; with no input every beam is returned.
        var beams = await dbContext.BeamInfos
            .WhereIf(!string.IsNullOrEmpty(input.Code), b => b.Code.Contains(input.Code))
            .WhereIf(!string.IsNullOrEmpty(input.BeamType), b => b.BeamType.Contains(input.BeamType))
            .WhereIf(input.CurrentState != null, b => b.CurrentState == input.CurrentState)
            .ToListAsync();
        return new ListResultDto<BeamInfoDto>(beams.Select(ToDto).ToList());
    }

    public async Task<BeamInfoDto> GetAsync(Guid id) => ToDto(await dbContext.BeamInfos.FindAsync(id));

    public async Task CreateAsync(CreateBeamInfoDto input)
    {
        // The new entity is tracked first, and then SetValues copies the DTO's matching properties
        // onto it. Id, which the DTO lacks, keeps the entity's own value.
        dbContext.BeamInfos.Add(new BeamInfo()).CurrentValues.SetValues(input);
        await dbContext.SaveChangesAsync();
    }

    public async Task UpdateAsync(Guid id, UpdateBeamInfoDto input)
    {
        // UpdateBeamInfoDto has no project ids, so an update never changes a beam's projects.
        dbContext.Entry(await dbContext.BeamInfos.FindAsync(id)).CurrentValues.SetValues(input);
        await dbContext.SaveChangesAsync();
    }

    /// <summary>
    /// A missing configuration section yields an empty list rather than null.
    /// </summary>
    public Task<ListResultDto<BeamInfoExtraPropertieItemDto>> GetExtraPropertieListAsync() => Task.FromResult(new ListResultDto<BeamInfoExtraPropertieItemDto>(
        configuration.GetSection("BeamManagement:ExtraProperties").Get<BeamInfoExtraPropertieItemDto[]>() ?? []));

    private BeamInfoDto ToDto(BeamInfo beam) => new()
    {
        Id = beam.Id,
        Code = beam.Code,
        BeamType = beam.BeamType,
        PlanTime = beam.PlanTime,
        CurrentState = beam.CurrentState,
        ExtraProperties = beam.ExtraProperties,
        ProjectName = projectLookup.Get(beam.ProjectId)?.Name,
        UnitProjectName = projectLookup.Get(beam.UnitProjectId)?.Name,
        PartProjectName = projectLookup.Get(beam.PartProjectId)?.Name
    };
}
