using BRARENEX.Workflow.Amazon;

namespace BRARENEX.Workflow.Apis.Models.Amazon.Requests
{
    /// <summary>
    /// A new response queue's scheduler: the queue's tag id and name, the product and subscription.
    /// </summary>
    public class AddSchedulerRequestDto
    {
        public string QueueId { get; set; }

        public string QueueName { get; set; }

        public string ProductCode { get; set; }

        public string SubscriptionRefNumber { get; set; }

        /// <summary>
        /// The scheduler, sending to the queue's Amazon SQS queue by its ARN.
        /// </summary>
        public QueueScheduler ToCreateQueueScheduler()
        {
            return new QueueScheduler
            {
                QueueId = QueueId,
                QueueName = "arn:aws:sqs:" + AwsQueueManager.AWS_REGION + ":" + AwsQueueManager.AWS_ACCOUNT_ID + ":" + QueueName,
                ProductCode = ProductCode,
                SubscriptionRefNumber = SubscriptionRefNumber
            };
        }
    }
}
