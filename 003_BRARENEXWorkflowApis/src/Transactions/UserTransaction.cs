/*
 * Carries out user-account and billing-profile operations for the workflow API. Nearly every
 * method opens its own UnitOfWork over HCWorkflowEntities and loads rows through the generic
 * repository, context stored procedures or Dapper. It then changes the loaded entities, calls Save
 * and turns the DalResult into a StatusDto of Status.SUCCESS or Status.FAILURE. Host rules come
 * from the inherited HostIdentifier and AdminHost: only the admin host creates users, and other
 * hosts may edit only their own users. Billing status flows from GetUserDetails, which records
 * StatusPrevious, back through UpdateUser into UpdateBilligStatus, which also rewrites the
 * session's HcSubscriber. User creation also opens a billing account through
 * HcConfigurationsTransaction.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Transactions;
using AutoMapper;
using Dapper;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Results;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Linq;
using datalayer = BRARENEX.DAL.Entities;
using constants = BRARENEX.Workflow.Apis.Models.Shared.AppConstants;
using shared = BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Common.Helpers;
using BRARENEX.Billing.Common.Dtos;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Members used here but not declared in this class are inherited instance members, reached
    /// through TransactionBase. These include HostIdentifier, AdminHost, StandardDateTime,
    /// HcSubscriber, GetHost, LogError and the email senders. Unit-of-work instances are never
    /// shared between calls, so each method commits only its own changes.
    /// </summary>
    public class UserTransaction : TransactionBase, IUserTransaction
    {
        /// <summary>
        /// Backing field for HcConfigurationsTransaction. Nothing in this class assigns it, and
        /// AddUser dereferences it after a successful insert. It must therefore be set before
        /// AddUser runs on the admin host.
        /// </summary>
        IHcConfigurationsTransaction _hcConfigurationsTransaction;
        /// <summary>
        /// Settable from outside so the configurations transaction can be supplied by whoever
        /// builds this object.
        /// </summary>
        public IHcConfigurationsTransaction HcConfigurationsTransaction { get { return _hcConfigurationsTransaction; } set { _hcConfigurationsTransaction = value; } }

        /// <summary>
        /// Returns the same AddUserDto it receives, with Status filled in, unless the login-name
        /// check returns its own dto. Checks run in order: login name, then duplicate email in this
        /// host, then admin-host requirement. Only after all three pass is the row inserted and the
        /// follow-up steps run.
        /// </summary>
        public AddUserDto AddUser(AddUserDto user)
        {
            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                // Whatever ValidateUserName returns is mapped to an AddUserDto. A non-null result
                // is handed back as is, and no user is created.
                var fetch = Mapper.Map<AddUserDto>(ValidateUserName(user.User.LoginName));
                if (fetch != null) return fetch;

                // Email uniqueness is checked only within the current host and only against rows
                // not marked deleted. A soft-deleted user therefore does not block reuse of the
                // same email.
                var dalUser =
                    uow.Repository<datalayer.User>()
                        .Get(
                            u =>
                                u.HostId == HostIdentifier && u.Email == user.User.Email &&
                                u.IsDeleted == constants.IsNotDeleted);
                // A duplicate email gives a plain FAILURE status, with nothing else set on the
                // dto.
                if (dalUser != null)
                {
                    user.Status = new StatusDto() { Status = Status.FAILURE };
                    return user;
                }


                // User creation is limited to requests whose HostIdentifier equals AdminHost; any
                // other host falls to the FAILURE branch below.
                if (HostIdentifier == AdminHost && user != null)
                {
                    // AutoMapper builds the entity from the incoming user. The next lines then
                    // overwrite host, deletion flag and creation date, so client values for those
                    // fields are discarded.
                    dalUser = Mapper.Map<datalayer.User>(user.User);

                    dalUser.HostId = HostIdentifier;
                    dalUser.IsDeleted = constants.IsNotDeleted;
                    dalUser.CreatedDate = StandardDateTime;
                    // Every user created through this method gets AppId 2, whatever the incoming
                    // dto carries.
                    dalUser.AppId = 2;
                    
                    uow.Repository<datalayer.User>().Add(dalUser);
                    // Save pushes the insert. The identity key is read back through dalUser.UserId
                    // in the check below.
                    var result = uow.Save();
                    // A fresh StatusDto is created here so both branches below can set only its
                    // Status field.
                    user.Status = new StatusDto();

                    // Success needs both a successful save and a positive generated key. Only then
                    // do the billing account, wait-list subscription and registration email run.
                    if (result == DalResult.Success && dalUser.UserId > 0)
                    {

                        #region billing module
                        //create billing user account
                        var billingAccount = new CreateBillingAccountDto()
                        {
                            UserId = dalUser.UserId,
                            AccountName = string.Format("{0}_{1}", user.User.FirstName, dalUser.UserId),
                            PaymentTermDays = 30,
                            BillingCurrency = "USD",
                            RecordIncompleteAccount = null,
                            RelatedPartner = null,
                            RelatedAccount = null,
                            SaveAccount = true,
                            UsePreLoadedProductData = null,
                            ValidateCustomerTaxId = false,
                            ForceCreation = true,
                            IsPrerequisiteChecked = false
                        };

                        // The account name joins first name and new id; first name "Sam" with
                        // UserId 57 gives "Sam_57". The account uses 30 payment-term days, USD and
                        // forced creation. The returned value is stored in tmp but not examined,
                        // so the user is still reported as SUCCESS whatever it holds.
                        var tmp = _hcConfigurationsTransaction.CreateBillingAccount(billingAccount);

                        #endregion billing module

                        // A wait-list subscription is made only when a course is attached and its
                        // WaitListId is positive; a zero or negative id skips it.
                        if (user.Course != null && user.Course.WaitListId > 0)
                            SubscribeUser(dalUser.UserId, user.Course.WaitListId);

                        //send registration email
                        if (user.User.SendRegistrationEmail)
                            SendRegistrationInfoEmail(user.User.LoginName, user.User.Password, dalUser.UserId);

                        // Reached after the optional subscription and email calls. An exception
                        // from either of them would leave this method before the status is set.
                        user.Status.Status = Status.SUCCESS;
                        return user;
                    }
                    else
                    {
                        // The save did not succeed or produced no key, and no billing account,
                        // subscription or email was attempted.
                        user.Status.Status = Status.FAILURE;
                        return user;
                    }

                }
                else
                {
                    // Any non-admin host ends here with FAILURE, and nothing is written.
                    user.Status = new StatusDto() { Status = Status.FAILURE };
                    return user;

                }

            }
        }

        /// <summary>
        /// Changes only FirstName and LastName of an undeleted user. Non-admin hosts may touch only
        /// users that belong to their own host. When the billing status also differs from
        /// StatusPrevious, it hands off to UpdateBilligStatus and sends a status-change email.
        /// </summary>
        public AddUserDto UpdateUser(AddUserDto user)
        {
            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                var dalUser =
                    uow.Repository<datalayer.User>()
                        .Get(u => u.UserId == user.User.UserId && u.IsDeleted == constants.IsNotDeleted);
                if (dalUser != null)
                {
                    // The admin host may edit any user; every other host must match the user's
                    // HostId, or it gets FAILURE before anything is changed.
                    if (HostIdentifier != AdminHost)
                    {
                        if (HostIdentifier != dalUser.HostId)
                        {
                            user.Status = new StatusDto { Status = Status.FAILURE };
                            return user;
                        }
                    }

                    dalUser.FirstName = user.User.FirstName;
                    dalUser.LastName = user.User.LastName;

                    uow.Repository<datalayer.User>().Update(dalUser);

                    // The response status reflects only this first save of the name change.
                    user.Status = new StatusDto { Status = uow.Save() == DalResult.Success ? Status.SUCCESS : Status.FAILURE };

                    // check if the slt status of user is being changed, and take the required endeavours
                    if (uow.Save() == DalResult.Success &&
                        user.BillingSettings.Status != user.BillingSettings.StatusPrevious)
                    {
                        // Runs when a further Save call reports success and BillingSettings.Status
                        // differs from StatusPrevious. BillingSettings must therefore be non-null
                        // here. GetUserDetails fills StatusPrevious from the stored value, so a
                        // dto loaded there and sent back unchanged does not reach this point.
                        user.User.Host = GetHost();

                        // UpdateBilligStatus opens its own unit of work and reloads the user by
                        // BillingSettings.UserId. Its returned status string is ignored, so
                        // user.Status still describes only the name update.
                        UpdateBilligStatus(user.BillingSettings);

                        // The email receives the dto's own UserId, the related account and the new
                        // status value.
                        SendBillingAccountStatusUpdateEmail(user.User.UserId, user.UserRelatedAccount,
                            user.BillingSettings.Status);
                    }

                    return user;
                }
                // Reached when no undeleted user has the given id.
                user.Status = new StatusDto { Status = Status.FAILURE };
                return user;
            }
        }

        /// <summary>
        /// Runs the GetHostByLoginId procedure with the session's HcSubscriberId and returns the
        /// first row's HostID, or 0 when no row comes back.
        /// </summary>
        public int GetHostId()
        {
            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                var host = uow.Context.GetHostByLoginId(HcSubscriberId).FirstOrDefault();

                return host == null ? 0 : host.HostID;
            }
        }
        /// <summary>
        /// Copies the billing settings onto the stored user, mirrors them into the session's
        /// HcSubscriber and, for the ONHold status, emails a lapse notice. The result is a Status
        /// string, not a StatusDto. Host rules match UpdateUser.
        /// </summary>
        public string UpdateBilligStatus(UserBillingDetailDto userBillingSettingDto)
        {
            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                // GetById does not filter on IsDeleted, so a soft-deleted user can still have its
                // billing fields updated.
                var dalUser = uow.Repository<datalayer.User>().GetById(userBillingSettingDto.UserId);
                if (dalUser != null)
                {
                    // Non-admin hosts may change billing only for users whose HostId matches their
                    // own; otherwise FAILURE is returned before any write.
                    if (HostIdentifier != AdminHost)
                    {
                        if (HostIdentifier != dalUser.HostId)
                        {
                            return Status.FAILURE;
                        }
                    }

                    // Convert.ToInt32 parses these string settings, so each must hold integer
                    // text, where "4" becomes 4, or be null, which becomes 0. Other text throws
                    // FormatException, which this method does not catch.
                    dalUser.Status = Convert.ToInt32(userBillingSettingDto.Status);
                    dalUser.StatusDate = StandardDateTime;
                    dalUser.StatusExpiryDate = userBillingSettingDto.StatusCancelRenewalDate;
                    dalUser.SubscriptionTypeID = Convert.ToInt32(userBillingSettingDto.UserSubscriptionType);
                    dalUser.SubscriptionTypeStartTimeStamp = userBillingSettingDto.UserSubscriptionTypeStartTimeStamp;
                    dalUser.SubscriptionProviderOptionTypeID = Convert.ToInt32(userBillingSettingDto.BillingProvider);
                    dalUser.CancelRenewalStatusID = Convert.ToInt32(userBillingSettingDto.CancelRenewalOption);
                    dalUser.DiscountTypeID = 0;//this is set to zero because discount will be applied to subscription level rather than global level
                    dalUser.DiscountTypeStartTimeStamp = userBillingSettingDto.DiscountTypeStartTimeStamp;

                    uow.Repository<datalayer.User>().Update(dalUser);
                    // All billing columns go out in this single save; the session is touched only
                    // if it succeeds.
                    var result = uow.Save();

                    //update the session
                    if (result == DalResult.Success)
                    {
                        // The session copy takes the raw string values, not the parsed integers,
                        // and StatusDate uses the same StandardDateTime as the stored row.
                        HcSubscriber.Status = userBillingSettingDto.Status;
                        HcSubscriber.StatusDate = StandardDateTime;
                        HcSubscriber.StatusExpiryDate = userBillingSettingDto.StatusCancelRenewalDate;
                        HcSubscriber.SubscriptionTypeStartTimeStamp = userBillingSettingDto.UserSubscriptionTypeStartTimeStamp;
                        HcSubscriber.SubscriptionTypeID = userBillingSettingDto.UserSubscriptionType;
                        HcSubscriber.CancelRenewalStatusID = userBillingSettingDto.CancelRenewalOption;
                        HcSubscriber.SubscriptionProviderOptionTypeID = userBillingSettingDto.BillingProvider;

                        //if subscription is lapse then send email
                        if (userBillingSettingDto.Status == SubscriptionStatus.ONHold)
                        {
                            // The ONHold test above uses plain ==, which is case-sensitive, unlike
                            // the ignore-case comparisons in UpdateBilligStatusStartDate. The host
                            // is looked up from the user's own HostId to find the admin address.
                            var host = GetHost(dalUser.HostId);

                            // When the host cannot be found, FAILURE is returned even though the
                            // row is already saved and the session already updated.
                            if (host == null) return Status.FAILURE;
                            
                            // The recipient is the session subscriber's EmailAddress, falling back
                            // to LoginName when that is null or empty. The notice is sent from the
                            // host's AdminEmailAddress.
                            SendAccountLapsedEmail(string.IsNullOrEmpty(HcSubscriber.EmailAddress) ? HcSubscriber.LoginName: HcSubscriber.EmailAddress,
                                HcSubscriber.Firstname, HcSubscriber.Lastname, host.AdminEmailAddress);
                        }
                    }

                    // Reports only the save outcome; a missing host has already returned earlier.
                    return result == DalResult.Success ? Status.SUCCESS : Status.FAILURE;
                }

                // No user row exists for the given UserId.
                return Status.FAILURE;
            }
        }
        /// <summary>
        /// Pure decision with no database access. It returns StandardDateTime when the move from
        /// StatusPrevious to Status counts as a new start, and null otherwise. Both values must be
        /// non-null and differ under case-sensitive !=. For example, Trial to Renewed returns now,
        /// and ONHold to Renewed returns null.
        /// </summary>
        public DateTime? UpdateBilligStatusStartDate(UserBillingDetailDto userBillingSettingDto)
        {
            DateTime? startDate = null;
            if (userBillingSettingDto != null && userBillingSettingDto.Status != null && userBillingSettingDto.StatusPrevious != null && userBillingSettingDto.Status != userBillingSettingDto.StatusPrevious)
            {
                // A move to Trial starts a new period only from CancelledOrLapsed or
                // OnHoldDueToSuspension.
                if (string.Compare(userBillingSettingDto.Status, SubscriptionStatus.Trial, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    if (string.Compare(userBillingSettingDto.StatusPrevious, SubscriptionStatus.CancelledOrLapsed, StringComparison.OrdinalIgnoreCase) == 0 ||
                        string.Compare(userBillingSettingDto.StatusPrevious, SubscriptionStatus.OnHoldDueToSuspension, StringComparison.OrdinalIgnoreCase) == 0)
                        startDate = StandardDateTime;
                }
                else if (string.Compare(userBillingSettingDto.Status, SubscriptionStatus.ONHold, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // A move to ONHold starts a new period only from CancelledOrLapsed or Trial.
                    if (string.Compare(userBillingSettingDto.StatusPrevious, SubscriptionStatus.CancelledOrLapsed, StringComparison.OrdinalIgnoreCase) == 0 ||
                        string.Compare(userBillingSettingDto.StatusPrevious, SubscriptionStatus.Trial, StringComparison.OrdinalIgnoreCase) == 0)
                        startDate = StandardDateTime;
                }
                else if (string.Compare(userBillingSettingDto.Status, SubscriptionStatus.Renewed, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // A move to Renewed starts a new period from Trial, CancelledOrLapsed or
                    // OnHoldDueToSuspension.
                    if (string.Compare(userBillingSettingDto.StatusPrevious, SubscriptionStatus.Trial, StringComparison.OrdinalIgnoreCase) == 0 ||
                        string.Compare(userBillingSettingDto.StatusPrevious, SubscriptionStatus.CancelledOrLapsed, StringComparison.OrdinalIgnoreCase) == 0 ||
                        string.Compare(userBillingSettingDto.StatusPrevious, SubscriptionStatus.OnHoldDueToSuspension, StringComparison.OrdinalIgnoreCase) == 0)
                        startDate = StandardDateTime;
                }
                else if (string.Compare(userBillingSettingDto.Status, SubscriptionStatus.CancelledOrLapsed, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // A move to CancelledOrLapsed starts a new period from any previous status
                    // except CancelledOrLapsed, Trial and ONHold. From OnHoldDueToSuspension or
                    // Renewed, for example, it returns now.
                    if (string.Compare(userBillingSettingDto.StatusPrevious, SubscriptionStatus.CancelledOrLapsed, StringComparison.OrdinalIgnoreCase) != 0 &&
                        string.Compare(userBillingSettingDto.StatusPrevious, SubscriptionStatus.Trial, StringComparison.OrdinalIgnoreCase) != 0 &&
                        string.Compare(userBillingSettingDto.StatusPrevious, SubscriptionStatus.ONHold, StringComparison.OrdinalIgnoreCase) != 0)
                        startDate = StandardDateTime;
                }
                else if (string.Compare(userBillingSettingDto.Status, SubscriptionStatus.OnHoldDueToSuspension, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // OnHoldDueToSuspension uses the same exclusions as CancelledOrLapsed:
                    // previous CancelledOrLapsed, Trial or ONHold gives null.
                    if (string.Compare(userBillingSettingDto.StatusPrevious, SubscriptionStatus.CancelledOrLapsed, StringComparison.OrdinalIgnoreCase) != 0 &&
                        string.Compare(userBillingSettingDto.StatusPrevious, SubscriptionStatus.Trial, StringComparison.OrdinalIgnoreCase) != 0 &&
                        string.Compare(userBillingSettingDto.StatusPrevious, SubscriptionStatus.ONHold, StringComparison.OrdinalIgnoreCase) != 0)
                        startDate = StandardDateTime;
                }
            }

            // Any Status value not named above, and any rejected transition, leaves startDate
            // null.
            return startDate;
        }

        /// <summary>
        /// Loads one user through the GetUserInformation procedure and fills in missing billing
        /// defaults. Exceptions are logged and turned into null, so null means either no such user
        /// or an error. addRole is not read in this body.
        /// </summary>
        public UserDto GetUserDetails(int userId, bool addRole = false)
        {
            try
            {
                using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
                {
                    // Only the first row the procedure returns is used.
                    var model = uow.Context.GetUserInformation(userId).FirstOrDefault();
                    if (model != null)
                    {
                        var mapped = Mapper.Map<UserDto>(model);

                        #region billing settings

                        // StatusPrevious is taken before the default is applied. A stored empty
                        // status therefore gives an empty StatusPrevious and Status ONHold. A
                        // later UpdateUser will see them differ and enter its billing branch.
                        mapped.BillingSettings.StatusPrevious = mapped.BillingSettings.Status;
                        if (string.IsNullOrEmpty(mapped.BillingSettings.Status))
                        {
                            mapped.BillingSettings.Status = SubscriptionStatus.ONHold;
                        }
                        mapped.BillingSettings.StatusCancelRenewalDate = model.StatusExpiryDate;
                        // Missing subscription type falls back to OnLine.
                        if (string.IsNullOrEmpty(mapped.BillingSettings.UserSubscriptionType))
                        {
                            mapped.BillingSettings.UserSubscriptionType = UserSubscriptionType.OnLine;
                        }
                        // UserSubscriptionTypePrevious is copied after the default is applied, so
                        // a defaulted type does not look like a change.
                        mapped.BillingSettings.UserSubscriptionTypePrevious = mapped.BillingSettings.UserSubscriptionType;
                        mapped.BillingSettings.UserSubscriptionTypeStartTimeStamp = model.SubscriptionTypeStartTimeStamp;
                        // Missing provider and cancel-renewal option fall back to AppSpecificOnly
                        // and Autorenew.
                        if (string.IsNullOrEmpty(mapped.BillingSettings.BillingProvider))
                        {
                            mapped.BillingSettings.BillingProvider = BillingProvider.AppSpecificOnly;
                        }
                        if (string.IsNullOrEmpty(mapped.BillingSettings.CancelRenewalOption))
                        {
                            mapped.BillingSettings.CancelRenewalOption = CancelRenewalOption.Autorenew;
                        }
                        mapped.BillingSettings.DiscountTypeStartTimeStamp = model.DiscountTypeStartTimeStamp;

                        #endregion billing settings

                        // When the requested user is the logged-in subscriber, the billing
                        // settings are passed through UpdateBillingSettings with the session
                        // values. A non-empty UserToken is also pushed back into the context.
                        if (HcSubscriber != null && HcSubscriber.UserId == userId)
                        {
                            mapped.BillingSettings = UpdateBillingSettings(mapped.BillingSettings, HcSubscriber);
                            if (!string.IsNullOrEmpty(HcSubscriber.UserToken))
                                UpdateContextWithNewAuthToken(HcSubscriber.UserToken);
                        }

                        return mapped;
                    }
                    return null;
                }
            }
            catch (Exception exception)
            {
                // The exception is logged, and callers receive null as for a missing user.
                LogError("Error getting user profile ", exception);
                return null;
            }
        }

        /// <summary>
        /// Soft-deletes a user by setting IsDeleted, renaming the login and stamping who changed
        /// it. Rows flagged IsSystem are excluded and give FAILURE. An exception gives null, not a
        /// status.
        /// </summary>
        public StatusDto DeleteUser(int apiUserId, int userId)
        {

            try
            {
                using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
                {
                    // Rows already marked deleted are not filtered out, so a second delete renames
                    // again.
                    var users = uow.Repository<datalayer.User>().GetList(u => u.UserId == userId && !u.IsSystem);
                    var user = users != null && users.Count > 0 ? users[0] : null;

                    if (user != null)
                    {
                        user.IsDeleted = constants.IsDeleted;
                        // Login "jdoe" with UserId 42 becomes "jdoe(DEL-42)"; deleting it again
                        // gives "jdoe(DEL-42)(DEL-42)".
                        user.LoginName = user.LoginName + "(DEL-" + user.UserId + ")";
                        user.LastModifiedById = apiUserId;
                        user.LastModifiedDate = StandardDateTime;

                        uow.Repository<datalayer.User>().Update(user);
                        // Status is SUCCESS only if the save succeeds.
                        return new StatusDto { Status = uow.Save() == DalResult.Success ? Status.SUCCESS : Status.FAILURE };
                    }
                    return new StatusDto { Status = Status.FAILURE };
                }
            }
            catch (Exception exception)
            {
                LogError("Error deleting user profile ", exception);
                // Callers must handle null here, as it differs from the FAILURE status returned
                // for a missing user.
                return null;
            }

        }

        /// <summary>
        /// Builds one page of users from two procedure calls. GetSLTUsersListTotalsCount supplies
        /// the total, and GetSLTUsersList, run through Dapper on the context's connection, supplies
        /// the rows for the requested window. Any exception is logged and gives null.
        /// </summary>
        public UsersDto GetAllUsers(UsersSearchDto usersSearch)
        {
            try
            {
                using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
                {
                    var list = new List<UserSearchResult>();
                    var listUserDto = new UsersDto();

                    var queryTotals = uow.Context.GetSLTUsersListTotalsCount(
                        usersSearch.SearchField,
                        usersSearch.Status,
                        usersSearch.StateRegion);

                    // Start, Offset, OrderBy and OrderDirection are passed straight to the
                    // procedure, which does the paging and sorting. CommandTimeOut is the
                    // inherited timeout.
                    var statementExecute = uow.Context.Database.Connection.QueryMultiple("[HC_Customer].[GetSLTUsersList]", new
                    {
                        FilterBy = usersSearch.SearchField,
                        Status = usersSearch.Status,
                        StateRegion = usersSearch.StateRegion,
                        Start = usersSearch.Start,
                        Offset = usersSearch.Offset,
                        OrderBy = usersSearch.OrderBy,
                        OrderDirection = usersSearch.OrderDirection,
                    }, null, CommandTimeOut, commandType: System.Data.CommandType.StoredProcedure);

                    // Only the first result set of the QueryMultiple reader is read.
                    list = statementExecute.Read<UserSearchResult>().ToList();
                    listUserDto.UserCards = Mapper.Map<List<UserDto>>(list);
                    // The total is the first value of the totals sequence. An empty sequence makes
                    // ToList()[0] throw, which the catch below turns into null.
                    listUserDto.UsersCount = queryTotals != null ? queryTotals.ToList()[0] : 0;

                    ////get status string from table
                    var subscriberStatii = LoadSubscriberStatuses(uow);


                    return listUserDto;
                }
            }
            catch (Exception exception)
            {
                // Logged and returned as null, like the other read methods.
                LogError("Error listing users ", exception);
                return null;
            }
        }

        /// <summary>
        /// The ValidateLoginName procedure is called with the name and true. Its first returned
        /// value becomes the status text directly, or null when no row comes back. Any exception
        /// gives FAILURE.
        /// </summary>
        public StatusDto IsLoginNameAvailable(string userName)
        {
            var status = new StatusDto();

            try
            {
                using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
                {
                    status.Status = uow.Context.ValidateLoginName(userName, true).FirstOrDefault();
                    return status;
                }
            }
            catch (Exception exception)
            {
                status.Status = Status.FAILURE;
                return status;

            }
        }

        /// <summary>
        /// Marks a user IsSystem without checking IsDeleted. After this, DeleteUser can no longer
        /// find the user because it skips system rows.
        /// </summary>
        public StatusDto ChangeOwnership(int userId)
        {
            try
            {
                using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
                {
                    var users = uow.Repository<datalayer.User>().GetList(u => u.UserId == userId);
                    var user = users != null && users.Count > 0 ? users[0] : null;

                    if (user != null)
                    {
                        user.IsSystem = true;
                        uow.Repository<datalayer.User>().Update(user);
                        return new StatusDto { Status = uow.Save() == DalResult.Success ? Status.SUCCESS : Status.FAILURE };
                    }

                    return new StatusDto { Status = Status.FAILURE };
                }
            }
            catch (Exception exception)
            {
                // Logged, with null returned instead of a status.
                LogError("Error changing user ownership ", exception);
                return null;
            }
        }

        /// <summary>
        /// Delegates to the inherited Authenticate. Both a failed match and an exception yield
        /// null, so callers cannot tell them apart.
        /// </summary>
        public UserDto AuthenticateUser(string userName, string password)
        {
            try
            {
                var model = Authenticate(userName, password);
                return model != null ? Mapper.Map<UserDto>(model) : null;
            }
            catch (Exception exception)
            {
                LogError("Error authenticating user profile ", exception);
                return null;
            }
        }

        /// <summary>
        /// Looks up an undeleted user by login name within the current host. On a match it sends
        /// the registration-info email and returns the mapped user; otherwise it returns null. flag
        /// is not read.
        /// </summary>
        public UserDto ReterievePassword(string userName, bool flag = true)
        {
            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                var dalUser =
                    uow.Repository<datalayer.User>()
                        .Get(
                            u =>
                                u.HostId == HostIdentifier && u.LoginName == userName &&
                                u.IsDeleted == constants.IsNotDeleted);
                if (dalUser != null)
                {
                    SendRegistrationInfoEmail(dalUser.LoginName, dalUser.Password, dalUser.UserId);
                    return Mapper.Map<UserDto>(dalUser);
                }
                return null;
            }
        }

        /// <summary>
        /// Overwrites contact, social and address fields of an undeleted user and replaces both
        /// notification-preference sets. After a successful save it refreshes the session token
        /// data. Both id lists must be non-null because their Count is read.
        /// </summary>
        public StatusDto UpdateUserProfile(UserProfileDto userProfile)
        {
            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                var dalUser =
                    uow.Repository<datalayer.User>()
                        .Get(u => u.UserId == userProfile.UserId && u.IsDeleted == constants.IsNotDeleted);
                if (dalUser != null)
                {

                    dalUser.Email = userProfile.Email;
                    dalUser.FirstName = userProfile.FirstName;
                    dalUser.LastName = userProfile.LastName;
                    dalUser.Title = userProfile.UserTitle;
                    dalUser.Facebook = userProfile.Facebook;
                    dalUser.Twitter = userProfile.Twitter;
                    dalUser.LinkedIn = userProfile.LinkedIn;
                    dalUser.GooglePlus = userProfile.GooglePlus;

                    dalUser.Address1 = userProfile.Address1;
                    dalUser.Address2 = userProfile.Address2;
                    dalUser.City = userProfile.City;
                    dalUser.StateRegion = userProfile.StateRegion;
                    dalUser.Zip = userProfile.Zip;
                    dalUser.Country = userProfile.Country;
                    
                    // Both preference collections are emptied first, so the incoming lists fully
                    // replace what was stored. An empty list removes every preference of that
                    // kind.
                    dalUser.UserSlttaskNotificationPrefs.Clear();
                    dalUser.UserProductNotificationPrefs.Clear();

                    //task notification preferences
                    if (userProfile.NotificationTypeIDs.Count > 0)
                    {
                        foreach (var id in userProfile.NotificationTypeIDs)
                        {
                            // Ids of zero or below are dropped. Duplicates are kept, so [3, 0, 3]
                            // adds two rows for id 3.
                            if (id > 0)
                                dalUser.UserSlttaskNotificationPrefs.Add(new datalayer.UserSlttaskNotificationPref
                                {
                                    SlttaskNotificationID = id,
                                    UserId = userProfile.UserId
                                });
                        }
                    }

                    //product notification preferences
                    if (userProfile.ProductNotificationTypeIDs.Count > 0)
                    {
                        foreach (var id in userProfile.ProductNotificationTypeIDs)
                        {
                            // Product preferences follow the same rule: only positive ids are
                            // added, one row per entry.
                            if (id > 0)
                                dalUser.UserProductNotificationPrefs.Add(new datalayer.UserProductNotificationPref
                                {
                                    ProductNotificationID = id,
                                    UserId = userProfile.UserId
                                });
                        }
                    }


                    uow.Repository<datalayer.User>().Update(dalUser);

                    // One save commits the field changes and the preference replacement together.
                    var result = new StatusDto { Status = uow.Save() == DalResult.Success ? Status.SUCCESS : Status.FAILURE };

                    //update session
                    if(result.Status == Status.SUCCESS)
                    {
                        // The display name joins Firstname, Middlename and Lastname with single
                        // spaces. string.Format renders null as empty, so "Jo", null, "Ray"
                        // becomes "Jo  Ray".
                        UpdateContextWithNewAuthToken(userProfile.Token,
                                        userProfile.Firstname,
                                        userProfile.Middlename,
                                        userProfile.Lastname,
                                        string.Format("{0} {1} {2}", userProfile.Firstname, userProfile.Middlename,
                                            userProfile.Lastname),
                                        userProfile.NotificationTypeIDs,
                                        userProfile.TimeZoneIndex,
                                        userProfile.ProductNotificationTypeIDs);
                    }
                    // On FAILURE the session is left as it was.
                    return result;
                }
                return new StatusDto { Status = Status.FAILURE };
            }
        }

        /// <summary>
        /// Same flow as UpdateUserProfile, but the Facebook, Twitter, LinkedIn and GooglePlus
        /// columns are not assigned and keep their stored values.
        /// </summary>
        public StatusDto UpdateUserMicrosoftProfile(UserMicrosoftProfileDto userProfile)
        {
            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                var dalUser =
                    uow.Repository<datalayer.User>()
                        .Get(u => u.UserId == userProfile.UserId && u.IsDeleted == constants.IsNotDeleted);
                if (dalUser != null)
                {

                    dalUser.Email = userProfile.Email;
                    dalUser.FirstName = userProfile.FirstName;
                    dalUser.LastName = userProfile.LastName;
                    dalUser.Title = userProfile.UserTitle;

                    dalUser.Address1 = userProfile.Address1;
                    dalUser.Address2 = userProfile.Address2;
                    dalUser.City = userProfile.City;
                    dalUser.StateRegion = userProfile.StateRegion;
                    dalUser.Zip = userProfile.Zip;
                    dalUser.Country = userProfile.Country;

                    // As in UpdateUserProfile, the two lists replace the stored preferences
                    // completely and must be non-null.
                    dalUser.UserSlttaskNotificationPrefs.Clear();
                    dalUser.UserProductNotificationPrefs.Clear();

                    //task notification preferences
                    if (userProfile.NotificationTypeIDs.Count > 0)
                    {
                        foreach (var id in userProfile.NotificationTypeIDs)
                        {
                            // Only positive task-notification ids are stored.
                            if (id > 0)
                                dalUser.UserSlttaskNotificationPrefs.Add(new datalayer.UserSlttaskNotificationPref
                                {
                                    SlttaskNotificationID = id,
                                    UserId = userProfile.UserId
                                });
                        }
                    }

                    //product notification preferences
                    if (userProfile.ProductNotificationTypeIDs.Count > 0)
                    {
                        foreach (var id in userProfile.ProductNotificationTypeIDs)
                        {
                            // Only positive product-notification ids are stored.
                            if (id > 0)
                                dalUser.UserProductNotificationPrefs.Add(new datalayer.UserProductNotificationPref
                                {
                                    ProductNotificationID = id,
                                    UserId = userProfile.UserId
                                });
                        }
                    }


                    uow.Repository<datalayer.User>().Update(dalUser);

                    var result = new StatusDto { Status = uow.Save() == DalResult.Success ? Status.SUCCESS : Status.FAILURE };

                    //update session
                    if (result.Status == Status.SUCCESS)
                    {
                        // The session is refreshed only after a successful save, with the same
                        // three-part display name.
                        UpdateContextWithNewAuthToken(userProfile.Token,
                                        userProfile.Firstname,
                                        userProfile.Middlename,
                                        userProfile.Lastname,
                                        string.Format("{0} {1} {2}", userProfile.Firstname, userProfile.Middlename,
                                            userProfile.Lastname),
                                        userProfile.NotificationTypeIDs,
                                        userProfile.TimeZoneIndex,
                                        userProfile.ProductNotificationTypeIDs);
                    }
                    return result;
                }
                return new StatusDto { Status = Status.FAILURE };
            }
        }

        /// <summary>
        /// Both preference collections are named in the include string so the mapped profile can
        /// carry them. No IsDeleted filter is applied.
        /// </summary>
        public UserProfileDto GetUserProfileDetails(int userId)
        {
            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                var dalUser = uow.Repository<datalayer.User>().Fetch(u => u.UserId == userId, "UserSlttaskNotificationPrefs,UserProductNotificationPrefs").FirstOrDefault();
                if (dalUser != null)
                {
                    var dto = Mapper.Map<UserProfileDto>(dalUser);

                    return dto;
                }
                return null;
            }
        }

        /// <summary>
        /// Inserts a billing profile from the dto, stamping CreatedDate and using the profile's own
        /// UserId as creator. Success requires a saved row with a positive generated id.
        /// </summary>
        public BillingProfileDto AddBillingProfile(BillingProfileDto billingProfile)
        {
            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                var dalBillingProfile = Mapper.Map<datalayer.BillingProfile>(billingProfile);

                dalBillingProfile.CreatedDate = StandardDateTime;
                dalBillingProfile.CreatedById = billingProfile.UserId;

                uow.Repository<datalayer.BillingProfile>().Add(dalBillingProfile);

                var result = uow.Save();

                billingProfile.Status = new StatusDto();

                if (result == DalResult.Success && dalBillingProfile.BillingProfileId > 0)
                {
                    billingProfile.Status.Status = Status.SUCCESS;
                    return billingProfile;
                }
                else
                {
                    billingProfile.Status.Status = Status.FAILURE;
                    return billingProfile;
                }
            }
        }

        /// <summary>
        /// The profile is matched on both BillingProfileId and UserId, so an id that belongs to
        /// another user gives FAILURE and nothing changes.
        /// </summary>
        public StatusDto UpdateBillingProfile(BillingProfileDto billingProfile)
        {
            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                var dalBillingProfile = uow.Repository<datalayer.BillingProfile>().Get(u => u.BillingProfileId == billingProfile.BillingProfileId && u.UserId == billingProfile.UserId);

                if (dalBillingProfile != null)
                {
                    dalBillingProfile.CardNbr = billingProfile.CardNbr;
                    dalBillingProfile.ExpirationDate = billingProfile.ExpirationDate;
                    dalBillingProfile.CVS = billingProfile.CVS;
                    dalBillingProfile.NameOnCard = billingProfile.NameOnCard;
                    dalBillingProfile.BillingAddress1 = billingProfile.BillingAddress1;
                    dalBillingProfile.BillingAddress2 = billingProfile.BillingAddress2;
                    dalBillingProfile.BillingCity = billingProfile.BillingCity;
                    dalBillingProfile.BillingState = billingProfile.BillingState;
                    dalBillingProfile.BillingCountry = billingProfile.BillingCountry;
                    dalBillingProfile.BillingZip = billingProfile.BillingZip;
                    dalBillingProfile.CardType = billingProfile.CardType;
                    dalBillingProfile.CustomerProfileId = billingProfile.CustomerProfileId;
                    dalBillingProfile.CustomerPaymentProfileId = billingProfile.CustomerPaymentProfileId;
                    dalBillingProfile.IdInSubscriberProvider = billingProfile.IdInSubscriberProvider;
                    dalBillingProfile.CreatedById = HostIdentifier;
                    dalBillingProfile.ModifiedById = billingProfile.UserId;
                    dalBillingProfile.ModifiedDate = StandardDateTime;
                    // IsActived and IsDefaultProfile are copied from the dto. This method does not
                    // clear the default flag on the user's other profiles, unlike
                    // SetDefaultBillingProfile.
                    dalBillingProfile.IsActived = billingProfile.IsActived;
                    dalBillingProfile.IsDefaultProfile = billingProfile.IsDefaultProfile;

                    uow.Repository<datalayer.BillingProfile>().Update(dalBillingProfile);

                    return new StatusDto { Status = uow.Save() == DalResult.Success ? Status.SUCCESS : Status.FAILURE };
                }

                return new StatusDto { Status = Status.FAILURE };
            }
        }

        /// <summary>
        /// Looks the profile up by id alone and sets its active flag, modifier and modified date in
        /// one save.
        /// </summary>
        public StatusDto ActivateDeactivateBillingProfile(int billingProfileId, bool isactivate, int modifiedBy)
        {
            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                var dalBillingProfile = uow.Repository<datalayer.BillingProfile>().GetById(billingProfileId);

                if (dalBillingProfile != null)
                {
                    dalBillingProfile.IsActived = isactivate;
                    dalBillingProfile.ModifiedById = modifiedBy;
                    dalBillingProfile.ModifiedDate = StandardDateTime;

                    uow.Repository<datalayer.BillingProfile>().Update(dalBillingProfile);
                    return new StatusDto { Status = uow.Save() == DalResult.Success ? Status.SUCCESS : Status.FAILURE };

                }
                return new StatusDto { Status = Status.FAILURE };
            }
        }

        /// <summary>
        /// Makes one profile the user's default. Every profile the user owns has IsDefaultProfile
        /// set to whether its id matches. The chosen profile's DefaultBillingProfiles collection is
        /// rebuilt from AutoMapper. Everything commits in the single save at the end.
        /// </summary>
        public StatusDto SetDefaultBillingProfile(int userId, int billingProfileId, int modifiedBy)
        {
            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                // A null list gives FAILURE. An empty list goes straight to Save with no changes.
                // An id not among the user's profiles leaves all of them non-default.
                var userBillingProfiles = uow.Repository<datalayer.BillingProfile>().GetList(u => u.UserId == userId);
                if (userBillingProfiles != null)
                {
                    foreach (var billingProfile in userBillingProfiles)
                    {
                        // Profiles 5, 7 and 9 with billingProfileId 7 end with 7 true, and 5 and 9
                        // false.
                        billingProfile.IsDefaultProfile = billingProfile.BillingProfileId == billingProfileId;

                        //set defualt billing profile in previous table
                        if (billingProfile.BillingProfileId != billingProfileId)
                        {
                            uow.Repository<datalayer.BillingProfile>().Update(billingProfile);
                            continue;
                        }

                        // First is used because the profile was just seen in the user's list; an
                        // id with no row would throw here.
                        var dalBillingProfile = uow.Repository<datalayer.BillingProfile>()
                                .Fetch(x => x.BillingProfileId == billingProfileId, "DefaultBillingProfiles").First();
                        if (dalBillingProfile != null && dalBillingProfile.DefaultBillingProfiles != null)
                        {
                            // The DefaultBillingProfile is first mapped from the reloaded profile.
                            // The collection is then emptied so that only one entry remains after
                            // the add below.
                            var dalDefaultBillingProfile = Mapper.Map<datalayer.DefaultBillingProfile>(dalBillingProfile);
                            if (dalBillingProfile.DefaultBillingProfiles.Count > 0)
                            {
                                dalBillingProfile.DefaultBillingProfiles.Clear();
                            }
                            //create object again since the list is cleared

                            Mapper.Map(billingProfile, dalDefaultBillingProfile);
                            // When the mapped row carries a key, it is removed through the
                            // DefaultBillingProfile repository before being mapped again and added
                            // back.
                            if (dalDefaultBillingProfile.DefaultBillingProfileId > 0)
                            {
                                uow.Repository<datalayer.DefaultBillingProfile>().Delete(dalDefaultBillingProfile);
                            }

                            Mapper.Map(billingProfile, dalDefaultBillingProfile);
                            // After this add, the collection holds exactly the one rebuilt entry
                            // for the chosen profile.
                            dalBillingProfile.DefaultBillingProfiles.Add(dalDefaultBillingProfile);
                            uow.Repository<datalayer.BillingProfile>().Update(dalBillingProfile);
                        }
                    }
                    // The flag changes on all profiles and the default-row changes commit
                    // together.
                    return new StatusDto { Status = uow.Save() == DalResult.Success ? Status.SUCCESS : Status.FAILURE };
                }
                return new StatusDto { Status = Status.FAILURE };
            }
        }

        /// <summary>
        /// Returns the mapped profile for the id, or null when none exists.
        /// </summary>
        public BillingProfileDto GetBillingProfileDetails(int billingProfileId)
        {
            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                var dalBillingProfile = uow.Repository<datalayer.BillingProfile>().Fetch(u => u.BillingProfileId == billingProfileId).FirstOrDefault();

                if (dalBillingProfile != null)
                {
                    return Mapper.Map<BillingProfileDto>(dalBillingProfile);
                }

                return null;
            }
        }

        /// <summary>
        /// Fetch is called without a filter, and the results are ordered newest CreatedDate first.
        /// A null search object returns an empty dto whose BillingProfiles is never assigned.
        /// </summary>
        public BillingProfilesDto GetAllBillingProfiles(BillingProfileSearchDto profileSearch)
        {
            var list = new List<datalayer.BillingProfile>();
            var listBillingProfileDto = new BillingProfilesDto();
            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                if (profileSearch == null)
                    return listBillingProfileDto;

                list = uow.Repository<datalayer.BillingProfile>().Fetch().OrderByDescending(e => e.CreatedDate).ToList();
                listBillingProfileDto.BillingProfiles = Mapper.Map<List<BillingProfileDto>>(list);
            }
            return listBillingProfileDto;

        }

        /// <summary>
        /// Deletes a billing profile outright. Any DefaultBillingProfile row pointing at it is
        /// deleted first, and both deletions go out in one save.
        /// </summary>
        public StatusDto DeleteBillingProfile(int apiUserId, int billingProfileId)
        {
            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                var dalProfile = uow.Repository<datalayer.BillingProfile>().GetById(billingProfileId);
                if (dalProfile != null)
                {
                    dalProfile.ModifiedById = apiUserId;
                    dalProfile.ModifiedDate = StandardDateTime;

                    //check if the profile is default in default profiles table then remove it
                    var dalDefaultBillingProfile =
                        uow.Repository<datalayer.DefaultBillingProfile>()
                            .Get(e => e.BillingProfileId == dalProfile.BillingProfileId);

                    if (dalDefaultBillingProfile != null)
                        uow.Repository<datalayer.DefaultBillingProfile>().Delete(dalDefaultBillingProfile);

                    uow.Repository<datalayer.BillingProfile>().Delete(dalProfile);

                    return new StatusDto { Status = uow.Save() == DalResult.Success ? Status.SUCCESS : Status.FAILURE };
                }

                return new StatusDto { Status = Status.FAILURE };
            }
        }

        /// <summary>
        /// Pages the rows of GetSLTUsersSummary in memory and copies the summary counters from the
        /// first row. PageSize is forced to 25 whatever the caller sent.
        /// </summary>
        public StatsListDto ListStats(StatsSearchDto statsSearchDto)
        {
            var statsListDto = new StatsListDto();
            statsSearchDto.PageSize = 25;

            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                var entities = uow.Context.GetSLTUsersSummary().ToList();
                if (entities != null && entities.Count > 0)
                {
                    statsListDto.Stats = new List<StatsDto>();
                    // ndx counts rows from zero. With RecordFrom 50, rows 50 through 74 are mapped
                    // and the loop stops once ndx reaches 75.
                    int ndx = 0;

                    foreach (var item in entities)
                    {
                        if (ndx >= statsSearchDto.RecordFrom && ndx < (statsSearchDto.RecordFrom + statsSearchDto.PageSize))
                        {
                            var dto = Mapper.Map<StatsDto>(item);
                            statsListDto.Stats.Add(dto);
                        }

                        ndx++;
                        // Stops early so rows past the page are not visited. A RecordFrom beyond
                        // the row count leaves Stats as an empty list.
                        if (ndx >= (statsSearchDto.RecordFrom + statsSearchDto.PageSize))
                            break;
                    }
                }

                if (entities != null && entities.Count > 0)
                {
                    // The totals repeat on every row, so the first row is read. Any null counter
                    // becomes 0.
                    statsListDto.AllUsersCount = entities[0].AllUsersCount.HasValue ? entities[0].AllUsersCount.Value : 0;
                    statsListDto.ActiveUsersCount = entities[0].ActiveUsersWeekCount.HasValue ? entities[0].ActiveUsersWeekCount.Value : 0;
                    statsListDto.InActiveUsersCount = entities[0].InactiveUsersWeekCount.HasValue ? entities[0].InactiveUsersWeekCount.Value : 0;
                    statsListDto.OnlySelfRegisteredUsersCount = entities[0].RegisteredUsersCount.HasValue ? entities[0].RegisteredUsersCount.Value : 0;
                    statsListDto.UsersCreatedByHostingAppsCount = entities[0].HostingAppUsersCount.HasValue ? entities[0].HostingAppUsersCount.Value : 0;
                    statsListDto.UsersWithoutCourses = entities[0].UsersWithoutCourses.HasValue ? entities[0].UsersWithoutCourses.Value : 0;
                    statsListDto.UsersWithZeroProgress = entities[0].UsersWithZeroProgress.HasValue ? entities[0].UsersWithZeroProgress.Value : 0;
                }
            }

            // When the procedure returns no rows, Stats stays unassigned and every counter keeps
            // its default.
            return statsListDto;
        }

        /// <summary>
        /// Returns the mapped billing details for the id, or null when no row matches. Deleted
        /// users are not filtered out.
        /// </summary>
        public UserBillingDetailDto GetUserBillingDetails(int userId)
        {
            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                var dalUser =
                    uow.Repository<datalayer.User>().Get(u => u.UserId == userId) as datalayer.User;
                return dalUser == null ? null : Mapper.Map<UserBillingDetailDto>(dalUser);
            }
        }

        /// <summary>
        /// Looks for a user in the current host whose Email or LoginName equals settings.Email and
        /// whose Password equals settings.Key. With no match, the status text is "Bad auth
        /// settings".
        /// </summary>
        public StatusDto VerifyAuthSettings(VerifyAuthSettingsDto settings)
        {
            using (var uow = new UnitOfWork<datalayer.HCWorkflowEntities>())
            {
                var dalsettings =
                    uow.Repository<datalayer.User>()
                        .Get(u => u.HostId == HostIdentifier && (u.Email == settings.Email || u.LoginName == settings.Email) && u.Password == settings.Key);

                if (dalsettings == null)
                {
                    return new StatusDto { Status = "Bad auth settings" };
                }
            }
            // On a match, ResourceId carries the supplied key back and Status is left unset.
            return new StatusDto { ResourceId = settings.Key };
        }
    }
}
