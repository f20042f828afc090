// Stand-in for the mobile top-up provider: the outside recharge platform the partnership buys
// Claro/Orange/Viva/Tricom balance from, reached with the RechargeUser/RechargePassword settings.
// It keeps the provider's balance per product for each provider account, with the commission
// percent it pays on that product, refuses unknown credentials, and voids the recharges it has
// processed. Its state is in the database
// (db/35-topup-provider.sql: TopUpProviderAccounts, TopUpProviderBalances, TopUpProviderRecharges),
// reached through the BrineRia_TrunkConnectionString connection string.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;

namespace TopUp
{
    public class TopUpProvider
    {
        private readonly string _connectionString;

        public TopUpProvider()
            : this(ConfigurationManager.ConnectionStrings["BrineRia_TrunkConnectionString"].ConnectionString)
        {
        }

        public TopUpProvider(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>A product's balance held at the provider, and the commission percent it pays on it.</summary>
        public class Balance
        {
            public decimal Amount;
            public decimal CommissionPercent;
        }

        /// <summary>Balance per product id held at the provider, or null when the credentials are refused.</summary>
        public IDictionary<byte, Balance> GetBalances(string user, string password)
        {
            using (var connection = Open())
            {
                if (!Authenticate(connection, user, password))
                    return null;
                var balances = new Dictionary<byte, Balance>();
                using (var command = Command(connection, "SELECT [ProductId], [Balance], [CommissionPercent] FROM [dbo].[TopUpProviderBalances] WHERE [UserName] = @user", user))
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        balances[Convert.ToByte(reader[0])] = new Balance { Amount = Convert.ToDecimal(reader[1]), CommissionPercent = Convert.ToDecimal(reader[2]) };
                return balances;
            }
        }

        /// <summary>Takes an amount of a product's balance out of the provider account (it is handed
        /// over to the partnership). False when refused or when the provider holds less than that.</summary>
        public bool Withdraw(string user, string password, byte productId, decimal amount)
        {
            using (var connection = Open())
            {
                if (amount <= 0 || !Authenticate(connection, user, password))
                    return false;
                using (var command = Command(connection, "UPDATE [dbo].[TopUpProviderBalances] SET [Balance] = [Balance] - @amount WHERE [UserName] = @user AND [ProductId] = @product AND [Balance] >= @amount", user))
                {
                    command.Parameters.AddWithValue("@amount", amount);
                    command.Parameters.AddWithValue("@product", (int)productId);
                    return command.ExecuteNonQuery() == 1;
                }
            }
        }

        /// <summary>Voids a recharge the provider processed for that terminal. False when refused,
        /// unknown or already void.</summary>
        public bool VoidRecharge(string user, string password, int rechargeId, int terminalId)
        {
            using (var connection = Open())
            {
                if (!Authenticate(connection, user, password))
                    return false;
                using (var command = Command(connection, "UPDATE [dbo].[TopUpProviderRecharges] SET [Voided] = 1, [VoidDate] = GETDATE() WHERE [UserName] = @user AND [RechargeId] = @recharge AND [TerminalId] = @terminal AND [Voided] = 0", user))
                {
                    command.Parameters.AddWithValue("@recharge", rechargeId);
                    command.Parameters.AddWithValue("@terminal", terminalId);
                    return command.ExecuteNonQuery() == 1;
                }
            }
        }

        private SqlConnection Open()
        {
            var connection = new SqlConnection(_connectionString);
            connection.Open();
            return connection;
        }

        private static SqlCommand Command(SqlConnection connection, string sql, string user)
        {
            var command = new SqlCommand(sql, connection);
            command.Parameters.AddWithValue("@user", user ?? string.Empty);
            return command;
        }

        private static bool Authenticate(SqlConnection connection, string user, string password)
        {
            if (string.IsNullOrEmpty(user) || password == null)
                return false;
            using (var sha = SHA256.Create())
            using (var command = Command(connection, "SELECT COUNT(*) FROM [dbo].[TopUpProviderAccounts] WHERE [UserName] = @user AND [PasswordHash] = @hash", user))
            {
                var hash = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(password))).Replace("-", "").ToLowerInvariant();
                command.Parameters.AddWithValue("@hash", hash);
                return Convert.ToInt32(command.ExecuteScalar()) == 1;
            }
        }
    }
}
