/*
 * Runs a named stored procedure through Dapper on the EF context's own connection and returns its
 * rows, mapped to T by column name.
 */
using System.Collections.Generic;
using System.Data;
using Dapper;
using Microsoft.EntityFrameworkCore;

namespace WebApi.DataAccess.Data.Repository
{
    public interface ISP_Call
    {
        IEnumerable<T> ReturnList<T>(string procedureName, DynamicParameters param);
    }

    /// <summary>
    /// Runs stored procedures with Dapper on the context's connection.
    /// </summary>
    public class SP_Call : ISP_Call
    {
        private readonly ApplicationDbContext _db;

        public SP_Call(ApplicationDbContext db)
        {
            _db = db;
        }

        public IEnumerable<T> ReturnList<T>(string procedureName, DynamicParameters param)
        {
            // Dapper opens the connection if it is closed and buffers every row before returning.
            return _db.Database.GetDbConnection().Query<T>(procedureName, param, commandType: CommandType.StoredProcedure);
        }
    }
}
