/*
 * Maps order detail rows between cmsOrderDetailsDO objects and stored procedures. Each method
 * builds a new StoredProcedure SqlCommand and passes it to the BaseDAL helpers ExecuteNoneQuery or
 * GetDataSet, and no state is shared between calls. Insert and Update return the procedure's
 * RETURN integer, while Delete and DeleteAll return ExecuteNoneQuery's result. Select fills the DO
 * it is given. The list and table readers return the first result table, either converted to DOs
 * or as is.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using QUASATOR.CMS.DO;
namespace QUASATOR.CMS.DAL
{
	public class cmsOrderDetailsDAL : BaseDAL
	{
		public cmsOrderDetailsDAL()
		{
		}

		/// <summary>
        /// For Insert cmsOrderDetails Table
		/// </summary> 
		public int Insert(cmsOrderDetailsDO objcmsOrderDetailsDO)
		{
        	
			// Id is not sent. The caller gets back the procedure's RETURN integer through @ID
			// rather than a filled DO.
			SqlCommand cmd = new SqlCommand();

			cmd.CommandType = CommandType.StoredProcedure;			
			cmd.CommandText = "spcmsOrderDetails_Insert";	
			

			SqlParameter param ;

			param = new SqlParameter("@OrderId",SqlDbType.Int);
			param.Value = objcmsOrderDetailsDO.OrderId;		
			cmd.Parameters.Add(param);

            param = new SqlParameter("@ProductId", SqlDbType.Int);
            param.Value = objcmsOrderDetailsDO.ProductId;
            cmd.Parameters.Add(param);
            
            param = new SqlParameter("@Price", SqlDbType.Float);
            param.Value = objcmsOrderDetailsDO.Price;
            cmd.Parameters.Add(param);

            param = new SqlParameter("@Qty", SqlDbType.Float);
            param.Value = objcmsOrderDetailsDO.Qty;
            cmd.Parameters.Add(param);
          
			param = new SqlParameter("@ID",SqlDbType.Int);
			param.Direction = ParameterDirection.ReturnValue;
			cmd.Parameters.Add(param);
			// ExecuteNoneQuery's result is only provisional: the converted @ID value below
			// overwrites it, so callers see the RETURN integer.
			int returnValue = ExecuteNoneQuery(cmd);

			if (!(Convert.IsDBNull(cmd.Parameters["@ID"])))
				returnValue = Convert.ToInt32(cmd.Parameters["@ID"].Value);

			return returnValue;			
		}
		
		/// <summary>
        /// For Update cmsOrderDetails Table
		/// </summary> 
        public int Update(cmsOrderDetailsDO objcmsOrderDetailsDO)
		{
        	
			// The row is located by @Id, and OrderId, ProductId, Price and Qty are all rewritten
			// from the DO. Every property must hold its intended value before calling, not just
			// the changed ones.
			SqlCommand cmd = new SqlCommand();

			cmd.CommandType = CommandType.StoredProcedure;			
			cmd.CommandText = "spcmsOrderDetails_UpdateByPK";	
			
				
			SqlParameter param ;

			param = new SqlParameter("@Id",SqlDbType.Int);
			param.Value = objcmsOrderDetailsDO.Id;		
			cmd.Parameters.Add(param);
		

			param = new SqlParameter("@OrderId",SqlDbType.Int);
			param.Value = objcmsOrderDetailsDO.OrderId;		
			cmd.Parameters.Add(param);

            param = new SqlParameter("@ProductId", SqlDbType.Int);
            param.Value = objcmsOrderDetailsDO.ProductId;
            cmd.Parameters.Add(param);
            
            param = new SqlParameter("@Price", SqlDbType.Float);
            param.Value = objcmsOrderDetailsDO.Price;
            cmd.Parameters.Add(param);

            param = new SqlParameter("@Qty", SqlDbType.Float);
            param.Value = objcmsOrderDetailsDO.Qty;
            cmd.Parameters.Add(param);
			// @ErrorCode receives the procedure's RETURN integer, which replaces
			// ExecuteNoneQuery's result before the method returns.
			param = new SqlParameter("@ErrorCode",SqlDbType.Int);
			param.Direction = ParameterDirection.ReturnValue;
			cmd.Parameters.Add(param);
			int returnValue = ExecuteNoneQuery(cmd);				
			if(!(Convert.IsDBNull(cmd.Parameters["@ErrorCode"])))
				returnValue = Convert.ToInt32(cmd.Parameters["@ErrorCode"].Value);

			return returnValue;			
		}
		
		/// <summary>
        /// For Delete record from cmsOrderDetails Table
		/// </summary> 
        public int Delete(cmsOrderDetailsDO objcmsOrderDetailsDO)
		{
        
			// Only Id is read from the DO, and the result is whatever ExecuteNoneQuery returns.
			SqlCommand cmd = new SqlCommand();

			cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsOrderDetails_DeleteByPK";
            

			SqlParameter param;
			param = new SqlParameter("@Id",SqlDbType.Int);
			param.Value = objcmsOrderDetailsDO.Id;		
			cmd.Parameters.Add(param);

			int returnValue = ExecuteNoneQuery(cmd);			
			
			return returnValue;			
			
		}

		/// <summary>
        /// For Delete all records from cmsOrderDetails Table
		/// </summary> 
        public int DeleteAll()
		{
        
			// Takes no parameters; the count or code comes straight from ExecuteNoneQuery.
			SqlCommand cmd = new SqlCommand();

			cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsOrderDetails_DeleteAll";
            

			int returnValue = ExecuteNoneQuery(cmd);			
			
			return returnValue;			
			
		}

		/// <summary>
        /// For Get record of cmsOrderDetails Table by Primary key
		/// </summary> 
        public cmsOrderDetailsDO Select(cmsOrderDetailsDO objcmsOrderDetailsDO)
		{
			// The passed DO supplies Id and is filled in place and returned; no new instance is
			// created.
			SqlCommand cmd = new SqlCommand();
			cmd.CommandType = CommandType.StoredProcedure;			
			cmd.CommandText = "spcmsOrderDetails_GetByPK";				

			SqlParameter param ;
			param = new SqlParameter("@Id",SqlDbType.Int);
			param.Value = objcmsOrderDetailsDO.Id;		
			cmd.Parameters.Add(param);

			DataSet ds = GetDataSet(cmd);
			DataRow dr = null;
			// With no table or no row, the DO comes back unchanged rather than null.
			if ((ds!=null) && (ds.Tables.Count>0) && (ds.Tables[0].Rows.Count > 0))
			{
				
				dr = ds.Tables[0].Rows[0];

				// Columns that are DBNull are skipped, so the DO keeps its prior value for them.
				if (!(Convert.IsDBNull(dr["Id"])))
					objcmsOrderDetailsDO.Id = Convert.ToInt32(dr["Id"]);

				if (!(Convert.IsDBNull(dr["OrderId"])))
					objcmsOrderDetailsDO.OrderId = Convert.ToInt32(dr["OrderId"]);

                if (!(Convert.IsDBNull(dr["ProductId"])))
                    objcmsOrderDetailsDO.ProductId = Convert.ToInt32(dr["ProductId"]);

                if (!(Convert.IsDBNull(dr["Price"])))
                    objcmsOrderDetailsDO.Price = Convert.ToDouble(dr["Price"]);

                if (!(Convert.IsDBNull(dr["Qty"])))
                    objcmsOrderDetailsDO.Qty = Convert.ToDouble(dr["Qty"]);


			}
			return objcmsOrderDetailsDO;
		}

		/// <summary>
		/// For Get All records of cmsOrderDetails Table
		/// </summary> 
		public ArrayList SelectAll1()
		{
			// The list exists before the table check, so an absent result yields an empty list and
			// never null.
			SqlCommand cmd = new SqlCommand();

			cmd.CommandType = CommandType.StoredProcedure;			
			cmd.CommandText = "spcmsOrderDetails_GetAll";			
			
			DataSet ds = GetDataSet(cmd);
			DataTable dt = null;			
			ArrayList al = new ArrayList();

			if ((ds!=null) && (ds.Tables.Count>0))
			{				
				dt = ds.Tables[0];				
				foreach (DataRow dr in dt.Rows)
				{
                    // One new DO per row. NULL columns leave that DO's defaults in place.
                    cmsOrderDetailsDO objcmsOrderDetailsDO = new cmsOrderDetailsDO();
					if (!(Convert.IsDBNull(dr["Id"])))
                        objcmsOrderDetailsDO.Id = Convert.ToInt32(dr["Id"]);

					if (!(Convert.IsDBNull(dr["OrderId"])))
                        objcmsOrderDetailsDO.OrderId = Convert.ToInt32(dr["OrderId"]);

                    if (!(Convert.IsDBNull(dr["ProductId"])))
                        objcmsOrderDetailsDO.ProductId = Convert.ToInt32(dr["ProductId"]);

                    if (!(Convert.IsDBNull(dr["Price"])))
                        objcmsOrderDetailsDO.Price = Convert.ToDouble(dr["Price"]);

                    if (!(Convert.IsDBNull(dr["Qty"])))
                        objcmsOrderDetailsDO.Qty = Convert.ToDouble(dr["Qty"]);


                    al.Add(objcmsOrderDetailsDO);

				}
			}

			return al;
		}


        /// <summary>
        /// For Get All records of cmsOrderDetails Table
        /// </summary> 
        public DataTable SelectAll()
        {
            // Same procedure as SelectAll1, but returns the first table itself, or null when none
            // comes back.
            SqlCommand cmd = new SqlCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsOrderDetails_GetAll";

            DataSet ds = GetDataSet(cmd);
            DataTable dt = null;

            if ((ds != null) && (ds.Tables.Count > 0))
            {
                dt = ds.Tables[0];
            }
            return dt;
        }

        /// <summary>
        /// For Get records of cmsOrderDetails Table by OrderId
        /// </summary> 
        public DataTable GetByOrderId(int OrderId)
        {
            // Returns every detail row the procedure yields for the given order id.
            SqlCommand cmd = new SqlCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsOrderDetail_GetByOrderID";

            SqlParameter param = new SqlParameter("@OrderId", SqlDbType.Int);
            param.Value = OrderId;
            cmd.Parameters.Add(param);

            DataSet ds = GetDataSet(cmd);
            DataTable dt = null;

            // Null is returned when there is no DataSet or it has no tables; an empty table is
            // returned as is.
            if ((ds != null) && (ds.Tables.Count > 0))
            {
                dt = ds.Tables[0];
            }
            return dt;
        }
    }
}
