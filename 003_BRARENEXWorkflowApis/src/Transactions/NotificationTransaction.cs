/*
 * Reads, adds, marks read and deletes a user's Notification rows. Each public method opens its own
 * UnitOfWorkScope, works through the Notification repository, and, if it writes, commits before
 * the scope is disposed. Listing and detail reads both build their results through ToDto. Writes
 * hand back either the caller's input with IsSuccess set or a StatusDto.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Notification;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// A user's notifications: listed newest first, read one by one, marked read all at once, and
    /// deleted one by one or all at once.
    /// </summary>
    public class NotificationTransaction : TransactionBase, INotificationTransaction
    {
        public NotificationsDto ListAllNotifications(NotificationSearchDto searchDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // The whole list is loaded because TotalRecords needs the full count. Ordering by
                // NotificationId after DateAdded fixes the order of rows that share a timestamp,
                // so paging stays stable.
                var notifications = scope.Repository<Notification>()
                    .FindBy(n => n.UserId == searchDto.UserId)
                    .OrderByDescending(n => n.DateAdded).ThenByDescending(n => n.NotificationId)
                    .ToList();
                // A PageSize of 0 or less returns every row. A CurrentPage below 1 counts as page
                // 1. Example: PageSize 10 and CurrentPage 3 skip 20 rows and take rows 21 to 30,
                // while CurrentPage 0 skips none.
                var page = searchDto.PageSize > 0
                    ? notifications.Skip((Math.Max(searchDto.CurrentPage, 1) - 1) * searchDto.PageSize).Take(searchDto.PageSize)
                    : notifications;

                return new NotificationsDto
                {
                    IsSuccess = true,
                    Notifications = page.Select(ToDto).ToList(),
                    TotalRecords = notifications.Count
                };
            }
        }

        public NotificationDto AddNotification(NotificationDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // DateAdded is always set here in UTC, so any DateAdded sent in the input is
                // ignored.
                var notification = new Notification
                {
                    UserId = input.UserId,
                    NotificationType = input.NotificationType,
                    Title = input.Title,
                    ReferenceUrl = input.ReferenceUrl,
                    ReportXML = input.ReportXML,
                    IsRead = input.IsRead,
                    DateAdded = DateTime.UtcNow
                };
                scope.Repository<Notification>().Insert(notification);
                scope.Commit();

                // The stored id and timestamp are copied back onto the caller's object after
                // Commit, so the caller gets the same object back, now carrying those values.
                input.NotificationId = notification.NotificationId;
                input.DateAdded = notification.DateAdded;
                input.IsSuccess = true;
                return input;
            }
        }

        public NotificationDto GetNotificationDetails(int notificationId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var notification = scope.Repository<Notification>().GetById(notificationId);
                // A missing id yields null rather than a DTO with IsSuccess false. This lookup
                // does not check which user owns the row.
                return notification == null ? null : ToDto(notification);
            }
        }

        /// <summary>
        /// Marks every unread notification of the user read.
        /// </summary>
        public UpdateNotificationDto MarkAsReadNotification(UpdateNotificationDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<Notification>();
                // Only unread rows are loaded. When there are none, nothing is updated and the
                // call still reports success.
                foreach (var notification in repository.FindBy(n => n.UserId == input.UserId && !n.IsRead).ToList())
                {
                    notification.IsRead = true;
                    notification.ModifiedBy = input.UserId;
                    repository.Update(notification);
                }
                scope.Commit();

                input.IsSuccess = true;
                return input;
            }
        }

        /// <summary>
        /// Deletes the user's notification, or all of the user's notifications when no id (0) is
        /// given; another user's notification is not found.
        /// </summary>
        public StatusDto DeleteNotification(int apiUserId, int notificationId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<Notification>();
                // When notificationId is 0, the second condition is true for every row, so all of
                // the user's notifications match. Filtering on UserId makes another user's id
                // match nothing.
                var notifications = repository
                    .FindBy(n => n.UserId == apiUserId && (notificationId == 0 || n.NotificationId == notificationId))
                    .ToList();
                // Only a specific id can produce NotFound. Deleting all when the user has none
                // succeeds with StatusDetail "0".
                if (notificationId != 0 && notifications.Count == 0)
                {
                    return new StatusDto { IsSuccess = false, StatusCode = "NotFound", StatusDetail = notificationId.ToString() };
                }
                foreach (var notification in notifications)
                {
                    repository.Delete(notification);
                }
                scope.Commit();

                // StatusDetail carries the number of deleted rows, for example "3".
                return new StatusDto { IsSuccess = true, StatusCode = "Success", StatusDetail = notifications.Count.ToString() };
            }
        }

        /// <summary>
        /// Details is always an empty list and IsSuccess always true, for both list entries and
        /// detail reads.
        /// </summary>
        private static NotificationDto ToDto(Notification notification)
        {
            return new NotificationDto
            {
                IsSuccess = true,
                NotificationId = notification.NotificationId,
                UserId = notification.UserId,
                NotificationType = notification.NotificationType,
                Title = notification.Title,
                ReferenceUrl = notification.ReferenceUrl,
                ReportXML = notification.ReportXML,
                IsRead = notification.IsRead,
                DateAdded = notification.DateAdded,
                Details = new List<DetailKeyValuePairDto>()
            };
        }
    }
}
