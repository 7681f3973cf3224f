using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Authentication;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;
using DAL = BRARENEX.Workflow.DAL;
using BRARENEX.Workflow.Services;
using BRARENEX.Workflow.Services.Services;
using UserDto = BRARENEX.Workflow.Apis.Models.User.UserDto;


namespace BRARENEX.Workflow.Apis.Transactions
{
    using Interfaces;
    using System;
    using Services.Interfaces;
    using Services.Services;

    /// <summary>
    /// Defines the <see cref="TokenTransaction" />
    /// </summary>
    public partial class TokenTransaction : TransactionBase, ITokenTransaction
    {
        #region Properties

        /// <summary>
        /// Gets or sets the HcConfigurationsTransaction
        /// </summary>
        public Interfaces.IHcConfigurationsTransaction HcConfigurationsTransaction { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// The GetToken
        /// </summary>
        /// <param name="input">The input<see cref="AuthenticationDto"/></param>
        /// <returns>The <see cref="TokenDto"/></returns>
        public TokenDto GetToken(AuthenticationDto input)
        {
            using (var scope = UowProvider.CreateUnitOfWork())
            {
                int userId = DAL.TokenDal.ValidateCredentials(input.UserName, input.Password);

                if (userId == 0)
                {
                    var status = HttpStatusCode.Unauthorized;
                    string message = "Unauthorized Access";
                    WebFaultException.RaiseFault(new FaultExceptionData
                    {
                        Status = status,
                        Message = message,
                        Detail = message,
                        Type = Constants.ExceptionTypes.InvalidOperationException
                    }, (int)status);
                }

                return AddToken(userId);
            }
        }

        /// <summary>
        /// The RevokeToken
        /// </summary>
        /// <param name="token">The token<see cref="string"/></param>
        /// <param name="userId">The userId<see cref="int"/></param>
        /// <returns>The <see cref="StatusDto"/></returns>
        public StatusDto RevokeToken(string token, int userId)
        {
            return new StatusDto
            {
                Status = true,
                Message = "success"
            };
        }

        /// <summary>
        /// The ValidateToken
        /// </summary>
        /// <param name="token">The token<see cref="string"/></param>
        /// <param name="ipAddress">The ipAddress<see cref="string"/></param>
        /// <returns>The <see cref="UserDto"/></returns>
        public UserDto ValidateToken(string token, string ipAddress)
        {
            using (var scope = UowProvider.CreateUnitOfWork())
            {
                var tokenDto = DAL.TokenDal.GetById(token);

                if (tokenDto == null || tokenDto.IsDeleted || tokenDto.UserId < 1)
                    return null;
                var userService =
                    new UserDataService(new UserDal(), new UserGroupDal(), new UserGroupPermissionDal(), UowProvider);

                return userService.UserGetById(tokenDto.UserId.GetValueOrDefault());
            }
        }

        /// <summary>
        /// The GetTokenDetails
        /// </summary>
        /// <param name="token">The token<see cref="string"/></param>
        /// <returns>The <see cref="TokenDto"/></returns>
        public TokenDto GetTokenDetails(string token)
        {
            var url = string.Format(Services.Constants.AccessTokenUrl + "/" + token);
            var response = HttpService.GetService(url);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;

            return response.HttpResponseMessage.Content.ReadAsAsync<TokenDto>().Result;
        }

        /// <summary>
        /// The DeleteToken
        /// </summary>
        /// <param name="userId">The userId<see cref="int"/></param>
        /// <param name="deletedBy">The deletedBy<see cref="int"/></param>
        /// <returns>The <see cref="StatusDto"/></returns>
        public StatusDto DeleteToken(int userId, int deletedBy)
        {
            var url = string.Format(Services.Constants.AccessTokenUrl + $"?userId={userId}&deletedBy={deletedBy}");
            var response = HttpService.DeleteService(url);

            var status = new StatusDto
            {
                Status = true,
                Message = Messages.TokenEmailSuccess
            };

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
            {
                status.Status = false;
                status.Message = Messages.TokenEmailFail;
            }

            return status;
        }

        #endregion
    }

}
