/*
 * Maps cmsEmailDO objects to stored procedure calls and back. Each method builds a new SqlCommand
 * of type StoredProcedure, adds typed parameters taken from the object, and passes it to BaseDAL's
 * ExecuteNoneQuery or GetDataSet. Insert and Update return the procedure's RETURN value, while
 * Delete and DeleteAll return whatever ExecuteNoneQuery returns. The read methods copy columns by
 * name (EmailID, Email, GreateDate, OrderID), so the procedures' result sets must use exactly
 * those names. No state is kept between calls.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using QUASATOR.CMS.DO;
namespace QUASATOR.CMS.DAL
{
	public class cmsEmailDAL:BaseDAL
	{
		public cmsEmailDAL()
		{
		}

		public int Insert(cmsEmailDO objcmsEmailDO)
		{
			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsEmail_Insert";			
			SqlParameter pameter;
			pameter = new SqlParameter("@Email",SqlDbType.VarChar);
			pameter.Value = objcmsEmailDO.Email ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@GreateDate",SqlDbType.DateTime);
			pameter.Value = objcmsEmailDO.GreateDate ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@OrderID",SqlDbType.Int);
			pameter.Value = objcmsEmailDO.OrderID ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@ID",SqlDbType.Int);
			// ReturnValue direction binds this parameter to the procedure's RETURN statement. It
			// carries no input, and it must be attached before execution for the value to be
			// captured.
			pameter.Direction = ParameterDirection.ReturnValue;		
			objCommand.Parameters.Add(pameter);
			int result = this.ExecuteNoneQuery(objCommand);
			// The value from ExecuteNoneQuery is overwritten here with the value read from @ID.
			if(! Convert.IsDBNull(objCommand.Parameters["@ID"])) result = Convert.ToInt32(objCommand.Parameters["@ID"].Value);
			return result;
		}

		public int Update(cmsEmailDO objcmsEmailDO)
		{
			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsEmail_UpdateByPK";			
			SqlParameter pameter;
			pameter = new SqlParameter("@EmailID",SqlDbType.Int);
			pameter.Value = objcmsEmailDO.EmailID ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@Email",SqlDbType.VarChar);
			pameter.Value = objcmsEmailDO.Email ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@GreateDate",SqlDbType.DateTime);
			pameter.Value = objcmsEmailDO.GreateDate ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@OrderID",SqlDbType.Int);
			pameter.Value = objcmsEmailDO.OrderID ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@ErrorCode",SqlDbType.Int);
			pameter.Direction = ParameterDirection.ReturnValue;		
			objCommand.Parameters.Add(pameter);
			int result = this.ExecuteNoneQuery(objCommand);
			if(! Convert.IsDBNull(objCommand.Parameters["@ErrorCode"])) result = Convert.ToInt32(objCommand.Parameters["@ErrorCode"].Value);
			return result;
		}

		/// <summary>
		/// Only EmailID is read from the object. No return parameter is attached, so the result is
		/// ExecuteNoneQuery's own value.
		/// </summary>
		public int Delete(cmsEmailDO objcmsEmailDO)
		{
			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsEmail_DeleteByPK";			
			SqlParameter pameter;
			pameter = new SqlParameter("@EmailID",SqlDbType.Int);
			pameter.Value = objcmsEmailDO.EmailID ;
			objCommand.Parameters.Add(pameter);
			int result = this.ExecuteNoneQuery(objCommand);
			return result;
		}
		public int DeleteAll()
		{
			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsEmail_DeleteAll";			
			
			int result = this.ExecuteNoneQuery(objCommand);
			return result;
		}
		/// <summary>
		/// Fills and returns the same object that was passed in, using only the first row of the
		/// first table. When no row comes back the object is returned unchanged, so a miss looks
		/// like a hit with the caller's own values.
		/// </summary>
		public cmsEmailDO Select(cmsEmailDO objcmsEmailDO)
		{

			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsEmail_GetByPK";
			
			SqlParameter pameter;			
			pameter = new SqlParameter("@EmailID",SqlDbType.Int);
			pameter.Value = objcmsEmailDO.EmailID ;
			objCommand.Parameters.Add(pameter);			
			DataSet objDataSet = this.GetDataSet(objCommand);
			
			DataRow objDataRow = null;				
			if (objDataSet!=null  && objDataSet.Tables.Count>0 &&  objDataSet.Tables[0].Rows.Count>0)
			{
				objDataRow = objDataSet.Tables[0].Rows[0];
				// A DBNull column leaves the property's previous value in place rather than
				// resetting it.
				if (! Convert.IsDBNull(objDataRow["EmailID"])) objcmsEmailDO.EmailID = Convert.ToInt32(objDataRow["EmailID"]);
				if (! Convert.IsDBNull(objDataRow["Email"])) objcmsEmailDO.Email = Convert.ToString(objDataRow["Email"]);
				if (! Convert.IsDBNull(objDataRow["GreateDate"])) objcmsEmailDO.GreateDate = Convert.ToDateTime(objDataRow["GreateDate"]);
				if (! Convert.IsDBNull(objDataRow["OrderID"])) objcmsEmailDO.OrderID = Convert.ToInt32(objDataRow["OrderID"]);
			}
			return objcmsEmailDO;
		}

		/// <summary>
		/// Calls the same procedure as SelectAll but builds a new cmsEmailDO per row. It returns an
		/// empty list, never null, when no table comes back.
		/// </summary>
		public ArrayList SelectAll1()
		{

			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsEmail_GetAll";
			
		
			DataSet objDataSet = this.GetDataSet(objCommand);
			DataTable dt = null;
			ArrayList objs = new ArrayList();
			if (objDataSet!=null  && objDataSet.Tables.Count>0)
			{
				dt = objDataSet.Tables[0];
				foreach(DataRow objDataRow in dt.Rows)
				{
					cmsEmailDO objcmsEmailDO = new cmsEmailDO();
					if (! Convert.IsDBNull(objDataRow["EmailID"])) objcmsEmailDO.EmailID = Convert.ToInt32(objDataRow["EmailID"]);
					if (! Convert.IsDBNull(objDataRow["Email"])) objcmsEmailDO.Email = Convert.ToString(objDataRow["Email"]);
					if (! Convert.IsDBNull(objDataRow["GreateDate"])) objcmsEmailDO.GreateDate = Convert.ToDateTime(objDataRow["GreateDate"]);
					if (! Convert.IsDBNull(objDataRow["OrderID"])) objcmsEmailDO.OrderID = Convert.ToInt32(objDataRow["OrderID"]);
					objs.Add(objcmsEmailDO);
				}
			}
			return objs;
		}

		/// <summary>
		/// Returns the raw first table, or null when there is no DataSet or it has no tables. An
		/// empty table is returned as is.
		/// </summary>
		public DataTable SelectAll()
		{

			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsEmail_GetAll";
			
		
			DataSet objDataSet = this.GetDataSet(objCommand);
			DataTable dt = null;
			if (objDataSet!=null  && objDataSet.Tables.Count>0)
			{
				dt = objDataSet.Tables[0];
			}
			return dt;
		}
	}
}
