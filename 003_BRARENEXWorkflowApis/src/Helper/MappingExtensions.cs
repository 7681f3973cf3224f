using AutoMapper;
using BRARENEX.Workflow.Apis.Transactions.Profiles;

namespace BRARENEX.Workflow.Apis.Models
{
    /// <summary>
    /// An object copied into another type by name (AutoMapper, with the maps of Office365MailboxProfile); null
    /// stays null.
    /// </summary>
    public static class MappingExtensions
    {
        private static readonly IMapper _mapper = new MapperConfiguration(cfg => cfg.AddProfile<Office365MailboxProfile>()).CreateMapper();

        public static T To<T>(this object source)
        {
            return source == null ? default(T) : _mapper.Map<T>(source);
        }
    }
}
