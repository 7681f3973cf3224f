/*
 * Holds an immutable name/value tag pair. TagConst fills the machine name and owner once from the
 * workflow config, the first time that class is used, and refuses to start when the environment
 * type is unknown.
 */
using System;

namespace BRARENEX.Workflow.Amazon
{
    public class HcTag
    {
        private string _tagName;
        private string _tagValue;

        public HcTag(string name, string value)
        {
            this._tagName = name;
            this._tagValue = value;
        }

        public string TagName
        {
            get { return _tagName; }
        }

        public string TagValue
        {
            get { return _tagValue; }
        }
    }

    public static class TagConst
    {
        public static string MachineName;
        public static string MachineOwner;

        static TagConst()
        {
            // This static constructor runs on first access; the throw reaches callers as a
            // TypeInitializationException and leaves TagConst unusable afterwards.
            if (WorkflowConfig.EnvironmentType != (int)EnvironmentType.Unknow)
            {
                MachineName = WorkflowConfig.SPName;
                MachineOwner = WorkflowConfig.EnvironmentType.ToString();
            }
            else
            {
                throw new Exception("You didn't setup HCWorkflow correctly, please setup it in config.");
            }
        }
    }
}
