/*
 * Maps customer records between cmsCustomerDO objects and SQL Server stored procedures, with one
 * procedure per operation. Each method builds a new stored-procedure SqlCommand, adds typed
 * parameters copied from the data object or from plain arguments, and passes it to the inherited
 * ExecuteNoneQuery or GetDataSet. Insert and Update return the procedure's RETURN value, while the
 * deletes return ExecuteNoneQuery's result as is. Single-row reads copy the first result row into
 * the object the caller passed in. List reads return either new objects in an ArrayList or the
 * first raw DataTable, and no state is kept between calls.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using QUASATOR.CMS.DO;
using System.Collections;
using System.Data;

namespace QUASATOR.CMS.DAL
{
    /// <summary>
    /// The commands built here carry no connection, so running them is left entirely to the
    /// inherited ExecuteNoneQuery and GetDataSet.
    /// </summary>
    public class cmsCustomerDAL:BaseDAL
    {
        public cmsCustomerDAL()
        { }
        /// <summary>
        /// Sends every field except Id and returns the procedure's RETURN value instead of
        /// ExecuteNoneQuery's result; for example, a procedure ending in RETURN 42 makes Insert
        /// return 42.
        /// </summary>
        public int Insert(cmsCustomerDO objcmsCustomerDO)
        {
            
            SqlCommand cmd = new SqlCommand();
            // With CommandType.StoredProcedure, SqlClient passes parameters by name, so the order
            // of the Add calls does not decide which value reaches which procedure argument.
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsCustomer_Insert";

            SqlParameter parFullName = new SqlParameter("@FullName", SqlDbType.NVarChar);
            parFullName.Value = objcmsCustomerDO.FullName;
            cmd.Parameters.Add(parFullName); 
				
            SqlParameter parUserName = new SqlParameter("@UserName", SqlDbType.NVarChar);
            parUserName.Value = objcmsCustomerDO.UserName;
            cmd.Parameters.Add(parUserName); 
				
            SqlParameter parPassword = new SqlParameter("@Password", SqlDbType.NVarChar);
            parPassword.Value = objcmsCustomerDO.Password;
            cmd.Parameters.Add(parPassword); 
				
            SqlParameter parSex = new SqlParameter("@Sex", SqlDbType.Bit);
            parSex.Value = objcmsCustomerDO.Sex;
            cmd.Parameters.Add(parSex); 
				
            // The spelling Brithday must match the procedure parameter, the DO property and the
            // column name read in the select methods, so renaming only one of them breaks the
            // mapping.
            SqlParameter parBrithday = new SqlParameter("@Brithday", SqlDbType.DateTime);
            parBrithday.Value = objcmsCustomerDO.Brithday;
            cmd.Parameters.Add(parBrithday); 
				
            SqlParameter parEmail = new SqlParameter("@Email", SqlDbType.NVarChar);
            parEmail.Value = objcmsCustomerDO.Email;
            cmd.Parameters.Add(parEmail); 
				
            SqlParameter parPhone = new SqlParameter("@Phone", SqlDbType.NVarChar);
            parPhone.Value = objcmsCustomerDO.Phone;
            cmd.Parameters.Add(parPhone); 
				
            SqlParameter parAddress = new SqlParameter("@Address", SqlDbType.NVarChar);
            parAddress.Value = objcmsCustomerDO.Address;
            cmd.Parameters.Add(parAddress); 
				
            SqlParameter parRegisterDay = new SqlParameter("@RegisterDay", SqlDbType.DateTime);
            parRegisterDay.Value = objcmsCustomerDO.RegisterDay;
            cmd.Parameters.Add(parRegisterDay); 
				
            SqlParameter parIsEnable = new SqlParameter("@IsEnable", SqlDbType.Bit);
            parIsEnable.Value = objcmsCustomerDO.IsEnable;
            cmd.Parameters.Add(parIsEnable);

            SqlParameter parIsVangLai = new SqlParameter("@IsVangLai", SqlDbType.Bit);
            parIsVangLai.Value = objcmsCustomerDO.IsVangLai;
            cmd.Parameters.Add(parIsVangLai);


            // A ReturnValue parameter sends nothing; once the command runs, it receives the
            // integer from the procedure's RETURN statement whatever its name, and @ID is only the
            // key used to read it back.
            SqlParameter parID = new SqlParameter("@ID", SqlDbType.Int);
            parID.Direction = ParameterDirection.ReturnValue;
            cmd.Parameters.Add(parID); 
				
            int result = ExecuteNoneQuery(cmd);
            // This return value, not ExecuteNoneQuery's result, is what Insert hands back to the
            // caller.
            if (!Convert.IsDBNull(cmd.Parameters["@ID"]))
            result = Convert.ToInt32(cmd.Parameters["@ID"].Value);
            return result;

        }

        public int Update(cmsCustomerDO objcmsCustomerDO)
        {
            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsCustomer_UpdateByPK";

            // Id only selects the row; it is an input and is not refreshed from the procedure.
            SqlParameter parId = new SqlParameter("@Id", SqlDbType.Int);
            parId.Value = objcmsCustomerDO.Id;
            cmd.Parameters.Add(parId);
				
            SqlParameter parFullName = new SqlParameter("@FullName", SqlDbType.NVarChar);
            parFullName.Value = objcmsCustomerDO.FullName;
            cmd.Parameters.Add(parFullName); 
				
            SqlParameter parUserName = new SqlParameter("@UserName", SqlDbType.NVarChar);
            parUserName.Value = objcmsCustomerDO.UserName;
            cmd.Parameters.Add(parUserName); 
				
            SqlParameter parPassword = new SqlParameter("@Password", SqlDbType.NVarChar);
            parPassword.Value = objcmsCustomerDO.Password;
            cmd.Parameters.Add(parPassword); 
				
            SqlParameter parSex = new SqlParameter("@Sex", SqlDbType.Bit);
            parSex.Value = objcmsCustomerDO.Sex;
            cmd.Parameters.Add(parSex); 
				
            SqlParameter parBrithday = new SqlParameter("@Brithday", SqlDbType.DateTime);
            parBrithday.Value = objcmsCustomerDO.Brithday;
            cmd.Parameters.Add(parBrithday); 
				
            SqlParameter parEmail = new SqlParameter("@Email", SqlDbType.NVarChar);
            parEmail.Value = objcmsCustomerDO.Email;
            cmd.Parameters.Add(parEmail); 
				
            SqlParameter parPhone = new SqlParameter("@Phone", SqlDbType.NVarChar);
            parPhone.Value = objcmsCustomerDO.Phone;
            cmd.Parameters.Add(parPhone); 
				
            SqlParameter parAddress = new SqlParameter("@Address", SqlDbType.NVarChar);
            parAddress.Value = objcmsCustomerDO.Address;
            cmd.Parameters.Add(parAddress); 
				
            SqlParameter parRegisterDay = new SqlParameter("@RegisterDay", SqlDbType.DateTime);
            parRegisterDay.Value = objcmsCustomerDO.RegisterDay;
            cmd.Parameters.Add(parRegisterDay); 
				
            SqlParameter parIsEnable = new SqlParameter("@IsEnable", SqlDbType.Bit);
            parIsEnable.Value = objcmsCustomerDO.IsEnable;
            cmd.Parameters.Add(parIsEnable);

            SqlParameter parIsVangLai = new SqlParameter("@IsVangLai", SqlDbType.Bit);
            parIsVangLai.Value = objcmsCustomerDO.IsVangLai;
            cmd.Parameters.Add(parIsVangLai);

		
            // Same pattern as Insert: the parameter receives the procedure's RETURN integer, and
            // its meaning is set inside spcmsCustomer_UpdateByPK.
            SqlParameter parErrorCode = new SqlParameter("@ErrorCode", SqlDbType.Int);
            parErrorCode.Direction = ParameterDirection.ReturnValue;
            cmd.Parameters.Add(parErrorCode); 

            int result = ExecuteNoneQuery(cmd);
            if (!Convert.IsDBNull(cmd.Parameters["@ErrorCode"]))
            result = Convert.ToInt32(cmd.Parameters["@ErrorCode"].Value);
            return result;
        }

        /// <summary>
        /// Deletes by Id and ignores every other field of the object. No return-value parameter is
        /// added, so the caller gets ExecuteNoneQuery's result unchanged.
        /// </summary>
        public int Delete(cmsCustomerDO objcmsCustomerDO)
        {
            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsCustomer_DeleteByPK";

            SqlParameter parId = new SqlParameter("@Id", SqlDbType.Int);
            parId.Value = objcmsCustomerDO.Id;
            cmd.Parameters.Add(parId);

            int result = ExecuteNoneQuery(cmd);
            return result;
        }

        /// <summary>
        /// No parameters are sent, so nothing on the client side limits what
        /// spcmsCustomer_DeleteAll removes.
        /// </summary>
        public int DeleteAll()
        {
            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsCustomer_DeleteAll";

		
		    int result = ExecuteNoneQuery(cmd);
		    return result;
        }

        /// <summary>
        /// Looks up by Id and fills the object it was given, then returns that same reference. When
        /// no row comes back, the object is returned unchanged and never null, so a miss can only
        /// be detected through a field that only the row would set.
        /// </summary>
        public cmsCustomerDO Select(cmsCustomerDO objcmsCustomerDO)
        {
            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsCustomer_GetByPK";

            SqlParameter parId = new SqlParameter("@Id", SqlDbType.Int);
            parId.Value = objcmsCustomerDO.Id;
            cmd.Parameters.Add(parId);

            DataSet ds = GetDataSet(cmd);
            DataRow dr = null;
            // The checks stop at the first false. A null DataSet, a DataSet with no tables or an
            // empty first table all skip the copy without throwing, and only the first row is used
            // even if more are returned.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                dr = ds.Tables[0].Rows[0];
                // Each column is converted only when it is not DBNull, so for example a NULL Email
                // leaves the object's Email as it was before the call. Every column named here
                // must exist in the result set, or the DataRow indexer throws.
                if (!Convert.IsDBNull(dr["Id"])) objcmsCustomerDO.Id = Convert.ToInt32(dr["Id"]);
                if (!Convert.IsDBNull(dr["FullName"])) objcmsCustomerDO.FullName = Convert.ToString(dr["FullName"]);
                if (!Convert.IsDBNull(dr["UserName"])) objcmsCustomerDO.UserName = Convert.ToString(dr["UserName"]);
                if (!Convert.IsDBNull(dr["Password"])) objcmsCustomerDO.Password = Convert.ToString(dr["Password"]);
                if (!Convert.IsDBNull(dr["Sex"])) objcmsCustomerDO.Sex = Convert.ToBoolean(dr["Sex"]);
                if (!Convert.IsDBNull(dr["Brithday"])) objcmsCustomerDO.Brithday = Convert.ToDateTime(dr["Brithday"]);
                if (!Convert.IsDBNull(dr["Email"])) objcmsCustomerDO.Email = Convert.ToString(dr["Email"]);
                if (!Convert.IsDBNull(dr["Phone"])) objcmsCustomerDO.Phone = Convert.ToString(dr["Phone"]);
                if (!Convert.IsDBNull(dr["Address"])) objcmsCustomerDO.Address = Convert.ToString(dr["Address"]);
                if (!Convert.IsDBNull(dr["RegisterDay"])) objcmsCustomerDO.RegisterDay = Convert.ToDateTime(dr["RegisterDay"]);
                if (!Convert.IsDBNull(dr["IsEnable"])) objcmsCustomerDO.IsEnable = Convert.ToBoolean(dr["IsEnable"]);

                if (!Convert.IsDBNull(dr["IsVangLai"])) objcmsCustomerDO.IsVangLai = Convert.ToBoolean(dr["IsVangLai"]);


            }

            return objcmsCustomerDO;
        }

		/// <summary>
		/// Same copy-into-the-argument pattern as Select, but keyed by UserName. If several rows
		/// match, only the first is copied, and its Id overwrites whatever Id the caller had.
		/// </summary>
		public cmsCustomerDO SelectByUsername(cmsCustomerDO objcmsCustomerDO)
        {
            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsCustomer_GetByUserName";

            SqlParameter parUserName = new SqlParameter("@UserName", SqlDbType.NVarChar);
            parUserName.Value = objcmsCustomerDO.UserName;
            cmd.Parameters.Add(parUserName);

            DataSet ds = GetDataSet(cmd);
            DataRow dr = null;
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                dr = ds.Tables[0].Rows[0];
                if (!Convert.IsDBNull(dr["Id"])) objcmsCustomerDO.Id = Convert.ToInt32(dr["Id"]);
                if (!Convert.IsDBNull(dr["FullName"])) objcmsCustomerDO.FullName = Convert.ToString(dr["FullName"]);
                if (!Convert.IsDBNull(dr["UserName"])) objcmsCustomerDO.UserName = Convert.ToString(dr["UserName"]);
                if (!Convert.IsDBNull(dr["Password"])) objcmsCustomerDO.Password = Convert.ToString(dr["Password"]);
                if (!Convert.IsDBNull(dr["Sex"])) objcmsCustomerDO.Sex = Convert.ToBoolean(dr["Sex"]);
                if (!Convert.IsDBNull(dr["Brithday"])) objcmsCustomerDO.Brithday = Convert.ToDateTime(dr["Brithday"]);
                if (!Convert.IsDBNull(dr["Email"])) objcmsCustomerDO.Email = Convert.ToString(dr["Email"]);
                if (!Convert.IsDBNull(dr["Phone"])) objcmsCustomerDO.Phone = Convert.ToString(dr["Phone"]);
                if (!Convert.IsDBNull(dr["Address"])) objcmsCustomerDO.Address = Convert.ToString(dr["Address"]);
                if (!Convert.IsDBNull(dr["RegisterDay"])) objcmsCustomerDO.RegisterDay = Convert.ToDateTime(dr["RegisterDay"]);
                if (!Convert.IsDBNull(dr["IsEnable"])) objcmsCustomerDO.IsEnable = Convert.ToBoolean(dr["IsEnable"]);

                if (!Convert.IsDBNull(dr["IsVangLai"])) objcmsCustomerDO.IsVangLai = Convert.ToBoolean(dr["IsVangLai"]);

            }

            return objcmsCustomerDO;
        }

        /// <summary>
        /// Builds a new cmsCustomerDO for each row of the first table, in the order the procedure
        /// returns them. Unlike SelectAll it never returns null, because with no DataSet or no
        /// table the ArrayList is just empty. Items come back typed as object and need a cast.
        /// </summary>
        public ArrayList SelectAll1()
        {
            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsCustomer_GetAll";

            DataSet ds = GetDataSet(cmd);
            DataTable dt = null;
            ArrayList arr = new ArrayList();
            if (ds != null && ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    cmsCustomerDO objcmsCustomerDO = new cmsCustomerDO();
                    if (!Convert.IsDBNull(dr["Id"])) objcmsCustomerDO.Id = Convert.ToInt32(dr["Id"]);
                    if (!Convert.IsDBNull(dr["FullName"])) objcmsCustomerDO.FullName = Convert.ToString(dr["FullName"]);
                    if (!Convert.IsDBNull(dr["UserName"])) objcmsCustomerDO.UserName = Convert.ToString(dr["UserName"]);
                    if (!Convert.IsDBNull(dr["Password"])) objcmsCustomerDO.Password = Convert.ToString(dr["Password"]);
                    if (!Convert.IsDBNull(dr["Sex"])) objcmsCustomerDO.Sex = Convert.ToBoolean(dr["Sex"]);
                    if (!Convert.IsDBNull(dr["Brithday"])) objcmsCustomerDO.Brithday = Convert.ToDateTime(dr["Brithday"]);
                    if (!Convert.IsDBNull(dr["Email"])) objcmsCustomerDO.Email = Convert.ToString(dr["Email"]);
                    if (!Convert.IsDBNull(dr["Phone"])) objcmsCustomerDO.Phone = Convert.ToString(dr["Phone"]);
                    if (!Convert.IsDBNull(dr["Address"])) objcmsCustomerDO.Address = Convert.ToString(dr["Address"]);
                    if (!Convert.IsDBNull(dr["RegisterDay"])) objcmsCustomerDO.RegisterDay = Convert.ToDateTime(dr["RegisterDay"]);
                    if (!Convert.IsDBNull(dr["IsEnable"])) objcmsCustomerDO.IsEnable = Convert.ToBoolean(dr["IsEnable"]);
                    if (!Convert.IsDBNull(dr["IsVangLai"])) objcmsCustomerDO.IsVangLai = Convert.ToBoolean(dr["IsVangLai"]);

                    arr.Add(objcmsCustomerDO);
                }
            }
            return arr;
        }

        /// <summary>
        /// Calls the same spcmsCustomer_GetAll but returns the first DataTable as is. It returns
        /// null when there is no DataSet or no table, and an empty table when there are no rows, so
        /// callers must handle both cases.
        /// </summary>
        public DataTable SelectAll()
        {
            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsCustomer_GetAll";

            DataSet ds = GetDataSet(cmd);
            DataTable dt = null;
            if (ds != null && ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];                
            }
            return dt;
        }

        /// <summary>
        /// Passes the username and password as given and returns the first result table, or null
        /// when none comes back. The method makes no login decision itself, so the caller must
        /// judge success, for example by checking for a non-null table with rows.
        /// </summary>
        public DataTable SelectLogin(string txtUsername, string txtPassword)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsCustomer_Login";

           
            SqlParameter parUsername = new SqlParameter("@Username", SqlDbType.NVarChar);
            parUsername.Value = txtUsername;
            cmd.Parameters.Add(parUsername);

		SqlParameter parPassword=new SqlParameter("@Password", SqlDbType.NVarChar);
            parPassword.Value = txtPassword;
            cmd.Parameters.Add(parPassword);


            DataSet ds = GetDataSet(cmd);
            DataTable dt = null;
            if (ds != null && ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];                
            }
            return dt;
        }

        /// <summary>
        /// Returns the first table of spcmsCustomer_SelectRegistration for one username, or null
        /// when no table comes back; which rows it holds is set by the procedure.
        /// </summary>
        public DataTable SelectRegistration(string txtUsername)
        {
 
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsCustomer_SelectRegistration";

           
            SqlParameter parUsername = new SqlParameter("@Username", SqlDbType.NVarChar);
            parUsername.Value = txtUsername;
            cmd.Parameters.Add(parUsername);

            DataSet ds = GetDataSet(cmd);
            DataTable dt = null;
            if (ds != null && ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];                
            }
            return dt;
        }
    }
}
