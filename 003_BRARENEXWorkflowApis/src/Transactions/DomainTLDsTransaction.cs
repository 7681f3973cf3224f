using DynamicExpresso;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using AutoMapper;
using System.ComponentModel.DataAnnotations;
using BRARENEX.DAL.Core;

using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.DAL.Models;
using BRARENEX.DAL.Entity.Models;
using BRARENEX.Workflow.Apis.Models.DomainTLDs;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.BlackListGarvaren;
using BRARENEX.Workflow.Apis.Models.History;
using BRARENEX.Workflow.Apis.Models.Setting.ContactLists;
using BRARENEX.Common.BackgroundQueue;
using BRARENEX.Common.BackgroundQueue.Helpers;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Models.CardManagement;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Provisioning.Dtos.Endoints;
using BRARENEX.Provisioning.Endpoints.EndpointsContext.Interfaces;
using BRARENEX.Provisioning.Endpoints.EndpointsContext.Manager.Interfaces;


namespace BRARENEX.Workflow.Apis.Transactions
{
    public class DomainTLDsTransaction : TransactionBase, IDomainTLDsTransaction
    {

        public IEndpointsTransaction Endpoints { get; set; }


        public DomainTLDsDto GetAllDomainTLDs(DomainTLDSearchDto searchDto)
        {
            using (UnitOfWorkScope unitOfWorkScope = new UnitOfWorkScope(new ZenneRelUnitOfWork(), System.Data.IsolationLevel.ReadUncommitted))
            {
                var query = _domainTLDRepository.FetchAllAsQuerable(false, searchDto.ParentAccountId);


                query = query.Where(r => r.IsMissingDLD != true);


                if (searchDto.SearchString != null)
                {
                    query = query.Where(r => r.Name.Contains(searchDto.SearchString));
                }

                if (searchDto.IsAZ == true)
                {
                    query = query.OrderBy(r => r.Name);
                }
                else if (searchDto.IsZA == true)
                {
                    query = query.OrderByDescending(r => r.Name);
                }
                else if (searchDto.IsUpdatedCount == true)
                {
                    query = query.OrderByDescending(r => r.UpdatedCount);
                }
                else query = query.OrderByDescending(r => r.InsertedDate);

                var count = query.Count();
                query = query.Skip(searchDto.Skip).Take(searchDto.Take);
                var result = Mapper.Map<DomainTLDsDto>(query.ToList());
                result.TotalCount = count;
                return result;
            }
        }



        public DomainTLDDto AddTLD(DomainTLDDto tldDto)
        {
            using (UnitOfWorkScope unitOfWorkScope = new UnitOfWorkScope(new ZenneRelUnitOfWork(), System.Data.IsolationLevel.ReadUncommitted))
            {

                var modelMapped = Mapper.Map<DomainTLD>(tldDto);

                modelMapped.Name = tldDto.Name;
                modelMapped.Description = tldDto.Description;
                modelMapped.IsActive = tldDto.IsActive;
                modelMapped.IsStarred = tldDto.IsStarred;

                GetEndpointsByTransaction().AddDomainPrices(new DomainTLDPriceDto
                {
                    TLD = tldDto.Name
                });

                _domainTLDRepository.Insert(modelMapped);
                _unitOfWork.SaveChanges();

                tldDto.Id = modelMapped.Id;

                return tldDto;

            }

        }




        public DomainTLDDto UpdateTLD(DomainTLDDto tldDto)
        {
            using (UnitOfWorkScope unitOfWorkScope = new UnitOfWorkScope(new ZenneRelUnitOfWork(), System.Data.IsolationLevel.ReadUncommitted))
            {

                var tldEntity = _domainTLDRepository.FetchAll(false, tldDto.ParentAccountId).AsQueryable().Where(t => t.Id == tldDto.Id).FirstOrDefault();

                bool isNewTLD = false;
                if (!_domainTLDRepository.CheckExistsByName(false, tldDto.ParentAccountId, tldDto.Name.ToLower()))
                {
                    isNewTLD = true;
                }


                string oldTLD = tldEntity.Name;


                tldEntity.Name = tldDto.Name;
                tldEntity.Price = tldDto.Price;
                tldEntity.RenewCost = tldDto.RenewCost;
                tldEntity.MaxYear = tldDto.MaxYear;
                tldEntity.MinYear = tldDto.MinYear;
                tldEntity.TransferCost = tldDto.TransferCost;
                tldEntity.RestoreCost = tldDto.RestoreCost;
                tldEntity.Description = tldDto.Description;
                tldEntity.IsActive = tldDto.IsActive;
                tldEntity.IsStarred = tldDto.IsStarred;
                tldEntity.UpdatedCount = tldEntity.UpdatedCount + 1;
                var isSyncTransferDomainPricingWithTLD = false;

                if (tldDto.Transfer != tldEntity.Transfer)
                {

                    tldEntity.Transfer = tldDto.Transfer;
                    isSyncTransferDomainPricingWithTLD = true;
                }

                var isSyncDomainsInList = false;
                if (tldDto.IsSyncDomainsInList == true)
                {
                    tldEntity.IsSyncDomainsInList = tldDto.IsSyncDomainsInList;
                    isSyncDomainsInList = true;

                }

                _domainTLDRepository.Update(tldEntity);
                _unitOfWork.SaveChanges(tldDto.ApiUserId);


                if (isNewTLD == true)
                {
                    try
                    {
                        GetEndpointsByTransaction().AddDomainPrices(new DomainTLDPriceDto
                        {
                            TLD = tldDto.Name
                        });
                        _unitOfWork.SaveChanges(tldDto.ApiUserId);
                    }
                    catch { }
                }
                if (isSyncTransferDomainPricingWithTLD == true)
                {
                    try
                    {
                        var tld = _domainTLDRepository.FetchAllAsQuerable(false, tldDto.ParentAccountId).Where(r => r.Id == tldDto.Id).FirstOrDefault();

                        _unitOfWork.SaveChanges(tldDto.ApiUserId);
                    }
                    catch { }

                }
                if (isSyncDomainsInList == true)
                {

                    var domainList = _domainListRepository.FetchAll(false, tldDto.ParentAccountId).AsQueryable().Where(t => t.DomainTLDId == tldDto.Id && t.OrderId != null).ToList();
                    foreach (var item in domainList)
                    {
                        try
                        {
                            if (item.OperationType.ToLower() == "restore")
                            {


                                item.SalePrice = tldDto.RestoreCost;

                                NameComPromotionPriceRequestDto completePromotionsPricesRequestDto = new NameComPromotionPriceRequestDto();
                                completePromotionsPricesRequestDto.FilterByPricingArray = new List<NameComRequestFilterByPricing>();
                                NameComRequestFilterByPricing nameComPromotionPriceRequestDto = new NameComRequestFilterByPricing()
                                {
                                    Tld = tldDto.Name.Replace(".", ""),
                                    MinPeriod = item.PeriodYear,
                                    MaxPeriod = item.PeriodYear,
                                    PricingType = 4,
                                };
                                completePromotionsPricesRequestDto.FilterByPricingArray.Add(nameComPromotionPriceRequestDto);

                                var promotionPricesResult = Endpoints.GetPromotionsPrices(completePromotionsPricesRequestDto).Result;

                                if (promotionPricesResult.PromotionsFilterResult?.FirstOrDefault()?.Prices?.Length > 0)
                                {

                                    var promotionItemPriceRestore = promotionPricesResult.PromotionsFilterResult?.FirstOrDefault().Prices.Where(r => r.Tld == tldDto.Name.Replace(".", "")).FirstOrDefault().RestorePricingClassPrice / 1000;

                                    if (promotionItemPriceRestore != null)
                                    {
                                        item.SalePrice = promotionItemPriceRestore;

                                    }



                                }


                            }

                            else if (item.OperationType.ToLower() == "transfer" && tldDto.Transfer == true)
                            {

                                item.SalePrice = tldDto.TransferCost;

                                NameComPromotionPriceRequestDto completePromotionsPricesRequestDto = new NameComPromotionPriceRequestDto();
                                completePromotionsPricesRequestDto.FilterByPricingArray = new List<NameComRequestFilterByPricing>();
                                NameComRequestFilterByPricing nameComPromotionPriceRequestDto = new NameComRequestFilterByPricing()
                                {
                                    Tld = tldDto.Name.Replace(".", ""),
                                    MinPeriod = item.PeriodYear,
                                    MaxPeriod = item.PeriodYear,
                                    PricingType = 2,
                                };
                                completePromotionsPricesRequestDto.FilterByPricingArray.Add(nameComPromotionPriceRequestDto);

                                var promotionPricesResult = Endpoints.GetPromotionsPrices(completePromotionsPricesRequestDto).Result;

                                if (promotionPricesResult.PromotionsFilterResult?.FirstOrDefault()?.Prices?.Length > 0)
                                {

                                    var promotionItemPriceTransfer = promotionPricesResult.PromotionsFilterResult?.FirstOrDefault().Prices.Where(r => r.Tld == tldDto.Name.Replace(".", "")).FirstOrDefault().TransferPricingClassPrice / 1000;

                                    if (promotionItemPriceTransfer != null)
                                    {
                                        item.SalePrice = promotionItemPriceTransfer;

                                    }



                                }
                            }
                            else if (item.OperationType.ToLower() == "registered")
                            {



                                NameComPromotionPriceRequestDto completePromotionsPricesRequestDto = new NameComPromotionPriceRequestDto();
                                completePromotionsPricesRequestDto.FilterByPricingArray = new List<NameComRequestFilterByPricing>();
                                NameComRequestFilterByPricing nameComPromotionPriceRequestDto = new NameComRequestFilterByPricing()
                                {
                                    Tld = tldDto.Name.Replace(".", ""),
                                    MinPeriod = item.PeriodYear,
                                    MaxPeriod = item.PeriodYear,
                                    PricingType = 0,
                                    MaxPrice = item.SalePrice.Value,
                                    MinPrice = item.SalePrice.Value,

                                };
                                completePromotionsPricesRequestDto.FilterByPricingArray.Add(nameComPromotionPriceRequestDto);

                                var promotionPricesResult = Endpoints.GetPromotionsPrices(completePromotionsPricesRequestDto).Result;


                                if (promotionPricesResult.PromotionsFilterResult?.FirstOrDefault()?.Prices?.Length > 0)
                                {

                                    var promotionItemPriceRegistered = promotionPricesResult.PromotionsFilterResult?.FirstOrDefault().Prices.Where(r => r.Tld == tldDto.Name.Replace(".", "")).FirstOrDefault().RegistrationPricingClassPrice / 1000;

                                    if (promotionItemPriceRegistered != null)
                                    {
                                        item.SalePrice = promotionItemPriceRegistered;

                                    }



                                }



                            }

                            _domainListRepository.Update(item);
                            _unitOfWork.SaveChanges(tldDto.ApiUserId);

                        }
                        catch { }

                    }



                }

                tldDto.Id = tldEntity.Id;

                return tldDto;


            }
        }




        public StatusDto DeleteTLD(int tldId, int apiUserId)
        {
            using (UnitOfWorkScope unitOfWorkScope = new UnitOfWorkScope(new ZenneRelUnitOfWork(), System.Data.IsolationLevel.ReadUncommitted))
            {

                var tldEntity = _domainTLDRepository.FetchAllAsQuerable().Where(r => r.Id == tldId).FirstOrDefault();


                if (tldEntity == null)
                {
                    return new StatusDto
                    {
                        IsSucceed = false,
                        Status = StatusCode.DomainTLDNotFound,
                        Title = StatusTexts.DomainTLDNotFoundTitle,
                        Description = StatusTexts.DomainTLDNotFoundDescription
                    };
                }

                _domainTLDRepository.Delete(tldEntity);
                _unitOfWork.SaveChanges(apiUserId);

                GetEndpointsByTransaction().DeleteDomainTLD(tldEntity);

                var result = new StatusDto
                {
                    IsSucceed = true,
                    Status = StatusCode.DomainTLDDeletedSuccessfully,
                    Title = StatusTexts.DomainTLDDeletedSuccessfullyTitle,
                    Description = StatusTexts.DomainTLDDeletedSuccessfullyDescription.FormatString(tldEntity.Name)
                };

                return result;

            }

        }



        public DomainTLDDto GetTLDDetails(int tldId)
        {
            using (UnitOfWorkScope unitOfWorkScope = new UnitOfWorkScope(new ZenneRelUnitOfWork(), System.Data.IsolationLevel.ReadUncommitted))
            {
                var query = _domainTLDRepository.FetchAllAsQuerable().Where(r => r.Id == tldId).FirstOrDefault();

                var result = Mapper.Map<DomainTLDDto>(query);
                
                return result;
            }
        }


 
    }

}
