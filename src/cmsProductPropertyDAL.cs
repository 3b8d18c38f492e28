/*
 * Reads and writes product-to-property value links through the spcmsProductProperty_* stored
 * procedures, with one extra read through spcmsProperty_SelectByProductCategoryAndProduct. A link
 * is identified either by ProductPropertyID or by the (ProductID, PropertyID) pair, and
 * UpdateOrInsertExcel instead identifies the product and property by code strings. Every method
 * creates its own SqlCommand and runs it through BaseDAL's ExecuteNoneQuery or GetDataSet. Writes
 * that attach a ReturnValue parameter return the procedure's RETURN value, and the other writes
 * return ExecuteNoneQuery's value. Readers either fill a cmsProductPropertyDO from the first row,
 * build one object per row, or hand back the raw first DataTable.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using QUASATOR.CMS.DO;
namespace QUASATOR.CMS.DAL
{
	public class cmsProductPropertyDAL:BaseDAL
	{
		public cmsProductPropertyDAL()
		{
		}

		public int Insert(cmsProductPropertyDO objcmsProductPropertyDO)
		{
			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsProductProperty_Insert";			
			SqlParameter pameter;
			pameter = new SqlParameter("@ProductID",SqlDbType.Int);
			pameter.Value = objcmsProductPropertyDO.ProductID ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@PropertyID",SqlDbType.Int);
			pameter.Value = objcmsProductPropertyDO.PropertyID ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@Value",SqlDbType.NVarChar);
			pameter.Value = objcmsProductPropertyDO.Value ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@ID",SqlDbType.Int);
			// ReturnValue parameters receive the procedure's RETURN status and are filled only
			// after execution, which is why @ID is read after ExecuteNoneQuery.
			pameter.Direction = ParameterDirection.ReturnValue;		
			objCommand.Parameters.Add(pameter);
			int result = this.ExecuteNoneQuery(objCommand);
			if(! Convert.IsDBNull(objCommand.Parameters["@ID"])) result = Convert.ToInt32(objCommand.Parameters["@ID"].Value);
			return result;
		}

		public int Update(cmsProductPropertyDO objcmsProductPropertyDO)
		{
			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsProductProperty_UpdateByPK";			
			SqlParameter pameter;
			pameter = new SqlParameter("@ProductPropertyID",SqlDbType.Int);
			pameter.Value = objcmsProductPropertyDO.ProductPropertyID ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@ProductID",SqlDbType.Int);
			pameter.Value = objcmsProductPropertyDO.ProductID ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@PropertyID",SqlDbType.Int);
			pameter.Value = objcmsProductPropertyDO.PropertyID ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@Value",SqlDbType.NVarChar);
			pameter.Value = objcmsProductPropertyDO.Value ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@ErrorCode",SqlDbType.Int);
			pameter.Direction = ParameterDirection.ReturnValue;		
			objCommand.Parameters.Add(pameter);
			int result = this.ExecuteNoneQuery(objCommand);
			if(! Convert.IsDBNull(objCommand.Parameters["@ErrorCode"])) result = Convert.ToInt32(objCommand.Parameters["@ErrorCode"].Value);
			return result;
		}

		/// <summary>
		/// Update or insert
		/// </summary>
		public int UpdateOrInsertExcel(String productCode, String propertyCode, String value)
		{
			// Takes product and property code strings rather than ids and calls
			// spcmsProductProperty_InsertOrUpdate, which is a different procedure from the one
			// UpdateOrInsert uses. All three strings go in as NVarChar, and the result is the
			// RETURN value read from @ErrorCode. Resolving the codes and choosing between update
			// and insert is left to the procedure.
			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsProductProperty_InsertOrUpdate";			
			SqlParameter pameter;
			pameter = new SqlParameter("@ProductCode",SqlDbType.NVarChar);
			pameter.Value = productCode ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@PropertyCode",SqlDbType.NVarChar);
			pameter.Value = propertyCode ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@Value",SqlDbType.NVarChar);
			pameter.Value = value ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@ErrorCode",SqlDbType.Int);
			pameter.Direction = ParameterDirection.ReturnValue;		
			objCommand.Parameters.Add(pameter);
			int result = this.ExecuteNoneQuery(objCommand);
			if(! Convert.IsDBNull(objCommand.Parameters["@ErrorCode"])) result = Convert.ToInt32(objCommand.Parameters["@ErrorCode"].Value);
			return result;
		}


		public int UpdateOrInsert(cmsProductPropertyDO objcmsProductPropertyDO)
		{
			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsProductProperty_UpdateOrInsert";			
			SqlParameter pameter;
			pameter = new SqlParameter("@ProductID",SqlDbType.Int);
			pameter.Value = objcmsProductPropertyDO.ProductID ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@PropertyID",SqlDbType.Int);
			pameter.Value = objcmsProductPropertyDO.PropertyID ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@Value",SqlDbType.NVarChar);
			pameter.Value = objcmsProductPropertyDO.Value ;
			objCommand.Parameters.Add(pameter);
			pameter = new SqlParameter("@ErrorCode",SqlDbType.Int);
			pameter.Direction = ParameterDirection.ReturnValue;		
			objCommand.Parameters.Add(pameter);
			int result = this.ExecuteNoneQuery(objCommand);
			if(! Convert.IsDBNull(objCommand.Parameters["@ErrorCode"])) result = Convert.ToInt32(objCommand.Parameters["@ErrorCode"].Value);
			return result;
		}









		/// <summary>
		/// Deletes by ProductPropertyID only. No return parameter is attached, so the result is
		/// ExecuteNoneQuery's value.
		/// </summary>
		public int Delete(cmsProductPropertyDO objcmsProductPropertyDO)
		{
			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsProductProperty_DeleteByPK";			
			SqlParameter pameter;
			pameter = new SqlParameter("@ProductPropertyID",SqlDbType.Int);
			pameter.Value = objcmsProductPropertyDO.ProductPropertyID ;
			objCommand.Parameters.Add(pameter);
			int result = this.ExecuteNoneQuery(objCommand);
			return result;
		}

		/// <summary>
		/// Delete by ProductId
		/// </summary>
		public int DeleteByProductID(int productID)
		{
			// Takes a bare int rather than a DO and passes it as @ProductID. It returns
			// ExecuteNoneQuery's value, since no return parameter is attached.
			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsProductProperty_DeleteByProductID";			
			SqlParameter pameter;
			pameter = new SqlParameter("@ProductID",SqlDbType.Int);
			pameter.Value = productID ;
			objCommand.Parameters.Add(pameter);
			int result = this.ExecuteNoneQuery(objCommand);
			return result;
		}





















		/// <summary>
		/// Sends no parameters and returns ExecuteNoneQuery's value.
		/// </summary>
		public int DeleteAll()
		{
			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsProductProperty_DeleteAll";			
			
			int result = this.ExecuteNoneQuery(objCommand);
			return result;
		}
		/// <summary>
		/// Looks up by ProductPropertyID and writes the first row's columns into the object passed
		/// in, then returns that same reference. With no row the object is returned unchanged.
		/// </summary>
		public cmsProductPropertyDO Select(cmsProductPropertyDO objcmsProductPropertyDO)
		{

			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsProductProperty_GetByPK";
			
			SqlParameter pameter;			
			pameter = new SqlParameter("@ProductPropertyID",SqlDbType.Int);
			pameter.Value = objcmsProductPropertyDO.ProductPropertyID ;
			objCommand.Parameters.Add(pameter);			
			DataSet objDataSet = this.GetDataSet(objCommand);
			
			DataRow objDataRow = null;				
			if (objDataSet!=null  && objDataSet.Tables.Count>0 &&  objDataSet.Tables[0].Rows.Count>0)
			{
				objDataRow = objDataSet.Tables[0].Rows[0];
				// A DBNull column leaves the property holding whatever the caller had set.
				if (! Convert.IsDBNull(objDataRow["ProductPropertyID"])) objcmsProductPropertyDO.ProductPropertyID = Convert.ToInt32(objDataRow["ProductPropertyID"]);
				if (! Convert.IsDBNull(objDataRow["ProductID"])) objcmsProductPropertyDO.ProductID = Convert.ToInt32(objDataRow["ProductID"]);
				if (! Convert.IsDBNull(objDataRow["PropertyID"])) objcmsProductPropertyDO.PropertyID = Convert.ToInt32(objDataRow["PropertyID"]);
				if (! Convert.IsDBNull(objDataRow["Value"])) objcmsProductPropertyDO.Value = Convert.ToString(objDataRow["Value"]);
			}
			return objcmsProductPropertyDO;
		}

		/// <summary>
		/// Builds a new cmsProductPropertyDO for each row of the first table, leaving properties at
		/// their defaults where a column is DBNull. It returns an empty list rather than null when
		/// nothing comes back.
		/// </summary>
		public ArrayList SelectAll1()
		{

			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsProductProperty_GetAll";
			
		
			DataSet objDataSet = this.GetDataSet(objCommand);
			DataTable dt = null;
			ArrayList objs = new ArrayList();
			if (objDataSet!=null  && objDataSet.Tables.Count>0)
			{
				dt = objDataSet.Tables[0];
				foreach(DataRow objDataRow in dt.Rows)
				{
					cmsProductPropertyDO objcmsProductPropertyDO = new cmsProductPropertyDO();
					if (! Convert.IsDBNull(objDataRow["ProductPropertyID"])) objcmsProductPropertyDO.ProductPropertyID = Convert.ToInt32(objDataRow["ProductPropertyID"]);
					if (! Convert.IsDBNull(objDataRow["ProductID"])) objcmsProductPropertyDO.ProductID = Convert.ToInt32(objDataRow["ProductID"]);
					if (! Convert.IsDBNull(objDataRow["PropertyID"])) objcmsProductPropertyDO.PropertyID = Convert.ToInt32(objDataRow["PropertyID"]);
					if (! Convert.IsDBNull(objDataRow["Value"])) objcmsProductPropertyDO.Value = Convert.ToString(objDataRow["Value"]);
					objs.Add(objcmsProductPropertyDO);
				}
			}
			return objs;
		}

		/// <summary>
		/// Runs the same procedure as SelectAll1 but returns the first table unmapped, or null when
		/// there is no DataSet or no table.
		/// </summary>
		public DataTable SelectAll()
		{

			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsProductProperty_GetAll";

			DataSet objDataSet = this.GetDataSet(objCommand);
			DataTable dt = null;
			if (objDataSet != null && objDataSet.Tables.Count > 0)
			{
				dt = objDataSet.Tables[0];
			}
			return dt;
		}
		/// <summary>
		/// Select by ProductId
		/// </summary>
		public DataTable SelectByProductID(int productID)
		{
			// Passes the id to spcmsProductProperty_GetByFK and returns the first table unmapped.
			// It returns null when there is no DataSet or no table, and an empty table when the
			// product has no rows.
			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsProductProperty_GetByFK";

			SqlParameter pameter;
			pameter = new SqlParameter("@ProductID", SqlDbType.Int);
			pameter.Value = productID;
			objCommand.Parameters.Add(pameter);
			DataSet objDataSet = this.GetDataSet(objCommand);
			DataTable dt = null;
			if (objDataSet != null && objDataSet.Tables.Count > 0)
			{
				dt = objDataSet.Tables[0];
			}
			return dt;
		}

		/// <summary>
		/// Select by ProductId And ProductCategoryId
		/// </summary>
        public DataTable SelectByProductIDAndCate(int productID, int productCategoryID)
		{
			// Calls a spcmsProperty_* procedure rather than a spcmsProductProperty_* one, sending
			// both ids as Int parameters. The first table is returned as is, so its columns are
			// whatever that procedure selects, or null when no table comes back.
			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
            objCommand.CommandText = "spcmsProperty_SelectByProductCategoryAndProduct";

			SqlParameter pameter;
			pameter = new SqlParameter("@ProductID", SqlDbType.Int);
			pameter.Value = productID;
			objCommand.Parameters.Add(pameter);
            pameter = new SqlParameter("@ProductCategoryID", SqlDbType.Int);
            pameter.Value = productCategoryID;
			objCommand.Parameters.Add(pameter);

			DataSet objDataSet = this.GetDataSet(objCommand);
			DataTable dt = null;
			if (objDataSet != null && objDataSet.Tables.Count > 0)
			{
				dt = objDataSet.Tables[0];
			}
			return dt;
		}

		/// <summary>
		/// Looks up by the ProductID and PropertyID pair already set on the object, not by
		/// ProductPropertyID. The first row's columns are written back into that same object, which
		/// is returned. When no row matches, the object is returned unchanged, with
		/// ProductPropertyID still holding its prior value.
		/// </summary>
		public cmsProductPropertyDO SelectByFK(cmsProductPropertyDO objcmsProductPropertyDO)
		{

			SqlCommand objCommand = new SqlCommand();
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.CommandText = "spcmsProductProperty_SelectByFK";
			
			SqlParameter pameter;			
			pameter = new SqlParameter("@ProductID",SqlDbType.Int);
			pameter.Value = objcmsProductPropertyDO.ProductID ;
			objCommand.Parameters.Add(pameter);			
			pameter = new SqlParameter("@PropertyID",SqlDbType.Int);
			pameter.Value = objcmsProductPropertyDO.PropertyID ;
			objCommand.Parameters.Add(pameter);			
			DataSet objDataSet = this.GetDataSet(objCommand);
			
			DataRow objDataRow = null;				
			if (objDataSet!=null  && objDataSet.Tables.Count>0 &&  objDataSet.Tables[0].Rows.Count>0)
			{
				objDataRow = objDataSet.Tables[0].Rows[0];
				// ProductPropertyID is copied here only when the row has one, so after a hit the
				// object carries the key that Update and Delete need.
				if (! Convert.IsDBNull(objDataRow["ProductPropertyID"])) objcmsProductPropertyDO.ProductPropertyID = Convert.ToInt32(objDataRow["ProductPropertyID"]);
				if (! Convert.IsDBNull(objDataRow["ProductID"])) objcmsProductPropertyDO.ProductID = Convert.ToInt32(objDataRow["ProductID"]);
				if (! Convert.IsDBNull(objDataRow["PropertyID"])) objcmsProductPropertyDO.PropertyID = Convert.ToInt32(objDataRow["PropertyID"]);
				if (! Convert.IsDBNull(objDataRow["Value"])) objcmsProductPropertyDO.Value = Convert.ToString(objDataRow["Value"]);
			}
			return objcmsProductPropertyDO;
		}
	}
}
