/*
 * Maps product category records between cmsProductCategoryDO objects and the
 * spcmsProductCategory_* stored procedures. Each method builds its own stored-procedure
 * SqlCommand, fills typed parameters from the data object, and passes it to the inherited
 * ExecuteNoneQuery or GetDataSet. Insert and Update return the procedure's RETURN value, while the
 * deletes return ExecuteNoneQuery's result directly. Lookups by key or by code copy the first
 * result row into the object the caller supplies. List reads return either an ArrayList of new
 * objects or the first raw DataTable.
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
    /// Follows the same structure as cmsCustomerDAL, with ProductCategoryID as the key in place of
    /// Id.
    /// </summary>
    public class cmsProductCategoryDAL:BaseDAL
    {
        public cmsProductCategoryDAL()
        { }
        public int Insert(cmsProductCategoryDO objcmsProductCategoryDO)
        {
            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsProductCategory_Insert";

            SqlParameter parProductCategoryCode = new SqlParameter("@ProductCategoryCode", SqlDbType.NVarChar);
            parProductCategoryCode.Value = objcmsProductCategoryDO.ProductCategoryCode;
            cmd.Parameters.Add(parProductCategoryCode); 
				
            SqlParameter parProductCategoryTitle = new SqlParameter("@ProductCategoryTitle", SqlDbType.NVarChar);
            parProductCategoryTitle.Value = objcmsProductCategoryDO.ProductCategoryTitle;
            cmd.Parameters.Add(parProductCategoryTitle); 
				
            SqlParameter parDescription = new SqlParameter("@Description", SqlDbType.NVarChar);
            parDescription.Value = objcmsProductCategoryDO.Description;
            cmd.Parameters.Add(parDescription); 
				
            SqlParameter parOrderID = new SqlParameter("@OrderID", SqlDbType.Int);
            parOrderID.Value = objcmsProductCategoryDO.OrderID;
            cmd.Parameters.Add(parOrderID); 
				
            SqlParameter parParentID = new SqlParameter("@ParentID", SqlDbType.Int);
            parParentID.Value = objcmsProductCategoryDO.ParentID;
            cmd.Parameters.Add(parParentID); 
				
            SqlParameter parIsHomePage = new SqlParameter("@IsHomePage", SqlDbType.Bit);
            parIsHomePage.Value = objcmsProductCategoryDO.IsHomePage;
            cmd.Parameters.Add(parIsHomePage); 
				
				
            // A ReturnValue parameter sends nothing; after execution it holds the procedure's
            // RETURN integer, which then replaces ExecuteNoneQuery's result.
            SqlParameter parID = new SqlParameter("@ID", SqlDbType.Int);
            parID.Direction = ParameterDirection.ReturnValue;
            cmd.Parameters.Add(parID); 
				
            int result = ExecuteNoneQuery(cmd);
            if (!Convert.IsDBNull(cmd.Parameters["@ID"]))
            result = Convert.ToInt32(cmd.Parameters["@ID"].Value);
            return result;

        }

        public int Update(cmsProductCategoryDO objcmsProductCategoryDO)
        {
            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsProductCategory_UpdateByPK";

            SqlParameter parProductCategoryID = new SqlParameter("@ProductCategoryID", SqlDbType.Int);
            parProductCategoryID.Value = objcmsProductCategoryDO.ProductCategoryID;
            cmd.Parameters.Add(parProductCategoryID);
				
            SqlParameter parProductCategoryCode = new SqlParameter("@ProductCategoryCode", SqlDbType.NVarChar);
            parProductCategoryCode.Value = objcmsProductCategoryDO.ProductCategoryCode;
            cmd.Parameters.Add(parProductCategoryCode); 
				
            SqlParameter parProductCategoryTitle = new SqlParameter("@ProductCategoryTitle", SqlDbType.NVarChar);
            parProductCategoryTitle.Value = objcmsProductCategoryDO.ProductCategoryTitle;
            cmd.Parameters.Add(parProductCategoryTitle); 
				
            SqlParameter parDescription = new SqlParameter("@Description", SqlDbType.NVarChar);
            parDescription.Value = objcmsProductCategoryDO.Description;
            cmd.Parameters.Add(parDescription); 
				
            SqlParameter parOrderID = new SqlParameter("@OrderID", SqlDbType.Int);
            parOrderID.Value = objcmsProductCategoryDO.OrderID;
            cmd.Parameters.Add(parOrderID); 
				
            SqlParameter parParentID = new SqlParameter("@ParentID", SqlDbType.Int);
            parParentID.Value = objcmsProductCategoryDO.ParentID;
            cmd.Parameters.Add(parParentID); 
				
            SqlParameter parIsHomePage = new SqlParameter("@IsHomePage", SqlDbType.Bit);
            parIsHomePage.Value = objcmsProductCategoryDO.IsHomePage;
            cmd.Parameters.Add(parIsHomePage); 
				
		
            SqlParameter parErrorCode = new SqlParameter("@ErrorCode", SqlDbType.Int);
            parErrorCode.Direction = ParameterDirection.ReturnValue;
            cmd.Parameters.Add(parErrorCode); 
																			
            int result = ExecuteNoneQuery(cmd);
            if (!Convert.IsDBNull(cmd.Parameters["@ErrorCode"]))
            result = Convert.ToInt32(cmd.Parameters["@ErrorCode"].Value);
            return result;

        }

        /// <summary>
        /// Removes one category by ProductCategoryID and ignores the other fields. No return-value
        /// parameter is added, so the caller gets ExecuteNoneQuery's result unchanged. This method
        /// does nothing to categories whose ParentID points at the deleted one; any such handling
        /// belongs to the procedure.
        /// </summary>
        public int Delete(cmsProductCategoryDO objcmsProductCategoryDO)
        {
            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsProductCategory_DeleteByPK";

            SqlParameter parProductCategoryID = new SqlParameter("@ProductCategoryID", SqlDbType.Int);
            parProductCategoryID.Value = objcmsProductCategoryDO.ProductCategoryID;
            cmd.Parameters.Add(parProductCategoryID);

     
       
						
            int result = ExecuteNoneQuery(cmd);
            return result;


        }

        /// <summary>
        /// A call with no parameters, so what spcmsProductCategory_DeleteAll removes is set
        /// entirely by the procedure.
        /// </summary>
        public int DeleteAll()
        {
            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsProductCategory_DeleteAll";

		
		    int result = ExecuteNoneQuery(cmd);
		    return result;
        }

        /// <summary>
        /// Looks up by ProductCategoryID, copies the first row into the given object and returns
        /// that same reference. With no matching row the object comes back unchanged. DBNull
        /// columns keep their earlier values, so a NULL Description leaves whatever Description the
        /// caller had set.
        /// </summary>
        public cmsProductCategoryDO Select(cmsProductCategoryDO objcmsProductCategoryDO)
        {
            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsProductCategory_GetByPK";

            SqlParameter parProductCategoryID = new SqlParameter("@ProductCategoryID", SqlDbType.Int);
            parProductCategoryID.Value = objcmsProductCategoryDO.ProductCategoryID;
            cmd.Parameters.Add(parProductCategoryID);

            DataSet ds = GetDataSet(cmd);
            DataRow dr = null;
            // Short-circuit order guards each step: Tables[0] is read only after the table count
            // is checked, and Rows[0] only after the row count.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                dr = ds.Tables[0].Rows[0];
                if (!Convert.IsDBNull(dr["ProductCategoryID"])) objcmsProductCategoryDO.ProductCategoryID = Convert.ToInt32(dr["ProductCategoryID"]);
                if (!Convert.IsDBNull(dr["ProductCategoryCode"])) objcmsProductCategoryDO.ProductCategoryCode = Convert.ToString(dr["ProductCategoryCode"]);
                if (!Convert.IsDBNull(dr["ProductCategoryTitle"])) objcmsProductCategoryDO.ProductCategoryTitle = Convert.ToString(dr["ProductCategoryTitle"]);
                if (!Convert.IsDBNull(dr["Description"])) objcmsProductCategoryDO.Description = Convert.ToString(dr["Description"]);
                if (!Convert.IsDBNull(dr["OrderID"])) objcmsProductCategoryDO.OrderID = Convert.ToInt32(dr["OrderID"]);
                if (!Convert.IsDBNull(dr["ParentID"])) objcmsProductCategoryDO.ParentID = Convert.ToInt32(dr["ParentID"]);
                if (!Convert.IsDBNull(dr["IsHomePage"])) objcmsProductCategoryDO.IsHomePage = Convert.ToBoolean(dr["IsHomePage"]);

            }

            return objcmsProductCategoryDO;
        }

        /// <summary>
        /// Returns one new cmsProductCategoryDO per row of the first table, in result order, as a
        /// flat list with no nesting built from ParentID. When no table comes back the ArrayList is
        /// empty, never null.
        /// </summary>
        public ArrayList SelectAll1()
        {
            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsProductCategory_GetAll";

            DataSet ds = GetDataSet(cmd);
            DataTable dt = null;
            ArrayList arr = new ArrayList();
            if (ds != null && ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    cmsProductCategoryDO objcmsProductCategoryDO = new cmsProductCategoryDO();
                    if (!Convert.IsDBNull(dr["ProductCategoryID"])) objcmsProductCategoryDO.ProductCategoryID = Convert.ToInt32(dr["ProductCategoryID"]);
                    if (!Convert.IsDBNull(dr["ProductCategoryCode"])) objcmsProductCategoryDO.ProductCategoryCode = Convert.ToString(dr["ProductCategoryCode"]);
                    if (!Convert.IsDBNull(dr["ProductCategoryTitle"])) objcmsProductCategoryDO.ProductCategoryTitle = Convert.ToString(dr["ProductCategoryTitle"]);
                    if (!Convert.IsDBNull(dr["Description"])) objcmsProductCategoryDO.Description = Convert.ToString(dr["Description"]);
                    if (!Convert.IsDBNull(dr["OrderID"])) objcmsProductCategoryDO.OrderID = Convert.ToInt32(dr["OrderID"]);
                    if (!Convert.IsDBNull(dr["ParentID"])) objcmsProductCategoryDO.ParentID = Convert.ToInt32(dr["ParentID"]);
                    if (!Convert.IsDBNull(dr["IsHomePage"])) objcmsProductCategoryDO.IsHomePage = Convert.ToBoolean(dr["IsHomePage"]);

                    arr.Add(objcmsProductCategoryDO);
                }
            }
            return arr;
        }

        /// <summary>
        /// Returns the first table of spcmsProductCategory_GetAll unchanged, or null when there is
        /// no DataSet or no table.
        /// </summary>
        public DataTable SelectAll()
        {
            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsProductCategory_GetAll";

            DataSet ds = GetDataSet(cmd);
            DataTable dt = null;
            if (ds != null && ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];                
            }
            return dt;
        }

        /// <summary>
        /// Same shape as SelectAll, but calls spcmsProductCategory_GetHomePage; which rows qualify
        /// is decided inside the procedure, not by any IsHomePage check here.
        /// </summary>
        public DataTable SelectHomePage()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsProductCategory_GetHomePage";

            DataSet ds = GetDataSet(cmd);
            DataTable dt = null;
            if (ds != null && ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
            }
            return dt;
        }

        /// <summary>
        /// Looks up by ProductCategoryCode and fills the same object. After a hit its
        /// ProductCategoryID holds the stored key and can drive Update or Delete. If the code
        /// matches nothing, the object is returned as passed, keeping whatever ProductCategoryID it
        /// had before.
        /// </summary>
        public cmsProductCategoryDO Selectbycode(cmsProductCategoryDO DO)
        {

            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsProductCategory_GetByCode";
            SqlParameter parcmsProductCategoryCode = new SqlParameter("@ProductCategoryCode", SqlDbType.NVarChar);
            parcmsProductCategoryCode.Value = DO.ProductCategoryCode;
            cmd.Parameters.Add(parcmsProductCategoryCode);

            DataSet ds = GetDataSet(cmd);
            DataRow dr = null;
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                dr = ds.Tables[0].Rows[0];
                // If several rows share the code, only the first returned row is copied.
                if (!Convert.IsDBNull(dr["ProductCategoryID"])) DO.ProductCategoryID = Convert.ToInt32(dr["ProductCategoryID"]);
                if (!Convert.IsDBNull(dr["ProductCategoryCode"])) DO.ProductCategoryCode = Convert.ToString(dr["ProductCategoryCode"]);
                if (!Convert.IsDBNull(dr["ProductCategoryTitle"])) DO.ProductCategoryTitle = Convert.ToString(dr["ProductCategoryTitle"]);
                if (!Convert.IsDBNull(dr["Description"])) DO.Description = Convert.ToString(dr["Description"]);
                if (!Convert.IsDBNull(dr["OrderID"])) DO.OrderID = Convert.ToInt32(dr["OrderID"]);
                if (!Convert.IsDBNull(dr["ParentID"])) DO.ParentID = Convert.ToInt32(dr["ParentID"]);
                if (!Convert.IsDBNull(dr["IsHomePage"])) DO.IsHomePage = Convert.ToBoolean(dr["IsHomePage"]);

            }

            return DO;
        }
    }
}
