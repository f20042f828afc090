using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace BrineRia.Lotto.Services.Lotto
{
    /// <summary>
    /// Typed DataSet of the lottery stored procedures, in the plain shape of a designer DataSet:
    /// one DataTable per procedure, filled by the TableAdapter of the same name.
    /// </summary>
    public partial class LotteryProcedures : DataSet
    {
        public LotteryProcedures()
        {
            DataSetName = "LotteryProcedures";
            Tables.Add(new spOTPVerifyOTPDataTable());
        }

        /// <summary>
        /// Rows returned by spOTPVerifyOTP (the procedure's answer is its return value).
        /// </summary>
        public partial class spOTPVerifyOTPDataTable : DataTable
        {
            public spOTPVerifyOTPDataTable() : base("spOTPVerifyOTP")
            {
            }
        }
    }
}

namespace BrineRia.Lotto.Services.Lotto.LotteryProceduresTableAdapters
{
    /// <summary>
    /// Calls spOTPVerifyOTP on the BrineRia_TrunkConnectionString database; GetReturnValue gives
    /// the procedure's return value of the last call (1 when the one-time password is valid).
    /// </summary>
    public partial class spOTPVerifyOTPTableAdapter : Component
    {
        private SqlCommand _command;

        public spOTPVerifyOTPTableAdapter()
        {
            Connection = new SqlConnection(ConfigurationManager.ConnectionStrings["BrineRia_TrunkConnectionString"].ConnectionString);
            ClearBeforeFill = true;
        }

        public SqlConnection Connection { get; set; }

        public bool ClearBeforeFill { get; set; }

        public virtual int VerifyOTP(LotteryProcedures.spOTPVerifyOTPDataTable dataTable, string UserId, string OTP)
        {
            _command = new SqlCommand("dbo.spOTPVerifyOTP", Connection) { CommandType = CommandType.StoredProcedure };
            _command.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int) { Direction = ParameterDirection.ReturnValue });
            _command.Parameters.Add("@UserId", SqlDbType.NVarChar, 50).Value = (object)UserId ?? DBNull.Value;
            _command.Parameters.Add("@OTP", SqlDbType.NVarChar, 50).Value = (object)OTP ?? DBNull.Value;

            if (ClearBeforeFill)
                dataTable.Clear();

            using (var adapter = new SqlDataAdapter(_command))
            {
                return adapter.Fill(dataTable);
            }
        }

        public object GetReturnValue()
        {
            return _command.Parameters["@RETURN_VALUE"].Value;
        }
    }
}
