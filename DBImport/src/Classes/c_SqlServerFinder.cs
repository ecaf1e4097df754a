/*
 * Lists the SQL Server instances visible on the network through SMO when constructed and keeps one
 * item per instance. Only each item's Name is filled; credentials, the instance flag and catalogs
 * stay at their defaults here.
 */
using System.Collections;
using Microsoft.SqlServer.Management.Smo;
using System.Data;
using System;

namespace DBImport.Classes
{
    public class c_SqlServerFinder
    {
        public ArrayList Items;

        public c_SqlServerFinder()
        {
            Items = new ArrayList();
        
            // The SMO network enumeration runs synchronously inside the constructor, so creating
            // this object waits for it; a null or empty result leaves Items empty.
            DataTable instances = SmoApplication.EnumAvailableSqlServers();

            if (instances != null && instances.Rows.Count>0)
            {
                DataRow item = null;
                for(int i=0;i< instances.Rows.Count;i++)
                {
                    item=instances.Rows[i];
                    c_SqlServerFinderItem Serv = new c_SqlServerFinderItem();
                    Serv.Name = item["Name"].ToString();
                    Items.Add(Serv);
                    
               }
                
            }
        }
     
    }
    public class c_SqlServerFinderItem
    {
        public String Name;
        public String UserName;
        public String Password;
        public Boolean IsInstance = false;
        public ArrayList Catalogs;

        public c_SqlServerFinderItem()
        {
            Catalogs = new ArrayList();
        }

    }
}
