/*
 * Beam operations over the database; the Excel importer uses them to create beams and to read the
 * configured extra-property fields.
 */
using Zalvotia.Ics.BeamManagement.Infos.Dtos;

namespace Zalvotia.Ics.BeamManagement.Infos;

public interface IBeamInfoAppService
{
    Task<ListResultDto<BeamInfoDto>> GetListAsync(BeamInfoGetListInput input);

    Task<BeamInfoDto> GetAsync(Guid id);

    Task CreateAsync(CreateBeamInfoDto input);

    Task UpdateAsync(Guid id, UpdateBeamInfoDto input);

    Task<ListResultDto<BeamInfoExtraPropertieItemDto>> GetExtraPropertieListAsync();
}
