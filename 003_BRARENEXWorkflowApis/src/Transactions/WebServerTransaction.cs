/*
 * Answers questions about a server's websites and addresses from two sources. One is the panel's
 * own Website rows. The other is the live web server endpoint, got through Endpoints, which is
 * resolved from the container on first use unless set. Free addresses are those the endpoint
 * reports, minus the addresses of the server's Website rows. Empty and "*" bindings are ignored
 * when counting an address as taken. Endpoint calls that return null give empty lists.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.WebServer;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.WebServer;
using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class WebServerTransaction : TransactionBase, IWebServerTransaction
    {
        /// <summary>
        /// Backing field for Endpoints; null until first read or assignment.
        /// </summary>
        private IEndpointsTransaction _endpoints;



        /// <summary>
        /// The websites the panel keeps on the server.
        /// </summary>
        public ServerWebsitesDto GetAllWebsites(int serverId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Reads only the panel's rows, not the server itself, ordered by name.
                var websites = scope.Repository<Website>().Where(w => w.ServerId == serverId).OrderBy(w => w.WebsiteName)
                    .Select(w => new ServerWebsiteDto { ServerId = serverId, WebsiteName = w.WebsiteName }).ToList();
                return new ServerWebsitesDto { ServerWebsitesList = websites, IsSuccess = true };
            }
        }

        /// <summary>
        /// The addresses the server's web server answers at; with GetFreeGarvaren set, those no
        /// website of the server is bound to.
        /// </summary>
        public ServerGarvarenDto GetServerGarvarenList(ServerIpDto serverIpDto)
        {
            IEnumerable<ServerIpPDto> ipAddresses;
            using (var webServer = WebServer(serverIpDto.ServerId))
            {
                // The endpoint is disposed as soon as the list is read; filtering happens
                // afterwards.
                ipAddresses = webServer.GetServerIpList(new ServerIpPDto())?.ServerGarvarenList ?? new List<ServerIpPDto>();
            }
            // Only the value 1 filters; any other value returns every address.
            if (serverIpDto.GetFreeGarvaren == 1)
            {
                var used = GetAllWebsiteAddresses(w => w.ServerId == serverIpDto.ServerId);
                // Lazy filter, evaluated in the final ToList. With A and B reported and a website
                // bound to A, only B is returned. The HashSet compares strings exactly.
                ipAddresses = ipAddresses.Where(ip => !used.Contains(ip.IpAddress));
            }
            return new ServerGarvarenDto
            {
                ServerGarvarenList = ipAddresses.Select(ip => new ServerIpDto { ServerId = serverIpDto.ServerId, IpAddress = ip.IpAddress, Value = ip.IpAddress }).ToList(),
                IsSuccess = true
            };
        }

        /// <summary>
        /// The addresses the name-based websites of the web role are bound to.
        /// </summary>
        public ServerGarvarenDto GetNamebasedGarvaren(int serverRoleId)
        {
            // Only name-based websites of the role count, and their ServerId is not set on the
            // returned dtos.
            var ipAddresses = GetAllWebsiteAddresses(w => w.ServerRoleId == serverRoleId && w.IsNameBased);
            return new ServerGarvarenDto { ServerGarvarenList = ipAddresses.Select(ip => new ServerIpDto { IpAddress = ip, Value = ip }).ToList(), IsSuccess = true };
        }

        /// <summary>
        /// The addresses of the web role's server that no website is bound to.
        /// </summary>
        public ServerGarvarenDto GetFreeGarvaren(int serverRoleId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var serverRole = scope.Repository<ServerRoles>().GetById(serverRoleId);
                if (serverRole == null)
                {
                    // An unknown role gives an empty list, and IsSuccess is left unset.
                    return new ServerGarvarenDto { ServerGarvarenList = new List<ServerIpDto>() };
                }
                // Delegates to the server-wide free list with the role's ServerId.
                return GetServerGarvarenList(new ServerIpDto { ServerId = serverRole.ServerId, GetFreeGarvaren = 1 });
            }
        }

        /// <summary>
        /// The websites the server's web server holds.
        /// </summary>
        public ServerWebsitesDto GetServerWebsites(ServerWebsiteDto serverWebsiteDto)
        {
            using (var webServer = WebServer(serverWebsiteDto.ServerId))
            {
                var names = webServer.GetServerWebsites(string.Empty)?.WebsiteNames ?? new List<string>();
                return new ServerWebsitesDto
                {
                    ServerWebsitesList = names.Select(name => new ServerWebsiteDto { ServerId = serverWebsiteDto.ServerId, WebsiteName = name }).ToList(),
                    IsSuccess = true
                };
            }
        }

        /// <summary>
        /// The domain controllers of the server's domain.
        /// </summary>
        public DomainControllersDto GetDomainControllers(DomainControllerDto domainControllerDto)
        {
            using (var webServer = WebServer(domainControllerDto.ServerId))
            {
                // Each entry gets the caller's ServerId and its own IsSuccess.
                var names = webServer.GetDomainControllers()?.DomainControllers ?? new List<string>();
                return new DomainControllersDto
                {
                    DomainControllersList = names.Select(name => new DomainControllerDto { ServerId = domainControllerDto.ServerId, Name = name, IsSuccess = true }).ToList(),
                    IsSuccess = true
                };
            }
        }
        /// <summary>
        /// Holds whatever was last assigned; until something sets it, the container's is taken.
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            // Resolves on first read and caches the result; assigning null makes the next read
            // resolve again.
            get { return _endpoints ?? (_endpoints = ResolveType<IEndpointsTransaction>()); }
            set { _endpoints = value; }
        }

        /// <summary>
        /// Each call returns a fresh endpoint that the caller disposes through its using block.
        /// </summary>
        private IWebServerEndpoint WebServer(int serverId)
        {
            return Endpoints.GetWebServerEndpoint(serverId);
        }

        /// <summary>
        /// The filter is a Func rather than an expression, so it runs in memory over the rows
        /// GetAll returns. Null, empty and "*" addresses are dropped so they never count as bound.
        /// </summary>
        private static HashSet<string> GetAllWebsiteAddresses(System.Func<Website, bool> which)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return new HashSet<string>(scope.Repository<Website>().GetAll().Where(which).Select(w => w.IpAddress).Where(ip => !string.IsNullOrEmpty(ip) && ip != "*"));
            }
        }
    }
}
