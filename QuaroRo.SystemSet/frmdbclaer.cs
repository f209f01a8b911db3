/*
 * Lets an operator wipe or reset whole database tables, one button per area plus one that does
 * everything. Every handler first asks for confirmation through MegShow.showmsbox with code 3 and
 * acts only when the answer is DialogResult.Yes. It then runs unfiltered SQL through a new
 * SQLHelper and shows a success message with code 1. The single-statement handlers reuse the sql
 * field, while the consumption and clear-all handlers pass a string array to ExecuteTransaction.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using XLuSharpLibrary.CommonFunction;
using XLuSharpLibrary.DbAccess;

namespace QuaroRo.SystemSet
{
    public partial class frmdbclaer : Form
    {
        /// <summary>
        /// Shared scratch field that each single-statement handler overwrites right before
        /// executing it, so its value never depends on an earlier click.
        /// </summary>
        string sql = "";
        public frmdbclaer()
        {
            InitializeComponent();
        }

        private void buthycw_Click(object sender, EventArgs e)
        {
            if (MegShow.showmsbox("是否确认清零会员账户余额信息！", 3) == DialogResult.Yes)
            {
                // Has no WHERE clause, so it zeroes balance, points and cisu on every member row
                // while keeping the members themselves.
                sql = "update member set mbalance=0,mpoint=0,cisu=0";
                // The return value of ExecuteSql is ignored, so the success message appears
                // whenever this call returns normally.
                new SQLHelper().ExecuteSql(sql);
                MegShow.showmsbox("操作成功！", 1);
            }
          
            
        }

        private void butdelhy_Click(object sender, EventArgs e)
        {
            if (MegShow.showmsbox("是否确认删除会员记录信息！", 3) == DialogResult.Yes)
            {
                // Removes every member row but leaves their deposit, jifen and pays records until
                // those buttons are used.
                sql = "delete from  member";
                new SQLHelper().ExecuteSql(sql);
                MegShow.showmsbox("操作成功！", 1);
            }
            
        }

        private void butdelcz_Click(object sender, EventArgs e)
        {
            if (MegShow.showmsbox("是否确认删除充值记录信息！", 3) == DialogResult.Yes)
            {
                sql = "delete from  deposit";
                new SQLHelper().ExecuteSql(sql);
                MegShow.showmsbox("操作成功！", 1);
            }
            
        }

        private void butdeljf_Click(object sender, EventArgs e)
        {
            if (MegShow.showmsbox("是否确认删除积分记录信息！", 3) == DialogResult.Yes)
            {
                sql = "delete from  jifen";
                new SQLHelper().ExecuteSql(sql);
                MegShow.showmsbox("操作成功！", 1);
            }
            
        }

        private void butdelxf_Click(object sender, EventArgs e)
        {
            if (MegShow.showmsbox("是否确认删除消费记录信息！", 3) == DialogResult.Yes)
            {
                // Both payment tables are sent as one batch so header and detail rows are cleared
                // by a single ExecuteTransaction call.
                string[] strs = new string[] { "delete from  pays",

                    "delete from  paydetails"};
                new SQLHelper().ExecuteTransaction(strs);
                MegShow.showmsbox("操作成功！", 1);
            }
            
        }
        
        private void butdelkc_Click(object sender, EventArgs e)
        {
            if (MegShow.showmsbox("是否确认清零所有商品库存信息！", 3) == DialogResult.Yes)
            {
                // Zeroes stock on every item without touching the itemskc movement history.
                sql = "update items set iamount=0";
                new SQLHelper().ExecuteSql(sql);
                MegShow.showmsbox("操作成功！", 1);
            }
            
        }

        private void butdelkcinfo_Click(object sender, EventArgs e)
        {
            if (MegShow.showmsbox("是否确认删除出入库记录信息！", 3) == DialogResult.Yes)
            {
                sql = "delete from  itemskc";
                new SQLHelper().ExecuteSql(sql);
                MegShow.showmsbox("操作成功！", 1);
            }
            
        }

        private void butdelsz_Click(object sender, EventArgs e)
        {
            if (MegShow.showmsbox("是否确认删除收支流水记录信息！", 3) == DialogResult.Yes)
            {
                sql = "delete from  wastebook";
                new SQLHelper().ExecuteSql(sql);
                MegShow.showmsbox("操作成功！", 1);
            }
            
        }

        private void butdeljc_Click(object sender, EventArgs e)
        {
            if (MegShow.showmsbox("是否确认删除员工奖扣记录信息！", 3) == DialogResult.Yes)
            {
                sql = "delete from  emp_money";
                new SQLHelper().ExecuteSql(sql);
                MegShow.showmsbox("操作成功！", 1);
            }
            
        }

        private void butcall_Click(object sender, EventArgs e)
        {
            if (MegShow.showmsbox("是否清空所有数据！", 3) == DialogResult.Yes)
            {
                // Repeats every other handler's statement in one batch, in the order listed, so
                // the whole cleanup goes through a single ExecuteTransaction call.
                string[] strs = new string[] { "delete from  emp_money",
 

                    "delete from  wastebook","delete from  itemskc","update items set iamount=0",
                    "delete from  pays","delete from  paydetails","delete from  jifen",
 
                    "delete from  deposit","delete from  member","update member set mbalance=0,mpoint=0,cisu=0"};
                new SQLHelper().ExecuteTransaction(strs);
                MegShow.showmsbox("操作成功！", 1);
            }
            
        }

        
    }
}
