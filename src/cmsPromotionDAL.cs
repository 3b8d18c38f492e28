/*
 * Reads and writes promotion records through stored procedures: each method builds a SqlCommand
 * and passes it to the base class helpers ExecuteNoneQuery or GetDataSet. Besides PromotionID, a
 * record has ten data fields: ProductID, OldPrice, SalePrice, From, To, IsHomePage, IsAcitve,
 * IsFinished, OrderID and GreateDate. Insert and Update send these fields, and the readers map
 * them back column by column under the same names. Insert and Update return the stored procedure's
 * return value, while Delete and DeleteAll return the helper's result. Select fills the caller's
 * object in place, SelectAll1 builds a list of new objects and SelectAll returns the raw first
 * table.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using QUASATOR.CMS.DO;

namespace QUASATOR.CMS.DAL
{
	/// <summary>
	/// Class cmsPromotionDAL.
	/// </summary>
	public class cmsPromotionDAL:BaseDAL
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="cmsPromotionDAL" /> class.
		/// </summary>
		public cmsPromotionDAL()
		{
		}
		#endregion	

		#region Methods	
		/// <summary>
		/// Insert cmsPromotion(spcmsPromotion_Insert)
		/// </summary>
		/// <param name="objcmsPromotionDO">cmsPromotionDO</param>
		/// <returns>Identity</returns>
		public int Insert(cmsPromotionDO objcmsPromotionDO)
		{   
			// The command is built without a connection and handed to ExecuteNoneQuery once all
			// parameters are attached.
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsPromotion_Insert";

			// PromotionID is not sent on insert; every other field of the object is.
			SqlParameter prmProductID = new SqlParameter("@ProductID", SqlDbType.Int);
			prmProductID.Value = objcmsPromotionDO.ProductID;
			sqlCommand.Parameters.Add(prmProductID);

			// Both prices travel as BigInt, which matches the ToInt64 conversion used when Select
			// and SelectAll1 read them back.
			SqlParameter prmOldPrice = new SqlParameter("@OldPrice", SqlDbType.BigInt);
			prmOldPrice.Value = objcmsPromotionDO.OldPrice;
			sqlCommand.Parameters.Add(prmOldPrice);

			SqlParameter prmSalePrice = new SqlParameter("@SalePrice", SqlDbType.BigInt);
			prmSalePrice.Value = objcmsPromotionDO.SalePrice;
			sqlCommand.Parameters.Add(prmSalePrice);

			// The bounds From and To are sent as DateTime and read back with ToDateTime.
			SqlParameter prmFrom = new SqlParameter("@From", SqlDbType.DateTime);
			prmFrom.Value = objcmsPromotionDO.From;
			sqlCommand.Parameters.Add(prmFrom);

			SqlParameter prmTo = new SqlParameter("@To", SqlDbType.DateTime);
			prmTo.Value = objcmsPromotionDO.To;
			sqlCommand.Parameters.Add(prmTo);

			// The three flags go as Bit. The strings "@IsAcitve" and "IsAcitve" must match the
			// procedure's parameter and result column exactly as spelled, so editing one of these
			// strings alone breaks the mapping.
			SqlParameter prmIsHomePage = new SqlParameter("@IsHomePage", SqlDbType.Bit);
			prmIsHomePage.Value = objcmsPromotionDO.IsHomePage;
			sqlCommand.Parameters.Add(prmIsHomePage);

			SqlParameter prmIsAcitve = new SqlParameter("@IsAcitve", SqlDbType.Bit);
			prmIsAcitve.Value = objcmsPromotionDO.IsAcitve;
			sqlCommand.Parameters.Add(prmIsAcitve);

			SqlParameter prmIsFinished = new SqlParameter("@IsFinished", SqlDbType.Bit);
			prmIsFinished.Value = objcmsPromotionDO.IsFinished;
			sqlCommand.Parameters.Add(prmIsFinished);

			SqlParameter prmOrderID = new SqlParameter("@OrderID", SqlDbType.Int);
			prmOrderID.Value = objcmsPromotionDO.OrderID;
			sqlCommand.Parameters.Add(prmOrderID);

			// GreateDate is sent as whatever the object holds; this method does not fill in a date
			// itself.
			SqlParameter prmGreateDate = new SqlParameter("@GreateDate", SqlDbType.DateTime);
			prmGreateDate.Value = objcmsPromotionDO.GreateDate;
			sqlCommand.Parameters.Add(prmGreateDate);

			// A ReturnValue parameter, so it picks up the integer the procedure hands back with
			// RETURN.
			SqlParameter prmID = new SqlParameter("@ID", SqlDbType.Int);
			prmID.Direction = ParameterDirection.ReturnValue;
            sqlCommand.Parameters.Add(prmID);

			int intReturn = 0;
			// The return value is read after execution and replaces ExecuteNoneQuery's result as
			// the method's answer.
			intReturn = ExecuteNoneQuery(sqlCommand);
			if(!Convert.IsDBNull(sqlCommand.Parameters["@ID"]))
				intReturn = Convert.ToInt32(sqlCommand.Parameters["@ID"].Value);
			return intReturn;
		}

				/// <summary>
		/// Update cmsPromotion(spcmsPromotion_UpdateByPK)
		/// </summary>
		/// <param name="objcmsPromotionDO">cmsPromotionDO</param>
		/// <returns>Error</returns>
		public int Update(cmsPromotionDO objcmsPromotionDO)
		{   
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsPromotion_UpdateByPK";

			// PromotionID goes first, followed by the same ten fields Insert sends, so the whole
			// record travels on every call rather than only the changed fields.
			SqlParameter prmPromotionID = new SqlParameter("@PromotionID", SqlDbType.Int);
			prmPromotionID.Value = objcmsPromotionDO.PromotionID;
			sqlCommand.Parameters.Add(prmPromotionID);

			SqlParameter prmProductID = new SqlParameter("@ProductID", SqlDbType.Int);
			prmProductID.Value = objcmsPromotionDO.ProductID;
			sqlCommand.Parameters.Add(prmProductID);

			SqlParameter prmOldPrice = new SqlParameter("@OldPrice", SqlDbType.BigInt);
			prmOldPrice.Value = objcmsPromotionDO.OldPrice;
			sqlCommand.Parameters.Add(prmOldPrice);

			SqlParameter prmSalePrice = new SqlParameter("@SalePrice", SqlDbType.BigInt);
			prmSalePrice.Value = objcmsPromotionDO.SalePrice;
			sqlCommand.Parameters.Add(prmSalePrice);

			SqlParameter prmFrom = new SqlParameter("@From", SqlDbType.DateTime);
			prmFrom.Value = objcmsPromotionDO.From;
			sqlCommand.Parameters.Add(prmFrom);

			SqlParameter prmTo = new SqlParameter("@To", SqlDbType.DateTime);
			prmTo.Value = objcmsPromotionDO.To;
			sqlCommand.Parameters.Add(prmTo);

			SqlParameter prmIsHomePage = new SqlParameter("@IsHomePage", SqlDbType.Bit);
			prmIsHomePage.Value = objcmsPromotionDO.IsHomePage;
			sqlCommand.Parameters.Add(prmIsHomePage);

			SqlParameter prmIsAcitve = new SqlParameter("@IsAcitve", SqlDbType.Bit);
			prmIsAcitve.Value = objcmsPromotionDO.IsAcitve;
			sqlCommand.Parameters.Add(prmIsAcitve);

			SqlParameter prmIsFinished = new SqlParameter("@IsFinished", SqlDbType.Bit);
			prmIsFinished.Value = objcmsPromotionDO.IsFinished;
			sqlCommand.Parameters.Add(prmIsFinished);

			SqlParameter prmOrderID = new SqlParameter("@OrderID", SqlDbType.Int);
			prmOrderID.Value = objcmsPromotionDO.OrderID;
			sqlCommand.Parameters.Add(prmOrderID);

			SqlParameter prmGreateDate = new SqlParameter("@GreateDate", SqlDbType.DateTime);
			prmGreateDate.Value = objcmsPromotionDO.GreateDate;
			sqlCommand.Parameters.Add(prmGreateDate);

			// Receives the procedure's integer return value, which becomes Update's result.
			SqlParameter prmErrorCode = new SqlParameter("@ErrorCode", SqlDbType.Int);
			prmErrorCode.Direction = ParameterDirection.ReturnValue;
            sqlCommand.Parameters.Add(prmErrorCode);

			int intReturn = 0;
			intReturn = ExecuteNoneQuery(sqlCommand);
			// Read only after execution, overriding what ExecuteNoneQuery returned.
			if(!Convert.IsDBNull(sqlCommand.Parameters["@ErrorCode"]))
				intReturn = Convert.ToInt32(sqlCommand.Parameters["@ErrorCode"].Value);
			return intReturn;
		}

				/// <summary>
		/// Delete cmsPromotion(spcmsPromotion_DeleteByPK)
		/// </summary>
		/// <param name="objcmsPromotionDO">cmsPromotionDO</param>
		/// <returns>effected</returns>
		public int Delete(cmsPromotionDO objcmsPromotionDO)
		{   
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsPromotion_DeleteByPK";

			// Only PromotionID is taken from the argument; its other fields are ignored.
			SqlParameter prmPromotionID = new SqlParameter("@PromotionID", SqlDbType.Int);
			prmPromotionID.Value = objcmsPromotionDO.PromotionID;
			sqlCommand.Parameters.Add(prmPromotionID);

			int intReturn = 0;
			// No return-value parameter here, so the result comes straight from ExecuteNoneQuery.
			intReturn = ExecuteNoneQuery(sqlCommand);
			return intReturn;
		}
				/// <summary>
		/// Delete cmsPromotion(spcmsPromotion_DeleteAll)
		/// </summary>
		/// <returns>Number of effected</returns>
		public int DeleteAll()
		{   
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsPromotion_DeleteAll";

			int intReturn = 0;
			// Sends no parameters and passes on ExecuteNoneQuery's result unchanged.
			intReturn = ExecuteNoneQuery(sqlCommand);
			return intReturn;
		}

				/// <summary>
		/// Select cmsPromotion(spcmsPromotion_GetByPK)
		/// </summary>
		/// <param name="objcmsPromotionDO">cmsPromotionDO</param>
		/// <returns>cmsPromotionDO</returns>
		public cmsPromotionDO Select(cmsPromotionDO objcmsPromotionDO)
		{   
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsPromotion_GetByPK";

			SqlParameter prmPromotionID = new SqlParameter("@PromotionID", SqlDbType.Int);
			// The caller must set PromotionID on the argument; it is the only value sent with the
			// query.
			prmPromotionID.Value = objcmsPromotionDO.PromotionID;
			sqlCommand.Parameters.Add(prmPromotionID);

			DataSet dstemp = GetDataSet(sqlCommand);
			DataRow dr = null;
			// Without a DataSet, a table or a row, the argument comes back untouched.
			if(dstemp != null && dstemp.Tables.Count > 0 && dstemp.Tables[0].Rows.Count > 0)
			{
				// Only the first row is read, even if several are returned.
				dr = dstemp.Tables[0].Rows[0];
				if(!Convert.IsDBNull(dr["PromotionID"]))
					objcmsPromotionDO.PromotionID = Convert.ToInt32(dr["PromotionID"]);
				if(!Convert.IsDBNull(dr["ProductID"]))
					objcmsPromotionDO.ProductID = Convert.ToInt32(dr["ProductID"]);
				// Prices are read as Int64 to match the BigInt parameters used when writing them.
				if(!Convert.IsDBNull(dr["OldPrice"]))
					objcmsPromotionDO.OldPrice = Convert.ToInt64(dr["OldPrice"]);
				if(!Convert.IsDBNull(dr["SalePrice"]))
					objcmsPromotionDO.SalePrice = Convert.ToInt64(dr["SalePrice"]);
				if(!Convert.IsDBNull(dr["From"]))
					objcmsPromotionDO.From = Convert.ToDateTime(dr["From"]);
				if(!Convert.IsDBNull(dr["To"]))
					objcmsPromotionDO.To = Convert.ToDateTime(dr["To"]);
				// Bit columns come back as bool via ToBoolean; a DBNull flag leaves the object's
				// current value in place.
				if(!Convert.IsDBNull(dr["IsHomePage"]))
					objcmsPromotionDO.IsHomePage = Convert.ToBoolean(dr["IsHomePage"]);
				if(!Convert.IsDBNull(dr["IsAcitve"]))
					objcmsPromotionDO.IsAcitve = Convert.ToBoolean(dr["IsAcitve"]);
				if(!Convert.IsDBNull(dr["IsFinished"]))
					objcmsPromotionDO.IsFinished = Convert.ToBoolean(dr["IsFinished"]);
				if(!Convert.IsDBNull(dr["OrderID"]))
					objcmsPromotionDO.OrderID = Convert.ToInt32(dr["OrderID"]);
				if(!Convert.IsDBNull(dr["GreateDate"]))
					objcmsPromotionDO.GreateDate = Convert.ToDateTime(dr["GreateDate"]);
			}
			// Returns the caller's own instance, filled in place.
			return objcmsPromotionDO;
		}
				/// <summary>
		/// SelectAll cmsPromotion(spcmsPromotion_GetAll)
		/// </summary>
		/// <returns>Collection</returns>
		public ArrayList SelectAll1()
		{      
			SqlCommand sqlCommand = new SqlCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "spcmsPromotion_GetAll";

			DataSet dstemp = GetDataSet(sqlCommand);
			DataTable dtbl = null;
			// Created up front, so a missing result means an empty list, never null.
			ArrayList myArrayList = new ArrayList();
            if (dstemp != null && dstemp.Tables.Count > 0)
			{
				dtbl = dstemp.Tables[0];
                // One new object is added per row, in the order the procedure returns the rows.
                foreach (DataRow dr in dtbl.Rows)
				{
					// DBNull columns are skipped, so this new object keeps its starting values for
					// them.
					cmsPromotionDO objcmsPromotionDO = new cmsPromotionDO();
					if(!Convert.IsDBNull(dr["PromotionID"]))
						objcmsPromotionDO.PromotionID = Convert.ToInt32(dr["PromotionID"]);
					if(!Convert.IsDBNull(dr["ProductID"]))
						objcmsPromotionDO.ProductID = Convert.ToInt32(dr["ProductID"]);
					if(!Convert.IsDBNull(dr["OldPrice"]))
						objcmsPromotionDO.OldPrice = Convert.ToInt64(dr["OldPrice"]);
					if(!Convert.IsDBNull(dr["SalePrice"]))
						objcmsPromotionDO.SalePrice = Convert.ToInt64(dr["SalePrice"]);
					if(!Convert.IsDBNull(dr["From"]))
						objcmsPromotionDO.From = Convert.ToDateTime(dr["From"]);
					if(!Convert.IsDBNull(dr["To"]))
						objcmsPromotionDO.To = Convert.ToDateTime(dr["To"]);
					if(!Convert.IsDBNull(dr["IsHomePage"]))
						objcmsPromotionDO.IsHomePage = Convert.ToBoolean(dr["IsHomePage"]);
					if(!Convert.IsDBNull(dr["IsAcitve"]))
						objcmsPromotionDO.IsAcitve = Convert.ToBoolean(dr["IsAcitve"]);
					if(!Convert.IsDBNull(dr["IsFinished"]))
						objcmsPromotionDO.IsFinished = Convert.ToBoolean(dr["IsFinished"]);
					if(!Convert.IsDBNull(dr["OrderID"]))
						objcmsPromotionDO.OrderID = Convert.ToInt32(dr["OrderID"]);
					if(!Convert.IsDBNull(dr["GreateDate"]))
						objcmsPromotionDO.GreateDate = Convert.ToDateTime(dr["GreateDate"]);
					myArrayList.Add(objcmsPromotionDO);
				}
			}
			return myArrayList;
		}
        /// <summary>
        /// Select All from cmsPromotion(spcmsPromotion_GetAll)
        /// </summary>
        /// <returns>Collection</returns>
        public DataTable SelectAll()
        {
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.CommandText = "spcmsPromotion_GetAll";

            DataSet dstemp = GetDataSet(sqlCommand);
            DataTable dtbl = null;
            // Returns null when no table comes back, unlike SelectAll1's empty list.
            if (dstemp != null && dstemp.Tables.Count > 0)
            {
                dtbl = dstemp.Tables[0];
            }
            return dtbl;
        }
		#endregion	
	}
}
