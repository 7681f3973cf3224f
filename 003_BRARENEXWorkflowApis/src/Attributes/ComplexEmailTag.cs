/*
 * Attribute carrying a pair of start and end strings, with no usage restriction declared.
 */
using System;

namespace BRARENEX.Workflow.Apis.Attributes
{
    public class ComplexEmailTag : Attribute
    {
        public string Start { get; set; }

        public string End { get; set; }
    }
}
