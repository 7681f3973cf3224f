using BRARENEX.Workflow.Apis.Models.Shared;
namespace BRARENEX.Workflow.Apis.Transactions
{
    using Models.Ticket;
    using Transactions.Interfaces;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net;
    using Services;
    using System.Linq;
    using BRARENEX.Workflow.Services;
    using DAL.Models;
    using Services.Interfaces;
    using Common.Helpers;
    using DAL;
    using Common.Constants;
    using Common.Provisioning.Dtos;

    /// <summary>
    /// Defines the <see cref="TicketTransaction" />
    /// </summary>
    public class TicketTransaction : TransactionBase, ITicketTransaction
    {
        /// <summary>
        /// The GetAllTickets
        /// </summary>
        /// <param name="input">The input<see cref="TicketSearchDto"/></param>
        /// <returns>The <see cref="TicketsDto"/></returns>
        public TicketsDto GetAllTickets(TicketSearchDto input)
        {
            var url = Services.Constants.TicketUrl + input.GetSearchCriteria();
            var response = HttpService.GetService(url, input.Token);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;

            var result = response.HttpResponseMessage.Content.ReadAsAsync<TicketsDto>().Result;
            return result;
        }

        /// <summary>
        /// The GetTicketDetail
        /// </summary>
        /// <param name="ticketId">The ticketId<see cref="int"/></param>
        /// <returns>The <see cref="TicketDto"/></returns>
        public TicketDto GetTicketDetail(int ticketId)
        {
            
            var url = string.Format(Services.Constants.TicketUrl + "/" + ticketId);
            var response = HttpService.GetService(url);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;

            return response.HttpResponseMessage.Content.ReadAsAsync<TicketDto>().Result;
        }

        /// <summary>
        /// The DeleteTicket
        /// </summary>
        /// <param name="ticketId">The ticketId<see cref="int"/></param>
        /// <param name="userId">The userId<see cref="int"/></param>
        /// <returns>The <see cref="StatusDto"/></returns>
        public StatusDto DeleteTicket(int ticketId, int userId)
        {
            var url = string.Format($"{Services.Constants.TicketUrl}/{ticketId}?deletedBy={userId}");
            var response = HttpService.DeleteService(url);

            var status = new StatusDto
            {
                Status = true, Message = Messages.TicketRegisterSuccess
            };

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
            {
                status.Status = false;
                status.Message = Messages.TicketRegisterFail;
            }

            return status;
        }

        /// <summary>
        /// The AddTicket
        /// </summary>
        /// <param name="input">The input<see cref="TicketDto"/></param>
        /// <returns>The <see cref="TicketDto"/></returns>
        public TicketDto AddTicket(TicketDto input)
        {
            var url = string.Format(Services.Constants.TicketUrl);
            var response = HttpService.PostService(url, input);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;

            return response.HttpResponseMessage.Content.ReadAsAsync<TicketDto>().Result;
        }

        /// <summary>
        /// The UpdateTicket
        /// </summary>
        /// <param name="input">The input<see cref="TicketDto"/></param>
        /// <returns>The <see cref="TicketDto"/></returns>
        public TicketDto UpdateTicket(TicketDto input)
        {
            var url = string.Format(Services.Constants.TicketUrl + "/" + input.TicketId);
            var response = HttpService.PutService(url, input);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;
            return response.HttpResponseMessage.Content.ReadAsAsync<TicketDto>().Result;

        }

        /// <summary>
        /// The ReplyTicket
        /// </summary>
        /// <param name="input">The input<see cref="TicketResponseDto"/></param>
        /// <returns>The <see cref="TicketResponseDto"/></returns>
        public TicketResponseDto ReplyTicket(TicketResponseDto input)
        {
            var url = string.Format(Common.Provisioning.Services.Constants.TicketReply);
            var response = HttpService.PostService(url, input);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;
            return response.HttpResponseMessage.Content.ReadAsAsync<TicketResponseDto>().Result;
        }

        /// <summary>
        /// The GetTicketReply
        /// </summary>
        /// <param name="ticketId">The ticketId<see cref="int"/></param>
        /// <returns>The <see cref="TicketResponsesDto"/></returns>
        public TicketResponsesDto GetTicketReply(int ticketId)
        {
            var url = string.Format(Common.Provisioning.Services.Constants.TicketReply + $"/{ticketId}");
            var response = HttpService.GetService(url);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;

            return response.HttpResponseMessage.Content.ReadAsAsync<TicketResponsesDto>().Result;
        }

        /// <summary>
        /// The AddCategory
        /// </summary>
        /// <param name="input">The input<see cref="CategoryDto"/></param>
        /// <returns>The <see cref="CategoryDto"/></returns>
        public CategoryDto AddCategory(CategoryDto input)
        {
            var url = string.Format(Common.Provisioning.Services.Constants.Category);
            var response = HttpService.PostService(url, input);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;
            return response.HttpResponseMessage.Content.ReadAsAsync<CategoryDto>().Result;
        }

        /// <summary>
        /// The DeleteCategory
        /// </summary>
        /// <param name="categoryId">The categoryId<see cref="int"/></param>
        /// <param name="userId">The userId<see cref="int"/></param>
        /// <returns>The <see cref="StatusDto"/></returns>
        public StatusDto DeleteCategory(int categoryId, int userId)
        {
            var url = string.Format(Common.Provisioning.Services.Constants.Category + $"/{categoryId}?deletedBy={userId}");
            var response = HttpService.DeleteService(url);

            var status = new StatusDto
            {
                Status = true, Message = Messages.CategoryDeleteSuccess
            };

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
            {
                status.Status = false;
                status.Message = Messages.CategoryDeleteFail;
            }

            return status;
        }

        /// <summary>
        /// The GetAllCategory
        /// </summary>
        /// <returns>The <see cref="CategoriesDto"/></returns>
        public CategoriesDto GetAllCategory()
        {
            var url = Common.Provisioning.Services.Constants.Category;
            var response = HttpService.GetService(url);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;
            return response.HttpResponseMessage.Content.ReadAsAsync<CategoriesDto>().Result;
        }

        /// <summary>
        /// The GetCategoryDetail
        /// </summary>
        /// <param name="categoryId">The categoryId<see cref="int"/></param>
        /// <returns>The <see cref="CategoryDto"/></returns>
        public CategoryDto GetCategoryDetail(int categoryId)
        {
            var url = Common.Provisioning.Services.Constants.Category + "/" + categoryId;
            var response = HttpService.GetService(url);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;
            return response.HttpResponseMessage.Content.ReadAsAsync<CategoryDto>().Result;
        }

        /// <summary>
        /// The AddTicketAttachment
        /// </summary>
        /// <param name="input">The input<see cref="AttachmentsDto"/></param>
        /// <returns>The <see cref="AttachmentsDto"/></returns>
        public AttachmentsDto AddTicketAttachment(AttachmentsDto input)
        {
            var url = $"{Common.Provisioning.Services.Constants.TicketAttachment}";
            var response = HttpService.PostService(url, input);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;

            return response.HttpResponseMessage.Content.ReadAsAsync<AttachmentsDto>().Result;
        }

        /// <summary>
        /// The GetAllAttachments
        /// </summary>
        /// <param name="ticketId">The ticketId<see cref="int"/></param>
        /// <returns>The <see cref="AttachmentsDto"/></returns>
        public AttachmentsDto GetAllAttachments(int ticketId)
        {
            var url = $"{Common.Provisioning.Services.Constants.TicketAttachment}?ticketId={ticketId}";
            var response = HttpService.GetService(url);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;

            return response.HttpResponseMessage.Content.ReadAsAsync<AttachmentsDto>().Result;
        }

        /// <summary>
        /// The GetAttachmentData
        /// </summary>
        /// <param name="attachmentId">The attachmentId<see cref="int"/></param>
        /// <returns>The <see cref="AttachmentDto"/></returns>
        public AttachmentDto GetAttachmentData(int attachmentId)
        {
            var url = $"{Common.Provisioning.Services.Constants.TicketAttachment}/{attachmentId}";
            var response = HttpService.GetService(url);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;
            return response.HttpResponseMessage.Content.ReadAsAsync<AttachmentDto>().Result;
        }

        /// <summary>
        /// The ListStats
        /// </summary>
        /// <param name="statsSearchDto">The statsSearchDto<see cref="StatsSearchDto"/></param>
        /// <returns>The <see cref="TroubleTicketsStatsDto"/></returns>
        public TroubleTicketsStatsDto ListStats(StatsSearchDto statsSearchDto)
        {
            using (var scope = UowProvider.CreateUnitOfWork())
            {
                var records = new List<int>();
                var trangularHiringStatusGroupItems = statsSearchDto.TroubleTicketsTangteryGroup.GroupItems.ToList();
                var opinionStatusGroupItems = statsSearchDto.TroubleTicketsTangteryGroup.GroupItems.ToList();
                var insuranceStatusGroupItems = statsSearchDto.TroubleTicketsTangteryGroup.GroupItems.ToList();

                #region Top Cards Calculations

                if (statsSearchDto?.TopCardFiltering?.GroupItems?.Any() == true)
                {
                    if (statsSearchDto.TopCardFiltering.GroupItems?.Any() == true)
                    {
                        foreach (var item in statsSearchDto.TopCardFiltering.GroupItems)
                        {
                            switch (item.Id)
                            {
                                case 1:
                                    var newClientsOpinionStatus = OpinionStatusDal.IsNewClient(item.Id);
                                    records.AddRange(DAL.Methods.GetColumnDataBaseOnRecordId<OpinionStatus, int?>(newClientsOpinionStatus,
                                        nameof(OpinionStatus.RequestId)));
                                    break;

                                case 2:
                                    var newClientsTriangularHiringStatus = TriangularHiringStatusDal.IsNewClient(item.Id);
                                    records.AddRange(DAL.Methods.GetColumnDataBaseOnRecordId<TriangularHiringStatus, int?>(newClientsTriangularHiringStatus,
                                        nameof(TriangularHiringStatus.RequestId)));
                                    break;

                                case 3:
                                    var newClientInsurance = InsuranceStatusDal.IsNewClient(item.Id);
                                    records.AddRange(DAL.Methods.GetColumnDataBaseOnRecordId<InsuranceStatus, int?>(newClientInsurance,
                                        nameof(InsuranceStatus.RequestId)));
                                    break;

                                case 4:
                                    var pendingProcessesOpinionStatus = OpinionStatusDal.IsPendingProcess(item.Id);
                                    records.AddRange(DAL.Methods.GetColumnDataBaseOnRecordId<OpinionStatus, int?>(pendingProcessesOpinionStatus,
                                        nameof(OpinionStatus.RequestId)));
                                    break;

                                case 5:
                                    var pendingProcessesTrangularHiringStatus = TriangularHiringStatusDal.IsPendingProcess(item.Id);
                                    records.AddRange(DAL.Methods.GetColumnDataBaseOnRecordId<TriangularHiringStatus, int?>(pendingProcessesTrangularHiringStatus,
                                        nameof(TriangularHiringStatus.RequestId)));
                                    break;

                                case 6:
                                    var insurancePendingProcess = InsuranceStatusDal.IsPendingProcess(item.Id);
                                    records.AddRange(DAL.Methods.GetColumnDataBaseOnRecordId<InsuranceStatus, int?>(insurancePendingProcess,
                                        nameof(InsuranceStatus.RequestId)));
                                    break;
                            }
                        }
                    }

                    records = records.Distinct().ToList();
                }

                #endregion

                #region Insurance Section

                if (statsSearchDto.InsuranceScope?.GroupItems?.Any() == true)
                {
                    statsSearchDto.InsuranceScope.GroupItems = statsSearchDto.InsuranceScope.GroupItems.FindAll(item => item.IsSelected);
                    if (statsSearchDto?.InsuranceScope?.GroupItems?.Any() == true)
                    {
                        //Set default value and pick from form
                        insuranceStatusGroupItems = statsSearchDto.InsuranceScope.GroupItems.ToList();
                    }
                }

                if (statsSearchDto?.InsuranceDateRange?.RangeItems?.Any() == true)
                {
                    statsSearchDto.InsuranceDateRange.RangeItems = statsSearchDto.InsuranceDateRange.RangeItems.FindAll(item => item.IsSelected);

                    if (statsSearchDto?.InsuranceDateRange?.RangeItems?.Any() == true)
                    {
                        var insurance = (int)OpportunityTypeEnum.Insurance;
                        InsuranceStatusDal.ClientBindUsingDateRange(statsSearchDto.InsuranceDateRange.RangeItems[0].DateRangeFrom, statsSearchDto.InsuranceDateRange.RangeItems[0].DateRangeTo, insurance);
                        records = Methods.GetColumnDataBaseOnRecordId<InsuranceStatus, int?>(InsuranceStatusDal.GetData(), nameof(InsuranceStatus.RequestId));
                    }


                    if (statsSearchDto?.InsuranceProductGroup?.GroupItems?.Any() == true && records.Any())
                    {
                        var insuranceTypeGroupItems = statsSearchDto.InsuranceProductGroup.GroupItems.FindAll(item => item.IsSelected);
                        var insuranceGroup = insuranceStatusGroupItems.Find(item => item.Id == 1);

                        if (insuranceTypeGroupItems.Any() && insuranceGroup?.IsSelected == true)
                        {
                            var data = statsSearchDto.Get(statsSearchDto.InsuranceProductGroup.GroupItems, prop => prop.InsuranceComapny);
                            InsuranceStatusDal.ClientBindUsingInsuranceProducts(data, records);
                        }
                    }

                    if (statsSearchDto?.InsuranceScopeProductGroup?.GroupItems?.Any() == true && records.Any())
                    {
                        var scopeTypeGroupItems = statsSearchDto.InsuranceScopeProductGroup.GroupItems.FindAll(item => item.IsSelected);
                        var insuranceScope = insuranceStatusGroupItems.Find(item => item.Id == 2);

                        if (scopeTypeGroupItems.Any() && insuranceScope?.IsSelected == true)
                        {
                            var firstLastItemIds = scopeTypeGroupItems.First().GetMatchingListItemIds(scopeTypeGroupItems.Last().ItemId.GetValueOrDefault(), insuranceScope.Items);
                            InsuranceStatusDal.ClientBindUsingInsuranceLocation(records, firstLastItemIds.First, firstLastItemIds.Second);
                        }
                    }

                    if (statsSearchDto?.SelectedInsuranceCount?.IsSelected == true)
                    {
                        InsuranceStatusDal.GetNoOfPersons(statsSearchDto.SelectedInsuranceCount.NoOfPersons);
                    }

                    if (statsSearchDto?.InsuranceGroupCount?.IsSelected == true)
                    {
                        InsuranceStatusDal.GetGroupCount(statsSearchDto.InsuranceGroupCount.NoGroups);
                    }
                }

                #endregion

                #region Opinion Section

                if (statsSearchDto?.OpinionScope?.GroupItems?.Any() == true)
                {
                    statsSearchDto.OpinionScope.GroupItems = statsSearchDto.OpinionScope.GroupItems.FindAll(item => item.IsSelected == true);
                    if (statsSearchDto?.OpinionScope?.GroupItems?.Any() == true)
                    {
                        //Set default value and pick from form
                        opinionStatusGroupItems = statsSearchDto.OpinionScope.GroupItems.ToList();
                    }
                }

                if (statsSearchDto?.OpinionDateRange?.RangeItems?.Any() == true)
                {
                    statsSearchDto.OpinionDateRange.RangeItems = statsSearchDto.OpinionDateRange.RangeItems.FindAll(item => item.IsSelected == true);


                    if (statsSearchDto?.OpinionDateRange?.RangeItems?.Any() == true)
                    {
                        var opinion = (int)OpportunityTypeEnum.Opinion;
                        OpinionStatusDal.ClientBindUsingDateRange(statsSearchDto.OpinionDateRange.RangeItems[0].DateRangeFrom,
                            statsSearchDto.OpinionDateRange.RangeItems[0].DateRangeTo, opinion);
                        records = Methods.GetColumnDataBaseOnRecordId<OpinionStatus, int?>(OpinionStatusDal.GetData(), nameof(OpinionStatus.RequestId));

                    }
                    if (statsSearchDto?.OpinionTypeGroup?.GroupItems?.Any() == true && records.Any())
                    {
                        var opinionTypeGroupItems = statsSearchDto.OpinionTypeGroup.GroupItems.FindAll(item => item.IsSelected);
                        var opinionGroup = opinionStatusGroupItems.Find(item => item.Id == 1);

                        if (opinionTypeGroupItems.Any() && opinionGroup?.IsSelected == true)
                        {
                            var data = statsSearchDto.Get(statsSearchDto.OpinionTypeGroup.GroupItems, prop => prop.TreatyClassGroup);
                            OpinionStatusDal.ClientBindUsingInsuranceProducts(data, records);
                        }
                    }

                    if (statsSearchDto?.OpinionScopeTypeGroup?.GroupItems?.Any() == true && records.Any())
                    {
                        var scopeTypeGroupItems = statsSearchDto.OpinionScopeTypeGroup.GroupItems.FindAll(item => item.IsSelected);
                        var opinionScopeGroup = opinionStatusGroupItems.Find(item => item.Id == 2);

                        if (scopeTypeGroupItems.Any() && opinionScopeGroup?.IsSelected == true)
                        {
                            var firstLastItemIds = scopeTypeGroupItems.First().GetMatchingListItemIds(scopeTypeGroupItems.Last().ItemId.GetValueOrDefault(),
                                opinionScopeGroup.Items);
                            OpinionStatusDal.ClientBindUsingInsuranceLocation(records, firstLastItemIds.First,
                                firstLastItemIds.Second);
                        }
                    }
                    if (statsSearchDto?.SelectedOpinionCount?.IsSelected == true)
                    {
                        OpinionStatusDal.GetOpinionClaims(statsSearchDto.SelectedOpinionCount.OpinionClaims);
                    }
                }

                #endregion

                #region Triangular Hiring Section

                if (statsSearchDto.TriangularHiringScope?.GroupItems?.Any() == true)
                {
                    statsSearchDto.TriangularHiringScope.GroupItems = statsSearchDto.TriangularHiringScope.GroupItems.FindAll(item => item.IsSelected == true);
                    if (statsSearchDto?.TriangularHiringScope?.GroupItems?.Any() == true)
                    {
                        //Set default value and pick from form
                        trangularHiringStatusGroupItems = statsSearchDto.TriangularHiringScope.GroupItems.ToList();
                    }
                }

                if (statsSearchDto?.TriangularHiringDateRange?.RangeItems?.Any() == true)
                {
                    statsSearchDto.TriangularHiringDateRange.RangeItems = statsSearchDto.TriangularHiringDateRange.RangeItems.FindAll(item => item.IsSelected == true);

                    if (statsSearchDto?.TriangularHiringDateRange?.RangeItems?.Any() == true)
                    {
                        var triangularHiring = (int)OpportunityTypeEnum.TriangularHiring;
                        TriangularHiringStatusDal.ClientBindUsingDateRange(statsSearchDto.TriangularHiringDateRange.RangeItems[0].DateRangeFrom, statsSearchDto.TriangularHiringDateRange.RangeItems[0].DateRangeTo, triangularHiring);
                        records = Methods.GetColumnDataBaseOnRecordId<TriangularHiringStatus, int?>(TriangularHiringStatusDal.GetData(), nameof(TriangularHiringStatus.RequestId));
                    }

                    if (statsSearchDto?.TriangularHiringImmigrationGroup?.GroupItems?.Any() == true && records.Any())
                    {
                        var triangularHiringTypeGroupItems = statsSearchDto.TriangularHiringImmigrationGroup.GroupItems.FindAll(item => item.IsSelected);
                        var triangularHiringGroup = trangularHiringStatusGroupItems.Find(item => item.Id == 1);

                        if (triangularHiringTypeGroupItems.Any() && triangularHiringGroup?.IsSelected == true)
                        {
                            var data = statsSearchDto.Get(statsSearchDto.TriangularHiringImmigrationGroup.GroupItems, prop => prop.TreatyClassGroup);
                            TriangularHiringStatusDal.ClientBindUsingInsuranceProducts(data, records);
                        }
                    }

                    if (statsSearchDto?.TriangularHiringJourneyGroup?.GroupItems?.Any() == true && records.Any())
                    {
                        var scopeTypeGroupItems = statsSearchDto.TriangularHiringJourneyGroup.GroupItems.FindAll(item => item.IsSelected);
                        var triangularHiringGroup = trangularHiringStatusGroupItems.Find(item => item.Id == 2);

                        if (scopeTypeGroupItems.Any() && triangularHiringGroup?.IsSelected == true)
                        {
                            var firstLastItemIds = scopeTypeGroupItems.First().GetMatchingListItemIds(
                                scopeTypeGroupItems.Last().ItemId.GetValueOrDefault(),
                                triangularHiringGroup.Items);
                            TriangularHiringStatusDal.ClientBindUsingInsuranceLocation(records, firstLastItemIds.First, firstLastItemIds.Second);
                        }
                    }
                }

                #endregion

                var insuranceIds = statsSearchDto.GetMatchingList(insuranceStatusGroupItems, records);
                var opinionIds = statsSearchDto.GetMatchingList(opinionStatusGroupItems, records);
                var triangularHiringIds = statsSearchDto.GetMatchingList(trangularHiringStatusGroupItems, records);

                return new TroubleTicketsStatsDto
                {
                    TotalRequestIds = records,
                    InsuranceStatusDto = statsSearchDto.MapInsuranceStatus(insuranceIds),
                    OpinionStatusDto = statsSearchDto.MapOpinionStatus(opinionIds),
                    TriangularHiringStatusDto = statsSearchDto.MapTriangularHiringStatus(triangularHiringIds)
                };
            }
        }
    }
}
