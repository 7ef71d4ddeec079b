<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DownloadFile.aspx.cs" Inherits="PictureFileManager.FileManager.DownloadFile" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Download file</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblDisplayFilesError" runat="server" />
    </form>
</body>
</html>
