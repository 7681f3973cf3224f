using DynamicExpresso;
using System;
using System.Web;
using AutoMapper;
using System.ComponentModel.DataAnnotations;
using BRARENEX.DAL.Core;

using System.Net.Http;
using System.Net.Http.Headers;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.DAL.Models;
using BRARENEX.DAL.Entity.Models;
using BRARENEX.Workflow.Apis.Models.DomainTLDs;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.BlackListGarvaren;
using BRARENEX.Workflow.Apis.Models.History;
using BRARENEX.Workflow.Apis.Models.Setting.ContactLists;
using BRARENEX.Common.BackgroundQueue;
using BRARENEX.Common.BackgroundQueue.Helpers;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Models.DomainPrices;
using BRARENEX.Common.Object.String.Helpers;
using BRARENEX.Workflow.Apis.Models.SocialMedia;
using BRARENEX.Common.Provisioning.Dtos.Endoints;
using BRARENEX.Provisioning.Endpoints.EndpointsContext.Interfaces;
using BRARENEX.Provisioning.Endpoints.EndpointsContext.Manager.Interfaces;
using BRARENEX.Provisioning.Endpoints.EndpointsContext.CardDeclinedManager;


namespace BRARENEX.Workflow.Apis.Transactions
{
    public class DomainTLDPricesTransaction : TransactionBase, IDomainTLDPricesTransaction
    {

        public IEndpointsTransaction Endpoints { get; set; }

        public DomainTLDPricesDto GetTLDAllPrices(DomainTLDSearchDto searchDto)
        {

            var tldsStrings = searchDto.SearchString?.Split(',') ?? new string[0];
            var tldsResult = new DomainTLDPricesDto();
            foreach (var tld in tldsStrings)
            {
                var tldResult = Endpoints.GetTLDPrices(tld);
                tldsResult.Results.Add(new DomainTLDPriceDto
                {
                    TLD = tld,
                    Prices = tldResult.Prices
                });
            }


            return tldsResult;
        }

    }

}
