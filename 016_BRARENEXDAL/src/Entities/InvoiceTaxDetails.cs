/*
 * Holds one tax rule applied to an invoice as a plain property bag: invoice id, rule id, rate and
 * name. Its MapData override returns true without reading the row.
 */
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class InvoiceTaxDetails : BusinessBaseObject
    {
        #region Properties

        public int InvoiceId { get; set; }
        public int TaxRuleId { get; set; }
        public decimal TaxRate { get; set; }
        public string TaxRuleName { get; set; }

        #endregion

        #region Methods
        public override bool MapData(DataRow row)
        {
            return true;
        }

        #endregion
    }
}
