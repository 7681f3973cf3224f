/*
 * Runs response-group operations from ResponseGroupFactory, each inside its own UnitOfWorkScope
 * that is disposed when the call returns or throws. License and Endpoints are collaborators
 * created on first use, and callers can replace them through their setters. Only AddResponseGroup
 * catches errors. Entity validation failures are logged with their details before the scope rolls
 * back. Any other exception rolls back without logging. In both cases the caller gets the DTO it
 * passed in.
 */
using System;
using System.Data.Entity.Validation;
using System.Linq;
using System.Web;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class SkypeGroupTransaction : TransactionBase, ISkypeGroupTransaction
    {
        private ILicenseTransaction _license;
        /// <summary>
        /// Creates a LicenseTransaction on first read unless one was assigned. After that, the same
        /// instance is returned.
        /// </summary>
        public ILicenseTransaction License
        {
            get { return _license ?? (_license = new LicenseTransaction()); }
            set { _license = value; }
        }

        private IEndpointsTransaction _endpoints;
	    /// <summary>
	    /// Creates an EndpointsTransaction on first read unless one was assigned.
	    /// </summary>
	    public IEndpointsTransaction Endpoints
        {
            get { return _endpoints ?? (_endpoints = new EndpointsTransaction()); }
            set { _endpoints = value; }
        }

        /// <summary>
        /// On success this returns the factory's result. On failure it hands the input DTO and the
        /// error to RollBackChanges and then returns that same DTO.
        /// </summary>
        public SkypeGroupDto AddResponseGroup(SkypeGroupDto skypeGroupDto)
        {
            using (var unitOfWorkScope = new UnitOfWorkScope())
            {
                try
                {
                    return ResponseGroupFactory.AddResponseGroup(skypeGroupDto);
                }
                catch (DbEntityValidationException e)
                {
                    LogLine.AddHeader("Error:DbEntityValidationException");

                    var errorMessage = e.GetValidationExceptionMessage();

                    LogLine.AddVariable(errorMessage, "errorMessage", LogVariableType.Dto);

                    LogLine.AddVariable(e.GetValidationExceptionDtoDetails(), "ValidationExceptionDetails",
                        LogVariableType.Dto);

                    // Only the first failing entity's validation errors are listed here.
                    LogLine.AddVariableList(e.EntityValidationErrors.FirstOrDefault().ValidationErrors, "ValidationErrors",
                        LogVariableType.Db);

                    // Writes the log entry built by the three calls above, along with the
                    // controller context.
                    UtilityWrite.LogPortalService(LogLine, ControllerContext);

                    unitOfWorkScope.RollBackChanges(skypeGroupDto, e.GetValidationExceptionMessage());
                }
                catch (Exception ex)
                {
                    // Other exceptions are not logged here; they go only to RollBackChanges.
                    unitOfWorkScope.RollBackChanges(skypeGroupDto, ex);
                }

                // Reached only after one of the catch blocks has run.
                return skypeGroupDto;
            }

        }

        /// <summary>
        /// This method and the ones after it catch nothing. Exceptions from the factory propagate
        /// after the scope is disposed.
        /// </summary>
        public SkypeGroupListDto ListSkypeGroups(SkypeGroupSearchDto searchDetails)
        {
            using (var unitOfWorkScope = new UnitOfWorkScope())
            {
                return  ResponseGroupFactory.ListSkypeGroups(searchDetails);
               
            }
        }

        public SkypeGroupDto GetSkypeGroupDetails(int skypeGroupId)
        {
            using (var unitOfWorkScope = new UnitOfWorkScope())
            {
                return  ResponseGroupFactory.GetSkypeGroupDetails(skypeGroupId);
                 
            }
        }

        public StatusDto DeleteSkypeGroup(SkypeGroupDeleteDto deleteSkypeGroup)
        {
            using (var unitOfWorkScope = new UnitOfWorkScope())
            {
                return ResponseGroupFactory.DeleteSkypeGroup(deleteSkypeGroup);
            }
        }

        public SkypeGroupDto GetResponseGroupProperties(int groupId)
        {
            using (var unitOfWorkScope = new UnitOfWorkScope())
            {
               return  ResponseGroupFactory.GetResponseGroupProperties(groupId);
            }
        }

        public StatusDto UpdateResponseGroupProperties(SkypeGroupDto skypeGroupDto)
        {
            using (var unitOfWorkScope = new UnitOfWorkScope())
            {
                return  ResponseGroupFactory.UpdateResponseGroupProperties(skypeGroupDto);
            }
        }

        public SkypeGroupDto GetSkypeGroupByName(int organizationId, string responseGroupName)
        {
            using (var unitOfWorkScope = new UnitOfWorkScope())
            {
                return ResponseGroupFactory.GetSkypeGroupByName(organizationId, responseGroupName);
            }
        }

        /// <summary>
        /// Saves server assignments for a group through the factory and returns its status
        /// unchanged.
        /// </summary>
        public StatusDto UpdateGroupSkypeServers(SkypeGroupDto skypeGroupDto)
        {
            using (var unitOfWorkScope = new UnitOfWorkScope())
            {
                return ResponseGroupFactory.UpdateGroupSkypeServers(skypeGroupDto);
            }
        }
    }

}
