using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using QUASATOR.CMS.DO;
using System.Collections;
using System.Data;

namespace QUASATOR.CMS.DAL
{
    public class cmsProductCategoryDAL:BaseDAL
    {
        public cmsProductCategoryDAL()
        { }
        public int Insert(cmsProductCategoryDO objcmsProductCategoryDO)
        {
            
            SqlCommand SelectCommand = new SqlCommand();
            SelectCommand.CommandType = CommandType.StoredProcedure;
            SelectCommand.CommandText = "spcmsProductCategory_Insert";

            SqlParameter parProductCategoryCode = new SqlParameter("@ProductCategoryCode", SqlDbType.NVarChar);
            parProductCategoryCode.Value = objcmsProductCategoryDO.ProductCategoryCode;
            SelectCommand.Parameters.Add(parProductCategoryCode); 
				
            SqlParameter parProductCategoryTitle = new SqlParameter("@ProductCategoryTitle", SqlDbType.NVarChar);
            parProductCategoryTitle.Value = objcmsProductCategoryDO.ProductCategoryTitle;
            SelectCommand.Parameters.Add(parProductCategoryTitle); 
				
            SqlParameter parDescription = new SqlParameter("@Description", SqlDbType.NVarChar);
            parDescription.Value = objcmsProductCategoryDO.Description;
            SelectCommand.Parameters.Add(parDescription); 
				
            SqlParameter parOrderID = new SqlParameter("@OrderID", SqlDbType.Int);
            parOrderID.Value = objcmsProductCategoryDO.OrderID;
            SelectCommand.Parameters.Add(parOrderID); 
				
            SqlParameter parParentID = new SqlParameter("@ParentID", SqlDbType.Int);
            parParentID.Value = objcmsProductCategoryDO.ParentID;
            SelectCommand.Parameters.Add(parParentID); 
				
            SqlParameter parIsHomePage = new SqlParameter("@IsHomePage", SqlDbType.Bit);
            parIsHomePage.Value = objcmsProductCategoryDO.IsHomePage;
            SelectCommand.Parameters.Add(parIsHomePage); 
				
				
            SqlParameter parID = new SqlParameter("@ID", SqlDbType.Int);
            parID.Direction = ParameterDirection.ReturnValue;
            SelectCommand.Parameters.Add(parID); 
				
            int result = ExecuteNoneQuery(SelectCommand);
            if (!Convert.IsDBNull(SelectCommand.Parameters["@ID"]))
            result = Convert.ToInt32(SelectCommand.Parameters["@ID"].Value);
            return result;

        }

        public int Update(cmsProductCategoryDO objcmsProductCategoryDO)
        {
            
            SqlCommand SelectCommand = new SqlCommand();
            SelectCommand.CommandType = CommandType.StoredProcedure;
            SelectCommand.CommandText = "spcmsProductCategory_UpdateByPK";

            SqlParameter parProductCategoryID = new SqlParameter("@ProductCategoryID", SqlDbType.Int);
            parProductCategoryID.Value = objcmsProductCategoryDO.ProductCategoryID;
            SelectCommand.Parameters.Add(parProductCategoryID);
				
            SqlParameter parProductCategoryCode = new SqlParameter("@ProductCategoryCode", SqlDbType.NVarChar);
            parProductCategoryCode.Value = objcmsProductCategoryDO.ProductCategoryCode;
            SelectCommand.Parameters.Add(parProductCategoryCode); 
				
            SqlParameter parProductCategoryTitle = new SqlParameter("@ProductCategoryTitle", SqlDbType.NVarChar);
            parProductCategoryTitle.Value = objcmsProductCategoryDO.ProductCategoryTitle;
            SelectCommand.Parameters.Add(parProductCategoryTitle); 
				
            SqlParameter parDescription = new SqlParameter("@Description", SqlDbType.NVarChar);
            parDescription.Value = objcmsProductCategoryDO.Description;
            SelectCommand.Parameters.Add(parDescription); 
				
            SqlParameter parOrderID = new SqlParameter("@OrderID", SqlDbType.Int);
            parOrderID.Value = objcmsProductCategoryDO.OrderID;
            SelectCommand.Parameters.Add(parOrderID); 
				
            SqlParameter parParentID = new SqlParameter("@ParentID", SqlDbType.Int);
            parParentID.Value = objcmsProductCategoryDO.ParentID;
            SelectCommand.Parameters.Add(parParentID); 
				
            SqlParameter parIsHomePage = new SqlParameter("@IsHomePage", SqlDbType.Bit);
            parIsHomePage.Value = objcmsProductCategoryDO.IsHomePage;
            SelectCommand.Parameters.Add(parIsHomePage); 
				
		
            SqlParameter parErrorCode = new SqlParameter("@ErrorCode", SqlDbType.Int);
            parErrorCode.Direction = ParameterDirection.ReturnValue;
            SelectCommand.Parameters.Add(parErrorCode); 
																			
            int result = ExecuteNoneQuery(SelectCommand);
            if (!Convert.IsDBNull(SelectCommand.Parameters["@ErrorCode"]))
            result = Convert.ToInt32(SelectCommand.Parameters["@ErrorCode"].Value);
            return result;

        }

        public int Delete(cmsProductCategoryDO objcmsProductCategoryDO)
        {
            
            SqlCommand SelectCommand = new SqlCommand();
            SelectCommand.CommandType = CommandType.StoredProcedure;
            SelectCommand.CommandText = "spcmsProductCategory_DeleteByPK";

            SqlParameter parProductCategoryID = new SqlParameter("@ProductCategoryID", SqlDbType.Int);
            parProductCategoryID.Value = objcmsProductCategoryDO.ProductCategoryID;
            SelectCommand.Parameters.Add(parProductCategoryID);

     
       
						
            int result = ExecuteNoneQuery(SelectCommand);
            return result;


        }

        public int DeleteAll()
        {
            
            SqlCommand SelectCommand = new SqlCommand();
            SelectCommand.CommandType = CommandType.StoredProcedure;
            SelectCommand.CommandText = "spcmsProductCategory_DeleteAll";

		
		    int result = ExecuteNoneQuery(SelectCommand);
		    return result;
        }

        public cmsProductCategoryDO Select(cmsProductCategoryDO objcmsProductCategoryDO)
        {
            
            SqlCommand SelectCommand = new SqlCommand();
            SelectCommand.CommandType = CommandType.StoredProcedure;
            SelectCommand.CommandText = "spcmsProductCategory_GetByPK";

            SqlParameter parProductCategoryID = new SqlParameter("@ProductCategoryID", SqlDbType.Int);
            parProductCategoryID.Value = objcmsProductCategoryDO.ProductCategoryID;
            SelectCommand.Parameters.Add(parProductCategoryID);

            DataSet ds = GetDataSet(SelectCommand);
            DataRow dr = null;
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

        public ArrayList SelectAll1()
        {
            
            SqlCommand SelectCommand = new SqlCommand();
            SelectCommand.CommandType = CommandType.StoredProcedure;
            SelectCommand.CommandText = "spcmsProductCategory_GetAll";

            DataSet ds = GetDataSet(SelectCommand);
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

        public DataTable SelectAll()
        {
            
            SqlCommand SelectCommand = new SqlCommand();
            SelectCommand.CommandType = CommandType.StoredProcedure;
            SelectCommand.CommandText = "spcmsProductCategory_GetAll";

            DataSet ds = GetDataSet(SelectCommand);
            DataTable dt = null;
            if (ds != null && ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];                
            }
            return dt;
        }

        public DataTable SelectHomePage()
        {
            SqlCommand SelectCommand = new SqlCommand();
            SelectCommand.CommandType = CommandType.StoredProcedure;
            SelectCommand.CommandText = "spcmsProductCategory_GetHomePage";

            DataSet ds = GetDataSet(SelectCommand);
            DataTable dt = null;
            if (ds != null && ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
            }
            return dt;
        }

        public cmsProductCategoryDO Selectbycode(cmsProductCategoryDO DO)
        {

            SqlCommand SelectCommand = new SqlCommand();
            SelectCommand.CommandType = CommandType.StoredProcedure;
            SelectCommand.CommandText = "spcmsProductCategory_GetByCode";
            SqlParameter parcmsProductCategoryCode = new SqlParameter("@ProductCategoryCode", SqlDbType.NVarChar);
            parcmsProductCategoryCode.Value = DO.ProductCategoryCode;
            SelectCommand.Parameters.Add(parcmsProductCategoryCode);

            DataSet ds = GetDataSet(SelectCommand);
            DataRow dr = null;
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                dr = ds.Tables[0].Rows[0];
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
