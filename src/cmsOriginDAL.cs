/*
 * Sends cmsOriginDO values to the spcmsOrigin_* stored procedures and maps their results back.
 * Each call builds its own SqlCommand, adds parameters from the object and runs it through
 * BaseDAL's ExecuteNoneQuery or GetDataSet. Origin is sent as NVarChar and Description as NText.
 * Reads copy the OriginID, Origin and Description columns and skip any DBNull values.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using QUASATOR.CMS.DO;
namespace QUASATOR.CMS.DAL
{
	public class cmsOriginDAL:BaseDAL
	{
		public cmsOriginDAL()
		{
		}

		public int Insert(cmsOriginDO objcmsOriginDO)
		{
			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsOrigin_Insert";			
			SqlParameter pameter;
			pameter = new SqlParameter("@Origin",SqlDbType.NVarChar);
			pameter.Value = objcmsOriginDO.Origin ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@Description",SqlDbType.NText);
			pameter.Value = objcmsOriginDO.Description ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@ID",SqlDbType.Int);
			pameter.Direction = ParameterDirection.ReturnValue;		
			objCommand.Parameters.Add(pameter);
			int result = this.ExecuteNoneQuery(objCommand);
			// This check runs after execution, because the ReturnValue parameter is only populated
			// once the command has run.
			if(! Convert.IsDBNull(objCommand.Parameters["@ID"])) result = Convert.ToInt32(objCommand.Parameters["@ID"].Value);
			return result;
		}

		public int Update(cmsOriginDO objcmsOriginDO)
		{
			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsOrigin_UpdateByPK";			
			SqlParameter pameter;
			pameter = new SqlParameter("@OriginID",SqlDbType.Int);
			pameter.Value = objcmsOriginDO.OriginID ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@Origin",SqlDbType.NVarChar);
			pameter.Value = objcmsOriginDO.Origin ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@Description",SqlDbType.NText);
			pameter.Value = objcmsOriginDO.Description ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@ErrorCode",SqlDbType.Int);
			pameter.Direction = ParameterDirection.ReturnValue;		
			objCommand.Parameters.Add(pameter);
			int result = this.ExecuteNoneQuery(objCommand);
			if(! Convert.IsDBNull(objCommand.Parameters["@ErrorCode"])) result = Convert.ToInt32(objCommand.Parameters["@ErrorCode"].Value);
			return result;
		}

		/// <summary>
		/// Only OriginID is used. With no return parameter, the caller gets ExecuteNoneQuery's
		/// value unchanged.
		/// </summary>
		public int Delete(cmsOriginDO objcmsOriginDO)
		{
			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsOrigin_DeleteByPK";			
			SqlParameter pameter;
			pameter = new SqlParameter("@OriginID",SqlDbType.Int);
			pameter.Value = objcmsOriginDO.OriginID ;
			objCommand.Parameters.Add(pameter);
			int result = this.ExecuteNoneQuery(objCommand);
			return result;
		}
		/// <summary>
		/// Runs spcmsOrigin_DeleteAll with no parameters and returns ExecuteNoneQuery's value.
		/// </summary>
		public int DeleteAll()
		{
			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsOrigin_DeleteAll";			
			
			int result = this.ExecuteNoneQuery(objCommand);
			return result;
		}
		/// <summary>
		/// Writes into the object it receives and returns that same reference. Only the first row
		/// of the first table is read, and with no rows the object comes back untouched.
		/// </summary>
		public cmsOriginDO Select(cmsOriginDO objcmsOriginDO)
		{

			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsOrigin_GetByPK";
			
			SqlParameter pameter;			
			pameter = new SqlParameter("@OriginID",SqlDbType.Int);
			pameter.Value = objcmsOriginDO.OriginID ;
			objCommand.Parameters.Add(pameter);			
			DataSet objDataSet = this.GetDataSet(objCommand);
			
			DataRow objDataRow = null;				
			if (objDataSet!=null  && objDataSet.Tables.Count>0 &&  objDataSet.Tables[0].Rows.Count>0)
			{
				objDataRow = objDataSet.Tables[0].Rows[0];
				// A DBNull column leaves the matching property as it was before the call.
				if (! Convert.IsDBNull(objDataRow["OriginID"])) objcmsOriginDO.OriginID = Convert.ToInt32(objDataRow["OriginID"]);
				if (! Convert.IsDBNull(objDataRow["Origin"])) objcmsOriginDO.Origin = Convert.ToString(objDataRow["Origin"]);
				if (! Convert.IsDBNull(objDataRow["Description"])) objcmsOriginDO.Description = Convert.ToString(objDataRow["Description"]);
			}
			return objcmsOriginDO;
		}

		/// <summary>
		/// Builds a new cmsOriginDO per row of the first table. With no DataSet or no tables the
		/// list is empty, never null.
		/// </summary>
		public ArrayList SelectAll1()
		{

			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsOrigin_GetAll";
			
		
			DataSet objDataSet = this.GetDataSet(objCommand);
			DataTable dt = null;
			ArrayList objs = new ArrayList();
			if (objDataSet!=null  && objDataSet.Tables.Count>0)
			{
				dt = objDataSet.Tables[0];
				foreach(DataRow objDataRow in dt.Rows)
				{
					cmsOriginDO objcmsOriginDO = new cmsOriginDO();
					if (! Convert.IsDBNull(objDataRow["OriginID"])) objcmsOriginDO.OriginID = Convert.ToInt32(objDataRow["OriginID"]);
					if (! Convert.IsDBNull(objDataRow["Origin"])) objcmsOriginDO.Origin = Convert.ToString(objDataRow["Origin"]);
					if (! Convert.IsDBNull(objDataRow["Description"])) objcmsOriginDO.Description = Convert.ToString(objDataRow["Description"]);
					objs.Add(objcmsOriginDO);
				}
			}
			return objs;
		}

		/// <summary>
		/// Returns the first table directly, or null when GetDataSet gives no DataSet or no tables.
		/// </summary>
		public DataTable SelectAll()
		{

			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsOrigin_GetAll";
			
		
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
