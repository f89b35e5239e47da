/*
 * Supplies text for report XML: a declaration header that starts with a byte order mark, and an
 * object data source element.
 */
using System;

namespace Obmerio.ZalnoRen.Lite.Startup.EntityFrameworkCore.Repositories
{
    public static class ReportXml
    {
        public static string XmlHeader { get { return "\uFEFF<?xml version=\"1.0\" encoding=\"utf-8\"?>"; } }


        public static string dataSourceBuilder(string name, string infoName)
        {
            // For example, infoName Sales gives the type Obmerio.ZalnoRen.Lite.Reports.Sales.
            return $@"<ObjectDataSource Name=""{name}""><DataSource Type=""Obmerio.ZalnoRen.Lite.Reports.{infoName}, Obmerio.ZalnoRen.Lite, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"" /></ObjectDataSource>";
        }



    }
}
