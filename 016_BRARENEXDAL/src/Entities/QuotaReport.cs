/*
 * Holds one row of a quota report: a resource's identity, its provider and component, its quantity
 * figures, and string fields for role, platform and combined lists. Nearly every property reads
 * and writes its own backing field. CResourceResource is the exception: on first read it looks up
 * the matching composite-resource entry through a UnitOfWorkScope repository and caches the
 * result. QuotaData and AllocatedData build fresh JSON from the current property values each time
 * they are read. The NotMapped members are left out of entity mapping. CResourceId and ResourceId
 * must be set before CResourceResource is first read, because they form the key of its lookup.
 */
using System;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Base;
using System.Data;

namespace BRARENEX.DAL.Entities
{
    public class QuotaReport : BusinessBaseObject
    {
        #region Data element variables
        private int _userId = 0;
        private int _resourceId = 0;
        private string _resourceName = String.Empty;
        private string _resourceDisplayName = String.Empty;
        /// <summary>
        /// Starts at the fixed value below instead of default(DateTime), so code that tests
        /// DateAdded against DateTime.MinValue will not treat an unset row as empty.
        /// </summary>
        private DateTime _dateAdded =new DateTime(1900,1,1);
        private int _providerId = 0;
        private string _providerName = String.Empty;
        private string _resourceComponent = String.Empty;
        private int _resourceComponentPropId = 0;
        private bool _isComposite = false;
        private int _allocatedQty = 0;
        private int _soldQty = 0;
        private int _usedQty = 0;
        private int  _remainingQty = 0;
        private int  _requiredQty = 0;
        private int _existingQty = 0;
        private string _serverRole = String.Empty;
        /// <summary>
        /// Held as an int, not a bool; nothing in this class gives meaning to particular values,
        /// and it starts at 0.
        /// </summary>
        private int _isQuotaOk = 0;
        private int _addedId = 0;
        /// <summary>
        /// Together with _resourceId, this is the key used by the lazy CResourceResource lookup.
        /// </summary>
        private int _cResourceId = 0;
        /// <summary>
        /// The plural-named string fields are stored exactly as given; nothing here splits or
        /// parses them, and each starts as an empty string rather than null.
        /// </summary>
        private string _resourcesNames = String.Empty;
        private string _roleName = String.Empty;
        private string _requiredQuatities = String.Empty;
        private string _existingQuatities = String.Empty;
        private string _remainingQuatities = String.Empty;
        private string _componentsNames = String.Empty;
        private string _componentsValues = String.Empty;
        private string _flag = String.Empty;
        private string _platForm = String.Empty;
        private int _quantity = 0;
        private bool _isAllocated = false;
        private string _resourceType = String.Empty;
        /// <summary>
        /// The cached lookup result and its loaded flag; the flag, not a null test, marks whether
        /// the lookup has run, so a lookup that found nothing stays cached as null and is not
        /// repeated.
        /// </summary>
        private CResourceResource _cResourceResource;
        private bool _cResourceResourceLoaded;
        #endregion

        #region Public Properties
        public int UserId
        {
            get
            {
                return _userId;
            }
            set
            {
                _userId = value;
            }
        }

        public int ResourceId
        {
            get
            {
                return _resourceId;
            }
            set
            {
                _resourceId = value;
            }
        }

        public string ResourceName
        {
            get
            {
                return _resourceName;
            }
            set
            {
                _resourceName = value;
            }
        }

        public string ResourceDisplayName
        {
            get
            {
                return _resourceDisplayName;
            }
            set
            {
                _resourceDisplayName = value;
            }
        }

        public DateTime DateAdded
        {
            get
            {
                return _dateAdded;
            }
            set
            {
                _dateAdded = value;
            }
        }

        public int ProviderId
        {
            get
            {
                return _providerId;
            }
            set
            {
                _providerId = value;
            }
        }

        public string ProviderName
        {
            get
            {
                return _providerName;
            }
            set
            {
                _providerName = value;
            }
        }

        public string ResourceComponent
        {
            get
            {
                return _resourceComponent;
            }
            set
            {
                _resourceComponent = value;
            }
        }

        public int ResourceComponentPropId
        {
            get
            {
                return _resourceComponentPropId;
            }
            set
            {
                _resourceComponentPropId = value;
            }
        }

        public bool IsComposite
        {
            get
            {
                return _isComposite;
            }
            set
            {
                _isComposite = value;
            }
        }

        public int AllocatedQty
        {
            get
            {
                return _allocatedQty;
            }
            set
            {
                _allocatedQty = value;
            }
        }

        public int SoldQty
        {
            get
            {
                return _soldQty;
            }
            set
            {
                _soldQty = value;
            }
        }

        public int UsedQty
        {
            get
            {
                return _usedQty;
            }
            set
            {
                _usedQty = value;
            }
        }

        /// <summary>
        /// Stored as set, not computed from AllocatedQty, SoldQty or UsedQty, so callers must keep
        /// it consistent themselves.
        /// </summary>
        public int RemainingQty
        {
            get
            {
                return _remainingQty;
            }
            set
            {
                _remainingQty = value;
            }
        }

        public int RequiredQty
        {
            get
            {
                return _requiredQty;
            }
            set
            {
                _requiredQty = value;
            }
        }

        public int ExistingQty
        {
            get
            {
                return _existingQty;
            }
            set
            {
                _existingQty = value;
            }
        }

        public string ServerRole
        {
            get
            {
                return _serverRole;
            }
            set
            {
                _serverRole = value;
            }
        }

        public int IsQuotaOk
        {
            get
            {
                return _isQuotaOk;
            }
            set
            {
                _isQuotaOk = value;
            }
        }

        public int AddedId
        {
            get
            {
                return _addedId;
            }
            set
            {
                _addedId = value;
            }
        }

        /// <summary>
        /// Changing this or ResourceId after CResourceResource has been read does not refresh the
        /// cached entry, because the loaded flag is already set.
        /// </summary>
        public int CResourceId
        {
            get
            {
                return _cResourceId;
            }
            set
            {
                _cResourceId = value;
            }
        }

        public string ResourcesNames
        {
            get
            {
                return _resourcesNames;
            }
            set
            {
                _resourcesNames = value;
            }
        }

        public string RoleName
        {
            get
            {
                return _roleName;
            }
            set
            {
                _roleName = value;
            }
        }

        public string RequiredQuatities
        {
            get
            {
                return _requiredQuatities;
            }
            set
            {
                _requiredQuatities = value;
            }
        }

        public string ExistingQuatities
        {
            get
            {
                return _existingQuatities;
            }
            set
            {
                _existingQuatities = value;
            }
        }

        public string RemainingQuatities
        {
            get
            {
                return _remainingQuatities;
            }
            set
            {
                _remainingQuatities = value;
            }
        }

        public string ComponentsNames
        {
            get
            {
                return _componentsNames;
            }
            set
            {
                _componentsNames = value;
            }
        }

        public string ComponentsValues
        {
            get
            {
                return _componentsValues;
            }
            set
            {
                _componentsValues = value;
            }
        }

        public string Flag
        {
            get
            {
                return _flag;
            }
            set
            {
                _flag = value;
            }
        }

        public string PlatForm
        {
            get
            {
                return _platForm;
            }
            set
            {
                _platForm = value;
            }
        }

        public int Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                _quantity = value;
            }
        }

        public bool IsAllocated
        {
            get
            {
                return _isAllocated;
            }
            set
            {
                _isAllocated = value;
            }
        }

        public string ResourceType
        {
            get
            {
                return _resourceType;
            }
            set
            {
                _resourceType = value;
            }
        }

        /// <summary>
        /// The composite resource's entry for this report's resource (CompositeResourceId =
        /// CResourceId, same ResourceId), read on first use.
        /// </summary>
        public CResourceResource CResourceResource
        {
            get
            {
                // Only the first read queries the repository; later reads return the cached field,
                // even when it holds null.
                if (!_cResourceResourceLoaded)
                {
                    // in the current unit of work, or in a scope of its own when none is open
                    using (var scope = new UnitOfWorkScope())
                    {
                        // FirstOrDefault yields null when no entry matches both ids, for example
                        // CResourceId 0 on a fresh object matched against real composite ids.
                        _cResourceResource = scope.Repository<CResourceResource>()
                            .FirstOrDefault(c => c.CompositeResourceId == _cResourceId && c.ResourceId == _resourceId);
                    }
                    // Set only after the scope is disposed without error; if the query throws, the
                    // flag stays false and the next read tries again.
                    _cResourceResourceLoaded = true;
                }
                return _cResourceResource;
            }
            set
            {
                // Assigning a value, including null, marks the entry as loaded, so the getter
                // returns what was assigned and never queries.
                _cResourceResource = value;
                _cResourceResourceLoaded = true;
            }
        }
        #endregion

        #region Report data
        /// <summary>
        /// The row's resource as the quota reports read it: a JSON list (one entry) with its names,
        /// provider and quantities; AllocatedData the same entry with its allocation only.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string QuotaData
        {
            get
            {
                // The JSON keys come from the property names in the anonymous type, so renaming a
                // property renames its key. The one-element array yields text like
                // [{"ResourceId":5,...,"AllocatedQty":3,...,"IsAllocated":false}]. RemainingQty,
                // RequiredQty, DateAdded and the string list fields are not included.
                return Newtonsoft.Json.JsonConvert.SerializeObject(new[] { new { ResourceId, ResourceName, ResourceDisplayName, ProviderId, ProviderName,
                    ResourceComponent, IsComposite, AllocatedQty, SoldQty, UsedQty, RoleName, IsAllocated } });
            }
        }

        /// <summary>
        /// Same single-entry array shape as QuotaData, cut down to four keys. A fresh object with
        /// only ResourceId 5 set gives
        /// [{"ResourceId":5,"ResourceName":"","ResourceDisplayName":"","AllocatedQty":0}].
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string AllocatedData
        {
            get { return Newtonsoft.Json.JsonConvert.SerializeObject(new[] { new { ResourceId, ResourceName, ResourceDisplayName, AllocatedQty } }); }
        }

        /// <summary>
        /// What the row allocates of the report's fixed resources (none when not read).
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? AllocatedAppDays { get; set; }
        /// <summary>
        /// These nullable counts are not part of QuotaData or AllocatedData, so callers see them
        /// only through their own getters, and null stays distinct from 0.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? AllocatedFormsQuota { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? AllocatedExposedEmail { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? AllocatedFollowups { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? AllocatedDataBases { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? AllocatedInterfaces { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? AllocatedLoginUsers { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Override of BusinessBaseObject's row hook; it reads no columns from the row and reports
        /// success, so the properties above are filled only through their setters.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
        #endregion
    }
}
