/*
 * Carries one migration endpoint record. It pairs an Office 365 organization with an on-premises
 * organization, naming each by id and by name, and adds a user mailbox, two concurrency limits, a
 * type code, an owner and audit fields. Each property stores through the inherited
 * ________________________SetValue helper with a ref to its private field and reads that field
 * back unchanged. MapData ignores its row and returns true, so values reach the object only
 * through the setters.
 */
using BRARENEX.DAL.Core.Base;
using System;
using System.Data;
using System.Web.Script.Serialization;



namespace BRARENEX.DAL.Entities{
    public class  ExchangeMigrationEndpoint :BusinessBaseObject  
    {
		/// <summary>
		/// Nothing is set here, so an unset Int32 such as OwnerId reads as 0, IsDeleted reads as
		/// false and every string reads as null.
		/// </summary>
		public ExchangeMigrationEndpoint () 
		{

		}
        private Int32 ____MigrationEndpointId;
        private String ____MigrationEndpointName;
        /// <summary>
        /// Each organization's id and name are separate fields with no link between them, so a
        /// caller that changes one must set the other itself.
        /// </summary>
        private Int32 ____Office365OrganizationId;
        private Int32 ____OnPremisesOrganizationId;
        private String ____Office365OrganizationName;
        private String ____OnPremisesOrganizationName;
        private String ____UserMailbox;
        /// <summary>
        /// The two concurrency limits are plain Int32 values with no range check, so zero or
        /// negative numbers are stored exactly as given.
        /// </summary>
        private Int32 ____MaxConcurrentMigrations;
        private Int32 ____MaxConcurrentIncrementalSyncs;
        /// <summary>
        /// MigrationType is a raw integer code with no enum or validation in this class, so any
        /// Int32 is accepted.
        /// </summary>
        private Int32 ____MigrationType;
        private Int32 ____OwnerId;
        /// <summary>
        /// IsDeleted and DeletedBy are independent fields. Setting IsDeleted to true leaves
        /// DeletedBy at whatever it held, 0 if never set.
        /// </summary>
        private Boolean ____IsDeleted;
        private Int32 ____AddedBy;
        private Int32 ____DeletedBy;
        /// <summary>
        /// Flag is free text with no check, so null and empty strings pass through unchanged.
        /// </summary>
        private String ____Flag;
        public Int32 MigrationEndpointId {
		  get { return ____MigrationEndpointId; }
		  // The field goes by ref so the base helper performs the write. Any change to how values
		  // are stored belongs in that helper, not in these setters.
		  set {________________________SetValue(value, ref ____MigrationEndpointId); 
		  }
		}
        
        public String MigrationEndpointName {
		  get { return ____MigrationEndpointName; }
		  set {________________________SetValue(value, ref ____MigrationEndpointName); 
		  }
		}
        
        public Int32 Office365OrganizationId {
		  get { return ____Office365OrganizationId; }
		  set {________________________SetValue(value, ref ____Office365OrganizationId); 
		  }
		}
        
        public Int32 OnPremisesOrganizationId {
		  get { return ____OnPremisesOrganizationId; }
		  set {________________________SetValue(value, ref ____OnPremisesOrganizationId); 
		  }
		}
        
        public String Office365OrganizationName {
		  get { return ____Office365OrganizationName; }
		  set {________________________SetValue(value, ref ____Office365OrganizationName); 
		  }
		}
        
        public String OnPremisesOrganizationName {
		  get { return ____OnPremisesOrganizationName; }
		  set {________________________SetValue(value, ref ____OnPremisesOrganizationName); 
		  }
		}
        
        public String UserMailbox {
		  get { return ____UserMailbox; }
		  set {________________________SetValue(value, ref ____UserMailbox); 
		  }
		}
        
        public Int32 MaxConcurrentMigrations {
		  get { return ____MaxConcurrentMigrations; }
		  set {________________________SetValue(value, ref ____MaxConcurrentMigrations); 
		  }
		}
        
        public Int32 MaxConcurrentIncrementalSyncs {
		  get { return ____MaxConcurrentIncrementalSyncs; }
		  set {________________________SetValue(value, ref ____MaxConcurrentIncrementalSyncs); 
		  }
		}
        
        public Int32 MigrationType {
		  get { return ____MigrationType; }
		  set {________________________SetValue(value, ref ____MigrationType); 
		  }
		}
        
        public Int32 OwnerId {
		  get { return ____OwnerId; }
		  set {________________________SetValue(value, ref ____OwnerId); 
		  }
		}
        
        public Boolean IsDeleted {
		  get { return ____IsDeleted; }
		  set {________________________SetValue(value, ref ____IsDeleted); 
		  }
		}
        
        public Int32 AddedBy {
		  get { return ____AddedBy; }
		  set {________________________SetValue(value, ref ____AddedBy); 
		  }
		}
        
        public Int32 DeletedBy {
		  get { return ____DeletedBy; }
		  set {________________________SetValue(value, ref ____DeletedBy); 
		  }
		}
        
        public String Flag {
		  get { return ____Flag; }
		  set {________________________SetValue(value, ref ____Flag); 
		  }
		}
        
        /// <summary>
        /// Returns true for any input, including null, because row is never read; no column reaches
        /// the fields this way.
        /// </summary>
        public override bool MapData (DataRow row) 
        {
           
            return true;
        }
      

    }
}
