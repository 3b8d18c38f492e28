using System.Data;
using System.Data.SqlClient;

namespace QUASATOR.CMS.DAL
{
    /// <summary>
    /// Base of every DAL: runs a stored-procedure command on a connection of its own, opened on
    /// <see cref="ConnectionString" /> and closed again before the call returns.
    /// </summary>
    public class BaseDAL
    {
        /// <summary>
        /// The SQL Server connection string every DAL uses; the calling program sets it.
        /// </summary>
        public static string ConnectionString { get; set; }

        /// <summary>
        /// Runs the command and returns the rows it affected. ReturnValue parameters are filled
        /// by SqlClient.
        /// </summary>
        protected int ExecuteNoneQuery(SqlCommand command)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                command.Connection = connection;
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs the command and returns every result set it answered, one table each.
        /// </summary>
        protected DataSet GetDataSet(SqlCommand command)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                command.Connection = connection;
                DataSet dataSet = new DataSet();
                new SqlDataAdapter(command).Fill(dataSet);
                return dataSet;
            }
        }
    }
}
