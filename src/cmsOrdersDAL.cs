/*
 * Maps order records between cmsOrdersDO objects and the database by calling stored procedures
 * through the inherited BaseDAL helpers ExecuteNoneQuery and GetDataSet. Each method builds a
 * fresh SqlCommand of type StoredProcedure, binds the object's fields as typed parameters and
 * hands the command to one of those helpers; the command is given no connection here, so the
 * helper supplies it. Writes return an int, either the helper's result or the procedure's return
 * value. Reads either copy non-null columns into objects or hand back the raw table. No state is
 * kept between calls, so the methods need no particular call order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using QUASATOR.CMS.DO;

namespace QUASATOR.CMS.DAL
{
	public class cmsOrdersDAL:BaseDAL
	{
		public cmsOrdersDAL()
		{
		}

		public int Insert(cmsOrdersDO objcmsOrdersDO) 
		{									
			SqlCommand cmd = new SqlCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "spcmsOrders_Insert";
						
			SqlParameter parCustomerId = new SqlParameter("@CustomerId", SqlDbType.Int);
			parCustomerId.Value = objcmsOrdersDO.CustomerId;
			cmd.Parameters.Add(parCustomerId);
			
			SqlParameter parCreateDate = new SqlParameter("@CreateDate", SqlDbType.DateTime);
			parCreateDate.Value = objcmsOrdersDO.CreateDate;
			cmd.Parameters.Add(parCreateDate);
			
			SqlParameter parIsEnable = new SqlParameter("@IsEnable", SqlDbType.Bit);
			parIsEnable.Value = objcmsOrdersDO.IsEnable;
			cmd.Parameters.Add(parIsEnable);
			
			SqlParameter parStatus = new SqlParameter("@Status", SqlDbType.Bit);
			parStatus.Value = objcmsOrdersDO.Status;
			cmd.Parameters.Add(parStatus);
			
			SqlParameter parDateOfStart = new SqlParameter("@DateOfStart", SqlDbType.DateTime);
			parDateOfStart.Value = objcmsOrdersDO.DateOfStart;
			cmd.Parameters.Add(parDateOfStart);
			
			SqlParameter parDateOfFisnish = new SqlParameter("@DateOfFisnish", SqlDbType.DateTime);
			parDateOfFisnish.Value = objcmsOrdersDO.DateOfFisnish;
			cmd.Parameters.Add(parDateOfFisnish);
			
			SqlParameter parAddress = new SqlParameter("@Address", SqlDbType.NVarChar);
			parAddress.Value = objcmsOrdersDO.Address;
			cmd.Parameters.Add(parAddress);
			
			SqlParameter parNote = new SqlParameter("@Note", SqlDbType.NVarChar);
			parNote.Value = objcmsOrdersDO.Note;
			cmd.Parameters.Add(parNote);
			
			SqlParameter parPhone = new SqlParameter("@Phone", SqlDbType.VarChar);
			parPhone.Value = objcmsOrdersDO.Phone;
			cmd.Parameters.Add(parPhone);
			
			SqlParameter parIsView = new SqlParameter("@IsView", SqlDbType.Bit);
			parIsView.Value = objcmsOrdersDO.IsView;
			cmd.Parameters.Add(parIsView);
			
			// ReturnValue direction captures the procedure's RETURN statement, not a result
			// column. The name only labels the parameter in the collection, and it must match the
			// lookup after the call.
			SqlParameter parID = new SqlParameter("@ID", SqlDbType.Int);
			parID.Direction = ParameterDirection.ReturnValue;
			cmd.Parameters.Add(parID);
		
			int result = this.ExecuteNoneQuery(cmd);
			if (!Convert.IsDBNull(cmd.Parameters["@ID"])) result = Convert.ToInt32(cmd.Parameters["@ID"].Value);
			return result;
     	}
		
		/// <summary>
		/// Finds the row by Id and overwrites every other column with the object's current values.
		/// Any field the caller never set is still sent as whatever the object holds.
		/// </summary>
		public int Update(cmsOrdersDO objcmsOrdersDO) 
		{									
			SqlCommand cmd = new SqlCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "spcmsOrders_UpdateByPK";
			
			SqlParameter parId = new SqlParameter("@Id", SqlDbType.Int);
			parId.Value = objcmsOrdersDO.Id;
			cmd.Parameters.Add(parId);
			
			SqlParameter parCustomerId = new SqlParameter("@CustomerId", SqlDbType.Int);
			parCustomerId.Value = objcmsOrdersDO.CustomerId;
			cmd.Parameters.Add(parCustomerId);
			
			SqlParameter parCreateDate = new SqlParameter("@CreateDate", SqlDbType.DateTime);
			parCreateDate.Value = objcmsOrdersDO.CreateDate;
			cmd.Parameters.Add(parCreateDate);
			
			SqlParameter parIsEnable = new SqlParameter("@IsEnable", SqlDbType.Bit);
			parIsEnable.Value = objcmsOrdersDO.IsEnable;
			cmd.Parameters.Add(parIsEnable);
			
			SqlParameter parStatus = new SqlParameter("@Status", SqlDbType.Bit);
			parStatus.Value = objcmsOrdersDO.Status;
			cmd.Parameters.Add(parStatus);
			
			SqlParameter parDateOfStart = new SqlParameter("@DateOfStart", SqlDbType.DateTime);
			parDateOfStart.Value = objcmsOrdersDO.DateOfStart;
			cmd.Parameters.Add(parDateOfStart);
			
			SqlParameter parDateOfFisnish = new SqlParameter("@DateOfFisnish", SqlDbType.DateTime);
			parDateOfFisnish.Value = objcmsOrdersDO.DateOfFisnish;
			cmd.Parameters.Add(parDateOfFisnish);
			
			SqlParameter parAddress = new SqlParameter("@Address", SqlDbType.NVarChar);
			parAddress.Value = objcmsOrdersDO.Address;
			cmd.Parameters.Add(parAddress);
			
			SqlParameter parNote = new SqlParameter("@Note", SqlDbType.NVarChar);
			parNote.Value = objcmsOrdersDO.Note;
			cmd.Parameters.Add(parNote);
			
			SqlParameter parPhone = new SqlParameter("@Phone", SqlDbType.VarChar);
			parPhone.Value = objcmsOrdersDO.Phone;
			cmd.Parameters.Add(parPhone);
			
			SqlParameter parIsView = new SqlParameter("@IsView", SqlDbType.Bit);
			parIsView.Value = objcmsOrdersDO.IsView;
			cmd.Parameters.Add(parIsView);
			
			// Receives the procedure's RETURN value. What that code means is decided by the
			// procedure, and the method returns it in place of the helper's result.
			SqlParameter parErrorCode = new SqlParameter("@ErrorCode", SqlDbType.Int);
			parErrorCode.Direction = ParameterDirection.ReturnValue;
			cmd.Parameters.Add(parErrorCode);
		
			int result = this.ExecuteNoneQuery(cmd);
			if (!Convert.IsDBNull(cmd.Parameters["@ErrorCode"])) result = Convert.ToInt32(cmd.Parameters["@ErrorCode"].Value);
			return result;
     	}
		
		/// <summary>
		/// Reads only Id from the object. No return-value parameter is bound, so the result is
		/// whatever ExecuteNoneQuery returns.
		/// </summary>
		public int Delete(cmsOrdersDO objcmsOrdersDO) 
		{									
			SqlCommand cmd = new SqlCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "spcmsOrders_DeleteByPK";
						
			SqlParameter parId = new SqlParameter("@Id", SqlDbType.Int);
			parId.Value = objcmsOrdersDO.Id;
			cmd.Parameters.Add(parId);
			int result = this.ExecuteNoneQuery(cmd);
			return result;
     	}
		
		/// <summary>
		/// Runs the procedure with no parameters, so which rows go is decided entirely by the
		/// procedure. The helper's result is returned unchanged.
		/// </summary>
		public int DeleteAll() 
		{									
			SqlCommand cmd = new SqlCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "spcmsOrders_DeleteAll";
			int result = this.ExecuteNoneQuery(cmd);
			return result;
     	}
		
		/// <summary>
		/// Loads by Id into the same object it was given and returns that object. If no row comes
		/// back, the object is returned unchanged, so the return value alone does not show whether
		/// a row was found.
		/// </summary>
		public cmsOrdersDO Select(cmsOrdersDO objcmsOrdersDO) 
		{						
			SqlCommand cmd = new SqlCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "spcmsOrders_GetByPK";			
						
			SqlParameter parId = new SqlParameter("@Id", SqlDbType.Int);
			parId.Value = objcmsOrdersDO.Id;
			cmd.Parameters.Add(parId);
			
			
			DataSet objDS = this.GetDataSet(cmd);		
			DataRow row = null; 					

			// Guards against a null DataSet, a DataSet with no tables, or an empty first table.
			// Only the first row is read, even if the procedure returns several.
			if ((objDS != null && objDS.Tables.Count > 0) && objDS.Tables[0].Rows.Count > 0) 
			{
				row = objDS.Tables[0].Rows[0];
				// Each column is copied only when it is not DBNull. A NULL column keeps the value
				// the property held before the call; for example, a Note the caller had set
				// survives a NULL Note in the row.
				if (!Convert.IsDBNull(row["Id"])) objcmsOrdersDO.Id=Convert.ToInt32(row["Id"]);
				if (!Convert.IsDBNull(row["CustomerId"])) objcmsOrdersDO.CustomerId=Convert.ToInt32(row["CustomerId"]);
				if (!Convert.IsDBNull(row["CreateDate"])) objcmsOrdersDO.CreateDate=Convert.ToDateTime(row["CreateDate"]);
				if (!Convert.IsDBNull(row["IsEnable"])) objcmsOrdersDO.IsEnable=Convert.ToBoolean(row["IsEnable"]);
				if (!Convert.IsDBNull(row["Status"])) objcmsOrdersDO.Status=Convert.ToBoolean(row["Status"]);
				if (!Convert.IsDBNull(row["DateOfStart"])) objcmsOrdersDO.DateOfStart=Convert.ToDateTime(row["DateOfStart"]);
				if (!Convert.IsDBNull(row["DateOfFisnish"])) objcmsOrdersDO.DateOfFisnish=Convert.ToDateTime(row["DateOfFisnish"]);
				if (!Convert.IsDBNull(row["Address"])) objcmsOrdersDO.Address=Convert.ToString(row["Address"]);
				if (!Convert.IsDBNull(row["Note"])) objcmsOrdersDO.Note=Convert.ToString(row["Note"]);
				if (!Convert.IsDBNull(row["Phone"])) objcmsOrdersDO.Phone=Convert.ToString(row["Phone"]);
				if (!Convert.IsDBNull(row["IsView"])) objcmsOrdersDO.IsView=Convert.ToBoolean(row["IsView"]);
			}
			return objcmsOrdersDO;
		}
		
		/// <summary>
		/// Turns every row of the first table into a new cmsOrdersDO, in row order. When there is
		/// no DataSet or no table, the list is empty rather than null.
		/// </summary>
		public ArrayList SelectAll1() 
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "spcmsOrders_GetAll";
			
			DataSet objDS = this.GetDataSet(cmd);
			DataTable objDataTable = null;
			ArrayList alResults = new ArrayList() ;
			cmsOrdersDO myObj;

			if (objDS != null && objDS.Tables.Count > 0)
			{
				objDataTable = objDS.Tables[0];
				foreach (DataRow row in objDataTable.Rows)
				{
					myObj = new cmsOrdersDO();
					// NULL columns are skipped, so the new object keeps its initial value for that
					// property.
					if (!Convert.IsDBNull(row["Id"])) myObj.Id=Convert.ToInt32(row["Id"]);
					if (!Convert.IsDBNull(row["CustomerId"])) myObj.CustomerId=Convert.ToInt32(row["CustomerId"]);
					if (!Convert.IsDBNull(row["CreateDate"])) myObj.CreateDate=Convert.ToDateTime(row["CreateDate"]);
					if (!Convert.IsDBNull(row["IsEnable"])) myObj.IsEnable=Convert.ToBoolean(row["IsEnable"]);
					if (!Convert.IsDBNull(row["Status"])) myObj.Status=Convert.ToBoolean(row["Status"]);
					if (!Convert.IsDBNull(row["DateOfStart"])) myObj.DateOfStart=Convert.ToDateTime(row["DateOfStart"]);
					if (!Convert.IsDBNull(row["DateOfFisnish"])) myObj.DateOfFisnish=Convert.ToDateTime(row["DateOfFisnish"]);
					if (!Convert.IsDBNull(row["Address"])) myObj.Address=Convert.ToString(row["Address"]);
					if (!Convert.IsDBNull(row["Note"])) myObj.Note=Convert.ToString(row["Note"]);
					if (!Convert.IsDBNull(row["Phone"])) myObj.Phone=Convert.ToString(row["Phone"]);
					if (!Convert.IsDBNull(row["IsView"])) myObj.IsView=Convert.ToBoolean(row["IsView"]);
					alResults.Add(myObj);
				}
			}
	   		return alResults;		
		}
		
		/// <summary>
		/// Runs the same procedure as SelectAll1 but returns the first table as it is. It returns
		/// null, not an empty table, when no DataSet or no table comes back, so callers must check
		/// for null.
		/// </summary>
		public DataTable SelectAll() 
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "spcmsOrders_GetAll";
			DataSet objDS = this.GetDataSet(cmd);
			DataTable dt = null;

			if (objDS != null && objDS.Tables.Count > 0)
			{
				dt = objDS.Tables[0];
			}
	   		return dt;
		}
	}
}
