/*
 * Maintains menu entries, each with a title, URL and parent menu id, through the stored procedures
 * named in RepositorySPNames.MenuItem. Writes run through ExecuteNonQuery, and reads run through
 * ExecuteReader, whose callback turns each row into a MenuItem.
 */
using System;
using System.Linq;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Ennumerators;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Core.Interfaces;
using System.Data;

namespace BRARENEX.DAL.Repositories
{
    public class MenuItemRepository : RepositoryBase, IRepository<MenuItem>
    {
        public MenuItemRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(MenuItem obj)
        {
            // Property and parameter names differ here: Url goes to @URL, ParentMenuItemId to
            // @ParentMenuId and AddedBy to @CrBy. MenuItemId is an InputOutput parameter so the
            // procedure can set it.
            return (Int32)ExecuteNonQuery(
                WrapSpName(RepositorySPNames.MenuItem.AddOrUpdate),
                CreateParameter<MenuItem>("@Id", obj.MenuItemId, DbType.Int32, ParameterDirection.InputOutput),
                CreateParameter("@Title", obj.Title, DbType.String),
                CreateParameter("@URL", obj.Url, DbType.String),
                CreateParameter("@ParentMenuId", obj.ParentMenuItemId, DbType.Int32),
                CreateParameter("@CrBy", obj.AddedBy, DbType.Int32)
            );
        }

        /// <summary>
        /// Both the target id and the deleting user's id are sent. The value ExecuteNonQuery
        /// returns is discarded, so callers get no row count.
        /// </summary>
        public void Delete(int id,int deletedBy)
        {
            ExecuteNonQuery(
                WrapSpName(RepositorySPNames.MenuItem.Delete),
                CreateParameter("@Id", id, DbType.Int32),
                CreateParameter("@DeBy", deletedBy, DbType.Int32)
                );
        }

        public MenuItem Get(int id)
        {
            return ExecuteReader(
                WrapSpName(RepositorySPNames.MenuItem.GetById),
                (reader) => { return new MenuItem(reader); },
                CreateParameter("@Id", id, DbType.Int32)
                ).FirstOrDefault();
        }

        public EntityCollection<MenuItem> List(MenuItem creteria)
        {
            return ExecuteReader(
                    WrapSpName(RepositorySPNames.MenuItem.List),
                    (reader) => { return new MenuItem(reader); }
                    );
        }
    }
}
