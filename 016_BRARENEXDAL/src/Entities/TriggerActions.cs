/*
 * Describes one action attached to a trigger entity, keyed by TriggerEntityId and ActionId, with
 * method, action and display names held as strings. Each setter writes through the inherited
 * ________________________SetValue helper by ref, and MapData returns true without reading its
 * row.
 */
using BRARENEX.DAL.Core.Base;
using System;
using System.Data;
using System.Web.Script.Serialization;



namespace BRARENEX.DAL.Entities{
    public class  TriggerActions :BusinessBaseObject  
    {
		public TriggerActions () 
		{

		}
        private Int32 ____TriggerEntityId;
        private Int32 ____ActionId;
        /// <summary>
        /// ActionMethod is kept as text only; nothing here checks or resolves it.
        /// </summary>
        private String ____ActionMethod;
        private String ____ActionName;
        private String ____DisplayName;
        public Int32 TriggerEntityId {
		  get { return ____TriggerEntityId; }
		  set {________________________SetValue(value, ref ____TriggerEntityId); 
		  }
		}
        
        public Int32 ActionId {
		  get { return ____ActionId; }
		  set {________________________SetValue(value, ref ____ActionId); 
		  }
		}
        
        public String ActionMethod {
		  get { return ____ActionMethod; }
		  set {________________________SetValue(value, ref ____ActionMethod); 
		  }
		}
        
        public String ActionName {
		  get { return ____ActionName; }
		  set {________________________SetValue(value, ref ____ActionName); 
		  }
		}
        
        public String DisplayName {
		  get { return ____DisplayName; }
		  set {________________________SetValue(value, ref ____DisplayName); 
		  }
		}
        
        /// <summary>
        /// No column is read, so fields keep their setter values or defaults.
        /// </summary>
        public override bool MapData (DataRow row) 
        {
           
            return true;
        }
      

    }
}
