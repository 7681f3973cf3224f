/*
 * Serves OS template records to the workflow API. Each public method opens its own
 * UnitOfWorkScope, builds an OsTemplatesRepository over it, and converts between VmOsTemplate
 * entities and DTOs through a ModelMapper configured with VmOsTemplateMapperConfiguration. The
 * read methods map entities to VmOsTemplateDto objects. AddUpdateOsTemplate maps a DTO onto a new
 * or loaded entity, and DeleteOsTemplate removes a loaded one; both finish with the repository's
 * Save. Each method catches any exception, logs it and returns its result object with
 * Status2OperationFailed, so outcomes are reported through StatusCode and Message rather than
 * thrown.
 */
namespace BRARENEX.Workflow.Apis.Transactions
{
    #region References

    using System;
    using BRARENEX.DAL.Core;
    using BRARENEX.DAL.Entities;
    using BRARENEX.Workflow.Apis.Mappers.Shared;
    using BRARENEX.Workflow.Apis.Mappers.Virtualization;
    using BRARENEX.Workflow.Apis.Models.Shared;
    using BRARENEX.Workflow.Apis.Models.Virtualization;
    using BRARENEX.Workflow.Apis.Repository.Virtualization;
    using BRARENEX.Workflow.Apis.Resources;
    using BRARENEX.Workflow.Apis.Transactions.Interfaces;
    using BRARENEX.Common.Logging;

    #endregion

    /// <summary>
    /// Implements IOsTemplatesTransaction on top of TransactionBase. It declares no fields of its
    /// own, and each call works inside a separate unit of work that is disposed before the call
    /// returns.
    /// </summary>
    public class OsTemplatesTransaction : TransactionBase, IOsTemplatesTransaction
    {
        #region Methods


        /// <summary>
        /// Returns the templates the repository finds for the search criteria, mapped to DTOs in
        /// the order the repository yields them. A null repository result leaves OsTemplates unset
        /// but still reports Status0Ok, while an empty list gives a zero-length array.
        /// </summary>
        public VmOsTemplatesDto GetAllOsTemplates(VmOsTemplateSearchDto osTemplateSearch)
        {
            // Created before the try so the catch block can set a failure status on this same
            // object and return it.
            var osTemplatesDtos = new VmOsTemplatesDto();

            try
            {
                using (var unitOfWorkScope = new UnitOfWorkScope())
                {
                    var osTemplateRepository = new OsTemplatesRepository(unitOfWorkScope);

                    // get the list of os templates
                    var osTemplates = osTemplateRepository.GetAllOsTemplates(osTemplateSearch);
                    if (osTemplates != null)
                    {
                        // initialize the objects
                        osTemplatesDtos.OsTemplates = new VmOsTemplateDto[osTemplates.Count];

                        // initialize the mapper with virtual machine os template mapper configuration
                        var mapper = new ModelMapper(new VmOsTemplateMapperConfiguration());
                        // The foreach has no index, so i tracks the array slot; for three
                        // templates the slots filled are 0, 1 and 2, matching osTemplates.Count.
                        var i = 0;

                        // loop and create os template details
                        foreach (var osTemplate in osTemplates)
                        {
                            // create the object
                            osTemplatesDtos.OsTemplates[i] = new VmOsTemplateDto();

                            // map all dependent column entries
                            osTemplatesDtos.OsTemplates[i] = mapper.MapToModel(osTemplate);

                            i++;
                        }
                    }

                    // set the status
                    osTemplatesDtos.StatusCode = StatusCodes.Status0Ok;
                    osTemplatesDtos.Message = StatusCodes.Status0OkMessage;
                    // Returning inside the using disposes the scope first, and because the using
                    // sits inside the try, an exception thrown while disposing is still caught
                    // below.
                    return osTemplatesDtos;
                }
            }
            catch (Exception e)
            {
                // if there are any exceptions, set the attributes
                osTemplatesDtos.StatusCode = StatusCodes.Status2OperationFailed;
                osTemplatesDtos.Message = StatusCodes.Status2OperationFailedMessage;

                // log the errors
                LogHelper.Logger.Error(e, "Get All OS templates failed.");
            }

            // return the status
            return osTemplatesDtos;
        }



        /// <summary>
        /// Adds a template when OsTemplateId is zero or negative and updates the stored one when it
        /// is positive, then writes the resulting id and status back onto the caller's DTO. An
        /// unknown positive id stops before any write and returns failure with a specific message.
        /// </summary>
        public VmOsTemplateDto AddUpdateOsTemplate(VmOsTemplateDto osTemplate)
        {
            try
            {
                using (var unitOfWorkScope = new UnitOfWorkScope())
                {
                    // initialize the business object
                    var businessObject = new VmOsTemplate();
                    var osTemplateRepository = new OsTemplatesRepository(unitOfWorkScope);
                    // One UTC timestamp is taken per call, so the added and modified dates written
                    // below carry the same value.
                    var auditDateTime = DateTime.UtcNow;

                    // check if the template exists
                    if (osTemplate.OsTemplateId > 0)
                    {
                        // get the record details
                        businessObject = osTemplateRepository.GetOsTemplateDetails(osTemplate.OsTemplateId);

                        // if there are no records, return set the status
                        if (businessObject == null)
                        {
                            // set and return the status
                            osTemplate.StatusCode = StatusCodes.Status2OperationFailed;
                            osTemplate.Message = "Os template is incorrect";

                            return osTemplate;
                        }
                    }

                    // initialize a generic object 
                    var businessObjectGen = new object();
                    // The entity, whether newly created or loaded above, reaches MapToEntity
                    // through an object-typed variable together with the DTO.
                    businessObjectGen = businessObject;

                    // map the dto object to business object
                    var mapper = new ModelMapper(new VmOsTemplateMapperConfiguration());
                    // The id is copied before mapping, so a new entity carries the DTO's zero or
                    // negative id until Save, while a loaded one keeps the id it was found by.
                    businessObject.OsTemplateId = osTemplate.OsTemplateId;
                    mapper.MapToEntity(osTemplate, businessObjectGen);

                    // set the update audit information
                    businessObject.OsTemplateConfigurationState = (sbyte)osTemplate.OsTemplateConfigurationState;
                    businessObject.SshEnabled = Convert.ToByte(osTemplate.SshEnabled);
                    businessObject.SshLoginDetails = (sbyte)osTemplate.SshLoginDetails;
                    businessObject.ScriptsEnabled = Convert.ToByte(osTemplate.ScriptsEnabled );
                    businessObject.PowerControlEnabled = Convert.ToByte(osTemplate.PowerControlEnabled);
                    businessObject.ShutdownEnabled = Convert.ToByte(osTemplate.ShutdownEnabled);
                    businessObject.PowerOffEnabled  = Convert.ToByte(osTemplate.PowerOffEnabled);
                    businessObject.ResizingSupported  = Convert.ToByte(osTemplate.ResizingSupported);
                    businessObject.PauseUnpauseResumeSupported = Convert.ToByte(osTemplate.PauseUnpauseResumeSupported );
                    businessObject.HibernateResumeSupported = Convert.ToByte(osTemplate.HibernateResumeSupported);
                    businessObject.LiveMigrationSupported = Convert.ToByte(osTemplate.LiveMigrationSupported);
                    businessObject.LiveBackupSupported = Convert.ToByte(osTemplate.LiveBackupSupported );
                    businessObject.SecurityGroupSupported  = Convert.ToByte(osTemplate.SecurityGroupSupported);
                    businessObject.NetworkSpeedAdjustable = Convert.ToByte(osTemplate.NetworkSpeedAdjustable);
                    businessObject.NetworkSettingAdjustable = Convert.ToByte(osTemplate.NetworkSettingAdjustable );
                    businessObject.ConsoleSupported  = Convert.ToByte(osTemplate.ConsoleSupported);
                    businessObject.OsTemplateStatus = osTemplate.OsTemplateStatus;
                    businessObject.AddedBy =
                        businessObject.ModifiedBy = osTemplate.ApiUserId;
                    businessObject.AddedDate =
                        businessObject.ModifiedDate = auditDateTime;

                    // a new template is added; one read above is written back by Save
                    if (osTemplate.OsTemplateId <= 0)
                    {
                        // AddOsTemplate is reached only on the add path, so an entity loaded for
                        // an update is never registered a second time.
                        osTemplateRepository.AddOsTemplate(businessObject);
                    }

                    // save the changes
                    osTemplateRepository.Save();
                    // Copies back the id the entity holds after Save, so the caller of an add sees
                    // the id the saved entity carries.
                    osTemplate.OsTemplateId = businessObject.OsTemplateId;

                    // set the status
                    osTemplate.StatusCode = StatusCodes.Status0Ok;
                    osTemplate.Message = StatusCodes.Status0OkMessage;
                }
            }
            catch (Exception e)
            {
                // set the status
                osTemplate.StatusCode = StatusCodes.Status2OperationFailed;
                osTemplate.Message = StatusCodes.Status2OperationFailedMessage;

                // log the error
                var errorMessage = osTemplate.OsTemplateId <= 0
                    ? "Os template add operation failed"
                    : "Os template update operation failed";

                // log the error
                LogHelper.Logger.Error(e, errorMessage);
            }

            // return the status
            return osTemplate;
        }



        /// <summary>
        /// Returns the template with the given id as a DTO. When no record matches, an empty
        /// VmOsTemplateDto still comes back with Status0Ok, unlike AddUpdateOsTemplate and
        /// DeleteOsTemplate, which report an unknown id as a failure.
        /// </summary>
        public VmOsTemplateDto GetOsTemplateDetails(int osTemplateId)
        {
            var osTemplateDetails = new VmOsTemplateDto();

            try
            {
                using (var unitOfWorkScope = new UnitOfWorkScope())
                {
                    var osTemplateRepository = new OsTemplatesRepository(unitOfWorkScope);

                    // get the os template details
                    var osTemplateInformation = osTemplateRepository.GetOsTemplateDetails(osTemplateId);
                    if (osTemplateInformation != null)
                    {
                        // initialize the mapper with virtual machine os template mapper configuration
                        var mapper = new ModelMapper(new VmOsTemplateMapperConfiguration());

                        // map the entity to model
                        osTemplateDetails = mapper.MapToModel(osTemplateInformation);
                    }

                    // set the status
                    osTemplateDetails.StatusCode = StatusCodes.Status0Ok;
                    osTemplateDetails.Message = StatusCodes.Status0OkMessage;
                    return osTemplateDetails;
                }
            }
            catch (Exception e)
            {
                // if there are any exceptions, set the attributes
                osTemplateDetails.StatusCode = StatusCodes.Status2OperationFailed;
                osTemplateDetails.Message = StatusCodes.Status2OperationFailedMessage;

                // log the errors
                LogHelper.Logger.Error(e, "Get OS template details failed.");
            }

            // return the status
            return osTemplateDetails;
        }



        /// <summary>
        /// Loads the template by id and removes it through the repository within one unit of work.
        /// An unknown id returns failure with the message "Os template is incorrect" before any
        /// delete is attempted.
        /// </summary>
        public StatusDto DeleteOsTemplate(int osTemplateId, int apiUserId)
        {
            var status = new StatusDto();

            try
            {
                using (var unitOfWorkScope = new UnitOfWorkScope())
                {
                    var templateRepository = new OsTemplatesRepository(unitOfWorkScope);

                    // get the record details
                    var osTemplateInformation = templateRepository.GetOsTemplateDetails(osTemplateId);

                    // if there are no records, return set the status
                    if (osTemplateInformation == null)
                    {
                        // set and return the status
                        status.StatusCode = StatusCodes.Status2OperationFailed;
                        status.Message = "Os template is incorrect";

                        return status;
                    }

                    // delete the record
                    templateRepository.DeleteOsTemplate(osTemplateInformation);
                    templateRepository.Save();

                    // set the status
                    status.StatusCode = StatusCodes.Status0Ok;
                    status.Message = StatusCodes.Status0OkMessage;
                    return status;
                }
            }
            catch (Exception e)
            {
                // set the status
                status.StatusCode = StatusCodes.Status2OperationFailed;
                status.Message = StatusCodes.Status2OperationFailedMessage;

                // log the errors
                LogHelper.Logger.Error(e, "OS template delete operation failed.");
            }

            // return the status
            return status;
        }

        #endregion
    }
}
