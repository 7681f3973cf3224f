/*
 * Reads and writes the registrars that domains are sold through: their account variables, a user's
 * values for those variables, and per-user privacy prices. Each call runs in its own
 * UnitOfWorkScope, and only the methods that write call Commit. Variable definitions are
 * DomainRegistrantConfiguration rows with UserId 0, and a user's values are rows of the same table
 * with the same VariableName under that user. GetDomainRegistrantConfiguration returns each
 * definition's RegistrantDetailId, and AddDomainRegistrantConfiguration takes those ids back in
 * RegDetailId to find the definitions it copies into value rows. Privacy prices are one row per
 * registrar and user, upserted and read by that pair.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.DomainRegistrants;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The registrars domains are sold through: each one's account settings (the variables it asks,
    /// kept with user id 0, and a user's values for them), whether it is configured and active, and a
    /// user's prices for its privacy service.
    /// </summary>
    public class DomainRegistrantsTransaction : TransactionBase, IDomainRegistrantsTransaction
    {
        /// <summary>
        /// Method to get list of domain registrants
        /// </summary>
        public DomainRegistrantsDto GetAllDomainRegistrants(DomainRegistrantSearchDto searchDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // All matching registrants are loaded and sorted by name before paging, so
                // TotalRecords counts every match. A DomainRegId of 0 matches all registrants; any
                // other value matches at most the one with that id.
                var registrants = scope.Repository<DomainRegistrants>().AsQueryable()
                    .Where(r => searchDto.DomainRegId == 0 || r.DomainRegId == searchDto.DomainRegId)
                    .OrderBy(r => r.RegistrantName).ToList();
                // This is called before Skip and Take read CurrentPage and PageSize. Example: page
                // 3 with size 10 skips 20 rows and returns rows 21 to 30.
                searchDto.EnsureValidRange();
                return new DomainRegistrantsDto
                {
                    TotalRecords = registrants.Count,
                    DomainRegistrants = registrants.Skip((searchDto.CurrentPage - 1) * searchDto.PageSize).Take(searchDto.PageSize)
                        .Select(r => new DomainRegistrantDto
                        {
                            DomainRegId = r.DomainRegId,
                            UserId = r.UserId,
                            RegistrantName = r.RegistrantName,
                            UserReg = r.UserReg,
                            Configured = r.Configured,
                            Activated = r.Activated
                        }).ToList()
                };
            }
        }

        /// <summary>
        /// Method to get list of configurations
        /// </summary>
        public DomainRegistrantConfigurationsDto GetDomainRegistrantConfiguration(DomainRegistrantSearchDto searchDto, bool ishost)
        {
            // The host reads the values of the account named; anyone else those of the account the
            // search names as well (the controller names the caller's own).
            using (var scope = new UnitOfWorkScope())
            {
                // One query fetches the registrar's definitions (UserId 0) and the searched user's
                // value rows, leaving out rows flagged IsDelete. When searchDto.UserId is 0, only
                // definitions come back and every VariableValue below stays null.
                var rows = scope.Repository<DomainRegistrantConfiguration>()
                    .Where(c => c.DomainRegId == searchDto.DomainRegId && !c.IsDelete && (c.UserId == 0 || c.UserId == searchDto.UserId)).ToList();
                // Definitions drive the result, in DisplayIndex order. Each one's value is taken
                // from the first non-zero-user row with the same VariableName, or is null if the
                // user has none. UserId is the searched one, while RegistrantDetailId stays the
                // definition's id.
                var items = rows.Where(c => c.UserId == 0).OrderBy(c => c.DisplayIndex).Select(c => new DomainRegistrantConfigurationDto
                {
                    RegistrantDetailId = c.RegistrantDetailId,
                    DomainRegId = c.DomainRegId,
                    UserId = searchDto.UserId,
                    VariableName = c.VariableName,
                    VariableDescription = c.VariableDescription,
                    VariableType = c.VariableType,
                    DisplayIndex = c.DisplayIndex,
                    VariableValue = rows.Where(v => v.UserId != 0 && v.VariableName == c.VariableName).Select(v => v.VariableValue).FirstOrDefault()
                }).ToList();
                return new DomainRegistrantConfigurationsDto { DomainRegistrantConfiguration = items, TotalRecords = items.Count };
            }
        }

        /// <summary>
        /// Method to add domain registrant configuration
        /// </summary>
        public DomainRegistrantConfigurationDto AddDomainRegistrantConfiguration(DomainRegistrantConfigurationDto inputDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var configurations = scope.Repository<DomainRegistrantConfiguration>();
                // RegDetailId and RegDetailValue are parallel lists matched by index; a null
                // RegDetailId list means no variables are written.
                for (int i = 0; i < (inputDto.RegDetailId?.Count ?? 0); i++)
                {
                    int variableId = inputDto.RegDetailId[i];
                    // Only definition rows (UserId 0) are accepted, so an id that is unknown or
                    // names a user's value row is skipped.
                    var variable = configurations.FirstOrDefault(c => c.RegistrantDetailId == variableId && c.UserId == 0);
                    if (variable == null)
                    {
                        continue;
                    }
                    // The user's existing value row for this registrar and variable name is
                    // reused. Otherwise a new row copies the definition's name, description, type
                    // and display index.
                    var value = configurations.FirstOrDefault(c => c.DomainRegId == variable.DomainRegId && c.UserId == inputDto.UserId && c.VariableName == variable.VariableName)
                                ?? new DomainRegistrantConfiguration
                                {
                                    DomainRegId = variable.DomainRegId,
                                    UserId = inputDto.UserId,
                                    VariableName = variable.VariableName,
                                    VariableDescription = variable.VariableDescription,
                                    VariableType = variable.VariableType,
                                    DisplayIndex = variable.DisplayIndex
                                };
                    // A value list shorter than the id list leaves the remaining variables with a
                    // null value. Example: three ids and two values set the third variable to
                    // null.
                    value.VariableValue = i < (inputDto.RegDetailValue?.Count ?? 0) ? inputDto.RegDetailValue[i] : null;
                    // A new row still has RegistrantDetailId 0, which selects Insert; a fetched
                    // row keeps its id and is updated.
                    if (value.RegistrantDetailId == 0)
                    {
                        configurations.Insert(value);
                    }
                    else
                    {
                        configurations.Update(value);
                    }
                }
                // The registrant is found by inputDto.DomainRegId, not by the definitions'
                // DomainRegId. It is then marked configured and given the caller's UserId.
                var registrant = scope.Repository<DomainRegistrants>().GetById(inputDto.DomainRegId);
                if (registrant != null)
                {
                    registrant.Configured = true;
                    registrant.UserId = inputDto.UserId;
                    scope.Repository<DomainRegistrants>().Update(registrant);
                }
                // The value rows are committed even when no registrant was found, and IsSuccess
                // then reports false.
                scope.Commit();
                inputDto.IsSuccess = registrant != null;
                return inputDto;
            }
        }

        /// <summary>
        /// Method to activate or de-activate registrant
        /// </summary>
        public StatusDto ActivateDeActivateRegistrant(DomainRegistrantEnableDisableDto inputDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var registrant = scope.Repository<DomainRegistrants>().GetById(inputDto.DomainRegId);
                // A missing registrant returns the not-found status without committing anything.
                if (registrant == null)
                {
                    return new StatusDto { IsSuccess = false, StatusCode = CommonConstants.DomainRegistrantNotFoundCode, Message = CommonConstants.DomainRegistrantNotFound };
                }
                registrant.Activated = inputDto.Activated;
                scope.Repository<DomainRegistrants>().Update(registrant);
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        /// <summary>
        /// Method to set privacy
        /// </summary>
        public DomainRegistrantPrivacyDto SetDomainPrivacy(DomainRegistrantPrivacyDto privacyDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var privacies = scope.Repository<DomainRegistrantPrivacy>();
                // Privacy is upserted on the DomainRegId and UserId pair. AddedBy is set only when
                // a new row is created, and ModifiedBy only on an update.
                var privacy = privacies.FirstOrDefault(p => p.DomainRegId == privacyDto.DomainRegId && p.UserId == privacyDto.UserId)
                              ?? new DomainRegistrantPrivacy { DomainRegId = privacyDto.DomainRegId, UserId = privacyDto.UserId, AddedBy = privacyDto.ApiUserId };
                privacy.RegistrationPrice = privacyDto.RegistrationPrice;
                privacy.RenewalPrice = privacyDto.RenewalPrice;
                if (privacy.RegistrantPrivacyId == 0)
                {
                    privacies.Insert(privacy);
                }
                else
                {
                    privacy.ModifiedBy = privacyDto.ApiUserId;
                    privacies.Update(privacy);
                }
                scope.Commit();
                // The id is read after Commit, so the caller gets the row's id as it stands after
                // the save.
                privacyDto.RegistrantPrivacyId = privacy.RegistrantPrivacyId;
                privacyDto.IsSuccess = true;
                return privacyDto;
            }
        }

        /// <summary>
        /// Get Privacy settings of a registrant
        /// </summary>
        public DomainRegistrantPrivacyDto GetDomainPrivacySettings(DomainRegistrantPrivacySearchDto searchDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var privacy = scope.Repository<DomainRegistrantPrivacy>().FirstOrDefault(p => p.DomainRegId == searchDto.DomainRegId && p.UserId == searchDto.UserId);
                // With no stored row, the result echoes the searched registrar and user and leaves
                // RegistrantPrivacyId and both prices at their defaults.
                return privacy == null
                    ? new DomainRegistrantPrivacyDto { DomainRegId = searchDto.DomainRegId, UserId = searchDto.UserId }
                    : new DomainRegistrantPrivacyDto
                    {
                        RegistrantPrivacyId = privacy.RegistrantPrivacyId,
                        DomainRegId = privacy.DomainRegId,
                        UserId = privacy.UserId,
                        RegistrationPrice = privacy.RegistrationPrice,
                        RenewalPrice = privacy.RenewalPrice
                    };
            }
        }

        /// <summary>
        /// Method To delete domain registrant: the registrar goes with its accounts' settings and privacy prices.
        /// </summary>
        public StatusDto DeleteRegistrant(int registrantId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var registrant = scope.Repository<DomainRegistrants>().GetById(registrantId);
                if (registrant == null)
                {
                    return new StatusDto { IsSuccess = false, StatusCode = CommonConstants.DomainRegistrantNotFoundCode, Message = CommonConstants.DomainRegistrantNotFound };
                }
                // Every configuration row for this registrar, both definitions and all users'
                // values, and every privacy row are removed by domainregid before the registrant
                // itself. The single @id parameter serves both statements.
                scope.Execute("DELETE FROM \"domainregistrantconfiguration\" WHERE \"domainregid\" = @id; DELETE FROM \"domainregistrantprivacy\" WHERE \"domainregid\" = @id",
                    new { id = registrantId });
                scope.Repository<DomainRegistrants>().Delete(registrant);
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }
    }
}
