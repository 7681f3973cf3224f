/*
 * Declares issuing, inspecting, revoking and deleting access tokens. Validation takes the caller's
 * IP address along with the token and returns a UserDto.
 */
using BRARENEX.Workflow.Apis.Models.Authentication;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface ITokenTransaction
    {
        TokenDto GetToken(AuthenticationDto input);

        StatusDto RevokeToken(string token, int userId);

        TokenDto GetTokenDetails(string token);

        StatusDto DeleteToken(int userId, int deletedBy);

        UserDto ValidateToken(string token, string ipAddress);
    }
}
