/*
 * Implements the IWebServerEndpoint web server contract on top of LinuxBase, with every operation
 * answered locally and nothing sent anywhere. Each non-void member in the shown body, including
 * the private RunCommand helper, returns null without reading its argument or any field. A caller
 * therefore gets null instead of a status, list or info object. ConnectTo and Dispose have empty
 * bodies, so no connection or state is set up or released, and calls can come in any order.
 */
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.WebServer;

namespace BRARENEX.Provisioning.Endpoints.Linux
{
    using BRARENEX.Provisioning.Endpoints.Interfaces;
    using System;
    using System.ServiceModel;
    using BRARENEX.Common.Provisioning.Dtos.FtpServer;
    using BRARENEX.Common.Provisioning.Dtos.IO;
    using BRARENEX.Common.Provisioning.Dtos.Rbx;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Every interface call on an instance yields null or nothing from its own body, so a caller
    /// that dereferences a returned object throws a NullReferenceException unless it checks for
    /// null first.
    /// </summary>
    public class LinWebServerEndpoint : LinuxBase, IWebServerEndpoint, IDisposable
    {
        /// <summary>
        /// Inside ConnectTo the parameter of the same name hides this field, so code there that
        /// means the field must write this.serviceDetail.
        /// </summary>
        private ServiceDetailDto serviceDetail;


        /// <summary>
        /// The body is empty, so the connection details passed in are neither stored nor used.
        /// Calling this before other operations changes none of their results.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
        }

        /// <summary>
        /// The folder path is never read, so null, empty and real paths all give the same null
        /// result.
        /// </summary>
        public UserPermissionsPDto GetAclPermissions(string folderPath)
        {

               
               
                return null;
          

        }

        /// <summary>
        /// dcName is ignored, and the caller gets null rather than an empty users object, so
        /// iterating the result without a check throws.
        /// </summary>
        public SystemUsersPDto ListSystemUsers(string dcName)
        {
            return null;
        }


        public WebsiteListPDto GetAllWebsites(WebsitePDto website)
        {
        

            
                return null;
      
        }

        /// <summary>
        /// The IP request object is ignored, and the return is null rather than an empty list of
        /// addresses.
        /// </summary>
        public ServerGarvarenPDto GetServerIpList(ServerIpPDto serverIpDto)
        {
           

               
                return null;
       
        }

        /// <summary>
        /// The config file path is not opened or checked, so a missing file and an existing one
        /// both give null.
        /// </summary>
        public ServerWebsitesPDto GetServerWebsites(string webserverConfigFile)
        {
          

               
                return null;
      
        }

        public DomainControllersPDto GetDomainControllers()
        {
           

               
                return null;
       
        }



        #region Create Website with subcomponents
        /// <summary>
        /// Creation reports no status: the returned StatusPDto is null, so neither success nor
        /// failure can be read from it.
        /// </summary>
        public StatusPDto CreateWebsite(WebsitePDto websitePDto)
        {
           

               
                return null;
       
        }

        public StatusPDto RestoreDefault(WebsitePDto websitePDto)
        {

               
                return null;
      
        }

        /// <summary>
        /// Returns null instead of handing back the user object it was given, so none of its fields
        /// reach the caller.
        /// </summary>
        public AnonymousUserPDto CreateSiteAnonymousUser(AnonymousUserPDto anonymousUserPDto)
        {
           
            return null;
              
        }

        public StatusPDto ChangeUserPassword(AnonymousUserPDto anonymousUserPDto)
        {
         

               
                return null;
      
        }

        /// <summary>
        /// Adding, removing and listing host headers all return null, whatever header data is
        /// passed.
        /// </summary>
        public StatusPDto AddHostHeader(HostHeaderPDto hostHeaderPDto)
        {
           

               
                return null;
     
        }

        public StatusPDto RemoveHostHeader(HostHeaderPDto hostHeaderPDto)
        {
          

               
                return null;
     
        }

        public HostHeadersPDto GetHostHeaders(HostHeaderPDto hostHeaderPDto)
        {
         

               
                return null;
    
        }

        public StatusPDto SetSiteInfo(WebsitePDto websitePDto)
        {


            
                return null;
   
        }

        /// <summary>
        /// The state object passed in is neither updated nor returned, and the caller receives
        /// null.
        /// </summary>
        public WebsiteStatePDto GetSiteStatus(WebsiteStatePDto websiteStatePDto)
        {
            

               
                return null;
      
        }

        public WebsitePDto GetSiteInfo(WebsitePDto websitePDto)
        {
         

               
                return null;
        
        }


        public CustomErrorsPDto GetCustomErrors(CustomErrorPDto customErrorPDto)
        {

               
                return null;
        }

        /// <summary>
        /// Custom error updates produce no status object, whether or not the input is null.
        /// </summary>
        public StatusPDto UpdateCustomErrors(CustomErrorPDto customErrorPDto)
        {
           
                return null;
      
        }

        public FrameworkVersionsPDto GetFrameworkVersions()
        {
            

               
                return null;
  
        }

        /// <summary>
        /// Start, stop and recycle calls all yield null, so a site's running state cannot be
        /// inferred from the return value.
        /// </summary>
        public StatusPDto StartSite(WebsitePDto websitePDto)
        {
        

               
                return null;
  
        }

        public StatusPDto StopSite(WebsitePDto websitePDto)
        {
          

               
                return null;
     
        }

        public StatusPDto RecycleApplicationPool(WebsitePDto websitePDto)
        {
         

               
                return null;
           
        

        }

        /// <summary>
        /// None of the virtual directory members read their argument and each returns null.
        /// VirtualDirectoryExists gives null rather than a false flag.
        /// </summary>
        public StatusPDto CreateVirtualDirectory(VirtualDirectoryPDto websitePDto)
        {
        

               
                return null;
       
        }
        public StatusPDto DeleteVirtualDirectory(VirtualDirectoryPDto virtualDirectory)
        {
          

               
                return null;
            

        }

        public VirtualDirectoryPDto VirtualDirectoryExists(VirtualDirectoryPDto virtualDirectory)
        {
           

               
                return null;
           

        }

        public VirtualDirectoryPDto GetVirtualDirectoryInfo(VirtualDirectoryPDto virtualDirectory)
        {

 
              
                return null;
  

        }

        public StatusPDto SetVirtualDirectoryInfo(VirtualDirectoryPDto websitePDto)
        {
         
               
                return null;
 

        }

        public VirtualDirectoriesPDto GetVirtualDirectoryList(VirtualDirectoryPDto virtualDirectory)
        {
           

               
                return null;
           

        }

        /// <summary>
        /// Listing, reading, creating and deleting application pools, and reading pool process
        /// info, all return null, so no pool name or process id can be taken from them.
        /// </summary>
        public ApplicationPoolsWithVDPDto GetApplicationPoolList(ApplicationPoolWithVDPDto appPooldto)
        {
           

               
                return null;
           
        }

        public StatusPDto SetApplicationPoolInfo(ApplicationPoolPDto appPoolPDto)
        {
          

               
                return null;
            

        }

        public ApplicationPoolPDto GetApplicationPoolInfo(ApplicationPoolPDto appPoolPDto)
        {
         

               
                return null;
     

        }

        public ApplicationPoolProcessInfoPDto GetApplicationPoolProcessInfo(string appPoolName)
        {
         

               
                return null;
 

        }

        /// <summary>
        /// Install, uninstall and version queries for the scripting runtimes ignore the
        /// ScriptingPDto and return null. GetInstalledDotnetVersion gives null, not an empty
        /// version set.
        /// </summary>
        public StatusPDto DotNetInstall(ScriptingPDto scriptingPDto)
        {

               
                return null;
          

        }

        public StatusPDto DotNetUnInstall(ScriptingPDto scriptingPDto)
        {


               
                return null;
 

        }

        public DotNetInstalledVersionsPDto GetInstalledDotnetVersion(ScriptingPDto scriptingPDto)
        {

               
                return null;
           

        }

        public StatusPDto PhpInstall(ScriptingPDto scriptingPDto)
        {
           

               
                return null;
      

        }

        public StatusPDto PhpUnInstall(ScriptingPDto scriptingPDto)
        {

               
                return null;
     

        }

        public StatusPDto ColdFusionInstall(ScriptingPDto scriptingPDto)
        {
       
               
                return null;
       
        }

        public StatusPDto ColdFusionUnInstall(ScriptingPDto scriptingPDto)
        {
          

               
                return null;
         

        }

        /// <summary>
        /// Returns null rather than a status saying not installed, so reading a flag from the
        /// result throws first. IsPerlInstalled behaves the same.
        /// </summary>
        public ScriptingStatusPDto IsColdFusionInstalled(ScriptingPDto scriptingPDto)
        {
          

               
                return null;
        

        }

        public StatusPDto PerlInstall(ScriptingPDto scriptingPDto)
        {
          

               
                return null;
         
        }




        public StatusPDto PerlUnInstall(ScriptingPDto scriptingPDto)
        {
      

               
                return null;
          
        }

        public ScriptingStatusPDto IsPerlInstalled(ScriptingPDto scriptingPDto)
        {
   

               
                return null;
 

        }

        /// <summary>
        /// The filter data is ignored on both add and remove.
        /// </summary>
        public StatusPDto AddIsaApiFilter(ScriptingPDto scriptingPDto)
        {
          

               
                return null;
       
        }

        public StatusPDto RemoveIsaApiFilter(ScriptingPDto scriptingPDto)
        {
          

               
                return null;
     
        }

        public StatusPDto CreateApplicationPool(ApplicationPoolPDto appPoolPDto)
        {
       

               
                return null;
       
        }

        public StatusPDto DeleteApplicationPool(ApplicationPoolPDto appPoolPDto)
        {
          

               
                return null;
        }

        /// <summary>
        /// Deleting a site or an anonymous user returns null, whether or not the named item exists.
        /// </summary>
        public StatusPDto DeleteWebsite(WebsitePDto websitePDto)
        {

               
                return null;
      

        }

        public StatusPDto DeleteAnonymousUser(AnonymousUserPDto anonymousUserPDto)
        {


               
                return null;
      

        }


        /// <summary>
        /// The folder security settings passed here are neither applied nor checked, and the result
        /// is null.
        /// </summary>
        public StatusPDto SetPermissions(FolderSecurityPDto folderSecurity)
        {
     

               
                return null;
     

        }

        /// <summary>
        /// All four statistics site members ignore the WebStatPDto and return null, so
        /// GetStatsSiteInfo gives no site details.
        /// </summary>
        public StatusPDto CreateStatsSite(WebStatPDto statsPDto)
        {
         

               
                return null;
     

        }

        public StatusPDto UpdateSiteStats(WebStatPDto statsPDto)
        {
         

               
                return null;
      

        }

        public StatusPDto DeleteStatsSite(WebStatPDto statsPDto)
        {


               
                return null;
  

        }

        public StatSiteInfoPDto GetStatsSiteInfo(WebStatPDto statsPDto)
        {
     

               
                return null;
     

        }

        /// <summary>
        /// Both bandwidth parsers return null instead of the folder manager they received, so no
        /// totals can be read from the result.
        /// </summary>
        public BandwidthFolerManagerPDto ParseForUsedBandwidth(BandwidthFolerManagerPDto folderManager)
        {
         

               
                return null;
       
        }

        public BandwidthFolerManagerPDto ParseForUsedBandwidthEx(BandwidthFolerManagerPDto folderManager)
        {
           

               
                return null;
     

        }

        /// <summary>
        /// Yields null rather than an existence object, so neither true nor false can be read from
        /// it.
        /// </summary>
        public WebsiteExistencePDto WebsiteExists(WebsiteExistencePDto inputPDto)
        {
       

               
                return null;
       

        }

        /// <summary>
        /// Installing and uninstalling SSL for a virtual directory both return null.
        /// </summary>
        public StatusPDto InstallSsl(VirtualDirectoryPDto sslVirDir)
        {
         

               
                return null;
    

        }

        public StatusPDto UnInstallSsl(VirtualDirectoryPDto sslVirDir)
        {
        

               
                return null;
        }

        public AnonymousUserExistencePDto CheckAnonymousUserExistence(AnonymousUserExistencePDto inputPDto)
        {
    

               
                return null;
      

        }

        /// <summary>
        /// Enabling and disabling webmail give the same null result for any input.
        /// </summary>
        public StatusPDto EnableWebmail(WebMailPDto inputPDto)
        {


               
                return null;
    

        }

        public StatusPDto DisableWebmail(WebMailPDto inputPDto)
        {
            

               
                return null;
     

        }

        /// <summary>
        /// Returns null instead of the settings object passed in, and SaveWebServerSettings stores
        /// nothing.
        /// </summary>
        public WebserverSettingsPDto GetWebServerInfo(WebserverSettingsPDto wsSettingsPDto)
        {


               
                return null;
      

        }

        public StatusPDto SaveWebServerSettings(WebserverSettingsPDto inputDto)
        {


               
                return null;
       

        }

        /// <summary>
        /// Adding, deleting and editing cron jobs all return null, and these calls create or change
        /// no schedule.
        /// </summary>
        public StatusPDto AddCronJob(CronJobPDto inputPDto)
        {
       

               
                return null;
        

        }

        public StatusPDto DeleteCronJob(CronJobPDto inputPDto)
        {
          

               
                return null;
    

        }

        public StatusPDto EditCronJob(CronJobPDto inputPDto)
        {
    

               
                return null;
     

        }

        /// <summary>
        /// Takes both the website and its creation inputs but reads neither, and the creation
        /// status returned is null.
        /// </summary>
        public WebsiteCreationStatusPDto CreateCompleteWebsite(WebsitePDto website, WebsiteCreationInputPDto input)
        {
          

               
                return null;
        

        }


        #endregion



        #region Rolling Back Api

        /// <summary>
        /// The backup call returns null rather than an RbxErrorsPDto, so there is no error
        /// collection to inspect.
        /// </summary>
        public RbxErrorsPDto RbxBackupWebServer(RbxWebsitesPDto input)
        {
          

               
                return null;
 
        }
        #endregion





        #region R3 Server Apis
        /// <summary>
        /// Returns null for any FileFolderPDto passed in.
        /// </summary>
        private StatusPDto RunCommand(FileFolderPDto o)
        {

     
                return null;
  
        }
        #endregion




        #region  Ftp Apis


        /// <summary>
        /// FTP user creation returns null for any user data.
        /// </summary>
        public StatusPDto CreateFtpUser(FtpUserPDto ftpUser)
        {
        

               
                return null;
    

        }

        /// <summary>
        /// Installing and uninstalling a dedicated certificate both return null.
        /// </summary>
        public StatusPDto InstallCertificate(DedicatedSslPDto dedicatedSsl)
        {
            

               
                return null;
     

        }

        /// <summary>
        /// No certificate signing request is produced: the GenerateCsrPDto passed in is neither
        /// filled nor returned, and the result is null.
        /// </summary>
        public GenerateCsrPDto CreateCsr(GenerateCsrPDto sslHelper)
        {
          
                return null;
      
        }

        public StatusPDto UnInstallCertificate(DedicatedSslPDto dedicatedSsl)
        {
         

               
                return null;
    

        }

        #endregion

        /// <summary>
        /// The body is empty, so Dispose releases nothing and can be called any number of times
        /// without effect.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
