/*
 * Maps menu records between cmsMenuDO objects and stored procedures. Each public method builds a
 * new SqlCommand of type StoredProcedure and hands it to a BaseDAL helper: ExecuteNoneQuery for
 * writes, GetDataSet for reads. No command or result is kept between calls, so the methods can be
 * called in any order. Writes take their values from a DO. Reads either fill a DO from the first
 * row of the first result table, or return that table as it came back. Table readers return null
 * when no table comes back, while SelectAll1 then returns an empty list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using QUASATOR.CMS.DO;
namespace QUASATOR.CMS.DAL
{
	public class cmsMenuDAL : BaseDAL
	{
		public cmsMenuDAL()
		{
		}

		/// <summary>
		/// For Insert cmsMenu Table
		/// </summary> 
		public int Insert(cmsMenuDO objcmsMenuDO)
		{
        	
			// MenuID is not sent. The caller gets back the value the procedure returns through the
			// @ID return parameter, not a filled DO.
			SqlCommand cmd = new SqlCommand();

			cmd.CommandType = CommandType.StoredProcedure;			
			cmd.CommandText = "spcmsMenu_Insert";	
			

			SqlParameter param ;

			// SqlClient passes stored procedure parameters by name, so the order in which they are
			// added does not have to follow the procedure's declaration.
			param = new SqlParameter("@Title", SqlDbType.NVarChar);
			param.Value = objcmsMenuDO.Title;		
			cmd.Parameters.Add(param);

			param = new SqlParameter("@Link", SqlDbType.NVarChar);
			param.Value = objcmsMenuDO.Link;		
			cmd.Parameters.Add(param);

			param = new SqlParameter("@Type", SqlDbType.Int);
			param.Value = objcmsMenuDO.Type;		
			cmd.Parameters.Add(param);

			param = new SqlParameter("@OrderID", SqlDbType.Int);
			param.Value = objcmsMenuDO.OrderID;		
			cmd.Parameters.Add(param);

			param = new SqlParameter("@RootLevel", SqlDbType.Int);
			param.Value = objcmsMenuDO.RootLevel;		
			cmd.Parameters.Add(param);

			param = new SqlParameter("@ParentID", SqlDbType.Int);
			param.Value = objcmsMenuDO.ParentID;		
			cmd.Parameters.Add(param);

			param = new SqlParameter("@Module", SqlDbType.Int);
			param.Value = objcmsMenuDO.Module;		
			cmd.Parameters.Add(param);

			// A ReturnValue parameter receives the integer from the procedure's RETURN statement
			// whatever name it is given. It must be added before execution for that value to be
			// captured.
			param = new SqlParameter("@ID",SqlDbType.Int);
			param.Direction = ParameterDirection.ReturnValue;
			cmd.Parameters.Add(param);
			int returnValue = ExecuteNoneQuery(cmd);

			// The result of ExecuteNoneQuery is overwritten here by the converted value of @ID, so
			// the caller receives the procedure's return code and not what ExecuteNoneQuery
			// reported; a procedure ending with RETURN 42 makes Insert return 42.
			if (!(Convert.IsDBNull(cmd.Parameters["@ID"])))
				returnValue = Convert.ToInt32(cmd.Parameters["@ID"].Value);

			return returnValue;			
		}
		
		/// <summary>
		/// For Update cmsMenu Table
		/// </summary> 
		public int Update(cmsMenuDO objcmsMenuDO)
		{
        	
			// The row is located by @MenuID and every other column is resent from the DO. A DO
			// with only some properties set therefore also writes its unset properties.
			SqlCommand cmd = new SqlCommand();

			cmd.CommandType = CommandType.StoredProcedure;			
			cmd.CommandText = "spcmsMenu_UpdateByPK";	
			
				
			SqlParameter param ;

			param = new SqlParameter("@MenuID", SqlDbType.Int);
			param.Value = objcmsMenuDO.MenuID;		
			cmd.Parameters.Add(param);

			param = new SqlParameter("@Title", SqlDbType.NVarChar);
			param.Value = objcmsMenuDO.Title;		
			cmd.Parameters.Add(param);

			param = new SqlParameter("@Link", SqlDbType.NVarChar);
			param.Value = objcmsMenuDO.Link;		
			cmd.Parameters.Add(param);

			param = new SqlParameter("@Type", SqlDbType.Int);
			param.Value = objcmsMenuDO.Type;		
			cmd.Parameters.Add(param);

			param = new SqlParameter("@OrderID", SqlDbType.Int);
			param.Value = objcmsMenuDO.OrderID;		
			cmd.Parameters.Add(param);

			param = new SqlParameter("@RootLevel", SqlDbType.Int);
			param.Value = objcmsMenuDO.RootLevel;		
			cmd.Parameters.Add(param);

			param = new SqlParameter("@ParentID", SqlDbType.Int);
			param.Value = objcmsMenuDO.ParentID;		
			cmd.Parameters.Add(param);

			param = new SqlParameter("@Module", SqlDbType.Int);
			param.Value = objcmsMenuDO.Module;		
			cmd.Parameters.Add(param);

			// @ErrorCode plays the same role as @ID in Insert: it carries the procedure's RETURN
			// integer, which replaces ExecuteNoneQuery's result before returning.
			param = new SqlParameter("@ErrorCode",SqlDbType.Int);
			param.Direction = ParameterDirection.ReturnValue;
			cmd.Parameters.Add(param);
			int returnValue = ExecuteNoneQuery(cmd);				
			if(!(Convert.IsDBNull(cmd.Parameters["@ErrorCode"])))
				returnValue = Convert.ToInt32(cmd.Parameters["@ErrorCode"].Value);

			return returnValue;			
		}
		
		/// <summary>
		/// For Delete record from cmsMenu Table
		/// </summary> 
		public int Delete(cmsMenuDO objcmsMenuDO)
		{
        
				
			// Only MenuID is read from the DO. With no return parameter, the result is exactly
			// what ExecuteNoneQuery returns.
			SqlCommand cmd = new SqlCommand();

			cmd.CommandType = CommandType.StoredProcedure;			
			cmd.CommandText = "spcmsMenu_DeleteByPK";	
			

			SqlParameter param;
			param = new SqlParameter("@MenuID",SqlDbType.Int);
			param.Value = objcmsMenuDO.MenuID;		
			cmd.Parameters.Add(param);
				

			int returnValue = ExecuteNoneQuery(cmd);			
			
			return returnValue;			
			
		}



        /// <summary>
        /// For Delete all records from cmsMenu Table
        /// </summary> 
        public int DeleteAll()
        {


            // Takes no parameters and returns ExecuteNoneQuery's result unchanged.
            SqlCommand cmd = new SqlCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsMenu_DeleteAll";


            int returnValue = ExecuteNoneQuery(cmd);

            return returnValue;

        }







        /// <summary>
        /// For Get record of cmsMenu Table by Primary key
        /// </summary> 
        public cmsMenuDO Select(cmsMenuDO objcmsMenuDO)
        {
            // The DO is both input and output: its MenuID selects the row, and the same instance
            // is filled and returned rather than a new one.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsMenu_GetByPK";


            SqlParameter param;
            param = new SqlParameter("@MenuID", SqlDbType.Int);
            param.Value = objcmsMenuDO.MenuID;
            cmd.Parameters.Add(param);


            DataSet ds = GetDataSet(cmd);
            DataRow dr = null;
            // When no table or no row comes back, the DO is returned untouched, so a missing
            // MenuID is never signalled by null; callers have to inspect the fields themselves.
            if ((ds != null) && (ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {

                dr = ds.Tables[0].Rows[0];

                // Each column is copied only when it is not DBNull. A NULL column therefore leaves
                // whatever value the DO already held instead of resetting it.
                if (!(Convert.IsDBNull(dr["MenuID"])))
                    objcmsMenuDO.MenuID = Convert.ToInt32(dr["MenuID"]);

                if (!(Convert.IsDBNull(dr["Title"])))
                    objcmsMenuDO.Title = Convert.ToString(dr["Title"]);

                if (!(Convert.IsDBNull(dr["Link"])))
                    objcmsMenuDO.Link = Convert.ToString(dr["Link"]);

                if (!(Convert.IsDBNull(dr["Type"])))
                    objcmsMenuDO.Type = Convert.ToInt32(dr["Type"]);

                if (!(Convert.IsDBNull(dr["OrderID"])))
                    objcmsMenuDO.OrderID = Convert.ToInt32(dr["OrderID"]);

                if (!(Convert.IsDBNull(dr["RootLevel"])))
                    objcmsMenuDO.RootLevel = Convert.ToInt32(dr["RootLevel"]);

                if (!(Convert.IsDBNull(dr["ParentID"])))
                    objcmsMenuDO.ParentID = Convert.ToInt32(dr["ParentID"]);

                if (!(Convert.IsDBNull(dr["Module"])))
                    objcmsMenuDO.Module = Convert.ToInt32(dr["Module"]);


            }
            return objcmsMenuDO;
        }


        /// <summary>
        /// For Get records of cmsMenu Table by Type
        /// </summary> 
        public DataTable Selectmenu(int type)
        {
            // C# names are case-sensitive, so Selectmenu(int type) and SelectMenu(int ParentID)
            // are separate methods that call different procedures even though both take one int;
            // check the casing at each call site.
            SqlCommand cmd = new SqlCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsMenu_Selectmenu";

            SqlParameter param = new SqlParameter("@Type", SqlDbType.Int);
            param.Value = type;
            cmd.Parameters.Add(param);

            DataSet ds = GetDataSet(cmd);
            DataTable dt = null;

            // Returns null when GetDataSet gives back null or a DataSet without tables. An empty
            // first table is returned as is.
            if ((ds != null) && (ds.Tables.Count > 0))
            {
                dt = ds.Tables[0];
            }
            return dt;
        }

		/// <summary>
		/// For Get All records of cmsMenu Table
		/// </summary> 
		public ArrayList SelectAll1()
		{
			// Calls the same procedure as SelectAll but copies each row into a cmsMenuDO, skipping
			// DBNull columns as Select does.
			SqlCommand cmd = new SqlCommand();

			cmd.CommandType = CommandType.StoredProcedure;			
			cmd.CommandText = "spcmsMenu_GetAll";			
			
			DataSet ds = GetDataSet(cmd);
			DataTable dt = null;			
			// The list is created before the check, so the method returns an empty list, never
			// null, when no table comes back.
			ArrayList al = new ArrayList();

			if ((ds!=null) && (ds.Tables.Count>0))
			{				
				dt = ds.Tables[0];				
				foreach (DataRow dr in dt.Rows)
				{
					// A new DO per row keeps list entries independent. Columns skipped as NULL
					// keep the DO's default values.
					cmsMenuDO objcmsMenuDO = new cmsMenuDO();

					if (!(Convert.IsDBNull(dr["MenuID"])))
						objcmsMenuDO.MenuID =Convert.ToInt32(dr["MenuID"]);

					if (!(Convert.IsDBNull(dr["Title"])))
						objcmsMenuDO.Title =Convert.ToString(dr["Title"]);

					if (!(Convert.IsDBNull(dr["Link"])))
						objcmsMenuDO.Link =Convert.ToString(dr["Link"]);

					if (!(Convert.IsDBNull(dr["Type"])))
						objcmsMenuDO.Type =Convert.ToInt32(dr["Type"]);

					if (!(Convert.IsDBNull(dr["OrderID"])))
						objcmsMenuDO.OrderID =Convert.ToInt32(dr["OrderID"]);

					if (!(Convert.IsDBNull(dr["RootLevel"])))
						objcmsMenuDO.RootLevel =Convert.ToInt32(dr["RootLevel"]);

					if (!(Convert.IsDBNull(dr["ParentID"])))
						objcmsMenuDO.ParentID =Convert.ToInt32(dr["ParentID"]);

					if (!(Convert.IsDBNull(dr["Module"])))
						objcmsMenuDO.Module =Convert.ToInt32(dr["Module"]);
                	

				al.Add(objcmsMenuDO);
								
				}
			}

			return al;
		}




        /// <summary>
        /// For Get All records of cmsMenu Table
        /// </summary> 
        public DataTable SelectAll()
        {
            // Returns the raw first table, so callers read columns by name instead of through
            // cmsMenuDO.
            SqlCommand cmd = new SqlCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsMenu_GetAll";

            DataSet ds = GetDataSet(cmd);
            DataTable dt = null;

            if ((ds != null) && (ds.Tables.Count > 0))
            {
                dt = ds.Tables[0];
            }
            return dt;
        }



        /// <summary>
        /// For Get records of cmsMenu Table by ParentID
        /// </summary> 
        public DataTable SelectMenu(int ParentID)
        {
            // Filters by parent through spcmsMenu_GetMenu and follows the same null-when-no-table
            // rule as Selectmenu.
            SqlCommand cmd = new SqlCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsMenu_GetMenu";

            SqlParameter param = new SqlParameter("@ParentID", SqlDbType.Int);
            param.Value = ParentID;
            cmd.Parameters.Add(param);

            DataSet ds = GetDataSet(cmd);
            DataTable dt = null;

            if ((ds != null) && (ds.Tables.Count > 0))
            {
                dt = ds.Tables[0];
            }
            return dt;
        }

        /// <summary>
        /// For Get records of cmsMenu Table by Type and ParentID
        /// </summary> 
        public DataTable SelectMenu(int type, int ParentID)
        {
            // Sends both @Type and @ParentID to spcmsMenu_GetByType. The returned table follows
            // the same null rule as the other readers.
            SqlCommand cmd = new SqlCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spcmsMenu_GetByType";

            SqlParameter param = new SqlParameter("@Type", SqlDbType.Int);
            param.Value = type;
            cmd.Parameters.Add(param);

            param = new SqlParameter("@ParentID", SqlDbType.Int);
            param.Value = ParentID;
            cmd.Parameters.Add(param);

            DataSet ds = GetDataSet(cmd);
            DataTable dt = null;

            if ((ds != null) && (ds.Tables.Count > 0))
            {
                dt = ds.Tables[0];
            }
            return dt;
        }
	}
}
