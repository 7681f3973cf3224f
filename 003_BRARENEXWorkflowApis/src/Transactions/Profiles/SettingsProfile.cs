using AutoMapper;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Platform;
using BRARENEX.Workflow.Apis.Models.Providers;
using BRARENEX.Workflow.Apis.Models.Setting;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the reference data: languages, countries, states, platforms and providers.
    /// </summary>
    public class SettingsProfile : Profile
    {
        public SettingsProfile()
        {
            CreateMap<Language, LanguageDto>();
            CreateMap<Country, CountryDto>();
            CreateMap<State, StateDto>();
            CreateMap<Platform, PlatformDto>();
            CreateMap<DAL.Entities.Providers, ProviderDto>();
        }
    }
}
