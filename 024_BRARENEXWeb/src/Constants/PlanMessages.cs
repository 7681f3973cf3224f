namespace BRARENEX.Web.Constants
{
    /// <summary>
    /// The messages the plan pages show after a save.
    /// </summary>
    public static class PlanMessages
    {
        public const string PlanSavedSuccessfully = "The plan was saved.";
        public const string PlanErrorSaved = "The plan was not saved.";
    }
}
