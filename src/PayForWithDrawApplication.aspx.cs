/*
 * Approves a pending withdrawal request named by the TransactionID request parameter when the
 * submit button is clicked. The handler loads the request and, unless it is already Completed,
 * does all of its writes inside one TransactionScope: a payout record and a service-fee record
 * built by the two Set…Model helpers, the original request marked Completed, a notify message to
 * the requesting user, and an operational log entry for the signed-in administrator. Both helpers
 * copy user and project fields from the request and store the text of txtAliPayTransactionNo as
 * the remark. Errors are logged and rethrown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using QuasaLia.WADAL.Users;
using QuasaLia.WADAL.Management;
using QuasaLia.WAModel.Users;
using QuasaLia.WAModel.Management;
using QuasaLia.WACommon.Log;
using System.Transactions;


public partial class AccountingApplication_PayForWithDrawApplication : System.Web.UI.Page
{
    /// <summary>
    /// Data-access objects are created once per page instance and used only by btnSubmit_Click.
    /// </summary>
    QuasaLia.WADAL.Users.UserTransaction dalUserTrans = new QuasaLia.WADAL.Users.UserTransaction();
    Administrators adminDAL = new Administrators();
    QuasaLia.WADAL.Management.OperationalTransaction otDAL = new QuasaLia.WADAL.Management.OperationalTransaction();
    QuasaLia.WADAL.Users.Message msgDAL = new QuasaLia.WADAL.Users.Message();
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        try
        {
            // A missing or blank ID skips all work and the redirect, so the page simply posts
            // back.
            string strID = Request["TransactionID"];
            if (strID != null && strID.Trim().Length > 0)
            {
                QuasaLia.WAModel.Users.UserTransaction model = dalUserTrans.GetModel(strID);
                // A request already Completed writes nothing, so repeated submits create no
                // duplicate records, but they still redirect to the list.
                if (model.TransactionStatus != UserTransactionStatus.Completed.ToString())
                {
                    // The inserts, the update, the message and the log entry commit together only
                    // if ts.Complete is reached, and an exception before that rolls them all back.
                    using (TransactionScope ts = new TransactionScope())
                    {
                        QuasaLia.WAModel.Users.UserTransaction modelPayTrans = new QuasaLia.WAModel.Users.UserTransaction();
                        QuasaLia.WAModel.Users.UserTransaction modelPayServiceFeeTrans = new QuasaLia.WAModel.Users.UserTransaction();
                        // The payout and the fee are stored as two separate Out records, which
                        // together add up to the requested amount.
                        SetPayTransModel(model, modelPayTrans);
                        dalUserTrans.Add(modelPayTrans);

                        SetPayServiceFeeTransModel(model, modelPayServiceFeeTrans);
                        dalUserTrans.Add(modelPayServiceFeeTrans);

                        // The original request record is updated in place rather than replaced, so
                        // its TransactionID stays valid for the message text below.
                        model.TransactionStatus = UserTransactionStatus.Completed.ToString();
                        dalUserTrans.Update(model);
                        
                        QuasaLia.WAModel.Users.Message msg = new QuasaLia.WAModel.Users.Message();
                        msg.Content = "您的提款申请 " + model.TransactionID + ", 已经被批准！";
                        msg.CreatedBy = HttpContext.Current.User.Identity.Name;
                        msg.CreatedTime = DateTime.Now;
                        // The sender is the ID of the administrator record looked up by the
                        // current login name.
                        msg.From = adminDAL.GetModel(HttpContext.Current.User.Identity.Name).ID;
                        msg.MsgCategory = MessageCategory.notify.ToString();
                        msg.Status = MessageStatus.New.ToString();
                        msg.To = model.UserID;
                        msgDAL.Add(msg);

                        // Audit entry for the approval, written in the same scope so it exists
                        // only if the approval commits.
                        QuasaLia.WAModel.Management.OperationalTransaction ot = new QuasaLia.WAModel.Management.OperationalTransaction();
                        ot.CreatedBy = HttpContext.Current.User.Identity.Name;
                        ot.CreateTime = System.DateTime.Now;
                        ot.LoginName = HttpContext.Current.User.Identity.Name;
                        ot.OperationDescription = "审批提款申请：" + model.TransactionID + ", 状态：通过。";
                        ot.OperationResult = "通过";
                        ot.OperationType = OperationType.SysRelease.ToString();
                        otDAL.Add(ot);
                        ts.Complete();
                    }
                }
                // Passing false keeps Response.Redirect from aborting the thread, so no
                // ThreadAbortException reaches the catch block.
                Response.Redirect("AccountingApplicationList.aspx", false);
            }
        }
        catch (Exception ex)
        {
            Logger.WriteErrorLog(ex);
            // The bare throw keeps the original stack trace after logging.
            throw;
        }
    }

    /// <summary>
    /// 设置交易对象 
    /// </summary>
    /// <param name="transApplication">提款对象</param>
    /// <param name="transPayServiceFeeModel">提款手续费对象</param>
    private void SetPayServiceFeeTransModel(QuasaLia.WAModel.Users.UserTransaction transApplication, QuasaLia.WAModel.Users.UserTransaction transPayServiceFeeModel)
    {
        // The fee is 3% of the requested amount, so a request of 1000 gives a fee of 30.00; no
        // rounding is applied.
        transPayServiceFeeModel.Amount = transApplication.Amount * 0.03m;
        transPayServiceFeeModel.CreatedBy = HttpContext.Current.User.Identity.Name;
        transPayServiceFeeModel.CreateTime = System.DateTime.Now;
        transPayServiceFeeModel.ProjectID = transApplication.ProjectID;
        transPayServiceFeeModel.ProjectName = transApplication.ProjectName;
        transPayServiceFeeModel.Remark = txtAliPayTransactionNo.Text;
        transPayServiceFeeModel.TransactionCategory = UserTransactionCategory.Out.ToString();
        // Each generated record gets its own new GUID as its ID, separate from the request's ID.
        transPayServiceFeeModel.TransactionID = System.Guid.NewGuid().ToString();
        transPayServiceFeeModel.TransactionStatus = UserTransactionStatus.Completed.ToString();
        transPayServiceFeeModel.TransactionType = UserTransactionType.ServiceFee.ToString();
        transPayServiceFeeModel.UserID = transApplication.UserID;
    }

    /// <summary>
    /// 设置交易对象 
    /// </summary>
    /// <param name="transApplication">提款对象</param>
    /// <param name="transPayModel">提款对象</param>
    private void SetPayTransModel(QuasaLia.WAModel.Users.UserTransaction transApplication, QuasaLia.WAModel.Users.UserTransaction transPayModel)
    {
        // The payout is 97% of the requested amount, so 1000 gives 970.00, and with the 30.00 fee
        // the two records sum back to 1000.
        transPayModel.Amount = transApplication.Amount * 0.97m;
        transPayModel.CreatedBy = HttpContext.Current.User.Identity.Name;
        transPayModel.CreateTime = System.DateTime.Now;
        transPayModel.ProjectID = transApplication.ProjectID;
        transPayModel.ProjectName = transApplication.ProjectName;
        transPayModel.Remark = txtAliPayTransactionNo.Text;
        transPayModel.TransactionCategory = UserTransactionCategory.Out.ToString();
        transPayModel.TransactionID = System.Guid.NewGuid().ToString();
        // The record is created already Completed, so it never enters a pending-approval state of
        // its own.
        transPayModel.TransactionStatus = UserTransactionStatus.Completed.ToString();
        transPayModel.TransactionType = UserTransactionType.PayWithDraw.ToString();
        transPayModel.UserID = transApplication.UserID;
    }
}
