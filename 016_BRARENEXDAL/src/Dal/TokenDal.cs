using System;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL
{
    /// <summary>
    /// The access tokens (table token) and the credentials they are issued for (table user). Each call works in
    /// the caller's open unit of work, or in a short one of its own; writes commit it.
    /// </summary>
    public static class TokenDal
    {
        #region Methods

        /// <summary>
        /// The id of the live user (not deleted, not disabled) with this login name (in any case) and password;
        /// 0 when there is none.
        /// </summary>
        public static int ValidateCredentials(string userName, string password)
        {
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            {
                return 0;
            }

            return DalScope.Run(scope =>
            {
                var user = scope.Repository<User>().FirstOrDefault(u => !u.IsDeleted && u.IsDisabled.GetValueOrDefault() == 0
                    && string.Equals(u.UserName, userName, StringComparison.OrdinalIgnoreCase) && u.Password == password);
                return user == null ? 0 : user.UserId;
            }, false);
        }

        /// <summary>
        /// The token with this value, or null.
        /// </summary>
        public static Token GetById(string authToken)
        {
            if (string.IsNullOrEmpty(authToken))
            {
                return null;
            }

            return DalScope.Run(scope => scope.Repository<Token>().FirstOrDefault(t => t.AuthToken == authToken), false);
        }

        /// <summary>
        /// Stores a new token; its TokenId is set.
        /// </summary>
        public static Token Add(Token token)
        {
            return DalScope.Run(scope => scope.Repository<Token>().Insert(token), true);
        }

        /// <summary>
        /// Marks the token revoked by userId; false when no live token has this value.
        /// </summary>
        public static bool Revoke(string authToken, int userId)
        {
            return DalScope.Run(scope =>
            {
                var token = scope.Repository<Token>().FirstOrDefault(t => t.AuthToken == authToken && !t.IsRevoked);
                if (token == null)
                {
                    return false;
                }

                MarkRevoked(scope, token, userId);
                return true;
            }, true);
        }

        /// <summary>
        /// Marks every live token of the user revoked by deletedBy; the number of tokens revoked.
        /// </summary>
        public static int RevokeByUser(int userId, int deletedBy)
        {
            return DalScope.Run(scope =>
            {
                var tokens = scope.Repository<Token>().Where(t => t.UserId == userId && !t.IsRevoked).ToList();
                foreach (var token in tokens)
                {
                    MarkRevoked(scope, token, deletedBy);
                }
                return tokens.Count;
            }, true);
        }

        private static void MarkRevoked(UnitOfWorkScope scope, Token token, int userId)
        {
            token.IsRevoked = true;
            token.RevokedAt = DateTime.UtcNow;
            token.ModifiedBy = userId;
            token.ModifiedOn = token.RevokedAt;
            scope.Repository<Token>().Update(token);
        }

        #endregion
    }
}
