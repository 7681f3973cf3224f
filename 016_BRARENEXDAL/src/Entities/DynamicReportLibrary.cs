using System;
using System.Collections.Generic;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A dynamic report of the report library: its scope and type, the form or solution it reports
    /// on, who made it and whether others see it; its filters are the users' saved criteria.
    /// </summary>
    public class DynamicReportLibrary
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int DynamicReportScopeId { get; set; }
        public int ReportTypeId { get; set; }
        public int? FormId { get; set; }
        public int SolutionId { get; set; }
        public bool IsPublic { get; set; }
        public int CreatedBy { get; set; }
        public bool IsDeleted { get; set; }
        private ICollection<DynamicReportFilter> _dynamicReportFilters;

        /// <summary>
        /// The report's filters not deleted.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public ICollection<DynamicReportFilter> DynamicReportFilters
        {
            get { return _dynamicReportFilters ?? (_dynamicReportFilters = BRARENEX.DAL.Core.RelatedRows.Many<DynamicReportFilter>(f => f.DynamicReportId == Id && !f.IsDeleted)); }
            set { _dynamicReportFilters = value; }
        }
    }

    /// <summary>
    /// A form database a dynamic report reads.
    /// </summary>
    public class DynamicReportDatabase
    {
        public int Id { get; set; }
        public int DynamicReportId { get; set; }
        public int? FormId { get; set; }
        public bool IsDeleted { get; set; }
    }

    /// <summary>
    /// A form element a dynamic report shows (IsColumnInList) or filters on (IsCriteriaExpression).
    /// </summary>
    public class DynamicReportFormElement
    {
        public int Id { get; set; }
        public int DynamicReportId { get; set; }
        public int? FormId { get; set; }
        public int DbElementId { get; set; }
        public string Caption { get; set; }
        public bool? IsColumnInList { get; set; }
        public bool? IsCriteriaExpression { get; set; }
        public int CreatedBy { get; set; }
        public bool IsDeleted { get; set; }
    }

    /// <summary>
    /// The account (AccountNo) a dynamic report's rows are read for.
    /// </summary>
    public class DynamicReportAccountElement
    {
        public int Id { get; set; }
        public int DynamicReportId { get; set; }
        public Guid? AccountNo { get; set; }
        public DynamicReportLibrary DynamicReportLibrary { get; set; }
    }

    /// <summary>
    /// An account's value of a report's form element.
    /// </summary>
    public class DynamicReportAccountElementValue
    {
        public int Id { get; set; }
        public int DynamicReportFormElementId { get; set; }
        public string ElementValue { get; set; }
    }

    /// <summary>
    /// A column a user added to a report's account element, with its caption and criteria.
    /// </summary>
    public class DynamicReportElementColumn
    {
        public int Id { get; set; }
        public int DynamicReportId { get; set; }
        public int DynamicReportAccountElementId { get; set; }
        public int UserId { get; set; }
        public int? FormId { get; set; }
        public string Caption { get; set; }
        public bool? IsColumnInList { get; set; }
        public bool? IsCriteriaExpression { get; set; }
        public string ColumnCriteria { get; set; }
        public bool IsDeleted { get; set; }
        public DynamicReportAccountElement DynamicReportAccountElement { get; set; }
        public Form Form { get; set; }
    }

    /// <summary>
    /// A user's saved filter of a dynamic report (its criteria), public or the user's own.
    /// </summary>
    public class DynamicReportFilter
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int DynamicReportId { get; set; }
        public string FilterCriteria { get; set; }
        public int CreatedBy { get; set; }
        public int? UpdatedBy { get; set; }
        public bool IsPublic { get; set; }
        public bool IsDeleted { get; set; }
        private ApiUser _apiUser;

        /// <summary>
        /// The user who made the filter.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public ApiUser ApiUser
        {
            get { return _apiUser ?? (_apiUser = BRARENEX.DAL.Core.RelatedRows.One<ApiUser>(u => u.Id == CreatedBy)); }
            set { _apiUser = value; }
        }
    }

    /// <summary>
    /// A form element a report filter works on.
    /// </summary>
    public class DynamicReportFilterOperation
    {
        public int Id { get; set; }
        public int DynamicReportFilterId { get; set; }
        public int DynamicReportFormElementId { get; set; }
    }

    /// <summary>
    /// A form (FormId) the dynamic reports read.
    /// </summary>
    public class Form
    {
        public int? FormId { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
    }

    /// <summary>
    /// A user element of a form, of a control type.
    /// </summary>
    public class FormUserControlElement
    {
        public int Id { get; set; }
        public int? FormId { get; set; }
        public int ElementId { get; set; }
        public int ControlTypeId { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A value given to a form's user element (the form's own when FormDataId is null).
    /// </summary>
    public class FormUserControlElementValue
    {
        public int Id { get; set; }
        public int FormUserControlElementId { get; set; }
        public int? FormId { get; set; }
        public int? FormDataId { get; set; }
        public string ElementValue { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }

    /// <summary>
    /// A solution a dynamic report belongs to.
    /// </summary>
    public class Solution
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public bool IsDeleted { get; set; }
    }
}
