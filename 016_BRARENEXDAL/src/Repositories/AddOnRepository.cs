/*
 * Reads and writes subscription add-on rows through PostgreSQL stored procedures, with one
 * procedure per operation. Each method fills a SqlHelperParameterCollection, creates its own
 * connection in a using block and passes both to a new SQLHelper. The class therefore keeps no
 * state between calls, and the connection is disposed when the method returns. Writes return the
 * row id that the procedure puts into an output parameter. Reads turn each DataRow into an Addon.
 * A second Delete overload works on a whole subscription instead of on one add-on id.
 */
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Core.SQLHelpers;
using BRARENEX.DAL.Entities;
using System;
using System.Data;
using Npgsql;
using System.Linq;

namespace BRARENEX.DAL.Repositories
{
    /// <summary>
    /// The two Delete overloads differ only in their parameter lists: an id with a deleting user
    /// removes one add-on, and an Addon argument runs the subscription-wide cleanup.
    /// </summary>
    public class AddOnRepository : RepositoryBase, IRepositoryNew<Addon>, IRepository<Addon>
    {
        public AddOnRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(Addon obj)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                spHelper.Add("@SubscriptionAddonsId", obj.Id);
                spHelper.Add("@SubscriptionId", obj.SubscriptionId);
                spHelper.Add("@AddOnType", obj.AddOnType);
                spHelper.Add("@Quantity", obj.Quantity);
                spHelper.Add("@PlanExpiryDate", obj.PlanExpiryDate);
                // The procedure fills this Int32 output parameter, and it is read back after the
                // call as the return value. Add and update share one procedure, so the current Id
                // is sent along with the data.
                spHelper.Add("@NewSubscriptionAddOnId", dbType: DbType.Int32, direction: ParameterDirection.Output);

                // The audit parameter @CreatedBy takes its value from the entity's AddedBy
                // property.
                spHelper.Add("@CreatedBy", obj.AddedBy);

                SQLHelper sqlHelper = new SQLHelper();
                sqlHelper.RunSPwithTransaction(conn, "spAddOrUpdateSubscriptionAddOnsAndCalculateCost", spHelper);
                return spHelper.GetInt32("@NewSubscriptionAddOnId").Value;
            }
        }
        /// <summary>
        /// Removes one add-on by its id and passes the deleting user to the procedure. The method
        /// returns nothing and checks no result.
        /// </summary>
        public void Delete(int id, int deletedBy)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                spHelper.Add("@SubscriptionAddOnId", id);
                spHelper.Add("@DeletedBy", deletedBy);

                SQLHelper sqlHelper = new SQLHelper();
                sqlHelper.RunSP(conn, "spDeleteSubscriptionAddOns", spHelper);
            }
        }

        public Addon Get(int id)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                spHelper.Add("@SubscriptionAddOnId", id);

                SQLHelper sqlHelper = new SQLHelper();
                var dt = sqlHelper.RunSPGetTable(conn, "spGetSubscriptionAddon", spHelper);

                // SingleOrDefault gives the default value when the procedure returns no rows. It
                // throws InvalidOperationException when more than one row comes back.
                return (from DataRow dr in dt.Rows
                        select new Addon
                        {
                            Id =GetInt(dr,"SubscriptionAddonId"),
                            SubscriptionId = GetInt(dr, "SubscriptionId"),
                            AddOnType = GetInt(dr, "AddOnType"),                            
                            Quantity = GetInt(dr, "Quantity"),
                            PlanExpiryDate = GetDateTime(dr,"PlanExpiryDate")
                        }).SingleOrDefault();
            }
        }

        public EntityCollection<Addon> List(Addon creteria)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                spHelper.Add("@SubscriptionId", creteria.SubscriptionId);
                // Zero means no add-on filter: an Id of 0 is sent as DBNull, while an Id of 5 is
                // sent as 5. The cast to object gives both branches of the conditional the same
                // type.
                spHelper.Add("@SubscriptionAddOnId", creteria.Id == 0 ? (object)DBNull.Value : creteria.Id);

                // The criteria object also carries the sort and page settings, which the
                // base-class helpers add to the same parameter collection.
                AddOrderBy(spHelper, creteria);
                AddPaging(spHelper, creteria);

                SQLHelper sqlHelper = new SQLHelper();

                int totalRecords;
                // totalRecords is filled through the out argument and copied onto every mapped
                // Addon, so each item on the page carries the same count.
                var dt = sqlHelper.RunSPGetTable(conn, "spListPagedSubscriptionAddons", spHelper, out totalRecords);

                return new EntityCollection<Addon>(from DataRow dr in dt.Rows
                                                   select new Addon
                                                   {
                                                       Id = GetInt(dr, "SubscriptionAddOnId"),
                                                       SubscriptionId = GetInt(dr, "SubscriptionId"),
                                                       AddOnType = GetInt(dr,"AddOnType"),                                                       
                                                       Quantity = GetInt(dr,"Quantity"),
                                                       PlanExpiryDate = GetDateTime(dr,"PlanExpiryDate"),
                                                       TotalRecords = totalRecords
                                                   });
            }
        }

        /// <summary>
        /// Deletes by subscription instead of by add-on id. It reads only SubscriptionId and
        /// AddOnCleanup from the input and hands them to the downgrade cleanup procedure.
        /// </summary>
        public void Delete(Addon input)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                spHelper.Add("@SubscriptionId", input.SubscriptionId);
                spHelper.Add("@AddOnCleanup", input.AddOnCleanup);               

                SQLHelper sqlHelper = new SQLHelper();
                sqlHelper.RunSP(conn, "spDeleteSubscriptionOnDowngradeExcessAddonQuantity", spHelper);
            }
        }
    }
}
