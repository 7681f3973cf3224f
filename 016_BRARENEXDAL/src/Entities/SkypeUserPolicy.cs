/*
 * Represents a policy entry tied to a user and a server role. It keeps display names beside the
 * ids, an assignment flag, audit ids and a TotalRecords count. Setters pass each value through the
 * inherited ________________________SetValue helper with a ref to the backing field, and getters
 * return the field as is. MapData accepts any row and reports true without copying columns.
 */
using BRARENEX.DAL.Core.Base;
using System;
using System.Data;
using System.Web.Script.Serialization;



namespace BRARENEX.DAL.Entities{
    public class  SkypeUserPolicy :BusinessBaseObject  
    {
		/// <summary>
		/// With no assignments here, IsPolicyAssigned starts false, TotalRecords and every id start
		/// at 0, and the strings start at null.
		/// </summary>
		public SkypeUserPolicy () 
		{

		}
        private Int32 ____PolicyId;
        private Int32 ____UserId;
        private String ____PolicyName;
        private String ____DisplayName;
        /// <summary>
        /// PolicyType is a string rather than an enum, so any text, including null, is stored as
        /// given.
        /// </summary>
        private String ____PolicyType;
        private Int32 ____ServerRoleId;
        private Boolean ____IsPolicyAssigned;
        private String ____Description;
        private Int32 ____AddedBy;
        private Int32 ____DeletedBy;
        /// <summary>
        /// UserName and ServerName sit beside UserId and ServerRoleId, but nothing here keeps a
        /// name in step with its id.
        /// </summary>
        private String ____UserName;
        private String ____ServerName;
        /// <summary>
        /// TotalRecords is an instance field, so in a collection of policies each item carries its
        /// own copy. Nothing in this class computes or compares it.
        /// </summary>
        private Int32 ____TotalRecords;
        public Int32 PolicyId {
		  get { return ____PolicyId; }
		  // Like every setter here, it hands the field by ref so the inherited helper does the
		  // store.
		  set {________________________SetValue(value, ref ____PolicyId); 
		  }
		}
        
        public Int32 UserId {
		  get { return ____UserId; }
		  set {________________________SetValue(value, ref ____UserId); 
		  }
		}
        
        public String PolicyName {
		  get { return ____PolicyName; }
		  set {________________________SetValue(value, ref ____PolicyName); 
		  }
		}
        
        public String DisplayName {
		  get { return ____DisplayName; }
		  set {________________________SetValue(value, ref ____DisplayName); 
		  }
		}
        
        public String PolicyType {
		  get { return ____PolicyType; }
		  set {________________________SetValue(value, ref ____PolicyType); 
		  }
		}
        
        public Int32 ServerRoleId {
		  get { return ____ServerRoleId; }
		  set {________________________SetValue(value, ref ____ServerRoleId); 
		  }
		}
        
        public Boolean IsPolicyAssigned {
		  get { return ____IsPolicyAssigned; }
		  set {________________________SetValue(value, ref ____IsPolicyAssigned); 
		  }
		}
        
        public String Description {
		  get { return ____Description; }
		  set {________________________SetValue(value, ref ____Description); 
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
        
        public String UserName {
		  get { return ____UserName; }
		  set {________________________SetValue(value, ref ____UserName); 
		  }
		}
        
        public String ServerName {
		  get { return ____ServerName; }
		  set {________________________SetValue(value, ref ____ServerName); 
		  }
		}
        
        public Int32 TotalRecords {
		  get { return ____TotalRecords; }
		  set {________________________SetValue(value, ref ____TotalRecords); 
		  }
		}
        
        /// <summary>
        /// Never touches row, so a null argument still yields true.
        /// </summary>
        public override bool MapData (DataRow row) 
        {
           
            return true;
        }
      

    }
}
