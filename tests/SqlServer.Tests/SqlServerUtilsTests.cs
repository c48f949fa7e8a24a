/*
 * Integration tests call SqlServerUtils.TestDbConnection against a SQL Server on the loopback
 * address, taking port and sa password from environment variables with fallbacks. Each test builds
 * settings through Builder and passes Log, which collects messages in mLog. One test makes sure a
 * LifeMgr database with a Seller table exists, and drops the database afterwards only if it
 * created it. The others expect LoginFailed for a wrong password and SqlException for a port with
 * no listener.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using System.Net.Sockets;
using LifeMgrUtils;
using Xunit;

namespace SqlServer.Tests
{
	/// <summary>
	/// SqlServerUtils.TestDbConnection against the SQL Server stand-in on 127.0.0.1.
	/// </summary>
	public class SqlServerUtilsTests
	{
		static readonly string sPort = Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "1433";
		static readonly string sSaPassword = Environment.GetEnvironmentVariable("SQLSTANDIN_SA_PASSWORD") ?? "ShopMgr#Sa1";
		readonly List<string> mLog = new List<string>();

		/// <summary>
		/// Pooling is off so every call opens its own connection, and the five-second timeout
		/// bounds how long a failing connect can take.
		/// </summary>
		static SqlConnectionStringBuilder Builder(string port, string password) => new SqlConnectionStringBuilder
		{
			DataSource = "127.0.0.1," + port,
			InitialCatalog = "master",
			UserID = "sa",
			Password = password,
			ConnectTimeout = 5,
			Pooling = false
		};

		void Log(string msg, bool isError) => mLog.Add((isError ? "ERROR " : "") + msg);

		[Fact]
		public void TestDbConnection_Succeeds_WhenLifeMgrHasSellerTable()
		{
			bool created = false;
			using (var conn = new SqlConnection(Builder(sPort, sSaPassword).ConnectionString))
			using (var cmd = conn.CreateCommand())
			{
				conn.Open();
				cmd.CommandText = "SELECT COUNT(*) FROM sys.databases WHERE name = @name";
				cmd.Parameters.AddWithValue("@name", "LifeMgr");
				// COUNT(*) comes back as an int, and zero means no LifeMgr database exists yet.
				if ((int)cmd.ExecuteScalar() == 0)
				{
					cmd.CommandText = "CREATE DATABASE LifeMgr";
					cmd.ExecuteNonQuery();
					// Marks the database as made here, so the finally block drops only what this
					// test added.
					created = true;
				}
				// The leading use switches to LifeMgr within the same batch, and IF NOT EXISTS
				// leaves an existing Seller table untouched.
				cmd.CommandText = "use LifeMgr IF NOT EXISTS (SELECT name FROM sysobjects WHERE name = 'Seller') "
					+ "CREATE TABLE Seller (SellerID int NOT NULL PRIMARY KEY, SellerName nvarchar(50) NOT NULL, OnlineSeller bit NOT NULL)";
				cmd.ExecuteNonQuery();
			}
			try
			{
				Assert.Equal(DBConnectionStatus.Success, SqlServerUtils.TestDbConnection(Builder(sPort, sSaPassword), Log));
				// Log prefixes error messages with "ERROR ", so this checks that none were logged.
				Assert.DoesNotContain(mLog, l => l.StartsWith("ERROR"));
			}
			finally
			{
				if (created)
					using (var conn = new SqlConnection(Builder(sPort, sSaPassword).ConnectionString))
					{
						conn.Open();
						new SqlCommand("DROP DATABASE LifeMgr", conn).ExecuteNonQuery();
					}
			}
		}

		[Fact]
		public void TestDbConnection_ReportsLoginFailed_ForWrongPassword()
		{
			// Appending "x" makes the password differ from the valid one.
			Assert.Equal(DBConnectionStatus.LoginFailed, SqlServerUtils.TestDbConnection(Builder(sPort, sSaPassword + "x"), Log));
		}

		[Fact]
		public void TestDbConnection_ReportsTheFailure_WhenNothingListens()
		{
			// Binding to port 0 gets a free port from the OS, and stopping the listener leaves
			// that port with nothing listening.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			string freePort = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
			listener.Stop();
			// Mono's client words a refused connection as "SNI_ERROR_40", which the code does not know as
			// "server not found": it is reported as a SqlException, which ShopMgr treats as no connection.
			Assert.Equal(DBConnectionStatus.SqlException, SqlServerUtils.TestDbConnection(Builder(freePort, sSaPassword), Log));
		}
	}
}
