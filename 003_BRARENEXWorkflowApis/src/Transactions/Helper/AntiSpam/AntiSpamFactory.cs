/*
 * Turns an anti-spam provider name into the matching AntiSpamBase implementation. The name is
 * parsed as an AntiSpamApiName member, and only SpamExperts gets an object.
 */
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Models;
using System;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.AntiSpam
{
    public class AntiSpamFactory
    {
        public static AntiSpamBase Create(string antispamName)
        {
            AntiSpamBase antiSpamBase;
            // Enum.Parse is case-sensitive here and throws for a name that is no member, so only a
            // valid member can reach the null default.
            var antispam = (AntiSpamApiName) Enum.Parse(typeof (AntiSpamApiName), antispamName);
            switch (antispam)
            {
                case AntiSpamApiName.SpamExperts:
                    antiSpamBase =  new SpamExperts();
                    break;
                default:
                    antiSpamBase = null;
                    break;
            }
            return antiSpamBase;
        }
    }
}
