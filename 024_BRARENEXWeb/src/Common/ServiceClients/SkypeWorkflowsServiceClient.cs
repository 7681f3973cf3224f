using System.Dynamic;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client for call workflow endpoints, covering general data, settings, federation, anonymity
    /// and IVR assignment.
    /// </summary>
    public class SkypeWorkflowsServiceClient : ServiceClientBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeWorkflowListModel GetAllSkypeWorkflows(SkypeWorkflowSearchModel orgSearch)
        {
            // Search text is lower-cased and trimmed; blank text becomes null and is sent as an
            // empty "&text=". Example: "Main Line" gives "&text=main line", with the space not
            // encoded.
            var data = " ?offset" + "=" + orgSearch.Offset +
                "&jtStartIndex" + "=" + orgSearch.jTStartIndex +
                "&jtPageSize" + "=" + orgSearch.jTPageSize +
                "&text" + "=" + (!string.IsNullOrWhiteSpace(orgSearch.WorkflowName) ? orgSearch.WorkflowName.ToLower().Trim() : null);
            // Text is appended without URL encoding.
            var response = MakeGETrequest("api/skype-workflows" + data);
            var workFlows = Parser.Parse<SkypeWorkflowListModel>(response);

            return workFlows;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeWorkflowModel AddSkypeWorkflow(SkypeWorkflowModel orgData)
        {
            var response = MakePOSTrequest("api/skype-workflows/workflow", Parser.GetJsonString(orgData));
            return Parser.Parse<SkypeWorkflowModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteSkypeWorkflow(int workflowId)
        {
            var response = MakeDELETErequest("api/skype-workflows/workflow/" + workflowId);
            return Parser.Parse<StatusModel>(response);

        }

        /// <summary>
        /// get Skype SkypeWorkflow detail
        /// </summary>
        /// <param name="workflowId"></param>
        /// <returns>SkypeWorkflowModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeWorkflowModel GetSkypeSkypeWorkflowDetail(int workflowId)
        {
            // Detail is read from the "/general" path, while settings come from "/general/only";
            // both parse into the same model.
            var response = MakeGETrequest("api/skype-workflows/workflow/" + workflowId + "/general");
            var rolesData = Parser.Parse<SkypeWorkflowModel>(response);
            return rolesData;
        }


        /// <summary>
        /// get Skype SkypeWorkflow settings
        /// </summary>
        /// <param name="workflowId"></param>
        /// <returns>SkypeWorkflowModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeWorkflowModel GetSkypeSkypeWorkflowSettings(int workflowId)
        {
            // Same model type as the detail call, so fields this endpoint leaves out keep their
            // defaults.
            var response = MakeGETrequest("api/skype-workflows/workflow/" + workflowId + "/general/only");
            var rolesData = Parser.Parse<SkypeWorkflowModel>(response);
            return rolesData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateSkypeWorkflow(SkypeWorkflowModel skypeWorkflowModel)
        {

            // Full workflow updates POST the whole model to the workflow's path keyed by ID.
            var response = MakePOSTrequest("api/skype-workflows/workflow/" + skypeWorkflowModel.WorkflowId, Parser.GetJsonString(skypeWorkflowModel));
            return Parser.Parse<StatusModel>(response);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel EditFederation(SkypeWorkflowModel skypeWorkflowModel)
        {

            // Federation sends only skypeWorkflowModel.ToBoolean() as the body, not the whole
            // model.
            var response = MakePOSTrequest("api/skype-workflows/workflow/" + skypeWorkflowModel.WorkflowId + "/federation", Parser.GetJsonString(skypeWorkflowModel.ToBoolean()));
            return Parser.Parse<StatusModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel EditAnonymity(SkypeWorkflowModel skypeWorkflowModel)
        {

            // Anonymity uses the same ToBoolean() body as federation but posts to "/anon".
            var response = MakePOSTrequest("api/skype-workflows/workflow/" + skypeWorkflowModel.WorkflowId + "/anon", Parser.GetJsonString(skypeWorkflowModel.ToBoolean()));
            return Parser.Parse<StatusModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateIvr(SkypeWorkflowIvrSettingsModel ivrModel)
        {
            // IVR assignment is keyed by WorkflowId in the IVR model, not by an ID field, and the
            // path ends in a slash.
            var response = MakePOSTrequest("api/skype-workflows/workflow/" + ivrModel.WorkflowId + "/assign-ivr/", Parser.GetJsonString(ivrModel));
            return Parser.Parse<StatusModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel SaveSkypeWorkflowGeneraSettings(SkypeWorkflowGeneralSettingsModel inputModel)
        {
            // General settings post to "/general-settings" keyed by WorkflowId on the settings
            // model.
            var response = MakePOSTrequest("api/skype-workflows/workflow/" + inputModel.WorkflowId + "/general-settings", Parser.GetJsonString(inputModel));
            return Parser.Parse<StatusModel>(response);
        }
    }
}
