namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's signup installations (AutoSignupController, prefix "auto-signup"),
    /// read through GetControllerAction: each method gives the route of one action.
    /// </summary>
    public class AutoSignupController
    {
        public string Installations()
        {
            return "auto-signup";
        }

        public string Existence()
        {
            return "auto-signup/existence";
        }
    }
}
