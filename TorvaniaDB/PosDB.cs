using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;
using SelriLio;

namespace TorvaniaDB
{
    /// <summary>
    /// 本地 SQLite 数据库（离线模式）。文件 pos.db 在程序目录下，新建时执行 pos.sql 建表。
    /// 列名为实体属性名的小写；where 条件由调用方给出。
    /// </summary>
    public class PosDB
    {
        public static string DBFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pos.db");

        SqliteConnection Open()
        {
            bool isNew = !File.Exists(DBFile);
            SqliteConnection conn = new SqliteConnection("Data Source=" + DBFile);
            conn.Open();
            if (isNew)
            {
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pos.sql")), conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            return conn;
        }

        /// <summary>取第 pageIndex 页（从 1 起），依次填入 list 中预先放好的实体，返回 list。</summary>
        public List<T> GetPageList<T>(List<T> list, string table, string where, int pageSize, int pageIndex)
        {
            string sql = "select * from " + table + " where " + where + " limit " + pageSize + " offset " + Math.Max(0, (pageIndex - 1) * pageSize);
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                for (int i = 0; i < list.Count && reader.Read(); i++)
                {
                    Fill(reader, list[i]);
                }
            }
            return list;
        }

        public int getCount(string table, string where)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand("select count(*) from " + table + " where " + where, conn))
            {
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>第一条符合条件的记录填入 entity 并返回；没有时原样返回。</summary>
        public T getData<T>(T entity, string table, string where)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand("select * from " + table + " where " + where + " limit 1", conn))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                if (reader.Read())
                    Fill(reader, entity);
            }
            return entity;
        }

        /// <summary>插入一行（Id 由数据库生成），返回新行的 id，失败返回 -1。</summary>
        public int InsertData(string table, object row)
        {
            try
            {
                List<MemberInfo> cols = Columns(row).Where(m => !IsId(m)).ToList();
                string sql = "insert into " + table + " (" + string.Join(",", cols.Select(m => m.Name.ToLower())) + ") values (" + string.Join(",", cols.Select(m => "@" + m.Name.ToLower())) + "); select last_insert_rowid();";
                using (SqliteConnection conn = Open())
                using (SqliteCommand cmd = Command(sql, conn, row, cols))
                {
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>按 Id 更新一行，返回更新的行数。</summary>
        public int UpdateData(string table, object row)
        {
            List<MemberInfo> cols = Columns(row).ToList();
            string sql = "update " + table + " set " + string.Join(",", cols.Where(m => !IsId(m)).Select(m => m.Name.ToLower() + "=@" + m.Name.ToLower())) + " where id=@id";
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(sql, conn, row, cols))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        static IEnumerable<MemberInfo> Columns(object row)
        {
            return QTool.Members(row.GetType());
        }

        static bool IsId(MemberInfo m)
        {
            return m.Name.ToLower() == "id";
        }

        static SqliteCommand Command(string sql, SqliteConnection conn, object row, IEnumerable<MemberInfo> cols)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            foreach (MemberInfo m in cols)
            {
                cmd.Parameters.AddWithValue("@" + m.Name.ToLower(), QTool.GetValue(m, row) ?? DBNull.Value);
            }
            return cmd;
        }

        static void Fill(IDataRecord record, object entity)
        {
            List<MemberInfo> members = QTool.Members(entity.GetType()).ToList();
            for (int i = 0; i < record.FieldCount; i++)
            {
                MemberInfo m = members.FirstOrDefault(x => string.Equals(x.Name, record.GetName(i), StringComparison.OrdinalIgnoreCase));
                if (m == null || record.IsDBNull(i))
                    continue;
                Type t = QTool.MemberType(m);
                QTool.SetValue(m, entity, Convert.ChangeType(record.GetValue(i), Nullable.GetUnderlyingType(t) ?? t));
            }
        }
    }
}

namespace HongDB
{
    /// <summary>TorvaniaDB.PosDB 的另一个名字。</summary>
    public class PosDB : TorvaniaDB.PosDB { }
}
