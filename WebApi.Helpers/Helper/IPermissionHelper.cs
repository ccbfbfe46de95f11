/*
 * Contract that returns a user's permission data as an untyped object.
 */
using Dapper;

namespace WebApi.Helpers.Helper
{
    public interface IPermissionHelper
    {
        object Get(int user_id, WebApi.Models.ViewModels.Permissions permissions);
    }
}
