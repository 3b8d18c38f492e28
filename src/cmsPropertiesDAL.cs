/*
 * Reads and writes property records through stored procedures, building a SqlCommand per call and
 * passing it to the base class helpers ExecuteNoneQuery or GetDataSet. Each record carries
 * PropertyID, PropertyName, PropertyType, ProductCategoryID and PropertyCode, mapped by the same
 * names to parameters and columns. Alongside the Insert, Update, Delete, DeleteAll, Select,
 * SelectAll1 and SelectAll methods, two lookups fetch by category and by code. The category lookup
 * returns a raw table, and the code lookup returns a new object. Insert and Update return the
 * procedure's return value, while the deletes return the helper's result.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using QUASATOR.CMS.DO;

namespace QUASATOR.CMS.DAL
{
	/// <summary>
	/// Class cmsPropertiesDAL.
	/// </summary>
	public class cmsPropertiesDAL:BaseDAL
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="cmsPropertiesDAL" /> class.
		/// </summary>
		public cmsPropertiesDAL()
		{
		}
		#endregion	

		#region Methods	
		/// <summary>
		/// Insert cmsProperties(spcmsProperties_Insert)
		/// </summary>
		/// <param name="objcmsPropertiesDO">cmsPropertiesDO</param>
		/// <returns>Identity</returns>
		public int Insert(cmsPropertiesDO objcmsPropertiesDO)
		{   
			// No connection is set here; the finished command goes to ExecuteNoneQuery.
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsProperties_Insert";

			// PropertyID is not sent, but the four other fields are. The text fields go as
			// NVarChar with no size, so SqlClient sizes each one from its value.
			SqlParameter prmPropertyName = new SqlParameter("@PropertyName", SqlDbType.NVarChar);
			prmPropertyName.Value = objcmsPropertiesDO.PropertyName;
			sqlCommand.Parameters.Add(prmPropertyName);

			SqlParameter prmPropertyType = new SqlParameter("@PropertyType", SqlDbType.NVarChar);
			prmPropertyType.Value = objcmsPropertiesDO.PropertyType;
			sqlCommand.Parameters.Add(prmPropertyType);

			// This is the same parameter name and type that SelectByProductCategory sends for its
			// lookup.
			SqlParameter prmProductCategoryID = new SqlParameter("@ProductCategoryID", SqlDbType.Int);
			prmProductCategoryID.Value = objcmsPropertiesDO.ProductCategoryID;
			sqlCommand.Parameters.Add(prmProductCategoryID);

			SqlParameter prmPropertyCode = new SqlParameter("@PropertyCode", SqlDbType.NVarChar);
			prmPropertyCode.Value = objcmsPropertiesDO.PropertyCode;
			sqlCommand.Parameters.Add(prmPropertyCode);

			// A ReturnValue parameter, so it gets the integer the procedure returns rather than a
			// column.
			SqlParameter prmID = new SqlParameter("@ID", SqlDbType.Int);
			prmID.Direction = ParameterDirection.ReturnValue;
            sqlCommand.Parameters.Add(prmID);

			int intReturn = 0;
			// After execution, the return value is converted to int and replaces
			// ExecuteNoneQuery's result.
			intReturn = ExecuteNoneQuery(sqlCommand);
			if(!Convert.IsDBNull(sqlCommand.Parameters["@ID"]))
				intReturn = Convert.ToInt32(sqlCommand.Parameters["@ID"].Value);
			return intReturn;
		}

				/// <summary>
		/// Update cmsProperties(spcmsProperties_UpdateByPK)
		/// </summary>
		/// <param name="objcmsPropertiesDO">cmsPropertiesDO</param>
		/// <returns>Error</returns>
		public int Update(cmsPropertiesDO objcmsPropertiesDO)
		{   
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsProperties_UpdateByPK";

			// PropertyID goes first, followed by the four fields Insert sends, so every field is
			// written on each call.
			SqlParameter prmPropertyID = new SqlParameter("@PropertyID", SqlDbType.Int);
			prmPropertyID.Value = objcmsPropertiesDO.PropertyID;
			sqlCommand.Parameters.Add(prmPropertyID);

			SqlParameter prmPropertyName = new SqlParameter("@PropertyName", SqlDbType.NVarChar);
			prmPropertyName.Value = objcmsPropertiesDO.PropertyName;
			sqlCommand.Parameters.Add(prmPropertyName);

			SqlParameter prmPropertyType = new SqlParameter("@PropertyType", SqlDbType.NVarChar);
			prmPropertyType.Value = objcmsPropertiesDO.PropertyType;
			sqlCommand.Parameters.Add(prmPropertyType);

			SqlParameter prmProductCategoryID = new SqlParameter("@ProductCategoryID", SqlDbType.Int);
			prmProductCategoryID.Value = objcmsPropertiesDO.ProductCategoryID;
			sqlCommand.Parameters.Add(prmProductCategoryID);

			SqlParameter prmPropertyCode = new SqlParameter("@PropertyCode", SqlDbType.NVarChar);
			prmPropertyCode.Value = objcmsPropertiesDO.PropertyCode;
			sqlCommand.Parameters.Add(prmPropertyCode);

			// A ReturnValue parameter whose integer becomes Update's result.
			SqlParameter prmErrorCode = new SqlParameter("@ErrorCode", SqlDbType.Int);
			prmErrorCode.Direction = ParameterDirection.ReturnValue;
            sqlCommand.Parameters.Add(prmErrorCode);

			int intReturn = 0;
			intReturn = ExecuteNoneQuery(sqlCommand);
			// Read after execution, overriding ExecuteNoneQuery's result.
			if(!Convert.IsDBNull(sqlCommand.Parameters["@ErrorCode"]))
				intReturn = Convert.ToInt32(sqlCommand.Parameters["@ErrorCode"].Value);
			return intReturn;
		}

				/// <summary>
		/// Delete cmsProperties(spcmsProperties_DeleteByPK)
		/// </summary>
		/// <param name="objcmsPropertiesDO">cmsPropertiesDO</param>
		/// <returns>effected</returns>
		public int Delete(cmsPropertiesDO objcmsPropertiesDO)
		{   
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsProperties_DeleteByPK";

			// Only PropertyID is read from the argument.
			SqlParameter prmPropertyID = new SqlParameter("@PropertyID", SqlDbType.Int);
			prmPropertyID.Value = objcmsPropertiesDO.PropertyID;
			sqlCommand.Parameters.Add(prmPropertyID);

			int intReturn = 0;
			// The result comes straight from ExecuteNoneQuery, as no return-value parameter is
			// added.
			intReturn = ExecuteNoneQuery(sqlCommand);
			return intReturn;
		}
				/// <summary>
		/// Delete cmsProperties(spcmsProperties_DeleteAll)
		/// </summary>
		/// <returns>Number of effected</returns>
		public int DeleteAll()
		{   
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsProperties_DeleteAll";

			int intReturn = 0;
			// Sends no parameters; the helper's result is passed on unchanged.
			intReturn = ExecuteNoneQuery(sqlCommand);
			return intReturn;
		}

				/// <summary>
		/// Select cmsProperties(spcmsProperties_GetByPK)
		/// </summary>
		/// <param name="objcmsPropertiesDO">cmsPropertiesDO</param>
		/// <returns>cmsPropertiesDO</returns>
		public cmsPropertiesDO Select(cmsPropertiesDO objcmsPropertiesDO)
		{   
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsProperties_GetByPK";

			SqlParameter prmPropertyID = new SqlParameter("@PropertyID", SqlDbType.Int);
			// Set PropertyID on the argument before calling; nothing else is sent.
			prmPropertyID.Value = objcmsPropertiesDO.PropertyID;
			sqlCommand.Parameters.Add(prmPropertyID);

			DataSet dstemp = GetDataSet(sqlCommand);
			DataRow dr = null;
			// A missing DataSet, table or row leaves the argument as it was passed in, including
			// its PropertyID.
			if(dstemp != null && dstemp.Tables.Count > 0 && dstemp.Tables[0].Rows.Count > 0)
			{
				// Only the first row counts, even if more come back.
				dr = dstemp.Tables[0].Rows[0];
				// DBNull columns are skipped, leaving the argument's earlier values in those
				// properties.
				if(!Convert.IsDBNull(dr["PropertyID"]))
					objcmsPropertiesDO.PropertyID = Convert.ToInt32(dr["PropertyID"]);
				if(!Convert.IsDBNull(dr["PropertyName"]))
					objcmsPropertiesDO.PropertyName =Convert.ToString( dr["PropertyName"]);
				if(!Convert.IsDBNull(dr["PropertyType"]))
					objcmsPropertiesDO.PropertyType =Convert.ToString( dr["PropertyType"]);
				if(!Convert.IsDBNull(dr["ProductCategoryID"]))
					objcmsPropertiesDO.ProductCategoryID = Convert.ToInt32(dr["ProductCategoryID"]);
				if(!Convert.IsDBNull(dr["PropertyCode"]))
					objcmsPropertiesDO.PropertyCode =Convert.ToString( dr["PropertyCode"]);
			}
			// The same instance as the argument, now filled from the row.
			return objcmsPropertiesDO;
		}
				/// <summary>
		/// SelectAll cmsProperties(spcmsProperties_GetAll)
		/// </summary>
		/// <returns>Collection</returns>
		public ArrayList SelectAll1()
		{      
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsProperties_GetAll";

			DataSet dstemp = GetDataSet(sqlCommand);
			DataTable dtbl = null;
			// Created before the check, so the method returns an empty list rather than null when
			// nothing comes back.
			ArrayList myArrayList = new ArrayList();
            if (dstemp != null && dstemp.Tables.Count > 0)
			{
				dtbl = dstemp.Tables[0];
                foreach (DataRow dr in dtbl.Rows)
				{
					// A new object per row; DBNull columns keep its starting values.
					cmsPropertiesDO objcmsPropertiesDO = new cmsPropertiesDO();
					if(!Convert.IsDBNull(dr["PropertyID"]))
						objcmsPropertiesDO.PropertyID = Convert.ToInt32(dr["PropertyID"]);
					if(!Convert.IsDBNull(dr["PropertyName"]))
						objcmsPropertiesDO.PropertyName = Convert.ToString(dr["PropertyName"]);
					if(!Convert.IsDBNull(dr["PropertyType"]))
						objcmsPropertiesDO.PropertyType = Convert.ToString(dr["PropertyType"]);
					if(!Convert.IsDBNull(dr["ProductCategoryID"]))
						objcmsPropertiesDO.ProductCategoryID = Convert.ToInt32(dr["ProductCategoryID"]);
					if(!Convert.IsDBNull(dr["PropertyCode"]))
						objcmsPropertiesDO.PropertyCode = Convert.ToString(dr["PropertyCode"]);
					myArrayList.Add(objcmsPropertiesDO);
				}
			}
			return myArrayList;
		}
        /// <summary>
        /// Select All from cmsProperties(spcmsProperties_GetAll)
        /// </summary>
        /// <returns>Collection</returns>
        public DataTable SelectAll()
        {
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.CommandText = "spcmsProperties_GetAll";

            DataSet dstemp = GetDataSet(sqlCommand);
            DataTable dtbl = null;
            // Stays null when no table comes back, unlike SelectAll1.
            if (dstemp != null && dstemp.Tables.Count > 0)
            {
                dtbl = dstemp.Tables[0];
            }
            return dtbl;
        }
        /// <summary>
        /// Sends productCategoryID to spcmsProperties_GetByProductCateID and returns the first
        /// result table without mapping its rows to objects. If no table comes back, it returns
        /// null.
        /// </summary>
        public DataTable SelectByProductCategory(int productCategoryID)
		{
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsProperties_GetByProductCateID";
			
			SqlParameter prmProductCategoryID = new SqlParameter("@ProductCategoryID", SqlDbType.Int);
			prmProductCategoryID.Value = productCategoryID;
			sqlCommand.Parameters.Add(prmProductCategoryID);

			DataSet dstemp = GetDataSet(sqlCommand);
			DataTable dtbl = null;
            if (dstemp != null && dstemp.Tables.Count > 0)
			{
				dtbl = dstemp.Tables[0];
			}
			return dtbl;
		}
        /// <summary>
        /// Unlike Select, the caller passes only the code string and gets back a fresh
        /// cmsPropertiesDO mapped from the first row.
        /// </summary>
        public cmsPropertiesDO SelectByCode(string code)
        {
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.CommandText = "spcmsProperties_GetByCode";

            // The code is passed as NVarChar, with its size taken from the string.
            SqlParameter prmPropertyCode = new SqlParameter("@PropertyCode", SqlDbType.NVarChar);
            prmPropertyCode.Value = code;
            sqlCommand.Parameters.Add(prmPropertyCode);
            // The object is created before the query, so a code with no matching row still returns
            // a non-null object whose properties no column has set. Callers cannot detect a miss
            // by testing for null.
            cmsPropertiesDO objcmsPropertiesDO = new cmsPropertiesDO();
            DataSet dstemp = GetDataSet(sqlCommand);
            DataRow dr = null;
            if (dstemp != null && dstemp.Tables.Count > 0 && dstemp.Tables[0].Rows.Count > 0)
            {
                // Only the first row is mapped, even if several rows share the code.
                dr = dstemp.Tables[0].Rows[0];
                if (!Convert.IsDBNull(dr["PropertyID"]))
                    objcmsPropertiesDO.PropertyID = Convert.ToInt32(dr["PropertyID"]);
                // Each DBNull column is skipped, leaving the new object's starting value for that
                // property.
                if (!Convert.IsDBNull(dr["PropertyName"]))
                    objcmsPropertiesDO.PropertyName = Convert.ToString(dr["PropertyName"]);
                if (!Convert.IsDBNull(dr["PropertyType"]))
                    objcmsPropertiesDO.PropertyType = Convert.ToString(dr["PropertyType"]);
                if (!Convert.IsDBNull(dr["ProductCategoryID"]))
                    objcmsPropertiesDO.ProductCategoryID = Convert.ToInt32(dr["ProductCategoryID"]);
                if (!Convert.IsDBNull(dr["PropertyCode"]))
                    objcmsPropertiesDO.PropertyCode = Convert.ToString(dr["PropertyCode"]);
            }
            // Always returns an object, whether or not a row matched.
            return objcmsPropertiesDO;
        }
		#endregion	
	}
}
