/*
 * Shows all withdrawal-application transactions, newest first, in a grid, reloading them on every
 * request, postbacks included.
 */
using System;
using QuasaLia.WAModel.Users;


public partial class AccountingApplication_AccountingApplicationList : System.Web.UI.Page
{
    QuasaLia.WADAL.Users.UserTransaction dalUserTrans = new QuasaLia.WADAL.Users.UserTransaction();

    /// <summary>
    /// 列出用户的提款申请，最新的在前
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Filters on the text "WithDrawApplication".
        gvApplications.DataSource = dalUserTrans.GetList(UserTransactionType.WithDrawApplication.ToString());
        gvApplications.DataBind();
    }
}
