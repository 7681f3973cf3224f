using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Virtualization;

namespace BRARENEX.Workflow.Apis.Repository.Virtualization
{
    /// <summary>
    /// The OS templates of the virtualization servers, in the scope the transaction opened.
    /// </summary>
    public class OsTemplatesRepository
    {
        private readonly UnitOfWorkScope _scope;

        public OsTemplatesRepository(UnitOfWorkScope scope)
        {
            _scope = scope;
        }

        /// <summary>
        /// The templates the search names (server, provider, name), one page of them.
        /// </summary>
        public List<VmOsTemplate> GetAllOsTemplates(VmOsTemplateSearchDto search)
        {
            search.EnsureValidRange();
            return _scope.Repository<VmOsTemplate>().Where(x => (search.ServerId == 0 || x.ServerId == search.ServerId)
                    && (search.ResourceComponentPropId == 0 || x.ResourceComponentPropId == search.ResourceComponentPropId)
                    && (string.IsNullOrEmpty(search.ProviderName) || string.Equals(x.ProviderName, search.ProviderName, StringComparison.OrdinalIgnoreCase))
                    && (string.IsNullOrEmpty(search.BaseOsSystemName) || string.Equals(x.BaseOsSystemName, search.BaseOsSystemName, StringComparison.OrdinalIgnoreCase))
                    && (string.IsNullOrEmpty(search.DisplayName) || (x.DisplayName ?? "").IndexOf(search.DisplayName, StringComparison.OrdinalIgnoreCase) >= 0))
                .OrderBy(x => x.VmOsTemplateId)
                .Skip((search.CurrentPage - 1) * search.PageSize).Take(search.PageSize).ToList();
        }

        public VmOsTemplate GetOsTemplateDetails(int osTemplateId)
        {
            return _scope.Repository<VmOsTemplate>().GetById(osTemplateId);
        }

        public void AddOsTemplate(VmOsTemplate osTemplate)
        {
            _scope.Repository<VmOsTemplate>().Insert(osTemplate);
        }

        public void DeleteOsTemplate(VmOsTemplate osTemplate)
        {
            _scope.Repository<VmOsTemplate>().Delete(osTemplate);
        }

        /// <summary>
        /// Writes the changes of the scope and commits them.
        /// </summary>
        public void Save()
        {
            _scope.SaveChanges();
        }
    }
}
