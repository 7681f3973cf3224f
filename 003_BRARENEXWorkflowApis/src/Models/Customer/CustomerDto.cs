namespace BRARENEX.Workflow.Apis.Models.Customer
{
    /// <summary>
    /// A customer with the contact details of its profile.
    /// </summary>
    public class CustomerDto
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string OrganizationName { get; set; }
        public string OwnerName { get; set; }
        public string OwnerLastName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public int? Country { get; set; }
        public string PostalCode { get; set; }
        public string EmailAddress { get; set; }
        public string PhoneNo { get; set; }
        public string FaxNo { get; set; }
    }
}
