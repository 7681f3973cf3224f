/*
 * Reads and maintains navigation menu items by getting an IMenuService from a
 * UnitOfWorkScope<DatabaseEntity> and copying between the service's shapes and the API DTOs. The
 * built-in menu read also hides palette entries when the caller may not show them, and it orders
 * items by weight. Custom menu writes each run inside one transaction. The service call saves the
 * menu item first. A raw SQL batch, starting with the text of Scripts/CustomMenu.sql, then
 * replaces or clears the item's tag, location, team, care team and user link rows, and only after
 * that are SaveChanges and EndTransaction called. ToSqlId turns each related id and the creating
 * user id into a number before it is formatted into that SQL.
 */
using BRARENEX.Workflow.Apis.Helpers;
using BRARENEX.Workflow.Apis.Models.CustomMenu;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using Npgsql;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Services.Domain.Interfaces.Menu;
using BRARENEX.DAL.Services.Models.DTO;
using System.IO;
using BRARENEX.Common.Helpers;


namespace BRARENEX.Workflow.Apis.Transactions
{
    public class MenuTransaction : TransactionBase, IMenuTransaction
    {
        #region Public methods

        /// <summary>
        /// Maps each service item and its SubMenu into MenuItemDto trees two levels deep. SubMenu
        /// must not be null on any item, since Select on a null sequence throws
        /// ArgumentNullException.
        /// </summary>
        public MenuItemsDto GetAllItems(MenuItemSearchDto input)
        {
            var status = new StatusDto();
            var menuItems = new MenuItemsDto();
            using (var unitOfWork = new UnitOfWorkScope<DatabaseEntity>())
            {
                var menuService = unitOfWork.GetService<IMenuService>();
                var menuServiceData = menuService.GetMenuItems(input);

                menuItems.MenuItems = menuServiceData.Select(item => new MenuItemDto
                {
                    ActivityId = item.ActivityId,
                    Id = item.MenuId,
                    IsRestricted = item.IsRestricted,
                    Name = item.Name,
                    Url = item.Url,
                    RouterLink = item.RouterLink,
                    Icon = item.Icon,
                    MenuLocationIds = item.MenuLocationIds,
                    Weight = item.Weight,
                    DisplayText = item.DisplayText,
                    UnReadComments = item.UnReadComments,
                    PrimaryColor = item.PrimaryColor,
                    SecondaryColor = item.SecondaryColor,
                    ShowInPalette = item.ShowInPalette,
                    SubMenu = item.SubMenu.Select(sub => new MenuItemDto
                    {
                        ActivityId = sub.ActivityId,
                        Id = sub.MenuId,
                        IsRestricted = sub.IsRestricted,
                        MenuLocationIds = sub.MenuLocationIds,
                        Name = sub.Name,
                        RouterLink = sub.RouterLink,
                        Icon = sub.Icon,
                        Weight = sub.Weight,
                        DisplayText = sub.DisplayText,
                        UnReadComments = sub.UnReadComments,
                        PrimaryColor = sub.PrimaryColor,
                        SecondaryColor = sub.SecondaryColor,
                        ShowInPalette = sub.ShowInPalette,
                        Url = sub.Url                        
                    }).ToList()
                }).ToList();
                // When the caller may not show palette items, every top-level and submenu item
                // whose flag is true is switched to false; the items themselves are kept and only
                // the flag changes.
                if (!input.CanShowItemsInPalette)
                {
                    menuItems.MenuItems.Where(item => item.ShowInPalette == true).ToList().ForEach(delegate (MenuItemDto item)
                    {
                        item.ShowInPalette = false;
                    });
                    foreach (var menuItem in menuItems.MenuItems)
                    {
                        menuItem.SubMenu.Where(item => item.ShowInPalette == true).ToList().ForEach(delegate (MenuItemDto item)
                        {
                            item.ShowInPalette = false;
                        });
                    }                    
                }
                // The sort key is Weight times 10, or Weight times -1 for the item named
                // patientcentric, and a null weight keys as 0. For example patientcentric with
                // Weight 3 keys -3, an item with Weight 2 keys 20 and one with no weight keys 0,
                // which gives the order patientcentric, unweighted, weighted. A positive weight
                // therefore puts patientcentric ahead of every item with a non-negative weight.
                // List.Sort is not stable, so items with equal keys may come back in any order.
                menuItems.MenuItems.Sort((x, y) => ((((x.Name == "patientcentric" ? -1 : 10) * x.Weight)??0).CompareTo(((y.Name == "patientcentric" ? -1 : 10) * y.Weight)??0)));                
                foreach (var menuItem in menuItems.MenuItems)
                {
                    // Submenus are ordered by plain ascending weight, with null counting as 0.
                    menuItem.SubMenu.Sort((x, y) => (x.Weight??0).CompareTo(y.Weight??0));
                }
            }
            return menuItems;
        }

        /// <summary>
        /// Lists custom menu items. Unlike GetCustomItemDetails it does not copy OwnerId, MyUsers,
        /// AllUsers, PostHCCredentials, UserNameVar or UserPasswordVar, so those fields are not
        /// filled from the service here.
        /// </summary>
        public CustomMenusDto GetAllCustomItems(CustomMenuSearchDto input)
        {
            var menuItems = new CustomMenusDto();
            using (var unitOfWork = new UnitOfWorkScope<DatabaseEntity>())
            {
                var menuService = unitOfWork.GetService<IMenuService>();
                var menuServiceData = menuService.GetAllCustomMenuItems(input);

                menuItems.CustomMenuItems = menuServiceData.Select(item => new CustomMenuDto
                {                    
                    Id = item.Id,                    
                    Name = item.Name,
                    Url = item.Url,
                    UrlType = item.UrlType,
                    UrlTypeName = item.UrlTypeName,
                    RouterLink = item.RouterLink,
                    JsonParameters = item.JsonParameters,
                    Icon = item.Icon,
                    DisplayText = item.DisplayText,
                    ActivityName = item.ActivityName,
                    HasPageAccess = item.HasPageAccess,
                    ParentMenu = item.ParentMenu,                    
                    IsAutoGenerated = item.IsAutoGenerated,
                    ActivityId = item.ActivityId,
                    CareTeams = item.CareTeams,
                    Locations = item.Locations,
                    OpenType = item.OpenType,
                    PrimaryColorId = item.PrimaryColorId,
                    PrimaryColor = item.PrimaryColor,
                    SecondaryColor = item.SecondaryColor,
                    SecondaryColorId = item.SecondaryColorId,
                    Tags = item.Tags,
                    Teams = item.Teams,
                    Users = item.Users,
                    Weight = item.Weight,
                    ShowInPalette = item.ShowInPalette,
                    IsMain = item.IsMain,
                }).ToList();                
            }
            return menuItems;
        }

        /// <summary>
        /// Creates a custom menu item and its link rows, then returns the same DTO with Id set to
        /// the saved item's id. Tags, Locations, Teams, CareTeams and Users must all be non-null,
        /// even when empty, or the foreach loops throw.
        /// </summary>
        public CustomMenuDto AddMenuCustomItems(CustomMenuDto menuItem)
        {
            var result = new StatusDto();
            using (var unitOfWork = new UnitOfWorkScope<DatabaseEntity>())
            {
                // Opened before the service call and the raw batch, and ended only after both of
                // them and SaveChanges.
                unitOfWork.CreateTransaction();
                var menuService = unitOfWork.GetService<IMenuService>();
                // A null Id becomes 0. LastModifiedBy here and CreatedBy on every link row below
                // both come from ApiUserId.
                var menuItemDto = new MenuItemDto
                {
                    ActivityId = menuItem.ActivityId,
                    Id = (int)(menuItem.Id??0),
                    IsRestricted = null,
                    Name = menuItem.Name,
                    Url = menuItem.Url,
                    RouterLink = menuItem.RouterLink,
                    Icon = menuItem.Icon,
                    Weight = menuItem.Weight,
                    DisplayText = menuItem.DisplayText,
                    UnReadComments = null,
                    PrimaryColor = menuItem.PrimaryColor,
                    SecondaryColor = menuItem.SecondaryColor,                    
                    IsMain = menuItem.IsMain,
                    UserId = menuItem.OwnerId,
                    ParentMenuItemName = menuItem.ParentMenuItemName,
                    MyUsers = menuItem.MyUsers,
                    AllUsers = menuItem.AllUsers,
                    PostHCCredentials = menuItem.PostHCCredentials,
                    UserNameVar = menuItem.UserNameVar,
                    UserPasswordVar = menuItem.UserPasswordVar,
                    LastModifiedBy = menuItem.ApiUserId,
                };
                // The item is saved through the service first because the Id it returns is the key
                // every link row below needs.
                var customMenuData = menuService.AddMenuCustomItems(menuItemDto);               
                // The raw batch needs the unit of work's connection as an NpgsqlConnection; the
                // cast throws if it is any other type.
                var connection = (NpgsqlConnection)unitOfWork.GetDbConnection();
                // The batch starts with the text of Scripts/CustomMenu.sql, so the file must exist
                // under the web root or ReadAllText throws.
                // The web root is the app domain's base folder (HostingEnvironment.MapPath, outside
                // a web host, swaps Mono's application configuration for the web one).
                var path = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts"), "CustomMenu.sql");
                var query = File.ReadAllText(path);                                
                // This must run before the loops, which format menuItem.Id into each INSERT. A
                // null Id from the service turns into 0.
                menuItem.Id = (int)(customMenuData.Id??0);                
                foreach (var tag in menuItem.Tags)
                {
                    // Each entry appends one INSERT with its ids passed through ToSqlId; for
                    // example menu 12, tag id 4 and ApiUserId 3 give VALUES
                    // (12,4,3,getutcdate(),0).
                    query += string.Format(@" INSERT INTO CM.MenuTags
           (MenuId, TagId, CreatedBy, CreatedOn, IsArchived)
     VALUES ({0},{1},{2},getutcdate(),0); ",menuItem.Id, ToSqlId(tag.id),ToSqlId(menuItem.ApiUserId));

                }
                foreach (var location in menuItem.Locations)
                {
                    query += string.Format(@" INSERT INTO CM.MenuLocations
           (MenuId, LocationId, CreatedBy, CreatedOn, IsArchived)
     VALUES ({0},{1},{2},getutcdate(),0); ", menuItem.Id, ToSqlId(location.id), ToSqlId(menuItem.ApiUserId));

                }
                foreach (var team in menuItem.Teams)
                {
                    query += string.Format(@" INSERT INTO CM.MenuTeams
           (MenuId, TeamId, CreatedBy, CreatedOn, IsArchived)
     VALUES ({0},{1},{2},getutcdate(),0); ", menuItem.Id, ToSqlId(team.id), ToSqlId(menuItem.ApiUserId));

                }
                foreach (var careTeam in menuItem.CareTeams)
                {
                    query += string.Format(@" INSERT INTO CM.MenuCareTeams
           (MenuId, CareTeamId, CreatedBy, CreatedOn, IsArchived)
     VALUES ({0},{1},{2},getutcdate(),0); ", menuItem.Id, ToSqlId(careTeam.id), ToSqlId(menuItem.ApiUserId));

                }
                foreach (var user in menuItem.Users)
                {
                    query += string.Format(@" INSERT INTO CM.MenuUsers
           (MenuId, UserId, CreatedBy, CreatedOn, IsArchived)
     VALUES ({0},{1},{2},getutcdate(),0); ", menuItem.Id, ToSqlId(user.id), ToSqlId(menuItem.ApiUserId));

                }


                // All appended statements go to the service as one batch on the unit of work's
                // connection, and the value it returns is not read.
                var parameter = new Statement<DatabaseEntity>
                {
                    QueryString = query,
                    Connection = connection,
                    ExecutionType = ExecutionType.NoneQuery,
                    ExecutionMethod = MethodName.ExecuteScalar
                };
                menuService.ExecuteRawSQLQuery<int>(parameter);
                // Reached only if the batch did not throw; otherwise SaveChanges and
                // EndTransaction are both skipped.
                unitOfWork.SaveChanges();
                unitOfWork.EndTransaction();                
            }
            return menuItem;
        }

        /// <summary>
        /// Updates the custom item and rebuilds all of its link rows from the DTO. Existing tag,
        /// location, user, care team and team rows are deleted and the current lists are inserted
        /// again, so a list left empty clears that kind of link. LastModifiedBy comes from the
        /// DTO's LastModifiedBy rather than ApiUserId, while CreatedBy on the new link rows still
        /// uses ApiUserId.
        /// </summary>
        public StatusDto UpdateCustomItems(CustomMenuDto menuItem)
        {
            var result = new StatusDto();
            using (var unitOfWork = new UnitOfWorkScope<DatabaseEntity>())
            {
                unitOfWork.CreateTransaction();
                var menuService = unitOfWork.GetService<IMenuService>();
                var menuItemDto = new MenuItemDto
                {
                    ActivityId = menuItem.ActivityId,
                    Id = (int)(menuItem.Id??0),
                    IsRestricted = null,
                    Name = menuItem.Name,
                    Url = menuItem.Url,
                    RouterLink = menuItem.RouterLink,
                    Icon = menuItem.Icon,
                    Weight = menuItem.Weight,
                    DisplayText = menuItem.DisplayText,
                    UnReadComments = null,
                    PrimaryColor = menuItem.PrimaryColor,
                    SecondaryColor = menuItem.SecondaryColor,
                    IsMain = menuItem.IsMain,
                    UserId = menuItem.OwnerId,
                    ParentMenuItemName = menuItem.ParentMenuItemName,
                    MyUsers = menuItem.MyUsers,
                    AllUsers = menuItem.AllUsers,
                    PostHCCredentials = menuItem.PostHCCredentials,
                    UserNameVar = menuItem.UserNameVar,
                    UserPasswordVar = menuItem.UserPasswordVar,
                    LastModifiedBy = menuItem.LastModifiedBy,
                };
                var customMenuData = menuService.UpdateMenuCustomItems(menuItemDto);
                var connection = (NpgsqlConnection)unitOfWork.GetDbConnection();
                // The script is read from disk on every call and becomes the start of the batch,
                // ahead of the DELETE and INSERT statements.
                var path = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts"), "CustomMenu.sql");
                var query = File.ReadAllText(path);
                // The DELETE statements use the incoming menuItem.Id, because it is formatted
                // before Id is replaced below. They come before the INSERTs in the batch, so the
                // newly inserted rows are not removed.
                query += string.Format(@" 
DELETE FROM CM.MenuLocations WHERE MenuId = {0}; 
DELETE FROM CM.MenuTags WHERE MenuId = {0};
DELETE FROM CM.MenuUsers WHERE MenuId = {0};  
DELETE FROM CM.MenuCareTeams WHERE MenuId = {0};
DELETE FROM CM.MenuTeams WHERE MenuId = {0};
                ", menuItem.Id);

                // From here on the INSERTs use the id returned by UpdateMenuCustomItems; when it
                // equals the incoming id, the deletes and inserts hit the same item.
                menuItem.Id = (int)(customMenuData.Id ?? 0);
                foreach (var tag in menuItem.Tags)
                {
                    query += string.Format(@" INSERT INTO CM.MenuTags
           (MenuId, TagId, CreatedBy, CreatedOn, IsArchived)
     VALUES ({0},{1},{2},getutcdate(),0); ", menuItem.Id, ToSqlId(tag.id), ToSqlId(menuItem.ApiUserId));

                }
                foreach (var location in menuItem.Locations)
                {
                    query += string.Format(@" INSERT INTO CM.MenuLocations
           (MenuId, LocationId, CreatedBy, CreatedOn, IsArchived)
     VALUES ({0},{1},{2},getutcdate(),0); ", menuItem.Id, ToSqlId(location.id), ToSqlId(menuItem.ApiUserId));

                }
                foreach (var team in menuItem.Teams)
                {
                    query += string.Format(@" INSERT INTO CM.MenuTeams
           (MenuId, TeamId, CreatedBy, CreatedOn, IsArchived)
     VALUES ({0},{1},{2},getutcdate(),0); ", menuItem.Id, ToSqlId(team.id), ToSqlId(menuItem.ApiUserId));

                }
                foreach (var careTeam in menuItem.CareTeams)
                {
                    query += string.Format(@" INSERT INTO CM.MenuCareTeams
           (MenuId, CareTeamId, CreatedBy, CreatedOn, IsArchived)
     VALUES ({0},{1},{2},getutcdate(),0); ", menuItem.Id, ToSqlId(careTeam.id), ToSqlId(menuItem.ApiUserId));

                }
                foreach (var user in menuItem.Users)
                {
                    query += string.Format(@" INSERT INTO CM.MenuUsers
           (MenuId, UserId, CreatedBy, CreatedOn, IsArchived)
     VALUES ({0},{1},{2},getutcdate(),0); ", menuItem.Id, ToSqlId(user.id), ToSqlId(menuItem.ApiUserId));

                }
                var parameter = new Statement<DatabaseEntity>
                {
                    QueryString = query,
                    Connection = connection,
                    ExecutionType = ExecutionType.NoneQuery,
                    ExecutionMethod = MethodName.ExecuteScalar
                };
                // Runs the deletes and then the inserts in a single batch; SaveChanges and
                // EndTransaction are skipped if it throws.
                menuService.ExecuteRawSQLQuery<int>(parameter);
                unitOfWork.SaveChanges();
                unitOfWork.EndTransaction();
            }
            return result;
        }

        /// <summary>
        /// Reads one custom item with every field, including owner, user scope and credential
        /// settings. The service result's members are read directly, so this expects
        /// GetCustomMenuItemDetails to return an object for the given id.
        /// </summary>
        public CustomMenuDto GetCustomItemDetails(int menuItemId)
        {
            var menuItem = new CustomMenuDto();
            using (var unitOfWork = new UnitOfWorkScope<DatabaseEntity>())
            {
                var menuService = unitOfWork.GetService<IMenuService>();
                var menuServiceData = menuService.GetCustomMenuItemDetails(menuItemId);
                menuItem = new CustomMenuDto
                {
                    
                    Id = menuServiceData.Id,                    
                    Name = menuServiceData.Name,
                    Url = menuServiceData.Url,
                    UrlType = menuServiceData.UrlType,
                    UrlTypeName = menuServiceData.UrlTypeName,
                    RouterLink = menuServiceData.RouterLink,
                    JsonParameters = menuServiceData.JsonParameters,
                    Icon = menuServiceData.Icon,
                    DisplayText = menuServiceData.DisplayText,
                    ActivityName = menuServiceData.ActivityName,
                    HasPageAccess = menuServiceData.HasPageAccess,
                    ParentMenu = menuServiceData.ParentMenu,                    
                    IsAutoGenerated = menuServiceData.IsAutoGenerated,
                    ActivityId = menuServiceData.ActivityId,
                    CareTeams = menuServiceData.CareTeams,
                    Locations = menuServiceData.Locations,
                    OpenType = menuServiceData.OpenType,
                    PrimaryColorId = menuServiceData.PrimaryColorId,
                    PrimaryColor = menuServiceData.PrimaryColor,
                    SecondaryColor = menuServiceData.SecondaryColor,
                    SecondaryColorId = menuServiceData.SecondaryColorId,
                    Tags = menuServiceData.Tags,
                    Teams = menuServiceData.Teams,
                    Users = menuServiceData.Users,
                    Weight = menuServiceData.Weight,
                    ShowInPalette = menuServiceData.ShowInPalette,
                    MyUsers = menuServiceData.MyUsers,
                    AllUsers = menuServiceData.AllUsers,
                    IsMain = menuServiceData.IsMain,
                    OwnerId = menuServiceData.OwnerId,
                    PostHCCredentials = menuServiceData.PostHCCredentials,
                    UserNameVar = menuServiceData.UserNameVar,
                    UserPasswordVar = menuServiceData.UserPasswordVar,
                };

            }
            return menuItem;
        }

        /// <summary>
        /// Deletes a custom item through the service, passing a DTO that carries only the Id. It
        /// then removes the item's tag, location, user, care team and team link rows in a raw batch
        /// inside the same transaction.
        /// </summary>
        public StatusDto DeleteCustomItem(int menuItemId, int apiUserId)
        {
            var result = new StatusDto();
            using (var unitOfWork = new UnitOfWorkScope<DatabaseEntity>())
            {
                unitOfWork.CreateTransaction();
                var menuService = unitOfWork.GetService<IMenuService>();
                var menuItemDto = new MenuItemDto
                {
                    
                    Id = (int)(menuItemId),
                    
                };
                var customMenuData = menuService.DeleteMenuCustomItems(menuItemDto);
                var connection = (NpgsqlConnection)unitOfWork.GetDbConnection();
                var path = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts"), "CustomMenu.sql");
                var query = File.ReadAllText(path);
                // Keyed by the menuItemId argument, not by anything returned from
                // DeleteMenuCustomItems, whose result is not read.
                query += string.Format(@" 
DELETE FROM CM.MenuLocations WHERE MenuId = {0}; 
DELETE FROM CM.MenuTags WHERE MenuId = {0};
DELETE FROM CM.MenuUsers WHERE MenuId = {0};  
DELETE FROM CM.MenuCareTeams WHERE MenuId = {0};
DELETE FROM CM.MenuTeams WHERE MenuId = {0};
                ", menuItemId);

                var parameter = new Statement<DatabaseEntity>
                {
                    QueryString = query,
                    Connection = connection,
                    ExecutionType = ExecutionType.NoneQuery,
                    ExecutionMethod = MethodName.ExecuteScalar
                };
                menuService.ExecuteRawSQLQuery<int>(parameter);
                unitOfWork.SaveChanges();
                unitOfWork.EndTransaction();
            }
            return result;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Converts a link or user id to long using the invariant culture, so the value is written
        /// into the SQL as digits; for example "42" gives 42. A null throws ArgumentNullException,
        /// and a non-numeric string or an object that cannot be converted makes Convert.ToInt64
        /// throw.
        /// </summary>
        private static long ToSqlId(object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            return Convert.ToInt64(value, CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
