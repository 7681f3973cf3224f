namespace BRARENEX.Workflow.Apis.Transactions
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using Common.Provisioning.Results;
    using DAL;
    using DAL.Core;
    using DAL.Core.Exceptions;
    using DAL.Plugins;
    using BRARENEX.DAL.Entities;
    using Interfaces;
    using Models.CResource;
    using Models.Shared;

    public partial class CResourceTransaction : TransactionBase, ICResourceTransaction
    {
        /// <summary>
        /// Creates a parent resource with its child resources and their components in one unit of
        /// work, and returns the stored values. A non-parent request with an empty resource list is
        /// rejected before anything is written.
        /// </summary>
        public CResourceDto AddCResource(CResourceDto cResourceDetails)
        {
            using (var dbContext = new HCVPDbContext())
            {
                using (var _unitOfWork = new UnitOfWorkScope())
                {
                    var _listOfResources = cResourceDetails.CResourceDetails.Resources;

                    // Only a parent may have no child resources; a non-parent with zero resources
                    // returns validation errors and never touches the repository.
                    if (cResourceDetails.CResourceDetails.IsParent == false && _listOfResources.Count == 0)
                        return new CResourceDto {Status = OperationStatus.ValidationErrors(_listOfResources)};

                    var _childCResources = new List<CResourceResource>();

                    foreach (var _resource in _listOfResources)
                    {
                        var _childResourceComponents = new List<CResourceResourceComponent>();

                        foreach (var _resourceComponent in _resource.ResourceComponents)
                        {
                            // Each component is stamped with the caller's ApiUserId so every row
                            // in the tree records who created it, not just the top-level resource.
                            _childResourceComponents.Add(new CResourceResourceComponent
                            {
                                DisplayText = _resourceComponent.DisplayText,
                                CategoryName = _resourceComponent.CResourceComponentCategory,
                                ApiUserId = cResourceDetails.ApiUserId
                            });
                        }

                        _childCResources.Add(new CResourceResource
                        {
                            Quantity = _resource.Quantity,
                            ResourceComponents = _childResourceComponents,
                            ResourceName = _resource.ResourceName,
                            ApiUserId = cResourceDetails.ApiUserId
                        });
                    }


                    // The entity tree is built in full before the insert so the parent, its
                    // children and their components go to the repository as one graph.
                    var _cResourceResponse = new CResourceResponse
                    {
                        CResource = new CResourceResource
                        {
                            CResourceResources = _childCResources,
                            IsParent = cResourceDetails.CResourceDetails.IsParent,
                            ProductId = cResourceDetails.CResourceDetails.ProductId,
                            ResourceName = cResourceDetails.CResourceDetails.ResourceName,
                            WorkspaceId = cResourceDetails.CResourceDetails.WorkspaceId,
                            ApiUserId = cResourceDetails.ApiUserId
                        }
                    };

                    // The insert result is used for every returned field, so ids and dates reflect
                    // what the repository assigned rather than what was sent.
                    var createdCResource = _unitOfWork.Repo<CResourceResource>().Insert(_cResourceResponse.CResource);


                    var _proofOfAddress = new CResourceDto
                    {
                        Status = OperationStatus.CreateFrom(_cResourceResponse),
                        CResourceId = createdCResource.CResourceId,
                        ProductId = createdCResource.ProductId,
                        ResourceName = createdCResource.ResourceName,
                        IsParent = createdCResource.IsParent,
                        ParentCResourceId =createdCResource.ParentCResourceId,
                        WorkspaceId = createdCResource.WorkspaceId,
                        CreatedDate = createdCResource.CreateDate,
                        ApiUserId = createdCResource.ApiUserId,
                        CResourceDetails = new CResourceDetailsDto
                        {
                            IsParent = createdCResource.IsParent,
                            ProductId = createdCResource.ProductId,
                            ResourceName = createdCResource.ResourceName,
                            WorkspaceId = createdCResource.WorkspaceId,
                            Resources =
                                (from r in createdCResource.CResourceResources.ToList()
                                select new CResourceResourceDto
                                {
                                    // Children do not carry their own product here; each child in
                                    // the response takes the ProductId of the request's parent
                                    // details.
                                    ResourceName = r.ResourceName,
                                    ProductId = cResourceDetails.CResourceDetails.ProductId,
                                    Quantity = r.Quantity,
                                    ResourceComponents = (from rc in r.ResourceComponents.ToList()
                                        select new CResourceResourceComponentDto
                                        {
                                            ApiUserId = rc.ApiUserId,
                                            DisplayText = rc.DisplayText,
                                            CResourceComponentCategory = rc.CategoryName
                                        }).ToList()
                                }).ToList()
                        }
                    };

                    // On error the status is still returned with the mapped values, but Commit is
                    // skipped so nothing from this call is persisted.
                    if (createdCResource.IsError)
                        return _proofOfAddress;

                    // Commit runs only after the mapping above has finished; a failure while
                    // building the response leaves the unit of work uncommitted.
                    _unitOfWork.Commit();                   

                    return _proofOfAddress;
                }
            }
        }



        /// <summary>
        /// Replaces a resource and its child list with the values sent, keeping the same rule that
        /// a non-parent needs at least one child resource.
        /// </summary>
        public UpdateCResourceDto UpdateCResource(UpdateCResourceDto cResourceDetails)
        {
            using (var _dbContext = new HCVPDbContext())
            {
                // Unlike the add path, this unit of work is not in a using block, so it is not
                // disposed when the method returns.
                var _unitOfWork = new UnitOfWorkScope();

                
                    var _listOfResources = cResourceDetails.CResourceDetails.Resources;

                    // A rejected update returns only a status carrying the validation errors and
                    // the NoResources message; no other field of the result is set.
                    if (cResourceDetails.CResourceDetails.IsParent == false && _listOfResources.Count == 0)
                        return new UpdateCResourceDto
                        {
                            Status = OperationStatus.ValidationErrors(_listOfResources).AddMessage(OperationResults.NoResources)
                        };
                    

                    var _childCResources = new List<CResourceResource>();

                    #region Map Code

                    foreach (var _resource in _listOfResources)
                    {
                        var _childResourceComponents = new List<CResourceResourceComponent>();

                        foreach (var _resourceComponent in _resource.ResourceComponents)
                        {
                            _childResourceComponents.Add(new CResourceResourceComponent
                            {
                                DisplayText = _resourceComponent.DisplayText,
                                CategoryName = _resourceComponent.CResourceComponentCategory,
                                ApiUserId = cResourceDetails.ApiUserId
                            });
                        }

                        // ResourceId is taken from each incoming CResourceResourceId so the
                        // repository can match children to existing rows; children without one
                        // carry whatever default the DTO holds.
                        _childCResources.Add(new CResourceResource
                        {
                            Quantity = _resource.Quantity,
                            ResourceComponents = _childResourceComponents,
                            ResourceName = _resource.ResourceName,
                            ApiUserId = cResourceDetails.ApiUserId,
                            ResourceId = _resource.CResourceResourceId
                        });
                    }


                    var _cResourceResponse = new CResourceResponse
                    {
                        CResource = new CResourceResource
                        {
                            CResourceResources = _childCResources,
                            IsParent = cResourceDetails.CResourceDetails.IsParent,
                            ApiUserId = cResourceDetails.ApiUserId,
                            ParentCResourceId = cResourceDetails.ParentCResourceId,
                            ProductId = cResourceDetails.CResourceDetails.ProductId,
                            ResourceName = cResourceDetails.CResourceDetails.ResourceName,
                            WorkspaceId = cResourceDetails.CResourceDetails.WorkspaceId,
                            CResourceId = cResourceDetails.CResourceId
                        }
                    };


                    #endregion

                    // The update returns a response object that replaces the local one, so the
                    // fields below come from the repository's result, not the request.
                    _cResourceResponse = _unitOfWork.Repo<CResourceResource>().Update(_cResourceResponse);

                    // CreatedDate in the result is filled from UpdateDate, so on update it reports
                    // the modification time.
                    var _proofOfAddress = new UpdateCResourceDto
                    {
                        Status = OperationStatus.CreateFrom(_cResourceResponse),
                        CResourceId = _cResourceResponse.CResource.CResourceId,
                        ProductId = _cResourceResponse.CResource.ProductId,
                        ResourceName = _cResourceResponse.CResource.ResourceName,
                        IsParent = _cResourceResponse.CResource.IsParent,
                        ParentCResourceId = _cResourceResponse.CResource.ParentCResourceId,
                        WorkspaceId = _cResourceResponse.CResource.WorkspaceId,
                        CreatedDate = _cResourceResponse.CResource.UpdateDate,
                        ApiUserId = _cResourceResponse.CResource.ApiUserId,
                        CResourceDetails = new CResourceDetailsDto
                        {
                            IsParent = _cResourceResponse.CResource.IsParent,
                            ProductId = _cResourceResponse.CResource.ProductId,
                            ResourceName = _cResourceResponse.CResource.ResourceName,
                            WorkspaceId = _cResourceResponse.CResource.WorkspaceId,
                            Resources =
                                (from r in _cResourceResponse.CResource.CResourceResources.ToList()
                                    select new CResourceResourceDto
                                    {
                                        ResourceName = r.ResourceName,
                                        ProductId = _cResourceResponse.CResource.ProductId,
                                        Quantity = r.Quantity,
                                        ResourceComponents = (from rc in r.ResourceComponents.ToList()
                                            select new CResourceResourceComponentDto
                                            {
                                                ApiUserId = rc.ApiUserId,
                                                DisplayText = rc.DisplayText,
                                                CResourceComponentCategory = rc.CategoryName
                                            }).ToList()
                                    }).ToList()
                        }
                    };

                    // Any error skips Commit and returns the status with the mapped values
                    // unchanged.
                    if (_cResourceResponse.IsError)
                        return _proofOfAddress;

                    _unitOfWork.Commit();
                    

                return _proofOfAddress;
            }
        }



        /// <summary>
        /// Reads one resource with its children and their components; a missing id returns only a
        /// RecordNotFound status.
        /// </summary>
        public CResourceDto GetCResourceDetails(int cResourceId)
        {
                using (var dbContext = new HCVPDbContext())
                {
                    // The include path loads children and their components in the same query, so
                    // the nested mapping below reads no extra data after the context is disposed.
                    var _cResourceResource =
                        dbContext.CResourceResources.Include("CResourceResources.ResourceComponents").FirstOrDefault(c => c.CResourceId == cResourceId);


                    if (_cResourceResource == null)
                        return new CResourceDto
                        {
                            Status = OperationStatus.RecordNotFound()
                        };


                    // The Status is left at its default on success; only the not-found path sets
                    // one explicitly.
                    var _response = new CResourceDto()
                    {
                        ApiUserId = _cResourceResource.ApiUserId,
                        CResourceId =  _cResourceResource.CResourceId,
                        ProductId = _cResourceResource.ProductId,
                        IsParent = _cResourceResource.IsParent,
                        ParentCResourceId = _cResourceResource.ParentCResourceId,
                        CreatedDate = _cResourceResource.CreateDate,
                        ResourceName = _cResourceResource.ResourceName,
                        WorkspaceId = _cResourceResource.WorkspaceId,
                        CResourceDetails = new CResourceDetailsDto
                        {
                            IsParent = _cResourceResource.IsParent,
                            ProductId = _cResourceResource.ProductId,
                            ResourceName = _cResourceResource.ResourceName,
                            WorkspaceId = _cResourceResource.WorkspaceId,
                            Resources =
                                (from r in _cResourceResource.CResourceResources.ToList()
                                    select new CResourceResourceDto
                                    {
                                        ResourceName = r.ResourceName,
                                        ProductId = _cResourceResource.ProductId,
                                        Quantity = r.Quantity,
                                        ResourceComponents = (from rc in r.ResourceComponents.ToList()
                                            select new CResourceResourceComponentDto
                                            {
                                                ApiUserId = rc.ApiUserId,
                                                DisplayText = rc.DisplayText,
                                                CResourceComponentCategory = rc.CategoryName
                                            }).ToList()
                                    }).ToList()
                        }
                    };

                    return _response;
                }
            
        }



        /// <summary>
        /// Soft-deletes a resource by id and records the calling API user as the one who removed
        /// it.
        /// </summary>
        public StatusDto DeleteCResource(int cResourceId ,int apiUserId)
        {
            using (var _dbContext = new HCVPDbContext())
            {
                var _unitOfWork = new UnitOfWorkScope();
                // The same id and user go to SoftDelete; an error skips Commit and is returned as
                // the status.
                var cResourceResponse = _unitOfWork.Repo<CResourceResource>().SoftDelete(cResourceId , apiUserId);

                if (cResourceResponse.IsError)
                        return OperationStatus.CreateFrom(cResourceResponse);

                    _unitOfWork.Commit();
                

                // Success returns a new StatusDto with its default values rather than one built
                // from the delete result.
                return new StatusDto();
            }
        }


        /// <summary>
        /// Lists resources through a stored procedure that filters, pages and sorts, and reports
        /// the total row count alongside the page.
        /// </summary>
        public CResourcesDto GetAllCResources(CResourceSearchDto searchDetails)
        {
            using (var _dbContext = new HCVPDbContext())
            {
                var reponse = new CResourceResponse();
                var _count = 0;

                // A zero user or workspace id becomes null so the procedure treats that filter as
                // not set, rather than matching id 0.
                var userId = searchDetails.ApiUserId == 0 ? (int?) null : searchDetails.ApiUserId;
                var workspaceId = searchDetails.WorkspaceId == 0 ? (int?)null : searchDetails.WorkspaceId;

                  // ToList forces the procedure to run here, before the context is disposed, and
                  // before _count is read below.
                  reponse.CResources = _dbContext.ProcCResourcesGet(userId, workspaceId,
                     searchDetails.CResourceId,
                    searchDetails.ResourceName, searchDetails.ProductId,   searchDetails.ParentCResourceId, 
                    searchDetails.PageNumber, searchDetails.PageSize, searchDetails.SortColumn,
                    searchDetails.SortDirection, ref _count).ToList();

                // _count is filled through the ref argument by the procedure call, so it holds the
                // total matches across all pages, not the page size.
                reponse.TotalCount = _count;

                // CResources is a deferred query over the already-materialised list, so it is
                // still readable after the context is disposed.
                var _cResourcesResponse = new CResourcesDto
                {
                    Status = OperationStatus.CreateFrom(reponse),
                    PageSize = searchDetails.PageSize,
                    PageNumber = searchDetails.PageNumber,
                    SortColumn = searchDetails.SortColumn,
                    SortDirection = searchDetails.SortDirection,
                    TotalCount = reponse.TotalCount,
                    CResources = from v in reponse.CResources
                        select new CResourceDto
                        {
                            CResourceId = v.CResourceId,
                            IsParent = v.IsParent,
                            ParentCResourceId = v.ParentCResourceId,
                            ProductId = v.ProductId,
                            ResourceName = v.ResourceName,
                            CreatedDate = v.CreateDate,
                            WorkspaceId = v.WorkspaceId,
                        }
                };

                return _cResourcesResponse;
            }
        }


        /// <summary>
        /// Merges violations parsed from the exception result into the report, skipping any with
        /// the same category and display text already present.
        /// </summary>
        private void AddComponentsAsQtyViolations(QuotaViolationException ex, ref ResourceQtyViolationReportDto _qtyReport)
        {
            //Deserialize Result Table
            var _report = ParseSqlViolationResult(ex.Result);

            if (_report.Violations.Any())
            {
                foreach (var _componentViolation in _report.Violations)
                {
                    // A violation counts as a duplicate only when both CategoryName and
                    // DisplayText match; a match on just one is still added.
                    if (_qtyReport.Violations.Any(s => s.CategoryName == _componentViolation.CategoryName
                                                       && s.DisplayText == _componentViolation.DisplayText) == false)
                    {
                        _qtyReport.Violations.Add(_componentViolation);
                    }

                }
            }
        }







        /// <summary>
        /// Maps one affected-resource element; the int and bool casts throw if a required element
        /// is missing, while the nullable casts give null.
        /// </summary>
        private ResourceQtyViolationAffacteesDto ParseViolationEfectees(XElement element)
        {
            return new ResourceQtyViolationAffacteesDto
            {
                ResourceId = (int) element.Element("ResourceId"),
                CResourceResourceId = (int) element.Element("CResourceResourceId"),
                CResourceResourceName = (string) element.Element("CResourceResourceName"),
                Quantity = (int) element.Element("Quantity"),
                AllowableThreshold = (int?) element.Element("AllowableThreshold"),
                IsEverythingAllowed = (bool) element.Element("IsEverythingAllowed"),
                Violation = (int?) element.Element("Violation")
            };
        }

        /// <summary>
        /// Effectees is a deferred query, so its elements are parsed only when enumerated, and a
        /// missing field then throws at that point.
        /// </summary>
        private ResourceQtyViolationDto ParseViolation(XElement element)
        {
            return new ResourceQtyViolationDto
            {
                CategoryName = (string) element.Element("CategoryName"),
                DisplayText = (string) element.Element("DisplayText"),
                ComponentsTotalAllowed = (int) element.Element("ComponentsTotalAllowed"),
                Effectees = from a in element.Descendants(nameof(ResourceQtyViolationAffacteesDto))
                            select ParseViolationEfectees(a),
                EffecteesCount = (int) element.Element("EffecteesCount"),
                TargetQuantity = (int) element.Element("TargetQuantity"),
                Violation = (int) element.Element("Violation")
            };
        }
    }
}
