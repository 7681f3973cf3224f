using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL
{
    /// <summary>
    /// The hosting plans' database context that callers open with new HCVPDbContext(): its sets
    /// are the kernel's repositories in the caller's current unit of work, or, when none is open,
    /// in a read scope of the context's own that ends with it.
    /// </summary>
    public class HCVPDbContext : IDisposable
    {
        #region Fields

        private UnitOfWorkScope _ownScope;

        #endregion

        #region Sets

        public Repository<CResource> CResources => Scope.Repository<CResource>();

        public Repository<CResourceResource> CResourceResources => Scope.Repository<CResourceResource>();

        public Repository<CResourceResourceComponent> CResourceResourceComponents => Scope.Repository<CResourceResourceComponent>();

        public Repository<PlanResource> PlanResources => Scope.Repository<PlanResource>();

        public Repository<CustomField> CustomFields => Scope.Repository<CustomField>();

        private UnitOfWorkScope Scope => UnitOfWorkScope.Current ?? (_ownScope = _ownScope ?? new UnitOfWorkScope(true));

        #endregion

        #region Functions

        /// <summary>
        /// The active composite resources of an owner (of all owners for 0), with includePurchased
        /// also those the owner holds from the plans sold to it, whose display name is
        /// (or, without exactMatch, holds) the name given and whose category, component and
        /// provider are the ones given (any, when not given), sorted by sortBy (the display name by
        /// default) and paged when pageSize is set; count is the number of all matches.
        /// </summary>
        public IEnumerable<CResource> ProcCResourcesGet(int ownerId, bool includePurchased, string displayName, bool exactMatch, string categoryName,
            string resourceComponent, string providerName, int currentPage, int pageSize, string sortBy, string sortOrder, ref int count)
        {
            var name = displayName ?? string.Empty;
            var purchased = includePurchased && ownerId > 0
                ? Scope.Repository<QuotaReport>().FindBy(q => q.UserId == ownerId && q.IsComposite && q.AllocatedQty > 0).Select(q => q.ResourceId).ToList()
                : new List<int>();
            var matches = CResources.FindBy(c => c.IsActive
                    && (ownerId == 0 || c.OwnerId == ownerId || purchased.Contains(c.CompositeResourceId))
                    && (name.Length == 0 || (exactMatch
                        ? string.Equals(c.DisplayName, name, StringComparison.OrdinalIgnoreCase)
                        : (c.DisplayName ?? string.Empty).IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0))
                    && (string.IsNullOrEmpty(categoryName) || string.Equals(c.CategoryName, categoryName, StringComparison.OrdinalIgnoreCase))
                    && (string.IsNullOrEmpty(resourceComponent) || string.Equals(c.ResourceComponent, resourceComponent, StringComparison.OrdinalIgnoreCase))
                    && (string.IsNullOrEmpty(providerName) || string.Equals(c.ProviderName, providerName, StringComparison.OrdinalIgnoreCase)))
                .ToList();
            count = matches.Count;

            var property = typeof(CResource).GetProperty(string.IsNullOrEmpty(sortBy) ? "DisplayName" : sortBy) ?? typeof(CResource).GetProperty("DisplayName");
            var sorted = string.Equals(sortOrder, "desc", StringComparison.OrdinalIgnoreCase)
                ? matches.OrderByDescending(c => property.GetValue(c))
                : matches.OrderBy(c => property.GetValue(c));
            return pageSize > 0 ? sorted.Skip((Math.Max(currentPage, 1) - 1) * pageSize).Take(pageSize).ToList() : sorted.ToList();
        }

        /// <summary>
        /// The custom fields not deleted of an owner (of all owners for 0), of the product (or of
        /// the parent vendor's product) and workspace given (any, when not given), of the affinity
        /// group given, whose name holds the name given, sorted by sortColumn (the field name by
        /// default) and paged when pageSize is set; count is the number of all matches.
        /// </summary>
        public IEnumerable<CustomField> ProcCustomFieldsGet(int ownerId, int? productId, int? workspaceId, int? parentVendorProductId, string affinityGroupField,
            string customFieldName, int pageNumber, int pageSize, string sortColumn, string sortDirection, ref int count)
        {
            var name = customFieldName ?? string.Empty;
            var matches = CustomFields.FindBy(f => !f.IsDeleted
                    && (ownerId == 0 || f.OwnerId == ownerId)
                    && (productId == null || f.ProductId == productId || (parentVendorProductId != null && f.ProductId == parentVendorProductId))
                    && (workspaceId == null || f.WorkspaceId == workspaceId)
                    && (string.IsNullOrEmpty(affinityGroupField) || string.Equals(f.AffinityGroupField, affinityGroupField, StringComparison.OrdinalIgnoreCase))
                    && (name.Length == 0 || (f.FieldName ?? string.Empty).IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0))
                .ToList();
            count = matches.Count;

            var property = typeof(CustomField).GetProperty(string.IsNullOrEmpty(sortColumn) ? "FieldName" : sortColumn) ?? typeof(CustomField).GetProperty("FieldName");
            var sorted = string.Equals(sortDirection, "desc", StringComparison.OrdinalIgnoreCase)
                ? matches.OrderByDescending(f => property.GetValue(f))
                : matches.OrderBy(f => property.GetValue(f));
            return pageSize > 0 ? sorted.Skip((Math.Max(pageNumber, 1) - 1) * pageSize).Take(pageSize).ToList() : sorted.ToList();
        }

        #endregion

        public void Dispose()
        {
            _ownScope?.Dispose();
            _ownScope = null;
        }
    }
}
