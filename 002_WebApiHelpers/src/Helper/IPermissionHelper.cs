using WebApi.Models.ViewModels.PermissionClasses;
using WebApi.Models.ViewModels.Role;
using WebApi.Models.ViewModels.User;
using WebApi.DataAccess.Repositories.Interfaces;
using WebApi.DataAccess.Repositories;
using static WebApi.Models.EnumFile.Enums;
using Dapper;

namespace WebApi.Helpers.Helper
{
    public interface IPermissionHelper
    {
        /// <summary>
        /// Returns object, so callers must cast the result to the expected permission type.
        /// </summary>
        object Get(int user_id, WebApi.Models.ViewModels.Permissions permissions);
    }
}
