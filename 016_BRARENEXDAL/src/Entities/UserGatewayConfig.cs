/*
 * Holds one owner's value for a gateway configuration variable, linked by GatewayConfigVariableId.
 * The class attribute names GatewayConfigVariable as its dependent entity with LazyLoad1 set. None
 * of its setters call PropertyHasChanged.
 */
using System.Data;
using BRARENEX.DAL.Core.CoreObjects;
using BRARENEX.DAL.Core.Base;
using HCConstant = BRARENEX.Common.Constants;
using BRARENEX.Common;
using BRARENEX.DAL;

namespace BRARENEX.DAL.Entities
{
   [ObjectCacheConstraint(DependentEntityName1 = Constants.GatewayConfigVariable, LazyLoad1 = true)]
   public class UserGatewayConfig: BusinessBaseObject
   {
        public int UserGatewayConfigId { get; set; }
        public int GatewayConfigVariableId { get; set; }
        public string VariableValue { get; set; }
        public int OwnerId { get; set; }

        public override bool MapData(DataRow row)
        {
            return true;
        }

   }
}
