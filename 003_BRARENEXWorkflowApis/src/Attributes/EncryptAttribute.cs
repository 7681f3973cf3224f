/*
 * Marker attribute with no data that can be applied only to properties.
 */
using System;

namespace BRARENEX.Workflow.Apis.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class EncryptAttribute : Attribute
    {
    }
}
