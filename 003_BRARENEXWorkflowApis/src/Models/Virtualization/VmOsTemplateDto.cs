/*
 * Carries one virtual machine OS template between API layers: its identity, disk location, admin
 * credentials, network names, repository, capability switches and memory settings, on top of the
 * shared status fields it inherits. Attribute rules such as RequiredIf make some fields
 * conditional. Validate adds a cross-field check that start-up RAM is not below minimum RAM when
 * dynamic memory is on, with CompareAgainst deciding which of the two fields receives the error.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Iaas;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class VmOsTemplateDto : StatusDto, IValidatableObject
    {
        public int OsTemplateId { get; set; }
        public string DisplayName { get; set; }
        public string BaseOsType { get; set; }
        public string BaseOsSystemName { get; set; }
        public string ServerName { get; set; }
        public string VhdPath { get; set; }

        [Encrypt]
        public string OsAdminPassword { get; set; }

        public int ServerRoleId { get; set; }
        public int ResourceComponentPropId { get; set; }
        public string IaasRefId { get; set; }
        public object TemplateProperties { get; set; }
        public int ServerId { get; set; }
        public string ProviderName { get; set; }

        public string UsageCount { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps ApiUserId out of data-contract serialization.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        public bool IsWindows { get; set; }

        /// <summary>
        /// TemplateSize becomes required only when ServerId equals 0, which the rule compares as
        /// the string "0".
        /// </summary>
        [RequiredIf("ServerId", Operator.EqualTo, "0")]
        public int TemplateSize { get; set; }

        public int GenerationType { get; set; }

        public IaasConfigsDto IaasOSTempConfig { get; set; }

        public string AdminName { get; set; }

        public string PublicNetworkName { get; set; }

        public string PrivateNetworkName { get; set; }
        public int RepositoryId { get; set; }
        public int ProviderId { get; set; }
        public bool Cache { get; set; }
        public string RepositoryDisplayName { get; set; }

        /// <summary>
        /// Runs the RAM cross-check lazily as an iterator, so results appear only as the caller
        /// enumerates them.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (IsDynamicMemoryEnabled)
            {
                // MinimumRam.ToString() always parses back, so the result is -1 whenever
                // StartUpRam is at least MinimumRam. Example: StartUpRam 512, MinimumRam 1024 and
                // a context member other than MinimumRam gives 0, so the error below is reported
                // against StartUpRam.
                var compValue = CompareAgainst(validationContext, StartUpRam,
                    nameof(MinimumRam), MinimumRam.ToString());

                if (compValue == 0)
                {
                    yield return new ValidationResult(StartUpRam + $" can not be less than" + MinimumRam,
                        new[] { nameof(StartUpRam) });
                }

                // The same shortfall is reported against MinimumRam instead when the context is
                // validating MinimumRam itself.
                if (compValue == 1)
                {
                    yield return new ValidationResult(MinimumRam + $" can not be greater than" + StartUpRam,
                        new[] { nameof(MinimumRam) });
                }
            }
            // Success is yielded after any errors, and it is the only result when dynamic memory
            // is off or the RAM values are in order.
            yield return ValidationResult.Success;
        }

        /// <summary>
        /// Defaults to true, so the RAM check and the RequiredIf rules on StartUpRam and MinimumRam
        /// apply unless a caller sets it to false.
        /// </summary>
        public bool IsDynamicMemoryEnabled { get; set; } = true;

        [RequiredIf("IsDynamicMemoryEnabled", Operator.EqualTo, true, "10000000")]
        public int StartUpRam { get; set; }

        [RequiredIf("IsDynamicMemoryEnabled", Operator.EqualTo, true, "10000000")]
        public int MinimumRam { get; set; }
        public int RoleId { get; set; }

        /// <summary>
        /// What the template lets a machine made from it do; stored as the OS template's flags.
        /// </summary>
        public int OsTemplateConfigurationState { get; set; }
        /// <summary>
        /// These capability switches are carried as separate booleans next to
        /// OsTemplateConfigurationState.
        /// </summary>
        public bool SshEnabled { get; set; }
        public int SshLoginDetails { get; set; }
        public bool ScriptsEnabled { get; set; }
        public bool PowerControlEnabled { get; set; }
        public bool ShutdownEnabled { get; set; }
        public bool PowerOffEnabled { get; set; }
        public bool ResizingSupported { get; set; }
        public bool PauseUnpauseResumeSupported { get; set; }
        public bool HibernateResumeSupported { get; set; }
        public bool LiveMigrationSupported { get; set; }
        public bool LiveBackupSupported { get; set; }
        public bool SecurityGroupSupported { get; set; }
        public bool NetworkSpeedAdjustable { get; set; }
        public bool NetworkSettingAdjustable { get; set; }
        public bool ConsoleSupported { get; set; }
        public string OsTemplateStatus { get; set; }

        /// <summary>
        /// Compares value with the number in otherValue, the value of the property otherPropertyName:
        /// -1 when value is not below it (or it is not a number); when value is below it, 1 if the
        /// context validates that other property, else 0.
        /// </summary>
        private static int CompareAgainst(ValidationContext validationContext, int value, string otherPropertyName, string otherValue)
        {
            int other;
            if (!int.TryParse(otherValue, out other) || value >= other)
                return -1;

            return validationContext.MemberName == otherPropertyName ? 1 : 0;
        }
    }
}
