/*
 * Holds one snapshot record as plain typed values on a BusinessBaseObject subclass. Each setter
 * hands the incoming value and a reference to its private backing field to the inherited
 * ________________________SetValue helper, and each getter reads that field back directly. MapData
 * returns true without reading the row it receives, so the fields hold only what the setters have
 * stored.
 */
using BRARENEX.DAL.Core.Base;
using System;
using System.Data;
using System.Web.Script.Serialization;



namespace BRARENEX.DAL.Entities{
    public class  CloudSnapShots :BusinessBaseObject  
    {
		/// <summary>
		/// The constructor assigns nothing, so the Int32 fields start at 0, the strings at null and
		/// Dated at DateTime.MinValue until a setter runs.
		/// </summary>
		public CloudSnapShots () 
		{

		}
        private Int32 ____SnapShotId;
        private String ____SnapShotGUId;
        private String ____SnapShotName;
        private String ____Description;
        private Int32 ____VirtualMachineId;
        private DateTime ____Dated;
        private Int32 ____AddedBy;
        private Int32 ____ModifiedBy;
        public Int32 SnapShotId {
		  get { return ____SnapShotId; }
		  // Passing the field by ref lets the inherited helper write it. The setter has no
		  // assignment of its own, so the same pattern repeats for every property below.
		  set {________________________SetValue(value, ref ____SnapShotId); 
		  }
		}
        
        public String SnapShotGUId {
		  get { return ____SnapShotGUId; }
		  set {________________________SetValue(value, ref ____SnapShotGUId); 
		  }
		}
        
        public String SnapShotName {
		  get { return ____SnapShotName; }
		  set {________________________SetValue(value, ref ____SnapShotName); 
		  }
		}
        
        public String Description {
		  get { return ____Description; }
		  set {________________________SetValue(value, ref ____Description); 
		  }
		}
        
        public Int32 VirtualMachineId {
		  get { return ____VirtualMachineId; }
		  set {________________________SetValue(value, ref ____VirtualMachineId); 
		  }
		}
        
        public DateTime Dated {
		  get { return ____Dated; }
		  set {________________________SetValue(value, ref ____Dated); 
		  }
		}
        
        public Int32 AddedBy {
		  get { return ____AddedBy; }
		  set {________________________SetValue(value, ref ____AddedBy); 
		  }
		}
        
        public Int32 ModifiedBy {
		  get { return ____ModifiedBy; }
		  set {________________________SetValue(value, ref ____ModifiedBy); 
		  }
		}
        
        /// <summary>
        /// The body never dereferences row, so a null row returns true without throwing.
        /// </summary>
        public override bool MapData (DataRow row) 
        {
           
            return true;
        }
      

    }
}
