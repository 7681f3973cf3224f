/*
 * Registers no maps, because the constructor below is empty, so adding this profile to AutoMapper
 * changes nothing.
 */
using AutoMapper;
using BRARENEX.Workflow.Apis.Models.WebServer;
using BRARENEX.Workflow.Apis.Models.Amazon;
using BRARENEX.Common.Provisioning.Dtos;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    public class AmazonProfile : Profile
    {
        public AmazonProfile()
        {
            
        }
    }
}
