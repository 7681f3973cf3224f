/*
 * Attribute carrying a single name string, with no usage restriction declared.
 */
using System;

namespace BRARENEX.Workflow.Apis.Attributes
{
    public class SimpleEmailTag : Attribute
    {
        public string Name { get; set; }
    }
}
