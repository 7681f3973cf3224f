using System.Linq;
using BRARENEX.Common.Constants;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions {
    using Interfaces;
    using Models.CustomField;
    using Models.Shared;

    /// <summary>
    /// The custom fields an owner adds to its users' (general or billing) profiles; each change
    /// runs in its own unit of work.
    /// </summary>
    public class CustomFieldTransaction : TransactionBase, ICustomFieldTransaction
    {
        /// <summary>
        /// The owner's custom fields (only the billing or only the general ones when the search
        /// asks), by name, one page of them with the count of all.
        /// </summary>
        public CustomFieldsDto ListAllCustomFields(CustomFieldSearchDto searchDto)
        {
            using (var _unitOfWork = new UnitOfWorkScope())
            {
                var fields = _unitOfWork.Repo<CustomField>()
                    .FindBy(f => f.OwnerId == searchDto.OwnerId && (!searchDto.IsBilling || f.IsBilling) && (!searchDto.IsGeneral || f.IsGeneral))
                    .OrderBy(f => f.FieldName).ToList();
                var page = searchDto.PageSize > 0
                    ? fields.Skip((System.Math.Max(searchDto.CurrentPage, 1) - 1) * searchDto.PageSize).Take(searchDto.PageSize)
                    : fields;
                return new CustomFieldsDto
                {
                    IsSuccess = true,
                    TotalRecords = fields.Count,
                    CustomFields = page.Select(ToDto).ToList()
                };
            }
        }

        /// <summary>
        /// Adds the owner's custom field and returns it with its new id.
        /// </summary>
        public CustomFieldDto AddCustomField(CustomFieldDto input)
        {
            using (var _unitOfWork = new UnitOfWorkScope())
            {
                var field = new CustomField
                {
                    OwnerId = input.OwnerId,
                    FieldName = input.FieldName,
                    Optional = input.Optional,
                    Tag = input.Tag,
                    IsBilling = input.IsBilling,
                    IsGeneral = input.IsGeneral
                };
                _unitOfWork.Repo<CustomField>().Insert(field);
                _unitOfWork.Commit();
                return ToDto(field);
            }
        }

        /// <summary>
        /// Reads one custom field by id; a missing id gives a not-found status.
        /// </summary>
        public CustomFieldDto GetCustomFieldDetails(int customFieldId)
        {
            using (var _unitOfWork = new UnitOfWorkScope())
            {
                var field = _unitOfWork.Repo<CustomField>().GetById(customFieldId);
                if (field == null)
                    return new CustomFieldDto { IsSuccess = false, ErrorCode = "NotFound", ErrorDesc = NotFound(customFieldId) };
                return ToDto(field);
            }
        }

        /// <summary>
        /// Updates a custom field of its owner and returns the stored values.
        /// </summary>
        public CustomFieldDto UpdateCustomField(CustomFieldDto input)
        {
            using (var _unitOfWork = new UnitOfWorkScope())
            {
                var field = _unitOfWork.Repo<CustomField>().GetById(input.CustomFieldId);
                if (field == null || field.OwnerId != input.OwnerId)
                    return new CustomFieldDto { IsSuccess = false, ErrorCode = "NotFound", ErrorDesc = NotFound(input.CustomFieldId) };
                field.FieldName = input.FieldName;
                field.Optional = input.Optional;
                field.Tag = input.Tag;
                field.IsBilling = input.IsBilling;
                field.IsGeneral = input.IsGeneral;
                _unitOfWork.Repo<CustomField>().Update(field);
                _unitOfWork.Commit();
                return ToDto(field);
            }
        }

        /// <summary>
        /// Deletes a custom field of the user (its owner); note the parameter order is user id
        /// first, then field id, the reverse of DeleteCResource.
        /// </summary>
        public StatusDto DeleteCustomField(int apiUserId, int customFieldId)
        {
            using (var _unitOfWork = new UnitOfWorkScope())
            {
                var field = _unitOfWork.Repo<CustomField>().GetById(customFieldId);
                if (field == null || field.OwnerId != apiUserId)
                    return new StatusDto { IsSuccess = false, ErrorCode = "NotFound", ErrorDesc = NotFound(customFieldId) };
                _unitOfWork.Repo<CustomField>().Delete(field);
                _unitOfWork.Commit();
                return new StatusDto { IsSuccess = true, StatusCode = "Success", StatusDetail = customFieldId.ToString() };
            }
        }

        private static CustomFieldDto ToDto(CustomField field)
        {
            return new CustomFieldDto
            {
                IsSuccess = true,
                CustomFieldId = field.CustomFieldId,
                OwnerId = field.OwnerId,
                FieldName = field.FieldName,
                Optional = field.Optional,
                Tag = field.Tag,
                IsBilling = field.IsBilling,
                IsGeneral = field.IsGeneral
            };
        }

        private static string NotFound(int customFieldId)
        {
            return string.Format("The custom field {0} was not found.", customFieldId);
        }
    }
}
