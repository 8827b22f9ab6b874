/*
 * Base for data-access classes that run SQL against the connection and transaction held by a
 * shared DAOContext. Callers collect parameters with AddParameter, which builds each one through
 * the context's provider factory, and then a derived class calls ExecuteNonQuery or GetTable. The
 * overloads without a parameter list use the collected parameters. ExecuteCommand creates a new
 * command for each call, binds the context's current connection, transaction and parameters to it,
 * runs the given action and then detaches the parameters. The collected parameters stay in the
 * list after a command runs, until ClearParameters is called.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;

namespace SettingsToAccessDB.DAOs
{
    /// <summary>
    /// データアクセスコンポーネントを実装するためのベースクラスです。
    /// </summary>
    public class MyDAOBase
    {
        #region Public properites

        private DAOContext context_;

        /// <summary>
        /// データベースとの接続情報を取得します。
        /// </summary>
        public DAOContext Context
        {
            get { return this.context_; }
            private set { this.context_ = value; }
        }
        

        /// <summary>
        /// 現在のコマンドに付加されているパラメータのコレクションを取得します。
        /// </summary>
        public IList<DbParameter> Parameters 
        { 
            get 
            { 
                return this.parameters; 
            } 
        }
        #endregion

        /// <summary>
        /// This list is shared by every command run through the overloads without a parameter list.
        /// Parameters are attached to each command in the order they were added.
        /// </summary>
        private readonly List<DbParameter> parameters = new List<DbParameter>();

        #region Life cycle

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="context">データベースとの接続情報を保持するDAOContextを指定します。</param>
        public MyDAOBase(DAOContext context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }
            this.Context = context;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// パラメータを追加します。
        /// </summary>
        /// <param name="parameterName">パラメータ名を指定します。</param>
        /// <param name="dbType">DbType型の1つの値を指定します。</param>
        /// <param name="value">パラメータの値を指定します。</param>
        public void AddParameter(string parameterName, DbType dbType, object value)
        {
            // Creating the parameter from the context's factory gives it the provider-specific
            // type that the command's parameter collection accepts.
            DbParameter param = this.Context.Factory.CreateParameter();
            param.ParameterName = parameterName;
            param.DbType = dbType;
            param.Value = value;
            this.parameters.Add(param);
        }

        /// <summary>
        /// パラメータをすべて消去します。
        /// </summary>
        public void ClearParameters()
        {
            parameters.Clear();
        }


        #endregion

        #region Protected methods

        /// <summary>
        /// コマンドを作成し、Actionを実行します。
        /// </summary>
        /// <param name="commandText">コマンド文字列を指定します。</param>
        /// <param name="parameters">コマンドに付加するパラメータを指定します。</param>
        /// <param name="action">コマンドに対して実行する処理を指定します。</param>
        protected void ExecuteCommand(string commandText, IEnumerable<DbParameter> parameters, Action<DbCommand> action)
        {
            using (DbCommand command = this.Context.Factory.CreateCommand())
            {
                command.CommandText = commandText;
                // The connection is not opened here. The caller must open it first through the
                // context, for example with OpenConnection or BeginTransaction.
                command.Connection = this.Context.Connection;
                // This is null when the context has no active transaction, and the command then
                // runs outside any transaction.
                command.Transaction = this.Context.Transaction;
                foreach (DbParameter param in parameters)
                {
                    command.Parameters.Add(param);
                }
                try
                {
                    action(command);
                }
                finally
                {
                    // パラメータを次のコマンドで再利用できるよう、このコマンドから外します。
                    command.Parameters.Clear();
                }
            }
        }


        protected int ExecuteNonQuery(string commandText, IEnumerable<DbParameter> parameters)
        {
            int count = 0;
            // The anonymous method writes the affected-row count into the captured local, which is
            // returned once ExecuteCommand finishes.
            this.ExecuteCommand(commandText, parameters,
                delegate(DbCommand command)
                {
                    count = command.ExecuteNonQuery();
                }
            );
            return count;
        }

        protected int ExecuteNonQuery(string commandText)
        {
            return this.ExecuteNonQuery(commandText, this.parameters);
        }


        protected DataTable GetTable(string commandText, IEnumerable<DbParameter> parameters)
        {
            DataTable table = new DataTable();
            this.ExecuteCommand(commandText, parameters,
                delegate(DbCommand command)
                {
                    // The reader is disposed right after loading, before ExecuteCommand detaches
                    // the parameters and disposes the command. A query that returns no rows gives
                    // a table with no rows.
                    using (DbDataReader record = command.ExecuteReader())
                    {
                        table.Load(record);
                    }
                }
            );
            return table;
        }

        protected DataTable GetTable(string commandText)
        {
            return this.GetTable(commandText, this.Parameters);
        }


        #endregion
    }
}
