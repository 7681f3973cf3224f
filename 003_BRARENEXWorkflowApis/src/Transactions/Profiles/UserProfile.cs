/*
 * Maps users, their roles, profiles and billing profiles between stored entities and workflow
 * DTOs. Most members copy by matching names. A profile's custom field values travel as a list in
 * the DTO but are stored as one XML string, so ReadCustomFields and WriteCustomFields convert
 * between the two forms.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.SharePoint;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.SharePoint;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for user maps.
    /// </summary>
    public class UserProfile : Profile
    {
        public UserProfile()
        {
            CreateMap<BRARENEX.DAL.Entities.UserRole, Models.User.UserRoleDto>();
            CreateMap<Models.User.AddUserDto, BRARENEX.DAL.Entities.User>();
            // Password is skipped, so a UserDto built from an entity never carries the stored
            // password; the billing detail map below does the same.
            CreateMap<BRARENEX.DAL.Entities.User, Models.User.UserDto>().ForMember(d => d.Password, o => o.Ignore());
            CreateMap<BRARENEX.DAL.Entities.User, Models.User.UserBillingDetailDto>().ForMember(d => d.Password, o => o.Ignore());
            // a user's custom field values are kept in the profile's CustomFieldXml
            CreateMap<BRARENEX.DAL.Entities.UserProfile, Models.User.UserProfileDto>()
                .ForMember(d => d.CustomFields, o => o.MapFrom(s => ReadCustomFields(s.CustomFieldXml)));
            // If the DTO has no CustomFields list, its own CustomFieldXml is kept unchanged;
            // otherwise the XML is rebuilt from the list, and the DTO's CustomFieldXml is not
            // used.
            CreateMap<Models.User.UserProfileDto, BRARENEX.DAL.Entities.UserProfile>()
                .ForMember(d => d.CustomFieldXml, o => o.MapFrom(s => s.CustomFields == null ? s.CustomFieldXml : WriteCustomFields(s.CustomFields)));
            CreateMap<BRARENEX.DAL.Entities.UserBillingProfile, Models.User.BillingProfileDto>();
            CreateMap<Models.User.BillingProfileDto, BRARENEX.DAL.Entities.UserBillingProfile>();
        }

        /// <summary>
        /// The custom field values kept as &lt;CustomFields&gt;&lt;CustomField CustomFieldId="…"&gt;value&lt;/CustomField&gt;…
        /// (none when nothing is kept).
        /// </summary>
        private static List<Models.User.UserCustomFieldDto> ReadCustomFields(string xml)
        {
            // Null or empty text gives an empty list. Otherwise the XML must parse and every
            // CustomField needs an integer CustomFieldId, or the cast throws. For example, a
            // CustomFields root holding one CustomField with CustomFieldId 3 and text Blue gives
            // one entry {3, "Blue"}.
            return string.IsNullOrEmpty(xml) ? new List<Models.User.UserCustomFieldDto>()
                : XElement.Parse(xml).Elements("CustomField").Select(f => new Models.User.UserCustomFieldDto
                {
                    CustomFieldId = (int)f.Attribute("CustomFieldId"),
                    Value = f.Value
                }).ToList();
        }

        private static string WriteCustomFields(IEnumerable<Models.User.UserCustomFieldDto> fields)
        {
            // A null Value is written as an empty element, so it reads back as "" rather than
            // null; an empty list gives a bare CustomFields element, which reads back as an empty
            // list. The XML is written on one line, without indentation.
            return new XElement("CustomFields", fields.Select(f => new XElement("CustomField",
                new XAttribute("CustomFieldId", f.CustomFieldId), f.Value ?? string.Empty))).ToString(SaveOptions.DisableFormatting);
        }
    }
}
