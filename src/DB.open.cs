/*
 * Opens and closes the program's database connection, either two MySQL connections built from one
 * connection string or an embedded Firebird file, chosen by the text of Pub.DataBase_Type. The
 * connections are static fields of DB, so a repeated openDB finds them open and reuses them.
 * openDB reports failures in a message box and returns false. On success it writes the target and
 * a "*" mark to the main form's status bar, which closeDB resets to "-". For Firebird, a missing
 * file can be created through createDB once the user agrees.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using MySqlConnector;

namespace DaltaBex
{
	public partial class DB
	{
		/// <summary>
		/// Returns true when a connection is ready, and false when opening failed or the user
		/// declined to create a missing Firebird file. MySQL and Firebird errors are shown to the
		/// user, not thrown.
		/// </summary>
		public static bool openDB()
		{
			// The comparison is case-sensitive, and any other value takes the Firebird branch.
			if (Pub.DataBase_Type.ToString() == "mySQL")
			{
				// Only the first connection's state is checked before returning early.
				if (mySQLConnection != null && mySQLConnection.State == ConnectionState.Open)
				{
					return true;
				}
				string mySQLConnectionString = Pub.mySQLConnectionString;
				try
				{
					mySQLConnection = new MySqlConnection(mySQLConnectionString);
					mySQLConnection2 = new MySqlConnection(mySQLConnectionString);
					try
					{
						mySQLConnection.Open();
						mySQLConnection2.Open();
					}
					catch (MySqlException)
					{
						// The first connection may be open: it is closed, so that the next call
						// does not take it for both; the handler below shows the error.
						mySQLConnection.Close();
						throw;
					}
					if (Pub.formMain != null)
					{
						string[] parts = mySQLConnectionString.Split(';');
						// The label shows the first two ';'-separated fields of the connection
						// string, so "Server=x;Port=3306;User=y" shows "Server=x;Port=3306".
						Pub.formMain.toolStripStatusLabel1.Text = "MySQL database : " + parts[0] + ";" + parts[1];
						Pub.formMain.toolStripStatusLabel2.Text = "*";
					}
				}
				catch (MySqlException ex)
				{
					// Number 0 is reported as an unreachable server and 1045 as a rejected login.
					// Any other number shows the driver's own message.
					switch (ex.Number)
					{
					case 0:
						MessageBox.Show($"Cannot connect to the mySQL server : {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						break;
					case 1045:
						MessageBox.Show("Error connecting to the mySQL database : Invalid username/password, please try again", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						break;
					default:
						MessageBox.Show($"Error connecting to the mySQL database : {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						break;
					}
					return false;
				}
			}
			else
			{
				// The match ignores letter case. The expanded path is stored back, so later calls
				// and the status label see it.
				Pub.FireBirdLocation = Regex.Replace(Pub.FireBirdLocation, "<AppPath>", Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase);
				FileInfo fileInfo = new FileInfo(Pub.FireBirdLocation);
				if (!fileInfo.Exists)
				{
					if (MessageBox.Show($"The database '{Pub.FireBirdLocation}' does not exist." + Environment.NewLine + "Do you want to create a new (empty) database?", "ZaltaLix", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						// When createDB fails, openDB returns false without a message of its own.
						if (!createDB())
						{
							return false;
						}
						// The file exists now; the FileInfo read before still says it does not.
						fileInfo.Refresh();
					}
					else
					{
						return false;
					}
				}
				try
				{
					// This check follows the file check, so even an open connection is reused only
					// while the file exists.
					if (FirebirdConnection != null && FirebirdConnection.State == ConnectionState.Open)
					{
						return true;
					}
					if (fileInfo.IsReadOnly)
					{
						fileInfo.IsReadOnly = false;
					}
					FbConnectionStringBuilder fbConnectionStringBuilder = new FbConnectionStringBuilder();
					fbConnectionStringBuilder.Database = Pub.FireBirdLocation;
					// Embedded mode opens the file inside this process. With pooling off, Close
					// releases the physical connection.
					fbConnectionStringBuilder.ServerType = FbServerType.Embedded;
					fbConnectionStringBuilder.UserID = "SYSDBA";
					fbConnectionStringBuilder.Pooling = false;
					FirebirdConnection = new FbConnection(fbConnectionStringBuilder.ToString());
					FirebirdConnection.Open();
					if (Pub.formMain != null)
					{
						// This turns the startup folder back into "<AppPath>" for display, but
						// unlike the earlier replace it is case-sensitive.
						Pub.formMain.toolStripStatusLabel1.Text = Pub.FireBirdLocation.Replace(Application.StartupPath, "<AppPath>");
						Pub.formMain.toolStripStatusLabel2.Text = "*";
						Pub.formMain.Refresh();
					}
				}
				catch (FbException ex)
				{
					if (ex.ErrorCode == 0)
					{
						MessageBox.Show($"Cannot connect to the FireBird database : {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else
					{
						MessageBox.Show($"Error connecting to the FireBird database : {ex.Message}", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Errors while closing are shown in a message box rather than thrown.
		/// </summary>
		public static void closeDB()
		{
			if (Pub.DataBase_Type.ToString() == "mySQL")
			{
				try
				{
					// Each connection is closed when it is open, the second even when the first
					// has dropped.
					if (mySQLConnection != null && mySQLConnection.State == ConnectionState.Open)
					{
						mySQLConnection.Close();
						mySQLConnection.Dispose();
					}
					if (mySQLConnection2 != null && mySQLConnection2.State == ConnectionState.Open)
					{
						mySQLConnection2.Close();
						mySQLConnection2.Dispose();
					}
				}
				catch
				{
					MessageBox.Show("ZaltaLix : Error closing the mySQL database.", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				try
				{
					if (FirebirdConnection != null && FirebirdConnection.State == ConnectionState.Open)
					{
						FirebirdConnection.Close();
						FirebirdConnection.Dispose();
					}
				}
				catch
				{
					MessageBox.Show("ZaltaLix : Error closing the FireBird database.", "ZaltaLix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			// The mark is reset even when closing raised an error.
			if (Pub.formMain != null)
			{
				Pub.formMain.toolStripStatusLabel2.Text = "-";
			}
		}
	}
}
