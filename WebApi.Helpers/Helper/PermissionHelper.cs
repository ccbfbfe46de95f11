/*
 * Reports what a user's role may do under one permission: the user's role id comes from joining
 * Users to Roles, then the matching Role_Permissions row is projected with its create, read,
 * update, delete and access level values.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using WebApi.DataAccess.Data;
using WebApi.Models.DataModels.UserModels;
using WebApi.Models.ViewModels;


namespace WebApi.Helpers.Helper
{
    public class PermissionHelper: IPermissionHelper
    {
        private readonly ApplicationDbContext _context;
        public PermissionHelper(ApplicationDbContext context)
        {
            _context = context;
        }
        public object Get(int user_id,Permissions permissions)
        {
            // The enum is cast to int so it can be compared with permission_id.
            var permissionId = (int) permissions;

            var userResult = _context.Users.Where(u => u.user_id == user_id).Join(
                _context.Roles,
                u => u.role_id,
                r => r.id,
                (u, r) => new {u, r}).Select(s => new {role_id = s.r.id})
                .FirstOrDefault();
            // An unknown user, or a role_id that matches no role, yields null.
            if (userResult == null)
            {
                return null;
            }

            // When access_level is "Custom", customPermission lists all of the role's custom rows,
            // not only this permission's.
            var result = _context.Role_Permissions.Where(s=>
                s.permission_id==permissionId 
                && s.role_id ==  userResult.role_id
            ).Select(s=>new
            {
                id = s.id,
                create = s.create,
                read = s.read,
                delete= s.delete,
                update = s.update,
                access_level = s.access_level,
                customPermission = (s.access_level == "Custom")
                    ? _context.Role_Custom_Permissions
                        .Where(s=>s.role_id ==  userResult.role_id ).ToList()
                    : null,
            }).FirstOrDefault();
            if (result == null)
            {
                return null;
            }

            // The result is an anonymous type returned as object.
            return result;
        }
    }
}
