namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// The names of a server's logging settings (its logging node's values): where its info log is
    /// sent besides the file, a message queue exchange or a search index.
    /// </summary>
    public static class LoggingValues
    {
        public const string InfoSinkSendToRabbitBool = "InfoSink.SendToRabbit";
        public const string InfoSinkSendToRabbitExchangeName = "InfoSink.RabbitExchangeName";
        public const string InfoSinkSendToElasticSearchBool = "InfoSink.SendToElasticSearch";
        public const string InfoSinkElasticSearchUrl = "InfoSink.ElasticSearchUrl";
        public const string InfoSinkElasticSearchIndexFormat = "InfoSink.ElasticSearchIndexFormat";
    }

    /// <summary>
    /// The kinds of server node a logging sink needs, by the name of the server role that makes a
    /// server one.
    /// </summary>
    public static class ServerNodeTypes
    {
        public const string RabbitMqServer = "RabbitMqServer";
        public const string ElasticSearch = "ElasticSearch";
    }
}
