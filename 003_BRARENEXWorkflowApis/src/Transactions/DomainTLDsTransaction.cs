/*
 * Lists, adds, updates, deletes and reads TLD records along with their per-year registration and
 * renewal price rows. Each public method opens its own UnitOfWorkScope at ReadUncommitted, and the
 * repository properties resolve through UnitOfWorkScope.Current whenever they are read, so they
 * are used inside that open scope. Add and update write the TLD row, then replace its price rows
 * through SavePrices, then commit with one SaveChanges. Update can also notify the endpoints
 * service of a new name and re-price the TLD's ordered domains from the promotions endpoint. Those
 * follow-up steps run after the main commit, so their failures do not undo it.
 */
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
using BRARENEX.Workflow.Apis.Models.DomainTLDs;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Provisioning.Dtos.Endoints;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Utilities;


namespace BRARENEX.Workflow.Apis.Transactions
{
    public class DomainTLDsTransaction : TransactionBase, IDomainTLDsTransaction
    {

        public IEndpointsTransaction Endpoints { get; set; } = new EndpointsTransaction();

        /// <summary>
        /// The open unit of work of the call and the TLDs and ordered domains in it.
        /// </summary>
        private UnitOfWorkScope _unitOfWork => UnitOfWorkScope.Current;
        /// <summary>
        /// Neither repository is cached: each read fetches it again from whatever scope is current.
        /// </summary>
        private Repository<DomainTLDs> _domainTLDRepository => _unitOfWork.Repository<DomainTLDs>();
        private Repository<DomainList> _domainListRepository => _unitOfWork.Repository<DomainList>();


        public DomainTLDsDto GetAllDomainTLDs(DomainTLDSearchDto searchDto)
        {
            using (UnitOfWorkScope unitOfWorkScope = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                // Every query below starts from undeleted rows only.
                var query = _domainTLDRepository.AsQueryable().Where(r => !r.IsDeleted);


                // "!= true" keeps rows whose flag is false or null.
                query = query.Where(r => r.IsMissingDLD != true);


                if (searchDto.SearchString != null)
                {
                    // This is a substring match, so "co" finds ".com" and ".co.uk".
                    query = query.Where(r => r.TLDName.Contains(searchDto.SearchString));
                }

                // Only one ordering applies, with IsAZ checked first, then IsZA, then
                // IsUpdatedCount. When none is set, the newest inserted rows come first.
                if (searchDto.IsAZ == true)
                {
                    query = query.OrderBy(r => r.TLDName);
                }
                else if (searchDto.IsZA == true)
                {
                    query = query.OrderByDescending(r => r.TLDName);
                }
                else if (searchDto.IsUpdatedCount == true)
                {
                    query = query.OrderByDescending(r => r.UpdatedCount);
                }
                else query = query.OrderByDescending(r => r.InsertedDate);

                // The count is taken before paging, so TotalRecords is the full number of matches
                // rather than the page size.
                var count = query.Count();
                searchDto.EnsureValidRange();
                // For example, page 3 with a page size of 20 skips 40 rows and takes 20.
                query = query.Skip((searchDto.CurrentPage - 1) * searchDto.PageSize).Take(searchDto.PageSize);
                var result = AutoMapper.Mapper.Map<DomainTLDsDto>(query.ToList());
                result.TotalRecords = count;
                // each TLD's prices as the TLD form keeps them: its one-year registration and renewal price rows
                foreach (var tld in result.DomainTLDs)
                {
                    // Leading dots are stripped before the price lookup, so ".com" is priced as
                    // "com". A null name is priced as an empty string.
                    tld.Price = DomainHelper.GetDomainPriceApi((tld.TLDName ?? string.Empty).TrimStart('.'), 0, 0, ServiceTypes.DomainPurchase);
                    tld.RenewalPrice = DomainHelper.GetDomainPriceApi((tld.TLDName ?? string.Empty).TrimStart('.'), 0, 0, ServiceTypes.DomainAnnualRenewal);
                }
                return result;
            }
        }



        /// <summary>
        /// Inserts a new TLD row, registers its name with the endpoints price service and stores
        /// the form's price rows. It returns the same DTO with the generated TLDId.
        /// </summary>
        public DomainTLDDto AddTLD(DomainTLDDto tldDto)
        {
            using (UnitOfWorkScope unitOfWorkScope = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {

                // AutoMapper builds the entity, and the lines below set these fields from the DTO
                // explicitly.
                var modelMapped = AutoMapper.Mapper.Map<DomainTLDs>(tldDto);

                modelMapped.TLDName = tldDto.TLDName;
                modelMapped.Description = tldDto.Description;
                modelMapped.IsActive = tldDto.IsActive;
                modelMapped.IsStarred = tldDto.IsStarred;
                // the TLDs list shows the registrar the TLD is sold through by its name
                modelMapped.DomainRegistrar = _unitOfWork.Repository<DomainRegistrants>().FirstOrDefault(r => r.DomainRegId == tldDto.DomainRegId)?.RegistrantName;

                // The endpoint call comes before the insert, so if it throws, no TLD row is
                // written.
                Endpoints.AddDomainPrices(new DomainTLDPriceDto
                {
                    TLDName = tldDto.TLDName
                });

                _domainTLDRepository.Insert(modelMapped);
                SavePrices(modelMapped, tldDto.TLDPrices);
                _unitOfWork.SaveChanges();

                // The id is read after SaveChanges, when the inserted row has been written.
                tldDto.TLDId = modelMapped.TLDId;

                return tldDto;

            }

        }




        /// <summary>
        /// Writes the form's values onto an existing TLD, replaces its price rows and runs the
        /// follow-up syncs. The caller must pass the TLDId of an undeleted row: otherwise tldEntity
        /// is null and the first use of it throws.
        /// </summary>
        public DomainTLDDto UpdateTLD(DomainTLDDto tldDto)
        {
            using (UnitOfWorkScope unitOfWorkScope = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {

                var tldEntity = _domainTLDRepository.AsQueryable().Where(t => !t.IsDeleted && t.TLDId == tldDto.TLDId).FirstOrDefault();

                bool isNewTLD = false;
                // This runs before the rename is saved. Renaming ".com" to ".net" when no ".net"
                // row exists gives true, while keeping the same name gives false because the row
                // itself matches. The name comparison ignores case.
                if (!_domainTLDRepository.AsQueryable().Any(t => !t.IsDeleted && t.TLDName.ToLower() == tldDto.TLDName.ToLower()))
                {
                    isNewTLD = true;
                }


                string oldTLD = tldEntity.TLDName;


                tldEntity.TLDName = tldDto.TLDName;
                tldEntity.Price = tldDto.Price;
                tldEntity.RenewalPrice = tldDto.RenewalPrice;
                tldEntity.MaxYear = tldDto.MaxYear;
                tldEntity.MinYear = tldDto.MinYear;
                tldEntity.TransferPrice = tldDto.TransferPrice;
                tldEntity.RestoreCost = tldDto.RestoreCost;
                tldEntity.Description = tldDto.Description;
                tldEntity.IsActive = tldDto.IsActive;
                tldEntity.IsStarred = tldDto.IsStarred;
                // This counter is what the IsUpdatedCount ordering in GetAllDomainTLDs sorts on.
                tldEntity.UpdatedCount = tldEntity.UpdatedCount + 1;
                var isSyncTransferDomainPricingWithTLD = false;

                // The transfer flag is copied only when it differs, and the change is remembered.
                if (tldDto.Transfer != tldEntity.Transfer)
                {

                    tldEntity.Transfer = tldDto.Transfer;
                    isSyncTransferDomainPricingWithTLD = true;
                }

                var isSyncDomainsInList = false;
                // The stored flag is set only when the form sends true; a false or null from the
                // form leaves the stored value as it is.
                if (tldDto.IsSyncDomainsInList == true)
                {
                    tldEntity.IsSyncDomainsInList = tldDto.IsSyncDomainsInList;
                    isSyncDomainsInList = true;

                }

                // The entity and its price rows are committed together here, before any endpoint
                // work, so later failures leave this update in place.
                _domainTLDRepository.Update(tldEntity);
                SavePrices(tldEntity, tldDto.TLDPrices);
                _unitOfWork.SaveChanges();


                // The new name is registered with the endpoints price service. Any exception is
                // swallowed, so the update still returns normally.
                if (isNewTLD == true)
                {
                    try
                    {
                        Endpoints.AddDomainPrices(new DomainTLDPriceDto
                        {
                            TLDName = tldDto.TLDName
                        });
                        _unitOfWork.SaveChanges();
                    }
                    catch { }
                }
                if (isSyncTransferDomainPricingWithTLD == true)
                {
                    try
                    {
                        var tld = _domainTLDRepository.AsQueryable().Where(r => !r.IsDeleted && r.TLDId == tldDto.TLDId).FirstOrDefault();

                        _unitOfWork.SaveChanges();
                    }
                    catch { }

                }
                if (isSyncDomainsInList == true)
                {

                    // Only list entries that belong to an order are re-priced.
                    var domainList = _domainListRepository.AsQueryable().Where(t => t.DomainTLDId == tldDto.TLDId && t.OrderId != null).ToList();
                    foreach (var item in domainList)
                    {
                        // Each item has its own try. If one item throws (for example a null
                        // OperationType, or no price row matching the TLD), that item's Update and
                        // SaveChanges are skipped and the loop moves on.
                        try
                        {
                            if (item.OperationType.ToLower() == "restore")
                            {


                                // RestoreCost from the form is the fallback, kept unless a
                                // promotion price is found below.
                                item.SalePrice = tldDto.RestoreCost;

                                // The request asks for a single period, with minimum and maximum
                                // both set to the item's PeriodYear, and the TLD name without
                                // dots.
                                NameComPromotionPriceRequestDto completePromotionsPricesRequestDto = new NameComPromotionPriceRequestDto();
                                completePromotionsPricesRequestDto.FilterByPricingArray = new List<NameComRequestFilterByPricing>();
                                NameComRequestFilterByPricing nameComPromotionPriceRequestDto = new NameComRequestFilterByPricing()
                                {
                                    Tld = tldDto.TLDName.Replace(".", ""),
                                    MinPeriod = item.PeriodYear,
                                    MaxPeriod = item.PeriodYear,
                                    PricingType = 4,
                                };
                                completePromotionsPricesRequestDto.FilterByPricingArray.Add(nameComPromotionPriceRequestDto);

                                // .Result blocks until the endpoint call finishes.
                                var promotionPricesResult = Endpoints.GetPromotionsPrices(completePromotionsPricesRequestDto).Result;

                                if (promotionPricesResult.PromotionsFilterResult?.FirstOrDefault()?.Prices?.Length > 0)
                                {

                                    // Takes the first filter result, finds its price row for the
                                    // dotless TLD name, and divides the restore class price by
                                    // 1000. A null class price gives null, which keeps the
                                    // fallback.
                                    var promotionItemPriceRestore = promotionPricesResult.PromotionsFilterResult?.FirstOrDefault().Prices.Where(r => r.Tld == tldDto.TLDName.Replace(".", "")).FirstOrDefault().RestorePricingClassPrice / 1000;

                                    if (promotionItemPriceRestore != null)
                                    {
                                        item.SalePrice = promotionItemPriceRestore;

                                    }



                                }


                            }

                            else if (item.OperationType.ToLower() == "transfer" && tldDto.Transfer == true)
                            {

                                // TransferPrice from the form is the fallback, replaced below when
                                // a promotion price is found.
                                item.SalePrice = tldDto.TransferPrice;

                                NameComPromotionPriceRequestDto completePromotionsPricesRequestDto = new NameComPromotionPriceRequestDto();
                                completePromotionsPricesRequestDto.FilterByPricingArray = new List<NameComRequestFilterByPricing>();
                                NameComRequestFilterByPricing nameComPromotionPriceRequestDto = new NameComRequestFilterByPricing()
                                {
                                    Tld = tldDto.TLDName.Replace(".", ""),
                                    MinPeriod = item.PeriodYear,
                                    MaxPeriod = item.PeriodYear,
                                    PricingType = 2,
                                };
                                completePromotionsPricesRequestDto.FilterByPricingArray.Add(nameComPromotionPriceRequestDto);

                                var promotionPricesResult = Endpoints.GetPromotionsPrices(completePromotionsPricesRequestDto).Result;

                                if (promotionPricesResult.PromotionsFilterResult?.FirstOrDefault()?.Prices?.Length > 0)
                                {

                                    var promotionItemPriceTransfer = promotionPricesResult.PromotionsFilterResult?.FirstOrDefault().Prices.Where(r => r.Tld == tldDto.TLDName.Replace(".", "")).FirstOrDefault().TransferPricingClassPrice / 1000;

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
                                    Tld = tldDto.TLDName.Replace(".", ""),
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

                                    // This is the same lookup as for restore, using the
                                    // registration class price divided by 1000.
                                    var promotionItemPriceRegistered = promotionPricesResult.PromotionsFilterResult?.FirstOrDefault().Prices.Where(r => r.Tld == tldDto.TLDName.Replace(".", "")).FirstOrDefault().RegistrationPricingClassPrice / 1000;

                                    if (promotionItemPriceRegistered != null)
                                    {
                                        item.SalePrice = promotionItemPriceRegistered;

                                    }



                                }



                            }

                            // Each item is committed on its own, so items saved earlier stay saved
                            // if a later one fails.
                            _domainListRepository.Update(item);
                            _unitOfWork.SaveChanges();

                        }
                        catch { }

                    }



                }

                tldDto.TLDId = tldEntity.TLDId;

                return tldDto;


            }
        }




        /// <summary>
        /// Removes an undeleted TLD by id and tells the endpoints service. It returns a status with
        /// a not-found code when no such row exists.
        /// </summary>
        public StatusDto DeleteTLD(int tldId, int apiUserId)
        {
            using (UnitOfWorkScope unitOfWorkScope = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {

                var tldEntity = _domainTLDRepository.AsQueryable().Where(r => !r.IsDeleted && r.TLDId == tldId).FirstOrDefault();


                if (tldEntity == null)
                {
                    return new StatusDto
                    {
                        IsSuccess = false,
                        StatusCode = CommonConstants.DomainTLDNotFoundCode,
                        Message = CommonConstants.DomainTLDNotFound
                    };
                }

                // The database delete is committed before the endpoint call, so an endpoint
                // failure propagates after the row is already gone.
                _domainTLDRepository.Delete(tldEntity);
                _unitOfWork.SaveChanges();

                Endpoints.DeleteDomainTLD(tldEntity);

                var result = new StatusDto
                {
                    IsSuccess = true,
                    StatusCode = CommonConstants.DomainTLDDeletedCode,
                    Message = string.Format(CommonConstants.DomainTLDDeleted, tldEntity.TLDName)
                };

                return result;

            }

        }



        /// <summary>
        /// Returns the mapped TLD with its undeleted price rows, or null when the id matches no
        /// undeleted row.
        /// </summary>
        public DomainTLDDto GetTLDDetails(int tldId)
        {
            using (UnitOfWorkScope unitOfWorkScope = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted))
            {
                var query = _domainTLDRepository.AsQueryable().Where(r => !r.IsDeleted && r.TLDId == tldId).FirstOrDefault();

                var result = AutoMapper.Mapper.Map<DomainTLDDto>(query);
                if (result != null)
                {
                    // Sorting on the bool puts registration rows (false) before renewal rows
                    // (true), and each group is ordered by year.
                    result.TLDPrices = AutoMapper.Mapper.Map<IList<DomainTLDPriceDto>>(_unitOfWork.Repository<DomainTLDPrices>()
                        .Where(p => p.TLDId == tldId && !p.IsDeleted).OrderBy(p => p.IsRenewPrice).ThenBy(p => p.Year).ToList());
                }
                return result;
            }
        }


 

        #region Private Methods

        /// <summary>
        /// Keeps the TLD's registration and renewal prices by number of years as the form sent
        /// them (none sent leaves the stored ones as they are).
        /// </summary>
        private void SavePrices(DomainTLDs tld, IList<DomainTLDPriceDto> prices)
        {
            // A null list leaves the stored rows alone, but an empty list removes all of them.
            if (prices == null)
            {
                return;
            }
            var priceRepository = _unitOfWork.Repository<DomainTLDPrices>();
            // All stored rows for the TLD are removed, whatever their IsDeleted value, and the
            // sent list is inserted in their place.
            foreach (var stored in priceRepository.Where(p => p.TLDId == tld.TLDId).ToList())
            {
                priceRepository.Delete(stored);
            }
            // Rows are inserted exactly as sent, so duplicate years are not merged. Nothing is
            // committed here: the caller's SaveChanges writes both the deletes and the inserts.
            foreach (var price in prices)
            {
                priceRepository.Insert(new DomainTLDPrices
                {
                    TLDId = tld.TLDId,
                    TLDName = tld.TLDName,
                    Year = price.Year,
                    Price = price.Price,
                    IsRenewPrice = price.IsRenewPrice
                });
            }
        }

        #endregion
    }

}
