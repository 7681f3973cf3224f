/*
 * Looks up a price for each comma-separated TLD in the search string through the endpoints service
 * and collects name and price pairs; the Endpoints property can be swapped for another
 * IEndpointsTransaction.
 */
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
using BRARENEX.Workflow.Apis.Models.DomainTLDs;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Common.Helpers;


namespace BRARENEX.Workflow.Apis.Transactions
{
    public class DomainTLDPricesTransaction : TransactionBase, IDomainTLDPricesTransaction
    {

        public IEndpointsTransaction Endpoints { get; set; } = new EndpointsTransaction();

        public DomainTLDPricesDto GetTLDAllPrices(DomainTLDSearchDto searchDto)
        {

            // A null search string becomes an empty array, so the result has no prices. Pieces are
            // not trimmed, so "com, net" asks for "com" and " net".
            var tldsStrings = searchDto.SearchString?.Split(',') ?? new string[0];
            var tldsResult = new DomainTLDPricesDto();
            foreach (var tld in tldsStrings)
            {
                // One endpoint call per TLD, made in input order; duplicate names produce
                // duplicate entries.
                var tldResult = Endpoints.GetTLDPrices(tld);
                tldsResult.DomainTLDPrices.Add(new DomainTLDPriceDto
                {
                    TLDName = tld,
                    Price = tldResult.Price
                });
            }


            return tldsResult;
        }

    }

}
