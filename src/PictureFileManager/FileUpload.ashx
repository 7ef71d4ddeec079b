<%@ WebHandler Language="C#" Class="PictureFileManager.FileUpload" %>
