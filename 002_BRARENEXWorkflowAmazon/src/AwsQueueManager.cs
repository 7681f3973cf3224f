using System;
using System.Configuration;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Amazon
{
    /// <summary>
    /// A Skype response queue's scheduler at Amazon EventBridge Scheduler (the setting "AwsSchedulerUrl", the
    /// service's address): a schedule named by the queue's tag id that sends to the queue's Amazon SQS queue
    /// (arn:aws:sqs:AWS_REGION:AWS_ACCOUNT_ID:name) in the account of the settings "AWSRegion" and "AWSAccountId".
    /// A request the service refuses throws.
    /// </summary>
    public static class AwsQueueManager
    {
        public static string AWS_REGION => ConfigurationManager.AppSettings["AWSRegion"] ?? string.Empty;

        public static string AWS_ACCOUNT_ID => ConfigurationManager.AppSettings["AWSAccountId"] ?? string.Empty;

        public static void CreateQueueScheduler(QueueScheduler queueScheduler)
        {
            Send(HttpMethod.Post, queueScheduler);
        }

        /// <summary>
        /// The schedule sends to the renamed queue (QueueName) in place of RefubishedQueue.
        /// </summary>
        public static void UpdateQueueScheduler(QueueScheduler queueScheduler)
        {
            Send(HttpMethod.Put, queueScheduler);
        }

        public static void DeleteQueueScheduler(QueueScheduler queueScheduler)
        {
            Send(HttpMethod.Delete, queueScheduler);
        }

        private static void Send(HttpMethod method, QueueScheduler queueScheduler)
        {
            var url = (ConfigurationManager.AppSettings["AwsSchedulerUrl"] ?? string.Empty).TrimEnd('/')
                      + "/schedules/" + Uri.EscapeDataString(queueScheduler.QueueId ?? string.Empty);
            var body = new
            {
                Target = new { Arn = queueScheduler.QueueName },
                queueScheduler.RefubishedQueue,
                queueScheduler.ProductCode,
                queueScheduler.SubscriptionRefNumber
            };
            using (var client = new HttpClient())
            using (var request = new HttpRequestMessage(method, url) { Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json") })
            {
                client.SendAsync(request).Result.EnsureSuccessStatusCode();
            }
        }
    }

    /// <summary>
    /// A queue's scheduler: the queue's tag id, the queue it sends to (its name or SQS ARN), the queue it sent
    /// to before a rename, and the product and subscription it was made under.
    /// </summary>
    public class QueueScheduler
    {
        public string QueueId { get; set; }

        public string QueueName { get; set; }

        public string RefubishedQueue { get; set; }

        public string ProductCode { get; set; }

        public string SubscriptionRefNumber { get; set; }
    }
}
