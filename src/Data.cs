/*
 * Reads and writes product rows of the sftdtl table in the "mynewdb" database as proddata objects.
 * Each static method opens its own connection, runs one SQL statement and disposes the connection
 * through using. The write methods turn any exception into a false result, and update chains
 * remove and adddata.
 */
using System;
using System.Collections.Generic;
using System.Web;
using WebMatrix.Data;

/// <summary>
/// Every field is a string, and three differ from their column names: descrip is description, img
/// is pathimg and prod is pathsoft.
/// </summary>
public class proddata
{
    public string name = "";
    public string price = "";
    public string descrip = "";
    public string version = "";
    public string img = "";
    public string prod = "";
    public string thumb = "";  
}
public class DataBase
{
    public DataBase()
    {
    }
    
    /// <summary>
    /// An empty table gives an empty list, not null.
    /// </summary>
    public static List<proddata> RetriveALL()
    {
        var db = Database.Open("mynewdb");
        var selectQueryString = "SELECT * FROM sftdtl";
        List<proddata> lstPro = new List<proddata>();
        // Mono's Query gives null when no row comes back.
        using (db)
            foreach (var row in db.Query(selectQueryString) ?? new dynamic[0])
            {
                proddata pr = new proddata();
                pr.name = row.name; 
                pr.price = row.price;
                pr.descrip = row.description;
                pr.version = row.version;
                pr.img = row.pathimg;
                pr.prod = row.pathsoft;
                pr.thumb = row.thumb;
                lstPro.Add(pr);
            }
        return lstPro;
    }

    public static bool adddata(proddata data)
    {
        
        try
        {
            var db = Database.Open("mynewdb");
            // Placeholders follow the column list, so prod binds to pathsoft before img binds to
            // pathimg.
            var insertQuery = "INSERT INTO sftdtl (name,price,description, version,pathsoft,pathimg,thumb) VALUES (@0, @1, @2, @3, @4 , @5 ,@6)";
            using (db)
                db.Execute(insertQuery, data.name, data.price, data.descrip, data.version, data.prod, data.img, data.thumb);
            return true;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Any row whose name equals s is deleted, and the result is still true when nothing matched.
    /// </summary>
    public static bool remove(string s)
    {

        try
        {
            var db = Database.Open("mynewdb");
            var Query = "DELETE FROM sftdtl WHERE name=@0";
            using (db)
                db.Execute(Query,s);
            return true;
        }
        catch
        {
            return false;
        }
    }

    public static Boolean update(proddata p)
    {
        // Replacing is a delete by name followed by an insert, with no transaction. Every row
        // sharing the name is deleted and a single row is inserted.
        return remove(p.name) && adddata(p);
    }
        
}
