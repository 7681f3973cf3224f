using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.Common.Entities.Account;
using BRARENEX.DAL.Core;

namespace BRARENEX.Common.Entities.Provisioning
{
    /// <summary>
    /// A Skype for Business response group workflow of a tenant's user (skypeworkflow), with the
    /// response modules it runs.
    /// </summary>
    [Table("skypeworkflow")]
    public class SkypeWorkflow
    {
        private User _user;
        private Tenant _tenant;
        private SkypeWorkflowType _skypeWorkflowType;
        private SkypeResponseModuleCollection _skypeResponseModules;

        [Key]
        public int Id { get; set; }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public string SIPAddress { get; set; }

        public string DisplayNumber { get; set; }

        public int LineURIId { get; set; }

        public string LineURI { get; set; }

        public string LanguageName { get; set; }

        public string TimeZone { get; set; }

        public int ServerRoleId { get; set; }

        public int UserId { get; set; }

        public int TenantId { get; set; }

        public int? SkypeWorkflowTypeId { get; set; }

        public bool IsActive { get; set; }

        public bool IsFederationEmbedded { get; set; }

        public bool Anonymous { get; set; }

        public bool Deleted { get; set; }

        public DateTime CreatedDate { get; set; } = DateTime.UtcNow;

        #region Related rows (read from the current unit of work when first asked for)

        [NotMapped]
        public User User
        {
            get { return _user ?? (_user = UnitOfWorkScope.Current?.Repository<User>().Find(UserId)); }
            set { _user = value; UserId = value?.SkypeUserId ?? 0; }
        }

        [NotMapped]
        public Tenant Tenant
        {
            get { return _tenant ?? (_tenant = UnitOfWorkScope.Current?.Repository<Tenant>().Find(TenantId)); }
            set { _tenant = value; TenantId = value?.OrganizationId ?? 0; }
        }

        [NotMapped]
        public SkypeWorkflowType SkypeWorkflowType
        {
            get { return _skypeWorkflowType ?? (SkypeWorkflowTypeId.HasValue ? _skypeWorkflowType = UnitOfWorkScope.Current?.Repository<SkypeWorkflowType>().Find(SkypeWorkflowTypeId.Value) : null); }
            set { _skypeWorkflowType = value; SkypeWorkflowTypeId = value?.Id; }
        }

        /// <summary>
        /// The workflow's response modules; a module added is written to skyperesponsemodule under
        /// the workflow (which must have been written first).
        /// </summary>
        [NotMapped]
        public Collection<SkypeResponseModule> SkypeResponseModules
        {
            get { return _skypeResponseModules ?? (_skypeResponseModules = new SkypeResponseModuleCollection(this)); }
        }

        #endregion

        private class SkypeResponseModuleCollection : Collection<SkypeResponseModule>
        {
            private readonly SkypeWorkflow _workflow;

            public SkypeResponseModuleCollection(SkypeWorkflow workflow)
            {
                _workflow = workflow;
                if (workflow.Id > 0 && UnitOfWorkScope.Current != null)
                {
                    foreach (var module in UnitOfWorkScope.Current.Repository<SkypeResponseModule>().Filter(m => m.SkypeWorkflowId == workflow.Id))
                    {
                        Items.Add(module);
                    }
                }
            }

            protected override void InsertItem(int index, SkypeResponseModule item)
            {
                item.SkypeWorkflowId = _workflow.Id;
                UnitOfWorkScope.Current.Repository<SkypeResponseModule>().Insert(item);
                base.InsertItem(index, item);
            }
        }
    }

    /// <summary>
    /// A kind of workflow (skypeworkflowtype): its Value is what a workflow's type is given as.
    /// </summary>
    [Table("skypeworkflowtype")]
    public class SkypeWorkflowType
    {
        [Key]
        public int Id { get; set; }

        public string Value { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// One module a workflow runs (skyperesponsemodule): the class and method that run it and
    /// their parameters (JSON); a module without class and method holds the workflow's title.
    /// </summary>
    [Table("skyperesponsemodule")]
    public class SkypeResponseModule
    {
        [Key]
        public int Id { get; set; }

        public string Name { get; set; }

        public string Class { get; set; }

        public string Method { get; set; }

        public string Parameters { get; set; }

        public int SkypeWorkflowId { get; set; }

        /// <summary>
        /// The link of the module to its workflow.
        /// </summary>
        [NotMapped]
        public SkypeWorkflow_SkypeResponseModules SkypeWorkflow_SkypeResponseModules => new SkypeWorkflow_SkypeResponseModules
        {
            SkypeWorkflow_Id = SkypeWorkflowId,
            SkypeResponseModule_Id = Id
        };
    }

    /// <summary>
    /// The link of a response module to the workflow it belongs to.
    /// </summary>
    public class SkypeWorkflow_SkypeResponseModules
    {
        public int SkypeWorkflow_Id { get; set; }

        public int SkypeResponseModule_Id { get; set; }
    }
}
