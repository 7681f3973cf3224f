/*
 * Custom fields are listed, added, read, updated and deleted against the database. Listing calls a
 * stored procedure that pages and sorts the rows and returns the total match count through a ref
 * argument. Add, update and delete each run one repository call inside a UnitOfWorkScope and reach
 * Commit only when that call's result is not an error. Child field pairs are written as JSON text
 * by TransactionHelpers.JsonDataFromOject and turned back into objects by ConvertJsondataToObject
 * when read.
 */
using System.Linq;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Provisioning.Results;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Exceptions;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Plugins;


namespace BRARENEX.Workflow.Apis.Transactions {
    using Interfaces;
    using Models.CustomField;
    using Models.Shared;

    public class CustomFieldTransaction : TransactionBase, ICustomFieldTransaction
    {

        /// <summary>
        /// Pages through custom fields for an owner, with optional product, workspace,
        /// affinity-group and name filters and a caller-chosen sort.
        /// </summary>
        public CustomFieldsDto ListAllCustomFields(CustomFieldSearchDto searchDto)
        {
            using (var dbContext = new HCVPDbContext())
            {
                // The procedure fills _count through its ref argument, so it holds the total
                // number of matches across all pages, not the size of this page.
                var _count = 0;

                var _response = new CustomFieldResponse();

                // A zero id is sent to the procedure as null rather than 0. For example,
                // WorkspaceId 0 becomes null and WorkspaceId 7 stays 7; ProductId is handled the
                // same way.
                int? _workspaceId = searchDto.WorkspaceId == 0 ? (int?)null : searchDto.WorkspaceId;
                int? _productId = searchDto.ProductId == 0 ? (int?)null : searchDto.ProductId;

                //Populating the list of CustomFields
                _response.CustomFields = dbContext.ProcCustomFieldsGet(searchDto.OwnerId, _productId, _workspaceId,
                    Vendor.Current.ParentVendorProductId, searchDto.AffinityGroupField,
                    searchDto.CustomFieldName, searchDto.PageNumber, searchDto.PageSize, searchDto.SortColumn,
                    searchDto.SortDirection, ref _count).ToList();
            

                _response.TotalCount = _count;

                // CustomFields is a deferred query over the fetched list, so the projection,
                // including the JSON conversion of child pairs, runs each time the result is
                // enumerated rather than here.
                var _cFieldResponse = new CustomFieldsDto
                {
                    Status = OperationStatus.CreateFrom(_response),
                    TotalCount = _response.TotalCount,
                    CustomFields = from i in _response.CustomFields.ToList()
                                   select new CustomFieldDetailsDto
                                   {
                                       CustomFieldId = i.CustomFieldId,
                                       CustomFieldName = i.FieldName,
                                       Tag = i.Tag, Optional = i.Optional,
                                       ParentCustomFieldId = i.ParentCustomFieldId,
                                       AffinityGroupField = i.AffinityGroupField,
                                       CreatedDate = i.CreateDate,
                                       ShowOnTicket = i.ShowOnTicket == true,
                                       ProviderId = i.ProductId,
                                       WorkspaceId = i.WorkspaceId,
                                       ApiUserId = i.ApiUserId,
                                       UpdatedDate = i.CreateDate,
                                       ChildCustomFieldsPairs = TransactionHelpers.ConvertJsondataToObject(i.CustomChildDataPairs)
                                   }
                };

                return _cFieldResponse;
            }
        }



        /// <summary>
        /// Inserts one custom field built from the input and returns its stored values with a
        /// status. Optional, Tag, IsBilling and IsGeneral come from the top level of the input,
        /// while the other fields come from CustomFieldDetails.
        /// </summary>
        public CustomFieldDto AddCustomField(CustomFieldDto input)
        {
            using (var dbContext = new HCVPDbContext())
            {
                using (var _unitOfWork = new UnitOfWorkScope())
                {
                                                       

                    var _response = _unitOfWork.Repo<CustomField>().SafeInsert(new CustomField
                    {
                        FieldName = input.CustomFieldDetails.CustomFieldName,
                        Optional = input.Optional, Tag = input.Tag, IsBilling = input.IsBilling, IsGeneral = input.IsGeneral,
                        ParentCustomFieldId = input.CustomFieldDetails.ParentCustomFieldId,
                        AffinityGroupField = input.CustomFieldDetails.AffinityGroupField,
                        OwnerId = input.OwnerId,
                        ApiUserId = input.ApiUserId,
                        ShowOnTicket = input.CustomFieldDetails.ShowOnTicket, 
                        ProductId = input.CustomFieldDetails.ProviderId,
                        WorkspaceId = input.CustomFieldDetails.WorkspaceId,
                        CreateDate = System.DateTime.Now,
                        CustomChildDataPairs = TransactionHelpers.JsonDataFromOject(input.CustomFieldDetails.ChildCustomFieldsPairs)
                    });




                    // The response is built before the error check, so a failed insert returns the
                    // same shape, carrying whatever SafeInsert gave back together with its status.
                    var _cFieldResponse = new CustomFieldDto
                    {

                        Status = OperationStatus.CreateFrom(_response),
                        CustomFieldDetails = new CustomFieldDetailsDto {
                            CustomFieldId = _response.CustomFieldId,
                            CustomFieldName= _response.FieldName,
                            ParentCustomFieldId = _response.ParentCustomFieldId,
                            AffinityGroupField = _response.AffinityGroupField,
                            CreatedDate = _response.CreateDate,
                            ShowOnTicket = _response.ShowOnTicket == true,
                            ProviderId = _response.ProductId ,
                            WorkspaceId = _response.WorkspaceId,
                            ApiUserId = _response.ApiUserId,
                        }
                    };

                    // On error the method returns before Commit, so it never commits the insert
                    // itself.
                    if (_response.IsError)
                        return _cFieldResponse;

                    _unitOfWork.Commit();
                    return _cFieldResponse;
                }
            }
        }

        /// <summary>
        /// Reads one custom field by id, including its child pairs decoded from JSON.
        /// </summary>
        public CustomFieldDto GetCustomFieldDetails(int customFieldId)
        {
            using (var _dbContext = new HCVPDbContext())
            {
                var _response = _dbContext.CustomFields.FirstOrDefault(s => s.CustomFieldId == customFieldId);

                // A missing id returns a DTO that carries only a RecordNotFound status rather than
                // returning null.
                if (_response == null)
                    return new CustomFieldDto() { Status = OperationStatus.RecordNotFound() };




                var _cFieldResponse = new CustomFieldDto
                {
                    Status = OperationStatus.CreateFrom(_response),
                    Optional = _response.Optional, Tag = _response.Tag, IsBilling = _response.IsBilling, IsGeneral = _response.IsGeneral,
                    CustomFieldDetails = new CustomFieldDetailsDto
                    {
                        CustomFieldId = _response.CustomFieldId,
                        CustomFieldName = _response.FieldName,
                        ParentCustomFieldId = _response.ParentCustomFieldId,
                        AffinityGroupField = _response.AffinityGroupField,
                        CreatedDate = _response.CreateDate,
                        ShowOnTicket = _response.ShowOnTicket == true,
                        ProviderId = _response.ProductId,
                        WorkspaceId = _response.WorkspaceId,
                        ApiUserId = _response.ApiUserId,
                        ChildCustomFieldsPairs = TransactionHelpers.ConvertJsondataToObject(_response.CustomChildDataPairs)
                    }
                };


                return _cFieldResponse;
            }

        }




        /// <summary>
        /// Overwrites a custom field with the values sent and returns the values the update call
        /// gives back. Unlike AddCustomField, ApiUserId is taken from CustomFieldDetails rather
        /// than from the top level of the input.
        /// </summary>
        public CustomFieldDto UpdateCustomField(CustomFieldDto input)
        {
            using (var dbContext = new HCVPDbContext())
            {
                using (var _unitOfWork = new UnitOfWorkScope())
                {
                    // A new entity is built from the input and passed to SafeUpdate, so only the
                    // fields set here come from the caller. CustomFieldId selects the row.
                    var _CustomFielDetails = _unitOfWork.Repo<CustomField>().SafeUpdate(new CustomField
                    {

                        CustomFieldId = input.CustomFieldDetails.CustomFieldId,
                        FieldName = input.CustomFieldDetails.CustomFieldName,
                        Optional = input.Optional, Tag = input.Tag, IsBilling = input.IsBilling, IsGeneral = input.IsGeneral,
                        ParentCustomFieldId = input.CustomFieldDetails.ParentCustomFieldId,
                        AffinityGroupField = input.CustomFieldDetails.AffinityGroupField,
                        ApiUserId = input.CustomFieldDetails.ApiUserId,
                        ProductId = input.CustomFieldDetails.ProviderId,
                        WorkspaceId = input.CustomFieldDetails.WorkspaceId,
                        ShowOnTicket = input.CustomFieldDetails.ShowOnTicket,
                        CustomChildDataPairs = TransactionHelpers.JsonDataFromOject(input.CustomFieldDetails.ChildCustomFieldsPairs)
                    });

                    var status = OperationStatus.CreateFrom(_CustomFielDetails);

                    // Any status whose Level is not Info counts as a failure: the method returns
                    // only that status and skips Commit.
                    if (status.Level != LoggingLevel.Info)
                        return new CustomFieldDto() { Status = status };

                    _unitOfWork.Commit();

                    // The response is filled from the entity that SafeUpdate returned, so
                    // CreatedDate and UpdatedDate are whatever that entity carries after the
                    // commit.
                    var _cFieldResponse = new CustomFieldDto
                    {
                        Status = status,
                        CustomFieldDetails = new CustomFieldDetailsDto()
                        {
                            CustomFieldId = _CustomFielDetails.CustomFieldId,
                            CustomFieldName = _CustomFielDetails.FieldName,
                            ParentCustomFieldId = _CustomFielDetails.ParentCustomFieldId,
                            AffinityGroupField = _CustomFielDetails.AffinityGroupField,
                            ApiUserId = _CustomFielDetails.ApiUserId,
                            ProviderId = _CustomFielDetails.ProductId,
                            WorkspaceId = _CustomFielDetails.WorkspaceId,
                            CreatedDate = _CustomFielDetails.CreateDate,
                            UpdatedDate = _CustomFielDetails.UpdateDate,
                            ShowOnTicket = _CustomFielDetails.ShowOnTicket == true,
                        }
                    };

                    return _cFieldResponse;
                }
            }
        }

        /// <summary>
        /// Takes apiUserId before customFieldId, so callers must pass the two ints in that order.
        /// </summary>
        public StatusDto DeleteCustomField(int apiUserId, int customFieldId)
        {

            using (var dbContext = new HCVPDbContext())
            {
                using (var _unitOfWork = new UnitOfWorkScope())
                {

                    // SoftDelete is given both the field id and the calling user.
                    var _response = _unitOfWork.Repo<CustomField>().SoftDelete(customFieldId, apiUserId);

                    // A failed delete returns the status built from the repository result and
                    // skips Commit.
                    if (_response.IsError)
                        return OperationStatus.CreateFrom(_response);

                    _unitOfWork.Commit();
                    // Success returns a new StatusDto with no fields set, so callers get the
                    // type's default values.
                    return new StatusDto();
                }
            }

        }
    }
}
