using System;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Dispatcher;
using System.Web.Http.Filters;
using Autofac;
using AutoMapper;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Helper.MediaFormatters;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis
{
    /// <summary>
    /// The back end's Web API configuration: routes, container, filters, handlers and formatters.
    /// </summary>
    public static class WebApiConfig
    {
        /// <summary>
        /// Configures Web API (called by Application_Start).
        /// </summary>
        public static void Register(HttpConfiguration config)
        {
            Register(config, null);
        }

        private static readonly object MapperLock = new object();
        private static bool _mapperInitialized;

        /// <summary>
        /// Configures Web API; <paramref name="registrations"/> may add or replace registrations of the container.
        /// </summary>
        public static void Register(HttpConfiguration config, Action<ContainerBuilder> registrations)
        {
            #region Routes
            config.Services.Replace(typeof(IAssembliesResolver), new ControllerAssembliesResolver(config.Services.GetAssembliesResolver()));
            config.MapHttpAttributeRoutes();
            #endregion

            #region AutoMapper
            var assembly = typeof(WebApiConfig).Assembly;
            // once a process: the configuration is costly to build, and a server configured again keeps it
            lock (MapperLock)
            {
                if (!_mapperInitialized)
                {
                    Mapper.Initialize(cfg => cfg.AddProfiles(assembly));
                    _mapperInitialized = true;
                }
            }
            #endregion

            #region Container
            var builder = new ContainerBuilder();

            // the controllers, one per request, with the transactions their settable properties ask for; a transaction
            // no class of the build implements yet is handed on as null, so the actions that don't use it still answer
            builder.RegisterAssemblyTypes(assembly)
                .Where(t => typeof(ApiController).IsAssignableFrom(t) && !t.IsAbstract)
                .InstancePerRequest()
                .PropertiesAutowired()
                .WithParameter((p, c) => p.ParameterType.IsInterface && !c.IsRegistered(p.ParameterType), (p, c) => null);

            // the transactions, by the interfaces they implement
            builder.RegisterAssemblyTypes(assembly)
                .Where(t => t.Namespace != null && t.Namespace.StartsWith("BRARENEX.Workflow.Apis.Transactions")
                    && (t.Name.EndsWith("Transaction") || t.Name.EndsWith("Transection")))
                .AsSelf()
                .AsImplementedInterfaces();

            // the response queues' transaction, with the licence and endpoints its properties ask for
            builder.RegisterType<Transactions.SkypeQueueTransaction>().AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            // the line URIs' transaction, with the endpoints its property asks for
            builder.RegisterType<Transactions.LineUriTransaction>().AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            // the Amazon virtual machines' transaction is handed the transactions its properties name
            builder.RegisterType<Transactions.AmazonVirtualMachinesTransaction>().AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            // the Azure virtual machines' transaction is handed the servers' transaction (the machines' records and roles)
            builder.RegisterType<Transactions.AzureVirtualMachinesTransaction>().AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            // the virtualization services' runs are handed the servers', machines' and endpoints' transactions
            builder.RegisterType<Transactions.VirtualizationServicesTransaction>().AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            // the auto sign-up transaction maps its rows with the profiles' mapper its property asks for
            builder.RegisterType<Transactions.AutoSignupTransaction>().AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            // the IaaS wizard's transaction is handed the servers' transaction (the VMware infrastructures)
            builder.RegisterType<Transactions.IaasTransaction>().AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            // the Exchange distribution lists' transaction, with the endpoints, triggers and mapper its properties name
            builder.RegisterType<Transactions.ExchangeDistributionListTransaction>().AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            // the Exchange resource mailboxes' transaction, with the endpoints and triggers its properties name
            builder.RegisterType<Transactions.ExchangeResourceMailboxTransaction>().AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            // the Skype users' transaction, with the licence, endpoints and profiles' mapper its properties name
            builder.RegisterType<Transactions.SkypeUserTransaction>().AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            // the Skype workflows' transaction, with the licence, endpoints and profiles' mapper its properties name
            builder.RegisterType<Transactions.SkypeWorkflowTransaction>().AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            // the Office 365 distribution lists' transaction, with the endpoints and mapper its properties name
            builder.RegisterType<Transactions.O365DistributionListTransaction>().AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            // the scheduled billing run, with the invoices' and billing settings' transactions its properties name
            builder.RegisterType<Transactions.BillingServicesTransaction>().AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            // the scheduled disk and bandwidth usage collection, with the endpoints, databases, usage, settings and notifications its properties name
            builder.RegisterType<Transactions.DiskBandwidthServicesTransaction>().AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            // the host messages' collection, with the servers, message center, organizations, users, quota report and email its properties name
            builder.RegisterType<Transactions.HostMessagesServicesTransaction>().AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            // the scheduled Office 365 sync and renewal notices, with the transactions, endpoints and e-mail their properties name
            builder.RegisterType<Transactions.Office365ServicesTransaction>().AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            // the Exchange public folders' transaction stays the one of its interface (the Office 365 one extends it)
            builder.RegisterType<Transactions.ExchangePublicFolderTransaction>().As<Transactions.Interfaces.IExchangePublicFolderTransaction>();
            // the server backup, with the servers, server-info and endpoints transactions its properties ask for
            builder.RegisterType<Transactions.RbxBackupTransaction>().AsSelf().AsImplementedInterfaces().PropertiesAutowired();

            // the services, by their I…Service interfaces
            Helper.Helper.RegisterTypes(builder, assembly);

            builder.RegisterInstance(Mapper.Instance).As<IMapper>();

            // the token check, one per request (it keeps the request's caller); it keeps the user transaction it is
            // given without reading it, so it is given one only when one is registered
            builder.RegisterType<AuthenticateAttribute>().InstancePerRequest()
                .WithParameter((p, c) => p.ParameterType == typeof(IUserTransaction), (p, c) => c.ResolveOptional<IUserTransaction>());

            registrations?.Invoke(builder);
            var container = builder.Build();
            BRARENEX.Workflow.Services.ServiceProvider.Container = container;
            config.DependencyResolver = new AutofacWebApiDependencyResolver(container);
            #endregion

            #region Filters
            config.Services.RemoveAll(typeof(IFilterProvider), p => p is ActionDescriptorFilterProvider);
            config.Services.Add(typeof(IFilterProvider), new AutofacFilterProvider(container));

            // a valid token for the actions of the product's controllers
            config.Filters.Add(new AuthenticateFilter());

            // defaulters reach only the actions marked AllowDefaulter
            config.Filters.Add(new AllowDefaulterAttribute());
            #endregion

            #region Handlers
            config.MessageHandlers.Add(new AuditHandler());
            #endregion

            #region Formatters
            config.Formatters.Clear();
            config.Formatters.Add(new CustomJsonFormatter());
            config.Formatters.Add(new CustomXmlFormatter());
            // the JSON formatter the actions that force JSON name (Formatters.JsonFormatter); last, so negotiation still picks the custom ones
            config.Formatters.Add(new System.Net.Http.Formatting.JsonMediaTypeFormatter());
            #endregion
        }
    }
}
