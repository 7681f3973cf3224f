using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Authentication;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.DAL;
using DAL = BRARENEX.DAL;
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
                int userId = DAL.TokenDal.ValidateCredentials(input.LoginName, input.Password);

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
            var revoked = DAL.TokenDal.Revoke(token, userId);
            return new StatusDto
            {
                IsSuccess = revoked,
                Message = revoked ? "success" : "unknown token"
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

                if (tokenDto == null || tokenDto.IsRevoked || tokenDto.UserId < 1)
                    return null;
                var userService =
                    new UserDataService(new UserDal(), new UserGroupDal(), new UserGroupPermissionDal(), UowProvider);

                return userService.UserGetById(tokenDto.UserId);
            }
        }

        /// <summary>
        /// The GetTokenDetails
        /// </summary>
        /// <param name="token">The token<see cref="string"/></param>
        /// <returns>The <see cref="TokenDto"/></returns>
        public TokenDto GetTokenDetails(string token)
        {
            // the tokens are the ones GetToken stores (TokenDal), not those of another token service
            var tokenDetail = DAL.TokenDal.GetById(token);
            if (tokenDetail == null)
                return null;

            return ToTokenDto(tokenDetail);
        }

        /// <summary>
        /// The DeleteToken
        /// </summary>
        /// <param name="userId">The userId<see cref="int"/></param>
        /// <param name="deletedBy">The deletedBy<see cref="int"/></param>
        /// <returns>The <see cref="StatusDto"/></returns>
        public StatusDto DeleteToken(int userId, int deletedBy)
        {
            // the user's tokens are revoked where GetToken stores them (TokenDal)
            var revoked = DAL.TokenDal.RevokeByUser(userId, deletedBy);

            var status = new StatusDto
            {
                IsSuccess = true,
                Message = Messages.TokenEmailSuccess
            };

            if (revoked == 0)
            {
                status.IsSuccess = false;
                status.Message = Messages.TokenEmailFail;
            }

            return status;
        }

        /// <summary>
        /// Issues a new token to the user and stores it.
        /// </summary>
        /// <param name="userId">The userId<see cref="int"/></param>
        /// <returns>The <see cref="TokenDto"/></returns>
        private TokenDto AddToken(int userId)
        {
            var now = DateTime.UtcNow;
            var token = DAL.TokenDal.Add(new DAL.Entities.Token
            {
                UserId = userId,
                AuthToken = Guid.NewGuid().ToString("N"),
                IssuedOn = now,
                ModifiedOn = now,
                CreatedBy = userId
            });

            var tokenDto = ToTokenDto(token);
            tokenDto.IsSuccess = true;
            return tokenDto;
        }

        private static TokenDto ToTokenDto(DAL.Entities.Token token)
        {
            return new TokenDto
            {
                TokenId = token.TokenId,
                UserId = token.UserId,
                AuthToken = token.AuthToken,
                ExpiresIn = token.ExpiresIn,
                IssuedOn = token.IssuedOn.ToString("o"),
                IsExpired = token.IsExpired || token.IsRevoked,
                ApplicationName = token.ApplicationName
            };
        }

        #endregion
    }

}
