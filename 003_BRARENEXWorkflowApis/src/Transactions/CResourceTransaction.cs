namespace BRARENEX.Workflow.Apis.Transactions
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using Common.Provisioning.Results;
    using DAL;
    using DAL.Core;
    using DAL.Core.Exceptions;
    using BRARENEX.DAL.Entities;
    using Interfaces;
    using Models.CResource;
    using Models.Shared;

    public partial class CResourceTransaction : TransactionBase, ICResourceTransaction
    {
        /// <summary>
        /// Creates a composite resource with its resources and the settings of their components in
        /// one unit of work, and returns the stored values. A composite resource with an empty
        /// resource list is rejected before anything is written.
        /// </summary>
        public CResourceDto AddCResource(CResourceDto cResourceDetails)
        {
            using (var dbContext = new HCVPDbContext())
            {
                using (var _unitOfWork = new UnitOfWorkScope())
                {
                    var _listOfResources = cResourceDetails.Resources ?? new List<CResourceResourceDto>();

                    // A composite resource with zero resources returns a validation status and
                    // never touches the repository.
                    if (_listOfResources.Count == 0)
                        return new CResourceDto {IsSuccess = false, StatusCode = OperationResults.ValidationErrors, Message = OperationResults.NoResources, ErrorCode = OperationResults.ValidationErrors, ErrorDesc = OperationResults.NoResources};

                    // The resource is stamped with the caller's ApiUserId, so it records who
                    // created it.
                    var createdCResource = _unitOfWork.Repo<CResource>().Insert(new CResource
                    {
                        DisplayName = cResourceDetails.DisplayName,
                        SystemName = string.IsNullOrEmpty(cResourceDetails.SystemName) ? cResourceDetails.DisplayName : cResourceDetails.SystemName,
                        OwnerId = cResourceDetails.OwnerId,
                        CategoryName = cResourceDetails.CategoryName,
                        CategoryDisplayName = cResourceDetails.CategoryDisplayName,
                        IaasRefId = cResourceDetails.IaasRefId,
                        ProviderId = cResourceDetails.ProviderId,
                        ProviderName = cResourceDetails.ProviderName,
                        ResourceComponent = cResourceDetails.ResourceComponent,
                        ServerRoleTypes = cResourceDetails.ServerRoleTypes,
                        HasComponents = cResourceDetails.ResourceComponents != null && cResourceDetails.ResourceComponents.Any(),
                        AddedBy = cResourceDetails.ApiUserId,
                        CreatedDate = System.DateTime.UtcNow,
                        IsActive = true
                    });

                    // The children and their components are written after the parent, under its
                    // new id.
                    AddChildren(_unitOfWork, createdCResource.CompositeResourceId, cResourceDetails.Resources, cResourceDetails.ResourceComponents, cResourceDetails.ApiUserId);

                    _unitOfWork.Commit();

                    return GetCResourceDetails(createdCResource.CompositeResourceId);
                }
            }
        }



        /// <summary>
        /// Replaces a composite resource and its resource list with the values sent, keeping the
        /// same rule that it needs at least one resource.
        /// </summary>
        public UpdateCResourceDto UpdateCResource(UpdateCResourceDto cResourceDetails)
        {
            using (var _dbContext = new HCVPDbContext())
            {
                using (var _unitOfWork = new UnitOfWorkScope())
                {
                    var _listOfResources = cResourceDetails.Resources ?? new List<CResourceResourceDto>();

                    // A rejected update returns only a status carrying the NoResources message;
                    // no other field of the result is set.
                    if (_listOfResources.Count == 0)
                        return new UpdateCResourceDto
                        {
                            IsSuccess = false, StatusCode = OperationResults.ValidationErrors, Message = OperationResults.NoResources, ErrorCode = OperationResults.ValidationErrors, ErrorDesc = OperationResults.NoResources
                        };

                    var _cResource = _dbContext.CResources.GetById(cResourceDetails.CompositeResourceId);
                    if (_cResource == null || !_cResource.IsActive)
                        return null;

                    #region Map Code

                    _cResource.DisplayName = cResourceDetails.DisplayName;
                    _cResource.SystemName = string.IsNullOrEmpty(cResourceDetails.SystemName) ? cResourceDetails.DisplayName : cResourceDetails.SystemName;
                    _cResource.CategoryName = cResourceDetails.CategoryName ?? _cResource.CategoryName;
                    _cResource.CategoryDisplayName = cResourceDetails.CategoryDisplayName ?? _cResource.CategoryDisplayName;
                    _cResource.IaasRefId = cResourceDetails.IaasRefId;
                    _cResource.ProviderName = cResourceDetails.ProviderName ?? _cResource.ProviderName;
                    _cResource.HasComponents = cResourceDetails.ResourceComponents != null && cResourceDetails.ResourceComponents.Any();
                    _cResource.ModifiedBy = cResourceDetails.ApiUserId;
                    _cResource.UpdatedDate = System.DateTime.UtcNow;

                    #endregion

                    // The children are replaced by the ones sent.
                    _unitOfWork.Repo<CResource>().Update(_cResource);
                    _unitOfWork.Execute("DELETE FROM \"cresourceresource\" WHERE compositeresourceid = @id; DELETE FROM \"cresourceresourcecomponent\" WHERE compositeresourceid = @id",
                        new { id = _cResource.CompositeResourceId });
                    AddChildren(_unitOfWork, _cResource.CompositeResourceId, cResourceDetails.Resources, cResourceDetails.ResourceComponents, cResourceDetails.ApiUserId);

                    _unitOfWork.Commit();

                    var _stored = GetCResourceDetails(_cResource.CompositeResourceId);
                    return new UpdateCResourceDto
                    {
                        IsSuccess = true,
                        CompositeResourceId = _stored.CompositeResourceId,
                        DisplayName = _stored.DisplayName,
                        SystemName = _stored.SystemName,
                        OwnerId = _stored.OwnerId,
                        CategoryName = _stored.CategoryName,
                        IaasRefId = _stored.IaasRefId,
                        CategoryDisplayName = _stored.CategoryDisplayName,
                        ProviderName = _stored.ProviderName,
                        SoldInstances = _stored.SoldInstances,
                        Resources = _stored.Resources,
                        ResourceComponents = _stored.ResourceComponents,
                        HasComponents = _stored.HasComponents,
                        ApiUserId = cResourceDetails.ApiUserId
                    };
                }
            }
        }



        /// <summary>
        /// Reads one composite resource with its resources and their components; a missing id
        /// returns null.
        /// </summary>
        public CResourceDto GetCResourceDetails(int cResourceId)
        {
                using (var dbContext = new HCVPDbContext())
                {
                    var _cResource = dbContext.CResources.GetById(cResourceId);


                    // A deleted (inactive) resource reads as missing.
                    if (_cResource == null || !_cResource.IsActive)
                        return null;


                    var _response = ToDto(dbContext, _cResource);
                    _response.Resources =
                        (from r in dbContext.CResourceResources.FindBy(r => r.CompositeResourceId == cResourceId).OrderBy(r => r.CResourceResourceId)
                            select new CResourceResourceDto
                            {
                                ResourceId = r.ResourceId,
                                ResourceName = r.ResourceName,
                                DisplayName = r.DisplayName,
                                Quantity = r.Quantity
                            }).ToList();
                    _response.ResourceComponents =
                        (from rc in dbContext.CResourceResourceComponents.FindBy(c => c.CompositeResourceId == cResourceId).OrderBy(c => c.ID)
                            select new CResourceResourceComponentDto
                            {
                                ResourceId = rc.ResourceId,
                                ComponentName = rc.ComponentName,
                                Value = rc.Value,
                                ComponentPropId = rc.ComponentPropId
                            }).ToList();

                    return _response;
                }
            
        }



        /// <summary>
        /// Soft-deletes a composite resource by id (it is no longer active) and records the calling
        /// API user as the one who removed it.
        /// </summary>
        public StatusDto DeleteCResource(int cResourceId ,int apiUserId)
        {
            using (var _dbContext = new HCVPDbContext())
            {
                using (var _unitOfWork = new UnitOfWorkScope())
                {
                    var _cResource = _dbContext.CResources.GetById(cResourceId);
                    if (_cResource == null || !_cResource.IsActive)
                        return new StatusDto {IsSuccess = false, StatusCode = OperationResults.RecordNotFound, ErrorCode = OperationResults.RecordNotFound};

                    _cResource.IsActive = false;
                    _cResource.ModifiedBy = apiUserId;
                    _dbContext.CResources.Update(_cResource);

                    _unitOfWork.Commit();

                    return new StatusDto {IsSuccess = true};
                }
            }
        }


        /// <summary>
        /// Lists composite resources filtered, paged and sorted, and reports the total row count
        /// alongside the page.
        /// </summary>
        public CResourcesDto GetAllCResources(CResourceSearchDto searchDetails)
        {
            using (var _dbContext = new HCVPDbContext())
            {
                var _count = 0;

                // _count is filled through the ref argument, so it holds the total matches across
                // all pages, not the page size.
                var _cResources = _dbContext.ProcCResourcesGet(searchDetails.OwnerId, searchDetails.IncludePurchased, searchDetails.DisplayName, searchDetails.ExactMatch,
                    searchDetails.CategoryName, searchDetails.ResourceComponent, searchDetails.ProviderName,
                    searchDetails.CurrentPage, searchDetails.PageSize, searchDetails.SortBy, searchDetails.SortOrder, ref _count).ToList();

                var _cResourcesResponse = new CResourcesDto
                {
                    IsSuccess = true,
                    TotalRecords = _count,
                    CompositeResources = (from v in _cResources select ToDto(_dbContext, v)).ToList()
                };

                return _cResourcesResponse;
            }
        }


        /// <summary>
        /// The resource components the owner holds for a composite resource (for 0, those of every
        /// resource the owner holds), each with the provider that provisions it.
        /// </summary>
        public List<ResourceComponent> SetupHoldingForCRes(int ownerId, int cResourceId)
        {
            using (var _unitOfWork = new UnitOfWorkScope(true))
            {
                var _resourceIds = cResourceId > 0
                    ? _unitOfWork.Repo<CResourceResource>().FindBy(r => r.CompositeResourceId == cResourceId).Select(r => r.ResourceId).ToList()
                    : _unitOfWork.Repo<QuotaReport>().FindBy(q => q.UserId == ownerId && !q.IsComposite).Select(q => q.ResourceId).ToList();

                return _unitOfWork.Repo<ResourceComponent>()
                    .FindBy(c => _resourceIds.Contains(c.ResourceId) && !string.IsNullOrEmpty(c.Provider)).ToList();
            }
        }


        /// <summary>
        /// Writes the resources of a composite resource and the settings of their components.
        /// </summary>
        private static void AddChildren(UnitOfWorkScope _unitOfWork, int cResourceId, IList<CResourceResourceDto> resources,
            IList<CResourceResourceComponentDto> components, int apiUserId)
        {
            foreach (var _resource in resources ?? new List<CResourceResourceDto>())
            {
                _unitOfWork.Repo<CResourceResource>().Insert(new CResourceResource
                {
                    CompositeResourceId = cResourceId,
                    ResourceId = _resource.ResourceId,
                    ResourceName = _resource.ResourceName,
                    DisplayName = _resource.DisplayName,
                    Quantity = _resource.Quantity,
                    CreatedBy = apiUserId,
                    CreatedDate = System.DateTime.UtcNow
                });
            }

            foreach (var _component in components ?? new List<CResourceResourceComponentDto>())
            {
                _unitOfWork.Repo<CResourceResourceComponent>().Insert(new CResourceResourceComponent
                {
                    CompositeResourceId = cResourceId,
                    ResourceId = _component.ResourceId,
                    ComponentName = _component.ComponentName,
                    Value = _component.Value,
                    ComponentPropId = _component.ComponentPropId,
                    CreatedBy = apiUserId,
                    CreatedDate = System.DateTime.UtcNow
                });
            }
        }

        /// <summary>
        /// A composite resource's own fields, with the number of plans that hold it.
        /// </summary>
        private static CResourceDto ToDto(HCVPDbContext dbContext, CResource v)
        {
            return new CResourceDto
            {
                IsSuccess = true,
                CompositeResourceId = v.CompositeResourceId,
                DisplayName = v.DisplayName,
                SystemName = v.SystemName,
                OwnerId = v.OwnerId,
                CategoryName = v.CategoryName,
                CategoryDisplayName = v.CategoryDisplayName,
                IaasRefId = v.IaasRefId,
                ProviderId = v.ProviderId,
                ProviderName = v.ProviderName,
                ResourceComponent = v.ResourceComponent,
                ServerRoleTypes = v.ServerRoleTypes,
                HasComponents = v.HasComponents,
                SoldInstances = dbContext.PlanResources.FindBy(p => p.IsComposite && p.ResourceId == v.CompositeResourceId).Count()
            };
        }


        /// <summary>
        /// Merges violations parsed from the exception's report into the report, skipping any for
        /// a resource already present.
        /// </summary>
        private void AddComponentsAsQtyViolations(QuotaViolationException ex, ref ResourceQtyViolationReportDto _qtyReport)
        {
            //Deserialize Result Table
            var _report = ParseSqlViolationResult(ex.ViolationReportXml);

            if (_report.ViolatedResources.Any())
            {
                foreach (var _componentViolation in _report.ViolatedResources)
                {
                    // A violation counts as a duplicate only when both ResourceId and IsComposite
                    // match; a match on just one is still added.
                    if (_qtyReport.ViolatedResources.Any(s => s.ResourceId == _componentViolation.ResourceId
                                                       && s.IsComposite == _componentViolation.IsComposite) == false)
                    {
                        _qtyReport.ViolatedResources.Add(_componentViolation);
                    }

                }
            }
        }

        /// <summary>
        /// The violations of a report given as XML: one ResourceQtyViolationDto element for each
        /// resource; an empty report for no XML.
        /// </summary>
        private ResourceQtyViolationReportDto ParseSqlViolationResult(string xml)
        {
            return new ResourceQtyViolationReportDto
            {
                ViolatedResources = string.IsNullOrEmpty(xml)
                    ? new List<ResourceQtyViolationDto>()
                    : XElement.Parse(xml).DescendantsAndSelf(nameof(ResourceQtyViolationDto)).Select(ParseViolation).ToList()
            };
        }



        /// <summary>
        /// Maps one affected user's element; the int casts throw if a required element is missing,
        /// while the string casts give null.
        /// </summary>
        private ResourceQtyViolationAffacteesDto ParseViolationEfectees(XElement element)
        {
            return new ResourceQtyViolationAffacteesDto
            {
                UserId = (int) element.Element("UserId"),
                UserName = (string) element.Element("UserName"),
                ResourceId = (int) element.Element("ResourceId"),
                ResourceDisplayName = (string) element.Element("ResourceDisplayName"),
                DesiredQty = (int) element.Element("DesiredQty"),
                AllocatedQty = (int) element.Element("AllocatedQty"),
                SoldQty = (int) element.Element("SoldQty"),
                UsedQty = (int) element.Element("UsedQty")
            };
        }

        /// <summary>
        /// Maps one resource's violation with the users it affects; a missing required field
        /// throws.
        /// </summary>
        private ResourceQtyViolationDto ParseViolation(XElement element)
        {
            return new ResourceQtyViolationDto
            {
                ResourceId = (int) element.Element("ResourceId"),
                ResourceDisplayName = (string) element.Element("ResourceDisplayName"),
                DesiredQty = (int) element.Element("DesiredQty"),
                AllocatedQty = (int) element.Element("AllocatedQty"),
                SoldQty = (int) element.Element("SoldQty"),
                UsedQty = (int) element.Element("UsedQty"),
                RemainingQty = (int) element.Element("RemainingQty"),
                IsComposite = (bool) element.Element("IsComposite"),
                AffactedUsers = (from a in element.Descendants(nameof(ResourceQtyViolationAffacteesDto))
                            select ParseViolationEfectees(a)).ToList()
            };
        }
    }
}
