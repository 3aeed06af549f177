/*
 * Reads and writes rows of the UserList table, keyed by User_ID, and maps each row to and from
 * FENNEZA.Model.UserList. Single-row work goes through DbHelperSQL with parameterized SQL, while
 * the list, count and paging queries append caller-supplied filter and ordering text. Three
 * check-code methods build on this. The new-user method inserts a fresh record for an unused phone
 * through Add, and the phone-change method loads a user with GetModel and writes it back with
 * Update. The forgotten-password method sets Check_Code alone with its own statement. No state is
 * kept between calls.
 */
namespace FENNEZA.DAL
{
    using FENNEZA.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// Has no fields; every method builds and runs its own statement, so calls are independent of
    /// one another.
    /// </summary>
    public class UserList
    {
        public UserList()
        {
        }

        /// <summary>
        /// Counts rows with this User_ID and returns whatever DbHelperSQL.Exists makes of that
        /// count.
        /// </summary>
        public bool Exists(string User_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from UserList");
            builder.Append(" where User_ID=@User_ID ");
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@User_ID", SqlDbType.NVarChar, 50) };
            newparams[0].Value = User_ID;
            return DbHelperSQL.Exists(builder.ToString(), newparams);
        }

        /// <summary>
        /// Inserts all thirteen columns from the model, with User_Pwd stored exactly as the model
        /// holds it. Values are assigned by array index, so each index below must match the
        /// parameter's position in the declaration.
        /// </summary>
        public bool Add(FENNEZA.Model.UserList model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into UserList(");
            builder.Append("User_ID,User_Name,User_Phone,User_Email,User_Pwd,Check_Code,User_TrueName,User_Sex,User_Address,User_Image,User_Money,Created_Date,Login_Date)");
            builder.Append(" values (");
            builder.Append("@User_ID,@User_Name,@User_Phone,@User_Email,@User_Pwd,@Check_Code,@User_TrueName,@User_Sex,@User_Address,@User_Image,@User_Money,@Created_Date,@Login_Date)");
            // User_Sex and User_Money are bound as SqlDbType.Int, so the model values must fit in
            // an Int32.
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@User_ID", SqlDbType.NVarChar, 50), new SqlParameter("@User_Name", SqlDbType.NVarChar, 50), new SqlParameter("@User_Phone", SqlDbType.NVarChar, 20), new SqlParameter("@User_Email", SqlDbType.NVarChar, 50), new SqlParameter("@User_Pwd", SqlDbType.NVarChar, 50), new SqlParameter("@Check_Code", SqlDbType.NVarChar, 10), new SqlParameter("@User_TrueName", SqlDbType.NVarChar, 50), new SqlParameter("@User_Sex", SqlDbType.Int, 4), new SqlParameter("@User_Address", SqlDbType.NVarChar, 200), new SqlParameter("@User_Image", SqlDbType.NVarChar, 100), new SqlParameter("@User_Money", SqlDbType.Int, 4), new SqlParameter("@Created_Date", SqlDbType.DateTime), new SqlParameter("@Login_Date", SqlDbType.DateTime) };
            newparams[0].Value = model.User_ID;
            newparams[1].Value = model.User_Name;
            newparams[2].Value = model.User_Phone;
            newparams[3].Value = model.User_Email;
            newparams[4].Value = model.User_Pwd;
            newparams[5].Value = model.Check_Code;
            newparams[6].Value = model.User_TrueName;
            newparams[7].Value = model.User_Sex;
            newparams[8].Value = model.User_Address;
            newparams[9].Value = model.User_Image;
            newparams[10].Value = model.User_Money;
            newparams[11].Value = model.Created_Date;
            newparams[12].Value = model.Login_Date;
            // Returns true only when DbHelperSQL.ExecuteSql reports a positive count for the
            // insert.
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        /// <summary>
        /// Overwrites every column except User_ID, including User_Pwd, Check_Code and Created_Date,
        /// with the model's current values. Callers changing a single field should start from a
        /// model loaded with GetModel, as CreateUserChangePhoneCheckCode does.
        /// </summary>
        public bool Update(FENNEZA.Model.UserList model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update UserList set ");
            builder.Append("User_Name=@User_Name,");
            builder.Append("User_Phone=@User_Phone,");
            builder.Append("User_Email=@User_Email,");
            builder.Append("User_Pwd=@User_Pwd,");
            builder.Append("Check_Code=@Check_Code,");
            builder.Append("User_TrueName=@User_TrueName,");
            builder.Append("User_Sex=@User_Sex,");
            builder.Append("User_Address=@User_Address,");
            builder.Append("User_Image=@User_Image,");
            builder.Append("User_Money=@User_Money,");
            builder.Append("Created_Date=@Created_Date,");
            builder.Append("Login_Date=@Login_Date");
            builder.Append(" where User_ID=@User_ID ");
            // @User_ID is declared last here, unlike in Add, so its value goes to index 12.
            // Reordering the array means re-indexing every assignment below.
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@User_Name", SqlDbType.NVarChar, 50), new SqlParameter("@User_Phone", SqlDbType.NVarChar, 20), new SqlParameter("@User_Email", SqlDbType.NVarChar, 50), new SqlParameter("@User_Pwd", SqlDbType.NVarChar, 50), new SqlParameter("@Check_Code", SqlDbType.NVarChar, 10), new SqlParameter("@User_TrueName", SqlDbType.NVarChar, 50), new SqlParameter("@User_Sex", SqlDbType.Int, 4), new SqlParameter("@User_Address", SqlDbType.NVarChar, 200), new SqlParameter("@User_Image", SqlDbType.NVarChar, 100), new SqlParameter("@User_Money", SqlDbType.Int, 4), new SqlParameter("@Created_Date", SqlDbType.DateTime), new SqlParameter("@Login_Date", SqlDbType.DateTime), new SqlParameter("@User_ID", SqlDbType.NVarChar, 50) };
            newparams[0].Value = model.User_Name;
            newparams[1].Value = model.User_Phone;
            newparams[2].Value = model.User_Email;
            newparams[3].Value = model.User_Pwd;
            newparams[4].Value = model.Check_Code;
            newparams[5].Value = model.User_TrueName;
            newparams[6].Value = model.User_Sex;
            newparams[7].Value = model.User_Address;
            newparams[8].Value = model.User_Image;
            newparams[9].Value = model.User_Money;
            newparams[10].Value = model.Created_Date;
            newparams[11].Value = model.Login_Date;
            newparams[12].Value = model.User_ID;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        /// <summary>
        /// Removes the row with this User_ID and reports success as a positive count from
        /// ExecuteSql.
        /// </summary>
        public bool Delete(string User_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from UserList ");
            builder.Append(" where User_ID=@User_ID ");
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@User_ID", SqlDbType.NVarChar, 50) };
            newparams[0].Value = User_ID;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        /// <summary>
        /// Deletes the users whose User_ID appears in User_IDlist. The IN (...) text and newparams
        /// both come from the same DbHelperSQL.InParameters call, so they stay paired.
        /// </summary>
        public bool DeleteList(string User_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from UserList ");
            SqlParameter[] newparams;
            builder.Append(" where User_ID in (" + DbHelperSQL.InParameters(User_IDlist, out newparams) + ")  ");
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        /// <summary>
        /// The top 1 clause keeps at most one row. With no match this method returns null, and
        /// CreateUserChangePhoneCheckCode relies on that to detect an unknown user.
        /// </summary>
        public FENNEZA.Model.UserList GetModel(string User_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 User_ID,User_Name,User_Phone,User_Email,User_Pwd,Check_Code,User_TrueName,User_Sex,User_Address,User_Image,User_Money,Created_Date,Login_Date from UserList ");
            builder.Append(" where User_ID=@User_ID ");
            SqlParameter[] parameterValue = new SqlParameter[] { new SqlParameter("@User_ID", SqlDbType.NVarChar, 50) };
            parameterValue[0].Value = User_ID;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterValue);
            return ((set.Tables[0].Rows.Count <= 0) ? null : this.DataRowToModel(set.Tables[0].Rows[0]));
        }

        /// <summary>
        /// Copies each column into a new model. A null row gives a model whose properties all keep
        /// their defaults rather than null. The DataRow indexer throws if any column named below is
        /// missing from the row's table.
        /// </summary>
        public FENNEZA.Model.UserList DataRowToModel(DataRow row)
        {
            FENNEZA.Model.UserList model = new FENNEZA.Model.UserList();
            if (row != null)
            {
                // A SQL NULL comes back as DBNull.Value, which is not null and whose ToString() is
                // "", so NULL text columns become empty strings.
                if (row["User_ID"] != null)
                {
                    model.User_ID = row["User_ID"].ToString();
                }
                if (row["User_Name"] != null)
                {
                    model.User_Name = row["User_Name"].ToString();
                }
                if (row["User_Phone"] != null)
                {
                    model.User_Phone = row["User_Phone"].ToString();
                }
                if (row["User_Email"] != null)
                {
                    model.User_Email = row["User_Email"].ToString();
                }
                if (row["User_Pwd"] != null)
                {
                    model.User_Pwd = row["User_Pwd"].ToString();
                }
                if (row["Check_Code"] != null)
                {
                    model.Check_Code = row["Check_Code"].ToString();
                }
                if (row["User_TrueName"] != null)
                {
                    model.User_TrueName = row["User_TrueName"].ToString();
                }
                // The empty-string test skips NULL integers and leaves the model default, because
                // int.Parse("") would throw.
                if ((row["User_Sex"] != null) && (row["User_Sex"].ToString() != ""))
                {
                    model.User_Sex = int.Parse(row["User_Sex"].ToString());
                }
                if (row["User_Address"] != null)
                {
                    model.User_Address = row["User_Address"].ToString();
                }
                if (row["User_Image"] != null)
                {
                    model.User_Image = row["User_Image"].ToString();
                }
                if ((row["User_Money"] != null) && (row["User_Money"].ToString() != ""))
                {
                    model.User_Money = int.Parse(row["User_Money"].ToString());
                }
                // The dates go through ToString and DateTime.Parse under the current culture, so
                // fractions of a second are lost on the way.
                if ((row["Created_Date"] != null) && (row["Created_Date"].ToString() != ""))
                {
                    model.Created_Date = DateTime.Parse(row["Created_Date"].ToString());
                }
                if ((row["Login_Date"] != null) && (row["Login_Date"].ToString() != ""))
                {
                    model.Login_Date = DateTime.Parse(row["Login_Date"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere must not be null, because Trim is called on it. Use "" for all users; other
        /// text goes verbatim after WHERE, such as "User_Sex=1".
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select User_ID,User_Name,User_Phone,User_Email,User_Pwd,Check_Code,User_TrueName,User_Sex,User_Address,User_Image,User_Money,Created_Date,Login_Date ");
            builder.Append(" FROM UserList ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A Top of 0 or less leaves out TOP. filedOrder is always appended after ORDER BY; for
        /// example, Top 10 with "Created_Date desc" returns the first ten users in that order.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" User_ID,User_Name,User_Phone,User_Email,User_Pwd,Check_Code,User_TrueName,User_Sex,User_Address,User_Image,User_Money,Created_Date,Login_Date ");
            builder.Append(" FROM UserList ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Returns 0 when GetSingle yields null; otherwise the result is converted with
        /// Convert.ToInt32.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM UserList ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object single = DbHelperSQL.GetSingle(builder.ToString());
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Numbers the filtered users with ROW_NUMBER, which starts at 1, and returns those
        /// numbered startIndex through endIndex inclusive. Rows 1 to 20 give the first page of 20,
        /// and 21 to 40 the second.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null, because Trim comes before IsNullOrEmpty. Only its first
            // column is prefixed with T., and a blank value falls back to User_ID descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.User_ID desc");
            }
            // Each result row carries every UserList column plus Row, so DataRowToModel can map
            // these rows.
            builder.Append(")AS Row, T.*  from UserList T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Returns false without writing anything when any user already has this phone number.
        /// Otherwise it inserts a user whose only set fields are a new ID, the phone and the check
        /// code, and returns Add's result.
        /// </summary>
        public bool CreateNewUserCheckCode(string phone, string checkCode)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from UserList");
            builder.Append(" where User_Phone=@Phone ");
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@Phone", SqlDbType.NVarChar, 50) };
            newparams[0].Value = phone;
            if (DbHelperSQL.Exists(builder.ToString(), newparams))
            {
                return false;
            }
            FENNEZA.Model.UserList model = new FENNEZA.Model.UserList();
            // Guid.ToString() gives 36 characters, which fits the 50-character @User_ID parameter
            // in Add.
            model.User_ID = Guid.NewGuid().ToString();
            model.User_Phone = phone;
            // Every property not set here keeps whatever the model's constructor gives it, and Add
            // writes those values to the table.
            model.Check_Code = checkCode;
            return this.Add(model);
        }

        /// <summary>
        /// Returns false when the phone is already held by any user, the caller included, or when
        /// userID matches no user.
        /// </summary>
        public bool CreateUserChangePhoneCheckCode(string userID, string phone, string checkCode)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from UserList");
            builder.Append(" where User_Phone=@Phone ");
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@Phone", SqlDbType.NVarChar, 50) };
            newparams[0].Value = phone;
            // The phone check runs before the user lookup, so a taken phone returns false even for
            // an unknown userID.
            if (DbHelperSQL.Exists(builder.ToString(), newparams))
            {
                return false;
            }
            FENNEZA.Model.UserList model = this.GetModel(userID);
            if (model == null)
            {
                return false;
            }
            // Only Check_Code changes on the loaded model. The new phone is not stored here, and
            // Update rewrites every other column with the values just read.
            model.Check_Code = checkCode;
            return this.Update(model);
        }

        /// <summary>
        /// Sets Check_Code alone for this user id without loading the record or checking any phone,
        /// so no other column is touched. The result is true only when ExecuteSql reports a
        /// positive count.
        /// </summary>
        public bool CreateUserForgetPwdCheckCode(string userID, string checkCode)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update UserList ");
            builder.Append("set Check_Code=@checkcode ");
            builder.Append(" where user_id=@user_id ");
            // The parameter names here are lowercase and must match the placeholders spelled the
            // same way in the SQL above.
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@checkcode", SqlDbType.NVarChar, 50), new SqlParameter("@user_id", SqlDbType.NVarChar, 50) };
            newparams[0].Value = checkCode;
            newparams[1].Value = userID;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }
    }
}
