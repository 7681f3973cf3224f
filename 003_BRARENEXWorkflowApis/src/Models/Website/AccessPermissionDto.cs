/*
 * Holds one website's access and permission settings as a flat set of flags plus two strings, and
 * inherits from StatusDto. Nothing in this class checks that the flags agree with each other.
 */
using AutoMapper;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class AccessPermissionDto : StatusDto{
	
	public int WebsiteId{get;set;}
		public string ServerType{get;set;}
       public bool AllowAnonymous{get;set;}
       public bool IntegratedWindowsAuthentication{get;set;}
       public bool AccessPermissions{get;set;}
       public bool EnableLogging{get;set;}
       public bool ScriptPermission{get;set;}
       public bool ExecPermission{get;set;}
		/// <summary>
		/// ExecutePermissions is a string kept beside the boolean ExecPermission, and this class
		/// does not link the two.
		/// </summary>
		public string ExecutePermissions{get;set;}
       public bool ReadPermission{get;set;}
       public bool WritePermission{get;set;}
       public bool HandlerReadPermission{get;set;}
    }
}
