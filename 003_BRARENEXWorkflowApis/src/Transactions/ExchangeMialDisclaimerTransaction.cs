/*
 * Manages mail disclaimers for organizations by pairing each Exchange server call with a matching
 * database record. Add, update and enable/disable each open a unit-of-work scope, load the
 * organization, build an ExchangeMailDisclaimerPDto named by the organization's SystemName and
 * send it to Exchange. They write the entity and commit only when that call reports success, so a
 * refused Exchange call leaves the database unchanged. Delete sends the removal and then deletes
 * the row. Listing reads only from the database, filtering, sorting and paging there.
 */
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class ExchangeMialDisclaimerTransaction : ExchangeBaseTransaction, IExchangeMialDisclaimerTransaction
    {
        public ITriggersTransaction Triggers { get; set; }
        public IEndpointsTransaction Endpoints { get; set; }
        /// <summary>
        /// To Add mail disclaimer details in Exchange server
        /// </summary>
        /// <param name="mailDisclaimerDto"></param>
        /// <returns></returns>
        public ExchangeMailDisclaimerDto AddMailDisclaimer(ExchangeMailDisclaimerDto mailDisclaimerDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // The organization is checked before anything is sent to Exchange, so an unknown
                // OrganizationId never reaches the server.
                var organization = scope.Repository<Organization>().GetById(mailDisclaimerDto.OrganizationId);
                if (organization == null)
                    return Refused(mailDisclaimerDto, Messages.OrganizationNotFound);
                var pdto = ToPDto(mailDisclaimerDto, organization);
                // The Exchange result is turned into a status first; on failure its message is
                // passed back and no row is inserted.
                var status = StatusOf(ExchangeOf(organization, pdto).AddOrganizationDisclaimer(pdto));
                if (!status.IsSuccess)
                    return Refused(mailDisclaimerDto, status.Message);
                // Organization and owner come from the stored organization rather than from the
                // input, and AddedBy records the calling API user.
                var disclaimer = new ExchangeMailDisclaimer { OrganizationId = organization.OrganizationId, OwnerId = organization.OwnerId, AddedBy = mailDisclaimerDto.ApiUserId };
                Fill(disclaimer, mailDisclaimerDto);
                scope.Repository<ExchangeMailDisclaimer>().Insert(disclaimer);
                // Committing only after Exchange succeeded keeps the stored row in step with the
                // server.
                scope.Commit();
                return ToDto(disclaimer);
            }
        }
        /// <summary>
        /// TO get mail disclaimer details stored for the organization
        /// </summary>
        /// <param name="searchDto"></param>
        /// <returns></returns>
        public ExchangeMailDisclaimersDto GetAllMailDisclaimers(ExchangeMailDisclaimerSearchDto searchDto)
        {
            // A null search is replaced by an empty one, whose zero ids turn both filters off and
            // list every disclaimer.
            searchDto = searchDto ?? new ExchangeMailDisclaimerSearchDto();
            using (var scope = new UnitOfWorkScope())
            {
                // A zero id means "any", so OrganizationId 5 with OwnerId 0 returns every
                // disclaimer of organization 5 regardless of owner.
                var disclaimers = scope.Repository<ExchangeMailDisclaimer>()
                    .Where(d => (searchDto.OrganizationId == 0 || d.OrganizationId == searchDto.OrganizationId) && (searchDto.OwnerId == 0 || d.OwnerId == searchDto.OwnerId))
                    .OrderBy(d => d.DisplayName).ToList();
                // TotalRecords counts all matches before paging, so 25 matches shown ten to a page
                // still report 25.
                return new ExchangeMailDisclaimersDto { IsSuccess = true, TotalRecords = disclaimers.Count, MailDisclaimers = Page(disclaimers, searchDto).Select(ToDto).ToList() };
            }
        }
        public StatusDto DeleteMailDisclaimer(int organizationId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var disclaimers = scope.Repository<ExchangeMailDisclaimer>();
                // Only the first disclaimer for the organization is acted on, which treats each
                // organization as having one disclaimer.
                var disclaimer = disclaimers.FirstOrDefault(d => d.OrganizationId == organizationId);
                var organization = scope.Repository<Organization>().GetById(organizationId);
                // A missing disclaimer and a missing organization both give the same generic
                // failure.
                if (disclaimer == null || organization == null)
                    return Refused(Messages.Failure);
                // Removal needs only the organization's system name, not the disclaimer's fields.
                var pdto = new OrganizationPDto { OrganizationName = organization.SystemName };
                ExchangeOf(organization, pdto).RemoveOrganizationDisclaimer(pdto);
                // The row is deleted in the same scope and saved by the commit that follows.
                disclaimers.Delete(disclaimer);
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = Messages.Success };
            }
        }
        /// <summary>
        /// To Enable and disable mail disclaimer in exchange server
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public StatusDto EnableDisableMailDisclaimer(ExchangeMailDisclaimerEnableDisableDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var disclaimers = scope.Repository<ExchangeMailDisclaimer>();
                var disclaimer = disclaimers.FirstOrDefault(d => d.OrganizationId == input.OrganizationId);
                // The organization is looked up only when a disclaimer exists, so a null
                // organization here covers both missing cases.
                var organization = disclaimer == null ? null : scope.Repository<Organization>().GetById(disclaimer.OrganizationId);
                if (organization == null)
                    return Refused(Messages.Failure);
                // The stored DisplayName is sent, so Exchange is told which existing disclaimer to
                // switch on or off.
                var pdto = new ExchangeMailDisclaimerPDto { OrganizationName = organization.SystemName, DisplayName = disclaimer.DisplayName, IsDisabled = input.IsDisabled };
                var status = StatusOf(ExchangeOf(organization, pdto).EnableDisableOrganizationDisclaimer(pdto));
                if (!status.IsSuccess)
                    return status;
                // Only the flag changes locally, mirroring what Exchange has just accepted.
                disclaimer.IsDisabled = input.IsDisabled;
                disclaimers.Update(disclaimer);
                scope.Commit();
                return status;
            }
        }
        /// <summary>
        /// To Change the mail disclaimer in exchange server
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public StatusDto UpdateMailDisclaimer(ExchangeMailDisclaimerDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var disclaimers = scope.Repository<ExchangeMailDisclaimer>();
                // As in enable/disable, the disclaimer is found by organization and the
                // organization is loaded only when it exists.
                var disclaimer = disclaimers.FirstOrDefault(d => d.OrganizationId == input.OrganizationId);
                var organization = disclaimer == null ? null : scope.Repository<Organization>().GetById(disclaimer.OrganizationId);
                if (organization == null)
                    return Refused(Messages.Failure);
                var pdto = ToPDto(input, organization);
                var status = StatusOf(ExchangeOf(organization, pdto).UpdateOrganizationDisclaimer(pdto));
                if (!status.IsSuccess)
                    return status;
                // Fill copies the six disclaimer fields but leaves OrganizationId, OwnerId and
                // AddedBy as first stored.
                Fill(disclaimer, input);
                disclaimers.Update(disclaimer);
                scope.Commit();
                return status;
            }
        }

        /// <summary>
        /// Builds the Exchange payload, taking the name from the organization's SystemName and the
        /// six disclaimer fields from the input.
        /// </summary>
        private static ExchangeMailDisclaimerPDto ToPDto(ExchangeMailDisclaimerDto disclaimer, Organization organization)
        {
            return new ExchangeMailDisclaimerPDto
            {
                OrganizationName = organization.SystemName,
                DisplayName = disclaimer.DisplayName,
                RecipientLocation = disclaimer.RecipientLocation,
                DisclaimerText = disclaimer.DisclaimerText,
                Location = disclaimer.Location,
                FallbackAction = disclaimer.FallbackAction,
                IsDisabled = disclaimer.IsDisabled
            };
        }

        /// <summary>
        /// Copies the editable fields from input to entity; add and update share it so both store
        /// the same set.
        /// </summary>
        private static void Fill(ExchangeMailDisclaimer disclaimer, ExchangeMailDisclaimerDto input)
        {
            disclaimer.DisplayName = input.DisplayName;
            disclaimer.RecipientLocation = input.RecipientLocation;
            disclaimer.DisclaimerText = input.DisclaimerText;
            disclaimer.Location = input.Location;
            disclaimer.FallbackAction = input.FallbackAction;
            disclaimer.IsDisabled = input.IsDisabled;
        }

        /// <summary>
        /// Maps a stored disclaimer back to the DTO, marking it successful; AddedBy is not copied
        /// out.
        /// </summary>
        private static ExchangeMailDisclaimerDto ToDto(ExchangeMailDisclaimer disclaimer)
        {
            return new ExchangeMailDisclaimerDto
            {
                IsSuccess = true,
                OrganizationId = disclaimer.OrganizationId,
                DisplayName = disclaimer.DisplayName,
                RecipientLocation = disclaimer.RecipientLocation,
                DisclaimerText = disclaimer.DisclaimerText,
                Location = disclaimer.Location,
                FallbackAction = disclaimer.FallbackAction,
                IsDisabled = disclaimer.IsDisabled,
                OwnerId = disclaimer.OwnerId
            };
        }
    }
}
