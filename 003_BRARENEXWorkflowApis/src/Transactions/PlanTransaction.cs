using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Services.Interfaces;
using BRARENEX.Workflow.Apis.Models.BillingConfig;
using BRARENEX.Workflow.Apis.Models.Plan;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Service.Interfaces;
using System.Collections.Generic;
using System.Linq;
using DEntities = BRARENEX.DAL.Entities;
using DCore = BRARENEX.DAL.Core;
using BRARENEX.Workflow.Amazon;
using HCWorkFlowAmazon = BRARENEX.Workflow.Amazon;
using BRARENEX.DAL.Core.Exceptions;
using System.IO.Compression;
using System.Xml.Linq;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Common.Hooks.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class PlanTransaction : TransactionBase, IPlanTransaction
    {
        #region "public methods"
        
        public PlanDto AddPlan(PlanDto planDetails)
        {
            return null;
        }

        
        public PlanDto UpdatePlan(PlanDto planDetails)
        {
            return null;
        }

        
        public PlanDto GetPlanDetails(int planId)
        {
            return null;
        }

        
        public StatusDto DeletePlan(int planId, int apiUserId)
        {
            return null;
        }

        
        public PlansDto GetAllPlans(PlanSearchDto searchDetails)
        {
            return null;
        }

        
        public PlansStatsDto ListStats(StatsSearchDto statsSearchDto)
        {
            return null;
        }

        
        public PlansStatsListDto ListStatsUsersList(StatsUserSearchDto statsSearchDto)
        {
            return null;
        }


        private void MapQuotaViolation(QuotaViolationException qv,
            ref ResourceQtyViolationReportDto resourceQtyViolationReportDto)
        {
        }

        
        public StatusDto IsPlanNameAvailable(string planName, int conditionalApiUser)
        {
            return null;
        }

        
        public PlansVisibilityDto GetAllVisiblePlans(PlansVisibilitySearchDto searchDetails)
        {
            return null;
        }

        public bool IsPlanVisibletoUser(int planId, int userId)
        {
            return true;
        }

        #region "Import Virtual Machine Methods"

        public PlanDto SaveImportPlan(PlanDto planDetails)
        {
            return null;
        }

        #endregion

        public ResourcePropertiesDto SetResourceProperties(ResourcePropertiesDto resourceProperties)
        {
            return null;
        }

        public ResourcePropertiesDto GetAllResourceProperties(ResourcePropertySearchDto searchDetails)
        {
            return null;
        }

        /// <summary>
        /// Adds up the price of every plan resource and returns the total. A resource with a
        /// recurring duration is priced per month scaled to that duration, and one without it adds
        /// its full component sum.
        /// </summary>
        public decimal GetPlanPrice(PlanDto planDto, int ReccDurationId = 0)
        {
            List<ItemRecurringDurationsDto> recDurations = GetRecurringDurations();

            // This removes null entries from the caller's own PlanResources list, so the caller
            // sees that change after the call returns.
            planDto.PlanResources.RemoveAll(p => p == null);

            // An empty resource list gives a total of zero.
            decimal totalPrice = 0.0M;
            foreach (var prof in planDto.PlanResources)
            {
                if (prof.ResourceRecurringDurationId.HasValue)
                {
                    var p = recDurations.SingleOrDefault();
                    // A resource that has a duration id adds nothing to the total when no
                    // recurring duration is found.
                    if (p != null)
                    {
                        // This is the part of a year the duration covers. For example, 30 days
                        // gives 30 / 365, about 0.0822.
                        decimal durationFactor = (decimal)p.NumberofDays / 365.0M;
                        // The component sum is divided by 12 to get a monthly amount before it is
                        // scaled. For example, a count of 2 at a unit price of 60 gives 120 / 12 =
                        // 10, and with 30 days that becomes about 0.82.
                        decimal componentPrice =
                            (decimal)prof.PlanResourceComponent.Sum(rc => rc.Count * rc.UnitPrice) / 12;
                        componentPrice = componentPrice * durationFactor;

                        totalPrice = totalPrice + componentPrice;
                    }
                }
                else
                {
                    // Without a recurring duration the whole sum counts once, with no monthly or
                    // day scaling.
                    decimal price = (decimal)prof.PlanResourceComponent.Sum(rc => rc.Count * rc.UnitPrice);
                    totalPrice = totalPrice + price;
                }
            }

            return totalPrice;
        }
        #endregion

        #region "Private Method"

        private ResourceQtyViolationAffacteesDto ParseViolationReport(XElement xml)
        {
            return null;
        }

        private ResourceQtyViolationDto ParseLegacyViolation(XElement xml)
        {
            return null;
        }
        #endregion
    }
}
