/*
 * Selects the DomainRegistrationBase implementation for a registrant name: Enom gets an executor
 * built from the settings' account and test flags, OrderBox a connector that takes no settings,
 * and any other name throws.
 */
using BRARENEX.Common.Constants.Enums;
using BRARENEX.Workflow.Apis.Models.DomainRegistration;
using System;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.DomainRegistration
{
    public class DomainRegistrationFactory
    {
        public static DomainRegistrationBase Create(string registrantName, DomainRegistrationSettingsDto settingsDto)
        {
            // settingsDto is read only in the Enom branch, so a null settings object matters only
            // there.
            if (registrantName == Registrants.Enom)
                return new EnomExecutor(settingsDto.Name, settingsDto.Username, settingsDto.Password, settingsDto.IsTest, settingsDto.IsTestingEnv, settingsDto.IsLiveForProcessing);

            else if (registrantName == Registrants.OrderBox)
                return new OrderBoxConnector();

            else throw new Exception("The registrant is not supported.");
        }
    }
}
