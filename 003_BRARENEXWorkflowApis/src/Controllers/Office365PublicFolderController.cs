using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Enums;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("office365/public-folders")]
    [ValidateRights(ResourceTypes.PublicFolder)]
    public class Office365PublicFolderController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly IExchangeMailDomainTransaction _exchangeMailDomainTransaction;
        private readonly IOffice365PublicFolderTransaction _o365PublicFolderTransaction;
        private readonly IQueuedOperationTransaction _queuedOpTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;


        public Office365PublicFolderController(IOrganizationTransaction organizationTransaction,
            IExchangeMailDomainTransaction mailDomainTransaction, IUserPermissionsTransaction userPermTransaction,
            IOffice365PublicFolderTransaction o365PublicFolderTransaction,
            IQueuedOperationTransaction queuedOperationTransaction)
        {
            _organizationTransaction = organizationTransaction;
            _exchangeMailDomainTransaction = mailDomainTransaction;
            _userPermissionsTransaction = userPermTransaction;
            _o365PublicFolderTransaction = o365PublicFolderTransaction;
            _queuedOpTransaction = queuedOperationTransaction;
        }

        /// <summary>
        /// Retrieves a list of  public folders
        /// </summary>
        /// <param name="searchDto">An object containing the criterias to apply</param>
        /// <response code="200">Ok</response>
        /// <response code="404">No public folders found</response>
        /// <response code="400">Bad request</response>
        /// <returns>A list of public folders</returns>
        [Route("")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetAllExchangePublicFolders([FromUri] ExchangePublicFolderSearchDto searchDto)
        {
            var apiUserContextDto = GetApiUserContext();

            if (apiUserContextDto.OrganizationId != searchDto.OrganizationId)
            {

                var organization =
                        _organizationTransaction.GetOrganizationInfoById(searchDto.OrganizationId);

                if (organization == null)
                {
                    return Request.CreateResponse(HttpStatusCode.NotFound, $"Organization : {searchDto.OrganizationId} not found", Configuration.Formatters.JsonFormatter);

                }
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                    .Contains(searchDto.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "Organization id in parameter does not match the one in credential", Configuration.Formatters.JsonFormatter);
                }
            }

            var res = _o365PublicFolderTransaction.GetAllPublicFolders(searchDto);

            //no items
            if (res.Total == 0)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, "No resulted items found as per  specified filters provided", Configuration.Formatters.JsonFormatter);
            }

            return Request.CreateResponse(HttpStatusCode.OK, res);
        }

        /// <summary>
        /// Creates a new public folder
        /// </summary>
        /// <param name="input">An object that contains the parameters of the public folder to be created</param>
        /// <remarks>Returns created object in the body</remarks>
        /// <response code="201">Created</response>
        /// <response code="404">Organization does not exist</response>
        /// <response code="400">Public folder name already exists</response>
        /// <response code="400">Bad request</response>
        /// <returns>The object created if successful</returns>
        [Route("")]
        [ValidateModel]
        [HttpPost]
        [Audit(Description = "AddExchangePublicFolder",
            ObjectName = ResourceTypes.PublicFolder,
            ParameterNames = new[] { "input.PFName" }
        )]
        public HttpResponseMessage AddExchangePublicFolder(ExchangePublicFolderDto input)
        {
            //check if email has no space
            if (input.IsMailEnabled && input.PFName.Contains(" "))
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest, "No space is allowed in public folder name", Configuration.Formatters.JsonFormatter);
            }

            var apiUserContextDto = GetApiUserContext();

            var organization =
                        _organizationTransaction.GetOrganizationInfoById(input.OrganizationId);

            if (organization == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, $"Organization : {input.OrganizationId} not found", Configuration.Formatters.JsonFormatter);

            }

            if (apiUserContextDto.OrganizationId != input.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                        .Contains(input.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "Organization id in parameter does not match the one in credential", Configuration.Formatters.JsonFormatter);
                }
            }


            //assign current orgid to pf
            input.CurrentOrgId = apiUserContextDto.OrganizationId;

            if (input.OrganizationId == 1)
            {
                input.OrganizationName = "Example Hosting Provider";
            }
            else
            {
                var orgInfo = _organizationTransaction.GetOrganizationInfoById(input.OrganizationId);
                if (orgInfo != null)
                {
                    input.OrganizationName = orgInfo.OrganizationName;
                }
            }

            //try to create pf in o365 and then save info in both db
            var res = _o365PublicFolderTransaction.CreatePublicFolder(input);


            if (res.HttpStatusCode != (int)HttpStatusCode.Created)
            {
                return Request.CreateResponse(res);
            }

            //record user activity
            var model = (PublicFolderResponseDto)res.Result;
            RecordUserActivity(model.ObjectId, input, ResourceTypes.PublicFolder,
                HttpMethodTypes.POST);

            return Request.CreateResponse(HttpStatusCode.Created, model, Configuration.Formatters.JsonFormatter);
        }


        /// <summary>
        /// Retrieves the details of a public folder
        /// </summary>
        /// <param name="publicFolderId">The public folder identifier</param>
        /// <response code="200">Ok</response>
        /// <response code="404">Public folder not found</response>
        /// <response code="400">Bad request</response>
        /// <returns>The public folder details</returns>
        [Route("{publicFolderId:int:min(1)}", Name = "GetOffice365PublicFolderDetails")]
        [HttpGet]
        public HttpResponseMessage GetOffice365PublicFolderDetails(int publicFolderId)
        {
            var apiUserContextDto = GetApiUserContext();

            var res = _o365PublicFolderTransaction
                .GetPublicFolderDetails(publicFolderId);

            if (apiUserContextDto.OrganizationId != res.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                    .Contains(res.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "public folder does not exist in the Organization", Configuration.Formatters.JsonFormatter);
                }
            }

            return Request.CreateResponse(HttpStatusCode.OK, res);
        }

        /// <summary>
        /// Deletes a public folder
        /// </summary>
        /// <param name="publicFolderId">The public folder identifier</param>
        /// <response code="200">Ok</response>
        /// <response code="404">Public folder not found</response>
        /// <response code="400">Bad request</response>
        /// <response code="500">Internal server error</response>
        /// <returns>The public folder deleted</returns>
        [Route("{publicFolderId:int:min(1)}")]
        [HttpDelete]
        [Audit(Description = "DeleteExchangePublicFolder", ObjectName = ResourceTypes.PublicFolder, ParameterNames = new[] { "publicFolderId" })]
        public HttpResponseMessage DeleteExchangePublicFolder(int publicFolderId)
        {

            var permission = _userPermissionsTransaction.GetUserPermission(ResourceTypes.PublicFolder, HttpMethodTypes.DELETE);
            var apiUserContextDto = GetApiUserContext();

            //get the list of organisation that can be accessed based on user permission
            var conditionalApiUserId = _userPermissionsTransaction.GetConditionalValue(
                apiUserContextDto.ApiUserId, permission);

            var authorized = conditionalApiUserId>0;

            if (!authorized)
            {
                return Request.CreateResponse(HttpStatusCode.Unauthorized,"You are not authorized to delete this public folder",Configuration.Formatters.JsonFormatter);
            }


            var pfInDb = _o365PublicFolderTransaction.GetPublicFolderDetailsForDeletion(publicFolderId);
            if (pfInDb == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, $"public folder id {publicFolderId} not found", Configuration.Formatters.JsonFormatter);
            }


            if (conditionalApiUserId != permission.ApiUserId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(conditionalApiUserId)
                    .Contains(pfInDb.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "You are not authorized to alter the public folder of this organization", Configuration.Formatters.JsonFormatter);

                }
            }

            bool o365confirmExist = true;
           
            if (!string.IsNullOrEmpty(pfInDb.ExchangeDistinguishedName))
            {
                //check if o365 contains pf - using distinguish name
                var o365Resp = _o365PublicFolderTransaction
                    .GetPublicFolderObjectIdInExchangeOnline(pfInDb);
                if (o365Resp.HttpStatusCode >= 500)
                {
                    return Request.CreateResponse((HttpStatusCode)o365Resp.HttpStatusCode, "Unable to verify the public folder in Exchange Online", Configuration.Formatters.JsonFormatter);
                }
                if (o365Resp.HttpStatusCode != (int)HttpStatusCode.NoContent)
                {
                    o365confirmExist = (o365Resp.HttpStatusCode == 200);
                }
            }


                if (o365confirmExist)
                {
                    //Queue delete operation
                    _queuedOpTransaction.AddQueuedOperation(OperationTypes.Delete,
                        RequestTypes.PublicFolder, publicFolderId,conditionalApiUserId,
                        apiUserContextDto.ApiUserId);
                    
                    return Request.CreateResponse(HttpStatusCode.Accepted, (object)null, Configuration.Formatters.JsonFormatter);
                }

            //rbmove fromdb
            _o365PublicFolderTransaction.DeletePublicFoldeFromLocalDb(publicFolderId);

            return Request.CreateResponse(HttpStatusCode.NoContent, (object)null, Configuration.Formatters.JsonFormatter);            
        }


        /// <summary>
        /// Updates a public folder General Properties
        /// </summary>
        /// <param name="publicFolderId">The public folder identifier</param>
        /// <param name="input">An object representing the public folder section to update</param>
        /// <response code="200">Ok</response>
        /// <response code="404">Public folder not found</response>
        /// <response code="400">Bad request</response>
        /// <returns>Successful server operation</returns>
        [Route("{publicFolderId:int:min(1)}/general-properties")]
        [ValidateModel]
        [HttpPut]
        [Audit(Description = "UpdateExchangePublicFolderGeneralProperties", ObjectName = ResourceTypes.PublicFolder, ParameterNames = new[] { "publicFolderId" })]
        public HttpResponseMessage UpdateExchangePublicFolderGeneralProperties(int publicFolderId, ExchangePublicFolderGeneralPropertiesDto input)
        {
            input.PublicFolderId = publicFolderId;

            var apiUserContextDto = GetApiUserContext();

            var pfInDb = _o365PublicFolderTransaction.GetPublicFolderDetailsForDeletion(publicFolderId);
            
            if (pfInDb == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, $"public folder id {publicFolderId} not found", Configuration.Formatters.JsonFormatter);
            }
            if (apiUserContextDto.OrganizationId != pfInDb.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                        .Contains(pfInDb.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "You are not authorized to alter the public folder of this organization", Configuration.Formatters.JsonFormatter);

                }
            }

            //assign current orgid to pf
            input.CurrentOrgId = apiUserContextDto.OrganizationId;


            //try to update pf in o365 and then local db
            var res = _o365PublicFolderTransaction.UpdateExchangePublicFolderGeneralProperties(input);

            if (res.HttpStatusCode == 200)
            {
                //record user activity
                RecordUserActivity(input, publicFolderId,  ResourceTypes.PublicFolder,
                    HttpMethodTypes.PUT);
            }


            return Request.CreateResponse(res);
        }


        /// <summary>
        /// Retrieves public folder general properties
        /// </summary>
        /// <param name="publicFolderId">The public folder identifier</param>
        /// <response code="200">Ok</response>
        /// <response code="404">Public folder not found</response>
        /// <response code="400">Bad request</response>
        /// <returns>An object with the general properties</returns>
        [Route("{publicFolderId:int:min(1)}/general-properties", Name = "GetOffice365PublicFolderGeneralProperties")]
        [HttpGet]
        public HttpResponseMessage GetOffice365PublicFolderGeneralProperties(int publicFolderId)
        {
            var apiUserContextDto = GetApiUserContext();

            var dto = _o365PublicFolderTransaction
                .GetPublicFolderGeneralProperties(publicFolderId);

            if (apiUserContextDto.OrganizationId != dto.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                    .Contains(dto.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "public folder does not exist in the Organization", Configuration.Formatters.JsonFormatter);
                }
            }

            return Request.CreateResponse(HttpStatusCode.OK, dto);
        }

        /// <summary>
        /// Updates a public folder Email species
        /// </summary>
        /// <param name="publicFolderId">The public folder identifier</param>
        /// <param name="input">An object representing the public folder section to update</param>
        /// <response code="200">Ok</response>
        /// <response code="404">Public folder not found</response>
        /// <response code="400">Bad request</response>
        /// <returns>Successful server operation</returns>
        [Route("{publicFolderId:int:min(1)}/advanced-properties")]
        [ValidateModel]
        [HttpPut]
        [Audit(Description = "UpdateExchangePublicFolderAdvancedProperties", ObjectName = ResourceTypes.PublicFolder, ParameterNames = new[] { "publicFolderId" })]
        public HttpResponseMessage UpdateExchangePublicFolderAdvancedProperties(int publicFolderId, ExchangePublicFolderAdvancedPropertiesDto input)
        {
            input.PublicFolderId = publicFolderId;
            var apiUserContextDto = GetApiUserContext();

            var pfInDb = _o365PublicFolderTransaction.GetPublicFolderDetailsForDeletion(publicFolderId);
            
            if (pfInDb == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, $"public folder id {publicFolderId} not found", Configuration.Formatters.JsonFormatter);
            }
            if (apiUserContextDto.OrganizationId != pfInDb.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                        .Contains(pfInDb.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "You are not authorized to alter the public folder of this organization", Configuration.Formatters.JsonFormatter);

                }
            }

            //assign current orgid to pf
            input.CurrentOrgId = apiUserContextDto.OrganizationId;

            //try to update pf in o365 and then local db
            var res = _o365PublicFolderTransaction.UpdateExchangePublicFolderAdvancedProperties(input);

            //record user activity
            if (res.HttpStatusCode == 200)
            {
                //record user activity
                RecordUserActivity(input, publicFolderId,  ResourceTypes.PublicFolder,
                    HttpMethodTypes.PUT);
            }


            return Request.CreateResponse(res);
        }


        /// <summary>
        /// Retrieves public folder advanced properties
        /// </summary>
        /// <param name="publicFolderId">The public folder identifier</param>
        /// <response code="200">Ok</response>
        /// <response code="404">Public folder not found</response>
        /// <response code="400">Bad request</response>
        /// <returns>An object with the advanced properties</returns>
        [Route("{publicFolderId:int:min(1)}/advanced-properties", Name = "GetOffice365PublicFolderAdvancedProperties")]
        [HttpGet]
        public HttpResponseMessage GetOffice365PublicFolderAdvancedProperties(int publicFolderId)
        {
            var apiUserContextDto = GetApiUserContext();

            var dto = _o365PublicFolderTransaction
                    .GetPublicFolderAdvancedProperties(publicFolderId);

                if (dto == null)
                {
                    return Request.CreateResponse(HttpStatusCode.NotFound, "public folder object id not found", Configuration.Formatters.JsonFormatter);
                }

            if (apiUserContextDto.OrganizationId != dto.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                    .Contains(dto.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "public folder does not exist in the Organization", Configuration.Formatters.JsonFormatter);
                }
            }

            return Request.CreateResponse(HttpStatusCode.OK, dto);
        }




        /// <summary>
        /// Retrieves pub folder permissions
        /// </summary>
        /// <param name="publicFolderId">The public folder  identifier</param>
        /// <response code="200">Ok</response>
        /// <response code="404">Public folder not found</response>
        /// <response code="400">Bad request</response>
        /// <returns>A list of public folder permissions</returns>
        [Route("{publicFolderId:int:min(1)}/permissions", Name = "GetOffice365PublicFolderPermissions")]
        [HttpGet]
        public HttpResponseMessage GetOffice365PublicFolderPermissions(int publicFolderId)
        {
            var apiUserContextDto = GetApiUserContext();


            var res = _o365PublicFolderTransaction
                .GetPublicFolderPermissions(publicFolderId);

            if (apiUserContextDto.OrganizationId != res.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                    .Contains(res.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "public folder does not exist in the Organization", Configuration.Formatters.JsonFormatter);
                }
            }

            return Request.CreateResponse(HttpStatusCode.OK, res);

        }

        /// <summary>
        /// Updates a public folder permissions
        /// </summary>
        /// <param name="publicFolderId">The public folder identifier</param>
        /// <param name="input">An object representing the public folder section to permission</param>
        /// <response code="200">Ok</response>
        /// <response code="404">Public folder not found</response>
        /// <response code="400">Bad request</response>
        /// <returns>Successful server operation</returns>
        [Route("{publicFolderId:int:min(1)}/permissions")]
        [ValidateModel]
        [HttpPut]
        [Audit(Description = "UpdateExchangePublicFolderPermissions", ObjectName = ResourceTypes.PublicFolder, ParameterNames = new[] { "publicFolderId" })]
        public HttpResponseMessage UpdateExchangePublicFolderPermissions(int publicFolderId, UpdatePFClientPermission input)
        {
            var apiUserContextDto = GetApiUserContext();

            var pfInDb = _o365PublicFolderTransaction.GetPublicFolderDetailsForDeletion(publicFolderId);
            
            if (pfInDb == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, $"public folder id {publicFolderId} not found", Configuration.Formatters.JsonFormatter);
            }
            if (apiUserContextDto.OrganizationId != pfInDb.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                        .Contains(pfInDb.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "You are not authorized to alter the public folder of this organization", Configuration.Formatters.JsonFormatter);

                }
            }

            input.PublicFolderId = publicFolderId;

            //try to update public folder in o365 and then local db
            var res = _o365PublicFolderTransaction.UpdatePublicFolderPermissions(input);

            if (res.HttpStatusCode == 200)
            {
                //record user activity
                RecordUserActivity(input, publicFolderId,  ResourceTypes.PublicFolder,
                    HttpMethodTypes.PUT);
            }

            return Request.CreateResponse(res);
        }




        /// <summary>
        /// Retrieves public folder accepted senders
        /// </summary>
        /// <param name="publicFolderId">The public folder  identifier</param>
        /// <response code="200">Ok</response>
        /// <response code="404">Public folder not found </response>
        /// <response code="400">Bad request</response>
        /// <returns>A list of accepted senders</returns>
        [Route("{publicFolderId:int:min(1)}/accepted-senders")]
        [HttpGet][ValidateModel]
        public HttpResponseMessage GetPublicFolderAcceptedSenders(int publicFolderId)
        {
            var apiUserContextDto = GetApiUserContext();

            var mbxDet = _o365PublicFolderTransaction.GetPublicFolderDetailsForDeletion(publicFolderId);

            if (mbxDet == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, "Public folder object id not found", Configuration.Formatters.JsonFormatter);
            }

            if (apiUserContextDto.OrganizationId != mbxDet.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                    .Contains(mbxDet.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "Public folder does not exist in the Organization", Configuration.Formatters.JsonFormatter);
                }
            }

            var res = _o365PublicFolderTransaction
                        .GetAcceptedSenders(mbxDet);
            return Request.CreateResponse(HttpStatusCode.OK, res, Configuration.Formatters.JsonFormatter);
        }


        /// <summary>
        /// Adds new user to public folder accepted senders
        /// </summary>
        /// <param name="publicFolderId">The public folder identifier</param>
        /// <param name="input">An object representing the recipients to add</param>
        /// <response code="200">Ok</response>
        /// <response code="404">Public folder not found or arecipient could not be found</response>
        /// <response code="400">Bad request</response>
        /// <returns>None</returns>
        [Route("{publicFolderId:int:min(1)}/accepted-senders")]
        [HttpPut][ValidateModel]
        [Audit(Description = "AddPublicFolderAcceptedSenders", ObjectName = ResourceTypes.PublicFolder, ParameterNames = new[] { "publicFolderId" })]
        public HttpResponseMessage AddPublicFolderAcceptedSenders(int publicFolderId, ExchangeRecipientListDto input)
        {
            var apiUserContextDto = GetApiUserContext();

            var mbxDet = _o365PublicFolderTransaction.GetPublicFolderDetailsForDeletion(publicFolderId);

            if (mbxDet == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, "Public folder object id not found", Configuration.Formatters.JsonFormatter);
            }

            if (apiUserContextDto.OrganizationId != mbxDet.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                        .Contains(mbxDet.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "You are not authorized to alter the public folder of this organization", Configuration.Formatters.JsonFormatter);

                }
            }

            input.PublicFolderId = publicFolderId;
            //assign current orgid to pf
            input.CurrentOrgId = apiUserContextDto.OrganizationId;

            //try to update public folder in o365 and then local db
            var res = _o365PublicFolderTransaction.AddPublicFolderAcceptedSenders(input);

            //record user activity
            if ((int)res.HttpStatus == 200)
            {
                RecordUserActivity(input, publicFolderId,  ResourceTypes.PublicFolder,
                    HttpMethodTypes.PUT);
            }

            return Request.CreateResponse(res);

        }



        /// <summary>
        /// Removes users from public folder accepted senders
        /// </summary>
        /// <param name="publicFolderId">The public folder object identity</param>
        /// <param name="input">An object containing the list of recipients emails addresses to remove</param>
        /// <response code="200">Ok</response>
        /// <response code="404">pubic folder object not found or a recipient could not be found</response>
        /// <response code="400">Bad request</response>
        /// <returns>None</returns>
        [Route("{publicFolderId:int:min(1)}/accepted-senders")]
        [HttpDelete][ValidateModel]
        [Audit(Description = "RemovePublicFolderAcceptedSenders", ObjectName = ResourceTypes.PublicFolder, ParameterNames = new[] { "publicFolderId" })]
        public HttpResponseMessage RemovePublicFolderAcceptedSenders(int publicFolderId, [FromBody] ExchangeRecipientListDto input)
        {
            var apiUserContextDto = GetApiUserContext();

            var mbxDet = _o365PublicFolderTransaction.GetPublicFolderDetailsForDeletion(publicFolderId);

            if (mbxDet == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, "Public folder object id not found", Configuration.Formatters.JsonFormatter);
            }

            if (apiUserContextDto.OrganizationId != mbxDet.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                        .Contains(mbxDet.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "You are not authorized to alter the public folder of this organization", Configuration.Formatters.JsonFormatter);

                }
            }

            input.PublicFolderId = publicFolderId;
            //assign current orgid to pf
            input.CurrentOrgId = apiUserContextDto.OrganizationId;

            //try to update public folder in o365 and then local db
            var res = _o365PublicFolderTransaction.RemovePublicFolderAcceptedSenders(input);

            //record user activity
            if ((int)res.HttpStatus == 200)
            {
                RecordUserActivity(input, publicFolderId,  ResourceTypes.PublicFolder,
                    HttpMethodTypes.DELETE);
            }

            return Request.CreateResponse(res);

        }





        /// <summary>
        /// Retrieves public folder rejected senders
        /// </summary>
        /// <param name="publicFolderId">The public folder  identifier</param>
        /// <response code="200">Ok</response>
        /// <response code="404">Public folder not found </response>
        /// <response code="400">Bad request</response>
        /// <returns>A list of Rejected senders</returns>
        [Route("{publicFolderId:int:min(1)}/rejected-senders")]
        [HttpGet]
        public HttpResponseMessage GetPublicFolderRejectedSenders(int publicFolderId)
        {
            var apiUserContextDto = GetApiUserContext();

            var mbxDet = _o365PublicFolderTransaction.GetPublicFolderDetailsForDeletion(publicFolderId);

            if (mbxDet == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, "Public folder object id not found", Configuration.Formatters.JsonFormatter);
            }

            if (apiUserContextDto.OrganizationId != mbxDet.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                    .Contains(mbxDet.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "Public folder does not exist in the Organization", Configuration.Formatters.JsonFormatter);
                }
            }

            var res = _o365PublicFolderTransaction
                .GetRejectedSenders(mbxDet);
            return Request.CreateResponse(HttpStatusCode.OK, res, Configuration.Formatters.JsonFormatter);
        }


        /// <summary>
        /// Adds new user to public folder rejected senders
        /// </summary>
        /// <param name="publicFolderId">The public folder identifier</param>
        /// <param name="input">An object representing the recipients to add</param>
        /// <response code="200">Ok</response>
        /// <response code="404">Public folder not found or arecipient could not be found</response>
        /// <response code="400">Bad request</response>
        /// <returns>None</returns>
        [Route("{publicFolderId:int:min(1)}/rejected-senders")]
        [HttpPut][ValidateModel]
        [Audit(Description = "AddPublicFolderRejectedSenders", ObjectName = ResourceTypes.PublicFolder, ParameterNames = new[] { "publicFolderId" })]
        public HttpResponseMessage AddPublicFolderRejectedSenders(int publicFolderId, ExchangeRecipientListDto input)
        {
            var apiUserContextDto = GetApiUserContext();

            var mbxDet = _o365PublicFolderTransaction.GetPublicFolderDetailsForDeletion(publicFolderId);

            if (mbxDet == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, "Public folder object id not found", Configuration.Formatters.JsonFormatter);
            }

            if (apiUserContextDto.OrganizationId != mbxDet.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                        .Contains(mbxDet.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "You are not authorized to alter the public folder of this organization", Configuration.Formatters.JsonFormatter);

                }
            }

            input.PublicFolderId = publicFolderId;
            //assign current orgid to pf
            input.CurrentOrgId = apiUserContextDto.OrganizationId;

            //try to update public folder in o365 and then local db
            var res = _o365PublicFolderTransaction.AddPublicFolderRejectedSenders(input);

            //record user activity
            if ((int)res.HttpStatus == 200)
            {
                RecordUserActivity(input, publicFolderId,  ResourceTypes.PublicFolder,
                    HttpMethodTypes.PUT);
            }

            return Request.CreateResponse(res);

        }



        /// <summary>
        /// Removes users from public folder Rejected senders
        /// </summary>
        /// <param name="publicFolderId">The public folder object identity</param>
        /// <param name="mbxDet">An object containing the list of recipients emails addresses to remove</param>
        /// <response code="200">Ok</response>
        /// <response code="404">pubic folder object not found or a recipient could not be found</response>
        /// <response code="400">Bad request</response>
        /// <returns>None</returns>
        [Route("{publicFolderId:int:min(1)}/rejected-senders")]
        [HttpDelete][ValidateModel]
        [Audit(Description = "RemovePublicFolderRejectedSenders", ObjectName = ResourceTypes.PublicFolder, ParameterNames = new[] { "publicFolderId" })]
        public HttpResponseMessage RemovePublicFolderRejectedSenders(int publicFolderId, [FromBody] ExchangeRecipientListDto mbxDet)
        {
            var apiUserContextDto = GetApiUserContext();

            var res = _o365PublicFolderTransaction
                .GetPublicFolderDetailsForDeletion(publicFolderId);

            if (res == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, "Public folder object id not found", Configuration.Formatters.JsonFormatter);
            }

            if (apiUserContextDto.OrganizationId != res.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                    .Contains(res.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "Public folder does not exist in the Organization", Configuration.Formatters.JsonFormatter);
                }
            }

            mbxDet.PublicFolderId = publicFolderId;
            //assign current orgid to pf
            mbxDet.CurrentOrgId = apiUserContextDto.OrganizationId;

            var response2 = _o365PublicFolderTransaction.RemovePublicFolderRejectedSenders(mbxDet);

            //record user activity
            if ((int)response2.HttpStatus == 200)
            {
                RecordUserActivity(res,  ResourceTypes.PublicFolder,
                    HttpMethodTypes.DELETE);
            }

            return Request.CreateResponse(response2);

        }



        /// <summary>
        /// Retrieves recipient email addresses
        /// </summary>
        /// <param name="publicFolderId">The recipient identifier</param>
        /// <response code="200">Ok</response>
        /// <response code="404">recipient not found</response>
        /// <response code="400">Bad request</response>
        /// <returns>A collection of recipients email addresses</returns>
        [Route("{publicFolderId:int:min(1)}/email-addresses")]
        [HttpGet]
        public HttpResponseMessage GetPublicFolderEmailAddresses(int publicFolderId)
        {
            var apiUserContextDto = GetApiUserContext();

            var pfSrv = _o365PublicFolderTransaction.GetPublicFolderDetailsForDeletion(publicFolderId);

            if (pfSrv == null)
                return Request.CreateResponse(HttpStatusCode.NotFound, "Public folder can not found", Configuration.Formatters.JsonFormatter);

            if (apiUserContextDto.OrganizationId != pfSrv.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                        .Contains(pfSrv.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "You are not authorized to alter the public folder of this organization", Configuration.Formatters.JsonFormatter);

                }
            }

            var dto = _o365PublicFolderTransaction
                .GetPublicFolderDetails(publicFolderId);

            return Request.CreateResponse(HttpStatusCode.OK, dto, Configuration.Formatters.JsonFormatter);
        }

        /// <summary>
        /// Adds a email address to an existing public foldeer
        /// </summary>
        /// <param name="publicFolderId">The public folder identifier</param>
        /// <param name="input">An object represnting the list of email address to be added</param>
        /// <response code="200">Ok</response>
        /// <returns>Successful message</returns>
        [Route("{publicFolderId:int:min(1)}/email-addresses")]
        [HttpPost, ValidateModel]
        [Audit(Description = "AddPublicFolderEmailAddresses", ObjectName = ResourceTypes.PublicFolder, ParameterNames = new[] { "publicFolderId" })]
        public HttpResponseMessage AddPublicFolderEmailAddresses(int publicFolderId, AddRecipientEmailAddressDto input)
        {
            var apiUserContextDto = GetApiUserContext();

            var pfInDb = _o365PublicFolderTransaction.GetPublicFolderDetailsForDeletion(publicFolderId);

            if (pfInDb == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, $"public folder id {publicFolderId} not found", Configuration.Formatters.JsonFormatter);
            }

            if (apiUserContextDto.OrganizationId != pfInDb.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                        .Contains(pfInDb.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "You are not authorized to alter the public folder of this organization", Configuration.Formatters.JsonFormatter);

                }
            }

            input.RecipientId = publicFolderId;
            //assign current orgid to pf
            input.CurrentOrgId = apiUserContextDto.OrganizationId;

            var res2 = _o365PublicFolderTransaction
                .AddRecipientEmailAddress(input);

            //record user activity
            if (res2.HttpStatusCode == 200)
            {
                //record user activity
                RecordUserActivity(input, publicFolderId,  ResourceTypes.PublicFolder,
                    HttpMethodTypes.PUT);
            }

            return Request.CreateResponse(res2);
        }


        /// <summary>
        /// Deletes a recipient email address
        /// </summary>
        /// <param name="publicFolderId">The public folder's identifier</param>
        /// <param name="mbxDet">An object representing the email account to be deleted</param>
        /// <response code="200">Ok</response>
        /// <response code="404">User not found</response>
        /// <response code="400">Bad request</response>
        /// <response code="500">Internal server error</response>
        /// <returns>None</returns>
        [Route("{publicFolderId:int:min(1)}/email-addresses")]
        [HttpDelete][ValidateModel]
        [Audit(Description = "DeletePublicFolderEmailAddresses", ObjectName = ResourceTypes.PublicFolder, ParameterNames = new[] { "publicFolderId" })]
        public HttpResponseMessage DeletePublicFolderEmailAddresses(int publicFolderId, [FromUri] DeleteRecipientEmailAddressDto mbxDet)
        {
            var apiUserContextDto = GetApiUserContext();

            var pfInDb = _o365PublicFolderTransaction.GetPublicFolderDetailsForDeletion(publicFolderId);

            if (pfInDb == null)
                return Request.CreateResponse(HttpStatusCode.NotFound,"Public folde",Configuration.Formatters.JsonFormatter);

            if (apiUserContextDto.OrganizationId != pfInDb.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                        .Contains(pfInDb.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest,"You are not authorized to alter the public folder of this organization",Configuration.Formatters.JsonFormatter);
                }
            }

            mbxDet.RecipientId = publicFolderId;
            mbxDet.CurrentOrgId = apiUserContextDto.OrganizationId;

            var res =  _o365PublicFolderTransaction
                .DeleteRecipientEmailAddress(mbxDet);

            //record user activity
            if (res.HttpStatusCode == 200)
            {
                //record user activity
                RecordUserActivity(pfInDb, publicFolderId, ResourceTypes.PublicFolder,
                    HttpMethodTypes.DELETE);
            }

            return Request.CreateResponse(res);
        }


        /// <summary>
        /// Gets the public folder forwarding address if exists
        /// </summary>
        /// <param name="publicFolderId">The public folder object identity</param>
        /// <response code="200">Ok</response>
        /// <response code="404">Public folder not found ,User not found or property not set</response>
        /// <response code="400">Bad request</response>
        /// <response code="500">Internal server error</response>
        /// <returns>An object representing the public folder forwarding information</returns>
        [Route("{publicFolderId:int:min(1)}/forwarding-address")]
        [HttpGet][ValidateModel]
        public HttpResponseMessage GetPublicFolderForwardingAddress(int publicFolderId)
        {
            var apiUserContextDto = GetApiUserContext();

            var pfInDb = _o365PublicFolderTransaction.GetPublicFolderDetailsForDeletion(publicFolderId);

            if (pfInDb == null)
                return Request.CreateResponse(HttpStatusCode.NotFound, $"public folder id {publicFolderId} not found", Configuration.Formatters.JsonFormatter);

            if (apiUserContextDto.OrganizationId != pfInDb.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                        .Contains(pfInDb.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, "You are not authorized to alter the public folder of this organization", Configuration.Formatters.JsonFormatter);

                }
            }

            var res = _o365PublicFolderTransaction
                .GetForwardingAddress(publicFolderId);

            return Request.CreateResponse((HttpStatusCode)res.HttpStatusCode, res.Result, Configuration.Formatters.JsonFormatter);
        }

        /// <summary>
        /// Updates the public folder forwarding address
        /// </summary>
        /// <param name="publicFolderId">The public folder object identitity</param>
        /// <param name="input">An object representing the public folder forwarding information to update</param>
        /// <remarks>Use emailAddress to set forwarding.Use null value for emailAddress to remove forwarding</remarks>
        /// <response code="200">Public folder forwarding updated</response>
        /// <response code="400">Bad request</response>
        /// <returns>An object representing the new public folder forwarding information</returns>
        [Route("{publicFolderId:int:min(1)}/forwarding-address")]
        [HttpPut]
        [ValidateModel]
        [Audit(Description = "UpdatePublicFolderForwardingAddress", ObjectName = ResourceTypes.PublicFolder, ParameterNames = new[] { "publicFolderId" })]
        public HttpResponseMessage UpdatePublicFolderForwardingAddress(int publicFolderId, ExchangePublicFolderForwardingDto input)
        {
            var apiUserContextDto = GetApiUserContext();

            var pfInDb = _o365PublicFolderTransaction.GetPublicFolderDetailsForDeletion(publicFolderId);

            if (pfInDb == null)
                return Request.CreateResponse(HttpStatusCode.NotFound,$"public folder id {publicFolderId} not found",Configuration.Formatters.JsonFormatter);

            if (apiUserContextDto.OrganizationId != pfInDb.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                        .Contains(pfInDb.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest,"You are not authorized to alter the public folder of this organization",Configuration.Formatters.JsonFormatter);
                }
            }

            input.PublicFolderId = publicFolderId;
            //assign current orgid to pf
            input.CurrentOrgId = apiUserContextDto.OrganizationId;

            var domains = _exchangeMailDomainTransaction
                .GetAllDomainsForAnOrganizationId(pfInDb.OrganizationId);

            var resp = _o365PublicFolderTransaction
                .UpdateForwardingAddress(input, domains);

            //record user activity
            if (resp.HttpStatusCode != (int)HttpStatusCode.OK) return Request.CreateResponse(resp);

            RecordUserActivity(input, publicFolderId,  ResourceTypes.PublicFolder,
                HttpMethodTypes.PUT);

            return Request.CreateResponse(resp);

        }


        /// <summary>
        /// Enable/Disable a public  folder 
        /// </summary>
        /// <param name="publicFolderId">The public folder identity</param>
        /// <param name="pfDet">An object representing the public folder's properties to update</param>
        /// <response code="200">OK</response>
        /// <response code="404">Public folder not found</response>
        /// <response code="400">Bad request</response>
        /// <response code="500">Internal server error</response>
        /// <returns>The result of the operation</returns>
        [Route("{publicFolderId:int:min(1)}/enable-disable")]
        [HttpPut, ValidateModel]
        [Audit(Description = "EnableDisablePublicFolder", ObjectName = ResourceTypes.PublicFolder, ParameterNames = new[] { "publicFolderId" })]
        public HttpResponseMessage EnableDisablePublicFolder(int publicFolderId, ExchangePublicFolderEnableDisableDto pfDet)
        {
            var apiUserContextDto = GetApiUserContext();

            //check in local db and get distinguish name to check in o365
            var pfInDb = _o365PublicFolderTransaction.GetPublicFolderDetailsForDeletion(publicFolderId);

            if (pfInDb == null)
                return Request.CreateResponse(HttpStatusCode.NotFound,"public folder not found",Configuration.Formatters.JsonFormatter);

            if (apiUserContextDto.OrganizationId != pfInDb.OrganizationId)
            {
                if (!_organizationTransaction.GetHierarchyOrganizationsIds(apiUserContextDto.OrganizationId)
                        .Contains(pfInDb.OrganizationId))
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest,"You are not authorized to alter the public folder of this organization",Configuration.Formatters.JsonFormatter);

                }
            }

            pfDet.PublicFolderId = publicFolderId;
            //assign current orgid to pf
            pfDet.CurrentOrgId = apiUserContextDto.OrganizationId;

            //try to update pf in o365 and then local db
            var resp = _o365PublicFolderTransaction.EnableDisablePublicFolder(pfDet);
            
            //record user activity
            if (resp.HttpStatusCode != 200)
                return Request.CreateResponse(resp);

            RecordUserActivity(pfDet, publicFolderId, ResourceTypes.PublicFolder,
                pfDet.IsMailEnabled ? HttpMethodTypes.POST : HttpMethodTypes.DELETE);

            return Request.CreateResponse(resp);

        }


    }
}
