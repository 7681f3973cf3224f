using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.License;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// A page of response queues and how many match.
    /// </summary>
    public class SkypeQueuePage
    {
        public List<SkypeQueue> Result { get; set; }

        public int Total { get; set; }
    }

    /// <summary>
    /// The searches SkypeQueueTransaction makes on its unit of work's queue repositories, and its DTOs.
    /// </summary>
    public static class SkypeQueueRepositoryExtensions
    {
        /// <summary>
        /// Whether the product holds a queue of that name (in any case).
        /// </summary>
        public static bool SameQueueNameExists(this SkypeQueueRepository repository, string queueName, int productId)
        {
            return repository.GetAll().Any(q => q.ProductId == productId && string.Equals(q.ResponseQueueName, queueName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The queues of the subscription's product matching the search (organization, owner, a name it
        /// contains), a page of them (CurrentPage from 1, PageSize; all when no size is given).
        /// </summary>
        public static SkypeQueuePage ListSkypeQueues(this SkypeQueueRepository repository, SkypeQueueSearchDto search, string subscriptionRefNumber)
        {
            var product = ProductDto.BySubscription(subscriptionRefNumber);
            var queues = repository.GetAll().Where(q => product != null && q.ProductId == product.Id
                                                        && (search.OrganizationId == 0 || q.OrganizationId == search.OrganizationId)
                                                        && (search.OwnerId == 0 || q.OwnerId == search.OwnerId)
                                                        && (string.IsNullOrEmpty(search.ResponseQueueName) || (q.ResponseQueueName ?? string.Empty).IndexOf(search.ResponseQueueName, StringComparison.OrdinalIgnoreCase) >= 0))
                .ToList();
            var page = search.PageSize > 0 ? queues.Skip(Math.Max(search.CurrentPage - 1, 0) * search.PageSize).Take(search.PageSize).ToList() : queues;
            return new SkypeQueuePage { Result = page, Total = queues.Count };
        }

        /// <summary>
        /// The queues in the search's order: SortBy CreatedDate (else the name), SortDirection desc or asc.
        /// </summary>
        public static IEnumerable<SkypeQueue> SortSkypeQueues(this SkypeQueueRepository repository, IEnumerable<SkypeQueue> queues, SkypeQueueSearchDto search)
        {
            Func<SkypeQueue, object> key = q => q.ResponseQueueName;
            if (search.SortBy == "CreatedDate")
            {
                key = q => q.Created;
            }
            return string.Equals(search.SortDirection, "desc", StringComparison.OrdinalIgnoreCase) ? queues.OrderByDescending(key) : queues.OrderBy(key);
        }

        /// <summary>
        /// The active endpoints of the product's queue, with their codes (the Skype endpoints' user names).
        /// </summary>
        public static IList<SkypeQueueEndpointMapDto> GetListOfSkypeQueueHavingStatusIsActive(this SkypeQueueEndpointMapRepository repository, int skypeQueueId, int productId)
        {
            var scope = UnitOfWorkScope.Current;
            var queue = scope.SkypeQueueRepository.GetById(skypeQueueId);
            if (queue == null || queue.ProductId != productId)
            {
                return new List<SkypeQueueEndpointMapDto>();
            }
            var endpoints = scope.Repository<SkypeEndpoint>().GetAll().ToList();
            return repository.GetAll().Where(m => m.SkypeQueueId == skypeQueueId && m.IsActive)
                .Select(m => new SkypeQueueEndpointMapDto
                {
                    EndpointId = m.EndpointId,
                    EndpointCode = endpoints.FirstOrDefault(e => e.EndpointId == m.EndpointId)?.UserName,
                    AssignmentPriority = m.AssignmentPriority
                })
                .ToList();
        }

        /// <summary>
        /// The highest priority among the endpoints, 0 when there are none.
        /// </summary>
        public static int GetMaximumAssignmentPriority(this IList<SkypeQueueEndpointMapDto> endpointMaps)
        {
            return endpointMaps == null || endpointMaps.Count == 0 ? 0 : endpointMaps.Max(m => m.AssignmentPriority);
        }

        public static SkypeQueueDto ToSkypeQueueDto(this SkypeQueue queue)
        {
            return queue == null ? null : new SkypeQueueDto
            {
                ResponseQueueId = queue.ResponseQueueId,
                ResponseQueueName = queue.ResponseQueueName,
                QueueId = queue.QueueId,
                OrganizationId = queue.OrganizationId,
                OrganizationName = queue.OrganizationName,
                ServerRoleId = queue.ServerRoleId,
                IsDisabled = queue.IsDisabled,
                IsDeleted = queue.IsDeleted,
                QueueIdentity = queue.QueueIdentity,
                Description = queue.Description,
                OwnerId = queue.OwnerId,
                AddedBy = queue.AddedBy
            };
        }

        public static List<SkypeQueueDto> ToListOfSkypeQueueDto(this IEnumerable<SkypeQueue> queues)
        {
            return queues.Select(ToSkypeQueueDto).ToList();
        }
    }
}
