/*
 * Helpers that copy a list of objects into a named table of a DataSet, or into a DataTable, using
 * one column per property of T as reported by TypeDescriptor. Nullable property types become their
 * underlying column types, and null values are stored as DBNull. ZapiszLog appends timestamped
 * lines to a size-limited log file per subject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Deployment.Application;
using System.IO;

namespace Obiadek43
{
     class Pomoc
    {
        /// <summary>
        /// A missing table is created with columns from the properties. An existing table is filled
        /// as it is, so it needs a column for each property name or the row assignment throws. An
        /// empty or null list returns the set without creating a table.
        /// </summary>
        public static DataSet ConvertToDataSet<T>(IList<T> list, DataSet ds, string pNazwaTabeli)
        {
            Type type = typeof(T);
            var properties = TypeDescriptor.GetProperties(type);
           
            DataTable dt = null;

            try
            {
                dt=ds.Tables[pNazwaTabeli];
            }
            catch
            {

            }

            if (list == null || list.Count == 0) return ds;
            if (dt == null)
            {
                dt = new DataTable(pNazwaTabeli);
                foreach (PropertyDescriptor prop in properties)
                {
                    dt.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
                }
                ds.Tables.Add(dt);
            }
                // Suspends notifications, index upkeep and constraints while rows are added;
                // EndLoadData restores them.
                dt.BeginLoadData();

            foreach (T item in list)
            {
                DataRow row = dt.NewRow();
                foreach (PropertyDescriptor prop in properties)
                {
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                }
                dt.Rows.Add(row);
            }
            
            dt.EndLoadData();
            return ds;
        }

        /// <summary>
        /// Appends one row per item to the given table (a new one when null), adding one column per
        /// property when it has none yet; an empty or null list leaves it unchanged.
        /// </summary>
        public static DataTable ConvertToDataTable<T>(IList<T> list, DataTable dt)
        {
            Type type = typeof(T);
            var props = TypeDescriptor.GetProperties(type);
            if (dt == null) dt = new DataTable();
            if (list == null || list.Count == 0) return dt;
            // An existing table with columns is used as it is, so its column names must match the
            // property names.
            if (dt.Columns.Count == 0)
            {
                foreach (PropertyDescriptor prop in props)
                {
                    dt.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
                }
            }

            foreach (T item in list)
            {
                DataRow row = dt.NewRow();
                foreach (PropertyDescriptor prop in props)
                {
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                }
                dt.Rows.Add(row);
            }
            return dt;
        }


        /// <summary>
        /// The folder is relative to the current working directory. The file name carries the
        /// subject padded to four digits, so subject 7 writes LogObiadek0007.txt. A file over
        /// 3000000 bytes is deleted first, which starts the log afresh.
        /// </summary>
        public static void ZapiszLog(string komunikat)
        {
            var folderLogi = @".\Logi";
            if(!Directory.Exists(folderLogi))
            {
                Directory.CreateDirectory(folderLogi);
            }

            string sciezkaLog = @".\Logi\LogObiadek" + Module1.podmiot.ToString("0000") + ".txt";

            FileInfo fileInfo = new FileInfo(sciezkaLog);
            if (fileInfo.Exists && fileInfo.Length > 3000000)
            {
                fileInfo.Delete();
            }

            File.AppendAllText(sciezkaLog, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+" - "+komunikat + Environment.NewLine);

        }


    }

  


}
