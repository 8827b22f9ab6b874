/*
 * Wraps one database connection, created through the ADO.NET provider factory for a given provider
 * name, together with at most one active transaction. The factory is kept so that data-access
 * classes can build commands and parameters for the same provider. BeginTransaction opens the
 * connection when it is closed, and CommitTransaction and RollbackTransaction clear the
 * transaction so that a new one can start. Dispose rolls back any transaction still pending and
 * then disposes the connection; after that, the open and close methods throw.
 */
using System;
using System.Data.Common;
using System.Data;

namespace SettingsToAccessDB.DAOs
{
    /// <summary>
    /// データベースとの接続情報を保持するためのクラスです。
    /// </summary>
    public class DAOContext : IDisposable
    {
        private DbConnection con_;
        private DbProviderFactory fac_;

        public DbConnection Connection
        {
            get { return this.con_;}
            private set { this.con_ = value;}
        }
        public DbProviderFactory Factory
        {
            get { return this.fac_;}
            private set { this.fac_ = value;}
        }

        #region トランザクションに関する実装

        /// <summary>
        /// Null whenever no transaction is active. The begin, commit and rollback methods rely on
        /// this to allow only one transaction at a time.
        /// </summary>
        private DbTransaction tran_;
        public DbTransaction Transaction 
        {
            get { return this.tran_;}
            private set { this.tran_ = value;}
        }




        #endregion


        /// <summary>
        /// 初期化を行います。
        /// </summary>
        public DAOContext()
            : this(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|abc.mdb")
        {
        }

        /// <summary>
        /// 初期化を行います。OLE DB への接続を行います。
        /// </summary>
        /// <param name="connectionString">コネクション文字列を指定します。</param>
        public DAOContext(string connectionString)
            : this(AccessConstring.SettingProviderName, connectionString)
        {
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="providerName">プロバイダ名を指定します。</param>
        /// <param name="connectionString">コネクション文字列を指定します。</param>
        public DAOContext(string providerName, string connectionString)
        {
            if (providerName == null)
            {
                throw new ArgumentNullException("providerName");
            }
            if (connectionString == null)
            {
                throw new ArgumentNullException("connectionString");
            }

            // GetFactory throws if the provider name is not registered. The connection is only
            // configured here, not opened.
            this.Factory = DbProviderFactories.GetFactory(providerName);
            this.Connection = this.Factory.CreateConnection();
            this.Connection.ConnectionString = connectionString;
        }

        #region Public methods

        /// <summary>
        /// コネクションを開きます。
        /// </summary>
        public void OpenConnection()
        {
            // Only Dispose sets Connection to null, so null here means the context has been
            // disposed.
            if (this.Connection == null)
            {
                throw new InvalidOperationException("Object is diposed.");
            }

            // Only a closed connection is opened, so calling this again on an open connection does
            // nothing.
            if (this.Connection.State == ConnectionState.Closed)
            {
                this.Connection.Open();
            }
        }

        /// <summary>
        /// コネクションを閉じます。
        /// </summary>
        public void CloseConnection()
        {
            if (this.Connection == null)
            {
                throw new InvalidOperationException("Object is diposed.");
            }
            if (this.Connection.State == ConnectionState.Open)
            {
                this.Connection.Close();
            }
        }

        /// <summary>
        /// トランザクションを開始します。
        /// </summary>
        /// <param name="isolationLevel">IsolationLevel列挙体を指定します。</param>
        public void BeginTransaction(IsolationLevel isolationLevel)
        {
            if (this.Transaction != null)
            {
                throw new InvalidOperationException("There is already a transaction.");
            }

            // Starting a transaction needs an open connection, so the connection is opened first
            // if needed.
            this.OpenConnection();
            this.Transaction = this.Connection.BeginTransaction(isolationLevel);
        }

        /// <summary>
        /// 現在のトランザクションをコミットします。
        /// </summary>
        public void CommitTransaction()
        {
            if (this.Transaction == null)
            {
                throw new InvalidOperationException("There is no transaction.");
            }
            // If Commit throws, the transaction is still held, so it can then be rolled back or
            // left for Dispose.
            this.Transaction.Commit();
            this.Transaction = null;
        }

        /// <summary>
        /// 現在のトランザクションをロールバックします。
        /// </summary>
        public void RollbackTransaction()
        {
            if (this.Transaction == null)
            {
                throw new InvalidOperationException("There is no transaction.");
            }
            this.Transaction.Rollback();
            this.Transaction = null;
        }


        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// コンテキストを破棄します。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block disposes the connection even when the rollback throws, so the
                // connection is released in either case.
                try
                {
                    if (this.Transaction != null)
                    {
                        this.RollbackTransaction();
                        this.Transaction = null;
                    }
                }
                finally
                {
                    if (this.Connection != null)
                    {
                        this.Connection.Dispose();
                        this.Connection = null;
                    }
                }
            }
        }
        #endregion
    }
}
