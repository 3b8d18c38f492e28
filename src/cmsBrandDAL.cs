/*
 * Reads and writes brand records through stored procedures: each method builds its own SqlCommand
 * and hands it to the base class helpers ExecuteNoneQuery or GetDataSet. Writes take their values
 * from a cmsBrandDO. Insert and Update return the procedure's return value, while Delete and
 * DeleteAll pass on the helper's result. Reads map the columns BrandID, Name, Description and Logo
 * onto cmsBrandDO and skip DBNull columns. Select fills the caller's object, SelectAll1 builds a
 * list of new objects and SelectAll returns the raw table. The class holds no fields of its own,
 * so its calls need no particular order.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using QUASATOR.CMS.DO;

namespace QUASATOR.CMS.DAL
{
	/// <summary>
	/// Class cmsBrandDAL.
	/// </summary>
	public class cmsBrandDAL:BaseDAL
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="cmsBrandDAL" /> class.
		/// </summary>
		public cmsBrandDAL()
		{
		}
		#endregion	

		#region Methods	
		/// <summary>
		/// Insert cmsBrand(spcmsBrand_Insert)
		/// </summary>
		/// <param name="objcmsBrandDO">cmsBrandDO</param>
		/// <returns>Identity</returns>
		public int Insert(cmsBrandDO objcmsBrandDO)
		{   
			// No connection is set on the command here; it goes to ExecuteNoneQuery as built, with
			// its parameters attached.
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsBrand_Insert";

			// BrandID is not sent on insert, so Name, Description and Logo are the only inputs.
			// Description goes as NText rather than NVarChar. With no size given, SqlClient sizes
			// each NVarChar parameter from its value.
			SqlParameter prmName = new SqlParameter("@Name", SqlDbType.NVarChar);
			prmName.Value = objcmsBrandDO.Name;
			sqlCommand.Parameters.Add(prmName);

			SqlParameter prmDescription = new SqlParameter("@Description", SqlDbType.NText);
			prmDescription.Value = objcmsBrandDO.Description;
			sqlCommand.Parameters.Add(prmDescription);

			SqlParameter prmLogo = new SqlParameter("@Logo", SqlDbType.NVarChar);
			prmLogo.Value = objcmsBrandDO.Logo;
			sqlCommand.Parameters.Add(prmLogo);

			// A ReturnValue parameter receives the integer the procedure returns with RETURN, not
			// a result column.
			SqlParameter prmID = new SqlParameter("@ID", SqlDbType.Int);
			prmID.Direction = ParameterDirection.ReturnValue;
            sqlCommand.Parameters.Add(prmID);

			int intReturn = 0;
			// Return values are only filled once the command has run, so the read below must come
			// after this call. The procedure's return value is converted to int and replaces
			// ExecuteNoneQuery's own result. For example, a procedure returning 17 makes Insert
			// return 17.
			intReturn = ExecuteNoneQuery(sqlCommand);
			if(!Convert.IsDBNull(sqlCommand.Parameters["@ID"]))
				intReturn = Convert.ToInt32(sqlCommand.Parameters["@ID"].Value);
			return intReturn;
		}

				/// <summary>
		/// Update cmsBrand(spcmsBrand_UpdateByPK)
		/// </summary>
		/// <param name="objcmsBrandDO">cmsBrandDO</param>
		/// <returns>Error</returns>
		public int Update(cmsBrandDO objcmsBrandDO)
		{   
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsBrand_UpdateByPK";

			// BrandID comes first and is the one field Insert does not send; the other three match
			// Insert's inputs.
			SqlParameter prmBrandID = new SqlParameter("@BrandID", SqlDbType.Int);
			prmBrandID.Value = objcmsBrandDO.BrandID;
			sqlCommand.Parameters.Add(prmBrandID);

			SqlParameter prmName = new SqlParameter("@Name", SqlDbType.NVarChar);
			prmName.Value = objcmsBrandDO.Name;
			sqlCommand.Parameters.Add(prmName);

			SqlParameter prmDescription = new SqlParameter("@Description", SqlDbType.NText);
			prmDescription.Value = objcmsBrandDO.Description;
			sqlCommand.Parameters.Add(prmDescription);

			SqlParameter prmLogo = new SqlParameter("@Logo", SqlDbType.NVarChar);
			prmLogo.Value = objcmsBrandDO.Logo;
			sqlCommand.Parameters.Add(prmLogo);

			// The integer the procedure returns lands here and becomes Update's result in place of
			// ExecuteNoneQuery's.
			SqlParameter prmErrorCode = new SqlParameter("@ErrorCode", SqlDbType.Int);
			prmErrorCode.Direction = ParameterDirection.ReturnValue;
            sqlCommand.Parameters.Add(prmErrorCode);

			int intReturn = 0;
			intReturn = ExecuteNoneQuery(sqlCommand);
			if(!Convert.IsDBNull(sqlCommand.Parameters["@ErrorCode"]))
				intReturn = Convert.ToInt32(sqlCommand.Parameters["@ErrorCode"].Value);
			return intReturn;
		}

				/// <summary>
		/// Delete cmsBrand(spcmsBrand_DeleteByPK)
		/// </summary>
		/// <param name="objcmsBrandDO">cmsBrandDO</param>
		/// <returns>effected</returns>
		public int Delete(cmsBrandDO objcmsBrandDO)
		{   
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsBrand_DeleteByPK";

			// Only BrandID is read from the argument; its other properties are ignored.
			SqlParameter prmBrandID = new SqlParameter("@BrandID", SqlDbType.Int);
			prmBrandID.Value = objcmsBrandDO.BrandID;
			sqlCommand.Parameters.Add(prmBrandID);

			int intReturn = 0;
			// No return-value parameter is added, so the result is whatever ExecuteNoneQuery
			// returns.
			intReturn = ExecuteNoneQuery(sqlCommand);
			return intReturn;
		}
				/// <summary>
		/// Delete cmsBrand(spcmsBrand_DeleteAll)
		/// </summary>
		/// <returns>Number of effected</returns>
		public int DeleteAll()
		{   
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsBrand_DeleteAll";

			int intReturn = 0;
			// Sends no parameters at all and passes ExecuteNoneQuery's result straight through.
			intReturn = ExecuteNoneQuery(sqlCommand);
			return intReturn;
		}

				/// <summary>
		/// Select cmsBrand(spcmsBrand_GetByPK)
		/// </summary>
		/// <param name="objcmsBrandDO">cmsBrandDO</param>
		/// <returns>cmsBrandDO</returns>
		public cmsBrandDO Select(cmsBrandDO objcmsBrandDO)
		{   
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsBrand_GetByPK";

			SqlParameter prmBrandID = new SqlParameter("@BrandID", SqlDbType.Int);
			// Only BrandID needs to be set on the argument before the call.
			prmBrandID.Value = objcmsBrandDO.BrandID;
			sqlCommand.Parameters.Add(prmBrandID);

			DataSet dstemp = GetDataSet(sqlCommand);
			DataRow dr = null;
			// A null DataSet, a missing table or an empty table leaves the argument unchanged, so
			// the caller gets back the same object with the BrandID it passed in.
			if(dstemp != null && dstemp.Tables.Count > 0 && dstemp.Tables[0].Rows.Count > 0)
			{
				// Only the first row is used, even if more come back.
				dr = dstemp.Tables[0].Rows[0];
				// DBNull columns are skipped, so those properties keep whatever the caller's
				// object held before the call.
				if(!Convert.IsDBNull(dr["BrandID"]))
					objcmsBrandDO.BrandID = Convert.ToInt32(dr["BrandID"]);
				if(!Convert.IsDBNull(dr["Name"]))
					objcmsBrandDO.Name =Convert.ToString( dr["Name"]);
				if(!Convert.IsDBNull(dr["Description"]))
					objcmsBrandDO.Description =Convert.ToString( dr["Description"]);
				if(!Convert.IsDBNull(dr["Logo"]))
					objcmsBrandDO.Logo =Convert.ToString( dr["Logo"]);
			}
			// Returns the very instance passed in, filled in place.
			return objcmsBrandDO;
		}
				/// <summary>
		/// SelectAll cmsBrand(spcmsBrand_GetAll)
		/// </summary>
		/// <returns>Collection</returns>
		public ArrayList SelectAll1()
		{      
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsBrand_GetAll";

			DataSet dstemp = GetDataSet(sqlCommand);
			DataTable dtbl = null;
			// The list is created before the check, so an absent result yields an empty list
			// rather than null.
			ArrayList myArrayList = new ArrayList();
            if (dstemp != null && dstemp.Tables.Count > 0)
			{
				dtbl = dstemp.Tables[0];
                foreach (DataRow dr in dtbl.Rows)
				{
					// A fresh object per row; DBNull columns leave the new object's starting
					// values in place.
					cmsBrandDO objcmsBrandDO = new cmsBrandDO();
					if(!Convert.IsDBNull(dr["BrandID"]))
						objcmsBrandDO.BrandID = Convert.ToInt32(dr["BrandID"]);
					if(!Convert.IsDBNull(dr["Name"]))
						objcmsBrandDO.Name = Convert.ToString(dr["Name"]);
					if(!Convert.IsDBNull(dr["Description"]))
						objcmsBrandDO.Description = Convert.ToString(dr["Description"]);
					if(!Convert.IsDBNull(dr["Logo"]))
						objcmsBrandDO.Logo = Convert.ToString(dr["Logo"]);
					myArrayList.Add(objcmsBrandDO);
				}
			}
			return myArrayList;
		}
        /// <summary>
        /// Select All from cmsBrand(spcmsBrand_GetAll)
        /// </summary>
        /// <returns>Collection</returns>
        public DataTable SelectAll()
        {
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.CommandText = "spcmsBrand_GetAll";

            DataSet dstemp = GetDataSet(sqlCommand);
            DataTable dtbl = null;
            // Unlike SelectAll1, this returns null when no table comes back, so callers must check
            // for it.
            if (dstemp != null && dstemp.Tables.Count > 0)
            {
                dtbl = dstemp.Tables[0];
            }
            return dtbl;
        }
		#endregion	
	}
}
