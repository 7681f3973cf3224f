/*
 * Carries one card payment between callers and the gateway layer: the user and profile it belongs
 * to, the card and billing details, the amounts, and the gateway settings and raw traffic. Members
 * marked [IgnoreDataMember] are left out by serializers that honour that attribute, so they never
 * appear in a body and must be filled in by server code. The unmarked members make up the shape
 * that callers send and receive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Gateway;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Payments
{
    public class PaymentDto : StatusDto
    {

        public int SelectedProfileId { get; set; }

        public int UserId { get; set; }
        public string UserName { get; set; }
        public int OwnerID { get; set; }
        public int PaymentGatewayID { get; set; }

        /// <summary>
        /// A body read by a serializer that honours [IgnoreDataMember] leaves ApiUserId at 0 until
        /// server code sets it.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public string LoginName { get; set; }

        public int PaymentId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CreditCardType { get; set; }
        public string CreditCardNo { get; set; }
        /// <summary>
        /// The billing block, down through CreditCardTypeId, is excluded from serialization, so a
        /// value sent for any of these fields is not read into this object.
        /// </summary>
        [IgnoreDataMember]
        public string BillingAddress1 { get; set; }
        [IgnoreDataMember]
        public string BillingAddress2 { get; set; }
        [IgnoreDataMember]
        public string BillingCity { get; set; }
        [IgnoreDataMember]
        public int StateId { get; set; }
        [IgnoreDataMember]
        public string State { get; set; }
        [IgnoreDataMember]
        public int Country { get; set; }
        [IgnoreDataMember]
        public string CountryName { get; set; }
        [IgnoreDataMember]
        public string ZipCode { get; set; }
        [IgnoreDataMember]
        public string BillingPhone { get; set; }
        [IgnoreDataMember]
        public string BillingFax { get; set; }
        /// <summary>
        /// [EmailAddress] only checks the format when DataAnnotations validation runs, and a null
        /// value passes it.
        /// </summary>
        [IgnoreDataMember]
        [EmailAddress]
        public string BillingEmail { get; set; }
        [IgnoreDataMember]
        public int CreditCardTypeId { get; set; }
        public int BillingProfileId { get; set; }
        public string Cvv2 { get; set; }
        public decimal AmountToPay { get; set; }
        public decimal GatewayAmount { get; set; }
        [IgnoreDataMember]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// PostRequest, GatewayResponse, Url, Result and IsHtmlGateway are all kept off the wire,
        /// so their contents stay in server code.
        /// </summary>
        [IgnoreDataMember]
        public string PostRequest { get; set; }

        [IgnoreDataMember]
        public string GatewayResponse { get; set; }

        [IgnoreDataMember]
        public string Url { get; set; }

        [IgnoreDataMember]
        public string Result { get; set; }

        [IgnoreDataMember]
        public bool IsHtmlGateway { get; set; }

        /// <summary>
        /// Unlike GatewayConfigVariables at the end of this class, this list is serialized. It has
        /// no initializer, so it can be null and must be checked before it is iterated.
        /// </summary>
        public List<GatewayCustomVariablePostDto> GatewayVariables { get; set; }

        /// <summary>
        /// Month and Year are plain ints with no range attributes, so values such as 0 or 13 are
        /// not rejected here.
        /// </summary>
        [IgnoreDataMember]
        public int Month { get; set; }

        [IgnoreDataMember]
        public int Year { get; set; }
        
        public string TransactionKey { get; set; }

        public string GatewayName { get; set; }

        public string PaymentTypeName { get; set; }

        /// <summary>
        /// If DateAdded is never set, it stays at DateTime.MinValue.
        /// </summary>
        public DateTime DateAdded { get; set; }

        public string CreditCardTypeName { get; set; }

        public string PanelUrl { get; set; }

        /// <summary>
        /// The id of this request to the gateway, new for each request.
        /// </summary>
        [IgnoreDataMember]
        public string ID { get; set; }

        /// <summary>
        /// What the gateway is asked to do (for example a sale or a refund).
        /// </summary>
        public string OperationType { get; set; }

        /// <summary>
        /// The last four digits of the card, the only part kept with the payment.
        /// </summary>
        public string CardLastFourDigits { get; set; }

        /// <summary>
        /// The gateway's settings copied onto the request by GatewaysBase.ConstructRequest.
        /// </summary>
        [IgnoreDataMember]
        public string GatewayUsername { get; set; }
        [IgnoreDataMember]
        public string GatewayPassword { get; set; }
        [IgnoreDataMember]
        public string GatewaySharedSecret { get; set; }
        [IgnoreDataMember]
        public string GatewayOperationType { get; set; }
        [IgnoreDataMember]
        public string GatewayUrl { get; set; }
        [IgnoreDataMember]
        public string GatewayPostMethod { get; set; }
        /// <summary>
        /// GatewayId is hidden, while PaymentGatewayID is serialized. The two are separate
        /// properties, and nothing here keeps them equal.
        /// </summary>
        [IgnoreDataMember]
        public int GatewayId { get; set; }
        [IgnoreDataMember]
        public string GatewayCodeForResponseSuccess { get; set; }
        [IgnoreDataMember]
        public string GatewayResponseSuccessKeyParameter { get; set; }
        [IgnoreDataMember]
        public string GatewayErrorCodeKeyParameter { get; set; }
        [IgnoreDataMember]
        public string GatewayErrorDescriptionKeyParameter { get; set; }
        [IgnoreDataMember]
        public GatewayConfigVariablesDto GatewayConfigVariables { get; set; }
    }
}
