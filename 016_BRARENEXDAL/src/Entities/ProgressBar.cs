/*
 * Holds one progress reading (a record id, module, name and integer value) as a business object
 * whose MapData reads nothing from the row.
 */
#region NameSpaces

#region Systems Default
using System.Data;
#endregion

#region Core Base
using BRARENEX.DAL.Core.Base;
#endregion

#endregion

 namespace BRARENEX.DAL.Entities
{
    public class ProgressBar : BusinessBaseObject
    {
        public int RecordId { get; set; }
        
        public string Module { get; set; }
                
        public int Value { get; set; }
                
        public string Name { get; set; }
               
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
