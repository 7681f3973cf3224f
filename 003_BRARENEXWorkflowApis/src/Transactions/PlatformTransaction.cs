/*
 * Reads every platform record inside a unit-of-work scope and returns them ordered by id, mapped
 * to DTOs and marked as successful.
 */
#region References
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Platform;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.IO.Compression;
using System.Net.Http;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
#endregion

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class PlatformTransaction : TransactionBase, IPlatformTransaction
    {
        #region Platform

        public PlatformsDto GetPlatforms()
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                // Ordering by PlatformId keeps the list in the same order on every call.
                var platforms = scope.Repository<Platform>().GetAll().OrderBy(p => p.PlatformId).ToList();
                // The whole list is mapped in one call. An empty table gives an empty list that is
                // still marked as a success.
                return new PlatformsDto { Platforms = AutoMapper.Mapper.Map<List<PlatformDto>>(platforms), IsSuccess = true };
            }
        }

        #endregion
    }
}
