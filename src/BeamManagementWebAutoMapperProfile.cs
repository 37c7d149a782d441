/*
 * Registers the AutoMapper conversions the beam pages use: a loaded beam DTO into the edit form,
 * and the create and edit forms into service input DTOs.
 */
using AutoMapper;
using Zalvotia.Ics.BeamManagement.Infos.Dtos;
using Zalvotia.Ics.BeamManagement.Web.Pages.BeamManagement.Infos.BeamInfo.ViewModels;

namespace Zalvotia.Ics.BeamManagement.Web;

public class BeamManagementWebAutoMapperProfile : Profile
{
    public BeamManagementWebAutoMapperProfile()
    {
        CreateMap<BeamInfoDto, EditBeamInfoViewModel>();
        CreateMap<CreateBeamInfoViewModel, CreateBeamInfoDto>();
        CreateMap<EditBeamInfoViewModel, UpdateBeamInfoDto>();
    }
}
