/*
 * Static helpers shared across the client: DES string encryption to and from Base64, SQL Server
 * reads and writes, number and date checks, thousands-separator formatting, insurance-band and
 * year lookups, folder and file writing, and grid row shading. Every database helper gets a fresh
 * connection from GetConn, keyed by MainForm.strAccountingBookID, and disposes it before
 * returning. Query results come back as a DataSet, or a DataTable taken from one, named
 * "Arguments", "Organizations", "Departments" or "Result". Several lookups add a placeholder row
 * and sort the DefaultView so that bound lists show it. Failures are handled per method: some
 * rethrow, some return "", false, null or a partly filled array, and some write to ErrorHandler
 * first.
 */
using System;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Configuration;
using System.Globalization;
using System.IO;

namespace ManagementSystem.Utility
{
    /// <summary>
    /// 主要的通用客戶端方法
    /// </summary>
    public static class UtilityClass
    {
        #region DES 加密與解密
        /// <summary>   
        /// DES加密字串   
        /// </summary>   
        /// <param name="pToEncrypt">待加密的字串</param>   
        /// <param name="sKey">密鑰,且必須為8位</param>   
        /// <returns>以Base64格式返回的加密字串</returns>   
        public static string EncryptDES(string pToEncrypt, string sKey)
        {
            // DES keys are 8 bytes, so sKey must encode to exactly 8 ASCII bytes; the Key and IV
            // setters throw CryptographicException for any other length. The provider's default
            // CBC mode and PKCS7 padding apply.
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(pToEncrypt);//將字串以UTF-8編碼轉成byte array.
                // The same 8 bytes serve as both key and IV, so DecryptDES only succeeds with an
                // identical sKey.
                des.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
                des.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                // The CryptoStream writes ciphertext into ms. FlushFinalBlock must run before
                // ms.ToArray, or the padded last block is never written. For example, a 5-byte
                // input becomes 8 cipher bytes and 12 Base64 characters, while an 8-byte input
                // gains a whole padding block, giving 16 bytes and 24 characters.
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(inputByteArray, 0, inputByteArray.Length);
                    cs.FlushFinalBlock();
                    cs.Close();
                }
                string str = Convert.ToBase64String(ms.ToArray());
                ms.Close();
                return str;
            }
        }

        /// <summary>   
        /// DES解密字串   
        /// </summary>   
        /// <param name="pToDecrypt">待解密的字串</param>   
        /// <param name="sKey">密鑰,且必須為8位，且和加密時候的密鑰匹配</param>   
        /// <returns>以UTF-8格式返回的解密字串</returns>   
        public static string DecryptDES(string pToDecrypt, string sKey)
        {
            // Any failure returns "", including malformed Base64, a wrong or wrong-length key, bad
            // padding, or a null pToDecrypt, which makes FromBase64String throw. Callers therefore
            // cannot tell a failed decrypt from an empty plaintext.
            try
            {
                // An empty input returns "" without decrypting, which matches what EncryptDES
                // never produces, since even "" encrypts to one full padded block.
                if (pToDecrypt == "")
                {
                    return "";
                }
                byte[] inputByteArray = Convert.FromBase64String(pToDecrypt);
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                {
                    des.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
                    des.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    // Decryption runs through a write-mode CryptoStream exactly like encryption,
                    // and FlushFinalBlock strips the PKCS7 padding before the UTF-8 decode.
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(inputByteArray, 0, inputByteArray.Length);
                        cs.FlushFinalBlock();
                        cs.Close();
                    }
                    string str = System.Text.Encoding.UTF8.GetString(ms.ToArray());
                    ms.Close();
                    return str;
                }
            }
            catch (Exception)
            {

                return "";
            }
          
        }

        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="pToEncrypt"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public static string EncryptDES(int pToEncrypt,string sKey)
        {
            // The int is converted with ToString and encrypted as text, so 42 is encrypted as the
            // string "42" and decrypts back to a string, not an int.
            return EncryptDES(pToEncrypt.ToString(),sKey);
        }
        #endregion

        #region 資料庫相關方法
        /// <summary>
        /// 取得系統參數
        /// </summary>
        /// <param name="strSysArgumentClassID">參數類別代碼</param>
        /// <param name="strLanguageID">語系</param>
        /// <returns>回傳資料集</returns>
        public static DataSet GetSystemArgument(string strSysArgumentClassID, string strLanguageID)
        {
            DataSet dsSource = new DataSet();
            try
            {
                // ArgumentClassID is always a parameter. The LanguageID filter is appended only
                // when strLanguageID is not "", so passing "" returns the class in every language.
                string strSQL = "Select ArgumentID,ArgumentValue,LanguageID,OrderByValue From OTB_SYS_Arguments Where ArgumentClassID=@ArgumentClassID";
                if (strLanguageID != "")
                {
                    strSQL += " And LanguageID = @LanguageID";
                }
                //建立連線
                using (SqlConnection objSQLConn = GetConn(MainForm.strAccountingBookID))
                {
                    using (SqlDataAdapter objSQLAdp = new SqlDataAdapter(strSQL, objSQLConn))
                    {
                        // Null class IDs are sent as "", which matches only rows whose
                        // ArgumentClassID is an empty string.
                        objSQLAdp.SelectCommand.Parameters.AddWithValue("@ArgumentClassID", (object)strSysArgumentClassID ?? "");
                        // A null strLanguageID is not "", so the language filter is still added
                        // and the ?? below sends "", which restricts the result to rows with an
                        // empty LanguageID.
                        if (strLanguageID != "")
                        {
                            objSQLAdp.SelectCommand.Parameters.AddWithValue("@LanguageID", (object)strLanguageID ?? "");
                        }
                        // A connection from GetConn is new and closed here, so this always opens
                        // it. Fill would also open and close a closed connection on its own.
                        if (objSQLConn.State == ConnectionState.Closed)
                        {
                            objSQLConn.Open();
                        }
                        objSQLAdp.Fill(dsSource, "Arguments");
                        //加入預設選項
                        DataRow drNew = dsSource.Tables["Arguments"].NewRow();
                        // The placeholder ID is a single space, not "". Code that tests the
                        // selected value must compare against " " or trim it first.
                        drNew["ArgumentID"] = " ";
                        drNew["ArgumentValue"] = "請選擇";
                        drNew["OrderByValue"] = 0;
                        dsSource.Tables["Arguments"].Rows.Add(drNew);
                        // The sort affects only DefaultView; in Rows the placeholder stays last.
                        // With OrderByValue 0 it appears first in bound lists unless other rows
                        // have values of 0 or less.
                        dsSource.Tables["Arguments"].DefaultView.Sort = "OrderByValue ASC";
                    }
                }
                return dsSource;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 取得有效的組織清單
        /// </summary>
        /// <returns>回傳資料集</returns>
        public static DataSet GetOrgList()
        {
            DataSet dsSource = new DataSet();
            try
            {
                // Only rows with Effective='Y' are returned; the placeholder row is added to them
                // after the fill.
                string strSQL = "Select OrganizationID,OrganizationName From OTB_SYS_Organization Where Effective='Y'";
                //建立連線
                using (SqlConnection objSQLConn = GetConn(MainForm.strAccountingBookID))
                {
                    using (SqlDataAdapter objSQLAdp = new SqlDataAdapter(strSQL, objSQLConn))
                    {
                        if (objSQLConn.State == ConnectionState.Closed)
                        {
                            objSQLConn.Open();
                        }
                        objSQLAdp.Fill(dsSource, "Organizations");
                        //加入預設選項
                        DataRow drNew = dsSource.Tables["Organizations"].NewRow();
                        drNew["OrganizationID"] = " ";
                        drNew["OrganizationName"] = "請選擇";
                        dsSource.Tables["Organizations"].Rows.Add(drNew);
                        // This table has no OrderByValue column, so the view is ordered by ID, and
                        // the single-space placeholder takes its place among the IDs by the view's
                        // string comparison.
                        dsSource.Tables["Organizations"].DefaultView.Sort = "OrganizationID ASC";
                    }
                }
                return dsSource;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 取得有效的部門清單(部門名稱含上層部門)
        /// </summary>
        /// <returns>回傳資料集</returns>
        public static DataSet GetOrganization()
        {
            DataSet dsSource = new DataSet();
            try
            {
                string strSQL = "Select DepartmentID,DepartmentName,DepartmentShortName,ParentDepartmentID,LevelOfDepartment,OrderByValue From OTB_SYS_Departments Where Effective='Y'";
                //建立連線
                using (SqlConnection objSQLConn = GetConn(MainForm.strAccountingBookID))
                {
                    using (SqlDataAdapter objSQLAdp = new SqlDataAdapter(strSQL, objSQLConn))
                    {
                        if (objSQLConn.State == ConnectionState.Closed)
                        {
                            objSQLConn.Open();
                        }
                        objSQLAdp.Fill(dsSource, "Departments");
                        // Each row's name is replaced by its full chain from GetOrgTree, which
                        // runs one query per ancestor level. A department three levels deep costs
                        // three extra round trips, on top of this query.
                        foreach (DataRow drDept in dsSource.Tables["Departments"].Rows)
                        {
                            drDept["DepartmentName"] = GetOrgTree(drDept["DepartmentID"].ToString());
                        }
                        //加入預設選項
                        DataRow drNew = dsSource.Tables["Departments"].NewRow();
                        drNew["DepartmentID"] = " ";
                        drNew["DepartmentName"] = "請選擇";
                        drNew["OrderByValue"] = 0;
                        dsSource.Tables["Departments"].Rows.Add(drNew);
                        dsSource.Tables["Departments"].DefaultView.Sort = "LevelOfDepartment ASC, OrderByValue ASC";
                    }
                }
                return dsSource;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 取得部門完整名稱(上層部門-本部門)
        /// </summary>
        /// <param name="strOrgID">部門編號</param>
        /// <returns></returns>
        public static string GetOrgTree(string strOrgID)
        {
            try
            {
                // The full name is built recursively from the top ancestor down, joined with "-".
                // For example, C with parent B, whose parent A has an empty ParentDepartmentID,
                // yields "A-B-C".
                DataSet dsSource = new DataSet();
                string strSQL = "Select DepartmentName,DepartmentShortName,ParentDepartmentID From OTB_SYS_Departments Where DepartmentID = @DepartmentID";
                //建立連線
                using (SqlConnection objSQLConn = GetConn(MainForm.strAccountingBookID))
                {
                    using (SqlDataAdapter objSQLAdp = new SqlDataAdapter(strSQL, objSQLConn))
                    {
                        objSQLAdp.SelectCommand.Parameters.AddWithValue("@DepartmentID", (object)strOrgID ?? "");
                        if (objSQLConn.State == ConnectionState.Closed)
                        {
                            objSQLConn.Open();
                        }
                        objSQLAdp.Fill(dsSource, "Departments");
                        // An ID that matches no row makes Rows[0] throw IndexOutOfRangeException,
                        // which the catch rethrows to the caller, and through GetOrganization to
                        // its caller.
                        DataRow drDept = dsSource.Tables["Departments"].Rows[0];
                        // A DBNull parent also stringifies to "", so both a null and a blank
                        // ParentDepartmentID end the recursion.
                        if (drDept["ParentDepartmentID"].ToString().Trim() == "")
                        {
                            return drDept["DepartmentName"].ToString().Trim();
                        }
                        // The recursive call happens inside this using block, so a chain of depth
                        // d holds d connections open at the same time until the top ancestor
                        // returns.
                        return GetOrgTree(drDept["ParentDepartmentID"].ToString().Trim()) + "-" + drDept["DepartmentName"].ToString().Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 取得資料表
        /// </summary>
        /// <param name="strTableName">資料表名稱</param>
        /// <param name="strColumnList">欄位名稱陣列</param>
        /// <param name="strWhere">條件</param>
        /// <param name="strOrderBy">依某欄位排序</param>
        /// <returns>回傳資料集</returns>
        public static DataSet GetTable(string strTableName, string[] strColumnList, string strWhere, string strOrderBy)
        {
            DataSet dsSource = new DataSet();
            try
            {
                //欄位:多個欄位使用逗號分隔
                string strCol = "";
                // The first column is kept as given and later ones are trimmed, so { "A", " B" }
                // becomes "A,B". An empty array leaves the column list blank and the statement
                // fails at the server.
                foreach (string strItem in strColumnList)
                {
                    if (strCol != "")
                    {
                        strCol = strCol + "," + strItem.Trim();
                    }
                    else
                    {
                        strCol = strItem;
                    }
                }
                //組合SQL條件
                string strSQL = string.Format("Select {0} From {1} ", strCol, strTableName);
                // An empty strWhere or strOrderBy omits its clause; the overloads below pass ""
                // for the parts they do not take.
                if (strWhere != "")
                {
                    strSQL = strSQL + " Where " + strWhere;
                }
                if (strOrderBy != "")
                {
                    strSQL = strSQL + " Order By " + strOrderBy;
                }

                //建立連線
                using (SqlConnection objSQLConn = GetConn(MainForm.strAccountingBookID))
                {
                    using (SqlDataAdapter objSQLAdp = new SqlDataAdapter(strSQL, objSQLConn))
                    {
                        if (objSQLConn.State == ConnectionState.Closed)
                        {
                            objSQLConn.Open();
                        }
                        objSQLAdp.Fill(dsSource, "Result");
                    }
                }
                return dsSource;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 取得資料表
        /// </summary>
        /// <param name="strTableName">資料表名稱</param>
        /// <param name="strColumnList">欄位名稱陣列</param>
        /// <param name="strWhere">條件</param>
        /// <returns>回傳資料集</returns>
        public static DataSet GetTable(string strTableName, string[] strColumnList, string strWhere)
        {
            return GetTable(strTableName, strColumnList, strWhere, "");
        }
        /// <summary>
        /// 取得資料表
        /// </summary>
        /// <param name="strTableName">資料表名稱</param>
        /// <param name="strColumnList">欄位名稱陣列</param>
        /// <returns>回傳資料集</returns>
        public static DataSet GetTable(string strTableName, string[] strColumnList)
        {
            return GetTable(strTableName, strColumnList,"","");
        }
        /// <summary>
        /// 取得完整資料表
        /// </summary>
        /// <param name="strTableName">資料表名稱</param>
        /// <returns>回傳資料集</returns>
        public static DataSet GetTable(string strTableName)
        {
            //欄位:多個欄位使用逗號分隔
            string[] strColumnList = { "*" };
            // "*" selects every column, giving a plain SELECT * with no filter or order.
            return GetTable(strTableName, strColumnList, "", "");
        }
        /// <summary>
        /// 取得資料連線
        /// </summary>
        /// <returns></returns>
        public static SqlConnection GetConn(string strOrg)
        {
            string strConn = "";
            SqlConnection objSQLConn = null;
            // "" and the first named value read the same connection-string entry, and the third
            // case reads a different one. Any other value matches no case and returns null. A
            // missing entry makes ToString throw NullReferenceException.
            switch (strOrg)
            {
                case "":
                    strConn = ConfigurationManager.ConnectionStrings["LansaliaSQLConn"].ToString();
                    objSQLConn = new SqlConnection(strConn);
                    break;
                case "Lansalia":
                    strConn = ConfigurationManager.ConnectionStrings["LansaliaSQLConn"].ToString();
                    objSQLConn = new SqlConnection(strConn);
                    break;
                case "LansaliaEnergy":
                    strConn = ConfigurationManager.ConnectionStrings["RalreNorSQLConn"].ToString();
                    objSQLConn = new SqlConnection(strConn);
                    break;

            }
            // The connection is returned unopened; each caller opens it and disposes it through
            // its own using.
            return objSQLConn;
        }
        /// <summary>
        /// 取得資料連線
        /// </summary>
        /// <returns></returns>
        public static SqlConnection GetConn()
        {
            // With "" this always uses the default entry, whatever MainForm.strAccountingBookID
            // holds.
            return GetConn("");
        }
        /// <summary>
        /// 送出SQL語句取得結果
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public static DataSet GetSQLResult(string strSQL)
        {
            DataSet dsSource = new DataSet();
            try
            {
                //建立連線
                using (SqlConnection objSQLConn =  GetConn(MainForm.strAccountingBookID))
                {
                    // strSQL is sent exactly as passed, and its first result set is stored as
                    // table "Result", which is the Tables[0] that IsExist reads.
                    using (SqlDataAdapter objSQLAdp = new SqlDataAdapter(strSQL, objSQLConn))
                    {
                        if (objSQLConn.State == ConnectionState.Closed)
                        {
                            objSQLConn.Open();
                        }
                        objSQLAdp.Fill(dsSource, "Result");
                    }
                }
                return dsSource;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 送出帶參數的SQL語句取得結果
        /// </summary>
        public static DataSet GetSQLResult(string strSQL, params SqlParameter[] sqlParams)
        {
            // Unlike the overload above, this one has no try block, so errors reach the caller
            // with their original stack.
            DataSet dsSource = new DataSet();
            using (SqlConnection objSQLConn = GetConn(MainForm.strAccountingBookID))
            {
                using (SqlDataAdapter objSQLAdp = new SqlDataAdapter(strSQL, objSQLConn))
                {
                    // A SqlParameter can belong to only one command's collection, so the same
                    // parameter objects cannot be reused for a second call while still attached
                    // here.
                    objSQLAdp.SelectCommand.Parameters.AddRange(sqlParams);
                    // No explicit Open: Fill opens the closed connection and closes it again
                    // afterwards.
                    objSQLAdp.Fill(dsSource, "Result");
                }
            }
            return dsSource;
        }
        /// <summary>
        /// 執行帶參數的SQL語句,不回傳資料
        /// </summary>
        public static void RunSQLNonReturn(string strSQL, params SqlParameter[] sqlParams)
        {
            // Exceptions propagate to the caller, whereas the bool overload below swallows every
            // error and returns false.
            using (SqlConnection objSQLConn = GetConn(MainForm.strAccountingBookID))
            {
                using (SqlCommand objSQLCmd = new SqlCommand(strSQL, objSQLConn))
                {
                    objSQLCmd.Parameters.AddRange(sqlParams);
                    // ExecuteNonQuery requires an open connection, unlike Fill, so the open here
                    // is needed.
                    objSQLConn.Open();
                    objSQLCmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// 檢查是否有資料
        /// </summary>
        /// <param name="strSQL">SQL語句</param>
        /// <returns></returns>
        public static bool IsExist(string strSQL)
        {
            try
            {
                // The whole result is loaded just to count rows, so strSQL should select as little
                // as possible. Any row at all gives true.
                DataSet dsResult = GetSQLResult(strSQL);
                DataTable dtResult = dsResult.Tables[0];
                if (dtResult.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 執行SQL語句,不回傳訊息
        /// </summary>
        /// <param name="strSQL">SQL語句</param>
        /// <returns></returns>
        public static bool RunSQLNonReturn(string strSQL)
        {
            // Every failure, including a null connection or an SQL error, yields false; the
            // exception itself is discarded.
            try
            {
                //匯入資料連接資訊
                using (SqlConnection objSQLConn = GetConn(MainForm.strAccountingBookID))
                using (SqlCommand objSQLComm = new SqlCommand(strSQL, objSQLConn))
                {
                    //開啟連線
                    if (objSQLConn.State == ConnectionState.Closed)
                    {
                        objSQLConn.Open();
                    }
                    objSQLComm.ExecuteNonQuery();
                    // true means the statement ran, not that it affected any rows; the row count
                    // from ExecuteNonQuery is ignored.
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region 資料驗證等方法
        /// <summary>
        /// 驗證是否為數字
        /// </summary>
        /// <param name="strSource">欲檢測字串</param>
        /// <returns></returns>
        public static bool IsNumber(string strSource)
        {
            float floNumber;
            // float.TryParse uses the current culture and allows thousands separators, signs and
            // exponents, so "1,234.5" and "1e3" count as numbers in an en-US culture, while null
            // gives false.
            return float.TryParse(strSource, out floNumber);
        }
        /// <summary>
        /// 驗證是否為日期
        /// </summary>
        /// <param name="strSource">欲檢測字串</param>
        /// <returns></returns>
        public static bool IsDate(string strSource)
        {
            try
            {
                DateTime dtSource;
                // DateTime.TryParse uses the current culture and does not throw, so null or any
                // unparsable text gives false.
                if (DateTime.TryParse(strSource, out dtSource))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 將數字型態的金額欄位轉換成千分位標示且有小數位數
        /// </summary>
        /// <param name="Number">小數型資料</param>
        /// <param name="intPoint">保留的小數位數</param>
        /// <returns></returns>
        public static string MarkNumber(double dbNumber, int intPoint)
        {
            // intPoint becomes the precision of the standard N format, so 1234.567 with 2 gives
            // "1,234.57"; the separators follow the current culture.
            return string.Format("{0:N" + intPoint.ToString() + "}", dbNumber);
        }
        /// <summary>
        /// 將數字型態的金額欄位轉換成千分位標示且有小數位數
        /// </summary>
        /// <param name="Number">整數</param>
        /// <param name="intPoint">保留的小數位數</param>
        /// <returns></returns>
        public static string MarkNumber(int intNumber, int intPoint)
        {
            // An int still gets intPoint decimal places: 1234 with 2 gives "1,234.00".
            return string.Format("{0:N" + intPoint.ToString() + "}", intNumber);
        }
        /// <summary>
        /// 將數字型態的金額欄位轉換成千分位標示且有小數位數
        /// </summary>
        /// <param name="Number">字串</param>
        /// <param name="intPoint">保留的小數位數</param>
        /// <returns></returns>
        public static string MarkNumber(string strNumber, int intPoint)
        {
            // Any text containing "%" is returned unchanged, before any numeric check, so "12.5%"
            // passes straight through.
            if (!string.IsNullOrEmpty(strNumber) && strNumber.IndexOf("%") != -1)
            {
                return strNumber;
            }
            if (!string.IsNullOrEmpty(strNumber))
            {
                if (IsNumber(strNumber))
                {
                    return MarkNumber(Convert.ToDouble(strNumber), intPoint);
                }
            }
            return "";
        }
        /// <summary>
        /// 將數字型態的金額欄位轉換成千分位標示且無小數
        /// </summary>
        /// <param name="dbNumber">小數型資料</param>
        /// <returns></returns>
        public static string MarkNumber(double dbNumber)
        {
            return string.Format("{0:N0}", dbNumber);
        }
        /// <summary>
        /// 將數字型態的金額欄位轉換成千分位標示且無小數
        /// </summary>
        /// <param name="Number">整數</param>
        /// <returns></returns>
        public static string MarkNumber(int intNumber)
        {
            return string.Format("{0:N0}", intNumber);
        }
        /// <summary>
        /// 將數字型態的金額欄位轉換成千分位標示且無小數
        /// </summary>
        /// <param name="strNumber">字串</param>
        /// <returns></returns>
        public static string MarkNumber(string strNumber)
        {
            if (!string.IsNullOrEmpty(strNumber))
            {
                if (strNumber.IndexOf("%") != -1)
                {
                    return strNumber;
                }
                if (IsNumber(strNumber))
                {
                    // Math.Round rounds half to even before N0 formats, so "2.5" becomes 2 and
                    // gives "2", while "3.5" gives "4".
                    return MarkNumber(Math.Round(Convert.ToDouble(strNumber)));
                }
            }
            return "";
        }
        /// <summary>
        /// 依科目編號取得對應科目名稱
        /// </summary>
        /// <param name="strAccountingSubID">科目編號</param>
        /// <param name="strAccountingBookID">帳別</param>
        /// <returns></returns>
        public static DataTable GetAccountingSubjectByID(string strAccountingSubID, string strAccountingBookID)
        {
            try
            {
                // A blank or whitespace ID skips the query and returns an empty table with no
                // columns, not null. Callers should therefore check the row count as well as null.
                DataTable dtSource = new DataTable();
                // A null ID makes Trim throw, which lands in the catch, is logged and returns
                // null.
                if (strAccountingSubID.Trim() != "")
                {
                    string strSQL = "Select AccountingSubID, AccountingClass, DCClass, AccountingSubName From OTB_FNC_AccountingSubjects Where AccountingSubID = @AccountingSubID And AccountingBookID = @AccountingBookID";
                    // The connection is chosen by the form-wide MainForm.strAccountingBookID,
                    // while the row filter uses the strAccountingBookID argument; the two can
                    // differ.
                    using (SqlConnection objSQLConn =  GetConn(MainForm.strAccountingBookID))
                    {
                        using (SqlDataAdapter objSQLAdp = new SqlDataAdapter())
                        {
                            objSQLAdp.SelectCommand = new SqlCommand();
                            objSQLAdp.SelectCommand.Connection = objSQLConn;
                            objSQLAdp.SelectCommand.CommandText = strSQL;
                            objSQLAdp.SelectCommand.Parameters.AddWithValue("@AccountingSubID", strAccountingSubID);
                            objSQLAdp.SelectCommand.Parameters.AddWithValue("@AccountingBookID", (object)strAccountingBookID ?? "");
                            if (objSQLConn.State == ConnectionState.Closed)
                            {
                                objSQLConn.Open();
                            }
                            DataSet dsResult = new DataSet();
                            objSQLAdp.Fill(dsResult, "Result");
                            dtSource = dsResult.Tables["Result"];
                        }
                    }
                }
                return dtSource;
            }
            catch (Exception ex)
            {
                // Errors are logged through ErrorHandler and turned into null, so a query failure
                // and a null ID look the same to callers.
                ErrorHandler.WriteErrorLog("UtilityClass.cs", ex);
                return null;
            }
        }
        /// <summary>
        /// 依科目名稱取得科目細節
        /// </summary>
        /// <param name="strAccountingSubName">科目名稱</param>
        /// <returns></returns>
        public static DataTable GetAccountingSubjectByName(string strAccountingSubName)
        {
            try
            {
                DataTable dtSource = new DataTable();
                // Same contract as GetAccountingSubjectByID: blank gives an empty table, null or
                // an error gives null. The name must match exactly, and no book filter is applied,
                // so the same name in several books returns several rows.
                if (strAccountingSubName.Trim() != "")
                {
                    string strSQL = "Select AccountingSubID, AccountingClass, DCClass, AccountingSubName From OTB_FNC_AccountingSubjects Where AccountingSubName = @AccountingSubName";
                    using (SqlConnection objSQLConn =  GetConn(MainForm.strAccountingBookID))
                    {
                        using (SqlDataAdapter objSQLAdp = new SqlDataAdapter())
                        {
                            objSQLAdp.SelectCommand = new SqlCommand();
                            objSQLAdp.SelectCommand.Connection = objSQLConn;
                            objSQLAdp.SelectCommand.CommandText = strSQL;
                            objSQLAdp.SelectCommand.Parameters.AddWithValue("@AccountingSubName", strAccountingSubName);
                            if (objSQLConn.State == ConnectionState.Closed)
                            {
                                objSQLConn.Open();
                            }
                            DataSet dsResult = new DataSet();
                            objSQLAdp.Fill(dsResult, "Result");
                            dtSource = dsResult.Tables["Result"];
                        }
                    }
                }
                return dtSource;
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountingEntries.cs", ex);
                return null;
            }
        }
        #endregion 資料驗證等方法

        #region 取得系統參數

        #region 取得勞健保金額
        /// <summary>
        /// 依薪級取得勞/健保金額
        /// </summary>
        /// <param name="InsuranceAmount">薪資</param>
        /// <returns></returns>
        public static string[] GetInsurance(string InsuranceAmount)
        {
            // The band's start is inclusive and its end exclusive. A band from 100 to 200 matches
            // 100 and 199.9, while 200 falls into the next band. Only the first matching row is
            // read.
            string strSQL = "Select * From OTB_HR_Insurance Where InsuranceAmountStart <= @InsuranceAmount And InsuranceAmountEnd > @InsuranceAmount";
            // Slots are 0 level, 1 C_LaborProtection, 2 S_LaborProtection, 3
            // C_HealthInsuranceAmount, 4 S_HealthInsuranceAmount and 5 RetirementAmount. Slots not
            // yet filled stay null.
            string[] strResult =new string[6];
            DataSet ds = new DataSet();
            try
            {
                using (SqlConnection objSQLConn = GetConn(MainForm.strAccountingBookID))
                {
                    using (SqlDataAdapter objSQLAdp = new SqlDataAdapter(strSQL, objSQLConn))
                    {
                        // InvariantCulture means "." is the decimal point whatever the UI culture
                        // is. Unparsable text throws here and returns the all-null array.
                        objSQLAdp.SelectCommand.Parameters.AddWithValue("@InsuranceAmount", Convert.ToDecimal(InsuranceAmount, CultureInfo.InvariantCulture));
                        if (objSQLConn.State == ConnectionState.Closed)
                        {
                            objSQLConn.Open();
                        }
                        objSQLAdp.Fill(ds, "Result");

                        // With no matching band, Rows[0] throws, and the catch returns the array
                        // with every slot still null, so callers must check for nulls rather than
                        // expect an exception.
                        strResult[0] = ds.Tables["Result"].Rows[0]["InsuranceLevel"].ToString();
                        strResult[1] = ds.Tables["Result"].Rows[0]["C_LaborProtection"].ToString();
                        strResult[2] = ds.Tables["Result"].Rows[0]["S_LaborProtection"].ToString();
                        strResult[3] = ds.Tables["Result"].Rows[0]["C_HealthInsuranceAmount"].ToString();
                        strResult[4] = ds.Tables["Result"].Rows[0]["S_HealthInsuranceAmount"].ToString();
                        strResult[5] = ds.Tables["Result"].Rows[0]["RetirementAmount"].ToString();
                    }
                }
                return strResult;
            }
            catch (Exception)
            {
                return strResult;
            }
        }

        /// <summary>
        /// 依薪級取得勞/健保金額
        /// </summary>
        /// <param name="InsuranceLevel">薪級</param>
        /// <returns></returns>
        public static string[] GetInsuranceByLevel(string InsuranceLevel)
        {
            string strSQL = "Select * From OTB_HR_Insurance Where InsuranceLevel = @InsuranceLevel";
            string[] strResult = new string[6];
            DataSet ds = new DataSet();
            try
            {
                using (SqlConnection objSQLConn = GetConn(MainForm.strAccountingBookID))
                {
                    using (SqlDataAdapter objSQLAdp = new SqlDataAdapter(strSQL, objSQLConn))
                    {
                        // The level is compared as a decimal, so "5" and "5.0" match the same row.
                        // An unparsable level or a missing row returns the all-null array, as in
                        // GetInsurance.
                        objSQLAdp.SelectCommand.Parameters.AddWithValue("@InsuranceLevel", Convert.ToDecimal(InsuranceLevel, CultureInfo.InvariantCulture));
                        if (objSQLConn.State == ConnectionState.Closed)
                        {
                            objSQLConn.Open();
                        }
                        objSQLAdp.Fill(ds, "Result");

                        strResult[0] = ds.Tables["Result"].Rows[0]["InsuranceLevel"].ToString();
                        strResult[1] = ds.Tables["Result"].Rows[0]["C_LaborProtection"].ToString();
                        strResult[2] = ds.Tables["Result"].Rows[0]["S_LaborProtection"].ToString();
                        strResult[3] = ds.Tables["Result"].Rows[0]["C_HealthInsuranceAmount"].ToString();
                        strResult[4] = ds.Tables["Result"].Rows[0]["S_HealthInsuranceAmount"].ToString();
                        strResult[5] = ds.Tables["Result"].Rows[0]["RetirementAmount"].ToString();
                    }
                }
                return strResult;
            }
            catch (Exception)
            {
                return strResult;
            }
        }
        #endregion 取得勞健保金額

        #region 取得會計可用年陣列
        /// <summary>
        /// 取得會計可用年陣列
        /// </summary>
        /// <returns></returns>
        public static string[] GetAccountingYears(int intAmount)
        {
            try
            {
                // The years count down from the current year: 3 gives { Y, Y-1, Y-2 }, where Y is
                // the current year, and 0 gives an empty array. A negative count makes the array
                // allocation throw OverflowException, and null is returned.
                string[] strYears = new string[intAmount];
                DateTime now = DateTime.Now;
                for (int year = 0; year < intAmount; year++)
                {
                    strYears[year] = (now.Year - year).ToString();
                }
                return strYears;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion 獲得會計可用年陣列

        #endregion 取得系統參數

        #region 通用方法
        /// <summary>
        /// 建立儲存資料夾
        /// </summary>
        /// <param name="strDirPath">資料夾名稱</param>
        public static void CreateDir(string strDirPath)
        {
            // The path is rebuilt one segment at a time with a trailing backslash, creating each
            // missing level. "C:\Logs\Daily" checks "C:\", then "C:\Logs\", then "C:\Logs\Daily\".
            // Empty segments from doubled or trailing backslashes are skipped.
            string[] strTemp = strDirPath.Split('\\');
            string strFullDir = "";
            foreach (string strDir in strTemp)
            {
                if (strDir != "")
                {
                    strFullDir = strFullDir + strDir + "\\";
                    if (Directory.Exists(strFullDir) == false)
                    {
                        Directory.CreateDirectory(strFullDir);
                    }
                }
            }
        }
        /// <summary>
        /// 將資料寫入檔案當中
        /// </summary>
        /// <param name="strFilePath">檔案路徑</param>
        /// <param name="strContent">內容</param>
        public static void WriteFile(string strFilePath, string strContent)
        {
            // The true flag appends, creating the file if it is missing but not its folder, so a
            // missing directory throws. WriteLine adds a newline after the content.
            using (StreamWriter objStreamWriter = new StreamWriter(strFilePath, true))
            {
                objStreamWriter.WriteLine(strContent);
            }
        }
        /// <summary>
        /// 將資料寫入檔案當中
        /// </summary>
        /// <param name="strFilePath">檔案路徑</param>
        /// <param name="strContent">內容</param>
        public static void WriteFile(string strFilePath, string[] strContent)
        {
            // The folder is everything before the last backslash: "D:\Out\a.txt" gives "D:\Out\".
            // A path with no backslash gives "", and CreateDir then does nothing.
            string[] strTemp = strFilePath.Split('\\');
            string strFilePathOnly = "";
            for (int inti = 0; inti < strTemp.Length - 1; inti++)
            {
                strFilePathOnly = strFilePathOnly + strTemp[inti] + "\\";
            }
            //檢測檔案路徑是否存在,不存在就建立
            if(!File.Exists(strFilePathOnly))
            {
                CreateDir(strFilePathOnly);
            }

            // The rows are appended in array order, one line each, to any existing content.
            using (StreamWriter objStreamWriter = new StreamWriter(strFilePath, true))
            {
                foreach (string strRow in strContent)
                {
                    objStreamWriter.WriteLine(strRow);
                }

            }
        }
        /// <summary>
        /// 設定陰影顏色
        /// </summary>
        /// <param name="dgvGrid"></param>
        public static void SetGridColor(DataGridView dgvGrid)
        {
            // Row 0 and every even index get LightGray, and odd indexes get White. Only rows
            // present now are styled, so the method must be called again after the grid is
            // rebound, sorted or given new rows.
            foreach (DataGridViewRow dr in dgvGrid.Rows)
            {
                if ((dr.Index % 2) == 0)
                {
                    dr.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                }
                else
                {
                    dr.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                }
            }
        }

        #endregion
    }
}
