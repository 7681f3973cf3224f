using System;
using System.Collections.Generic;
using System.Linq;
using Amazon;
using AutoMapper;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Iaas;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The IaaS wizard's steps (Amazon regions and settings, VMware infrastructures and their
    /// settings) and the IaaS bucket configurations the usage files are read from.
    /// </summary>
    public class IaasTransaction : TransactionBase, IIaasTransaction
    {
        private const string OptionType = "option";
        private const string TextType = "text";
        private const string PasswordType = "password";
        private const string LabelType = "label";

        /// <summary>
        /// The maps between the bucket configurations and their DTOs.
        /// </summary>
        public new IMapper Mapper { get; set; } = ProfileMapper;

        // built once: a mapper configuration is costly to build and its mapper is safe to share
        private static readonly IMapper ProfileMapper = new MapperConfiguration(cfg => cfg.AddProfile<Profiles.IaasProfile>()).CreateMapper();

        public IServersTransaction ServersTransaction { get; set; }

        #region Meta data

        /// <summary>
        /// The options of the wizard's first step: Amazon's regions, or the servers holding the IaaS
        /// role as VMware infrastructures.
        /// </summary>
        public IEnumerable<DynamicCtrl> GetIaasConfigs(IaasConfigsDto inputConfigsDto)
        {
            if (inputConfigsDto.StepName == IaasOptions.InfrastructureId)
            {
                return ServersTransaction.GetServerInformationByRole(IaasMessages.IaasRole)
                    .Select(server => Option(IaasOptions.InfrastructureId, server.DisplayName, server.ServerId.ToString(), IaasOptions.DataStore));
            }
            return RegionOptions(IaasOptions.AccessId);
        }

        public IEnumerable<DynamicCtrl> GetIaasOSTempConfigs(IaasOSTempConfigsDto inputConfigsDto)
        {
            return RegionOptions(IaasOptions.ImageId);
        }

        /// <summary>
        /// The settings step that follows the chosen region (Amazon: the account's keys and bucket)
        /// or infrastructure (VMware: its data store and network), filled with the values posted.
        /// </summary>
        public IaasConfigMetaDataDto GetIaasMetaData(string iaasName, string roleName, IaasConfigsDto inputConfigsDto = null)
        {
            var data = inputConfigsDto == null ? null : inputConfigsDto.Data;
            var controls = iaasName == IaasMessages.Amazon
                ? new List<DynamicCtrl>
                  {
                      Control(IaasOptions.RegionId, "Region", LabelType, data),
                      Control(IaasOptions.AccessId, "Access key id", TextType, data),
                      Control(IaasOptions.SecretKey, "Secret access key", PasswordType, data),
                      Control(IaasOptions.BucketName, "Bucket name", TextType, data)
                  }
                : new List<DynamicCtrl>
                  {
                      Control(IaasOptions.InfrastructureId, "Infrastructure", LabelType, data),
                      Control(IaasOptions.DataStore, "Data store", TextType, data),
                      Control(IaasOptions.Network, "Network", TextType, data)
                  };
            return new IaasConfigMetaDataDto { IsSuccess = true, IsLast = true, Controls = controls };
        }

        /// <summary>
        /// The OS template's step that follows the chosen region: its image and instance type.
        /// </summary>
        public IaasConfigMetaDataDto GetIaasOSTempMetaData(string iaasName, string roleName, string jsonServerConfigurations, IaasOSTempConfigsDto inputConfigsDto = null)
        {
            var data = inputConfigsDto == null ? null : inputConfigsDto.Data;
            return new IaasConfigMetaDataDto
            {
                IsSuccess = true,
                IsLast = true,
                Controls = new List<DynamicCtrl>
                {
                    Control(IaasOptions.RegionId, "Region", LabelType, data),
                    Control(IaasOptions.ImageId, "Image (AMI) id", TextType, data),
                    Control(IaasOptions.InstanceType, "Instance type", TextType, data)
                }
            };
        }

        private static IEnumerable<DynamicCtrl> RegionOptions(string nextStep)
        {
            return RegionEndpoint.EnumerableAllRegions
                .Select(region => Option(IaasOptions.RegionId, region.DisplayName, region.SystemName, nextStep));
        }

        private static DynamicCtrl Option(string systemName, string displayName, string value, string nextStep)
        {
            return new DynamicCtrl
            {
                SystemName = systemName,
                DisplayName = displayName,
                Type = OptionType,
                Value = value,
                StepName = new ActionMetaData { Event = "change", StepName = nextStep, Fields = new List<string> { systemName } }
            };
        }

        private static DynamicCtrl Control(string systemName, string displayName, string type, IEnumerable<IaasKeyValuePair> data)
        {
            return new DynamicCtrl { SystemName = systemName, DisplayName = displayName, Type = type, Value = data.ValueOf(systemName) };
        }

        #endregion

        #region Bucket configurations

        public IaasBucketConfigDto SaveIaasBucketConfig(IaasBucketConfigDto iaasBucketConfig)
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var entity = Mapper.Map<IaasBucketConfig>(iaasBucketConfig);
                    entity.IaasBucketConfigId = 0;
                    unitOfWork.Repository<IaasBucketConfig>().Insert(entity);
                    unitOfWork.SaveChanges();
                    var saved = Mapper.Map<IaasBucketConfigDto>(entity);
                    saved.IsSuccess = true;
                    return saved;
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            return null;
        }

        public IaasBucketConfigsDto GetAllIaasBucketConfigs(IaasBucketConfigSearchDto iaasBucketConfig)
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    iaasBucketConfig.EnsureValidRange();
                    var query = unitOfWork.Repository<IaasBucketConfig>().Query()
                        .Where(x => string.IsNullOrEmpty(iaasBucketConfig.BucketName) || (x.BucketName ?? "").IndexOf(iaasBucketConfig.BucketName, StringComparison.OrdinalIgnoreCase) >= 0)
                        .OrderBy(x => x.IaasBucketConfigId).ToList();
                    return new IaasBucketConfigsDto
                    {
                        IsSuccess = true,
                        IaasBucketConfig = Mapper.Map<IList<IaasBucketConfigDto>>(query.Skip((iaasBucketConfig.CurrentPage - 1) * iaasBucketConfig.PageSize).Take(iaasBucketConfig.PageSize)),
                        TotalRecords = query.Count
                    };
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            return null;
        }

        public IaasBucketConfigDto GetIaasBucketConfigDetails(int reportId)
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var entity = unitOfWork.Repository<IaasBucketConfig>().GetById(reportId);
                    AssertCondition(entity != null, IaasMessages.BucketConfigNotFound, IaasMessages.BucketConfigNotFound);
                    var details = Mapper.Map<IaasBucketConfigDto>(entity);
                    details.IsSuccess = true;
                    return details;
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            return null;
        }

        public StatusDto DeleteIaasBucketConfig(int reportId, int apiUserId)
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var repository = unitOfWork.Repository<IaasBucketConfig>();
                    var entity = repository.GetById(reportId);
                    AssertCondition(entity != null, IaasMessages.BucketConfigNotFound, IaasMessages.BucketConfigNotFound);
                    repository.Delete(entity);
                    unitOfWork.SaveChanges();
                    return new StatusDto { IsSuccess = true };
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            return null;
        }

        /// <summary>
        /// Changes the configuration with the DTO's id (a new one when the id is 0).
        /// </summary>
        public StatusDto AddUpdateIaasBucketConfig(IaasBucketConfigDto iaasBucketConfig)
        {
            if (iaasBucketConfig.IaasBucketConfigId == 0)
            {
                var saved = SaveIaasBucketConfig(iaasBucketConfig);
                return new StatusDto { IsSuccess = saved != null && saved.IsSuccess };
            }
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var repository = unitOfWork.Repository<IaasBucketConfig>();
                    var entity = repository.GetById(iaasBucketConfig.IaasBucketConfigId);
                    AssertCondition(entity != null, IaasMessages.BucketConfigNotFound, IaasMessages.BucketConfigNotFound);
                    Mapper.Map(iaasBucketConfig, entity);
                    repository.Update(entity);
                    unitOfWork.SaveChanges();
                    return new StatusDto { IsSuccess = true };
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            return null;
        }

        #endregion
    }
}
