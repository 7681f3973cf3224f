/*
 * Describes one Office 365 subscription of an organization, covering quantities, resources,
 * activity, recurring mode and dates. ActivationStatus is the only computed member; every other
 * property is a plain value. The form data for adding or editing travels in SubscriptionInfo next
 * to the flat fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Resource;
namespace BRARENEX.Web.Models.Office365
{
    public class SubscriptionModel : TemplateModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SubscriptionModel()
        {
        }

        /// <summary>
        /// Private, so neither views nor model binding can reach it; only code inside this class
        /// could set or invoke it.
        /// </summary>
        private CaptionDelegate Caption
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        /// <summary>
        /// The numeric id of the subscription record. SubscriptionMSOLId below is a separate string
        /// identifier, and nothing here ties the two together.
        /// </summary>
        public int O365SubscriptionId
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        public int ResourceId
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        public int Quantity
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        public string ResourceName
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        /// <summary>
        /// Stored apart from Quantity and not checked against it, so it can exceed Quantity. For
        /// example, Quantity 10 with ConsumedQuantity 12 is accepted.
        /// </summary>
        public int ConsumedQuantity
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        public string SubscriptionMSOLId
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        /// <summary>
        /// Null unless assigned, since the constructor creates no list.
        /// </summary>
        public IList<ResourceModel> Resources
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        public int OrganizationId
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        /// <summary>
        /// The single input to ActivationStatus; changing it changes the label on the next read.
        /// </summary>
        public bool IsActive
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        /// <summary>
        /// Read-only and computed, so model binding cannot set it and it always reflects IsActive.
        /// </summary>
        public string ActivationStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // IsActive true looks up the "active" key and false looks up "inactive", both in
                // the "office365" section.
                if (this.IsActive)
                {
                    // Text is resolved on every read in the request's language, so the label follows
                    // whatever language is set at that moment rather than being stored.
                    return Web.Common.Localizer.T("office365", "active");
                }
                else
                {
                    return Web.Common.Localizer.T("office365", "inactive");
                }
            }
        }

        /// <summary>
        /// Unset DateTime properties here hold DateTime.MinValue, not null, so views cannot tell a
        /// missing date from a real one by checking for null.
        /// </summary>
        public DateTime DateAdded
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        /// <summary>
        /// Plain flag with no link to IsActive; a list page can mark inactive rows as selected.
        /// </summary>
        public bool IsSelected
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        public bool IsUsageBased
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        public string RecurringMode
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        public DateTime PurchaseDate
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        public DateTime ExpireDate
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        /// <summary>
        /// The subscription the page adds or edits.
        /// </summary>
        public Office365SubscriptionsModel SubscriptionInfo { get; set; }

        /// <summary>
        /// Kept apart from SubscriptionInfo and not synchronized with it.
        /// </summary>
        public int SubscriptionId { get; set; }
    }
}
