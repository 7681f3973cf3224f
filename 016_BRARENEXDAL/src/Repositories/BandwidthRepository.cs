/*
 * Writes and lists per-account mail bandwidth and storage figures through PostgreSQL stored
 * procedures. The class is generic over T, but each working method casts T to Bandwidth, so it
 * only functions when T is Bandwidth or derives from it. AddOrUpdate returns the id from an output
 * parameter. List sends only the fields that are not -1 as filters, adds sorting and paging, and
 * turns each returned row back into T.
 */
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Core.SQLHelpers;
using BRARENEX.DAL.Entities;
using System.Data;
using Npgsql;
using System.Linq;

namespace BRARENEX.DAL.Repositories
{
    /// <summary>
    /// The constraint requires a BusinessBaseObject with a parameterless constructor but does not
    /// tie T to Bandwidth. Another T still compiles and fails only at run time, in the casts.
    /// </summary>
    public class BandwidthRepository<T> : RepositoryBase, IRepository<T>
        where T : BusinessBaseObject, new()
    {
        public BandwidthRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(T obj)
        {
            // Casting through object lets the compiler convert the type parameter to Bandwidth. At
            // run time the cast throws InvalidCastException for any T that is not a Bandwidth.
            var input = (Bandwidth)(object)obj;
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                spHelper.Add("@BandwidthId", input.Id);
                spHelper.Add("@AccountId", input.AccountId);
                spHelper.Add("@InAttachment", input.InAttachment);
                spHelper.Add("@OutAttachment", input.OutAttachment);
                spHelper.Add("@InMailCount", input.InMailCount);
                spHelper.Add("@OutMailCount", input.OutMailCount);
                spHelper.Add("@MailBoxStorageUsed", input.MailBoxStorageUsed);
                spHelper.Add("@SpamEmailBoxStorageUsed", input.SpamEmailBoxStorageUsed);
                // The procedure writes the resulting id into this output parameter, which is read
                // after the call and returned.
                spHelper.Add("@NewBandwidthId", dbType: DbType.Int32, direction: ParameterDirection.Output);

                // ExchangeLastModified is sent on write, but List does not map it back onto its
                // results.
                spHelper.Add("@ExchangeLastModified", input.ExchangeLastModified);

                SQLHelper sqlHelper = new SQLHelper();
                sqlHelper.RunSPwithTransaction(conn, "spAddUpdateBandwidth", spHelper);
                return spHelper.GetInt32("@NewBandwidthId").Value;
            }
        }

        public void Delete(int id, int deletedBy)
        {
        }

        T IRepository<T>.Get(int id)
        {
            return null;
        }


        public EntityCollection<T> List(T obj)
        {
            var bandwidth = (Bandwidth)(object)obj;
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection sqlParams = new SqlHelperParameterCollection();
                sqlParams.Add("@AccountId", bandwidth.AccountId);
                // -1 marks a field as unused, and the parameter is then left out completely. For
                // example, InAttachment = -1 sends no @InAttachment at all, while 0 sends
                // @InAttachment = 0.
                if(bandwidth.InAttachment != -1)
                    sqlParams.Add("@InAttachment", bandwidth.InAttachment);
                if(bandwidth.OutAttachment != -1)
                    sqlParams.Add("@OutAttachment", bandwidth.OutAttachment);
                if(bandwidth.InMailCount != -1)
                    sqlParams.Add("@InMailCount", bandwidth.InMailCount);
                if(bandwidth.OutMailCount != -1)
                    sqlParams.Add("@OutMailCount", bandwidth.OutMailCount);
                if(bandwidth.MailBoxStorageUsed != -1)
                    sqlParams.Add("@MailBoxStorageUsed", bandwidth.MailBoxStorageUsed);
                if (bandwidth.SpamEmailBoxStorageUsed != -1)
                    sqlParams.Add("@SpamEmailBoxStorageUsed", bandwidth.SpamEmailBoxStorageUsed);

                AddOrderBy(sqlParams, bandwidth);
                AddPaging(sqlParams, bandwidth);

                var sqlHelper = new SQLHelper();
                int totalRecords;
                // The count from the out argument is copied onto every Bandwidth built from the
                // returned rows.
                var dt = sqlHelper.RunSPGetTable(conn, "spListPagedBandwidth", sqlParams, out totalRecords);

                return new EntityCollection<T>(from DataRow dr in dt.Rows
                                               select (T)(object)new Bandwidth
                                               {
                                                   // The attachment counts are read from the columns
                                                   // InAttachments and OutAttachments, while the write
                                                   // and filter parameters use the singular names.
                                                   Id = GetInt(dr, "BandwidthId"),
                                                   AccountId = GetInt(dr, "AccountId"),
                                                   InAttachment = GetInt(dr, "InAttachments"),
                                                   OutAttachment = GetInt(dr, "OutAttachments"),
                                                   InMailCount = GetInt(dr, "InMailCount"),
                                                   OutMailCount = GetInt(dr, "OutMailCount"),
                                                   MailBoxStorageUsed = GetInt(dr, "MailBoxStorageUsed"),
                                                   SpamEmailBoxStorageUsed = GetInt(dr, "SpamEmailBoxStorageUsed"),
                                                   TotalRecords = totalRecords
                                               }) as EntityCollection<T>;
            }
        }
    }
}
