/*
 * Manages response queues for the configured product. Each method opens a unit-of-work scope over
 * the queue and queue–endpoint map repositories, and keeps the licence service's queue tags and
 * the AWS queue schedulers in line with the database rows. Creating a queue checks that its name
 * is unique within the product and creates a licence tag whose id becomes the queue id. It then
 * saves the queue and, for each endpoint map, creates a scheduler and a map row. Listing and
 * details load the active endpoint maps, fill in endpoint numbers through the endpoints
 * transaction, and set the queue's priority to the highest map priority. License and Endpoints
 * must be set before any method that uses them is called.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using BRARENEX.Workflow.Apis.Models.Amazon.Requests;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.License;
using BRARENEX.Workflow.Amazon;
using Newtonsoft.Json;
using System.Net;


namespace BRARENEX.Workflow.Apis.Transactions
{
    public class SkypeQueueTransaction : TransactionBase, ISkypeQueueTransaction
    {
        /// <summary>
        /// Licence service that creates, renames and deletes queue tags. AddResponseQueue,
        /// DeleteSkypeQueue and UpdateResponseQueueProperties call it without a null check, so
        /// License must be assigned first.
        /// </summary>
        private ILicenseTransaction _license;
        /// <summary>
        /// Only ListSkypeQueues and GetSkypeQueueDetails use this, to look up endpoint numbers; it
        /// must be assigned through Endpoints before either is called.
        /// </summary>
        private IEndpointsTransaction _endpoints;

        public ILicenseTransaction License
        {
            get { return _license; }
            set { _license = value; }
        }


        public IEndpointsTransaction Endpoints
        {
            get { return _endpoints; }
            set { _endpoints = value; }
        }

        #region Product and caller

        private static readonly NLog.ILogger log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Holds the product after the first read of Product, so settings are read once per
        /// instance.
        /// </summary>
        private ProductDto _product;

        /// <summary>
        /// The licensed product this back end is: its queues' names are unique within it, and the licence
        /// service tags them and their schedulers under its code and subscription.
        /// </summary>
        public ProductDto Product
        {
            get { return _product ?? (_product = ProductDto.FromSettings()); }
        }

        public string ProductCode => Product.Code;

        public string SubscriptionRefNumber => Product.SubscriptionRefNumber;

        /// <summary>
        /// The user the request is made by (the token's user).
        /// </summary>
        public LoggedInUserDto LoggedInUser => new LoggedInUserDto
        {
            UserId = System.Threading.Thread.CurrentPrincipal?.Identity == null ? 0 : Attributes.Filters.IdentityExtensions.GetUserId<int>(System.Threading.Thread.CurrentPrincipal.Identity)
        };

        #endregion

        /// <summary>
        /// Creates a queue in this order: name check, licence tag, queue row, then one scheduler
        /// and one map row per requested endpoint map. Every error comes back as a DTO with only
        /// Error set, not as an exception.
        /// </summary>
        public SkypeQueueDto AddResponseQueue(SkypeQueueDto skypeQueueDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Uniqueness is checked against the product id. A duplicate name returns 400
                // before any tag, row or scheduler is created.
                if (scope.SkypeQueueRepository.SameQueueNameExists(skypeQueueDto.ResponseQueueName, this.Product.Id))
                {
                    return new SkypeQueueDto
                    {
                        Error = new ErrorDto
                        {
                            Status = HttpStatusCode.BadRequest,
                            Code = HttpErrorCodes.ENTITY_ALREADY_EXISTS_ERROR_CODE,
                            Message = HttpErrorCodes.RESPONSE_QUEUE_NAME_ALREADY_EXISTS,
                            Fields = "name"
                        }
                    };

                }

                // The new entity only gets values after the tag call succeeds. If the tag fails,
                // the method returns before SaveChanges is reached.
                var skypeQueue = scope.SkypeQueueRepository.Create();

                var objTag = new TagDto
                {
                    ProductTag = this.ProductCode,
                    QueueTag = skypeQueueDto.ResponseQueueName
                };

                // The tag is created before the queue row is saved because its returned Id is
                // stored as the queue's QueueId below.
                var createQueue = _license.CreateSkypeQueueTag(objTag);

                if (createQueue.Error != null)
                {
                    return new SkypeQueueDto
                    {
                        Error = new ErrorDto
                        {
                            Status = createQueue.Error.Status,
                            Code = createQueue.Error.Code,
                            Message = HttpErrorCodes.CAN_NOT_BE_CREATED,
                            Fields = "TAG"
                        }
                    };
                }

                skypeQueue.QueueId = createQueue.Id;
                skypeQueue.ProductId = this.Product.Id;
                skypeQueue.ResponseQueueName = skypeQueueDto.ResponseQueueName;
                skypeQueue.Created = DateTime.UtcNow;
                skypeQueue.AddedBy = this.LoggedInUser.UserId;

                // The queue is saved before the maps are built, and each map reads
                // skypeQueue.ResponseQueueId after this save.
                scope.SaveChanges();

                //get skype endpoint and priority mapped
                foreach (var sockQueueEndpointMap in skypeQueueDto.SkypeQueueEndpointMaps)
                {
                    // Each map entry makes its own scheduler call with the same queue id, name,
                    // product and subscription. Three maps give three CreateQueueScheduler calls,
                    // and an empty list gives no scheduler at all.
                    var skypeQueueEndpointMapped = scope.SkypeQueueEndpointMapRepository.Create();

                    var scheduler = new AddSchedulerRequestDto
                    {
                        QueueId = skypeQueue.QueueId.ToString(),
                        QueueName = skypeQueue.ResponseQueueName,
                        ProductCode = this.ProductCode,
                        SubscriptionRefNumber = this.Product.SubscriptionRefNumber
                    };

                    var queueScheduler = scheduler.ToCreateQueueScheduler();

                    log.DebugAndTrace("creating queue scheduler", queueScheduler);

                    // The scheduler is created before the map row is filled and saved. Nothing
                    // here catches an exception it throws.
                    AwsQueueManager.CreateQueueScheduler(queueScheduler);

                    skypeQueueEndpointMapped.SkypeQueueId = skypeQueue.ResponseQueueId;
                    // A map with no EndpointId is stored with endpoint id 0.
                    skypeQueueEndpointMapped.EndpointId = sockQueueEndpointMap.EndpointId ?? default(int);
                    skypeQueueEndpointMapped.AssignmentPriority = sockQueueEndpointMap.AssignmentPriority;
                    skypeQueueEndpointMapped.IsActive = true;
                    skypeQueueEndpointMapped.Created = DateTime.UtcNow;
                    skypeQueueEndpointMapped.CreatedBy = this.LoggedInUser.UserId;
                    skypeQueueEndpointMapped.SubscriptionRefNumber = this.Product.SubscriptionRefNumber;

                    // Each map row is saved on its own, so maps saved before a failing iteration
                    // stay written.
                    scope.SaveChanges();
                }

                return skypeQueue.ToSkypeQueueDto();
            }
        }

        /// <summary>
        /// Lists queues for the caller's subscription, sorted newest first. Each queue is enriched
        /// with its active endpoint maps, their endpoint numbers and the highest map priority.
        /// </summary>
        public SkypeQueueListDto ListSkypeQueues(SkypeQueueSearchDto searchDetails)
        {
            var skypeQueueList = new SkypeQueueListDto();
            var allSkypeQueues = new List<SkypeQueueDto>();
            using (var scope = new UnitOfWorkScope(true))
            {
                var skypeQueues = scope.SkypeQueueRepository.ListSkypeQueues(searchDetails, this.SubscriptionRefNumber);

                //get sorted data
                searchDetails.SortBy = "CreatedDate";
                // The caller's sort settings are overwritten on the passed object. Results are
                // always sorted by CreatedDate descending, and the caller sees the changed SortBy
                // and SortDirection afterwards.
                searchDetails.SortDirection = "desc";
                var sortedSkypeQueues = new List<SkypeQueue>();
                // An empty result skips sorting, so the list is empty and TotalRecords still comes
                // from the query.
                if (skypeQueues.Result.Count > 0)
                {
                    sortedSkypeQueues = scope.SkypeQueueRepository.SortSkypeQueues(skypeQueues.Result, searchDetails).ToList();
                }

                skypeQueueList.SkypeQueues = sortedSkypeQueues.ToListOfSkypeQueueDto();

                foreach (var skypeQueue in skypeQueueList.SkypeQueues)
                {
                    // Only active maps are fetched, filtered by the queue's ResponseQueueId and
                    // the product id.
                    var skypeQueueEndpointMap = scope.SkypeQueueEndpointMapRepository.GetListOfSkypeQueueHavingStatusIsActive(skypeQueue.ResponseQueueId, this.Product.Id);
                    foreach (var sockQueueEndpoint in skypeQueueEndpointMap)
                    {
                        // The endpoint is found by the map's EndpointCode and the product code.
                        // When nothing is found, EndpointNumber keeps whatever the map already
                        // had.
                        var endpoints = _endpoints.GetEndpointByNumberAndCode(sockQueueEndpoint.EndpointCode, this.Product.Code);
                        if (endpoints != null)
                        {
                            sockQueueEndpoint.EndpointNumber = endpoints.Number;
                        }
                    }

                    skypeQueue.SkypeQueueEndpointMaps = skypeQueueEndpointMap;
                    // The queue's priority is the highest priority among its maps. For example,
                    // maps with priorities 1, 3 and 2 give 3.
                    skypeQueue.AssignmentPriority = skypeQueue.SkypeQueueEndpointMaps.GetMaximumAssignmentPriority();
                }

                // TotalRecords is the repository's total for the search, which can differ from the
                // number of queues in this list.
                skypeQueueList.TotalRecords = skypeQueues.Total;
            }

            return skypeQueueList;
        }

        /// <summary>
        /// Reads one queue in a scope opened with true and enriches it the same way ListSkypeQueues
        /// does: active maps, endpoint numbers, then the highest priority.
        /// </summary>
        public SkypeQueueDto GetSkypeQueueDetails(int skypeQueueId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var getQueueDetails = scope.SkypeQueueRepository.Get(skypeQueueId);

                var skypeQueue = getQueueDetails.ToSkypeQueueDto();

                var skypeQueueEndpointMap = scope.SkypeQueueEndpointMapRepository.GetListOfSkypeQueueHavingStatusIsActive(skypeQueue.ResponseQueueId, this.Product.Id);
                foreach (var sockQueueEndpoint in skypeQueueEndpointMap)
                {
                    var endpoints = _endpoints.GetEndpointByNumberAndCode(sockQueueEndpoint.EndpointCode, this.Product.Code);
                    if (endpoints != null)
                    {
                        sockQueueEndpoint.EndpointNumber = endpoints.Number;
                    }
                }

                skypeQueue.SkypeQueueEndpointMaps = skypeQueueEndpointMap;
                skypeQueue.AssignmentPriority = skypeQueue.SkypeQueueEndpointMaps.GetMaximumAssignmentPriority();

                return skypeQueue;
            }
        }

        /// <summary>
        /// Deletes the queue row first. Only if that succeeds does it delete the listed map rows,
        /// the AWS queue scheduler and the licence tag, in that order.
        /// </summary>
        public StatusDto DeleteSkypeQueue(SkypeQueueDeleteDto deleteSkypeQueue)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var deleted = scope.SkypeQueueRepository.Delete(deleteSkypeQueue.ResponseQueueId);

                if (deleted)
                {
                    foreach (var queueId in deleteSkypeQueue.SkypeQueueEndpointMaps)
                    {
                        // Map rows are deleted by the EndpointId from the request, with null
                        // treated as 0. A map that fails to delete is only logged and does not
                        // stop the rest.
                        var deleteEndpoints = scope.SkypeQueueEndpointMapRepository.Delete(queueId.EndpointId ?? default(int));

                        if (!deleteEndpoints)
                        {
                            log.InfoAndTrace("Requested id to delete " + queueId.EndpointId + " is not deleted");
                        }
                    }


                    // The scheduler is addressed by an SQS ARN built from the region, account id
                    // and queue name. For example, region us-east-1, account 123456789012 and name
                    // Sales give arn:aws:sqs:us-east-1:123456789012:Sales.
                    var queueScheduler = new QueueScheduler
                    {
                        QueueId = deleteSkypeQueue.QueueId,
                        QueueName = "arn:aws:sqs:" + AwsQueueManager.AWS_REGION + ":" + AwsQueueManager.AWS_ACCOUNT_ID + ":" + deleteSkypeQueue.SkypeQueueName,
                        ProductCode = this.ProductCode,
                        SubscriptionRefNumber = this.Product.SubscriptionRefNumber
                    };

                    log.DebugAndTrace("Deleting queue", queueScheduler);

                    AwsQueueManager.DeleteQueueScheduler(queueScheduler);

                    var objTag = new TagDto
                    {
                        ProductTag = this.ProductCode,
                        QueueTag = deleteSkypeQueue.SkypeQueueName
                    };

                    // The tag is removed last. Its error is returned unchanged, after the queue
                    // row and scheduler deletions have already been requested.
                    var deleteTag = _license.DeleteSkypeQueueTag(objTag);

                    if (deleteTag.Error != null)
                    {
                        return new StatusDto
                        {
                            Error = deleteTag.Error
                        };
                    }
                }
                else
                {
                    // When the repository reports that the queue was not deleted, nothing else is
                    // touched. The result is a 500 with an association error code as the inner
                    // error.
                    log.InfoAndTrace("Response queue is not deleted");

                    return new StatusDto
                    {
                        Error = new ErrorDto
                        {
                            Status = HttpStatusCode.InternalServerError,
                            Message = HttpErrorCodes.CAN_NOT_BE_DELETED,
                            Fields = "response queue",
                            InnerException = new ErrorDto
                            {
                                Code = HttpErrorCodes.ENTITY_ASSOCIATION_ERROR_CODE
                            }
                        }
                    };
                }

                // Success carries only the status and the current UTC time.
                return new StatusDto
                {
                    Status = HttpStatusCodes.SUCCESS,
                    LastUpdatedDate = DateTime.UtcNow
                };
            }
        }

        /// <summary>
        /// Returns the stored queue mapped to a DTO, without endpoint maps or priority.
        /// </summary>
        public SkypeQueueDto GetResponseQueueProperties(int queueId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var getSkypeQueue = scope.SkypeQueueRepository.Get(queueId);

                var responseQueueDetails = getSkypeQueue.ToSkypeQueueDto();

                return responseQueueDetails;
            }
        }

        /// <summary>
        /// Renames a queue: checks the name, saves the row, renames the licence tag, then updates
        /// the scheduler with both the new and the old name.
        /// </summary>
        public StatusDto UpdateResponseQueueProperties(SkypeQueueDto skypeQueueDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var result = scope.SkypeQueueRepository.ListSkypeQueues(new SkypeQueueSearchDto
                {
                    ResponseQueueName = skypeQueueDto.ResponseQueueName

                }, this.SubscriptionRefNumber);

                // Only the first match by name is compared. Renaming queue 7 to its own current
                // name finds queue 7 and passes, while a name held by queue 9 returns 400.
                if (result.Result.Any() && result.Result.First().ResponseQueueId != skypeQueueDto.ResponseQueueId)
                {
                    return new StatusDto
                    {
                        Error = new ErrorDto
                        {
                            Status = HttpStatusCode.BadRequest,
                            Code = HttpErrorCodes.ENTITY_ALREADY_EXISTS_ERROR_CODE,
                            Message = HttpErrorCodes.RESPONSE_QUEUE_NAME_ALREADY_EXISTS,
                            Fields = "name"
                        }
                    };

                }
                var existingQueues = scope.SkypeQueueRepository.Get(skypeQueueDto.ResponseQueueId);

                // The old name is kept because the licence tag and the scheduler are both located
                // by it.
                var oldQueueName = existingQueues.ResponseQueueName;

                existingQueues.ResponseQueueName = skypeQueueDto.ResponseQueueName;
                existingQueues.Updated = DateTime.UtcNow;
                existingQueues.ModifiedBy = this.LoggedInUser.UserId;

                // The rename is saved before the tag update. If the licence call fails, the error
                // is returned while the database already holds the new name and the scheduler is
                // left unchanged.
                scope.SaveChanges();

                var updateQueue = _license.UpdateTag(new UpdateSkypeQueueTag
                {
                    OldQueue = oldQueueName,
                    Queue = skypeQueueDto.ResponseQueueName,
                    UpdatedBy = this.LoggedInUser.UserId
                });

                if (updateQueue.Error != null)
                {
                    return new StatusDto
                    {
                        Error = new ErrorDto
                        {
                            Status = updateQueue.Error.Status,
                            Code = updateQueue.Error.Code,
                            Message = HttpErrorCodes.CAN_NOT_BE_UPDATED,
                            Fields = "response queue",
                            InnerException = new ErrorDto
                            {
                                Code = HttpErrorCodes.ENTITY_ASSOCIATION_ERROR_CODE
                            }
                        }
                    };
                   
                }



                // RefubishedQueue carries the old name, so the scheduler can be moved from the
                // previous queue name to the new one.
                var queueScheduler = new QueueScheduler
                {
                    QueueId = existingQueues.QueueId.ToString(),
                    QueueName = skypeQueueDto.ResponseQueueName,
                    RefubishedQueue = oldQueueName,
                    ProductCode = this.ProductCode,
                    SubscriptionRefNumber = this.Product.SubscriptionRefNumber
                };

                log.DebugAndTrace("updating the queue scheduler", queueScheduler);

                AwsQueueManager.UpdateQueueScheduler(queueScheduler);

                // Success is reported only after the scheduler update returns without throwing.
                return new StatusDto
                {
                    Status = HttpStatusCodes.SUCCESS,
                    LastUpdatedDate = DateTime.UtcNow
                };
            }
        }
    }
}
