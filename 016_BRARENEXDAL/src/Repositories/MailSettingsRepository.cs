/*
 * Reads and writes mail server settings (SMTP user name, password, port, server and display name)
 * through the stored procedures named in RepositorySPNames.MailSettings. Each method builds typed
 * parameters with CreateParameter and runs them through the RepositoryBase helpers on the context
 * passed to the constructor. Read results are mapped row by row into MailSettings objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Ennumerators;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using System.Data;

namespace BRARENEX.DAL.Repositories
{
    public class MailSettingsRepository : RepositoryBase, IRepository<MailSettings>
    {
        public MailSettingsRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(MailSettings obj)
        {
            // Id is sent as InputOutput so the procedure can write a value back into it. The port
            // and CrBy are typed Int32, and the other settings are sent as strings.
            return (Int32)ExecuteNonQuery(
                            WrapSpName(RepositorySPNames.MailSettings.AddOrUpdate),
                            CreateParameter<MailSettings>("@Id",obj.Id,DbType.Int32,ParameterDirection.InputOutput),
                            CreateParameter("@SMTPUsername",obj.SMTPUsername,DbType.String),
                            CreateParameter("@SMTPPassword",obj.SMTPPassword,DbType.String),
                            CreateParameter("@SMTPPort",obj.SMTPPort,DbType.Int32),
                            CreateParameter("@SMTPServer",obj.SMTPServer,DbType.String),
                            CreateParameter("@DisplayName",obj.DisplayName,DbType.String),
                            CreateParameter("@CrBy",obj.CrBy,DbType.Int32)
                );
        }

        public void Delete(int id, int deletedBy)
        {
            ExecuteNonQuery(
                WrapSpName(RepositorySPNames.MailSettings.Delete),
                CreateParameter("@Id", id, DbType.Int32),
                CreateParameter("@DeBy", deletedBy, DbType.Int32)
                );
        }

        public MailSettings Get(int userId)
        {
            return ExecuteReader(
                    WrapSpName(RepositorySPNames.MailSettings.GetById),
                    (reader) => { return new MailSettings(reader); },
                    CreateParameter("@Id", userId, DbType.Int32)
                ).FirstOrDefault();
        }

        public EntityCollection<MailSettings> List(MailSettings creteria)
        {
            return  ExecuteReader(
                    WrapSpName(RepositorySPNames.MailSettings.List),
                    (reader) => { return new MailSettings(reader); }
                );
           
        }
    }
}
