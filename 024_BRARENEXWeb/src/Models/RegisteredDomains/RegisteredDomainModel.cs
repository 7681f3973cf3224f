/*
 * Holds the data for one registered domain as a flat set of properties: identifiers, term and
 * dates, registrant contact details, name-server entries, privacy values, order and price figures
 * and a status. Each property is backed by its own private field. Every public setter first
 * compares the incoming value with the stored one and assigns only when they differ; nothing else
 * happens in either branch, so the stored result matches a plain assignment. No getter reads
 * another property to compute its value, so properties can be set in any order without affecting
 * each other.
 */
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes;

namespace BRARENEX.Web.Models.RegisteredDomains
{
    /// <summary>
    /// Adds only fields and properties to TemplateModel. The constructor assigns nothing, so a new
    /// instance reads null for every string, 0 for every number and false for every flag until a
    /// setter runs.
    /// </summary>
    public class RegisteredDomainModel : TemplateModel
    {
        /// <summary>
        /// Backing store for the private ResourceDelegate property; it is the only field whose
        /// setter assigns without the compare-first step.
        /// </summary>
        private CaptionDelegate __ResourceDelegate;
        /// <summary>
        /// Backing fields, one per property. The getters return them directly, so a field's type
        /// default is exactly what callers see before any assignment.
        /// </summary>
        private int __RegistrationIdField;
        private int __RegistrantIdField;
        private int __RegisterDurationField;
        private string __RegistrationDateField;
        private string __ExpirationDateField;
        private string __RegistrantNameField;
        private string __DomainNameField;
        private string __DomainPasswordField;
        private string __PasswordField;
        private string __ConfirmPasswordField;
        private string __PNameServerField;
        private string __SNameServerField;
        private string __NameServer1Field;
        private string __NameServer2Field;
        private string __NameServer3Field;
        private string __NameServer1IPField;
        private string __NameServer2IPField;
        private string __NameServer3IPField;
        private string __HandleField;
        private string __FirstNameField;
        private string __LastNameField;
        private string __CityField;
        private string __StateField;
        private string __NewStateField;
        private string __ExistingStateField;
        private string __CountryField;
        private string __ZIPCodeField;
        private string __PhoneField;
        private string __FaxField;
        private string __AddressField;
        private string __OrganizationField;
        private string __EmailField;
        private int __TLDIdField;
        private int __UserIdField;
        private bool __IsTestField;
        private bool __PrivacyAddedField;
        private string __PrivacyShopperIDField;
        private string __PrivacyShopperPasswordField;
        private string __PrivacyResourceIDField;
        private double __OrderPriceField;
        private bool __UseHostSettingsField;
        private string __StatusField;
        private string __StatusDisplayField;
        private double __TLDPriceField;
        private double __OwnerOrderPriceField;
        private double __TransferPriceField;
        private string __OrderIdField;
        private string __SecondLevelDomainField;
        private string __TopLevelDomainField;
        private double __RegistrationPriceField;
        private double __RenewalPriceField;

        /// <summary>
        /// Sets no field, so every property starts at its type default and is filled later through
        /// the setters.
        /// </summary>
        public RegisteredDomainModel()
        {
        }

        /// <summary>
        /// Private and plain: both accessors pass straight through to the field, with no comparison
        /// before assigning.
        /// </summary>
        private CaptionDelegate ResourceDelegate
        {
            get
            {
                return this.__ResourceDelegate;
            }
            set
            {
                this.__ResourceDelegate = value;
            }
        }

        public int RegistrationId
        {
            get
            {
                return this.__RegistrationIdField;
            }
            set
            {
                // int.Equals compares values: setting 5 over a stored 5 skips the assignment, and
                // setting 6 replaces it; either way the field ends up holding the value passed in.
                if ((this.__RegistrationIdField.Equals(value) != true))
                {
                    this.__RegistrationIdField = value;
                }
            }
        }

        /// <summary>
        /// Not linked to RegistrantName; changing one leaves the other as it was.
        /// </summary>
        public int RegistrantId
        {
            get
            {
                return this.__RegistrantIdField;
            }
            set
            {
                if ((this.__RegistrantIdField.Equals(value) != true))
                {
                    this.__RegistrantIdField = value;
                }
            }
        }

        /// <summary>
        /// A plain int with no range check here, so 0, negative numbers and any other int are
        /// stored as given.
        /// </summary>
        public int RegisterDuration
        {
            get
            {
                return this.__RegisterDurationField;
            }
            set
            {
                if ((this.__RegisterDurationField.Equals(value) != true))
                {
                    this.__RegisterDurationField = value;
                }
            }
        }

        /// <summary>
        /// Kept as a string, not a DateTime, so this class neither parses nor checks the format;
        /// whatever text is set is returned unchanged.
        /// </summary>
        public string RegistrationDate
        {
            get
            {
                return this.__RegistrationDateField;
            }
            set
            {
                // object.ReferenceEquals compares identity, not text. A string "a.com" built at
                // run time is a different instance from a stored "a.com" literal, so the
                // assignment runs; passing the very same instance skips it. The field holds an
                // equal string either way. Two nulls count as the same reference, so setting null
                // over null is skipped.
                if ((object.ReferenceEquals(this.__RegistrationDateField, value) != true))
                {
                    this.__RegistrationDateField = value;
                }
            }
        }

        /// <summary>
        /// Free text like RegistrationDate; no relation to RegistrationDate or RegisterDuration is
        /// computed or enforced here.
        /// </summary>
        public string ExpirationDate
        {
            get
            {
                return this.__ExpirationDateField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__ExpirationDateField, value) != true))
                {
                    this.__ExpirationDateField = value;
                }
            }
        }

        public string RegistrantName
        {
            get
            {
                return this.__RegistrantNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__RegistrantNameField, value) != true))
                {
                    this.__RegistrantNameField = value;
                }
            }
        }

        /// <summary>
        /// Stored independently of SecondLevelDomain and TopLevelDomain. The class builds none of
        /// them from the others, so whoever sets them must keep them consistent.
        /// </summary>
        public string DomainName
        {
            get
            {
                return this.__DomainNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__DomainNameField, value) != true))
                {
                    this.__DomainNameField = value;
                }
            }
        }

        /// <summary>
        /// Has no validation or UI hint attribute, unlike Password and ConfirmPassword below.
        /// </summary>
        public string DomainPassword
        {
            get
            {
                return this.__DomainPasswordField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__DomainPasswordField, value) != true))
                {
                    this.__DomainPasswordField = value;
                }
            }
        }

        /// <summary>
        /// Both attributes take their section from "add-user", while the contact properties further
        /// down use "register-domain". UIHint("Password") from DataAnnotations selects the template
        /// named Password when an editor or display is rendered for this property.
        /// </summary>
        [LocalizedRequired("add-user", "JS2")]
        [UIHint("Password")]
        public string Password
        {
            get
            {
                return this.__PasswordField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__PasswordField, value) != true))
                {
                    this.__PasswordField = value;
                }
            }
        }

        /// <summary>
        /// EqualTo receives the name of the Password property as a plain string. A rename of
        /// Password done through refactoring would not update this literal, so the two must be
        /// changed together.
        /// </summary>
        [LocalizedRequired("add-user", "JS15")]
        [EqualTo("Password", "add-user", "JS3")]
        [UIHint("Password")]
        public string ConfirmPassword
        {
            get
            {
                return this.__ConfirmPasswordField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__ConfirmPasswordField, value) != true))
                {
                    this.__ConfirmPasswordField = value;
                }
            }
        }

        /// <summary>
        /// Carries a LocalizedRequired attribute, and so does SNameServer. NameServer1 to
        /// NameServer3 and their IP properties have no attributes, so they can stay null.
        /// </summary>
        [LocalizedRequired("register-domain", "JS10")]
        public string PNameServer
        {
            get
            {
                return this.__PNameServerField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__PNameServerField, value) != true))
                {
                    this.__PNameServerField = value;
                }
            }
        }

        [LocalizedRequired("register-domain", "JS13")]
        public string SNameServer
        {
            get
            {
                return this.__SNameServerField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__SNameServerField, value) != true))
                {
                    this.__SNameServerField = value;
                }
            }
        }

        /// <summary>
        /// Paired with NameServer1IP by name only; the class neither ties the two together nor
        /// checks the format of either value.
        /// </summary>
        public string NameServer1
        {
            get
            {
                return this.__NameServer1Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.__NameServer1Field, value) != true))
                {
                    this.__NameServer1Field = value;
                }
            }
        }

        public string NameServer2
        {
            get
            {
                return this.__NameServer2Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.__NameServer2Field, value) != true))
                {
                    this.__NameServer2Field = value;
                }
            }
        }

        public string NameServer3
        {
            get
            {
                return this.__NameServer3Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.__NameServer3Field, value) != true))
                {
                    this.__NameServer3Field = value;
                }
            }
        }

        /// <summary>
        /// An address held as text. No IP parsing happens in this class, so any string is stored as
        /// given.
        /// </summary>
        public string NameServer1IP
        {
            get
            {
                return this.__NameServer1IPField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__NameServer1IPField, value) != true))
                {
                    this.__NameServer1IPField = value;
                }
            }
        }

        public string NameServer2IP
        {
            get
            {
                return this.__NameServer2IPField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__NameServer2IPField, value) != true))
                {
                    this.__NameServer2IPField = value;
                }
            }
        }

        public string NameServer3IP
        {
            get
            {
                return this.__NameServer3IPField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__NameServer3IPField, value) != true))
                {
                    this.__NameServer3IPField = value;
                }
            }
        }

        /// <summary>
        /// No attribute and no link to the contact properties that follow; it is stored as set.
        /// </summary>
        public string Handle
        {
            get
            {
                return this.__HandleField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__HandleField, value) != true))
                {
                    this.__HandleField = value;
                }
            }
        }

        /// <summary>
        /// The contact properties with LocalizedRequired from here on all use the "register-domain"
        /// section, each with its own key. Organization, State, NewState, ExistingState and Country
        /// carry no attribute.
        /// </summary>
        [LocalizedRequired("register-domain", "JS2")]
        public string FirstName
        {
            get
            {
                return this.__FirstNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__FirstNameField, value) != true))
                {
                    this.__FirstNameField = value;
                }
            }
        }

        [LocalizedRequired("register-domain", "JS3")]
        public string LastName
        {
            get
            {
                return this.__LastNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__LastNameField, value) != true))
                {
                    this.__LastNameField = value;
                }
            }
        }

        [LocalizedRequired("register-domain", "JS6")]
        public string City
        {
            get
            {
                return this.__CityField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__CityField, value) != true))
                {
                    this.__CityField = value;
                }
            }
        }

        /// <summary>
        /// Three state properties exist side by side. None is filled from another, so what a caller
        /// reads from each depends only on what was assigned to it.
        /// </summary>
        public string State
        {
            get
            {
                return this.__StateField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__StateField, value) != true))
                {
                    this.__StateField = value;
                }
            }
        }

        public string NewState
        {
            get
            {
                return this.__NewStateField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__NewStateField, value) != true))
                {
                    this.__NewStateField = value;
                }
            }
        }

        public string ExistingState
        {
            get
            {
                return this.__ExistingStateField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__ExistingStateField, value) != true))
                {
                    this.__ExistingStateField = value;
                }
            }
        }

        /// <summary>
        /// No attribute, and no tie to State or ZIPCode; any string is kept.
        /// </summary>
        public string Country
        {
            get
            {
                return this.__CountryField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__CountryField, value) != true))
                {
                    this.__CountryField = value;
                }
            }
        }

        /// <summary>
        /// Text rather than a number, so a code such as 01234 keeps its leading zero. This class
        /// applies no pattern check.
        /// </summary>
        [LocalizedRequired("register-domain", "JS7")]
        public string ZIPCode
        {
            get
            {
                return this.__ZIPCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__ZIPCodeField, value) != true))
                {
                    this.__ZIPCodeField = value;
                }
            }
        }

        /// <summary>
        /// Free text with a LocalizedRequired attribute; digits, spaces and symbols are all kept as
        /// given.
        /// </summary>
        [LocalizedRequired("register-domain", "JS8")]
        public string Phone
        {
            get
            {
                return this.__PhoneField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__PhoneField, value) != true))
                {
                    this.__PhoneField = value;
                }
            }
        }

        /// <summary>
        /// Has the same LocalizedRequired attribute as Phone, with its own key.
        /// </summary>
        [LocalizedRequired("register-domain", "JS9")]
        public string Fax
        {
            get
            {
                return this.__FaxField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__FaxField, value) != true))
                {
                    this.__FaxField = value;
                }
            }
        }

        [LocalizedRequired("register-domain", "JS5")]
        public string Address
        {
            get
            {
                return this.__AddressField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__AddressField, value) != true))
                {
                    this.__AddressField = value;
                }
            }
        }

        /// <summary>
        /// Optional in this class: no attribute, so null is kept.
        /// </summary>
        public string Organization
        {
            get
            {
                return this.__OrganizationField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__OrganizationField, value) != true))
                {
                    this.__OrganizationField = value;
                }
            }
        }

        [LocalizedRequired("register-domain", "JS4")]
        public string Email
        {
            get
            {
                return this.__EmailField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__EmailField, value) != true))
                {
                    this.__EmailField = value;
                }
            }
        }

        /// <summary>
        /// Independent of TopLevelDomain; the two can be set to values that do not match.
        /// </summary>
        public int TLDId
        {
            get
            {
                return this.__TLDIdField;
            }
            set
            {
                if ((this.__TLDIdField.Equals(value) != true))
                {
                    this.__TLDIdField = value;
                }
            }
        }

        /// <summary>
        /// Defaults to 0 until set, and the class does not distinguish an unset id from an explicit
        /// 0.
        /// </summary>
        public int UserId
        {
            get
            {
                return this.__UserIdField;
            }
            set
            {
                if ((this.__UserIdField.Equals(value) != true))
                {
                    this.__UserIdField = value;
                }
            }
        }

        /// <summary>
        /// bool.Equals compares values: setting true when true is already stored skips the
        /// assignment, and the field ends the same.
        /// </summary>
        public bool IsTest
        {
            get
            {
                return this.__IsTestField;
            }
            set
            {
                if ((this.__IsTestField.Equals(value) != true))
                {
                    this.__IsTestField = value;
                }
            }
        }

        /// <summary>
        /// Not linked to the three Privacy string properties below; setting this flag to false
        /// leaves them as they were.
        /// </summary>
        public bool PrivacyAdded
        {
            get
            {
                return this.__PrivacyAddedField;
            }
            set
            {
                if ((this.__PrivacyAddedField.Equals(value) != true))
                {
                    this.__PrivacyAddedField = value;
                }
            }
        }

        public string PrivacyShopperID
        {
            get
            {
                return this.__PrivacyShopperIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__PrivacyShopperIDField, value) != true))
                {
                    this.__PrivacyShopperIDField = value;
                }
            }
        }

        public string PrivacyShopperPassword
        {
            get
            {
                return this.__PrivacyShopperPasswordField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__PrivacyShopperPasswordField, value) != true))
                {
                    this.__PrivacyShopperPasswordField = value;
                }
            }
        }

        public string PrivacyResourceID
        {
            get
            {
                return this.__PrivacyResourceIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__PrivacyResourceIDField, value) != true))
                {
                    this.__PrivacyResourceIDField = value;
                }
            }
        }

        /// <summary>
        /// double.Equals treats 0.0 and -0.0 as equal, so setting -0.0 over a stored 0.0 skips the
        /// assignment and 0.0 stays. It also counts NaN as equal to NaN. Any other differing value
        /// replaces the field.
        /// </summary>
        public double OrderPrice
        {
            get
            {
                return this.__OrderPriceField;
            }
            set
            {
                if ((this.__OrderPriceField.Equals(value) != true))
                {
                    this.__OrderPriceField = value;
                }
            }
        }

        /// <summary>
        /// Only stored; nothing in this class changes the name-server properties based on this
        /// flag.
        /// </summary>
        public bool UseHostSettings
        {
            get
            {
                return this.__UseHostSettingsField;
            }
            set
            {
                if ((this.__UseHostSettingsField.Equals(value) != true))
                {
                    this.__UseHostSettingsField = value;
                }
            }
        }

        /// <summary>
        /// Free text. StatusDisplay below does not read it, so changing Status leaves StatusDisplay
        /// unchanged.
        /// </summary>
        public string Status
        {
            get
            {
                return this.__StatusField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__StatusField, value) != true))
                {
                    this.__StatusField = value;
                }
            }
        }

        /// <summary>
        /// Has only a getter, so unlike Status it cannot be set through the public properties of
        /// this class.
        /// </summary>
        public string StatusDisplay
        {
            get
            {
                return this.__StatusDisplayField;
            }
        }

        /// <summary>
        /// Each price is a separate double and none is derived from another; changing TLDPrice does
        /// not recompute OrderPrice, OwnerOrderPrice or any other figure.
        /// </summary>
        public double TLDPrice
        {
            get
            {
                return this.__TLDPriceField;
            }
            set
            {
                if ((this.__TLDPriceField.Equals(value) != true))
                {
                    this.__TLDPriceField = value;
                }
            }
        }

        public double OwnerOrderPrice
        {
            get
            {
                return this.__OwnerOrderPriceField;
            }
            set
            {
                if ((this.__OwnerOrderPriceField.Equals(value) != true))
                {
                    this.__OwnerOrderPriceField = value;
                }
            }
        }

        public double TransferPrice
        {
            get
            {
                return this.__TransferPriceField;
            }
            set
            {
                if ((this.__TransferPriceField.Equals(value) != true))
                {
                    this.__TransferPriceField = value;
                }
            }
        }

        /// <summary>
        /// A string, unlike the int identifiers above, so values with letters or leading zeros are
        /// kept exactly as given.
        /// </summary>
        public string OrderId
        {
            get
            {
                return this.__OrderIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__OrderIdField, value) != true))
                {
                    this.__OrderIdField = value;
                }
            }
        }

        /// <summary>
        /// Set separately from DomainName. With DomainName "example.com", nothing here fills
        /// SecondLevelDomain with "example" or TopLevelDomain with "com".
        /// </summary>
        public string SecondLevelDomain
        {
            get
            {
                return this.__SecondLevelDomainField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__SecondLevelDomainField, value) != true))
                {
                    this.__SecondLevelDomainField = value;
                }
            }
        }

        public string TopLevelDomain
        {
            get
            {
                return this.__TopLevelDomainField;
            }
            set
            {
                if ((object.ReferenceEquals(this.__TopLevelDomainField, value) != true))
                {
                    this.__TopLevelDomainField = value;
                }
            }
        }

        /// <summary>
        /// Not tied to RegisterDuration; a term of 2 does not double this figure or RenewalPrice
        /// here.
        /// </summary>
        public double RegistrationPrice
        {
            get
            {
                return this.__RegistrationPriceField;
            }
            set
            {
                if ((this.__RegistrationPriceField.Equals(value) != true))
                {
                    this.__RegistrationPriceField = value;
                }
            }
        }

        /// <summary>
        /// Uses the same compare-then-assign rule as the other prices, so zero or negative amounts
        /// are stored as given.
        /// </summary>
        public double RenewalPrice
        {
            get
            {
                return this.__RenewalPriceField;
            }
            set
            {
                if ((this.__RenewalPriceField.Equals(value) != true))
                {
                    this.__RenewalPriceField = value;
                }
            }
        }
    }
}
