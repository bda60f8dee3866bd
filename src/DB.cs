/*
 * Stores parsed IIS log lines in a SQLite file and reads them back, with every method opening its
 * own connection from the shared StrCon. GetAddLogSqlCode turns one log line into an INSERT
 * statement, and AddLog runs a batch of those statements in a single transaction. URL stems,
 * referers and user agents are not stored as text: GetData swaps each one for a 1-based position
 * in UrlList or IEList, adding the string if it is new. GetDataList reverses that swap, so both
 * lists must still hold the entries built while the rows were written. CreateDB clears both lists,
 * which restarts the numbering at 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace iisLog
{
    public static class DB
    {
        /// <summary>
        /// A relative file name, so it resolves against the process's current directory; StrCon is
        /// built from it once, so changing Dbfile later does not change the connection string.
        /// </summary>
        public static string Dbfile;
        public static string StrCon;

        /// <summary>
        /// Position plus one is the number stored in place of a URL stem or referer; GetDataList
        /// reads entry number minus one, so the order of entries must not change between writing
        /// and reading.
        /// </summary>
        public static IList<string> UrlList;
        /// <summary>
        /// Same numbering scheme as UrlList, but for user-agent strings.
        /// </summary>
        public static IList<string> IEList;

        static DB()
        {
            Dbfile = "Data.bin";
            StrCon = "Data Source=" + Dbfile;

            UrlList = new List<string>();
            IEList = new List<string>();
        }

        /// <summary>
        /// 如果没有数据库时创建数据库
        /// </summary>
        public static void CreateDataBase()
        {
            // Runs only when the file is missing, so an existing database keeps its tables and the
            // seed rows below are inserted only once.
            if (!File.Exists(Dbfile))
            {
                // Creates an empty file; each table is then added by Run, which opens a separate
                // connection for every call.
                SQLiteConnection.CreateFile(Dbfile);

                const string strSql = @"CREATE TABLE 'spot'('id'  integer PRIMARY KEY AUTOINCREMENT,'name'  TEXT,'code'  TEXT,'orderid'  INTEGER
);";

                Run(strSql);

                //创建初始数据
                const string strInsertSql = @"INSERT INTO 'spot' ('name', 'code', 'orderid') VALUES ('百度蜘蛛', 'Baiduspider', NULL);
INSERT INTO 'spot' ('name', 'code', 'orderid') VALUES ('百度图片', 'Baiduspider-image', 99);
INSERT INTO 'spot' ('name', 'code', 'orderid') VALUES ('Google蜘蛛', 'Googlebot', NULL);
INSERT INTO 'spot' ('name', 'code', 'orderid') VALUES ('Google图片', 'Googlebot-Image', 99);
INSERT INTO 'spot' ('name', 'code', 'orderid') VALUES ('搜狗蜘蛛', 'Sogou+web+spider', NULL);
INSERT INTO 'spot' ('name', 'code', 'orderid') VALUES ('搜狗图片', 'Sogou+Pic+Spider', 99);
INSERT INTO 'spot' ('name', 'code', 'orderid') VALUES ('360蜘蛛', '360Spider', NULL);
INSERT INTO 'spot' ('name', 'code', 'orderid') VALUES ('360图片', '360spider-image', 99);
INSERT INTO 'spot' ('name', 'code', 'orderid') VALUES ('Bing', 'bingbot', NULL);
INSERT INTO 'spot' ('name', 'code', 'orderid') VALUES ('用户', 'User', NULL);
";
                // All seed INSERT statements are passed as one command text; rows with orderid 99
                // are the image-crawler entries.
                Run(strInsertSql);

                // IF NOT EXISTS makes this statement harmless if it is run again.
                const string strSql1 = @"CREATE TABLE  IF NOT EXISTS 'httpCode'('httpCode' integer,'name' TEXT,'orderid' INTEGER);";
                Run(strSql1);
                //创建初始数据
                const string strInsertSql1 = @"INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('0', '正常', 0);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('200', '可以访问', 1);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('1236', '网站服务器网络不稳定,本地终止连接', 0);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('64', '网络不好，访问不完整', 0);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('301', '永久性重定向', 1);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('302', '临时重定向', 1);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('304', '页面没更新,蜘蛛来了又走了', 1);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('404', '页面不存在', 1);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('406', '请求头条件不足，无法请求', 1);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('500', '应用服务器错误[应该检查程序代码和IIS事件日志]', 1);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('503', '服务器目前无法使用（由于超载或停机维护）。通常，这只是暂时状态。', 1);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('204', '服务器成功处理了请求，但没有返回任何内容', 1);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('403', '服务器拒绝请求', 0);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('410', '请求的资源永久删除后，服务器返回此响应。该代码与 404（未找到）代码相似', 0);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('204', '服务器无内容', 0);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('307', '临时重定向', 0);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('414', '请求 URI 太长', 0);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('416', '所请求的范围无法满足', 0);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('405', '用来访问本页面的 HTTP 谓词不被允许（方法不被允许）', 0);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('504', '网关超时', 0);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('400', '错误请求', 0);
INSERT INTO 'httpCode' ('httpCode', 'name', 'orderid') VALUES ('206', '服务器已经成功处理了部分', 0);";

                Run(strInsertSql1);
            }
        }

        /// <summary>
        /// Makes sure the spot table exists, then empties both lookup lists so the next import
        /// numbers URLs and user agents from 1 again.
        /// </summary>
        public static void CreateDB(string ilog)
        {
            const string strSql = @"CREATE TABLE IF NOT EXISTS spot(id integer PRIMARY KEY autoincrement,name TEXT,code TEXT,orderid INTEGER)";

            Run(strSql);

            //重置所有扩展数据
            UrlList.Clear();
            IEList.Clear();
        }

        /// <summary>
        /// 获取创建数据的Sql
        /// </summary>
        /// <param name="strTitleList"></param>
        /// <param name="strData"></param>
        /// <returns></returns>
        public static string GetAddLogSqlCode(string[] strTitleList, string strData)
        {
            // Splitting on single spaces only works if no field value contains a space; each token
            // is matched to a header name by its position.
            var strTempList = strData.Split(' ');

            // Returns an empty string when there is no header or the token count differs from the
            // header count. For example, 14 header fields and a 15-token line give "", so the
            // caller must skip empty results.
            if (strTitleList == null || strTitleList.Length != strTempList.Length) return "";

            // The column list must stay in the same order as the GetData calls below, because
            // values are matched by position.
            var stringBuilder = new StringBuilder(
                "INSERT INTO log (date,time,s_ip,cs_method,cs_uri_stem,cs_uri_query,s_port,c_ip,cs_version,cs_User_Agent,cs_Referer,cs_host,sc_status,time_taken)");
            stringBuilder.Append("VALUES(");
            // Each GetData result is already a quoted SQL literal, so only the separators are
            // added here.
            stringBuilder.Append(GetData(strTitleList, strTempList, "date") + ",");
            stringBuilder.Append(GetData(strTitleList, strTempList, "time") + ",");
            stringBuilder.Append(GetData(strTitleList, strTempList, "s_ip") + ",");
            stringBuilder.Append(GetData(strTitleList, strTempList, "cs_method") + ",");
            stringBuilder.Append(GetData(strTitleList, strTempList, "cs_uri_stem") + ",");
            stringBuilder.Append(GetData(strTitleList, strTempList, "cs_uri_query") + ",");
            stringBuilder.Append(GetData(strTitleList, strTempList, "s_port") + ",");
            stringBuilder.Append(GetData(strTitleList, strTempList, "c_ip") + ",");
            stringBuilder.Append(GetData(strTitleList, strTempList, "cs_version") + ",");
            stringBuilder.Append(GetData(strTitleList, strTempList, "cs_User_Agent") + ",");
            stringBuilder.Append(GetData(strTitleList, strTempList, "cs_Referer") + ",");
            stringBuilder.Append(GetData(strTitleList, strTempList, "cs_host") + ",");
            stringBuilder.Append(GetData(strTitleList, strTempList, "sc_status") + ",");
            stringBuilder.Append(GetData(strTitleList, strTempList, "time_taken"));
            stringBuilder.Append(")");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// 事务批量添加日志
        /// </summary>
        /// <returns></returns>
        public static int AddLog(IList<string> sqlList)
        {
            // Returns 1 after a successful commit and 0 on any failure. Exceptions are written to
            // debug output and not passed to the caller.
            var result = 0;

            try
            {
                using (var mycon = new SQLiteConnection(StrCon))
                {
                    var cmd = new SQLiteCommand(mycon);

                    mycon.Open();

                    // One transaction covers the whole list, so either every statement is kept or
                    // none is.
                    var sqliteTran = mycon.BeginTransaction();

                    try
                    {
                        //批量添加
                        foreach (var i in sqlList)
                        {
                            cmd.CommandText = i;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch (Exception)
                    {
                        // Undoes the statements already run, then rethrows so the outer catch
                        // returns 0.
                        sqliteTran.Rollback();
                        throw;
                    }

                    //提交事务
                    sqliteTran.Commit();

                    // An empty list still commits and returns 1.
                    result = 1;
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine("批量添加失败:" + e);

                result = 0;
            }

            return result;
        }

        //使用批插入方法插入
        public static bool SqLiteBatchInsert(string SqliteText, DataTable sourceDataTable, string[] destinationColumn)
        {
            // SqliteText must use parameter names that match destinationColumn. Exceptions
            // propagate to the caller, so the method returns true only when every row was executed
            // and committed.
            using (SQLiteConnection connection = new SQLiteConnection(StrCon))
            {
                using (SQLiteCommand cmd = new SQLiteCommand(connection))
                {
                    cmd.CommandText = SqliteText;
                    connection.Open();
                    SQLiteTransaction trans = connection.BeginTransaction();
                    foreach (DataRow row in sourceDataTable.Rows)
                    {
                        // Clears the previous row's values so the parameter names bound below do
                        // not pile up.
                        cmd.Parameters.Clear();
                        for (int i = 0; i < destinationColumn.Length; i++)
                        {
                            // Binds by position: the DataTable's column i supplies
                            // destinationColumn[i], so the table's columns must be in that order
                            // and there must be at least as many of them.
                            cmd.Parameters.AddWithValue(destinationColumn[i], row[i]);
                        }

                        cmd.ExecuteNonQuery();
                    }

                    trans.Commit();
                }
            }

            return true;
        }

        /// <summary>
        /// Writes every UrlList entry into url and every IEList entry into ie, in list order and
        /// inside one transaction. Any failure rolls back both tables and rethrows.
        /// </summary>
        public static void AddExtTable()
        {
            using (var mycon = new SQLiteConnection(StrCon))
            {
                var cmd = new SQLiteCommand(mycon);

                mycon.Open();

                var sqliteTran = mycon.BeginTransaction();

                try
                {
                    foreach (string i in UrlList)
                    {
                        cmd.CommandText = "INSERT INTO url VALUES(@url)";
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add("@url", DbType.String).Value = i;
                        cmd.ExecuteNonQuery();
                    }
                    foreach (string i in IEList)
                    {
                        cmd.CommandText = "INSERT INTO ie VALUES(@ie)";
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add("@ie", DbType.String).Value = i;
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    sqliteTran.Rollback();
                    throw ex;
                }

                sqliteTran.Commit();
            }
        }

        /// <summary>
        /// Turns a column name into its log header name and takes the value at the matching
        /// position. URL and user-agent values are then replaced by list numbers, and the result is
        /// returned as a quoted literal. For example, "cs_User_Agent" becomes "cs(User_Agent)" and
        /// then "cs(User-Agent)", and "cs_uri_stem" becomes "cs-uri-stem".
        /// </summary>
        private static string GetData(string[] strTitleList, string[] strDataList, string strTag)
        {
            // The default used when the header has no such field; "-" is also what IIS writes for
            // an empty field.
            var strResult = "-";

            if (strTag == "cs_User_Agent") strTag = "cs(User_Agent)";
            if (strTag == "cs_Referer") strTag = "cs(Referer)";
            strTag = strTag.Replace('_', '-');

            // The loop does not stop at the first match, so a header name that appears twice takes
            // the value of its last occurrence.
            for (var i = 0; i < strTitleList.Length; i++)
            {
                if (strTitleList[i] == strTag)
                {
                    strResult = strDataList[i];
                }
            }

            // Stems and referers share UrlList, so the same string gets the same number in either
            // column. For example, with the list ["/a"], "/b" is appended and returns "2", and
            // "/a" again returns "1". A missing field's "-" is also given a number.
            if (strTag == "cs-uri-stem" || strTag == "cs(Referer)")
            {
                if (UrlList.Contains(strResult))
                {
                    strResult = (UrlList.IndexOf(strResult) + 1).ToString();
                }
                else
                {
                    UrlList.Add(strResult);
                    strResult = UrlList.Count.ToString();
                }
            }
            // The same lookup as above, applied to user agents through IEList.
            if (strTag == "cs(User-Agent)")
            {
                if (IEList.Contains(strResult))
                {
                    strResult = (IEList.IndexOf(strResult) + 1).ToString();
                }
                else
                {
                    IEList.Add(strResult);
                    strResult = IEList.Count.ToString();
                }
            }

            // Doubling single quotes keeps the value inside the SQL literal, so O'Brien becomes
            // 'O''Brien'.
            return "'" + strResult.Replace("'", "''") + "'";
        }

        /// <summary>
        /// 获取一个数据集
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public static DataSet GetDataList(string strSql)
        {
            // The adapter opens the closed connection itself for Fill and closes it again
            // afterwards.
            var da = new SQLiteDataAdapter(strSql, new SQLiteConnection(StrCon));
            var ds = new DataSet();

            da.Fill(ds);

            // Expects at least one result table. Each stored number is turned back into text at
            // list index number minus one, so a value that is not a number, or is larger than the
            // list, throws.
            foreach (DataRow i in ds.Tables[0].Rows)
            {
                // Columns are checked by name, so queries that select only some columns still
                // work.
                if (ds.Tables[0].Columns["cs_uri_stem"] != null)
                {
                    i["cs_uri_stem"] = UrlList[int.Parse(i["cs_uri_stem"].ToString()) - 1];
                }
                if (ds.Tables[0].Columns["cs_Referer"] != null)
                {
                    i["cs_Referer"] = UrlList[int.Parse(i["cs_Referer"].ToString()) - 1];
                }
                if (ds.Tables[0].Columns["cs_User_Agent"] != null)
                {
                    i["cs_User_Agent"] = IEList[int.Parse(i["cs_User_Agent"].ToString()) - 1];
                }
            }

            return ds;
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public static int Run(string strSql)
        {
            // Returns the affected-row count from ExecuteNonQuery; the finally block closes the
            // connection whether the statement succeeds or fails.
            var result = 0;

            var mycon = new SQLiteConnection(StrCon);
            var cmd = new SQLiteCommand(mycon);
            cmd.CommandText = strSql;

            try
            {
                mycon.Open();

                result = cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Rethrows to the caller after the finally block has closed the connection.
                throw e;
            }
            finally
            {
                mycon.Close();
            }

            return result;
        }

        /// <summary>
        /// Returns the first column of the first row as text, or "" when the query returns no row.
        /// A NULL value also gives "", because DBNull converts to an empty string.
        /// </summary>
        public static string ExecuteScalar(string sql)
        {
            object obj;

            using (var connection = new SQLiteConnection(StrCon))
            {
                connection.Open();

                var command = new SQLiteCommand(connection);

                command.CommandText = sql;

                obj = command.ExecuteScalar();

                connection.Close();
            }

            if (obj != null)
            {
                return obj.ToString();
            }

            return "";
        }
    }
}
