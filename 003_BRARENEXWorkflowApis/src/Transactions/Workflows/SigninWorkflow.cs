using System.Security.Cryptography;
using System.Text;

namespace BRARENEX.Workflow.Apis.Transactions.Workflows
{
    /// <summary>
    /// A sign-in workflow of a workflow instance key ("&lt;tenant&gt;|&lt;domain&gt;|&lt;endpoint&gt;"): its tenant
    /// is the key's first part, and the hash of the endpoint scripting is that of the whole key.
    /// </summary>
    public class SigninWorkflow
    {
        public SigninWorkflow(string workflowInstance)
        {
            WorkflowInstance = workflowInstance;
            Tenant = workflowInstance.Split('|')[0];
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(workflowInstance));
                var text = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                {
                    text.Append(b.ToString("x2"));
                }
                EndpointScriptingHash = text.ToString();
            }
        }

        public string WorkflowInstance { get; private set; }

        public string Tenant { get; private set; }

        public string EndpointScriptingHash { get; private set; }
    }
}
