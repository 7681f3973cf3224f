/*
 * Reads and writes permission categories and the per-role rights attached to them.
 * GetAllPermisssionCategories builds each category's permissions, taking each one's permitted flag
 * from the role's restriction rows in UserPermission (UserId 0). UpdatePermissions writes edited
 * permissions back and, through SetRoleRight, changes those restriction rows and their per-user
 * copies. Permission codes are read as "item.action", as in "Users.Create", and RoleRight maps the
 * action to one of four flags on a restriction. Neither public method catches exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using DynamicExpresso;
using BRARENEX.Common;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
using BRARENEX.Workflow.Apis.Models.PermissionCategory;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.VirtualizationServer;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;


namespace BRARENEX.Workflow.Apis.Transactions
{
    public class PermissionCategoryTransaction: TransactionBase, IPermissionCategoryTransaction
    {
        /// <summary>
        /// Loads all categories and permissions once and filters them in memory for each category.
        /// Only rows with UserId 0 are read as restrictions, not per-user copies.
        /// </summary>
        public PermissionCategoriesDto GetAllPermisssionCategories(PermissionCategorySearchDto searchDto)
        {
            using (new UnitOfWorkScope())
            {
                var allCategories = _Request.GetAll<PERMISSION_CATEGORY>();
                var allPermissions = _Request.GetAll<PERMISSION_CATEGORY_PERMISSION>();
                var restrictions = _Request.Repository<UserPermission>().Where(p => p.UserRoleId == searchDto.UserRoleId && p.UserId == 0).ToList();

                var permissionDtos = new List<PermissionCategoryDto>();

                foreach (var categoryItem in allCategories)
                {
                    var permossionItem = new PermissionCategoryDto();
                    permossionItem.CategoryId = categoryItem.CATEGORY_ID;
                    permossionItem.CategoryName = categoryItem.PERMISSION_CATEGORY_NAME;
                    permossionItem.ParentId = categoryItem.PARENT_CATEGORY_ID;

                    var categotyParentId = categoryItem.CATEGORY_ID;

                    // Inner categories
                    var innerPermissionDtos = new List<PermissionCategoryPermissionDto>();

                    var innerCategories = allPermissions.Where(i => i.CATEGORY_ID == categotyParentId).ToList();

                    foreach (var innerItem in innerCategories)
                    {
                        // the description and flags go with each permission, as an update writes them back
                        var innerPermDto = new PermissionCategoryPermissionDto
                        {
                            PermissionDescription = innerItem.PERMISSION_DESCRIPTION,
                            EditableInd = innerItem.EDITABLE_IND,
                            InheritFlag = innerItem.INHERIT_FLAG
                        };
                        
                        // "Users.Create" gives item "Users" and action "Create". A code with more
                        // dots keeps only its first two parts here.
                        var names = innerItem.PERMISSION_CODE.Split('.');

                        if (names.Length > 1)
                        {
                            innerPermDto.PermissionCode = names[0];
                            innerPermDto.SubCategoryName = names[1];
                            innerPermDto.PermissionName = innerItem.PERMISSION_NAME;
                            innerPermDto.CategoryId = innerItem.CATEGORY_ID;
                            innerPermDto.PermissionId = innerItem.PERMISSION_ID;
                            var restriction = restrictions.FirstOrDefault(r => r.UserPermissionName == names[0]);
                            // No restriction row for the item means permitted. Otherwise the flag
                            // for the action is read, and RoleRight changes nothing when given no
                            // value. If several rows share the item, the first one decides.
                            innerPermDto.IsPermitted = restriction == null || RoleRight(restriction, names[1]);
                        }
                        else
                        {
                            // A code without a dot leaves SubCategoryName null and IsPermitted
                            // unset.
                            innerPermDto.PermissionCode = innerItem.PERMISSION_CODE;
                            innerPermDto.PermissionName = innerItem.PERMISSION_NAME;
                            innerPermDto.CategoryId = innerItem.CATEGORY_ID;
                            innerPermDto.PermissionId = innerItem.PERMISSION_ID;
                        }

                        innerPermissionDtos.Add(innerPermDto);
                    }

                    // Keeps one permission per SubCategoryName in the category. With "Users.Read"
                    // and "Roles.Read" in one category, only the first survives. All dotless codes
                    // share the null key, so only the first of them stays, and null sorts before
                    // any name.
                    var distinctResults = innerPermissionDtos.GroupBy(i => i.SubCategoryName).Select(g => g.First()).OrderBy(p => p.SubCategoryName).ToList();

                    permossionItem.CategoryPermissions = distinctResults;

                    // Categories left with no permissions are dropped from the result.
                    if (permossionItem.CategoryPermissions.Count > 0)
                    {
                        permissionDtos.Add(permossionItem);
                    }
                    
                }

                var sortedResults = permissionDtos.OrderBy(p => p.CategoryName).ToList();
                var returnItem = new PermissionCategoriesDto();
                returnItem.PermissionCategories = sortedResults;
                // This counts the categories kept, not permissions.
                returnItem.TotalRecords = permissionDtos.Count;
                return returnItem;

            }
        }

        /// <summary>
        /// Writes name, description, editable flag and category for each permission, and the role's
        /// right where one is given, then copies inherit flags onto the entries typed as parents. If any entry has PermissionId 0,
        /// nothing is written.
        /// </summary>
        public StatusDto UpdatePermissions(PermissionCategoryDto permissionsCategoryDto)
        {
            using (new UnitOfWorkScope())
            {
                var categotyParentId = permissionsCategoryDto.CategoryId;
                var categoryAll = _Request.Get<PERMISSION_CATEGORY>().FirstOrDefault(i => i.CATEGORY_ID == categotyParentId);

                // This is checked before any write, and in that case the method returns null
                // rather than a StatusDto, so callers must handle a null result.
                var variant = permissionsCategoryDto.CategoryPermissions.FirstOrDefault(i => i.PermissionId == 0);

                if (variant != null)
                {
                    return null;
                }
                else
                {
                    var permissions = permissionsCategoryDto.CategoryPermissions;
                    foreach (var permission in permissions)
                    {
                        // An id with no row is skipped without error and does not stop the final
                        // success.
                        var permItem = _Request.Get<PERMISSION_CATEGORY_PERMISSION>(permission.PermissionId);

                        if (permItem != null)
                        {
                            permItem.PERMISSION_DESCRIPTION = permission.PermissionDescription;
                            permItem.PERMISSION_NAME = permission.PermissionName;
                            permItem.EDITABLE_IND = permission.EditableInd;
                            // Moves the permission into the posted category, whatever category it
                            // had before.
                            permItem.CATEGORY_ID = permissionsCategoryDto.CategoryId;

                            _Request.Update(permItem);
                            var names = permItem.PERMISSION_CODE.Split('.');
                            // A role right changes only when the role id is above 0, the code is
                            // dotted and IsPermitted has a value. Other entries leave the role's
                            // rights as they were.
                            if (permissionsCategoryDto.UserRoleId > 0 && names.Length > 1 && permission.IsPermitted.HasValue)
                            {
                                SetRoleRight(permissionsCategoryDto.UserRoleId, names[0], names[1], permission.IsPermitted.Value);
                            }
                            // Saving per permission also commits the UserPermission rows that
                            // SetRoleRight changed or added.
                            _Request.Save();
                        }

                        // The match is case-sensitive on "parent" anywhere in PermissionType, and
                        // a null PermissionType throws.
                        var currentParents = permissionsCategoryDto.CategoryPermissions.Where(i => i.PermissionType.Contains("parent")).ToList();

                        // This runs once for each outer permission and writes every parent's
                        // INHERIT_FLAG with the parent's own flag.
                        foreach (var parent in currentParents)
                        {
                            var currentPermission = _Request.Get<PERMISSION_CATEGORY_PERMISSION>().FirstOrDefault(i => i.PERMISSION_ID == parent.PermissionId);

                            if (currentPermission != null)
                            {
                                currentPermission.INHERIT_FLAG = parent.InheritFlag;

                                _Request.Update(currentPermission);
                                _Request.Save();

                            }

                        }
                    }
                }
            }

            // Success is reported whenever no exception occurred, even if some ids matched no row.
            return new StatusDto { IsSuccess = true };
        }

        /// <summary>
        /// The role's right on a permission's item ("Users" of "Users.Create"), as its restriction
        /// and its users' copies hold it: the role's restriction is added when a right is taken away.
        /// </summary>
        private void SetRoleRight(int userRoleId, string item, string action, bool permitted)
        {
            var repository = _Request.Repository<UserPermission>();
            // This gathers the role's restriction (UserId 0) together with any per-user rows for
            // the same role and item, and all of them get the same value.
            var rows = repository.Where(p => p.UserRoleId == userRoleId && p.UserPermissionName == item).ToList();
            // A row is inserted only when a right is taken away, since a missing restriction
            // already reads as permitted. For example, with role 4, "Users.Delete" and false, and
            // no row yet, a row for role 4 and "Users" is inserted and its IsDeleteAllowed set to
            // false.
            if (!permitted && !rows.Any(p => p.UserId == 0))
            {
                rows.Add(repository.Insert(new UserPermission { UserRoleId = userRoleId, UserPermissionName = item }));
            }
            foreach (var row in rows)
            {
                RoleRight(row, action, permitted);
                // Nothing is saved here; the caller's Save after this call commits the rows.
                repository.Update(row);
            }
        }

        /// <summary>
        /// The flag of a restriction that an action names (Read the reads, Create the writes, Delete
        /// the deletes, else the updates), set first when a value is given.
        /// </summary>
        private static bool RoleRight(UserPermission restriction, string action, bool? permitted = null)
        {
            // Any action other than Read, Create or Delete, such as "Update" or "Edit", lands on
            // IsUpdateAllowed. With no value the flag is assigned to itself, so the call only
            // reads it.
            switch (action)
            {
                case "Read":
                    return restriction.IsReadAllowed = permitted ?? restriction.IsReadAllowed;
                case "Create":
                    return restriction.IsWriteAllowed = permitted ?? restriction.IsWriteAllowed;
                case "Delete":
                    return restriction.IsDeleteAllowed = permitted ?? restriction.IsDeleteAllowed;
                default:
                    return restriction.IsUpdateAllowed = permitted ?? restriction.IsUpdateAllowed;
            }
        }
    }
}
