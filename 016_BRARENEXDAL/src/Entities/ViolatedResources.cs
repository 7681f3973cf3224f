/*
 * Holds one record of a resource flagged under an action: the resource id and type, the action id,
 * a reason, a revoke flag, an optional account and the creating user's id. The class attribute
 * names Action as its dependent entity with LazyLoad1 set. Every member is an auto-property, so no
 * setter calls PropertyHasChanged.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.CoreObjects;
using BRARENEX.DAL.Core.Base;
using HCConstant = BRARENEX.Common.Constants;
using BRARENEX.Common;
using BRARENEX.DAL;

namespace BRARENEX.DAL.Entities
{
   [ObjectCacheConstraint(DependentEntityName1 = Constants.Action, LazyLoad1 = true)]
   public class ViolatedResources: BusinessBaseObject
   {
        public int ViolatedId { get; set; }
        public int ResourceId { get; set; }
        public string ResourceType { get; set; }
        public int ActionId { get; set; }
        public string Reason { get; set; }
        public bool IsRevoke { get; set; }
        /// <summary>
        /// The only nullable property in this class.
        /// </summary>
        public int? AccountId { get; set; }
        public int CreatedBy { get; set; }
        public string ServerSelected { get; set; }
        public int TotalRecords { get; set; }
        public string ViolatedResourcesContainer { get; set; }
        public string ViolatedResourcesName { get; set; }
        public string ViolatedResourcesServer { get; set; }
        public long ViolatedResourcesValue1 { get; set; }
        public long ViolatedResourcesValue2 { get; set; }


        public override bool MapData(DataRow row)
        {
            return true;
        }

   }
}
