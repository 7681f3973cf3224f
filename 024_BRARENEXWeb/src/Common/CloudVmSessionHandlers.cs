using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Infrastructure.Constants;
using BRARENEX.Web.Models.CloudVirtualization;
using BRARENEX.Web.Models.User;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// The signed-in user as the cloud machine pages read it (from the session).
    /// </summary>
    public static class StateSessionHandler
    {
        public static SessionUserModel UserModel
        {
            get
            {
                var user = UserContext.FromSession();
                return new SessionUserModel { Id = user.UserId, Name = user.UserName, Username = user.UserName, CategoryId = user.RoleId };
            }
        }
    }

    /// <summary>
    /// The signed-in user: id, name and permission category (role).
    /// </summary>
    public class SessionUserModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Username { get; set; }
        public int CategoryId { get; set; }

        /// <summary>
        /// Whether the Amazon provider is set up (an Amazon role holds an OS template).
        /// </summary>
        public bool HasAmazonVmProvider()
        {
            return new ProvisionCloudVirtualMachineServiceClient().IsProviderExist(IntegerConstants.AmazonAWS);
        }
    }

    /// <summary>
    /// The state the cloud machine pages work in (the selected provider), kept in the session until
    /// an action changes it (Reset).
    /// </summary>
    public static class SessionActiveState
    {
        private const string Key = "CloudActiveState";

        public static CloudActiveStateModel ActiveState
        {
            get
            {
                var session = HttpContext.Current?.Session;
                var state = session?[Key] as CloudActiveStateModel;
                if (state == null)
                {
                    state = new CloudActiveStateModel { SelectedProvider = new AmazonHandler().GetAmazonProvider() };
                    if (session != null)
                        session[Key] = state;
                }
                return state;
            }
        }

        public static void Reset()
        {
            HttpContext.Current?.Session?.Remove(Key);
        }
    }

    /// <summary>
    /// The active state: the cloud provider selected.
    /// </summary>
    public class CloudActiveStateModel
    {
        public CloudVmProviderModel SelectedProvider { get; set; }
    }

    /// <summary>
    /// The Amazon provider of the panel (the Amazon role).
    /// </summary>
    public class AmazonHandler
    {
        public CloudVmProviderModel GetAmazonProvider()
        {
            return new CloudVmProviderModel { Id = IntegerConstants.AmazonAWS, Name = BRARENEX.Common.Constants.CVmTypes.Amazon };
        }
    }

    /// <summary>
    /// The calls a cloud provider's client answers for a machine.
    /// </summary>
    public interface ICloudProviderServiceClient
    {
        string GetPasswordByVmId(int virtualMachineId, string pemKey);
    }

    /// <summary>
    /// The client of a cloud provider's machines.
    /// </summary>
    public static class ClientHelper
    {
        public static ICloudProviderServiceClient CreateProviderServiceClient(CloudVmProviderModel provider)
        {
            if (provider == null || provider.Id != IntegerConstants.AmazonAWS)
                throw new NotSupportedException("No machine client for the provider " + provider?.Name);
            return new AmazonVmServiceClient();
        }
    }

    /// <summary>
    /// The customer a page is about (the user picked in a list), for the current request.
    /// </summary>
    public static class CustomerModelHandler
    {
        private const string Key = "CustomerModel";

        public static void PopulateCustomerModel(UserModel customer)
        {
            if (HttpContext.Current != null)
                HttpContext.Current.Items[Key] = customer;
        }

        private static UserModel Customer => HttpContext.Current?.Items[Key] as UserModel;

        public static int Id => Customer?.UserId ?? 0;

        public static string Name => Customer?.UserName;
    }

    /// <summary>
    /// Client of the back end for the panel's customers.
    /// </summary>
    public class CustomerServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The customer of that id and user name; null when there is none or the name differs.
        /// </summary>
        public UserModel GetCustomerByUserNameAndId(int userId, string userName)
        {
            if (userId == 0)
                return null;
            var user = new UsersServiceClient().GetUserDetail(userId);
            return user != null && string.Equals(user.UserName, userName, StringComparison.OrdinalIgnoreCase) ? user : null;
        }
    }

    /// <summary>
    /// Route values as they go into a URL.
    /// </summary>
    public static class NamingConvention
    {
        public static string ParseUrl(string routeValue)
        {
            return Uri.EscapeDataString(routeValue ?? string.Empty);
        }
    }

    /// <summary>
    /// The panel's error log (over LogHelper).
    /// </summary>
    public class LogManager
    {
        private static readonly LogManager _instance = new LogManager();

        public static LogManager Instance()
        {
            return _instance;
        }

        public void WriteErrorLog(object source, string message)
        {
            LogHelper.LogError((source == null ? string.Empty : source.GetType().Name + ": ") + message);
        }
    }

    /// <summary>
    /// What is known of a file kept in the panel's upload folder.
    /// </summary>
    public class FileUploadMetaData
    {
        public string FileName { get; set; }
        public long Length { get; set; }
    }

    /// <summary>
    /// A file of the upload folder opened for reading: what is known of it and its content.
    /// </summary>
    public class FileTransferResult<TMetaData>
    {
        public TMetaData MetaData { get; set; }
        public Stream ResponseStream { get; set; }
    }

    /// <summary>
    /// Opens the files kept in the panel's upload folder (App_Data/uploads); a file not there opens empty.
    /// </summary>
    public class FileTransferProvider<TMetaData, TStream> where TStream : Stream
    {
        public FileTransferResult<T> OpenDownloadStream<T>(string fileName) where T : FileUploadMetaData, new()
        {
            var folder = HttpContext.Current != null ? HttpContext.Current.Server.MapPath("~/App_Data/uploads") : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "uploads");
            var path = Path.Combine(folder, Path.GetFileName(fileName ?? string.Empty));
            var content = File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
            return new FileTransferResult<T> { MetaData = new T { FileName = fileName, Length = content.Length }, ResponseStream = new MemoryStream(content) };
        }
    }

    /// <summary>
    /// The console (terminal) connections of the cloud machines made in this session: address,
    /// administrator and password, shown on the machine's page.
    /// </summary>
    public static class CloudTerminalVmServiceAdapter
    {
        private const string Key = "CloudTerminalVms";

        public static void CreateCloudTerminalVm(string displayName, string adminPassword, string ipv4, string platform, int templateId, int virtualMachineId, string sessionId)
        {
            var session = HttpContext.Current?.Session;
            if (session == null)
                return;
            var terminals = session[Key] as Dictionary<int, CloudTerminalVmModel> ?? new Dictionary<int, CloudTerminalVmModel>();
            terminals[virtualMachineId] = new CloudTerminalVmModel { DisplayName = displayName, AdminPassword = adminPassword, Ipv4 = ipv4, Platform = platform, OsTemplateId = templateId, SessionId = sessionId };
            session[Key] = terminals;
        }

        public static CloudTerminalVmModel GetCloudTerminalVm(int virtualMachineId)
        {
            var terminals = HttpContext.Current?.Session?[Key] as Dictionary<int, CloudTerminalVmModel>;
            return terminals != null && terminals.TryGetValue(virtualMachineId, out var terminal) ? terminal : null;
        }
    }

    /// <summary>
    /// A cloud machine's console connection.
    /// </summary>
    public class CloudTerminalVmModel
    {
        public string DisplayName { get; set; }
        public string AdminPassword { get; set; }
        public string Ipv4 { get; set; }
        public string Platform { get; set; }
        public int OsTemplateId { get; set; }
        public string SessionId { get; set; }
    }
}
