using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;

namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    /// <summary>
    /// The binding the Windows endpoints use to reach the provisioning agents.
    /// </summary>
    public static class BindingHelper
    {
        #region Public Methods

        /// <summary>
        /// Gets a plain HTTP binding sized for the large lists and files the agents return.
        /// </summary>
        public static Binding GetBinding()
        {
            return new BasicHttpBinding
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max,
                OpenTimeout = TimeSpan.FromMinutes(1),
                SendTimeout = TimeSpan.FromMinutes(10),
                ReceiveTimeout = TimeSpan.FromMinutes(10)
            };
        }

        #endregion
    }
}
