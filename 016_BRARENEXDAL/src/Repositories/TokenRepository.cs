/*
 * Saves, deletes and reads authentication tokens through stored procedures, using the command and
 * mapping helpers of RepositoryBase. Some entity properties are sent under different parameter
 * names: AuthToken goes as @TokenString and IssuedOn as @CreatedOn. Saving returns the id the
 * procedure leaves in @TokenId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Core.Base;
using System.Net;
namespace BRARENEX.DAL.Repositories
{
    public class TokenRepository : RepositoryBase, IRepository<Token>
    {
        public TokenRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(Token obj)
        {
            DbCommand command = base.GetStoredProcCommand("usp_InsertUpdateToken");

            base.AddInParameter(command, "@TokenId", DbType.Int32, obj.TokenId);
            base.AddInParameter(command, "@UserId", DbType.Int32, obj.UserId);
            base.AddInParameter(command, "@TokenString", DbType.String, obj.AuthToken);
            // ExpiryTime, IssuedOn and ModifiedOn are sent as DbType.DateTime exactly as the
            // entity holds them; no time zone conversion happens here.
            base.AddInParameter(command, "@ExpiryTime", DbType.DateTime, obj.ExpiryTime);
            base.AddInParameter(command, "@CreatedOn", DbType.DateTime, obj.IssuedOn);
            base.AddInParameter(command, "@ModifiedOn", DbType.DateTime, obj.ModifiedOn);
            base.AddInParameter(command, "@CreatedBy", DbType.Int32, obj.CreatedBy);
            base.AddInParameter(command, "@ModifiedBy", DbType.Int32, obj.ModifiedBy);
            base.AddInParameter(command, "@IPAddress", DbType.String, obj.IPAddress);
            // @TokenId is sent in and also returned as an output, and the id returned below is read by
            // that name after the procedure runs.
            command.Parameters["@TokenId"].Direction = ParameterDirection.InputOutput;
            base.ExecuteNonQuery(command);
            return Convert.ToInt32(GetParameterValue(command, "@TokenId"));
        }

        public void Delete(int id, int deletedBy)
        {
            DbCommand command = base.GetStoredProcCommand("usp_DeleteToken");

            base.AddInParameter(command, "@Id", DbType.Int32, id);
            base.AddInParameter(command, "@DeletedBy", DbType.Int32, deletedBy);

            base.ExecuteNonQuery(command);
        }

        /// <summary>
        /// Maps the get procedure's result to a Token, passing 0 as the third argument; the cast
        /// throws InvalidCastException if the mapped object has another type.
        /// </summary>
        public Token Get(int id)
        {
            DbCommand command = base.GetStoredProcCommand("usp_GetToken");
            base.AddInParameter(command, "@Id", DbType.Int32, id);

            return (Token)base.ExecuteAndMap(command, typeof(Token), 0);
        }

        /// <summary>
        /// The criteria token and its type go to AddInParameters to form the filter, and each
        /// returned row becomes a Token in the collection.
        /// </summary>
        public EntityCollection<Token> List(Token creteria)
        {
            DbCommand command = base.GetStoredProcCommand("usp_ListToken");
            AddInParameters(command, typeof(Token), creteria);
            return base.ExecuteAndMapToCollection<Token, IEnumerable<Token>, EntityCollection<Token>>(command);
        }
    }
}
