using System;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Services
{
    /// <summary>
    /// Helpers that build the XML markup for report data sources.
    /// </summary>
    public static class ReportXml
    {
        /// <summary>
        /// Starts with a byte order mark character, ahead of the declaration.
        /// </summary>
        public static string XmlHeader => "\uFEFF<?xml version=\"1.0\" encoding=\"utf-8\"?>";
        /// <summary>
        /// infoName must be a type name under the Obmerio.ZalnoRen.Lite.Reports namespace in the
        /// Obmerio.ZalnoRen.Lite assembly. name is inserted without escaping.
        /// </summary>
        public static string dataSourceBuilder(string name, string infoName)
        {
            return $@"<ObjectDataSource Name=""{name}""><DataSource Type=""Obmerio.ZalnoRen.Lite.Reports.{infoName}, Obmerio.ZalnoRen.Lite, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"" /></ObjectDataSource>";
        }
    }
}
