/*
 * Bindable state for a PostgreSQL connection form: host, port, user name, password, connection
 * string, the server's databases, the selected one and a connected flag. Every property only
 * stores its value through the base class's SetProperty, so no property is derived from another.
 * For example, ConnectionString is not built here from Host, Port, UserName and Password.
 */
using Obmerio.Core.ViewModels;
using Obmerio.EntityFrameworkCore.PostgreSql.Raw;
using System.Collections.ObjectModel;

namespace Obmerio.EntityFrameworkCore.PostgreSql
{
    public class PostgreSqlConnectionEditorModel : BindableBase
    {
        private string connectionString = string.Empty;
        /// <summary>
        /// Holds PostgreSqlDatabaseInfo rows, the same shape that PostgreSqlRawService.GetDatabases
        /// returns.
        /// </summary>
        private ObservableCollection<PostgreSqlDatabaseInfo> databases = [];
        private string host = "localhost";
        private bool isServerConnected = false;
        private string password = string.Empty;
        /// <summary>
        /// Kept as text, with PostgreSQL's default port; nothing here checks that it is numeric.
        /// </summary>
        private string port = "5432";
        /// <summary>
        /// Null until a database is chosen.
        /// </summary>
        private PostgreSqlDatabaseInfo? selectedDatabase;
        private string userName = string.Empty;

        public string ConnectionString
        {
            get => connectionString;
            set => SetProperty(ref connectionString, value);
        }

        public ObservableCollection<PostgreSqlDatabaseInfo> Databases
        {
            get => databases;
            set => SetProperty(ref databases, value);
        }

        public string Host
        {
            get => host;
            set => SetProperty(ref host, value);
        }

        public bool IsServerConnected
        {
            get => isServerConnected;
            set => SetProperty(ref isServerConnected, value);
        }

        public string Password
        {
            get => password;
            set => SetProperty(ref password, value);
        }

        public string Port
        {
            get => port;
            set => SetProperty(ref port, value);
        }

        public PostgreSqlDatabaseInfo? SelectedDatabase
        {
            get => selectedDatabase;
            set => SetProperty(ref selectedDatabase, value);
        }

        public string UserName
        {
            get => userName;
            set => SetProperty(ref userName, value);
        }
    }
}
