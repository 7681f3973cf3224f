using System.Collections.Generic;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Servers;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class ServersTransaction
    {
        #region Rbx

        /// <summary>
        /// The server with what a command needs to reach it (its host name, its user, the gateway:
        /// its own address); null when there is no such server. Every server is the callers' to see.
        /// </summary>
        public ServerExDto GetServerByIdEx(int serverId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var server = scope.Repository<Servers>().GetById(serverId);
                if (server == null) return null;
                var dto = AutoMapper.Mapper.Map<ServerExDto>(server);
                dto.IsSuccess = true;
                dto.Id = server.ServerId;
                dto.HostName = server.Name;
                dto.Fqdn = server.Name;
                dto.Credentials = new List<ServerCredentialDto>();
                if (!string.IsNullOrEmpty(server.UserName))
                {
                    dto.Credentials.Add(new ServerCredentialDto { ServerId = server.ServerId, UserName = server.UserName, Password = server.UserPassword, UserType = "Admin" });
                }
                dto.ConnectionGateway = new ServerConnectionGatewayDto
                {
                    Host = server.ServerIp,
                    Credential = new ServerGatewayCredentialDto { UserType = "Admin" }
                };
                return dto;
            }
        }

        #endregion
    }
}
