using AutoMapper;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.WebServer;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Provisioning.Dtos;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class WebServerTransaction : TransactionBase, IWebServerTransaction
    {
        private IEndpointsTransaction _endpoints;



        public void GetAllWebsites()
        {
        }

        public ServerGarvarenDto GetServerGarvarenList(ServerIpDto serverIpDto)
        {
            return null;
        }

        public ServerWebsitesDto GetServerWebsites(ServerWebsiteDto serverWebsiteDto)
        {
            return null;
        }

        public DomainControllersDto GetDomainControllers(DomainControllerDto domainControllerDto)
        {
            return null;
        }
        /// <summary>
        /// Holds whatever was last assigned and stays null until something sets it. Nothing in this
        /// class reads it.
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            get { return _endpoints; }
            set { _endpoints = value; }
        }
    }
}
