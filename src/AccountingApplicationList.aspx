<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AccountingApplicationList.aspx.cs" Inherits="AccountingApplication_AccountingApplicationList" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <asp:GridView ID="gvApplications" runat="server" AutoGenerateColumns="False">
            <Columns>
                <asp:HyperLinkField HeaderText="提款申请" DataTextField="TransactionID" DataNavigateUrlFields="TransactionID" DataNavigateUrlFormatString="PayForWithDrawApplication.aspx?TransactionID={0}" />
                <asp:BoundField HeaderText="金额" DataField="Amount" />
                <asp:BoundField HeaderText="状态" DataField="TransactionStatus" />
            </Columns>
        </asp:GridView>
    </div>
    </form>
</body>
</html>
