using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Gateway;
using BRARENEX.Workflow.Apis.Models.Payments;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Helper.Gateways;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Services.Services;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Payments over the payment and gatewaytransactions tables: a payment is registered by hand (cash, cheque,
    /// bank transfer) or made with a card through a gateway, and adds to what the user has paid. What the user has
    /// paid and not yet spent settles the user's invoice items, oldest invoice first (AdjustInvoiceItems).
    /// </summary>
    public class PaymentTransaction : TransactionBase, IPaymentTransaction
    {
        #region Payment types

        internal const int Cash = 1;
        internal const int Cheque = 2;
        internal const int BankTransfer = 3;
        internal const int CreditCard = 4;
        internal const int ChargeBack = 5;

        private static readonly string[] _paymentTypeNames = { "Cash", "Cheque", "BankTransfer", "CreditCard", "ChargeBack" };

        /// <summary>
        /// The name of a payment type (Cash 1, Cheque 2, BankTransfer 3, CreditCard 4, ChargeBack 5).
        /// </summary>
        internal static string PaymentTypeName(int paymentTypeId)
        {
            return paymentTypeId >= 1 && paymentTypeId <= _paymentTypeNames.Length ? _paymentTypeNames[paymentTypeId - 1] : _paymentTypeNames[0];
        }

        private const int RequestSent = 1;
        private const int RequestApproved = 2;
        private const int RequestDeclined = 3;

        #endregion

        #region Payments

        /// <summary>
        /// Pays with a card through the gateway the payment names. An HTML gateway is answered with where the
        /// browser posts the payment and what it posts; any other gateway is asked at once: when it charges the
        /// card, the payment is added and settles the user's invoices; when it declines, the answer says so
        /// (TransactionDecline, the gateway's code and text) and nothing is paid.
        /// </summary>
        public PaymentResponseDto PayNow(PaymentDto paymentDto)
        {
            GatewayDto gateway;
            CardGateway cardGateway;
            GatewayTransactions request;
            using (var scope = new UnitOfWorkScope())
            {
                var gatewayEntity = scope.Repository<Gateway>().GetById(paymentDto.PaymentGatewayID);
                if (gatewayEntity == null || !gatewayEntity.IsActivated)
                {
                    return new PaymentResponseDto { IsSuccess = false, ErrorCode = "GatewayNotFound", Message = "The payment gateway does not exist or is not activated." };
                }
                if (paymentDto.AmountToPay <= 0)
                {
                    return new PaymentResponseDto { IsSuccess = false, ErrorCode = "InvalidAmount", Message = "The amount to pay must be more than 0." };
                }
                if (string.IsNullOrEmpty(paymentDto.CreditCardNo) || paymentDto.CreditCardNo.Length < 4)
                {
                    return new PaymentResponseDto { IsSuccess = false, ErrorCode = "InvalidCard", Message = "The card number is not valid." };
                }

                var user = scope.Repository<User>().GetById(paymentDto.UserId);
                if (user == null)
                {
                    return new PaymentResponseDto { IsSuccess = false, ErrorCode = "UserNotFound", Message = "The user does not exist." };
                }

                gateway = GatewayService.ToDto(gatewayEntity);
                var variables = GatewayService.ConfigVariables(scope, gateway.GatewayId, user.OwnerId);
                paymentDto.OwnerID = user.OwnerId;
                paymentDto.UserName = paymentDto.UserName ?? user.UserName;
                paymentDto.GatewayAmount = paymentDto.AmountToPay * (variables.ExchangeRate > 0 ? variables.ExchangeRate : 1);
                paymentDto.CurrencyCode = paymentDto.CurrencyCode ?? CurrencyCode(scope, variables.GatewayCurrencyId, user.OwnerId);
                paymentDto.OperationType = paymentDto.OperationType ?? "Sale";

                cardGateway = new CardGateway(gateway);
                paymentDto = cardGateway.ConstructRequest(paymentDto, gateway, variables);
                request = new GatewayTransactions
                {
                    UserId = paymentDto.UserId,
                    PaymentGatewayID = gateway.GatewayId,
                    AmountToPay = paymentDto.AmountToPay,
                    GatewayAmount = paymentDto.GatewayAmount,
                    Description = "Payment of " + paymentDto.UserName,
                    ItemName = paymentDto.CardLastFourDigits,
                    BillingProfileId = paymentDto.BillingProfileId,
                    StatusId = RequestSent,
                    TransactionKey = paymentDto.ID,
                    DateAdded = DateTime.UtcNow,
                    AddedBy = paymentDto.ApiUserId
                };
                scope.Repository<GatewayTransactions>().Insert(request);
                scope.Commit();
            }

            if (gateway.IsHtml)
            {
                return new PaymentResponseDto
                {
                    IsSuccess = true,
                    Url = gateway.GatewayUrl,
                    Parameters = CardGateway.Fields(cardGateway.RequestString(paymentDto)),
                    ResponseData = paymentDto.ID
                };
            }

            var reply = cardGateway.SendRequest(ref paymentDto);
            var result = cardGateway.ParseResponse(reply);
            var response = Record(request.GatewayTransactionId, result, reply);
            return response;
        }

        /// <summary>
        /// A gateway's post-back of a payment made in the browser: the request it answers is found by the
        /// transaction id it sends back, then the payment is recorded as for any other gateway.
        /// </summary>
        public StatusDto PaymentResponse(IList<KeyValuePair<string, string>> arrayList, string responsedata)
        {
            int requestId;
            CardGateway cardGateway;
            using (var scope = new UnitOfWorkScope(true))
            {
                var fields = (arrayList ?? new List<KeyValuePair<string, string>>()).ToList();
                var request = scope.Repository<GatewayTransactions>().FindBy(r => r.StatusId == RequestSent
                    && fields.Any(f => f.Value == r.TransactionKey)).FirstOrDefault();
                var gatewayEntity = request == null ? null : scope.Repository<Gateway>().GetById(request.PaymentGatewayID);
                if (gatewayEntity == null)
                {
                    return new StatusDto { IsSuccess = false, ErrorCode = "RequestNotFound", Message = "No payment request waits for this reply." };
                }

                requestId = request.GatewayTransactionId;
                cardGateway = new CardGateway(GatewayService.ToDto(gatewayEntity));
            }

            var body = string.Join("&", arrayList.Select(f => f.Key + "=" + System.Net.WebUtility.UrlEncode(f.Value)));
            var response = Record(requestId, cardGateway.ParseResponse(body, responsedata), responsedata ?? body);
            return new StatusDto { IsSuccess = response.IsSuccess, ErrorCode = response.ErrorCode, Message = response.Message };
        }

        /// <summary>
        /// The payments of a user (with those of the users it owns when IncludeUsersPayments is set), or of all
        /// users when none is given, with the card payments the gateways declined; of a type and made between two
        /// dates when they are given, newest first, one page of them when a page size is given.
        /// </summary>
        public PaymentsDto GetAllPayments(PaymentsSearchDto payment)
        {
            payment = payment ?? new PaymentsSearchDto();
            using (var scope = new UnitOfWorkScope(true))
            {
                var users = scope.Repository<User>().GetAll().ToDictionary(u => u.UserId);
                Func<int, bool> ofUser = userId => payment.UserId == 0 || userId == payment.UserId
                    || (payment.IncludeUsersPayments && users.TryGetValue(userId, out var user) && user.OwnerId == payment.UserId);

                var gatewayNames = scope.Repository<Gateway>().GetAll().ToDictionary(g => g.GatewayId, g => g.GatewayName);
                var payments = scope.Repository<Payment>().FindBy(p => p.IsDeleted == 0 && ofUser(p.UserId)).Select(ToDto)
                    .Concat(scope.Repository<GatewayTransactions>().FindBy(r => r.StatusId == RequestDeclined && r.IsDeleted == 0 && ofUser(r.UserId))
                        .Select(r => new PaymentDto
                        {
                            UserId = r.UserId,
                            UserName = users.TryGetValue(r.UserId, out var user) ? user.UserName : null,
                            AmountToPay = r.AmountToPay,
                            GatewayAmount = r.GatewayAmount,
                            PaymentGatewayID = r.PaymentGatewayID,
                            GatewayName = gatewayNames.TryGetValue(r.PaymentGatewayID, out var name) ? name : null,
                            PaymentTypeName = PaymentTypeName(CreditCard),
                            CardLastFourDigits = r.ItemName,
                            TransactionKey = r.TransactionKey,
                            DateAdded = r.DateAdded,
                            ErrorCode = "Declined",
                            Message = r.ResponseXML,
                            IsSuccess = false
                        }));
                if (!string.IsNullOrEmpty(payment.PaymentType))
                {
                    payments = payments.Where(p => string.Equals(p.PaymentTypeName, payment.PaymentType, StringComparison.OrdinalIgnoreCase));
                }
                if (payment.FromDate.HasValue)
                {
                    payments = payments.Where(p => p.DateAdded >= payment.FromDate.Value.Date);
                }
                if (payment.ToDate.HasValue)
                {
                    payments = payments.Where(p => p.DateAdded < payment.ToDate.Value.Date.AddDays(1));
                }

                var list = payments.OrderByDescending(p => p.DateAdded).ToList();
                var page = payment.PageSize > 0 ? list.Skip(Math.Max(payment.CurrentPage - 1, 0) * payment.PageSize).Take(payment.PageSize) : list;
                return new PaymentsDto { Payments = page.ToList(), TotalRecords = list.Count, IsSuccess = true };
            }
        }

        /// <summary>
        /// Registers a payment made by hand (cash, cheque or bank transfer) for the user; it settles the user's
        /// invoices at once. An amount of 0 or less, or a user that does not exist, is answered with IsSuccess
        /// false.
        /// </summary>
        public RegisterPaymentsDto RegisterPayment(RegisterPaymentsDto registerpaymentDto)
        {
            if (registerpaymentDto.AmountToPay <= 0)
            {
                registerpaymentDto.IsSuccess = false;
                registerpaymentDto.ErrorCode = "InvalidAmount";
                registerpaymentDto.Message = "The amount paid must be more than 0.";
                return registerpaymentDto;
            }

            using (var scope = new UnitOfWorkScope())
            {
                var user = scope.Repository<User>().GetById(registerpaymentDto.UserId);
                if (user == null)
                {
                    registerpaymentDto.IsSuccess = false;
                    registerpaymentDto.ErrorCode = "UserNotFound";
                    registerpaymentDto.Message = "The user does not exist.";
                    return registerpaymentDto;
                }

                var paymentTypeId = registerpaymentDto.PaymentTypeId >= Cash && registerpaymentDto.PaymentTypeId <= BankTransfer ? registerpaymentDto.PaymentTypeId : Cash;
                var entity = new Payment
                {
                    UserId = user.UserId,
                    OwnerId = user.OwnerId,
                    UserName = user.UserName,
                    AmountToPay = registerpaymentDto.AmountToPay,
                    BalanceBefore = Balance(scope, user.UserId),
                    PaymentTypeId = paymentTypeId,
                    PaymentTypeName = PaymentTypeName(paymentTypeId),
                    PaymentType = PaymentTypeName(paymentTypeId),
                    ChequeNo = registerpaymentDto.ChequeNo,
                    BankName = registerpaymentDto.BankName,
                    AccountNo = registerpaymentDto.AccountNo,
                    RoutingNo = registerpaymentDto.RoutingNo,
                    DateAdded = DateTime.UtcNow,
                    AddedBy = registerpaymentDto.ApiUserId,
                    ModifiedBy = registerpaymentDto.ApiUserId
                };
                scope.Repository<Payment>().Insert(entity);
                AdjustInvoiceItems(scope, user.UserId, registerpaymentDto.ApiUserId);
                scope.Commit();
                registerpaymentDto.PaymentID = entity.PaymentId;
                registerpaymentDto.PaymentTypeId = paymentTypeId;
            }

            registerpaymentDto.IsSuccess = true;
            return registerpaymentDto;
        }

        /// <summary>
        /// Settles the user's invoices from what the user has paid and not yet spent.
        /// </summary>
        public StatusDto AdjustInvoiceItems(int userId, int modifiedBy)
        {
            using (var scope = new UnitOfWorkScope())
            {
                AdjustInvoiceItems(scope, userId, modifiedBy);
                scope.Commit();
            }

            return new StatusDto { IsSuccess = true };
        }

        /// <summary>
        /// The payment; null when there is none.
        /// </summary>
        public PaymentDto GetPaymentDetails(int paymentId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var payment = scope.Repository<Payment>().GetById(paymentId);
                return payment == null || payment.IsDeleted != 0 ? null : ToDto(payment);
            }
        }

        #endregion

        #region Settling invoices

        /// <summary>
        /// What the user has paid and not yet spent on invoice items (negative when charge-backs took back more).
        /// </summary>
        internal static decimal Balance(UnitOfWorkScope scope, int userId)
        {
            var paid = scope.Repository<Payment>().FindBy(p => p.UserId == userId && p.IsDeleted == 0).Sum(p => p.AmountToPay);
            var spent = scope.Repository<InvoiceItems>().FindBy(i => i.UserId == userId && !i.IsDeleted).Sum(i => i.AmontAdjuestedInPayerCurrency ?? 0);
            return paid - spent;
        }

        /// <summary>
        /// Spends the user's balance on the items of its due and partly paid invoices, oldest invoice first, each
        /// item as far as the balance goes; an invoice whose items are all paid becomes paid (with the date), one
        /// with something paid on it partly paid.
        /// </summary>
        internal static void AdjustInvoiceItems(UnitOfWorkScope scope, int userId, int modifiedBy)
        {
            var balance = Balance(scope, userId);
            var invoices = scope.Repository<Invoice>().FindBy(i => i.UserId == userId && !i.IsDeleted
                && (i.InvoiceStatus == InvoiceTransaction.StatusDue || i.InvoiceStatus == InvoiceTransaction.StatusPartiallyPaid))
                .OrderBy(i => i.InvoiceId).ToList();
            foreach (var invoice in invoices)
            {
                var items = scope.Repository<InvoiceItems>().FindBy(i => i.InvoiceId == invoice.InvoiceId && !i.IsDeleted).OrderBy(i => i.InvoiceItemId).ToList();
                foreach (var item in items)
                {
                    var open = item.TotalAmount - (item.AmontAdjuestedInPayerCurrency ?? 0);
                    var take = Math.Min(Math.Max(balance, 0), open);
                    if (take > 0)
                    {
                        item.AmontAdjuestedInPayerCurrency = (item.AmontAdjuestedInPayerCurrency ?? 0) + take;
                        item.UpdatedBy = modifiedBy;
                        item.DateUpdated = DateTime.UtcNow;
                        scope.Repository<InvoiceItems>().Update(item);
                        balance -= take;
                        if (take == open && item.InvoiceItemType == InvoiceTransaction.ItemRecurring && item.ToDate.HasValue)
                        {
                            PaidTill(scope, item);
                        }
                    }
                }

                var paidAll = items.All(i => (i.AmontAdjuestedInPayerCurrency ?? 0) >= i.TotalAmount);
                var paidSome = items.Any(i => (i.AmontAdjuestedInPayerCurrency ?? 0) > 0);
                var status = paidAll ? InvoiceTransaction.StatusPaid : paidSome ? InvoiceTransaction.StatusPartiallyPaid : InvoiceTransaction.StatusDue;
                if (status != invoice.InvoiceStatus)
                {
                    invoice.PaidDate = paidAll ? DateTime.UtcNow : (DateTime?)null;
                    InvoiceTransaction.SetStatus(scope, invoice, status, modifiedBy);
                }
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Records a gateway's reply to a request: a charged card becomes a payment that settles the user's
        /// invoices, a declined one leaves the request marked declined with the gateway's text.
        /// </summary>
        private static PaymentResponseDto Record(int requestId, PaymentDto result, string reply)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var request = scope.Repository<GatewayTransactions>().GetById(requestId);
                request.ResponseXML = result.IsSuccess ? reply : result.Message ?? reply;
                request.StatusId = result.IsSuccess ? RequestApproved : RequestDeclined;
                request.ModifiedBy = result.ApiUserId;
                scope.Repository<GatewayTransactions>().Update(request);

                var response = new PaymentResponseDto { IsSuccess = result.IsSuccess, ResponseData = reply };
                if (result.IsSuccess)
                {
                    var user = scope.Repository<User>().GetById(request.UserId);
                    var payment = new Payment
                    {
                        UserId = request.UserId,
                        OwnerId = user?.OwnerId ?? 0,
                        UserName = user?.UserName,
                        AmountToPay = request.AmountToPay,
                        BalanceBefore = Balance(scope, request.UserId),
                        PaymentTypeId = CreditCard,
                        PaymentTypeName = PaymentTypeName(CreditCard),
                        PaymentType = PaymentTypeName(CreditCard),
                        GatewayTransactionId = request.GatewayTransactionId,
                        GatewayName = result.GatewayName,
                        TransactionKey = result.TransactionKey,
                        CreditCardTypeName = result.CreditCardType,
                        BillingProfileId = request.BillingProfileId ?? 0,
                        DateAdded = DateTime.UtcNow,
                        AddedBy = result.ApiUserId,
                        ModifiedBy = result.ApiUserId
                    };
                    scope.Repository<Payment>().Insert(payment);
                    AdjustInvoiceItems(scope, request.UserId, result.ApiUserId);
                    response.PaymentID = payment.PaymentId;
                }
                else
                {
                    response.TransactionDecline = true;
                    response.ErrorCode = result.ErrorCode ?? "Declined";
                    response.Message = result.Message ?? "The gateway declined the payment.";
                }
                scope.Commit();
                return response;
            }
        }

        /// <summary>
        /// A period of a sold plan is paid: the plan is paid till the period's end.
        /// </summary>
        private static void PaidTill(UnitOfWorkScope scope, InvoiceItems item)
        {
            var billing = scope.Repository<SoldPlanBillingDetail>().GetById(item.SourceItemId);
            if (billing != null && (!billing.PaidTillDate.HasValue || billing.PaidTillDate < item.ToDate))
            {
                billing.PaidTillDate = item.ToDate;
                billing.PaidStatus = "Paid";
                scope.Repository<SoldPlanBillingDetail>().Update(billing);
            }
        }

        private static string CurrencyCode(UnitOfWorkScope scope, int gatewayCurrencyId, int ownerId)
        {
            var currencyId = gatewayCurrencyId > 0 ? gatewayCurrencyId : BillingConfigTransaction.FindBillingConfig(scope, ownerId)?.GatewayCurrency ?? 0;
            return scope.Repository<Currency>().GetById(currencyId)?.CurrencyCode;
        }

        private static PaymentDto ToDto(Payment payment)
        {
            return new PaymentDto
            {
                PaymentId = payment.PaymentId,
                UserId = payment.UserId,
                UserName = payment.UserName,
                OwnerID = payment.OwnerId,
                AmountToPay = payment.AmountToPay,
                GatewayName = payment.GatewayName,
                TransactionKey = payment.TransactionKey,
                PaymentTypeName = payment.PaymentTypeName,
                CreditCardTypeName = payment.CreditCardTypeName,
                BillingProfileId = payment.BillingProfileId,
                DateAdded = payment.DateAdded,
                IsSuccess = true
            };
        }

        #endregion
    }
}
