using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <inheritdoc />
    public class ComplexPassword : RemoteAttribute
    {
    }
}
