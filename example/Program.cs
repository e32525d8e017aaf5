/*
 * Runs schema.sql from the executable's folder, then adds two products, updates one, removes the
 * other and prints each remaining name and version.
 */
using System;
using System.IO;
using WebMatrix.Data;

public class Program
{
    public static void Main()
    {
        Database.Open("mynewdb").Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
        DataBase.adddata(new proddata { name = "Editor", version = "1.0" });
        DataBase.adddata(new proddata { name = "Player", version = "2.0" });
        DataBase.update(new proddata { name = "Editor", version = "1.1" });
        // Removal goes by name, so every row named Player is deleted.
        DataBase.remove("Player");
        foreach (proddata p in DataBase.RetriveALL())
        {
            Console.WriteLine(p.name + " " + p.version);
        }
    }
}
